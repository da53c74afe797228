/*
 * Holds four integers, id, vip_level, goodsID and goods_time, that Init reads from the first four
 * cells of _info.
 */
using UnityEngine;

[CSVConfigAttribute("goods_vip", "_id")]
public class JSCGoodsVipCfg : JsCfgBase
{
	public int id;
	public int vip_level;
	public int goodsID;
	public int goods_time;

	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		vip_level = int.Parse(_info[pos++]);
		goodsID = int.Parse(_info[pos++]);
		goods_time = int.Parse(_info[pos++]);
	}
}
