
/// <summary>
/// Init consumes thirty-five columns from _info with a single running index, so the column order
/// must match the assignment order exactly. The text columns are Des, image, startTime, endTime,
/// Txt_up, Txt_down and Txt_right, copied as given; every other column goes through int.Parse and
/// throws on blank or non-numeric text. The layout is id, activityid, cardType, price, rewardNum,
/// five itemID/itemNum pairs (positions 5 to 14), rightID, Des, image, order, timeLimit,
/// levelLimit, limitType, startTime, endTime, lastDays, the three Txt columns, cardRewardNum, then
/// three rewardItemID/rewardItemNum pairs at positions 29 to 34. startTime and endTime stay as
/// unparsed strings.
/// </summary>
public class JSCActivityDailyGiftCfg : JsCfgBase
{

    public int id;
    public int activityid;
    public int cardType;
    public int price;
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
    public int rightID;
    public string Des;
    public string image;
    public int order;
    public int timeLimit;
    public int levelLimit;
    public int limitType;
    public string startTime;
    public string endTime;
    public int lastDays;
    public string Txt_up;
    public string Txt_down;
    public string Txt_right;
    public int cardRewardNum;
    public int rewardItemID1;
    public int rewardItemNum1;
    public int rewardItemID2;
    public int rewardItemNum2;
    public int rewardItemID3;
    public int rewardItemNum3;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        activityid = int.Parse(_info[index++]);
        cardType = int.Parse(_info[index++]);
        price = int.Parse(_info[index++]);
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
        rightID = int.Parse(_info[index++]);
        Des = _info[index++];
        image = _info[index++];
        order = int.Parse(_info[index++]);
        timeLimit = int.Parse(_info[index++]);
        levelLimit = int.Parse(_info[index++]);
        limitType = int.Parse(_info[index++]);
        startTime = _info[index++];
        endTime = _info[index++];
        lastDays = int.Parse(_info[index++]);
        Txt_up = _info[index++];
        Txt_down = _info[index++];
        Txt_right = _info[index++];
        cardRewardNum = int.Parse(_info[index++]);
        rewardItemID1 = int.Parse(_info[index++]);
        rewardItemNum1 = int.Parse(_info[index++]);
        rewardItemID2 = int.Parse(_info[index++]);
        rewardItemNum2 = int.Parse(_info[index++]);
        rewardItemID3 = int.Parse(_info[index++]);
        rewardItemNum3 = int.Parse(_info[index++]);
    }
}
