/// <summary>
/// An extra reward of the treasure draw, given at a point count. No table or caller fixes the
/// column order; the columns follow the order of the fields below.
/// </summary>
public class JSCWushengTreasureRewardCfg : JsCfgBase
{
    public int id;
    public int activityID;
    public int rewardPoint;
    public int rewardItemID1;
    public int rewardItemNum1;
    public int rewardItemID2;
    public int rewardItemNum2;
    public int rewardItemID3;
    public int rewardItemNum3;
    public int rewardItemID4;
    public int rewardItemNum4;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        activityID = int.Parse(_info[index++]);
        rewardPoint = int.Parse(_info[index++]);
        rewardItemID1 = int.Parse(_info[index++]);
        rewardItemNum1 = int.Parse(_info[index++]);
        rewardItemID2 = int.Parse(_info[index++]);
        rewardItemNum2 = int.Parse(_info[index++]);
        rewardItemID3 = int.Parse(_info[index++]);
        rewardItemNum3 = int.Parse(_info[index++]);
        rewardItemID4 = int.Parse(_info[index++]);
        rewardItemNum4 = int.Parse(_info[index++]);
    }
}
