public class JSCUnionJibaiBoxCfg : JsCfgBase
{
	/// <summary>
	/// Reads 3 integer cells. Each must parse as an int.
	/// </summary>
	public override void Init(string[] _info)
	{
		int num = 0;
		this.id = int.Parse(_info[num++]);
		this.boxID = int.Parse(_info[num++]);
		this.needActiveValue = int.Parse(_info[num++]);
	}

	public int id;

	public int boxID;

	public int needActiveValue;
}
