/// <summary>
/// Parses five integer cells in statement order, with rewardType in cell 1 and weight in cell 2. A
/// missing cell throws IndexOutOfRangeException.
/// </summary>
public class JSCTurntableRateCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int index = 0;
		this.id = int.Parse(_info[index++]);
		this.rewardType = int.Parse(_info[index++]);
		this.weight = int.Parse(_info[index++]);
		this.itemNum = int.Parse(_info[index++]);
		this.activityID = int.Parse(_info[index++]);
	}

	public int id;

	public int rewardType;

	public int weight;

	public int itemNum;

	public int activityID;
}
