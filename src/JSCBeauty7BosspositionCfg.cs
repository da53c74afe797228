using System.Globalization;

public class JSCBeauty7BosspositionCfg : JsCfgBase
{
	public int id;
	public float x_ps;
	public float y_ps;

	/// <summary>
	/// Positions are read with float.Parse under the invariant culture. A cell like "1.5" reads the
	/// same where the decimal separator is a comma.
	/// </summary>
	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//ID
		// The X column comes before Y. Swapping these lines would mirror every position.
		x_ps = float.Parse(_info[cell++], CultureInfo.InvariantCulture);//路面X坐标
		y_ps = float.Parse(_info[cell++], CultureInfo.InvariantCulture);//路面Y坐标
	}

}
