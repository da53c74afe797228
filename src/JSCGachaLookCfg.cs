/*
 * Holds an id, a Comment string, five level strings and an activity_id that Init reads from _info
 * in that order.
 */
using UnityEngine;

[CSVConfigAttribute("gacha_look", "_id")]
public class JSCGachaLookCfg : JsCfgBase
{
	public int id;
	public string Comment;
	public string level1;
	public string level2;
	public string level3;
	public string level4;
	public string level5;
	public int activity_id;
	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		Comment = _info[pos++];
		level1 = _info[pos++];
		level2 = _info[pos++];
		level3 = _info[pos++];
		level4 = _info[pos++];
		// The five level cells at indexes 2 to 6 are kept as text, with no checks on their
		// content.
		level5 = _info[pos++];
		activity_id = int.Parse(_info[pos++]);
	}
}
