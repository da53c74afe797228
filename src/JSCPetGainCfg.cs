/*
 * Reads an 18-column row into a record whose produce data comes in three groups, each an item
 * text, a probability text and an integer count. The unsuffixed group sits at columns 8 to 10,
 * then tex_image at column 11, then groups 1 and 2.
 */
using UnityEngine;

public class JSCPetGainCfg : JsCfgBase
{
	public int id;			///<ID
	public string name;			///<名称
	public int default_open_state;			///<默认开启状态
	public int open_cost_item;
	public int open_cost_item_num;
	public int cost_item;
	public int cost_num;
	public int lock_odds;
	public string produce_item;
	public string probability;
	public int produce_num;
	public string tex_image;
	public string produce_item1;
	public string probability1;
	public int produce_num1;
	public string produce_item2;
	public string probability2;
	public int produce_num2;

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		name = _info[index++];
		default_open_state = int.Parse(_info[index++]);
		open_cost_item = int.Parse(_info[index++]);
		open_cost_item_num = int.Parse(_info[index++]);
		cost_item = int.Parse(_info[index++]);
		cost_num = int.Parse(_info[index++]);
		lock_odds = int.Parse(_info[index++]);
		// produce_item and probability are kept as unparsed strings, so any splitting or numeric
		// reading of them happens where they are used, not here.
		produce_item = _info[index++];
		probability = _info[index++];
		produce_num = int.Parse(_info[index++]);
		tex_image = _info[index++];
		produce_item1 = _info[index++];
		probability1 = _info[index++];
		produce_num1 = int.Parse(_info[index++]);
		produce_item2 = _info[index++];
		probability2 = _info[index++];
		produce_num2 = int.Parse(_info[index++]);
	}


}
