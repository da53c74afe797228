/*
 * Holds eight values that Init reads from _info in declaration order: six integers plus two
 * strings, reward and rate, kept unparsed.
 */
using UnityEngine;

[CSVConfigAttribute("gold_lottery", "_id")]
public class JSCGoldLotteryCfg : JsCfgBase
{
	public int id;
	public int count;
	public int cost;
	public string reward;
	public string rate;
	public int max_reward;
	public int need_vip;
	public int aid;
	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		count = int.Parse(_info[pos++]);
		cost = int.Parse(_info[pos++]);
		// reward and rate (cells 3 and 4) are neither split nor checked here.
		reward = _info[pos++];
		rate = _info[pos++];
		max_reward = int.Parse(_info[pos++]);
		need_vip = int.Parse(_info[pos++]);
		aid = int.Parse(_info[pos++]);
	}
}
