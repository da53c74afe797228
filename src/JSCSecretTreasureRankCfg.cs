/*
 * Reads a 15-column row giving the rewards for one rank band in an activity: the band's min and
 * max, a reward count, four item id/count pairs, a required score and a description. Every column
 * except the final text column must be an integer.
 */
using UnityEngine;

public class JSCSecretTreasureRankCfg : JsCfgBase
{
	public int id;			///<ID
	public int activityID;			///<所属活动
	public int min;			///<排名区间min
	public int max;			///<排名区间max
	public int rewardNum;			///<奖励条目数量
	public int itemID1;			///<物品id
	public int itemNum1;			///<物品数量
	public int itemID2;			///<物品id
	public int itemNum2;			///<物品数量
	public int itemID3;			///<物品id
	public int itemNum3;			///<物品数量
	public int itemID4;			///<物品id
	public int itemNum4;			///<物品数量
	public int needIntegral;			///<需要抽奖得分数
	public string Des;			///<描述

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		activityID = int.Parse(_info[index++]);
		// min and max are stored as read. Init does not check their order or any overlap with
		// other rows, so finding a band depends on the data being consistent.
		min = int.Parse(_info[index++]);
		max = int.Parse(_info[index++]);
		rewardNum = int.Parse(_info[index++]);
		itemID1 = int.Parse(_info[index++]);
		itemNum1 = int.Parse(_info[index++]);
		itemID2 = int.Parse(_info[index++]);
		itemNum2 = int.Parse(_info[index++]);
		itemID3 = int.Parse(_info[index++]);
		itemNum3 = int.Parse(_info[index++]);
		itemID4 = int.Parse(_info[index++]);
		itemNum4 = int.Parse(_info[index++]);
		needIntegral = int.Parse(_info[index++]);
		Des = _info[index++];
	}


}
