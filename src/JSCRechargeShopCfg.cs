/*
 * Turns a six-column all-integer row into a shop entry: an item and its count, an integral cost,
 * an exchange cap and an activity. A non-numeric column makes int.Parse throw and stops Init at
 * that column.
 */
using UnityEngine;

public class JSCRechargeShopCfg : JsCfgBase
{
	public int id;			///<ID
	public int itemID;			///<商品道具id
	public int itemNum;			///<商品数量
	public int needIntegral;			///<需要消耗的积分
	public int exchangeTimes;			///<兑换上限
	public int activityID;			///<活动ID

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		itemID = int.Parse(_info[index++]);
		itemNum = int.Parse(_info[index++]);
		needIntegral = int.Parse(_info[index++]);
		exchangeTimes = int.Parse(_info[index++]);
		activityID = int.Parse(_info[index++]);
	}


}
