
/// <summary>
/// Holds one row of eight integer columns read by position with int.Parse. The row has one item
/// id/count pair and two price columns.
/// </summary>
public class JSCCarnivalGoodsCfg : JsCfgBase
{
	public int id;
	public int aid;
	public int date;
	public int RewardNum;
	public int Item1_ID;
	public int Item1_Num;
	public int originalprice;
	public int presentprice;

	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//配置id
		aid = int.Parse(_info[cell++]);//活动编号
		date = int.Parse(_info[cell++]);//特卖天数
		RewardNum = int.Parse(_info[cell++]);//领取次数
		Item1_ID = int.Parse(_info[cell++]);//物品id
		Item1_Num = int.Parse(_info[cell++]);//数量
		// Each price field takes its cell by position: originalprice reads index 6 and
		// presentprice reads index 7.
		originalprice = int.Parse(_info[cell++]);//售价
		presentprice = int.Parse(_info[cell++]);//原价
	}

}
