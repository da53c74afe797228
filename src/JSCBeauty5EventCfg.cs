
/// <summary>
/// Holds one event row. Init reads six cells in order, parses only the id as an integer, and keeps
/// the time, type, image and both end-time cells as raw text.
/// </summary>
public class JSCBeauty5EventCfg : JsCfgBase
{
	public int id;
	public string time;
	public string type;
	public string image;
	public string end_time_client;
	public string end_time;

	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//id
		time = _info[cell++];//时间
		type = _info[cell++];//事件类型
		image = _info[cell++];//事件形象
		end_time_client = _info[cell++];//客户端结束时间
		end_time = _info[cell++];//实际结束时间
	}

}
