/// <summary>
/// Parses a seventeen-cell row by position: id, prop_num, four prop/per/num triples, needgold,
/// need_lv and a trailing description.
/// </summary>
public class JSCJuntuanZhanguCfg : JsCfgBase
{ 
    public int id; 
	
	public int prop_num; 
	
	public string prop1; 
	
	public int per1; 
	
	public int num1; 
	
	public string prop2; 
	
	public int per2; 
	
	public int num2; 
	
	public string prop3; 
	
	public int per3; 
	
	public int num3; 
	
	public string prop4; 
	
	public int per4; 
	
	public int num4; 
	
	public int needgold; 
	
	public int need_lv; 
	
	public string description; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		// prop_num does not limit the reads. All four triples are parsed, with the prop text at
		// cells 2, 5, 8 and 11 and its two integers right after each.
		prop_num = int.Parse( _info[pos++]); 
		prop1 = _info[pos++]; 
		per1 = int.Parse( _info[pos++]); 
		num1 = int.Parse( _info[pos++]); 
		prop2 = _info[pos++]; 
		per2 = int.Parse( _info[pos++]); 
		num2 = int.Parse( _info[pos++]); 
		prop3 = _info[pos++]; 
		per3 = int.Parse( _info[pos++]); 
		num3 = int.Parse( _info[pos++]); 
		prop4 = _info[pos++]; 
		per4 = int.Parse( _info[pos++]); 
		num4 = int.Parse( _info[pos++]); 
		needgold = int.Parse( _info[pos++]); 
		need_lv = int.Parse( _info[pos++]); 
		// description is cell 16, the last one read.
		description = _info[pos++]; 
	}
}
