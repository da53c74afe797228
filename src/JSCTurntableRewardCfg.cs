/// <summary>
/// Parses a ten-cell integer row: id, needPoint and rewardNum, then three item id and count pairs,
/// then activityId.
/// </summary>
public class JSCTurntableRewardCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int index = 0;
		this.id = int.Parse(_info[index++]);
		this.needPoint = int.Parse(_info[index++]);
		this.rewardNum = int.Parse(_info[index++]);
		// The pairs sit at cells 3-4, 5-6 and 7-8. Each of these cells must parse as an integer,
		// or Init throws before activityId in cell 9 is read.
		this.itemId1 = int.Parse(_info[index++]);
		this.itemNum1 = int.Parse(_info[index++]);
		this.itemId2 = int.Parse(_info[index++]);
		this.itemNum2 = int.Parse(_info[index++]);
		this.itemId3 = int.Parse(_info[index++]);
		this.itemNum3 = int.Parse(_info[index++]);
		this.activityId = int.Parse(_info[index++]);
	}

	public int id;

	public int needPoint;

	public int rewardNum;

	public int itemId1;

	public int itemNum1;

	public int itemId2;

	public int itemNum2;

	public int itemId3;

	public int itemNum3;

	public int activityId;
}
