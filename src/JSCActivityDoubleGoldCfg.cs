
/// <summary>
/// Init parses eight integer columns: id, activityID, pf, SingleRecharge, rewardNum, a single
/// itemID1/itemNum1 pair at positions 5 and 6, and times at position 7; extra columns are ignored.
/// </summary>
public class JSCActivityDoubleGoldCfg : JsCfgBase
{

    public int id;
    public int activityID;
    public int pf;
    public int SingleRecharge;
    public int rewardNum;
    public int itemID1;
    public int itemNum1;
    public int times;
    

    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            activityID = int.Parse(_info[index++]);
            pf = int.Parse(_info[index++]);
            SingleRecharge = int.Parse(_info[index++]);
            rewardNum = int.Parse(_info[index++]);
            itemID1 = int.Parse(_info[index++]);
            itemNum1 = int.Parse(_info[index++]);
            times = int.Parse(_info[index++]);
    }
}
