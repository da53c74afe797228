/// <summary>
/// Reads a twelve-cell, all-integer row: id, tpyeNum, three type/minTime/maxTime triples, then
/// activityID.
/// </summary>
public class JSCIntegralTreasureTimeCfg : JsCfgBase
{ 
    public int id; 
	
	public int tpyeNum; 
	
	public int type1; 
	
	public int minTime1; 
	
	public int maxTime1; 
	
	public int type2; 
	
	public int minTime2; 
	
	public int maxTime2; 
	
	public int type3; 
	
	public int minTime3; 
	
	public int maxTime3; 
	
	public int activityID; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		// tpyeNum does not limit how many triples are read. All three are parsed, at cells 2–4,
		// 5–7 and 8–10, so activityID is always cell 11.
		tpyeNum = int.Parse( _info[pos++]); 
		type1 = int.Parse( _info[pos++]); 
		minTime1 = int.Parse( _info[pos++]); 
		maxTime1 = int.Parse( _info[pos++]); 
		type2 = int.Parse( _info[pos++]); 
		minTime2 = int.Parse( _info[pos++]); 
		maxTime2 = int.Parse( _info[pos++]); 
		type3 = int.Parse( _info[pos++]); 
		minTime3 = int.Parse( _info[pos++]); 
		maxTime3 = int.Parse( _info[pos++]); 
		activityID = int.Parse( _info[pos++]); 
	}
}
