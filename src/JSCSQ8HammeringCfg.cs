/*
 * Turns one row of 41 integer cells into a record, read left to right by a single index. The row
 * holds id, ten stats, ten matching add values, then cost, rate and count columns; every cell goes
 * through int.Parse, so text, blanks or decimals throw FormatException.
 */
using UnityEngine;

public class JSCSQ8HammeringCfg : JsCfgBase
{
    public int id;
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
	public int attackadd;
	public int phy_defadd;
	public int mag_defadd;
	public int hpadd;
	public int hitrateadd;
	public int dodgeadd;
	public int destoryadd;
	public int blockadd;
	public int critadd;
	public int anticritadd;
	public int need_num;
	public int item1;
	public int num1;
	public int item2;
	public int num2;
	public int item3;
	public int num3;
	public int item4;
	public int num4;
	public int coin;
	public int success_rate;
	public int protec_item_num;
	public int scroll_bool;
	public int need_bigtimes;
	public int per_stone_rate;
	public int largerate0;
	public int largerate1;
	public int largerate2;
	public int largerate3;
	public int largerate4;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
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
		// The add values are integers here, unlike the float add columns of
		// JSCSQ3LittleSoulColorCfg, so a cell "0.5" fails.
		attackadd = int.Parse(_info[_index++]);
		phy_defadd = int.Parse(_info[_index++]);
		mag_defadd = int.Parse(_info[_index++]);
		hpadd = int.Parse(_info[_index++]);
		hitrateadd = int.Parse(_info[_index++]);
		dodgeadd = int.Parse(_info[_index++]);
		destoryadd = int.Parse(_info[_index++]);
		blockadd = int.Parse(_info[_index++]);
		critadd = int.Parse(_info[_index++]);
		anticritadd = int.Parse(_info[_index++]);
		need_num = int.Parse(_info[_index++]);
		// Four item/num pairs sit in cells 22 to 29; item4 is cell 28 and num4 cell 29.
		item1 = int.Parse(_info[_index++]);
		num1 = int.Parse(_info[_index++]);
		item2 = int.Parse(_info[_index++]);
		num2 = int.Parse(_info[_index++]);
		item3 = int.Parse(_info[_index++]);
		num3 = int.Parse(_info[_index++]);
		item4 = int.Parse(_info[_index++]);
		num4 = int.Parse(_info[_index++]);
		coin = int.Parse(_info[_index++]);
		success_rate = int.Parse(_info[_index++]);
		protec_item_num = int.Parse(_info[_index++]);
		// scroll_bool is read with int.Parse, so the sheet must hold a number such as 1 or 0;
		// "True" throws.
		scroll_bool = int.Parse(_info[_index++]);
		need_bigtimes = int.Parse(_info[_index++]);
		per_stone_rate = int.Parse(_info[_index++]);
		// largerate0 to largerate4 fill cells 36 to 40, the end of the row Init reads.
		largerate0 = int.Parse(_info[_index++]);
		largerate1 = int.Parse(_info[_index++]);
		largerate2 = int.Parse(_info[_index++]);
		largerate3 = int.Parse(_info[_index++]);
		largerate4 = int.Parse(_info[_index++]);
    }

}
