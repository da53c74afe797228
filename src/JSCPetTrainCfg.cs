/*
 * Reads a six-column row into a record holding an attribute name as text plus min, max and limit
 * integers, in that column order. Init does not compare min with max.
 */
using UnityEngine;

public class JSCPetTrainCfg : JsCfgBase
{
	public int id;			///<ID
	public string comment;			///<备注信息。
	public string attribute;
	public int min;
	public int max;
	public int limit;

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		comment = _info[index++];
		attribute = _info[index++];
		min = int.Parse(_info[index++]);
		max = int.Parse(_info[index++]);
		limit = int.Parse(_info[index++]);
	}


}
