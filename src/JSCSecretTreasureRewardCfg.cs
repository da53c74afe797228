/*
 * Parses a ten-column all-integer row for one draw reward: type codes, an item or amount, a
 * relative weight, flags, and the activity id. A column that is not a whole number makes int.Parse
 * throw.
 */
using UnityEngine;

public class JSCSecretTreasureRewardCfg : JsCfgBase
{
	public int id;			///<每个活动唯一的ID
	public int type;			///<1:实物2：虚拟
	public int rewardType;			///<1:道具2：金额
	public int itemID;			///<道具/与充值挂钩1/2/3/4，代表几号充值组
	public int itemNum;			///<道具的数量/充值金额/与充值挂钩的数值（10000*100）面值
	public int weight;			///<相对权重
	public int broadcast;			///<a:广播 b：不广播
	public int iconAvatar;			///<头像0-7：对应头像位数
	public int rewardRecords;			///<是否记录
	public int activityID;			///<跨服活动ID

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		type = int.Parse(_info[index++]);
		rewardType = int.Parse(_info[index++]);
		itemID = int.Parse(_info[index++]);
		itemNum = int.Parse(_info[index++]);
		weight = int.Parse(_info[index++]);
		broadcast = int.Parse(_info[index++]);
		iconAvatar = int.Parse(_info[index++]);
		rewardRecords = int.Parse(_info[index++]);
		// activityID comes last, in column 9, unlike the other activity records in this document,
		// where it is column 1.
		activityID = int.Parse(_info[index++]);
	}


}
