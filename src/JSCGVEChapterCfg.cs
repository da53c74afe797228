/*
 * Holds nineteen values that Init reads from _info in declaration order, mixing integers parsed
 * with int.Parse and strings stored exactly as given.
 */
using UnityEngine;

[CSVConfigAttribute("gve_chapter", "_id")]
public class JSCGVEChapterCfg : JsCfgBase
{
	public int id;
	public string chapter_name;
	public int fuben_type;
	public string fuben_name;
	public int difficult_type;
	public int pre_chapter;
	public int pre_difficult;
	public int suggest_power;
	public int chapter_time;
	public int gve_reward1;
	public int gve_reward2;
	public int gve_reward_unreal;
	public int chapter_des;
	public string apply_power;
	public string spriteName;
	public string bosspicName;
	public string begin_bg;
	public string end_bg;
	public int saodang_need;
	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		chapter_name = _info[pos++];
		fuben_type = int.Parse(_info[pos++]);
		fuben_name = _info[pos++];
		difficult_type = int.Parse(_info[pos++]);
		pre_chapter = int.Parse(_info[pos++]);
		pre_difficult = int.Parse(_info[pos++]);
		suggest_power = int.Parse(_info[pos++]);
		chapter_time = int.Parse(_info[pos++]);
		gve_reward1 = int.Parse(_info[pos++]);
		gve_reward2 = int.Parse(_info[pos++]);
		gve_reward_unreal = int.Parse(_info[pos++]);
		// chapter_des (cell 12) goes through int.Parse, while apply_power and the four strings
		// after it are kept as text. Only chapter_des must hold a number.
		chapter_des = int.Parse(_info[pos++]);
		apply_power = _info[pos++];
		spriteName = _info[pos++];
		bosspicName = _info[pos++];
		begin_bg = _info[pos++];
		end_bg = _info[pos++];
		// saodang_need is the last cell (index 18). An 18-cell array throws
		// IndexOutOfRangeException here, after every other field has already been set.
		saodang_need = int.Parse(_info[pos++]);
	}
}
