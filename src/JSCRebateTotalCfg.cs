/*
 * Reads a 13-column row: the same twelve integer columns as the packet reward record, then
 * show_text as raw text in column 12. If an earlier column fails to parse, int.Parse throws before
 * show_text is reached and the record is left partly filled.
 */
using UnityEngine;

public class JSCRebateTotalCfg : JsCfgBase
{
	public int id;			///<ID
	public int activityID;
	public int TotalRecharge;
	public int rewardNum;
	public int itemID1;
	public int itemNum1;
	public int itemID2;
	public int itemNum2;
	public int itemID3;
	public int itemNum3;
	public int itemID4;
	public int itemNum4;
	public string show_text;

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		activityID = int.Parse(_info[index++]);
		TotalRecharge = int.Parse(_info[index++]);
		rewardNum = int.Parse(_info[index++]);
		itemID1 = int.Parse(_info[index++]);
		itemNum1 = int.Parse(_info[index++]);
		itemID2 = int.Parse(_info[index++]);
		itemNum2 = int.Parse(_info[index++]);
		itemID3 = int.Parse(_info[index++]);
		itemNum3 = int.Parse(_info[index++]);
		itemID4 = int.Parse(_info[index++]);
		itemNum4 = int.Parse(_info[index++]);
		show_text = _info[index++];
	}


}
