/*
 * Reads a row of five integer cells into a record: id, quality and three weights; Init does not
 * check that the weights are non-negative.
 */
using UnityEngine;

public class JSCSnatchDropCfg : JsCfgBase
{
    public int id;
	public int quality;
	public int weight_robot;
	public int weight_real;
	public int weight_guide;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
		quality = int.Parse(_info[_index++]);
		weight_robot = int.Parse(_info[_index++]);
		weight_real = int.Parse(_info[_index++]);
		weight_guide = int.Parse(_info[_index++]);
    }

}
