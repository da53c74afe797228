/*
 * Parses three integer columns in this order: the id, the opening level and the owning tab id.
 */
using UnityEngine;

public class JSCRuneCfg : JsCfgBase
{
	public int id;			///<ID
	public int openlevel;			///<开启等级
	public int tabsID;			///<所属符文塔配置ID

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		openlevel = int.Parse(_info[index++]);
		tabsID = int.Parse(_info[index++]);
	}


}
