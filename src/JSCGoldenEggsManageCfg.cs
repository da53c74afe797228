/*
 * Holds six values that Init reads from _info in declaration order: the integers id, start and
 * end, followed by three strings.
 */
using UnityEngine;

[CSVConfigAttribute("golden_eggs_manage", "_id")]
public class JSCGoldenEggsManageCfg : JsCfgBase
{
	public int id;
	public int start;
	public int end;
	public string titleDes;
	public string themeDes;
	public string uiTypeName;
	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		start = int.Parse(_info[pos++]);
		// Init does not check that start is below end.
		end = int.Parse(_info[pos++]);
		titleDes = _info[pos++];
		themeDes = _info[pos++];
		uiTypeName = _info[pos++];
	}
}
