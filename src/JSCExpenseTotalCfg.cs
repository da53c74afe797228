/*
 * Holds twelve integers and one string, show_text, that Init reads from _info in declaration
 * order. Every cell except the last is parsed as an integer.
 */
using UnityEngine;

/// <summary>
/// 消费幸运抽活动――累计消费配置表
/// </summary>
[CSVConfigAttribute("expense_total", "_id")]
public class JSCExpenseTotalCfg : JsCfgBase
{
	public int id;
	public int activityID;
	public int TotalExpense;
	public int rewardNum;
	public int itemID1;
	public int itemNum1;
	public int itemID2;
	public int itemNum2;
	public int itemID3;
	public int itemNum3;
	public int itemID4;
	public int itemNum4;
	public string show_text;
	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		activityID = int.Parse(_info[pos++]);
		TotalExpense = int.Parse(_info[pos++]);
		rewardNum = int.Parse(_info[pos++]);
		itemID1 = int.Parse(_info[pos++]);
		itemNum1 = int.Parse(_info[pos++]);
		itemID2 = int.Parse(_info[pos++]);
		itemNum2 = int.Parse(_info[pos++]);
		itemID3 = int.Parse(_info[pos++]);
		itemNum3 = int.Parse(_info[pos++]);
		itemID4 = int.Parse(_info[pos++]);
		itemNum4 = int.Parse(_info[pos++]);
		// show_text is the thirteenth cell (index 12) and is stored as given, so it may be empty.
		// The numeric cells before it are rejected by int.Parse when empty.
		show_text = _info[pos++];
	}
}
