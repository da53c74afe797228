/*
 * Turns a 13-column row into a sign-in reward record: the activity, a date number, a reward index,
 * four item id/count pairs and display text. The item pairs sit in columns 4 to 11, and show_text
 * in column 12 is the only column not passed to int.Parse.
 */
using UnityEngine;

public class JSCSevenSignCfg : JsCfgBase
{
	public int id;			///<表对应活动ID
	public int activityID;
	public int date;
	public int RewardNum;			///<奖项序号
	public int Item1_ID;			///<道具ID1
	public int Item1_Num;			///<道具数量1
	public int Item2_ID;			///<道具ID2
	public int Item2_Num;			///<道具数量2
	public int Item3_ID;			///<道具ID3
	public int Item3_Num;			///<道具数量3
	public int Item4_ID;			///<道具ID4
	public int Item4_Num;			///<道具数量4
	public string show_text;			///<界面显示文本

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		activityID = int.Parse(_info[index++]);
		date = int.Parse(_info[index++]);
		RewardNum = int.Parse(_info[index++]);
		Item1_ID = int.Parse(_info[index++]);
		Item1_Num = int.Parse(_info[index++]);
		Item2_ID = int.Parse(_info[index++]);
		Item2_Num = int.Parse(_info[index++]);
		Item3_ID = int.Parse(_info[index++]);
		Item3_Num = int.Parse(_info[index++]);
		Item4_ID = int.Parse(_info[index++]);
		Item4_Num = int.Parse(_info[index++]);
		show_text = _info[index++];
	}


}
