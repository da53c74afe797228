/*
 * Parses a 13-column row into integers for four stat values, an item count, two cost item/amount
 * pairs and two further limits. Column 1 is kept as free text.
 */
using UnityEngine;

public class JSCPetUpStarCfg : JsCfgBase
{
	public int id;			///<ID
	public string comment;			///<备注信息。
	public int attack;
	public int hp;
	public int def_phy;
	public int def_mag;
	public int item_number;
	public int cost_item1;
	public int cost_num1;
	public int cost_item2;
	public int cost_num2;
	public int lock_specail_att;
	public int level_term;

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		comment = _info[index++];
		attack = int.Parse(_info[index++]);
		hp = int.Parse(_info[index++]);
		def_phy = int.Parse(_info[index++]);
		def_mag = int.Parse(_info[index++]);
		item_number = int.Parse(_info[index++]);
		// The costs arrive as id then amount: cost_item1 is column 7, cost_num1 is column 8,
		// cost_item2 is column 9 and cost_num2 is column 10.
		cost_item1 = int.Parse(_info[index++]);
		cost_num1 = int.Parse(_info[index++]);
		cost_item2 = int.Parse(_info[index++]);
		cost_num2 = int.Parse(_info[index++]);
		lock_specail_att = int.Parse(_info[index++]);
		level_term = int.Parse(_info[index++]);
	}


}
