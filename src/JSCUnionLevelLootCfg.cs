/// <summary>
/// Parses a 13-cell integer row: id, bossID, type, four item id and count pairs, and a rank range.
/// </summary>
public class JSCUnionLevelLootCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int cell = 0;
		this.id = int.Parse(_info[cell++]);
		this.bossID = int.Parse(_info[cell++]);
		this.type = int.Parse(_info[cell++]);
		// Item pairs occupy cells 3-4, 5-6, 7-8 and 9-10, which leaves rankmin at cell 11 and
		// rankmax at cell 12.
		this.itemID_1 = int.Parse(_info[cell++]);
		this.itemNum_1 = int.Parse(_info[cell++]);
		this.itemID_2 = int.Parse(_info[cell++]);
		this.itemNum_2 = int.Parse(_info[cell++]);
		this.itemID_3 = int.Parse(_info[cell++]);
		this.itemNum_3 = int.Parse(_info[cell++]);
		this.itemID_4 = int.Parse(_info[cell++]);
		this.itemNum_4 = int.Parse(_info[cell++]);
		// Init does not compare rankmin with rankmax, so any two integers are accepted in either
		// order.
		this.rankmin = int.Parse(_info[cell++]);
		this.rankmax = int.Parse(_info[cell++]);
	}

	public int id;

	public int bossID;

	public int type;

	public int itemID_1;

	public int itemNum_1;

	public int itemID_2;

	public int itemNum_2;

	public int itemID_3;

	public int itemNum_3;

	public int itemID_4;

	public int itemNum_4;

	public int rankmin;

	public int rankmax;
}
