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
		// reward1 is a float here, parsed with the invariant culture, so the decimal
		// separator does not depend on the device locale.
		reward1 = float.Parse( _info[pos++], System.Globalization.CultureInfo.InvariantCulture); 
	}
}
