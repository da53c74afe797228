/*
 * Holds fourteen integers that Init reads from _info in declaration order. After id, vip_level,
 * goodID and goods_time come five Critical and mulriple pairs at cells 4 to 13.
 */
using UnityEngine;

[CSVConfigAttribute("goldvip", "_id")]
public class JSCGoldvipCfg : JsCfgBase
{
	public int id;
	public int vip_level;
	public int goodID;
	public int goods_time;
	public int Critical_1;
	public int mulriple_1;
	public int Critical_2;
	public int mulriple_2;
	public int Critical_3;
	public int mulriple_3;
	public int Critical_4;
	public int mulriple_4;
	public int Critical_5;
	public int mulriple_5;
	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		vip_level = int.Parse(_info[pos++]);
		goodID = int.Parse(_info[pos++]);
		goods_time = int.Parse(_info[pos++]);
		// Each pair is read Critical first, then mulriple. Both are integers, so swapping the two
		// columns in the data swaps the values without any error.
		Critical_1 = int.Parse(_info[pos++]);
		mulriple_1 = int.Parse(_info[pos++]);
		Critical_2 = int.Parse(_info[pos++]);
		mulriple_2 = int.Parse(_info[pos++]);
		Critical_3 = int.Parse(_info[pos++]);
		mulriple_3 = int.Parse(_info[pos++]);
		Critical_4 = int.Parse(_info[pos++]);
		mulriple_4 = int.Parse(_info[pos++]);
		Critical_5 = int.Parse(_info[pos++]);
		mulriple_5 = int.Parse(_info[pos++]);
	}
}
