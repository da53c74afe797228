/*
 * Holds twenty-one values that Init reads from _info in declaration order. They are integers read
 * through int.Parse, two floats, and strings such as buff_checkpoint, pre_checkpoint and scene_pos
 * kept as raw text.
 */
using System.Globalization;
using UnityEngine;

[CSVConfigAttribute("gve_checkpoint", "_id")]
public class JSCGVECheckpointCfg : JsCfgBase
{
	public int id;
	public string name;
	public int chapter_id;
	public int checkpoint_time;
	public int win_buff;
	public string buff_checkpoint;
	public int buff_time;
	public string buffpic;
	public string buff_name;
	public string pre_checkpoint;
	public int max_gamer;
	public int need_win_times;
	public int win_join_again_time;
	public int hot_checkpoint;
	public int pre_point_join;
	public string scene_pos;
	public string point_bg;
	public float point_size;
	public string boss_spritename;
	public float boss_size;
	public string kill_bg;
	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		name = _info[pos++];
		chapter_id = int.Parse(_info[pos++]);
		checkpoint_time = int.Parse(_info[pos++]);
		win_buff = int.Parse(_info[pos++]);
		buff_checkpoint = _info[pos++];
		buff_time = int.Parse(_info[pos++]);
		buffpic = _info[pos++];
		buff_name = _info[pos++];
		// pre_checkpoint (cell 9) is text, so Init accepts any content there. The integer cells 10
		// to 14 that follow reject an empty cell.
		pre_checkpoint = _info[pos++];
		max_gamer = int.Parse(_info[pos++]);
		need_win_times = int.Parse(_info[pos++]);
		win_join_again_time = int.Parse(_info[pos++]);
		hot_checkpoint = int.Parse(_info[pos++]);
		pre_point_join = int.Parse(_info[pos++]);
		scene_pos = _info[pos++];
		point_bg = _info[pos++];
		// point_size and boss_size are floats parsed with the invariant culture.
		point_size = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
		boss_spritename = _info[pos++];
		// boss_size is cell 19, right after the boss_spritename string. Under the invariant
		// culture "0.75" reads as 0.75, but "0,75" reads as 75.
		boss_size = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
		kill_bg = _info[pos++];
	}
}
