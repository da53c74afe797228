public class JSCUnionEventCfg : JsCfgBase
{
	/// <summary>
	/// Reads 3 cells: two integers, then the event text. An empty id or type cell throws.
	/// </summary>
	public override void Init(string[] _info)
	{
		int num = 0;
		this.id = int.Parse(_info[num++]);
		this.type = int.Parse(_info[num++]);
		this.eventStr = _info[num++];
	}

	public int id;

	public int type;

	public string eventStr;
}
