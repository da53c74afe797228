/*
 * Fills one upgrade record from a row of 49 cells read in order by a single index, mixing
 * integers, bools, invariant-culture floats and raw strings. Several fields come in repeated
 * groups, so each group's inner order must match the sheet exactly.
 */
using System.Globalization;
using UnityEngine;

public class JSCSkillUpgradeCfg : JsCfgBase
{
    public int id;
	public int skill_id;
	public int skill_level;
	public int damage_add_per;
	public int damage_add_value;
	public int damage_add_text;
	public int damage_add_text1;
	public bool up_ratio;
	public bool des_ratio;
	public int ratio_add;
	public bool up_cd;
	public bool des_cd;
	public float cd;
	public string att_add1;
	public int att_add_num1;
	public int att_add_per1;
	public string att_add2;
	public int att_add_num2;
	public int att_add_per2;
	public string att_add3;
	public int att_add_num3;
	public int att_add_per3;
	public string att_add4;
	public int att_add_num4;
	public int att_add_per4;
	public int skillPoint;
	public int copper;
	public string buff_key;
	public int buff_value;
	public int buff_per;
	public string buff_key1;
	public int buff_value1;
	public int buff_per1;
	public string buff_key2;
	public int buff_value2;
	public int buff_per2;
	public string buffid;
	public string buffprob;
	public string buffevent;
	public string bufftarget;
	public string buffbreak;
	public int callNpcId;
	public string callAttributeId1;
	public int callAttributeValue1;
	public string callAttributeId2;
	public int callAttributeValue2;
	public float sputter_radius;
	public int sputter_num;
	public float sputter_hurt;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
		skill_id = int.Parse(_info[_index++]);
		skill_level = int.Parse(_info[_index++]);
		damage_add_per = int.Parse(_info[_index++]);
		damage_add_value = int.Parse(_info[_index++]);
		// damage_add_text and damage_add_text1 go through int.Parse, so despite their names the
		// cells must hold whole numbers.
		damage_add_text = int.Parse(_info[_index++]);
		damage_add_text1 = int.Parse(_info[_index++]);
		// The four flags use bool.Parse: "True" or "false" in any case works, while "1" throws.
		up_ratio = bool.Parse(_info[_index++]);
		des_ratio = bool.Parse(_info[_index++]);
		ratio_add = int.Parse(_info[_index++]);
		up_cd = bool.Parse(_info[_index++]);
		des_cd = bool.Parse(_info[_index++]);
		cd = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		// att_add1 to att_add4 each start a triple of text key, integer num and integer per,
		// filling cells 13 to 24.
		att_add1 = _info[_index++];
		att_add_num1 = int.Parse(_info[_index++]);
		att_add_per1 = int.Parse(_info[_index++]);
		att_add2 = _info[_index++];
		att_add_num2 = int.Parse(_info[_index++]);
		att_add_per2 = int.Parse(_info[_index++]);
		att_add3 = _info[_index++];
		att_add_num3 = int.Parse(_info[_index++]);
		att_add_per3 = int.Parse(_info[_index++]);
		att_add4 = _info[_index++];
		att_add_num4 = int.Parse(_info[_index++]);
		att_add_per4 = int.Parse(_info[_index++]);
		skillPoint = int.Parse(_info[_index++]);
		copper = int.Parse(_info[_index++]);
		// buff_key, buff_key1 and buff_key2 repeat the same key, value, per triple in cells 27 to
		// 35.
		buff_key = _info[_index++];
		buff_value = int.Parse(_info[_index++]);
		buff_per = int.Parse(_info[_index++]);
		buff_key1 = _info[_index++];
		buff_value1 = int.Parse(_info[_index++]);
		buff_per1 = int.Parse(_info[_index++]);
		buff_key2 = _info[_index++];
		buff_value2 = int.Parse(_info[_index++]);
		buff_per2 = int.Parse(_info[_index++]);
		// These five buff text cells carry the same names as those in JSCSkillCfg and, as there,
		// are stored unparsed.
		buffid = _info[_index++];
		buffprob = _info[_index++];
		buffevent = _info[_index++];
		bufftarget = _info[_index++];
		buffbreak = _info[_index++];
		callNpcId = int.Parse(_info[_index++]);
		// Two attribute pairs follow callNpcId, each a text id and an integer value.
		callAttributeId1 = _info[_index++];
		callAttributeValue1 = int.Parse(_info[_index++]);
		callAttributeId2 = _info[_index++];
		callAttributeValue2 = int.Parse(_info[_index++]);
		sputter_radius = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
		sputter_num = int.Parse(_info[_index++]);
		// sputter_hurt is cell 48, the last one read; a row of only 48 cells throws
		// IndexOutOfRangeException here.
		sputter_hurt = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
    }

}
