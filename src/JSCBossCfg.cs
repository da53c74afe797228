using System.Globalization;

public class JSCBossCfg : JsCfgBase
{
	public int id;
	public string name;
	public int bigtype;
	public int smalltype;
	public int monsterID;
	public int initLv;
	public int initHp;
	public int GrowthHp;
	public int phy_def;
	public int mag_def;
	public float phydef_growup;
	public float magdef_growup;
	public int CheckpointId;
	public int isFirst;
	public int nextBossID;
	public int max_hp;

	/// <summary>
	/// Sixteen columns, read strictly in order. Integer and float columns are mixed, so a shifted
	/// column usually fails to parse rather than silently mis-assigning.
	/// </summary>
	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//id
		name = _info[cell++];//Boss名称
		bigtype = int.Parse(_info[cell++]);//大类型Boos
		smalltype = int.Parse(_info[cell++]);//小类型Boss
		monsterID = int.Parse(_info[cell++]);//怪物ID
		initLv = int.Parse(_info[cell++]);//初始等级
		// int.Parse rejects values above int.MaxValue (2147483647) with OverflowException, so
		// large HP values must stay within that range.
		initHp = int.Parse(_info[cell++]);//初始生命
		GrowthHp = int.Parse(_info[cell++]);//生命成长
		phy_def = int.Parse(_info[cell++]);//物理防御
		mag_def = int.Parse(_info[cell++]);//魔法防御
		// The growth columns are floats, parsed with the invariant culture, so a value like "0.05"
		// reads the same in every locale.
		phydef_growup = float.Parse(_info[cell++], CultureInfo.InvariantCulture);//物防升级
		magdef_growup = float.Parse(_info[cell++], CultureInfo.InvariantCulture);//魔防升级
		CheckpointId = int.Parse(_info[cell++]);//关卡ID
		isFirst = int.Parse(_info[cell++]);//是否首杀
		nextBossID = int.Parse(_info[cell++]);//后续BossID
		max_hp = int.Parse(_info[cell++]);//最大血量
	}

}
