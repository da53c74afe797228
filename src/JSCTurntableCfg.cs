/// <summary>
/// Parses one eight-cell row into integer fields, reading the cells in statement order with a
/// post-incremented cursor. Every cell goes through int.Parse, so an empty or non-numeric cell
/// throws FormatException and aborts the row.
/// </summary>
public class JSCTurntableCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int index = 0;
		this.id = int.Parse(_info[index++]);
		this.type = int.Parse(_info[index++]);
		this.itemID = int.Parse(_info[index++]);
		this.itemNum = int.Parse(_info[index++]);
		this.weight = int.Parse(_info[index++]);
		this.goldWeight = int.Parse(_info[index++]);
		this.broadcast = int.Parse(_info[index++]);
		this.activityID = int.Parse(_info[index++]);
	}

	public int id;

	public int type;

	public int itemID;

	public int itemNum;

	public int weight;

	public int goldWeight;

	public int broadcast;

	public int activityID;
}
