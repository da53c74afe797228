/*
 * Fills one record from a row of twenty-two cells: id, a color text, ten integer stats, then ten
 * float add values in the same stat order. Init reads them through one running index, so each
 * field depends on every column before it.
 */
using System.Globalization;
using UnityEngine;

public class JSCSQ3LittleSoulColorCfg : JsCfgBase
{
    public int id;
	public string color;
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
	public float attackadd;
	public float phy_defadd;
	public float mag_defadd;
	public float hpadd;
	public float hitrateadd;
	public float dodgeadd;
	public float destoryadd;
	public float blockadd;
	public float critadd;
	public float anticritadd;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
		// color stays as the cell's raw text; nothing checks or converts it here.
		color = _info[_index++];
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
		// The add block mirrors the integer block, attackadd pairing with attack and anticritadd
		// with anticrit; a cell "0.05" becomes 0.05f with the invariant decimal point.
		attackadd = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		phy_defadd = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		mag_defadd = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		hpadd = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		hitrateadd = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		dodgeadd = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		destoryadd = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		blockadd = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		critadd = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		anticritadd = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
    }

}
