/// <summary>
/// Parses a twelve-cell row by position. function_name, at index 9, is the only text cell, and the
/// eleven others must parse as integers.
/// </summary>
public class JSCLeadUpgradeCfg : JsCfgBase
{ 
    public int id; 
	
	public int damExp; 
	
	public int energy_add;
	
	public int energy; 
	
	public int vigour_add; 
	
	public int vigour; 
	
	public int skillPoint; 
	
	public int activepoint; 
	
	public int copper; 
	
	public string function_name; 
	
	public int team; 
	
	public int mailID; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		damExp = int.Parse( _info[pos++]); 
		// energy_add comes before energy and vigour_add before vigour, filling cells 2 to 5.
		// Swapping those columns in the source data would swap the fields without any error.
		energy_add = int.Parse( _info[pos++]); 
		energy = int.Parse( _info[pos++]); 
		vigour_add = int.Parse( _info[pos++]); 
		vigour = int.Parse( _info[pos++]); 
		skillPoint = int.Parse( _info[pos++]); 
		activepoint = int.Parse( _info[pos++]); 
		copper = int.Parse( _info[pos++]); 
		function_name = _info[pos++]; 
		team = int.Parse( _info[pos++]); 
		mailID = int.Parse( _info[pos++]); 
	}
}
