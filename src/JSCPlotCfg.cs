/*
 * Parses a three-column row: an integer id, an integer type, and a file path kept as raw text.
 */
using UnityEngine;

public class JSCPlotCfg : JsCfgBase
{
	public int id;			///<ID
	public int type;			///<类型
	public string file;			///<文件路径。

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		type = int.Parse(_info[index++]);
		file = _info[index++];
	}


}
