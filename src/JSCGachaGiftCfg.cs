/*
 * Holds four integers, id, gachaIntegral, itemID and itemNum, that Init reads from the first four
 * cells of _info.
 */
using UnityEngine;

[CSVConfigAttribute("gacha_gift", "_id")]
public class JSCGachaGiftCfg : JsCfgBase
{
	public int id;
	public int gachaIntegral;
	public int itemID;
	public int itemNum;
	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		gachaIntegral = int.Parse(_info[pos++]);
		itemID = int.Parse(_info[pos++]);
		itemNum = int.Parse(_info[pos++]);
	}
}
