/*
 * Holds twelve integers in the same column order as JSCFightingPowerCfg: id, min, max, rewardNum,
 * then four item ID and count pairs. Init reads them all through int.Parse.
 */
using UnityEngine;

[CSVConfigAttribute("fighting_rank", "_id")]
public class JSCFightingRankCfg : JsCfgBase
{
	public int id;
	public int min;
	public int max;
	public int rewardNum;
	public int itemID1;
	public int itemNum1;
	public int itemID2;
	public int itemNum2;
	public int itemID3;
	public int itemNum3;
	public int itemID4;
	public int itemNum4;
	/// <summary>
	/// A negative cell such as "-1" parses normally, while a cell outside int's range throws
	/// OverflowException.
	/// </summary>
	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		min = int.Parse(_info[pos++]);
		max = int.Parse(_info[pos++]);
		rewardNum = int.Parse(_info[pos++]);
		itemID1 = int.Parse(_info[pos++]);
		itemNum1 = int.Parse(_info[pos++]);
		itemID2 = int.Parse(_info[pos++]);
		itemNum2 = int.Parse(_info[pos++]);
		itemID3 = int.Parse(_info[pos++]);
		itemNum3 = int.Parse(_info[pos++]);
		itemID4 = int.Parse(_info[pos++]);
		itemNum4 = int.Parse(_info[pos++]);
	}
}
