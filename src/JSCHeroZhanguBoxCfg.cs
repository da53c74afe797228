/// <summary>
/// Reads three integer cells from the row in order: id, stars and special_box.
/// </summary>
public class JSCHeroZhanguBoxCfg : JsCfgBase
{ 
    public int id; 
	
	public int stars; 
	
	public int special_box; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		stars = int.Parse( _info[pos++]); 
		special_box = int.Parse( _info[pos++]); 
	}
}
