
/// <summary>
/// Holds one row of three cells. The two group columns are kept as raw strings, and Init does not
/// split them.
/// </summary>
public class JSCCardTeamCfg : JsCfgBase
{
	public int id;
	public string card_id;
	public string card_rate;

	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//ID
		card_id = _info[cell++];//卡片ID组
		card_rate = _info[cell++];//卡片爆率组
	}

}
