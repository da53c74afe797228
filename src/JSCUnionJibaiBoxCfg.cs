/// <summary>
/// Parses a three-cell row of integers: id, boxID and needActiveValue, in that order.
/// </summary>
public class JSCUnionJibaiBoxCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int pos = 0;
		this.id = int.Parse(_info[pos++]);
		this.boxID = int.Parse(_info[pos++]);
		this.needActiveValue = int.Parse(_info[pos++]);
	}

	public int id;

	public int boxID;

	public int needActiveValue;
}
