/*
 * Holds three integers, id, need_cost_hammer and special_box_id, that Init reads from the first
 * three cells of _info.
 */
using UnityEngine;

[CSVConfigAttribute("golden_eggs_hanmmer", "_id")]
public class JSCGoldenEggsHammerCfg : JsCfgBase
{
	public int id;
	public int need_cost_hammer;
	public int special_box_id;
	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		need_cost_hammer = int.Parse(_info[pos++]);
		special_box_id = int.Parse(_info[pos++]);
	}
}
