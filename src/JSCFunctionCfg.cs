/*
 * Holds fifteen values that Init reads from _info in declaration order. Most are integers and
 * strings, and the two flags isAndOr and isBeginUI are parsed with bool.Parse.
 */
using UnityEngine;

[CSVConfigAttribute("function", "_id")]
public class JSCFunctionCfg : JsCfgBase
{
	public int id;
	public int function;
	public string name;
	public int isClose;
	public bool isAndOr;
	public int level;
	public int VipLv;
	public int unionlv;
	public int iftip;
	public string icon_by_atlas_path;
	public string icon;
	public int uiTreeLv;
	public string des;
	public string locktips;
	public bool isBeginUI;

	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		function = int.Parse(_info[pos++]);
		name = _info[pos++];
		isClose = int.Parse(_info[pos++]);
		isAndOr = bool.Parse(_info[pos++]);
		level = int.Parse(_info[pos++]);
		VipLv = int.Parse(_info[pos++]);
		unionlv = int.Parse(_info[pos++]);
		iftip = int.Parse(_info[pos++]);
		icon_by_atlas_path = _info[pos++];
		icon = _info[pos++];
		uiTreeLv = int.Parse(_info[pos++]);
		des = _info[pos++];
		locktips = _info[pos++];
		// isBeginUI is the fifteenth cell (index 14). Like isAndOr at index 4, it must read "True"
		// or "False", not "1" or "0", or bool.Parse throws. isClose at index 3 is an integer
		// instead.
		isBeginUI = bool.Parse(_info[pos++]);
	}
}
