/// <summary>
/// A hero's role as the hero config stores it (config.heromajor): physical attack, magic attack,
/// defence, support, healing.
/// </summary>
public enum HERO_TYPE
{
	HT_WUGONG = 1,
	HT_FAGONG = 2,
	HT_FANGYU = 3,
	HT_FUZHU = 4,
	HT_HUIFU = 5,
	HT_M_TANK = 6,
	HT_ATTACK_DAMAGE = HT_WUGONG,
	HT_CASTER = HT_FAGONG,
	HT_A_TANK = HT_FANGYU,
	HT_SUPPORT = HT_FUZHU
}
