
/// <summary>
/// Init parses ten integer columns: id, needIntegral, rewardNum, three itemId/itemNum pairs at
/// positions 3 to 8, and activityId last at position 9. The pairs are read whatever rewardNum says,
/// so a row with a rewardNum of 1 still needs numeric text in all six pair columns.
/// </summary>
public class JSCActivityFestivalNewRewardCfg : JsCfgBase
{
    
    public int id;
    public int needIntegral;
    public int rewardNum;
    public int itemId1;
    public int itemNum1;
    public int itemId2;
    public int itemNum2;
    public int itemId3;
    public int itemNum3;
    public int activityId;
    
    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            needIntegral = int.Parse(_info[index++]);
            rewardNum = int.Parse(_info[index++]);
            itemId1 = int.Parse(_info[index++]);
            itemNum1 = int.Parse(_info[index++]);
            itemId2 = int.Parse(_info[index++]);
            itemNum2 = int.Parse(_info[index++]);
            itemId3 = int.Parse(_info[index++]);
            itemNum3 = int.Parse(_info[index++]);
            activityId = int.Parse(_info[index++]);
    }
}
