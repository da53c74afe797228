
/// <summary>
/// Init reads seventeen columns in declared order: id, activityID, min, max, rewardNum, five
/// itemID/itemNum pairs at positions 5 through 14, needIntegral at 15 and the text Des at 16. Only
/// Des skips int.Parse. Every value is parsed independently, and no column's parsing depends on
/// another. For a row starting "3","9","4","10", min is 4 and max is 10.
/// </summary>
public class JSCActivityCrossRankingCfg : JsCfgBase
{

    public int id;
    public int activityID;
    public int min;
    public int max;
    public int rewardNum;
    public int itemID1;
    public int itemNum1;
    public int itemID2;
    public int itemNum2;
    public int itemID3;
    public int itemNum3;
    public int itemID4;
    public int itemNum4;
    public int itemID5;
    public int itemNum5;
    public int needIntegral;
    public string Des;

    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            activityID = int.Parse(_info[index++]);
            min = int.Parse(_info[index++]);
            max = int.Parse(_info[index++]);
            rewardNum = int.Parse(_info[index++]);
            itemID1 = int.Parse(_info[index++]);
            itemNum1 = int.Parse(_info[index++]);
            itemID2 = int.Parse(_info[index++]);
            itemNum2 = int.Parse(_info[index++]);
            itemID3 = int.Parse(_info[index++]);
            itemNum3 = int.Parse(_info[index++]);
            itemID4 = int.Parse(_info[index++]);
            itemNum4 = int.Parse(_info[index++]);
            itemID5 = int.Parse(_info[index++]);
            itemNum5 = int.Parse(_info[index++]);
            needIntegral = int.Parse(_info[index++]);
            Des = _info[index++];
    }
}
