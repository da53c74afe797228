/*
 * Reads one row of seven integer cells into a record in column order; month and day are stored as
 * plain integers, with no check that they form a real date.
 */
using UnityEngine;

public class JSCSignDailyCfg : JsCfgBase
{
    public int id;
    public int month;
    public int day;
    public int type;
    public int ItemId;
    public int ItemNum;
    public int viplevel;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
		month = int.Parse(_info[_index++]);
		day = int.Parse(_info[_index++]);
		type = int.Parse(_info[_index++]);
		ItemId = int.Parse(_info[_index++]);
		ItemNum = int.Parse(_info[_index++]);
		viplevel = int.Parse(_info[_index++]);
    }

}
