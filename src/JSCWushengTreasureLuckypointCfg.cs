/// <summary>
/// A lucky-point box of the treasure draw: the points it needs and up to three items. No table or
/// caller fixes the column order; the columns follow the order of the fields below.
/// </summary>
public class JSCWushengTreasureLuckypointCfg : JsCfgBase
{
    public int id;
    public int needIntegral;
    public int itemId1;
    public int itemNum1;
    public int itemId2;
    public int itemNum2;
    public int itemId3;
    public int itemNum3;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        needIntegral = int.Parse(_info[index++]);
        itemId1 = int.Parse(_info[index++]);
        itemNum1 = int.Parse(_info[index++]);
        itemId2 = int.Parse(_info[index++]);
        itemNum2 = int.Parse(_info[index++]);
        itemId3 = int.Parse(_info[index++]);
        itemNum3 = int.Parse(_info[index++]);
    }
}
