/// <summary>
/// Parses a twelve-cell, all-integer row by position: id, needItemID and needItemNum, rewardLevel,
/// rewardNum, three itemId/itemNum pairs, and activityId last.
/// </summary>
public class JSCIntegralTreasureRewardCfg : JsCfgBase
{ 
    public int id; 
	
	public int needItemID; 
	
	public int needItemNum; 
	
	public int rewardLevel; 
	
	public int rewardNum; 
	
	public int itemId1; 
	
	public int itemNum1; 
	
	public int itemId2; 
	
	public int itemNum2; 
	
	public int itemId3; 
	
	public int itemNum3; 
	
	public int activityId; 
	
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		needItemID = int.Parse( _info[pos++]); 
		needItemNum = int.Parse( _info[pos++]); 
		rewardLevel = int.Parse( _info[pos++]); 
		rewardNum = int.Parse( _info[pos++]); 
		// The three pairs sit at cells 5–6, 7–8 and 9–10. All three are read on every row, so each
		// row must carry all twelve cells.
		itemId1 = int.Parse( _info[pos++]); 
		itemNum1 = int.Parse( _info[pos++]); 
		itemId2 = int.Parse( _info[pos++]); 
		itemNum2 = int.Parse( _info[pos++]); 
		itemId3 = int.Parse( _info[pos++]); 
		itemNum3 = int.Parse( _info[pos++]); 
		activityId = int.Parse( _info[pos++]); 
	}
}
