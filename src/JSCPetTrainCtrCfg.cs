/*
 * Turns a 17-column row into a record of integers built around four stats (attack, hp, physical
 * and magic defence). Column 1, the comment, is the only text column. Init reads the columns
 * strictly by position with one shared index.
 */
using UnityEngine;

public class JSCPetTrainCtrCfg : JsCfgBase
{
	public int id;			///<ID
	public string comment;			///<备注信息。
	public int attack_id;
	public int def_phy_id;
	public int def_mag_id;
	public int hp_id;
	public int level_limit;
	public int attack_all;
	public int hp_all;
	public int def_phy_all;
	public int def_mag_all;
	public int attack;
	public int hp;
	public int def_phy;
	public int def_mag;
	public int item;
	public int itemnum;

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		comment = _info[index++];
		// The stat order differs between the groups. The *_id columns run attack, def_phy,
		// def_mag, hp, while the *_all columns and the plain columns run attack, hp, def_phy,
		// def_mag, so reordering these lines changes which column each field reads.
		attack_id = int.Parse(_info[index++]);
		def_phy_id = int.Parse(_info[index++]);
		def_mag_id = int.Parse(_info[index++]);
		hp_id = int.Parse(_info[index++]);
		level_limit = int.Parse(_info[index++]);
		attack_all = int.Parse(_info[index++]);
		hp_all = int.Parse(_info[index++]);
		def_phy_all = int.Parse(_info[index++]);
		def_mag_all = int.Parse(_info[index++]);
		attack = int.Parse(_info[index++]);
		hp = int.Parse(_info[index++]);
		def_phy = int.Parse(_info[index++]);
		def_mag = int.Parse(_info[index++]);
		item = int.Parse(_info[index++]);
		itemnum = int.Parse(_info[index++]);
	}


}
