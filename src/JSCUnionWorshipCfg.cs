/// <summary>
/// Parses a seven-cell integer row: id, type, the cost item and count in cells 2 and 3, then three
/// added amounts in cells 4 to 6. A bad cell throws before the later fields are set.
/// </summary>
public class JSCUnionWorshipCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int index = 0;
		this.id = int.Parse(_info[index++]);
		this.type = int.Parse(_info[index++]);
		this.costItemID = int.Parse(_info[index++]);
		this.costItemNum = int.Parse(_info[index++]);
		this.addAttribute = int.Parse(_info[index++]);
		this.addExp = int.Parse(_info[index++]);
		this.addActive = int.Parse(_info[index++]);
	}

	public int id;

	public int type;

	public int costItemID;

	public int costItemNum;

	public int addAttribute;

	public int addExp;

	public int addActive;
}
