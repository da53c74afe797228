
/// <summary>
/// Holds one row of ten integer columns that Init reads by position. A row therefore needs ten
/// numeric cells; if one fails to parse, Init stops there and leaves the later fields unset.
/// </summary>
public class JSCBossRewardCfg : JsCfgBase
{
	public int id;
	public int killtype;
	public int rewardtype;
	public int ItemId_1;
	public int ItemNum_1;
	public int ItemId_2;
	public int ItemNum_2;
	public int reward_stone;
	public int stonenum;
	public int percentvalue;

	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//id
		killtype = int.Parse(_info[cell++]);//击杀类型
		rewardtype = int.Parse(_info[cell++]);//奖励类型
		// The two rewards are stored as separate id/count pairs at cells 3–4 and 5–6, so ItemId_1
		// and ItemNum_1 always come from adjacent cells.
		ItemId_1 = int.Parse(_info[cell++]);//道具
		ItemNum_1 = int.Parse(_info[cell++]);//数量
		ItemId_2 = int.Parse(_info[cell++]);//道具
		ItemNum_2 = int.Parse(_info[cell++]);//数量
		reward_stone = int.Parse(_info[cell++]);//灵魂石奖励
		stonenum = int.Parse(_info[cell++]);//灵魂石
		percentvalue = int.Parse(_info[cell++]);//伤害百分比
	}

}
