/// <summary>
/// Parses an 18-cell row: two integer costs, two text cells, level and box counts, five box and
/// threshold pairs, and a final maximum.
/// </summary>
public class JSCUnionConfigCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int index = 0;
		this.id = int.Parse(_info[index++]);
		this.creatCostItem = int.Parse(_info[index++]);
		this.createCostGold = int.Parse(_info[index++]);
		this.banners = _info[index++];
		this.announcement = _info[index++];
		this.maxLv = int.Parse(_info[index++]);
		// boxNum does not control how many pairs are read. All five boxID/needActiveValue pairs in
		// cells 7 to 16 are always parsed, so every one of those cells needs a valid integer.
		this.boxNum = int.Parse(_info[index++]);
		this.boxID_1 = int.Parse(_info[index++]);
		this.needActiveValue_1 = int.Parse(_info[index++]);
		this.boxID_2 = int.Parse(_info[index++]);
		this.needActiveValue_2 = int.Parse(_info[index++]);
		this.boxID_3 = int.Parse(_info[index++]);
		this.needActiveValue_3 = int.Parse(_info[index++]);
		this.boxID_4 = int.Parse(_info[index++]);
		this.needActiveValue_4 = int.Parse(_info[index++]);
		this.boxID_5 = int.Parse(_info[index++]);
		this.needActiveValue_5 = int.Parse(_info[index++]);
		// ActiveValue_MAX is the last cell, index 17, so the array needs at least 18 elements.
		this.ActiveValue_MAX = int.Parse(_info[index++]);
	}

	public int id;

	public int creatCostItem;

	public int createCostGold;

	public string banners;

	public string announcement;

	public int maxLv;

	public int boxNum;

	public int boxID_1;

	public int needActiveValue_1;

	public int boxID_2;

	public int needActiveValue_2;

	public int boxID_3;

	public int needActiveValue_3;

	public int boxID_4;

	public int needActiveValue_4;

	public int boxID_5;

	public int needActiveValue_5;

	public int ActiveValue_MAX;
}
