
/// <summary>
/// Holds one row of four cells. Only the first cell is parsed as an integer; the other three are
/// copied as raw strings.
/// </summary>
public class JSCBrowCfg : JsCfgBase
{
	public int id;
	public string brow_name;
	public string character;
	public string show_name;

	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//id
		brow_name = _info[cell++];//称谓名
		character = _info[cell++];//贴图
		show_name = _info[cell++];//贴图显示名称
	}

}
