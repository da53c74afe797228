/// <summary>
/// Holds one hero unit's data as public fields with no methods: identity and state, growth levels,
/// skill lists, combat stats and anger settings. Nothing checks ranges or keeps the fields
/// consistent with each other.
/// </summary>
public class HeroUnitCsObj {
	public uint id;
	public string NameQty;
	public HERO_STATE state;
	public HERO_LINEUP lineup;
	public HERO_EVOLVE_LEVEL quatily;
	public uint lv;
	public uint exp;
	public uint starLevel;
	public uint soulLevel;
	public uint soulValue;
	public uint power;
	/// <summary>
	/// These lists are untyped object arrays, so readers must cast each element, and they stay null
	/// until assigned.
	/// </summary>
	public object[] skillIdList;
	public object[] skillLvList;
	public object[] skillStateList;
	public object[] skillUpLvIDList;
	public object[] GodEquipAwakenSkillIDs;
	public object[] GodEquipAwakenSkillGradeIDs;
	public int awakenLv;
	public uint cultivateTimes;
	public uint location;
	public uint attack;
	public uint phy_def;
	public uint mag_def;
	public uint hp;
	public uint hitrate;
	public uint dodge;
	public uint destroy;
	public uint block;
	public uint crit;
	public uint anticrit;
	public uint crit_hurt;
	public uint damage_reflect;
	public uint heal_bonus;
	public uint damage_bonus;
	public uint damage_reduce;
	public uint real_damage;
	public uint firm;
	public uint pure;
	public uint stubborn;
	public uint hitrate_per;
	public uint dodge_per;
	public uint destory_per;
	public uint block_per;
	public uint crit_per;
	public uint anticrit_per;
	public int anger_initial;
	public int anger_max;
	public int anger_growth;
	public float atkrange;
	public float movespeed;
	public float beHurtAnger;
	/// <summary>
	/// These four start at -1; every other field starts at zero, null or the enum's zero value.
	/// </summary>
	public int residual_hp = -1;
	public int residual_mp = -1;
	public int residual_hpPer = -1;
	public int residual_mpPer = -1;
}
