public class JSCTurntableGoldCfg : JsCfgBase
{
	/// <summary>
	/// Reads 5 integer cells in order. Every cell must parse as an int, so none may be empty.
	/// </summary>
	public override void Init(string[] _info)
	{
		int num = 0;
		this.id = int.Parse(_info[num++]);
		this.itemID = int.Parse(_info[num++]);
		this.itemNum = int.Parse(_info[num++]);
		this.weight = int.Parse(_info[num++]);
		this.activityID = int.Parse(_info[num++]);
	}

	public int id;

	public int itemID;

	public int itemNum;

	public int weight;

	public int activityID;
}
