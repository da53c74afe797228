/*
 * Holds eight integers that Init reads from _info in declaration order, ending in two item ID and
 * count pairs at cells 4 to 7.
 */
using UnityEngine;

[CSVConfigAttribute("gve_reward", "_id")]
public class JSCGVERewardCfg : JsCfgBase
{
	public int id;
	public int reward_id;
	public int num;
	public int item_rate;
	public int item_id1;
	public int item_num1;
	public int item_id2;
	public int item_num2;
	/// <summary>
	/// Init stores item_rate exactly as parsed and applies no range check to it.
	/// </summary>
	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		reward_id = int.Parse(_info[pos++]);
		num = int.Parse(_info[pos++]);
		item_rate = int.Parse(_info[pos++]);
		item_id1 = int.Parse(_info[pos++]);
		item_num1 = int.Parse(_info[pos++]);
		item_id2 = int.Parse(_info[pos++]);
		item_num2 = int.Parse(_info[pos++]);
	}
}
