/*
 * Builds one skill record from a row of 104 cells, read strictly left to right through a single
 * running index, so every field depends on the exact position of the columns before it. Cells
 * become ints, floats in the invariant culture, bools through bool.Parse, or raw strings; a wrong
 * type in any cell throws and stops Init partway, with earlier fields already assigned.
 */
using System.Globalization;
using UnityEngine;

public class JSCSkillCfg : JsCfgBase
{
    public int id;
	public string show_super_name;
	public string name;
	public int type;
	public int fun_type;
	public int add_anger;
	public bool last_type;
	public float lasttime;
	public float damage_time;
	public int hitrate;
	public int Hurt_times;
	public int effectCount;
	public float coefficient;
	public int hatryratio;
	public float move_coefficient;
	public int trigger;
	public int triggertype;
	public int probability;
	public int preskill;
	public int followskill;
	public bool if_target;
	public float distance;
	public bool isshoot;
	public float shootdis;
	public float shootspeed;
	public int target;
	public int target_num;
	public int region_type;
	public float region_radius;
	public float region_angle;
	public float region_length;
	public float region_width;
	public string action;
	public string endaction;
	public string actiontime;
	public float cdtime;
	public float cdstarttime;
	public bool is_rand_atk;
	public int relate_cd_skillID;
	public bool isProgressBar;
	public float progressTime;
	public bool breakskill;
	public string icon;
	public string effect_sing;
	public string sing_showtime;
	public string sing_playspeed;
	public string sound;
	public string soundTime;
	public string effect_skill;
	public string skill_showtime;
	public string skill_playspeed;
	public string effect_skill_event;
	public int damage_separation;
	public int effect_kick;
	public float kick_showtime;
	public float activetime;
	public int activecount;
	public string active_spacing;
	public string black_effect;
	public float zoomintime;
	public string zoominoffset;
	public float waittime;
	public float zoomouttime;
	public int shock_event;
	public float shock_time;
	public int shock_type;
	public int shock_fps;
	public float shock_lastingtime;
	public float shock_strength;
	public bool falseSkill;
	public string skillIdArr;
	public string buffid;
	public string buffprob;
	public string buffevent;
	public string bufftarget;
	public string buffbreak;
	public int move_event;
	public float move_start_time;
	public int movetype;
	public float movetime;
	public float movespeed;
	public string movepara;
	public string moveaction;
	public float movehight;
	public float radiusrage;
	public int sputter_id;
	public int sputter;
	public float sputter_radius;
	public int sputter_num;
	public float sputter_hurt;
	public string leader_skill_att;
	public int leader_skill_per;
	public int leader_skill_value;
	public string summonid;
	public string summon_time;
	public string summon_attackper;
	public int summonid_target;
	public string SkillDes;
	public string skillbrief;
	public string openTermDes;
	public int evolveLevel;
	public int break_or_not;
	public int upgrade_begin;
	public int upgrade_end;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		// Positions run from 0 for id to 103 for upgrade_end; inserting a sheet column anywhere
		// shifts every later field by one.
		id = int.Parse(_info[_index++]);
		// show_super_name and name are kept as the cells' text, unparsed and untrimmed.
		show_super_name = _info[_index++];
		name = _info[_index++];
		type = int.Parse(_info[_index++]);
		fun_type = int.Parse(_info[_index++]);
		add_anger = int.Parse(_info[_index++]);
		// bool.Parse accepts "True" or "false" in any letter case, but "1" or "0" throws
		// FormatException; the same holds for the six other bool columns.
		last_type = bool.Parse(_info[_index++]);
		// float.Parse is given the invariant culture, so a decimal point in the sheet reads the
		// same where the comma is the decimal separator.
		lasttime = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		damage_time = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		hitrate = int.Parse(_info[_index++]);
		Hurt_times = int.Parse(_info[_index++]);
		effectCount = int.Parse(_info[_index++]);
		coefficient = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		hatryratio = int.Parse(_info[_index++]);
		move_coefficient = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		// trigger through followskill are five integer cells; preskill and followskill are stored
		// as plain numbers with no lookup here.
		trigger = int.Parse(_info[_index++]);
		triggertype = int.Parse(_info[_index++]);
		probability = int.Parse(_info[_index++]);
		preskill = int.Parse(_info[_index++]);
		followskill = int.Parse(_info[_index++]);
		if_target = bool.Parse(_info[_index++]);
		distance = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		isshoot = bool.Parse(_info[_index++]);
		shootdis = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		shootspeed = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		target = int.Parse(_info[_index++]);
		target_num = int.Parse(_info[_index++]);
		// region_type is an integer, and the four region sizes after it are parsed for every row,
		// regardless of region_type's value.
		region_type = int.Parse(_info[_index++]);
		region_radius = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		region_angle = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		region_length = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		region_width = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		// action, endaction and actiontime stay as raw text, so whatever format they hold is not
		// checked by Init.
		action = _info[_index++];
		endaction = _info[_index++];
		actiontime = _info[_index++];
		// cdtime and cdstarttime use the invariant decimal point, so "1.5" reads as 1.5f, while
		// "1,5" would read as 15.
		cdtime = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		cdstarttime = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		is_rand_atk = bool.Parse(_info[_index++]);
		relate_cd_skillID = int.Parse(_info[_index++]);
		isProgressBar = bool.Parse(_info[_index++]);
		progressTime = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		breakskill = bool.Parse(_info[_index++]);
		// icon through effect_skill_event are ten text cells, including the showtime, playspeed
		// and soundTime columns, which stay unparsed although similar timing fields in this row
		// are floats.
		icon = _info[_index++];
		effect_sing = _info[_index++];
		sing_showtime = _info[_index++];
		sing_playspeed = _info[_index++];
		sound = _info[_index++];
		soundTime = _info[_index++];
		effect_skill = _info[_index++];
		skill_showtime = _info[_index++];
		skill_playspeed = _info[_index++];
		effect_skill_event = _info[_index++];
		damage_separation = int.Parse(_info[_index++]);
		effect_kick = int.Parse(_info[_index++]);
		kick_showtime = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		activetime = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		activecount = int.Parse(_info[_index++]);
		active_spacing = _info[_index++];
		black_effect = _info[_index++];
		// zoominoffset sits between two float cells but is kept as text, so a cell like "0.5" here
		// is not converted.
		zoomintime = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		zoominoffset = _info[_index++];
		waittime = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		zoomouttime = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		// The six shock cells alternate types: shock_event, shock_type and shock_fps are integers,
		// the times and strength are floats; swapping two columns makes an int cell fail on a
		// decimal.
		shock_event = int.Parse(_info[_index++]);
		shock_time = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		shock_type = int.Parse(_info[_index++]);
		shock_fps = int.Parse(_info[_index++]);
		shock_lastingtime = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		shock_strength = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		falseSkill = bool.Parse(_info[_index++]);
		// skillIdArr and the five buff cells after it are kept as whole strings; Init does not
		// split them, so any inner separators stay in the text.
		skillIdArr = _info[_index++];
		buffid = _info[_index++];
		buffprob = _info[_index++];
		buffevent = _info[_index++];
		bufftarget = _info[_index++];
		buffbreak = _info[_index++];
		// move_event and movetype are integers, while movepara and moveaction are text, so only
		// those two text cells in this block can hold non-numeric values.
		move_event = int.Parse(_info[_index++]);
		move_start_time = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		movetype = int.Parse(_info[_index++]);
		movetime = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		movespeed = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		movepara = _info[_index++];
		moveaction = _info[_index++];
		movehight = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		radiusrage = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		// sputter_radius and sputter_hurt are floats while sputter_id, sputter and sputter_num are
		// integers; JSCSkillUpgradeCfg reads its own three sputter cells with the same types.
		sputter_id = int.Parse(_info[_index++]);
		sputter = int.Parse(_info[_index++]);
		sputter_radius = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		sputter_num = int.Parse(_info[_index++]);
		sputter_hurt = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		leader_skill_att = _info[_index++];
		leader_skill_per = int.Parse(_info[_index++]);
		leader_skill_value = int.Parse(_info[_index++]);
		// summonid, summon_time and summon_attackper stay as text, while summonid_target, right
		// after them, must be an integer.
		summonid = _info[_index++];
		summon_time = _info[_index++];
		summon_attackper = _info[_index++];
		summonid_target = int.Parse(_info[_index++]);
		// SkillDes, skillbrief and openTermDes are free text and are stored exactly as given.
		SkillDes = _info[_index++];
		skillbrief = _info[_index++];
		openTermDes = _info[_index++];
		evolveLevel = int.Parse(_info[_index++]);
		break_or_not = int.Parse(_info[_index++]);
		upgrade_begin = int.Parse(_info[_index++]);
		// upgrade_end is index 103; a row shorter than 104 cells throws IndexOutOfRangeException
		// at its first missing position, and cells past 103 are ignored.
		upgrade_end = int.Parse(_info[_index++]);
    }

}
