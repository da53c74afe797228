
/// <summary>
/// Init reads seventeen columns: id, activityID, min, max, rewardNum, five itemID/itemNum pairs at
/// positions 5 to 14, needIntegral at 15 and Des as text at 16. The layout matches
/// JSCActivityCrossRankingCfg column for column, so one row format parses into either type. A row
/// of sixteen values throws IndexOutOfRangeException on Des, and a non-numeric min or max throws
/// FormatException.
/// </summary>
public class JSCActivityFestivalBoxRankCfg : JsCfgBase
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
