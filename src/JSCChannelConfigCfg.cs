
/// <summary>
/// Holds one key/value row, parsing the id and copying the key and value cells as raw text.
/// </summary>
public class JSCChannelConfigCfg : JsCfgBase
{
	public int id;
	public string key;
	public string value;

	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//id
		key = _info[cell++];//配置项
		value = _info[cell++];//值
	}

}
