/*
 * Parses a 12-column all-integer row: the id, the activity, a total-recharge threshold, a reward
 * count, then four item id/count pairs in columns 4 to 11. Unlike the rebate and total records it
 * has no display text, and Init reads only the first 12 columns, so any further column is ignored.
 */
using UnityEngine;

public class JSCRebatePacketRewardCfg : JsCfgBase
{
	public int id;			///<ID
	public int activityID;
	public int TotalRecharge;
	public int rewardNum;
	public int itemID1;
	public int itemNum1;
	public int itemID2;
	public int itemNum2;
	public int itemID3;
	public int itemNum3;
	public int itemID4;
	public int itemNum4;

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		activityID = int.Parse(_info[index++]);
		TotalRecharge = int.Parse(_info[index++]);
		rewardNum = int.Parse(_info[index++]);
		itemID1 = int.Parse(_info[index++]);
		itemNum1 = int.Parse(_info[index++]);
		itemID2 = int.Parse(_info[index++]);
		itemNum2 = int.Parse(_info[index++]);
		itemID3 = int.Parse(_info[index++]);
		itemNum3 = int.Parse(_info[index++]);
		itemID4 = int.Parse(_info[index++]);
		itemNum4 = int.Parse(_info[index++]);
	}


}
