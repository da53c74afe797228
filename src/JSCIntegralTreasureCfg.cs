/// <summary>
/// Parses an eight-cell, all-integer row into id, position, type, itemID, itemNum, rate, broadcast
/// and activityID, in that column order.
/// </summary>
public class JSCIntegralTreasureCfg : JsCfgBase
{ 
    public int id; 
	
	public int position; 
	
	public int type; 
	
	public int itemID; 
	
	public int itemNum; 
	
	public int rate; 
	
	public int broadcast; 
	
	public int activityID; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		position = int.Parse( _info[pos++]); 
		type = int.Parse( _info[pos++]); 
		itemID = int.Parse( _info[pos++]); 
		itemNum = int.Parse( _info[pos++]); 
		rate = int.Parse( _info[pos++]); 
		broadcast = int.Parse( _info[pos++]); 
		// activityID is the last column read, at index 7.
		activityID = int.Parse( _info[pos++]); 
	}
}
