
/// <summary>
/// Init parses five integer columns into id, activityID, signDays, rewardItem and itemNum; for
/// "1","20","7","500","2", signDays is 7 and itemNum is 2.
/// </summary>
public class JSCActivityConsumeSignCfg : JsCfgBase
{

    public int id;
    public int activityID;
    public int signDays;
    public int rewardItem;
    public int itemNum;

    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            activityID = int.Parse(_info[index++]);
            signDays = int.Parse(_info[index++]);
            rewardItem = int.Parse(_info[index++]);
            itemNum = int.Parse(_info[index++]);
    }
}
