public class JSCUserAgreementPrivacyPolicyCfg : JsCfgBase
{
	/// <summary>
	/// Reads 3 cells: an integer id, then the ua and pp texts as raw strings.
	/// </summary>
	public override void Init(string[] _info)
	{
		int num = 0;
		this.id = int.Parse(_info[num++]);
		this.ua = _info[num++];
		this.pp = _info[num++];
	}

	public int id;

	public string ua;

	public string pp;
}
