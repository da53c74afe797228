/*
 * Parses an eight-column reward row. item, probability and times stay as text, while the group,
 * item id, quantity and weight must be integers. Because probability and times are kept as
 * strings, their format is left to the caller.
 */
using UnityEngine;

public class JSCRewardCfg : JsCfgBase
{
	public int id;			///<奖励ID
	public int rewardgroup;			///<奖励组
	public string item;			///<道具类型
	public int itemid;			///<道具ID
	public int quantity;			///<数量
	public int weight;			///<权重
	public string probability;			///<概率
	public string times;			///<发放总次数

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		rewardgroup = int.Parse(_info[index++]);
		item = _info[index++];
		itemid = int.Parse(_info[index++]);
		quantity = int.Parse(_info[index++]);
		weight = int.Parse(_info[index++]);
		probability = _info[index++];
		times = _info[index++];
	}


}
