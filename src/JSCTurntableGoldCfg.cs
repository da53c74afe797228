/// <summary>
/// Parses a five-cell row into integer fields in statement order. Any cell that int.Parse rejects
/// throws and leaves the later fields unset.
/// </summary>
public class JSCTurntableGoldCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int cell = 0;
		this.id = int.Parse(_info[cell++]);
		this.itemID = int.Parse(_info[cell++]);
		this.itemNum = int.Parse(_info[cell++]);
		this.weight = int.Parse(_info[cell++]);
		this.activityID = int.Parse(_info[cell++]);
	}

	public int id;

	public int itemID;

	public int itemNum;

	public int weight;

	public int activityID;
}
