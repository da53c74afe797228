/// <summary>
/// The keys of a hero's attributes that TsHeroInfo reads to work out the power.
/// </summary>
public enum HERO_ATT_KEY
{
	ATTACK = 0,
	PHYDEF = 1,
	MAGDEF = 2,
	HP = 3,
	HITRATE = 4,
	HITRATE_PER = 5,
	DODGE = 6,
	DODGE_PER = 7,
	DESTROY = 8,
	DESTORY_PER = 9,
	BLOCK = 10,
	BLOCK_PER = 11,
	CRIT = 12,
	CRIT_PER = 13,
	ANTICRIT = 14,
	ANTICRIT_PER = 15,
	REFLECT = 16,
	HEAL_BONUS = 17,
	DMGBONUS = 18,
	DMGREDUCE = 19,
	MAGDAMAGE = 20
}
