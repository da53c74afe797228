/*
 * Reads one row of eight integer cells into a record in column order; item1/num1 and item2/num2
 * are adjacent pairs, so a column added to the row shifts every later field.
 */
using UnityEngine;

public class JSCSQ13XilianNeedCfg : JsCfgBase
{
    public int id;
	public int color;
	public int need_xilianshi;
	public int need_SQ_num;
	public int item1;
	public int num1;
	public int item2;
	public int num2;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
		color = int.Parse(_info[_index++]);
		need_xilianshi = int.Parse(_info[_index++]);
		need_SQ_num = int.Parse(_info[_index++]);
		item1 = int.Parse(_info[_index++]);
		num1 = int.Parse(_info[_index++]);
		item2 = int.Parse(_info[_index++]);
		num2 = int.Parse(_info[_index++]);
    }

}
