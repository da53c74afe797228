/*
 * Reads one row of four integer cells into a record; a row with fewer than four cells throws
 * IndexOutOfRangeException, and extra cells are ignored.
 */
using UnityEngine;

public class JSCSQ14MaxLvCfg : JsCfgBase
{
    public int id;
	public int level;
	public int Item_id;
	public int max_lv;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
		level = int.Parse(_info[_index++]);
		Item_id = int.Parse(_info[_index++]);
		max_lv = int.Parse(_info[_index++]);
    }

}
