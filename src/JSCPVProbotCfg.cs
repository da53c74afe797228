/*
 * Turns one row of split text columns into a record of a ranked robot lineup: an id, a name, two
 * team totals, then four identical five-column hero blocks. Init is the only method. It walks the
 * array from column 0 with one running index, so the field order here must match the column order
 * of the source data. Every column except name goes through int.Parse, which throws on text that
 * is not a whole number or does not fit in an int.
 */
using UnityEngine;

public class JSCPVProbotCfg : JsCfgBase
{
	public int id;			///<排名
	public string name;			///<机器人名称
	public int team_power;			///<默认阵容总战力
	public int team_level;			///<默认阵容平均等级
	public int robot1_id;			///<机器人1-英雄ID
	public int robot1_intelligence;			///<机器人1-智力
	public int robot1_lv;			///<机器人1-英雄等级
	public int robot1_star;			///<机器人1-英雄星级
	public int robot1_evolve;			///<机器人1-英雄进阶
	public int robot2_id;			///<机器人2-英雄ID
	public int robot2_intelligence;			///<机器人2-智力
	public int robot2_lv;			///<机器人2-英雄等级
	public int robot2_star;			///<机器人2-英雄星级
	public int robot2_evolve;			///<机器人2-英雄进阶
	public int robot3_id;			///<机器人3-英雄ID
	public int robot3_intelligence;			///<机器人3-智力
	public int robot3_lv;			///<机器人3-英雄等级
	public int robot3_star;			///<机器人3-英雄星级
	public int robot3_evolve;			///<机器人3-英雄进阶
	public int robot4_id;			///<机器人4-英雄ID
	public int robot4_intelligence;			///<机器人4-智力
	public int robot4_lv;			///<机器人4-英雄等级
	public int robot4_star;			///<机器人4-英雄星级
	public int robot4_evolve;			///<机器人4-英雄进阶

    public override void Init(string[] _info)
	{
		// The index moves on after each read, so robot k's block starts at column 4 + 5*(k-1):
		// robot3_id is column 14 and robot4_evolve is column 23, the last of 24. A shorter row
		// throws IndexOutOfRangeException, and the fields read before that point stay set.
		int index = 0;
		id = int.Parse(_info[index++]);
		name = _info[index++];
		team_power = int.Parse(_info[index++]);
		team_level = int.Parse(_info[index++]);
		robot1_id = int.Parse(_info[index++]);
		robot1_intelligence = int.Parse(_info[index++]);
		robot1_lv = int.Parse(_info[index++]);
		robot1_star = int.Parse(_info[index++]);
		robot1_evolve = int.Parse(_info[index++]);
		robot2_id = int.Parse(_info[index++]);
		robot2_intelligence = int.Parse(_info[index++]);
		robot2_lv = int.Parse(_info[index++]);
		robot2_star = int.Parse(_info[index++]);
		robot2_evolve = int.Parse(_info[index++]);
		robot3_id = int.Parse(_info[index++]);
		robot3_intelligence = int.Parse(_info[index++]);
		robot3_lv = int.Parse(_info[index++]);
		robot3_star = int.Parse(_info[index++]);
		robot3_evolve = int.Parse(_info[index++]);
		robot4_id = int.Parse(_info[index++]);
		robot4_intelligence = int.Parse(_info[index++]);
		robot4_lv = int.Parse(_info[index++]);
		robot4_star = int.Parse(_info[index++]);
		robot4_evolve = int.Parse(_info[index++]);
	}


}
