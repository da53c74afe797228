/// <summary>
/// Parses a two-cell row: an integer id and the flag text unchanged.
/// </summary>
public class JSCUnionFlagCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int cell = 0;
		this.id = int.Parse(_info[cell++]);
		this.flag = _info[cell++];
	}

	public int id;

	public string flag;
}
