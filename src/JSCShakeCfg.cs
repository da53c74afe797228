/*
 * Reads a four-column row in this order: the batch id, the draw count, the description text and
 * the id of the item spent.
 */
using UnityEngine;

public class JSCShakeCfg : JsCfgBase
{
	public int id;			///<批次
	public int times;			///<抽取次数
	public string descrip;			///<描述
	public int itemId;			///<花费物品id

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		times = int.Parse(_info[index++]);
		descrip = _info[index++];
		itemId = int.Parse(_info[index++]);
	}


}
