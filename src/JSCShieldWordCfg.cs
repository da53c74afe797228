/*
 * Parses a two-column row into an integer id and the word text, stored as read.
 */
using UnityEngine;

public class JSCShieldWordCfg : JsCfgBase
{
	public int id;			///<ID
	public string word;			///<文字内容

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		word = _info[index++];
	}


}
