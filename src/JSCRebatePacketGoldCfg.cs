/*
 * Reads five integer columns into a record that pairs an activity with a min/max band and a gold
 * ratio. Init does not check that min is at most max.
 */
using UnityEngine;

public class JSCRebatePacketGoldCfg : JsCfgBase
{
	public int id;			///<ID
	public int activityID;			///<活动ID
	public int min;			///<单位R
	public int max;			///<单位R
	public int giveGoldPer;			///<给予的仙玉比例

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		activityID = int.Parse(_info[index++]);
		min = int.Parse(_info[index++]);
		max = int.Parse(_info[index++]);
		giveGoldPer = int.Parse(_info[index++]);
	}


}
