
public class JSCBeauty7BosspositionCfg : JsCfgBase
{
	public int id;
	public float x_ps;
	public float y_ps;

	/// <summary>
	/// Positions are read with float.Parse under the current culture. A cell like "1.5" may be read
	/// differently where the decimal separator is a comma.
	/// </summary>
	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//ID
		// The X column comes before Y. Swapping these lines would mirror every position.
		x_ps = float.Parse(_info[cell++]);//路面X坐标
		y_ps = float.Parse(_info[cell++]);//路面Y坐标
	}

}
