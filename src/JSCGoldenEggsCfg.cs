/*
 * Holds sixteen values that Init reads from _info in declaration order. It mixes cells parsed with
 * int.Parse and strings kept as text, and item_num and num_rate are among the strings.
 */
using UnityEngine;

[CSVConfigAttribute("golden_eggs", "_id")]
public class JSCGoldenEggsCfg : JsCfgBase
{
	public int id;
	public int item_id;
	public int times;
	public string des_eggs;
	public int reward_tpyes;
	public string item_num;
	public string num_rate;
	public string icon;
	public int broadcast_num;
	public int need_hanmers;
	public int need_item;
	public int free_times;
	public string ui_outerFram_name;
	public string ui_rate_cor_top;
	public string ui_rate_cor_bot;
	public int aid;
	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		item_id = int.Parse(_info[pos++]);
		times = int.Parse(_info[pos++]);
		des_eggs = _info[pos++];
		reward_tpyes = int.Parse(_info[pos++]);
		// item_num and num_rate (cells 5 and 6) are stored unparsed, so Init accepts a cell
		// holding separators or several numbers.
		item_num = _info[pos++];
		num_rate = _info[pos++];
		icon = _info[pos++];
		broadcast_num = int.Parse(_info[pos++]);
		need_hanmers = int.Parse(_info[pos++]);
		need_item = int.Parse(_info[pos++]);
		free_times = int.Parse(_info[pos++]);
		ui_outerFram_name = _info[pos++];
		ui_rate_cor_top = _info[pos++];
		ui_rate_cor_bot = _info[pos++];
		// aid is the last cell read, at index 15, so the array needs at least 16 cells.
		aid = int.Parse(_info[pos++]);
	}
}
