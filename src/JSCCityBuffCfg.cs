
/// <summary>
/// Holds one row of 11 cells. The buff1 and buff2 cells are kept as text, and the other nine are
/// parsed as integers.
/// </summary>
public class JSCCityBuffCfg : JsCfgBase
{
	public int id;
	public int type;
	public int name;
	public string buff1;
	public int value1;
	public string buff2;
	public int value2;
	public int max;
	public int itemid;
	public int itemnum;
    public int limit;

    public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//ID
		type = int.Parse(_info[cell++]);//BUFF类型
		// The name column is parsed as an integer, so a row whose name cell holds text throws
		// FormatException here, before the buff cells are read.
		name = int.Parse(_info[cell++]);//BUFF名称
		buff1 = _info[cell++];//BUFF1
		value1 = int.Parse(_info[cell++]);//数值1
		buff2 = _info[cell++];//BUFF2
		value2 = int.Parse(_info[cell++]);//数值2
		max = int.Parse(_info[cell++]);//BUFF上限
		itemid = int.Parse(_info[cell++]);//增加物品
		itemnum = int.Parse(_info[cell++]);//数量
        limit = int.Parse(_info[cell++]);//领取次数
    }

}
