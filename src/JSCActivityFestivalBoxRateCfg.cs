
/// <summary>
/// Init parses six integers in the order id, type, num, weight, giftID, giftNum;
/// "1","2","10","50","700","3" gives weight 50 and giftID 700.
/// </summary>
public class JSCActivityFestivalBoxRateCfg : JsCfgBase
{
    
    public int id;
    public int type;
    public int num;
    public int weight;
    public int giftID;
    public int giftNum;

    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            type = int.Parse(_info[index++]);
            num = int.Parse(_info[index++]);
            weight = int.Parse(_info[index++]);
            giftID = int.Parse(_info[index++]);
            giftNum = int.Parse(_info[index++]);
    }
}
