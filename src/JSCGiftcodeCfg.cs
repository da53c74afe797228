/*
 * Holds thirteen values that Init reads from _info in declaration order: an id, a code string,
 * rewardNum, then five item ID and count pairs at cells 3 to 12.
 */
using UnityEngine;

[CSVConfigAttribute("giftcode", "_id")]
public class JSCGiftcodeCfg : JsCfgBase
{
	public int id;
	public string code;
	public int rewardNum;
	public int itemID1;
	public int itemNum1;
	public int itemID2;
	public int itemNum2;
	public int itemID3;
	public int itemNum3;
	public int itemID4;
	public int itemNum4;
	public int itemID5;
	public int itemNum5;
	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		// code is stored exactly as it appears in the cell; Init does no trimming or case change.
		code = _info[pos++];
		rewardNum = int.Parse(_info[pos++]);
		itemID1 = int.Parse(_info[pos++]);
		itemNum1 = int.Parse(_info[pos++]);
		itemID2 = int.Parse(_info[pos++]);
		itemNum2 = int.Parse(_info[pos++]);
		itemID3 = int.Parse(_info[pos++]);
		itemNum3 = int.Parse(_info[pos++]);
		itemID4 = int.Parse(_info[pos++]);
		itemNum4 = int.Parse(_info[pos++]);
		itemID5 = int.Parse(_info[pos++]);
		itemNum5 = int.Parse(_info[pos++]);
	}
}
