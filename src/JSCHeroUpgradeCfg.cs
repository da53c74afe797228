/// <summary>
/// Parses an eight-cell, all-integer row into id, type, level, exp and the four *_add values, in
/// that column order. Any non-numeric cell throws FormatException from int.Parse.
/// </summary>
public class JSCHeroUpgradeCfg : JsCfgBase
{ 
    public int id; 
	
	public int type; 
	
	public int level; 
	
	public int exp; 
	
	public int attack_add; 
	
	public int hp_add; 
	
	public int phy_def_add; 
	
	public int mag_def_add; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		type = int.Parse( _info[pos++]); 
		level = int.Parse( _info[pos++]); 
		exp = int.Parse( _info[pos++]); 
		attack_add = int.Parse( _info[pos++]); 
		hp_add = int.Parse( _info[pos++]); 
		phy_def_add = int.Parse( _info[pos++]); 
		mag_def_add = int.Parse( _info[pos++]); 
	}
}
