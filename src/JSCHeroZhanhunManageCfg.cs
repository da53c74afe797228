/// <summary>
/// Reads three integer cells in order: id, start and over.
/// </summary>
public class JSCHeroZhanhunManageCfg : JsCfgBase
{ 
    public int id; 
	
	public int start; 
	
	public int over; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		start = int.Parse( _info[pos++]); 
		over = int.Parse( _info[pos++]); 
	}
}
