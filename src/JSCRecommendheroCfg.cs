/*
 * Parses a 19-column row for a group of four recommended heroes, each an integer id followed by a
 * resource path and a position string. These are followed by a shared scale, a title, a
 * description, a reward group and a count condition. Init reads by position, so hero k's id sits
 * at column 2 + 3*(k-1); for example hero3 is column 8.
 */
using UnityEngine;

public class JSCRecommendheroCfg : JsCfgBase
{
	public int id;			///<ID
	public int group;			///<组别
	public int hero1;			///<英雄id1
	public string hero1resource;			///<英雄1资源路径
	public string hero1position;			///<英雄1显示坐标
	public int hero2;			///<英雄id2
	public string hero2resource;			///<英雄2资源路径
	public string hero2position;			///<英雄2显示坐标
	public int hero3;			///<英雄id3
	public string hero3resource;			///<英雄3资源路径
	public string hero3position;			///<英雄3显示坐标
	public int hero4;			///<英雄id4
	public string hero4resource;			///<英雄4资源路径
	public string hero4position;			///<英雄4显示坐标
	public int scale;			///<整体缩放
	public string tital;			///<界面标题
	public string description;			///<描述
	public int rewardid;			///<奖励组id
	public int star_count;			///<服务器人数条件

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		group = int.Parse(_info[index++]);
		hero1 = int.Parse(_info[index++]);
		hero1resource = _info[index++];
		// Positions are kept as text, and turning them into coordinates is left to the code that
		// uses this record.
		hero1position = _info[index++];
		hero2 = int.Parse(_info[index++]);
		hero2resource = _info[index++];
		hero2position = _info[index++];
		hero3 = int.Parse(_info[index++]);
		hero3resource = _info[index++];
		hero3position = _info[index++];
		hero4 = int.Parse(_info[index++]);
		hero4resource = _info[index++];
		hero4position = _info[index++];
		// scale is parsed as an integer, so a fractional value such as 1.5 in this column makes
		// int.Parse throw.
		scale = int.Parse(_info[index++]);
		tital = _info[index++];
		description = _info[index++];
		rewardid = int.Parse(_info[index++]);
		star_count = int.Parse(_info[index++]);
	}


}
