/*
 * Reads an eight-column row into a record of an experience requirement, four stat integers and
 * star_term, with column 1 kept as text. In this record the stat order is attack, def_phy,
 * def_mag, hp.
 */
using UnityEngine;

public class JSCPetUpgradeCfg : JsCfgBase
{
	public int id;			///<ID
	public string comment;			///<备注信息。
	public int up_exp;
	public int attack;
	public int def_phy;
	public int def_mag;
	public int hp;
	public int star_term;

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		comment = _info[index++];
		up_exp = int.Parse(_info[index++]);
		attack = int.Parse(_info[index++]);
		def_phy = int.Parse(_info[index++]);
		def_mag = int.Parse(_info[index++]);
		hp = int.Parse(_info[index++]);
		star_term = int.Parse(_info[index++]);
	}


}
