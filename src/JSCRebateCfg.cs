/*
 * Reads a 15-column row into a rebate reward record: an activity link, amount thresholds, up to
 * four item id/count pairs, a repeat-type code and display text. Every column but the last goes
 * through int.Parse, so an empty item slot must still hold a number.
 */
using UnityEngine;

public class JSCRebateCfg : JsCfgBase
{
	public int id;			///<ID
	public int activityID;			///<活动ID
	public int pf;			///<充值金额（人民币）
	public int SingleRecharge;			///<单笔返利最低额度（RMB)
	public int rewardNum;			///<奖项序号
	public int itemID1;			///<道具ID1
	public int itemNum1;			///<道具数量1
	public int itemID2;			///<道具ID2
	public int itemNum2;			///<道具数量2
	public int itemID3;			///<道具ID3
	public int itemNum3;			///<道具数量3
	public int itemID4;			///<道具ID4
	public int itemNum4;			///<道具数量4
	public int times;			///<次数类型1.单次2.每日1次3.终生（上限5）10.每周1次11.每月1次
	public string show_text;			///<界面显示文本

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		activityID = int.Parse(_info[index++]);
		pf = int.Parse(_info[index++]);
		SingleRecharge = int.Parse(_info[index++]);
		rewardNum = int.Parse(_info[index++]);
		// The item pairs fill columns 5 to 12 in id, count order. rewardNum is stored but does not
		// make Init skip any pair.
		itemID1 = int.Parse(_info[index++]);
		itemNum1 = int.Parse(_info[index++]);
		itemID2 = int.Parse(_info[index++]);
		itemNum2 = int.Parse(_info[index++]);
		itemID3 = int.Parse(_info[index++]);
		itemNum3 = int.Parse(_info[index++]);
		itemID4 = int.Parse(_info[index++]);
		itemNum4 = int.Parse(_info[index++]);
		times = int.Parse(_info[index++]);
		show_text = _info[index++];
	}


}
