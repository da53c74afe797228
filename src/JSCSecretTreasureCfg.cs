/*
 * Loads a 27-column all-integer row with the settings of one treasure-draw activity. These are
 * single and ten-draw costs, lucky-point limits and increments, probability baselines, a gold
 * threshold with a gift item, a reward tier with four item pairs, the number of rank entries and a
 * free-draw cap. Init reads the columns in field order with one running index, so a short row
 * throws IndexOutOfRangeException after filling the fields before it.
 */
using UnityEngine;

public class JSCSecretTreasureCfg : JsCfgBase
{
	public int id;			///<ID
	public int activityID;			///<活动ID
	public int costItemID;			///<消耗道具id
	public int costItemNum;			///<消耗道具数量
	public int costItemNumTen;			///<消耗道具数量 十连抽
	public int luckyPointMax;			///<幸运值的上限:2590
	public int luckyPointNum;			///<几次给几个幸运点
	public int luckyPoint1;			///<1次,3个幸运值
	public int luckyPoint2;			///<4-9次
	public int luckyPoint3;			///<10次
	public int luckyPoint;			///<划分100%概率的基准幸运点:2590
	public int rankPoint;			///<划分100%概率的基准排名点:25900
	public int needGold;			///<需要的金额
	public int givingItemID;			///<奖励道具ID
	public int givingItemNum;			///<给与道具数量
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
	public int rankNum;			///<排名条目
	public int freeTimes;			///<免费次数上限

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		activityID = int.Parse(_info[index++]);
		costItemID = int.Parse(_info[index++]);
		costItemNum = int.Parse(_info[index++]);
		costItemNumTen = int.Parse(_info[index++]);
		luckyPointMax = int.Parse(_info[index++]);
		luckyPointNum = int.Parse(_info[index++]);
		// The three increments follow luckyPointNum in columns 7 to 9, and the two baselines,
		// luckyPoint and rankPoint, follow in columns 10 and 11.
		luckyPoint1 = int.Parse(_info[index++]);
		luckyPoint2 = int.Parse(_info[index++]);
		luckyPoint3 = int.Parse(_info[index++]);
		luckyPoint = int.Parse(_info[index++]);
		rankPoint = int.Parse(_info[index++]);
		needGold = int.Parse(_info[index++]);
		givingItemID = int.Parse(_info[index++]);
		givingItemNum = int.Parse(_info[index++]);
		// The reward tier block, from rewardPoint to rewardItemNum4, has the same column layout as
		// the bonus record but starts at column 15 instead of column 2.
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
		rankNum = int.Parse(_info[index++]);
		freeTimes = int.Parse(_info[index++]);
	}


}
