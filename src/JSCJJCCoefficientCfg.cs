/// <summary>
/// Parses six integer cells in order: id, attack, phy_def, mag_def, hp and fighting. A non-integer
/// cell throws FormatException from int.Parse.
/// </summary>
public class JSCJJCCoefficientCfg : JsCfgBase
{ 
    public int id; 
	
	public int attack; 
	
	public int phy_def; 
	
	public int mag_def; 
	
	public int hp; 
	
	public int fighting; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		attack = int.Parse( _info[pos++]); 
		phy_def = int.Parse( _info[pos++]); 
		mag_def = int.Parse( _info[pos++]); 
		hp = int.Parse( _info[pos++]); 
		fighting = int.Parse( _info[pos++]); 
	}
}
