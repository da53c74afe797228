/*
 * Builds one record from a row of twelve integer cells: id and item_type, then ten stat values
 * read in a fixed order by one incrementing index. Blank or decimal text in any cell stops Init
 * with a FormatException, leaving the fields already read set.
 */
using UnityEngine;

public class JSCSQ1TypeInitCfg : JsCfgBase
{
    public int id;
	public int item_type;
	public int attack;
	public int phy_def;
	public int mag_def;
	public int hp;
	public int hitrate;
	public int dodge;
	public int destory;
	public int block;
	public int crit;
	public int anticrit;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
		item_type = int.Parse(_info[_index++]);
		attack = int.Parse(_info[_index++]);
		phy_def = int.Parse(_info[_index++]);
		mag_def = int.Parse(_info[_index++]);
		hp = int.Parse(_info[_index++]);
		hitrate = int.Parse(_info[_index++]);
		dodge = int.Parse(_info[_index++]);
		destory = int.Parse(_info[_index++]);
		block = int.Parse(_info[_index++]);
		crit = int.Parse(_info[_index++]);
		anticrit = int.Parse(_info[_index++]);
    }

}
