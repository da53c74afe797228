
/// <summary>
/// Holds one row of eight cells in a fixed order. The content and value3 cells are kept as text,
/// and the other six are parsed as integers.
/// </summary>
public class JSCBroadcastCfg : JsCfgBase
{
	public int id;
	public int broadcast_type;
	public string content;
	public int ifhistory;
	public int ifonly;
	public int value1;
	public int value2;
	public string value3;

	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//公告id
		broadcast_type = int.Parse(_info[cell++]);//类别
		content = _info[cell++];//正文
		ifhistory = int.Parse(_info[cell++]);//历史消息
		ifonly = int.Parse(_info[cell++]);//独占屏幕
		value1 = int.Parse(_info[cell++]);//参数1
		value2 = int.Parse(_info[cell++]);//参数2
		// Unlike value1 and value2, value3 is not parsed, so any text is accepted here, including
		// an empty cell.
		value3 = _info[cell++];//参数3
	}

}
