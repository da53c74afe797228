/// <summary>
/// Parses a 45-cell row into fields. Most cells are integers, with text in cells 3 and 5 and
/// booleans in cells 21 to 24. One cursor walks the cells in statement order, so the column layout
/// is exactly the order of the assignments below, and inserting a field shifts every later column.
/// A parse failure throws and leaves every field after it unassigned by this call.
/// </summary>
public class JSCVipCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int num = 0;
		// id and vip_level come from separate cells, 0 and 1, and Init does not check that they
		// match.
		this.id = int.Parse(_info[num++]);
		this.vip_level = int.Parse(_info[num++]);
		this.need_vip_level = int.Parse(_info[num++]);
		this.vip_name = _info[num++];
		this.vip_exp = int.Parse(_info[num++]);
		// award in cell 5 is stored as raw text with no parsing, so any format is accepted here.
		this.award = _info[num++];
		this.off_money = int.Parse(_info[num++]);
		this.money = int.Parse(_info[num++]);
		this.luckyMoneyID = int.Parse(_info[num++]);
		this.rechargeDoubleCount = int.Parse(_info[num++]);
		this.tower_free = int.Parse(_info[num++]);
		this.tower_charge = int.Parse(_info[num++]);
		this.mysteryAddGridNum = int.Parse(_info[num++]);
		this.runeAddGridNum = int.Parse(_info[num++]);
		this.runeShoppingUpperLimit = int.Parse(_info[num++]);
		this.rollchance = int.Parse(_info[num++]);
		this.rollchangechance = int.Parse(_info[num++]);
		this.elite_level = int.Parse(_info[num++]);
		this.arena_failed = int.Parse(_info[num++]);
		this.shop_mystery = int.Parse(_info[num++]);
		this.crit = int.Parse(_info[num++]);
		// fund, loot, lootFiveTimes and sweep use bool.Parse and need True or False,
		// case-insensitive. A cell of 1 or 0 throws FormatException, unlike in the integer cells
		// around them.
		this.fund = bool.Parse(_info[num++]);
		this.loot = bool.Parse(_info[num++]);
		this.lootFiveTimes = bool.Parse(_info[num++]);
		this.sweep = bool.Parse(_info[num++]);
		this.mission = int.Parse(_info[num++]);
		this.luckySendTimes = int.Parse(_info[num++]);
		this.luckyRobTimes = int.Parse(_info[num++]);
		this.normal_dice = int.Parse(_info[num++]);
		this.control_dice = int.Parse(_info[num++]);
		// caishen_reward_rate (cell 30) and dailyInstanceDropRate (cell 31) are whole integers, so
		// a fractional cell such as 1.5 makes int.Parse throw.
		this.caishen_reward_rate = int.Parse(_info[num++]);
		this.dailyInstanceDropRate = int.Parse(_info[num++]);
		this.dailyInstanceCdTime = int.Parse(_info[num++]);
		this.dailyInstanceTimes = int.Parse(_info[num++]);
		this.skillCdTimes = int.Parse(_info[num++]);
		this.escort_buy_times = int.Parse(_info[num++]);
		this.escort_rob_times = int.Parse(_info[num++]);
		this.unlimitedSP = int.Parse(_info[num++]);
		this.super_zhaomu = int.Parse(_info[num++]);
		this.taixuTimes = int.Parse(_info[num++]);
		this.mingjiangceTimes = int.Parse(_info[num++]);
		this.tower_damage_bonus = int.Parse(_info[num++]);
		this.tower_damage_reduce = int.Parse(_info[num++]);
		this.union_worship_times = int.Parse(_info[num++]);
		// SLG_worker is the last cell, index 44, so the array needs at least 45 elements.
		this.SLG_worker = int.Parse(_info[num++]);
	}

	public int id;

	public int vip_level;

	public int need_vip_level;

	public string vip_name;

	public int vip_exp;

	public string award;

	public int off_money;

	public int money;

	public int luckyMoneyID;

	public int rechargeDoubleCount;

	public int tower_free;

	public int tower_charge;

	public int mysteryAddGridNum;

	public int runeAddGridNum;

	public int runeShoppingUpperLimit;

	public int rollchance;

	public int rollchangechance;

	public int elite_level;

	public int arena_failed;

	public int shop_mystery;

	public int crit;

	public bool fund;

	public bool loot;

	public bool lootFiveTimes;

	public bool sweep;

	public int mission;

	public int luckySendTimes;

	public int luckyRobTimes;

	public int normal_dice;

	public int control_dice;

	public int caishen_reward_rate;

	public int dailyInstanceDropRate;

	public int dailyInstanceCdTime;

	public int dailyInstanceTimes;

	public int skillCdTimes;

	public int escort_buy_times;

	public int escort_rob_times;

	public int unlimitedSP;

	public int super_zhaomu;

	public int taixuTimes;

	public int mingjiangceTimes;

	public int tower_damage_bonus;

	public int tower_damage_reduce;

	public int union_worship_times;

	public int SLG_worker;
}
