/*
 * Parses a seven-column row into a record with a count column and two attribute pairs. The keys
 * stay text and the values must parse as integers.
 */
using UnityEngine;

public class JSCPetSpecailAttCfg : JsCfgBase
{
	public int id;			///<品质代号
	public string name;			///<品质类别名称
	public int value_number;			///<随机属性种类
	public string att_key1;
	public int att_value1;
	public string att_key2;
	public int att_value2;

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		name = _info[index++];
		value_number = int.Parse(_info[index++]);
		// Keys and values alternate: att_key1 is column 3, att_value1 is column 4, and so on.
		att_key1 = _info[index++];
		att_value1 = int.Parse(_info[index++]);
		att_key2 = _info[index++];
		att_value2 = int.Parse(_info[index++]);
	}


}
