/*
 * Holds four integers, id, needlv, goldNum and ItemId, that Init reads from the first four cells
 * of _info.
 */
using UnityEngine;

[CSVConfigAttribute("growth_fund", "_id")]
public class JSCGrowthFundCfg : JsCfgBase
{
	public int id;
	public int needlv;
	public int goldNum;
	public int ItemId;
	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		needlv = int.Parse(_info[pos++]);
		goldNum = int.Parse(_info[pos++]);
		ItemId = int.Parse(_info[pos++]);
	}
}
