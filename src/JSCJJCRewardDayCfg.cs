public class JSCJJCRewardDayCfg : JsCfgBase
{ 
    public int id; 
	
	public int ranking_star; 
	
	public int ranking_end; 
	
	public float reward1; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		ranking_star = int.Parse( _info[pos++]); 
		ranking_end = int.Parse( _info[pos++]); 
		// reward1 is a float here, parsed with culture-sensitive float.Parse, so the decimal
		// separator depends on the device locale.
		reward1 = float.Parse( _info[pos++]); 
	}
}
