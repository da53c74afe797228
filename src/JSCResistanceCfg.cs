/*
 * Reads a two-column row: an integer id and the resistance value, left as unparsed text.
 */
using UnityEngine;

public class JSCResistanceCfg : JsCfgBase
{
	public int id;			///<次数
	public string resistance;			///<倍数。

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		resistance = _info[index++];
	}


}
