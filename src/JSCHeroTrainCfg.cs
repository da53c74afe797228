/// <summary>
/// Reads twelve cells in order: id and type, the raw attribute text, then nine integers from min
/// through limitFactor_ex.
/// </summary>
public class JSCHeroTrainCfg : JsCfgBase
{ 
    public int id; 
	
	public int type; 
	
	public string attribute; 
	
	public int min; 
	
	public int max; 
	
	public int limit; 
	
	public int limitFactor; 
	
	public int item; 
	
	public int itemnum; 
	
	public int yuanbao; 
	
	public int limitFactor_SSS;
	
	public int limitFactor_ex;
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		type = int.Parse( _info[pos++]); 
		attribute = _info[pos++]; 
		min = int.Parse( _info[pos++]); 
		max = int.Parse( _info[pos++]); 
		limit = int.Parse( _info[pos++]); 
		limitFactor = int.Parse( _info[pos++]); 
		item = int.Parse( _info[pos++]); 
		itemnum = int.Parse( _info[pos++]); 
		yuanbao = int.Parse( _info[pos++]); 
		// The two limitFactor variants follow yuanbao at cells 10 and 11, so a row needs at least
		// twelve cells.
		limitFactor_SSS = int.Parse( _info[pos++]);
		limitFactor_ex = int.Parse( _info[pos++]);
	}
}
