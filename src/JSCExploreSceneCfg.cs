/*
 * Holds seventeen values that Init reads from _info in declaration order. name and the last two
 * cells, log_id and introduce, are kept as strings, and every other cell goes through int.Parse.
 */
using UnityEngine;

/// <summary>
/// 探索配置表
/// </summary>
[CSVConfigAttribute("explore_scene", "_id")]
public class JSCExploreSceneCfg : JsCfgBase
{
	public int id;
	public string name;
	public int level;
	public int reward_1;
	public int reward_2;
	public int reward_3;
	public int time_type;
	public int time1;
	public int time2;
	public int time3;
	public int drop_time;
	public int piece_time;
	public int piece_rate;
	public int piece_number1;
	public int piece_number2;
	public string log_id;
	public string introduce;
	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		name = _info[pos++];
		level = int.Parse(_info[pos++]);
		reward_1 = int.Parse(_info[pos++]);
		reward_2 = int.Parse(_info[pos++]);
		reward_3 = int.Parse(_info[pos++]);
		time_type = int.Parse(_info[pos++]);
		time1 = int.Parse(_info[pos++]);
		time2 = int.Parse(_info[pos++]);
		time3 = int.Parse(_info[pos++]);
		drop_time = int.Parse(_info[pos++]);
		piece_time = int.Parse(_info[pos++]);
		piece_rate = int.Parse(_info[pos++]);
		piece_number1 = int.Parse(_info[pos++]);
		piece_number2 = int.Parse(_info[pos++]);
		// log_id (cell 15) and introduce (cell 16) are stored without parsing, so they accept any
		// content. An array that ends early throws IndexOutOfRangeException at the first missing
		// index.
		log_id = _info[pos++];
		introduce = _info[pos++];
	}
}
