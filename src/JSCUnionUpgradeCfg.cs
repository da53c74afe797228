public class JSCUnionUpgradeCfg : JsCfgBase
{
	/// <summary>
	/// Reads 17 integer cells in order. Any empty cell throws FormatException.
	/// </summary>
	public override void Init(string[] _info)
	{
		int num = 0;
		this.id = int.Parse(_info[num++]);
		this.level = int.Parse(_info[num++]);
		this.maxMember = int.Parse(_info[num++]);
		this.nextExp = int.Parse(_info[num++]);
		this.elderNum = int.Parse(_info[num++]);
		// The isOpen columns are stored as ints, not bools, so cells here use numbers rather than
		// true/false text.
		this.isOpenLuckyMoney = int.Parse(_info[num++]);
		this.copperLuckyID = int.Parse(_info[num++]);
		this.goldLuckyID = int.Parse(_info[num++]);
		this.soulLuckyID = int.Parse(_info[num++]);
		this.isOpenworship = int.Parse(_info[num++]);
		this.isOpenGuanyu = int.Parse(_info[num++]);
		this.isOpenUnionBoss = int.Parse(_info[num++]);
		this.bossChallengeTimes = int.Parse(_info[num++]);
		// lastExp is read near the end, after bossChallengeTimes, not next to nextExp. Column
		// order must follow this sequence.
		this.lastExp = int.Parse(_info[num++]);
		this.masterboxID = int.Parse(_info[num++]);
		this.elderboxID = int.Parse(_info[num++]);
		this.restart_times = int.Parse(_info[num++]);
	}

	public int id;

	public int level;

	public int maxMember;

	public int nextExp;

	public int elderNum;

	public int isOpenLuckyMoney;

	public int copperLuckyID;

	public int goldLuckyID;

	public int soulLuckyID;

	public int isOpenworship;

	public int isOpenGuanyu;

	public int isOpenUnionBoss;

	public int bossChallengeTimes;

	public int lastExp;

	public int masterboxID;

	public int elderboxID;

	public int restart_times;
}
