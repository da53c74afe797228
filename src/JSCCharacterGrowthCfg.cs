using System.Globalization;

public class JSCCharacterGrowthCfg : JsCfgBase
{
	public int id;
	public int heroid;
	public string name;
	public float atk_growth;
	public float phydef_growth;
	public float magdef_gowth;
	public float hp_growth;

	/// <summary>
	/// Seven columns. The four growth values are floats parsed with the invariant culture.
	/// </summary>
	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//id
		heroid = int.Parse(_info[cell++]);//角色ID
		name = _info[cell++];//RMB战士
		// A growth value like "1.2" reads the same whatever the device's decimal separator.
		atk_growth = float.Parse(_info[cell++], CultureInfo.InvariantCulture);//atk_growth
		phydef_growth = float.Parse(_info[cell++], CultureInfo.InvariantCulture);//phydef_growth
		magdef_gowth = float.Parse(_info[cell++], CultureInfo.InvariantCulture);//magdef_gowth
		hp_growth = float.Parse(_info[cell++], CultureInfo.InvariantCulture);//hp_growth
	}

}
