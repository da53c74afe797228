/// <summary>
/// Parses a three-cell row: an integer id, then vip_name and vip_des as raw text.
/// </summary>
public class JSCVipDesCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int num = 0;
		this.id = int.Parse(_info[num++]);
		this.vip_name = _info[num++];
		this.vip_des = _info[num++];
	}

	public int id;

	public string vip_name;

	public string vip_des;
}
