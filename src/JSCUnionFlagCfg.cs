public class JSCUnionFlagCfg : JsCfgBase
{
	/// <summary>
	/// Reads 2 cells: an integer id, then the flag text kept as a raw string.
	/// </summary>
	public override void Init(string[] _info)
	{
		int num = 0;
		this.id = int.Parse(_info[num++]);
		this.flag = _info[num++];
	}

	public int id;

	public string flag;
}
