
/// <summary>
/// Init parses fifteen columns in declared order: id, activityID, pf, SingleRecharge, rewardNum,
/// four itemID/itemNum pairs at positions 5 to 12, times at 13 and show_text at 14. Every column
/// except show_text goes through int.Parse, so a cell such as "6.5" throws FormatException; a row
/// of only fourteen entries throws IndexOutOfRangeException when show_text is read.
/// </summary>
public class JSCActivityDailyRechargeCfg : JsCfgBase
{

    public int id;
    public int activityID;
    public int pf;
    public int SingleRecharge;
    public int rewardNum;
    public int itemID1;
    public int itemNum1;
    public int itemID2;
    public int itemNum2;
    public int itemID3;
    public int itemNum3;
    public int itemID4;
    public int itemNum4;
    public int times;
    public string show_text;
    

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
            itemID2 = int.Parse(_info[index++]);
            itemNum2 = int.Parse(_info[index++]);
            itemID3 = int.Parse(_info[index++]);
            itemNum3 = int.Parse(_info[index++]);
            itemID4 = int.Parse(_info[index++]);
            itemNum4 = int.Parse(_info[index++]);
            times = int.Parse(_info[index++]);
            show_text = _info[index++];
    }
}
