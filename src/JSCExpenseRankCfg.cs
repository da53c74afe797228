/*
 * Holds thirteen integers that Init copies from _info, one cell per field in declaration order,
 * with pos advancing by one after each read.
 */
using UnityEngine;

/// <summary>
/// 消费幸运抽活动――消费排行配置表
/// </summary>
[CSVConfigAttribute("expense_rank", "_id")]
public class JSCExpenseRankCfg : JsCfgBase
{
	public int id;
	public int type;
	public int rank;
	public int addPoints;
	public int needPoints;
	public int rewardNum;
	public int itemID1;
	public int itemNum1;
	public int itemID2;
	public int itemNum2;
	public int itemID3;
	public int itemNum3;
	public int activityID;
	/// <summary>
	/// Every cell goes through int.Parse, so an empty or non-numeric cell throws FormatException
	/// after the earlier fields are already set; fewer than 13 cells throws
	/// IndexOutOfRangeException, and extra cells are ignored.
	/// </summary>
	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		type = int.Parse(_info[pos++]);
		rank = int.Parse(_info[pos++]);
		addPoints = int.Parse(_info[pos++]);
		needPoints = int.Parse(_info[pos++]);
		rewardNum = int.Parse(_info[pos++]);
		itemID1 = int.Parse(_info[pos++]);
		itemNum1 = int.Parse(_info[pos++]);
		itemID2 = int.Parse(_info[pos++]);
		itemNum2 = int.Parse(_info[pos++]);
		itemID3 = int.Parse(_info[pos++]);
		itemNum3 = int.Parse(_info[pos++]);
		activityID = int.Parse(_info[pos++]);
	}
}
