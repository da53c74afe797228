
/// <summary>
/// Init reads twelve integer columns: id, then itemID and itemNum, needNum, three
/// needItemID_n/needItemNum_n pairs at positions 4 through 9, exchangeTimes at 10 and activityID
/// last at 11. Each is parsed with int.Parse; for example, "2","300","1" at the front gives id 2,
/// itemID 300 and itemNum 1.
/// </summary>
public class JSCActivityExchangeCfg : JsCfgBase
{

    public int id;
    public int itemID;
    public int itemNum;
    public int needNum;
    public int needItemID_1;
    public int needItemNum_1;
    public int needItemID_2;
    public int needItemNum_2;
    public int needItemID_3;
    public int needItemNum_3;
    public int exchangeTimes;
    public int activityID;

    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            itemID = int.Parse(_info[index++]);
            itemNum = int.Parse(_info[index++]);
            needNum = int.Parse(_info[index++]);
            needItemID_1 = int.Parse(_info[index++]);
            needItemNum_1 = int.Parse(_info[index++]);
            needItemID_2 = int.Parse(_info[index++]);
            needItemNum_2 = int.Parse(_info[index++]);
            needItemID_3 = int.Parse(_info[index++]);
            needItemNum_3 = int.Parse(_info[index++]);
            exchangeTimes = int.Parse(_info[index++]);
            activityID = int.Parse(_info[index++]);
    }
}
