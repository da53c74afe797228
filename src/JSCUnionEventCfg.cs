/// <summary>
/// Parses a three-cell row: integer id and type, then eventStr kept as the raw cell text.
/// </summary>
public class JSCUnionEventCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int index = 0;
		this.id = int.Parse(_info[index++]);
		this.type = int.Parse(_info[index++]);
		this.eventStr = _info[index++];
	}

	public int id;

	public int type;

	public string eventStr;
}
