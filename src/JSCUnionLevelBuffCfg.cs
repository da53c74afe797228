/// <summary>
/// Parses a three-cell row: integer id and buffid, then showtext stored as given.
/// </summary>
public class JSCUnionLevelBuffCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int index = 0;
		this.id = int.Parse(_info[index++]);
		this.buffid = int.Parse(_info[index++]);
		this.showtext = _info[index++];
	}

	public int id;

	public int buffid;

	public string showtext;
}
