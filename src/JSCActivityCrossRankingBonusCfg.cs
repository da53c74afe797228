
/// <summary>
/// Init parses twelve integer columns: id, activityID, rewardPoint, rewardNum, then four
/// itemID/itemNum pairs at positions 4 through 11. The pairs are read regardless of rewardNum, so
/// unused slots still need numeric text such as "0"; an empty cell makes int.Parse throw
/// FormatException.
/// </summary>
public class JSCActivityCrossRankingBonusCfg : JsCfgBase
{

    public int id;
    public int activityID;
    public int rewardPoint;
    public int rewardNum;
    public int itemID1;
    public int itemNum1;
    public int itemID2;
    public int itemNum2;
    public int itemID3;
    public int itemNum3;
    public int itemID4;
    public int itemNum4;

    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            activityID = int.Parse(_info[index++]);
            rewardPoint = int.Parse(_info[index++]);
            rewardNum = int.Parse(_info[index++]);
            itemID1 = int.Parse(_info[index++]);
            itemNum1 = int.Parse(_info[index++]);
            itemID2 = int.Parse(_info[index++]);
            itemNum2 = int.Parse(_info[index++]);
            itemID3 = int.Parse(_info[index++]);
            itemNum3 = int.Parse(_info[index++]);
            itemID4 = int.Parse(_info[index++]);
            itemNum4 = int.Parse(_info[index++]);
    }
}
