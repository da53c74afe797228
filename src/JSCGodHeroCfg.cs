/*
 * Holds eleven integers that Init reads from _info in declaration order. They run from id and the
 * old_hero and new_hero pair, through the need values, to item_num and can_see.
 */
using UnityEngine;

[CSVConfigAttribute("god_hero", "_id")]
public class JSCGodHeroCfg : JsCfgBase
{
	public int id;
	public int old_hero;
	public int new_hero;
	public int need_level;
	public int need_hero_star;
	public int need_skilllv;
	public int need_evolve_lv;
	public int need_itemid;
	public int new_hero_item;
	public int item_num;
	public int can_see;
	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		old_hero = int.Parse(_info[pos++]);
		new_hero = int.Parse(_info[pos++]);
		need_level = int.Parse(_info[pos++]);
		need_hero_star = int.Parse(_info[pos++]);
		need_skilllv = int.Parse(_info[pos++]);
		need_evolve_lv = int.Parse(_info[pos++]);
		need_itemid = int.Parse(_info[pos++]);
		new_hero_item = int.Parse(_info[pos++]);
		item_num = int.Parse(_info[pos++]);
		// can_see is the eleventh cell (index 10) and is parsed as an integer, not a bool, so
		// "True" throws FormatException.
		can_see = int.Parse(_info[pos++]);
	}
}
