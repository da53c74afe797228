public class JSCTurntableRateCfg : JsCfgBase
{
	/// <summary>
	/// Reads 5 integer cells. Note that weight comes before itemNum here, which is the reverse of
	/// JSCTurntableGoldCfg.
	/// </summary>
	public override void Init(string[] _info)
	{
		int num = 0;
		this.id = int.Parse(_info[num++]);
		this.rewardType = int.Parse(_info[num++]);
		this.weight = int.Parse(_info[num++]);
		this.itemNum = int.Parse(_info[num++]);
		this.activityID = int.Parse(_info[num++]);
	}

	public int id;

	public int rewardType;

	public int weight;

	public int itemNum;

	public int activityID;
}
