
/// <summary>
/// Holds one row of three integer cells, each read with int.Parse in order.
/// </summary>
public class JSCCardLootCfg : JsCfgBase
{
	public int id;
	public int card_team_id;
	public int rate;

	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//ID
		card_team_id = int.Parse(_info[cell++]);//卡片组ID
		rate = int.Parse(_info[cell++]);//掉落比例
	}

}
