/*
 * Loads a 15-column row for one levelled entry: two text descriptions around a type code and an
 * icon, a value-type text, then integer base and growth values for the value and for two
 * contribution totals, ending with a total level. Only id, tpye and the integers after value_type
 * go through int.Parse.
 */
using UnityEngine;

public class JSCShiliLevelupCfg : JsCfgBase
{
	public int id;			///<ID
	public string des_1;			///<介绍文字1
	public int tpye;			///<类型，读取不同表
	public string icon;			///<icon
	public string des_2;			///<名字
	public string value_type;			///<类型
	public int value;			///<基础浮动值
	public int value_grow;			///<成长浮动值
	public int all_devote;			///<累计贡献值
	public int all_devote_grow;			///<累计贡献成长
	public int all_devote_grow_2;			///<累计贡献成长2
	public int per_devote;			///<阵营个人贡献值
	public int per_devote_grow;			///<阵营个人贡献成长
	public int per_devote_grow_2;			///<阵营个人贡献成长2
	public int total_lv;			///<积分总等级

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		des_1 = _info[index++];
		tpye = int.Parse(_info[index++]);
		icon = _info[index++];
		des_2 = _info[index++];
		value_type = _info[index++];
		value = int.Parse(_info[index++]);
		value_grow = int.Parse(_info[index++]);
		// Each contribution block is read as base, growth, then second growth: all_devote in
		// columns 8 to 10 and per_devote in columns 11 to 13.
		all_devote = int.Parse(_info[index++]);
		all_devote_grow = int.Parse(_info[index++]);
		all_devote_grow_2 = int.Parse(_info[index++]);
		per_devote = int.Parse(_info[index++]);
		per_devote_grow = int.Parse(_info[index++]);
		per_devote_grow_2 = int.Parse(_info[index++]);
		total_lv = int.Parse(_info[index++]);
	}


}
