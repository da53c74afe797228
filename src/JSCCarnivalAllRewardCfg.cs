
/// <summary>
/// Holds one row of seven integer columns read in order. Any empty cell throws FormatException
/// before the later fields are set.
/// </summary>
public class JSCCarnivalAllRewardCfg : JsCfgBase
{
	public int id;
	public int reward_id;
	public int aid;
	public int allgoalpoint;
	public int needgoalpoint;
	public int itemid;
	public int itemnum;

	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//配置id
		reward_id = int.Parse(_info[cell++]);//奖励id
		aid = int.Parse(_info[cell++]);//活动编号
		// allgoalpoint and needgoalpoint are both stored as read; Init does not compare or check
		// them.
		allgoalpoint = int.Parse(_info[cell++]);//总积分
		needgoalpoint = int.Parse(_info[cell++]);//需要总积分
		itemid = int.Parse(_info[cell++]);//奖励
		itemnum = int.Parse(_info[cell++]);//数量
	}

}
