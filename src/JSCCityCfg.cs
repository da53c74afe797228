
/// <summary>
/// Holds one row of five integer columns, each read in turn with int.Parse.
/// </summary>
public class JSCCityCfg : JsCfgBase
{
	public int id;
	public int city;
	public int itemid;
	public int maxPersonNum;
	public int winPoint;

	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//ID
		city = int.Parse(_info[cell++]);//城池编号
		itemid = int.Parse(_info[cell++]);//mapID
		maxPersonNum = int.Parse(_info[cell++]);//城池容量
		winPoint = int.Parse(_info[cell++]);//胜利积分
	}

}
