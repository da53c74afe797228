/*
 * Holds seven integers that Init reads from the first seven cells of _info in declaration order.
 * Any cells after the seventh are not read.
 */
using UnityEngine;

/// <summary>
/// 消费幸运抽活动――兑换配置表
/// </summary>
[CSVConfigAttribute("expense_rank_exchange", "_id")]
public class JSCExpenseRankExchangeCfg : JsCfgBase
{
	public int id;
	public int itemID;
	public int itemNum;
	public int needItemID;
	public int needItemNum;
	public int weekLimitNum;
	public int activityID;
	/// <summary>
	/// int.Parse throws on an empty or non-numeric cell, so each of the seven columns needs a
	/// number.
	/// </summary>
	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		itemID = int.Parse(_info[pos++]);
		itemNum = int.Parse(_info[pos++]);
		needItemID = int.Parse(_info[pos++]);
		needItemNum = int.Parse(_info[pos++]);
		weekLimitNum = int.Parse(_info[pos++]);
		activityID = int.Parse(_info[pos++]);
	}
}
