
/// <summary>
/// Init parses six integers in the order id, position, itemID, itemNum, weight and activityID;
/// activityID comes last here, so it is read from _info[5].
/// </summary>
public class JSCActivityCrossRankingRewardCfg : JsCfgBase
{

    public int id;
    public int position;
    public int itemID;
    public int itemNum;
    public int weight;
    public int activityID;
    
    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            position = int.Parse(_info[index++]);
            itemID = int.Parse(_info[index++]);
            itemNum = int.Parse(_info[index++]);
            weight = int.Parse(_info[index++]);
            activityID = int.Parse(_info[index++]);
    }
}
