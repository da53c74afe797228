
/// <summary>
/// Init parses seven integer columns into id, type, itemID, itemNum, weight, times and activityID,
/// in that order; any column beyond the seventh is ignored, and a non-integer throws
/// FormatException.
/// </summary>
public class JSCActivityFestivalNewCfg : JsCfgBase
{
    
    public int id;
    public int type;
    public int itemID;
    public int itemNum;
    public int weight;
    public int times;
    public int activityID;
    
    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            type = int.Parse(_info[index++]);
            itemID = int.Parse(_info[index++]);
            itemNum = int.Parse(_info[index++]);
            weight = int.Parse(_info[index++]);
            times = int.Parse(_info[index++]);
            activityID = int.Parse(_info[index++]);
    }
}
