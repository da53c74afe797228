/*
 * Holds nine integers that Init reads from _info in declaration order: id, num, maxNum, type and
 * goodsID, then two current and original price pairs.
 */
using UnityEngine;

[CSVConfigAttribute("goods_vipPrice", "_id")]
public class JSCGoodsVipPiceCfg : JsCfgBase
{
	public int id;
	public int num;
	public int maxNum;
	public int type;
	public int goodsID;
	public int curPrice_1;
	public int originalPrice_1;
	public int curPrice_2;
	public int originalPrice_2;

	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		num = int.Parse(_info[pos++]);
		maxNum = int.Parse(_info[pos++]);
		type = int.Parse(_info[pos++]);
		goodsID = int.Parse(_info[pos++]);
		// Init does not compare num with maxNum, or a current price with its original price.
		curPrice_1 = int.Parse(_info[pos++]);
		originalPrice_1 = int.Parse(_info[pos++]);
		curPrice_2 = int.Parse(_info[pos++]);
		originalPrice_2 = int.Parse(_info[pos++]);
	}
}
