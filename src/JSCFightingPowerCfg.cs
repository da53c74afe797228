/*
 * Holds twelve integers that Init reads from _info in declaration order: id, a min and max pair,
 * rewardNum, and four item ID and count pairs at cells 4 to 11.
 */
using UnityEngine;

[CSVConfigAttribute("fighting_power", "_id")]
public class JSCFightingPowerCfg : JsCfgBase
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
	/// Init does not compare min with max; each value is stored exactly as parsed.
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
