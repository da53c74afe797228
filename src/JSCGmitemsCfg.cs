/*
 * Holds two integers, id and itemNum, that Init reads from the first two cells of _info.
 */
using UnityEngine;

[CSVConfigAttribute("gmitems", "_id")]
public class JSCGmitemsCfg : JsCfgBase
{
	public int id;
	public int itemNum;

	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		itemNum = int.Parse(_info[pos++]);
	}
}
