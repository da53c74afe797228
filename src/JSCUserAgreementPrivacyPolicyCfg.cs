/// <summary>
/// Parses a three-cell row: an integer id followed by the ua and pp cells, both kept as raw text.
/// </summary>
public class JSCUserAgreementPrivacyPolicyCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int index = 0;
		this.id = int.Parse(_info[index++]);
		this.ua = _info[index++];
		this.pp = _info[index++];
	}

	public int id;

	public string ua;

	public string pp;
}
