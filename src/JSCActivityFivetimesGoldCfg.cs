
/// <summary>
/// Init reads eighteen columns: id, activityID, vip_rechargeID, price, goldNum, rewardNum, five
/// itemID/itemNum pairs at positions 6 to 15, Des as text at 16 and vipEXP at 17. Only Des bypasses
/// int.Parse. Because vipEXP sits after the text column, a row that stops after Des throws
/// IndexOutOfRangeException on vipEXP. For example, "9","4","12","6","60" at the front gives price
/// 6 and goldNum 60.
/// </summary>
public class JSCActivityFivetimesGoldCfg : JsCfgBase
{

    public int id;
    public int activityID;
    public int vip_rechargeID;
    public int price;
    public int goldNum;
    public int rewardNum;
    public int itemID1;
    public int itemNum1;
    public int itemID2;
    public int itemNum2;
    public int itemID3;
    public int itemNum3;
    public int itemID4;
    public int itemNum4;
    public int itemID5;
    public int itemNum5;
    public string Des;
    public int vipEXP;

    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            activityID = int.Parse(_info[index++]);
            vip_rechargeID = int.Parse(_info[index++]);
            price = int.Parse(_info[index++]);
            goldNum = int.Parse(_info[index++]);
            rewardNum = int.Parse(_info[index++]);
            itemID1 = int.Parse(_info[index++]);
            itemNum1 = int.Parse(_info[index++]);
            itemID2 = int.Parse(_info[index++]);
            itemNum2 = int.Parse(_info[index++]);
            itemID3 = int.Parse(_info[index++]);
            itemNum3 = int.Parse(_info[index++]);
            itemID4 = int.Parse(_info[index++]);
            itemNum4 = int.Parse(_info[index++]);
            itemID5 = int.Parse(_info[index++]);
            itemNum5 = int.Parse(_info[index++]);
            Des = _info[index++];
            vipEXP = int.Parse(_info[index++]);
    }
}
