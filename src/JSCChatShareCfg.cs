
/// <summary>
/// Holds one row of five cells. The two text columns are copied as they are; the id, channel and
/// cool_down columns are parsed as integers.
/// </summary>
public class JSCChatShareCfg : JsCfgBase
{
	public int id;
	public string des;
	public string des_different;
	public int channel;
	public int cool_down;

	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//ID
		des = _info[cell++];//发言内容
		des_different = _info[cell++];//发言内容(区服区分)
		channel = int.Parse(_info[cell++]);//所属频道
		cool_down = int.Parse(_info[cell++]);//分享cd时间(临时)
	}

}
