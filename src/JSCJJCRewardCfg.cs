/// <summary>
/// Reads five integer cells by position: id, the ranking_star/ranking_end pair, then reward1 and
/// reward2.
/// </summary>
public class JSCJJCRewardCfg : JsCfgBase
{ 
    public int id; 
	
	public int ranking_star; 
	
	public int ranking_end; 
	
	public int reward1; 
	
	public int reward2; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		ranking_star = int.Parse( _info[pos++]); 
		ranking_end = int.Parse( _info[pos++]); 
		reward1 = int.Parse( _info[pos++]); 
		reward2 = int.Parse( _info[pos++]); 
	}
}
