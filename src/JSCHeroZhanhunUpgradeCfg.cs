/// <summary>
/// Parses a twelve-cell row by position. Only value is kept as text; every other cell, name
/// included, must be numeric.
/// </summary>
public class JSCHeroZhanhunUpgradeCfg : JsCfgBase
{ 
    public int id; 
	
	public int zhanhun_id; 
	
	public int name; 
	
	public int type; 
	
	public int level; 
	
	public int item1; 
	
	public int item_number1; 
	
	public int item2; 
	
	public int item_number2; 
	
	public string value; 
	
	public int value_number; 
	
	public int value_number_per; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		zhanhun_id = int.Parse( _info[pos++]); 
		// name is read with int.Parse, so its cell must hold an integer; text there throws
		// FormatException.
		name = int.Parse( _info[pos++]); 
		type = int.Parse( _info[pos++]); 
		level = int.Parse( _info[pos++]); 
		item1 = int.Parse( _info[pos++]); 
		item_number1 = int.Parse( _info[pos++]); 
		item2 = int.Parse( _info[pos++]); 
		item_number2 = int.Parse( _info[pos++]); 
		value = _info[pos++]; 
		value_number = int.Parse( _info[pos++]); 
		value_number_per = int.Parse( _info[pos++]); 
	}
}
