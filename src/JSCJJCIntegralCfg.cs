/// <summary>
/// Parses six integer cells by position: id, integral, reward1, reward2, reward_type1 and
/// reward_number1. Extra cells are ignored.
/// </summary>
public class JSCJJCIntegralCfg : JsCfgBase
{ 
    public int id; 
	
	public int integral; 
	
	public int reward1; 
	
	public int reward2; 
	
	public int reward_type1; 
	
	public int reward_number1; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		integral = int.Parse( _info[pos++]); 
		reward1 = int.Parse( _info[pos++]); 
		reward2 = int.Parse( _info[pos++]); 
		reward_type1 = int.Parse( _info[pos++]); 
		reward_number1 = int.Parse( _info[pos++]); 
	}
}
