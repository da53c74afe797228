/// <summary>
/// A ranking reward of the treasure draw: its text and up to four items. No table or caller fixes
/// the column order; the columns follow the order of the fields below.
/// </summary>
public class JSCWushengTreasureRankingCfg : JsCfgBase
{
    public int id;
    public int activityID;
    public string Des;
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
        Des = _info[index++];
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
