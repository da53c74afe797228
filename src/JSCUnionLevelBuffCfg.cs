public class JSCUnionLevelBuffCfg : JsCfgBase
{
	/// <summary>
	/// Reads 3 cells. buffid must be numeric, and showtext is kept as raw text.
	/// </summary>
	public override void Init(string[] _info)
	{
		int num = 0;
		this.id = int.Parse(_info[num++]);
		this.buffid = int.Parse(_info[num++]);
		this.showtext = _info[num++];
	}

	public int id;

	public int buffid;

	public string showtext;
}
