/// <summary>
/// Parses five integer cells in order: id, heros_pinzhi, stars, needitem1 and num. Cells beyond the
/// fifth are ignored.
/// </summary>
public class JSCHeroZhanguUpstarsCfg : JsCfgBase
{ 
    public int id; 
	
	public int heros_pinzhi; 
	
	public int stars; 
	
	public int needitem1; 
	
	public int num; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		heros_pinzhi = int.Parse( _info[pos++]); 
		stars = int.Parse( _info[pos++]); 
		needitem1 = int.Parse( _info[pos++]); 
		num = int.Parse( _info[pos++]); 
	}
}
