/// <summary>
/// Parses a 15-cell row into fields: three integers, three text cells (showname, cardName and
/// SWcardName in cells 3 to 5), then nine integers.
/// </summary>
public class JSCVipRechargeCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int num = 0;
		this.id = int.Parse(_info[num++]);
		this.cardType = int.Parse(_info[num++]);
		this.pf = int.Parse(_info[num++]);
		this.showname = _info[num++];
		this.cardName = _info[num++];
		this.SWcardName = _info[num++];
		this.SWreward_num = int.Parse(_info[num++]);
		this.corner = int.Parse(_info[num++]);
		this.reward_type = int.Parse(_info[num++]);
		// rmb and gold are int cells 9 and 10, so a price with a decimal part such as 6.5 makes
		// int.Parse throw. Because the row is read in statement order, luckyMoneyID is always the
		// last cell, index 14.
		this.rmb = int.Parse(_info[num++]);
		this.gold = int.Parse(_info[num++]);
		this.reward_num = int.Parse(_info[num++]);
		this.activeDay = int.Parse(_info[num++]);
		this.activityid = int.Parse(_info[num++]);
		this.luckyMoneyID = int.Parse(_info[num++]);
	}

	public int id;

	public int cardType;

	public int pf;

	public string showname;

	public string cardName;

	public string SWcardName;

	public int SWreward_num;

	public int corner;

	public int reward_type;

	public int rmb;

	public int gold;

	public int reward_num;

	public int activeDay;

	public int activityid;

	public int luckyMoneyID;
}
