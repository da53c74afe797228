/*
 * Parses a 12-column all-integer row for a bonus tier in an activity: the points to reach, a slot
 * count, and four item id/count pairs in columns 4 to 11. rewardNum is read, but Init still parses
 * all four pairs, so every slot column must be numeric even when fewer slots are meant to pay out.
 */
using UnityEngine;

public class JSCSecretTreasureBonusCfg : JsCfgBase
{
	public int id;			///<ID
	public int activityID;			///<活动ID
	public int rewardPoint;			///<达到档位数量
	public int rewardNum;			///<奖励槽位数量
	public int rewardItemID1;			///<弥勒佛道具ID1
	public int rewardItemNum1;			///<弥勒佛道具数量1
	public int rewardItemID2;			///<弥勒佛道具ID2
	public int rewardItemNum2;			///<弥勒佛道具数量2
	public int rewardItemID3;			///<弥勒佛道具ID3
	public int rewardItemNum3;			///<弥勒佛道具数量3
	public int rewardItemID4;			///<弥勒佛道具ID4
	public int rewardItemNum4;			///<弥勒佛道具数量4

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		activityID = int.Parse(_info[index++]);
		rewardPoint = int.Parse(_info[index++]);
		rewardNum = int.Parse(_info[index++]);
		rewardItemID1 = int.Parse(_info[index++]);
		rewardItemNum1 = int.Parse(_info[index++]);
		rewardItemID2 = int.Parse(_info[index++]);
		rewardItemNum2 = int.Parse(_info[index++]);
		rewardItemID3 = int.Parse(_info[index++]);
		rewardItemNum3 = int.Parse(_info[index++]);
		rewardItemID4 = int.Parse(_info[index++]);
		rewardItemNum4 = int.Parse(_info[index++]);
	}


}
