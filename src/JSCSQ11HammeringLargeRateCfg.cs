/*
 * Reads a row of four integer cells, left to right, into the record's fields; a cell such as "2.5"
 * or an empty one makes int.Parse throw FormatException.
 */
using UnityEngine;

public class JSCSQ11HammeringLargeRateCfg : JsCfgBase
{
    public int id;
	public int lv;
	public int lvup_rate;
	public int add_rate;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
		lv = int.Parse(_info[_index++]);
		lvup_rate = int.Parse(_info[_index++]);
		add_rate = int.Parse(_info[_index++]);
    }

}
