/// <summary>
/// Parses a 56-cell row that holds a daily block and a weekly block, each with a count, eleven item
/// id and count pairs and extra values, followed by an activity id and two display strings. One
/// cursor reads the cells in statement order, so the column layout is exactly the order of these
/// assignments. Text cells are stored unparsed, and every other cell goes through int.Parse, which
/// throws on anything non-numeric.
/// </summary>
public class JSCVipGiftCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int num = 0;
		this.id = int.Parse(_info[num++]);
		this.VipLv = int.Parse(_info[num++]);
		// dayGiftNum does not limit how many pairs are read. All eleven day pairs are always
		// parsed, so each of those 22 cells needs an integer even when dayGiftNum is smaller.
		this.dayGiftNum = int.Parse(_info[num++]);
		this.nextDayGiftID = int.Parse(_info[num++]);
		// Day pair k has its id in cell 4 + 2*(k-1) and its count in the next cell: pair 1 is
		// cells 4 and 5, and pair 11 is cells 24 and 25.
		this.dayItemID1 = int.Parse(_info[num++]);
		this.dayItemNum1 = int.Parse(_info[num++]);
		this.dayItemID2 = int.Parse(_info[num++]);
		this.dayItemNum2 = int.Parse(_info[num++]);
		this.dayItemID3 = int.Parse(_info[num++]);
		this.dayItemNum3 = int.Parse(_info[num++]);
		this.dayItemID4 = int.Parse(_info[num++]);
		this.dayItemNum4 = int.Parse(_info[num++]);
		this.dayItemID5 = int.Parse(_info[num++]);
		this.dayItemNum5 = int.Parse(_info[num++]);
		this.dayItemID6 = int.Parse(_info[num++]);
		this.dayItemNum6 = int.Parse(_info[num++]);
		this.dayItemID7 = int.Parse(_info[num++]);
		this.dayItemNum7 = int.Parse(_info[num++]);
		this.dayItemID8 = int.Parse(_info[num++]);
		this.dayItemNum8 = int.Parse(_info[num++]);
		this.dayItemID9 = int.Parse(_info[num++]);
		this.dayItemNum9 = int.Parse(_info[num++]);
		this.dayItemID10 = int.Parse(_info[num++]);
		this.dayItemNum10 = int.Parse(_info[num++]);
		this.dayItemID11 = int.Parse(_info[num++]);
		this.dayItemNum11 = int.Parse(_info[num++]);
		// Dayreward_value is cell 26, and weekGifttxt, the only text cell between the two blocks,
		// is cell 27.
		this.Dayreward_value = int.Parse(_info[num++]);
		this.weekGifttxt = _info[num++];
		this.weekGiftNum = int.Parse(_info[num++]);
		// Week pair k starts at cell 29 + 2*(k-1): pair 1 is cells 29 and 30, and pair 11 is cells
		// 49 and 50. As in the day block, weekGiftNum does not change how many pairs are read.
		this.weekItemID1 = int.Parse(_info[num++]);
		this.weekItemNum1 = int.Parse(_info[num++]);
		this.weekItemID2 = int.Parse(_info[num++]);
		this.weekItemNum2 = int.Parse(_info[num++]);
		this.weekItemID3 = int.Parse(_info[num++]);
		this.weekItemNum3 = int.Parse(_info[num++]);
		this.weekItemID4 = int.Parse(_info[num++]);
		this.weekItemNum4 = int.Parse(_info[num++]);
		this.weekItemID5 = int.Parse(_info[num++]);
		this.weekItemNum5 = int.Parse(_info[num++]);
		this.weekItemID6 = int.Parse(_info[num++]);
		this.weekItemNum6 = int.Parse(_info[num++]);
		this.weekItemID7 = int.Parse(_info[num++]);
		this.weekItemNum7 = int.Parse(_info[num++]);
		this.weekItemID8 = int.Parse(_info[num++]);
		this.weekItemNum8 = int.Parse(_info[num++]);
		this.weekItemID9 = int.Parse(_info[num++]);
		this.weekItemNum9 = int.Parse(_info[num++]);
		this.weekItemID10 = int.Parse(_info[num++]);
		this.weekItemNum10 = int.Parse(_info[num++]);
		this.weekItemID11 = int.Parse(_info[num++]);
		this.weekItemNum11 = int.Parse(_info[num++]);
		this.Weekreward_Price_Now = int.Parse(_info[num++]);
		this.Weekreward_Price_Before = int.Parse(_info[num++]);
		// activity_id is cell 53. dayGiftForShow and weekGiftForShow, cells 54 and 55, are kept as
		// raw text.
		this.activity_id = int.Parse(_info[num++]);
		this.dayGiftForShow = _info[num++];
		this.weekGiftForShow = _info[num++];
	}

	public int id;

	public int VipLv;

	public int dayGiftNum;

	public int nextDayGiftID;

	public int dayItemID1;

	public int dayItemNum1;

	public int dayItemID2;

	public int dayItemNum2;

	public int dayItemID3;

	public int dayItemNum3;

	public int dayItemID4;

	public int dayItemNum4;

	public int dayItemID5;

	public int dayItemNum5;

	public int dayItemID6;

	public int dayItemNum6;

	public int dayItemID7;

	public int dayItemNum7;

	public int dayItemID8;

	public int dayItemNum8;

	public int dayItemID9;

	public int dayItemNum9;

	public int dayItemID10;

	public int dayItemNum10;

	public int dayItemID11;

	public int dayItemNum11;

	public int Dayreward_value;

	public string weekGifttxt;

	public int weekGiftNum;

	public int weekItemID1;

	public int weekItemNum1;

	public int weekItemID2;

	public int weekItemNum2;

	public int weekItemID3;

	public int weekItemNum3;

	public int weekItemID4;

	public int weekItemNum4;

	public int weekItemID5;

	public int weekItemNum5;

	public int weekItemID6;

	public int weekItemNum6;

	public int weekItemID7;

	public int weekItemNum7;

	public int weekItemID8;

	public int weekItemNum8;

	public int weekItemID9;

	public int weekItemNum9;

	public int weekItemID10;

	public int weekItemNum10;

	public int weekItemID11;

	public int weekItemNum11;

	public int Weekreward_Price_Now;

	public int Weekreward_Price_Before;

	public int activity_id;

	public string dayGiftForShow;

	public string weekGiftForShow;
}
