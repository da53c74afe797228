/*
 * Reads a three-column row: an integer id, the word text, and an integer type placed after the
 * word.
 */
using UnityEngine;

public class JSCRoleNameCfg : JsCfgBase
{
	public int id;			///<ID
	public string word;			///<文字内容
	public int type;			///<类型

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		word = _info[index++];
		type = int.Parse(_info[index++]);
	}


}
