
/// <summary>
/// Holds one row of eight integer columns. Init reads the row by position, so an empty, non-numeric
/// or out-of-range cell makes int.Parse throw.
/// </summary>
public class JSCBeauty6PlayerpropCfg : JsCfgBase
{
	public int id;
	public int playerpower;
	public int att;
	public int phy_def;
	public int mag_def;
	public int hp;
	public int buff;
	public int rate_max;

	public override void Init(string[] _info)
	{
		// cell goes up by one after each read, so the field order must match the column order; a
		// row with fewer than eight cells throws IndexOutOfRangeException.
		int cell = 0;
		id = int.Parse(_info[cell++]);//id
		playerpower = int.Parse(_info[cell++]);//级别
		att = int.Parse(_info[cell++]);//基础攻击
		phy_def = int.Parse(_info[cell++]);//基础物防
		mag_def = int.Parse(_info[cell++]);//基础魔防
		hp = int.Parse(_info[cell++]);//基础库
		buff = int.Parse(_info[cell++]);//附加Buff
		rate_max = int.Parse(_info[cell++]);//暴击概率上限
	}

}
