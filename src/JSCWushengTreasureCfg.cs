/// <summary>
/// A prize slot of the treasure draw activity. No table or caller fixes the column order; the
/// columns follow the order of the fields below.
/// </summary>
public class JSCWushengTreasureCfg : JsCfgBase
{
    public int id;
    public int activityID;
    public int treasureType;
    public int position;
    public int itemID;
    public int itemNum;
    public int iconAvatar;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        activityID = int.Parse(_info[index++]);
        treasureType = int.Parse(_info[index++]);
        position = int.Parse(_info[index++]);
        itemID = int.Parse(_info[index++]);
        itemNum = int.Parse(_info[index++]);
        iconAvatar = int.Parse(_info[index++]);
    }
}
