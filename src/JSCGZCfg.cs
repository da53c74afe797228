/*
 * Holds twenty-eight values that Init reads from _info in declaration order. They are ten leading
 * fields mixing integers and strings, thirteen integer stats from attack to real_damage, two more
 * integers, two material strings and a final if_unlock integer.
 */
using UnityEngine;

[CSVConfigAttribute("gz", "_id")]
public class JSCGZCfg : JsCfgBase
{
	public int id;
	public string name;
	public int difficult_level;
	public int country;
	public int limit_count;
	public string limit_unlock;
	public string placeable_heros;
	public string demand_Des;
	public string icon;
	public string icontype;
	public int attack;
	public int hp;
	public int phy_def;
	public int mag_def;
	public int crit;
	public int hitrate;
	public int destory;
	public int dodge;
	public int anticrit;
	public int block;
	public int damage_bonus;
	public int damage_reduce;
	public int real_damage;
	public int position_LvUP_per;
	public int placed_hero_per;
	public string material_unlock;
	public string material_LvUP;
	public int if_unlock;

	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		name = _info[pos++];
		difficult_level = int.Parse(_info[pos++]);
		country = int.Parse(_info[pos++]);
		limit_count = int.Parse(_info[pos++]);
		// limit_unlock and placeable_heros are kept as raw strings, so whatever list or format
		// they hold is not checked when the entry is read.
		limit_unlock = _info[pos++];
		placeable_heros = _info[pos++];
		demand_Des = _info[pos++];
		icon = _info[pos++];
		icontype = _info[pos++];
		// The stat block spans cells 10 to 22. All of them are integers, so a decimal such as
		// "12.5" throws FormatException.
		attack = int.Parse(_info[pos++]);
		hp = int.Parse(_info[pos++]);
		phy_def = int.Parse(_info[pos++]);
		mag_def = int.Parse(_info[pos++]);
		crit = int.Parse(_info[pos++]);
		hitrate = int.Parse(_info[pos++]);
		destory = int.Parse(_info[pos++]);
		dodge = int.Parse(_info[pos++]);
		anticrit = int.Parse(_info[pos++]);
		block = int.Parse(_info[pos++]);
		damage_bonus = int.Parse(_info[pos++]);
		damage_reduce = int.Parse(_info[pos++]);
		real_damage = int.Parse(_info[pos++]);
		position_LvUP_per = int.Parse(_info[pos++]);
		placed_hero_per = int.Parse(_info[pos++]);
		// The two material cells are stored unparsed at indexes 25 and 26. if_unlock at 27 is the
		// last read, so the array needs at least 28 cells.
		material_unlock = _info[pos++];
		material_LvUP = _info[pos++];
		if_unlock = int.Parse(_info[pos++]);
	}
}
