/// <summary>
/// Reads an eight-cell row by position, mixing integers with three bool flags.
/// </summary>
public class JSCLivestateCfg : JsCfgBase
{ 
    public int id; 
	
	public int type_high; 
	
	public bool group_repeat; 
	
	public int type_self; 
	
	public bool self_repeat; 
	
	public bool self_replace; 
	
	public int break_action; 
	
	public int break_sing; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		type_high = int.Parse( _info[pos++]); 
		// bool.Parse accepts only "True" or "False", in any case and with surrounding whitespace
		// allowed. A cell such as "1" throws FormatException.
		group_repeat = bool.Parse( _info[pos++]); 
		type_self = int.Parse( _info[pos++]); 
		self_repeat = bool.Parse( _info[pos++]); 
		self_replace = bool.Parse( _info[pos++]); 
		break_action = int.Parse( _info[pos++]); 
		break_sing = int.Parse( _info[pos++]); 
	}
}
