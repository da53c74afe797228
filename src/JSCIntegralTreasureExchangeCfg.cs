/// <summary>
/// Reads a seven-cell, all-integer row by position: id, itemID and itemNum, needItemID and
/// needItemNum, exchangeTimes, then activityID at index 6.
/// </summary>
public class JSCIntegralTreasureExchangeCfg : JsCfgBase
{ 
    public int id; 
	
	public int itemID; 
	
	public int itemNum; 
	
	public int needItemID; 
	
	public int needItemNum; 
	
	public int exchangeTimes; 
	
	public int activityID; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		itemID = int.Parse( _info[pos++]); 
		itemNum = int.Parse( _info[pos++]); 
		needItemID = int.Parse( _info[pos++]); 
		needItemNum = int.Parse( _info[pos++]); 
		exchangeTimes = int.Parse( _info[pos++]); 
		activityID = int.Parse( _info[pos++]); 
	}
}
