/// <summary>
/// Reads a ten-cell row by position. name, icon and postion are kept as raw text, while the other
/// seven cells go through int.Parse.
/// </summary>
public class JSCHeroZhanhunCfg : JsCfgBase
{ 
    public int id; 
	
	public int type; 
	
	public string name; 
	
	public int unlock; 
	
	public int level_limit; 
	
	public int direct; 
	
	public string icon; 
	
	public string postion; 
	
	public int begin; 
	
	public int over; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		type = int.Parse( _info[pos++]); 
		name = _info[pos++]; 
		unlock = int.Parse( _info[pos++]); 
		level_limit = int.Parse( _info[pos++]); 
		direct = int.Parse( _info[pos++]); 
		icon = _info[pos++]; 
		postion = _info[pos++]; 
		begin = int.Parse( _info[pos++]); 
		over = int.Parse( _info[pos++]); 
	}
}
