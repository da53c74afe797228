/*
 * Parses a ten-column row: the id first, then three text columns for the title, description and
 * icon path, then six integers.
 */
using UnityEngine;

public class JSCPropGetwayCfg : JsCfgBase
{
	public int id;			///<道具ID
	public string tileName;			///<产出途径名称
	public string des;			///<产出途径说明
	public string icon;			///<产出途径图标资源路径
	public int sysType;			///<功能类型
	public int param1;			///<参数1
	public int param2;			///<参数2
	public int param3;			///<参数3
	public int Level_limit_show;			///<等级显示限制
	public int child_type;			///<补充说明(reation,1:只有一个资源，2:有多个竞技场(如果多个的话id要加，param3为当前的类型参数隔开))

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		tileName = _info[index++];
		des = _info[index++];
		icon = _info[index++];
		// sysType and param1 to param3 are only stored as numbers here, and what they select is
		// decided by whoever reads this record. Each of these columns must hold a single whole
		// number for int.Parse to succeed.
		sysType = int.Parse(_info[index++]);
		param1 = int.Parse(_info[index++]);
		param2 = int.Parse(_info[index++]);
		param3 = int.Parse(_info[index++]);
		Level_limit_show = int.Parse(_info[index++]);
		child_type = int.Parse(_info[index++]);
	}


}
