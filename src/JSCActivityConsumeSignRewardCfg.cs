
/// <summary>
/// Init reads twelve integers in field order: id, activityID, signDays, rewardNum, then
/// itemID1/itemNum1 through itemID4/itemNum4. All four pairs are read whatever rewardNum holds, so
/// each row needs all twelve columns; a rewardNum of 2 still consumes positions 4 through 11. A
/// missing column throws IndexOutOfRangeException.
/// </summary>
public class JSCActivityConsumeSignRewardCfg : JsCfgBase
{

    public int id;
    public int activityID;
    public int signDays;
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
            signDays = int.Parse(_info[index++]);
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
