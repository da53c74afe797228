/// <summary>
/// Parses a 17-cell row in which every cell is an integer, read in statement order with one cursor.
/// </summary>
public class JSCUnionUpgradeCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int cell = 0;
		this.id = int.Parse(_info[cell++]);
		this.level = int.Parse(_info[cell++]);
		this.maxMember = int.Parse(_info[cell++]);
		this.nextExp = int.Parse(_info[cell++]);
		this.elderNum = int.Parse(_info[cell++]);
		// The isOpen cells are ints, not bools: isOpenLuckyMoney is cell 5, isOpenworship 9,
		// isOpenGuanyu 10 and isOpenUnionBoss 11, and each must hold a numeric string.
		this.isOpenLuckyMoney = int.Parse(_info[cell++]);
		this.copperLuckyID = int.Parse(_info[cell++]);
		this.goldLuckyID = int.Parse(_info[cell++]);
		this.soulLuckyID = int.Parse(_info[cell++]);
		this.isOpenworship = int.Parse(_info[cell++]);
		this.isOpenGuanyu = int.Parse(_info[cell++]);
		this.isOpenUnionBoss = int.Parse(_info[cell++]);
		this.bossChallengeTimes = int.Parse(_info[cell++]);
		// lastExp comes after bossChallengeTimes, in cell 13, not next to nextExp in cell 3. A new
		// column must be placed by its position in the row, not by field grouping.
		this.lastExp = int.Parse(_info[cell++]);
		this.masterboxID = int.Parse(_info[cell++]);
		this.elderboxID = int.Parse(_info[cell++]);
		this.restart_times = int.Parse(_info[cell++]);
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
