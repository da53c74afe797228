
/// <summary>
/// Init reads fifteen columns: id, activityID, rank, point, rewardNum, four itemID/itemNum pairs at
/// positions 5 to 12, then uiName and uiNameOpen as raw text at 13 and 14. The thirteen numeric
/// columns use int.Parse and throw on blank or non-integer cells; the two text columns accept any
/// value, including an empty string.
/// </summary>
public class JSCActivityFestivalBoxCfg : JsCfgBase
{

    public int id;
    public int activityID;
    public int rank;
    public int point;
    public int rewardNum;
    public int itemID1;
    public int itemNum1;
    public int itemID2;
    public int itemNum2;
    public int itemID3;
    public int itemNum3;
    public int itemID4;
    public int itemNum4;
    public string uiName;
    public string uiNameOpen;

    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            activityID = int.Parse(_info[index++]);
            rank = int.Parse(_info[index++]);
            point = int.Parse(_info[index++]);
            rewardNum = int.Parse(_info[index++]);
            itemID1 = int.Parse(_info[index++]);
            itemNum1 = int.Parse(_info[index++]);
            itemID2 = int.Parse(_info[index++]);
            itemNum2 = int.Parse(_info[index++]);
            itemID3 = int.Parse(_info[index++]);
            itemNum3 = int.Parse(_info[index++]);
            itemID4 = int.Parse(_info[index++]);
            itemNum4 = int.Parse(_info[index++]);
            uiName = _info[index++];
            uiNameOpen = _info[index++];
    }
}
