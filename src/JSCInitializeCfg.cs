/// <summary>
/// Reads eleven cells in a fixed order into the record's fields. icon, at index 6, is the only text
/// column, and the other ten are integers.
/// </summary>
public class JSCInitializeCfg : JsCfgBase
{ 
    public int id; 
	
	public int lv; 
	
	public int energy;
	
	public int vigour; 
	
	public int copper; 
	
	public int gold; 
	
	public string icon; 
	
	public int skillPoint; 
	
	public int heroID; 
	
	public int head; 
	
	public int headFrame; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		lv = int.Parse( _info[pos++]); 
		energy = int.Parse( _info[pos++]); 
		vigour = int.Parse( _info[pos++]); 
		copper = int.Parse( _info[pos++]); 
		gold = int.Parse( _info[pos++]); 
		icon = _info[pos++]; 
		// skillPoint through headFrame fill cells 7 to 10.
		skillPoint = int.Parse( _info[pos++]); 
		heroID = int.Parse( _info[pos++]); 
		head = int.Parse( _info[pos++]); 
		headFrame = int.Parse( _info[pos++]); 
	}
}
