/// <summary>
/// Each class here holds one row of a tabular config and fills it in its override of JsCfgBase.Init
/// from an array of column strings that has already been split. Every Init walks the array with one
/// cursor, _infoLenth, which starts at 0 and is post-incremented on each read. A field's column is
/// therefore set by where its assignment sits in the sequence, not by its name. Numeric columns go
/// through int.Parse and text columns are stored as given. A row that is too short throws
/// IndexOutOfRangeException, and a non-numeric value in a numeric column throws from int.Parse;
/// either way the fields read before it stay set. Extra columns are ignored.
/// </summary>
public class JSCActivityGachaGiftCfg : JsCfgBase
{

    public int id;

    public string Comment;
    public string gacha_text;
    public int gacha_number;

    public int gacha_type;
    public int gift_number;

    /// <summary>
    /// The four item/count pairs fill columns 6 to 13, item1 at 6 and item4_number at 13. All four
    /// are parsed on every call, so an unused slot still needs a numeric value in the row.
    /// </summary>
    public int item1;
    public int item1_number;

    public int item2;
    public int item2_number;

    public int item3;
    public int item3_number;

    public int item4;
    public int item4_number;

    public int activityId;
    public string show_text;

    public override void Init(string[] _info)
    {
        // Adding a read anywhere but at the end moves every later column by one. For example, a
        // new int before activityId would make activityId read column 15, which holds the text
        // show_text, and int.Parse would throw.
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        Comment = _info[_infoLenth++];
        gacha_text = _info[_infoLenth++];
        gacha_number = int.Parse(_info[_infoLenth++]);
        gacha_type = int.Parse(_info[_infoLenth++]);
        gift_number = int.Parse(_info[_infoLenth++]);
        item1 = int.Parse(_info[_infoLenth++]);
        item1_number = int.Parse(_info[_infoLenth++]);
        item2 = int.Parse(_info[_infoLenth++]);
        item2_number = int.Parse(_info[_infoLenth++]);
        item3 = int.Parse(_info[_infoLenth++]);
        item3_number = int.Parse(_info[_infoLenth++]);
        item4 = int.Parse(_info[_infoLenth++]);
        item4_number = int.Parse(_info[_infoLenth++]);
        activityId = int.Parse(_info[_infoLenth++]);
        // This is the last read, at index 15, so _info needs at least 16 entries. A 15-entry row
        // sets everything through activityId and then throws IndexOutOfRangeException here.
        show_text = _info[_infoLenth++];
    }
}

/// <summary>
/// The row has fourteen numeric columns: id through rewardNum at 0 to 5, then four itemID/itemNum
/// pairs at 6 to 13. Text in any of them makes int.Parse throw.
/// </summary>
public class JSCActivityHefuGiftCfg : JsCfgBase
{

    public int id;

    public int giftType;
    public int dayNum;
    public int basic_price;
    public int price;
    /// <summary>
    /// rewardNum is parsed from column 5 but does not limit the reads that follow; all four item
    /// pairs below are parsed on every call.
    /// </summary>
    public int rewardNum;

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
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        giftType = int.Parse(_info[_infoLenth++]);
        dayNum = int.Parse(_info[_infoLenth++]);
        basic_price = int.Parse(_info[_infoLenth++]);
        price = int.Parse(_info[_infoLenth++]);
        rewardNum = int.Parse(_info[_infoLenth++]);
        itemID1 = int.Parse(_info[_infoLenth++]);
        itemNum1 = int.Parse(_info[_infoLenth++]);
        itemID2 = int.Parse(_info[_infoLenth++]);
        itemNum2 = int.Parse(_info[_infoLenth++]);
        itemID3 = int.Parse(_info[_infoLenth++]);
        itemNum3 = int.Parse(_info[_infoLenth++]);
        itemID4 = int.Parse(_info[_infoLenth++]);
        itemNum4 = int.Parse(_info[_infoLenth++]);
    }
}

/// <summary>
/// The row has nine columns. Unlike itemID at column 1, needItemID1 and needItemID2 (columns 4 and
/// 6) are stored as strings, so any text there is accepted at load and any numeric conversion is
/// left to the code that reads these fields.
/// </summary>
public class JSCActivityItemExchangeCfg : JsCfgBase
{

    public int id;

    public int itemID;
    public int itemNum;
    public int needNum;
    public string needItemID1;
    public int needItemNum1;
    public string needItemID2;
    public int needItemNum2;
    public int exchangeTimes;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        itemID = int.Parse(_info[_infoLenth++]);
        itemNum = int.Parse(_info[_infoLenth++]);
        needNum = int.Parse(_info[_infoLenth++]);
        needItemID1 = _info[_infoLenth++];
        needItemNum1 = int.Parse(_info[_infoLenth++]);
        needItemID2 = _info[_infoLenth++];
        needItemNum2 = int.Parse(_info[_infoLenth++]);
        // exchangeTimes is column 8 and the last read, so a row needs at least 9 entries.
        exchangeTimes = int.Parse(_info[_infoLenth++]);
    }
}

/// <summary>
/// The row has five numeric columns at 0 to 4. If int.Parse fails on one of them, for example a
/// blank stage at column 2, id and times stay set and the later fields are not touched.
/// </summary>
public class JSCActivityKingSignCfg : JsCfgBase
{

    public int id;

    public int times;
    public int stage;
    public int ItemId;
    public int ItemNum;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        times = int.Parse(_info[_infoLenth++]);
        stage = int.Parse(_info[_infoLenth++]);
        ItemId = int.Parse(_info[_infoLenth++]);
        ItemNum = int.Parse(_info[_infoLenth++]);
    }
}

/// <summary>
/// The row has sixteen columns: six numbers at 0 to 5, four item pairs at 6 to 13, vip_rechargeID
/// at 14 and the text Des at 15.
/// </summary>
public class JSCActivityLevelGiftCfg : JsCfgBase
{

    public int id;

    public int level;
    public int lastingTime;
    public int basic_price;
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

    /// <summary>
    /// vip_rechargeID at column 14 is parsed as an int, so the text Des has to come after it in the
    /// row and not before.
    /// </summary>
    public int vip_rechargeID;
    public string Des;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        level = int.Parse(_info[_infoLenth++]);
        lastingTime = int.Parse(_info[_infoLenth++]);
        basic_price = int.Parse(_info[_infoLenth++]);
        price = int.Parse(_info[_infoLenth++]);
        rewardNum = int.Parse(_info[_infoLenth++]);
        itemID1 = int.Parse(_info[_infoLenth++]);
        itemNum1 = int.Parse(_info[_infoLenth++]);
        itemID2 = int.Parse(_info[_infoLenth++]);
        itemNum2 = int.Parse(_info[_infoLenth++]);
        itemID3 = int.Parse(_info[_infoLenth++]);
        itemNum3 = int.Parse(_info[_infoLenth++]);
        itemID4 = int.Parse(_info[_infoLenth++]);
        itemNum4 = int.Parse(_info[_infoLenth++]);
        vip_rechargeID = int.Parse(_info[_infoLenth++]);
        Des = _info[_infoLenth++];
    }
}

/// <summary>
/// This is the widest row in the file, 31 numeric columns: thirteen single fields at 0 to 12, then
/// nine boxID_k/needIntegral_k pairs.
/// </summary>
public class JSCActivityLimitedTimeCfg : JsCfgBase
{

    public int id;

    public int activityID;
    public int freeTimes;
    public int oneCostGold;
    public int oneAddIntegral;
    public int tenCostGold;
    public int tenAddIntegral;

    public int showHeroes;

    public int advancedTimes;
    public int normalBoxID;
    public int advancedBoxID_1;
    public int advancedBoxID_2;

    /// <summary>
    /// integralBoxNum (column 12) does not change what Init reads. All nine box pairs are parsed on
    /// every call, so unused pairs still need numeric placeholders.
    /// </summary>
    public int integralBoxNum;
    /// <summary>
    /// Pair k sits at columns 13 + 2(k-1) and 14 + 2(k-1). For k = 5 that puts boxID_5 at 21 and
    /// needIntegral_5 at 22; for k = 9 it gives 29 and 30.
    /// </summary>
    public int boxID_1;
    public int needIntegral_1;
    public int boxID_2;
    public int needIntegral_2;
    public int boxID_3;
    public int needIntegral_3;
    public int boxID_4;
    public int needIntegral_4;
    public int boxID_5;
    public int needIntegral_5;
    public int boxID_6;
    public int needIntegral_6;
    public int boxID_7;
    public int needIntegral_7;
    public int boxID_8;
    public int needIntegral_8;
    public int boxID_9;
    public int needIntegral_9;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        activityID = int.Parse(_info[_infoLenth++]);
        freeTimes = int.Parse(_info[_infoLenth++]);
        oneCostGold = int.Parse(_info[_infoLenth++]);
        oneAddIntegral = int.Parse(_info[_infoLenth++]);
        tenCostGold = int.Parse(_info[_infoLenth++]);
        tenAddIntegral = int.Parse(_info[_infoLenth++]);
        showHeroes = int.Parse(_info[_infoLenth++]);
        advancedTimes = int.Parse(_info[_infoLenth++]);
        normalBoxID = int.Parse(_info[_infoLenth++]);
        advancedBoxID_1 = int.Parse(_info[_infoLenth++]);
        advancedBoxID_2 = int.Parse(_info[_infoLenth++]);
        integralBoxNum = int.Parse(_info[_infoLenth++]);
        boxID_1 = int.Parse(_info[_infoLenth++]);
        needIntegral_1 = int.Parse(_info[_infoLenth++]);
        boxID_2 = int.Parse(_info[_infoLenth++]);
        needIntegral_2 = int.Parse(_info[_infoLenth++]);
        boxID_3 = int.Parse(_info[_infoLenth++]);
        needIntegral_3 = int.Parse(_info[_infoLenth++]);
        boxID_4 = int.Parse(_info[_infoLenth++]);
        needIntegral_4 = int.Parse(_info[_infoLenth++]);
        boxID_5 = int.Parse(_info[_infoLenth++]);
        needIntegral_5 = int.Parse(_info[_infoLenth++]);
        boxID_6 = int.Parse(_info[_infoLenth++]);
        needIntegral_6 = int.Parse(_info[_infoLenth++]);
        boxID_7 = int.Parse(_info[_infoLenth++]);
        needIntegral_7 = int.Parse(_info[_infoLenth++]);
        boxID_8 = int.Parse(_info[_infoLenth++]);
        needIntegral_8 = int.Parse(_info[_infoLenth++]);
        boxID_9 = int.Parse(_info[_infoLenth++]);
        // Index 30 is the last read, so _info needs at least 31 entries. A shorter row throws only
        // after all earlier pairs are set.
        needIntegral_9 = int.Parse(_info[_infoLenth++]);
    }
}

/// <summary>
/// The row has fifteen columns: activityID, min and max at 1 to 3, rewardNum at 4, four item pairs
/// at 5 to 12, needIntegral at 13 and the text Des at 14.
/// </summary>
public class JSCActivityLimitedTimeRankCfg : JsCfgBase
{

    public int id;

    public int activityID;
    /// <summary>
    /// min and max are stored exactly as given; Init does not check their order against each other.
    /// </summary>
    public int min;
    public int max;
    public int rewardNum;

    public int itemID1;
    public int itemNum1;

    public int itemID2;
    public int itemNum2;

    public int itemID3;
    public int itemNum3;

    public int itemID4;
    public int itemNum4;

    public int needIntegral;
    public string Des;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        activityID = int.Parse(_info[_infoLenth++]);
        min = int.Parse(_info[_infoLenth++]);
        max = int.Parse(_info[_infoLenth++]);
        rewardNum = int.Parse(_info[_infoLenth++]);
        itemID1 = int.Parse(_info[_infoLenth++]);
        itemNum1 = int.Parse(_info[_infoLenth++]);
        itemID2 = int.Parse(_info[_infoLenth++]);
        itemNum2 = int.Parse(_info[_infoLenth++]);
        itemID3 = int.Parse(_info[_infoLenth++]);
        itemNum3 = int.Parse(_info[_infoLenth++]);
        itemID4 = int.Parse(_info[_infoLenth++]);
        itemNum4 = int.Parse(_info[_infoLenth++]);
        needIntegral = int.Parse(_info[_infoLenth++]);
        Des = _info[_infoLenth++];
    }
}

/// <summary>
/// The row has nineteen columns: seven numbers at 0 to 6, five itemID/itemNum pairs at 7 to 16,
/// then the texts name at 17 and Des at 18.
/// </summary>
public class JSCActivityLimitGiftCfg : JsCfgBase
{

    public int id;

    public int activityID;
    public int rank;
    public int basic_price;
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
    /// <summary>
    /// name and Des are the two trailing text columns and the only fields in this class read
    /// without int.Parse.
    /// </summary>
    public string name;
    public string Des;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        activityID = int.Parse(_info[_infoLenth++]);
        rank = int.Parse(_info[_infoLenth++]);
        basic_price = int.Parse(_info[_infoLenth++]);
        price = int.Parse(_info[_infoLenth++]);
        goldNum = int.Parse(_info[_infoLenth++]);
        rewardNum = int.Parse(_info[_infoLenth++]);
        itemID1 = int.Parse(_info[_infoLenth++]);
        itemNum1 = int.Parse(_info[_infoLenth++]);
        itemID2 = int.Parse(_info[_infoLenth++]);
        itemNum2 = int.Parse(_info[_infoLenth++]);
        itemID3 = int.Parse(_info[_infoLenth++]);
        itemNum3 = int.Parse(_info[_infoLenth++]);
        itemID4 = int.Parse(_info[_infoLenth++]);
        itemNum4 = int.Parse(_info[_infoLenth++]);
        itemID5 = int.Parse(_info[_infoLenth++]);
        itemNum5 = int.Parse(_info[_infoLenth++]);
        name = _info[_infoLenth++];
        Des = _info[_infoLenth++];
    }
}

/// <summary>
/// The layout matches JSCActivityLimitGiftCfg field for field and in the same order, so a row valid
/// for one parses the same way in the other.
/// </summary>
public class JSCActivityLimitGiftLvCfg : JsCfgBase
{

    public int id;

    public int activityID;
    public int rank;
    public int basic_price;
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
    public string name;
    public string Des;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        activityID = int.Parse(_info[_infoLenth++]);
        rank = int.Parse(_info[_infoLenth++]);
        basic_price = int.Parse(_info[_infoLenth++]);
        price = int.Parse(_info[_infoLenth++]);
        goldNum = int.Parse(_info[_infoLenth++]);
        rewardNum = int.Parse(_info[_infoLenth++]);
        itemID1 = int.Parse(_info[_infoLenth++]);
        itemNum1 = int.Parse(_info[_infoLenth++]);
        itemID2 = int.Parse(_info[_infoLenth++]);
        itemNum2 = int.Parse(_info[_infoLenth++]);
        itemID3 = int.Parse(_info[_infoLenth++]);
        itemNum3 = int.Parse(_info[_infoLenth++]);
        itemID4 = int.Parse(_info[_infoLenth++]);
        itemNum4 = int.Parse(_info[_infoLenth++]);
        itemID5 = int.Parse(_info[_infoLenth++]);
        itemNum5 = int.Parse(_info[_infoLenth++]);
        name = _info[_infoLenth++];
        Des = _info[_infoLenth++];
    }
}

/// <summary>
/// The row has eleven columns, with the text Des at index 9 between numeric fields. So activityID
/// is column 10, the last read, and comes after Des.
/// </summary>
public class JSCActivityLimitHerosCfg : JsCfgBase
{

    public int id;

    public int type;
    public int itemID;
    public int itemNum;
    public int weight;
    public int cost_item_id;
    public int basic_price;
    public int price;
    public int times;
    public string Des;
    public int activityID;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        type = int.Parse(_info[_infoLenth++]);
        itemID = int.Parse(_info[_infoLenth++]);
        itemNum = int.Parse(_info[_infoLenth++]);
        weight = int.Parse(_info[_infoLenth++]);
        cost_item_id = int.Parse(_info[_infoLenth++]);
        basic_price = int.Parse(_info[_infoLenth++]);
        price = int.Parse(_info[_infoLenth++]);
        times = int.Parse(_info[_infoLenth++]);
        Des = _info[_infoLenth++];
        activityID = int.Parse(_info[_infoLenth++]);
    }
}

/// <summary>
/// The layout and order match JSCActivityLimitedTimeRankCfg: min and max at 2 and 3, items at 5 to
/// 12, needIntegral at 13 and Des at 14.
/// </summary>
public class JSCActivityLimitHerosRankCfg : JsCfgBase
{

    public int id;

    public int activityID;
    public int min;
    public int max;
    public int rewardNum;

    public int itemID1;
    public int itemNum1;

    public int itemID2;
    public int itemNum2;

    public int itemID3;
    public int itemNum3;

    public int itemID4;
    public int itemNum4;

    public int needIntegral;
    public string Des;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        activityID = int.Parse(_info[_infoLenth++]);
        min = int.Parse(_info[_infoLenth++]);
        max = int.Parse(_info[_infoLenth++]);
        rewardNum = int.Parse(_info[_infoLenth++]);
        itemID1 = int.Parse(_info[_infoLenth++]);
        itemNum1 = int.Parse(_info[_infoLenth++]);
        itemID2 = int.Parse(_info[_infoLenth++]);
        itemNum2 = int.Parse(_info[_infoLenth++]);
        itemID3 = int.Parse(_info[_infoLenth++]);
        itemNum3 = int.Parse(_info[_infoLenth++]);
        itemID4 = int.Parse(_info[_infoLenth++]);
        itemNum4 = int.Parse(_info[_infoLenth++]);
        needIntegral = int.Parse(_info[_infoLenth++]);
        Des = _info[_infoLenth++];
    }
}

/// <summary>
/// The row has ten numeric columns with three item pairs at 3 to 8, fewer than the four-pair rows,
/// and activityId last at 9.
/// </summary>
public class JSCActivityLimitHerosRewardCfg : JsCfgBase
{

    public int id;

    public int needIntegral;
    public int rewardNum;
    public int itemId1;
    public int itemNum1;
    public int itemId2;
    public int itemNum2;
    public int itemId3;
    public int itemNum3;
    public int activityId;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        needIntegral = int.Parse(_info[_infoLenth++]);
        rewardNum = int.Parse(_info[_infoLenth++]);
        itemId1 = int.Parse(_info[_infoLenth++]);
        itemNum1 = int.Parse(_info[_infoLenth++]);
        itemId2 = int.Parse(_info[_infoLenth++]);
        itemNum2 = int.Parse(_info[_infoLenth++]);
        itemId3 = int.Parse(_info[_infoLenth++]);
        itemNum3 = int.Parse(_info[_infoLenth++]);
        activityId = int.Parse(_info[_infoLenth++]);
    }
}

/// <summary>
/// The row has thirteen columns: id, the text Comment at 1, level and gift_number at 2 and 3, four
/// item pairs at 4 to 11 and show_text at 12.
/// </summary>
public class JSCActivityRushlevelGiftCfg : JsCfgBase
{

    public int id;
    public string Comment;

    public int level;
    public int gift_number;

    public int item1;
    public int item1_number;

    public int item2;
    public int item2_number;

    public int item3;
    public int item3_number;

    public int item4;
    public int item4_number;
    public string show_text;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        Comment = _info[_infoLenth++];
        level = int.Parse(_info[_infoLenth++]);
        gift_number = int.Parse(_info[_infoLenth++]);
        item1 = int.Parse(_info[_infoLenth++]);
        item1_number = int.Parse(_info[_infoLenth++]);
        item2 = int.Parse(_info[_infoLenth++]);
        item2_number = int.Parse(_info[_infoLenth++]);
        item3 = int.Parse(_info[_infoLenth++]);
        item3_number = int.Parse(_info[_infoLenth++]);
        item4 = int.Parse(_info[_infoLenth++]);
        item4_number = int.Parse(_info[_infoLenth++]);
        // show_text at index 12 is the last read, so a row needs 13 entries.
        show_text = _info[_infoLenth++];
    }
}

/// <summary>
/// The row has twenty-five columns: two texts at 1 and 2 after id, eight numbers at 3 to 10, six
/// item pairs at 11 to 22, and base_price and discount_per at 23 and 24.
/// </summary>
public class JSCActivitySuperGiftCfg : JsCfgBase
{

    public int id;
    public string ShowTitlename;
    public string name;

    public int BG_picture;
    public int activityID;
    public int Buy_Limit_times;
    public int Buy_Limit_count;
    public int version_Limit_andriod;
    public int version_Limit_ios;

    public int goldNum;
    public int giftNum;

    /// <summary>
    /// Pair k is itemID_k at column 9 + 2k and itemNum_k at 10 + 2k. So k = 1 gives 11 and 12, and
    /// k = 6 gives 21 and 22.
    /// </summary>
    public int itemID_1;
    public int itemNum_1;

    public int itemID_2;
    public int itemNum_2;

    public int itemID_3;
    public int itemNum_3;

    public int itemID_4;
    public int itemNum_4;

    public int itemID_5;
    public int itemNum_5;

    public int itemID_6;
    public int itemNum_6;

    /// <summary>
    /// base_price and discount_per are plain ints from columns 23 and 24; Init works out no price
    /// from them.
    /// </summary>
    public int base_price;
    public int discount_per;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        ShowTitlename = _info[_infoLenth++];
        name = _info[_infoLenth++];
        BG_picture = int.Parse(_info[_infoLenth++]);
        activityID = int.Parse(_info[_infoLenth++]);
        Buy_Limit_times = int.Parse(_info[_infoLenth++]);
        Buy_Limit_count = int.Parse(_info[_infoLenth++]);
        version_Limit_andriod = int.Parse(_info[_infoLenth++]);
        version_Limit_ios = int.Parse(_info[_infoLenth++]);
        goldNum = int.Parse(_info[_infoLenth++]);
        giftNum = int.Parse(_info[_infoLenth++]);
        itemID_1 = int.Parse(_info[_infoLenth++]);
        itemNum_1 = int.Parse(_info[_infoLenth++]);
        itemID_2 = int.Parse(_info[_infoLenth++]);
        itemNum_2 = int.Parse(_info[_infoLenth++]);
        itemID_3 = int.Parse(_info[_infoLenth++]);
        itemNum_3 = int.Parse(_info[_infoLenth++]);
        itemID_4 = int.Parse(_info[_infoLenth++]);
        itemNum_4 = int.Parse(_info[_infoLenth++]);
        itemID_5 = int.Parse(_info[_infoLenth++]);
        itemNum_5 = int.Parse(_info[_infoLenth++]);
        itemID_6 = int.Parse(_info[_infoLenth++]);
        itemNum_6 = int.Parse(_info[_infoLenth++]);
        base_price = int.Parse(_info[_infoLenth++]);
        discount_per = int.Parse(_info[_infoLenth++]);
    }
}

/// <summary>
/// The row has eighteen columns: activityID and vipLevel at 1 and 2, rewardNum at 3, five item
/// pairs at 4 to 13, then price, discount and times at 14 to 16, and the text show_text at 17.
/// </summary>
public class JSCActivityVipGiftCfg : JsCfgBase
{

    public int id;

    public int activityID;
    public int vipLevel;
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
    public int price;
    public int discount;
    public int times;
    public string show_text;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        activityID = int.Parse(_info[_infoLenth++]);
        vipLevel = int.Parse(_info[_infoLenth++]);
        rewardNum = int.Parse(_info[_infoLenth++]);
        itemID1 = int.Parse(_info[_infoLenth++]);
        itemNum1 = int.Parse(_info[_infoLenth++]);
        itemID2 = int.Parse(_info[_infoLenth++]);
        itemNum2 = int.Parse(_info[_infoLenth++]);
        itemID3 = int.Parse(_info[_infoLenth++]);
        itemNum3 = int.Parse(_info[_infoLenth++]);
        itemID4 = int.Parse(_info[_infoLenth++]);
        itemNum4 = int.Parse(_info[_infoLenth++]);
        itemID5 = int.Parse(_info[_infoLenth++]);
        itemNum5 = int.Parse(_info[_infoLenth++]);
        price = int.Parse(_info[_infoLenth++]);
        discount = int.Parse(_info[_infoLenth++]);
        times = int.Parse(_info[_infoLenth++]);
        show_text = _info[_infoLenth++];
    }
}

/// <summary>
/// The layout is that of JSCActivityItemExchangeCfg plus one numeric column. The first nine columns
/// match it exactly and activityId is column 9, so a row needs ten entries.
/// </summary>
public class JSCActivityYubiExchangeCfg : JsCfgBase
{

    public int id;

    public int itemID;
    public int itemNum;
    public int needNum;
    /// <summary>
    /// As in the exchange row, the needed item IDs stay strings and Init does not check their
    /// format.
    /// </summary>
    public string needItemID1;
    public int needItemNum1;
    public string needItemID2;
    public int needItemNum2;
    public int exchangeTimes;
    public int activityId;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        itemID = int.Parse(_info[_infoLenth++]);
        itemNum = int.Parse(_info[_infoLenth++]);
        needNum = int.Parse(_info[_infoLenth++]);
        needItemID1 = _info[_infoLenth++];
        needItemNum1 = int.Parse(_info[_infoLenth++]);
        needItemID2 = _info[_infoLenth++];
        needItemNum2 = int.Parse(_info[_infoLenth++]);
        exchangeTimes = int.Parse(_info[_infoLenth++]);
        activityId = int.Parse(_info[_infoLenth++]);
    }
}

/// <summary>
/// The row has two numeric columns. With its default style, int.Parse accepts a leading sign and
/// whitespace around the digits, but not a decimal point or percent sign, so a value such as 12.5
/// throws.
/// </summary>
public class JSCAllpickCfg : JsCfgBase
{

    public int id;

    public int attribute_percent;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        attribute_percent = int.Parse(_info[_infoLenth++]);
    }
}

public class JSCAllConfigCfg : JsCfgBase
{

    /// <summary>
    /// 逻辑ID
    /// </summary>
    public int id;

    /// <summary>
    /// 属性名称(英文)
    /// </summary>
    public string att_key;

    /// <summary>
    /// 属性类型(1为int型，2为string类型)
    /// </summary>
    public int att_type;

    /// <summary>
    /// int型属性值
    /// </summary>
    public int int_value;

    /// <summary>
    /// string类型属性值
    /// </summary>
    public string string_value;

    /// <summary>
    /// 属性描述
    /// </summary>
    public string att_des;

    /// <summary>
    /// int_value (column 3) is parsed for every row whatever att_type holds, so a row typed as
    /// string still needs a number there. string_value (column 4) is also read for every row.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        att_key = _info[_infoLenth++];
        att_type = int.Parse(_info[_infoLenth++]);
        int_value = int.Parse(_info[_infoLenth++]);
        string_value = _info[_infoLenth++];
        att_des = _info[_infoLenth++];
    }
}

public class JSCApplyGiftCfg : JsCfgBase
{

    /// <summary>
    /// 逻辑id,
    /// </summary>
    public int id;

    /// <summary>
    /// 对应的task id ，相同的任务物品，只能领取一次
    /// </summary>
    public int taskID;

    /// <summary>
    /// 奖励物品数量
    /// </summary>
    public int rewardNum;

    /// <summary>
    /// 物品id，最多4个，当itemID1为0 表示随机一个物品
    /// </summary>
    public int itemID1;
    /// <summary>
    /// The four item pairs fill columns 3 to 10, itemID1 at 3 and itemNum4 at 10. All are parsed,
    /// even when rewardNum is smaller.
    /// </summary>
    public int itemNum1;
    public int itemID2;
    public int itemNum2;
    public int itemID3;
    public int itemNum3;
    public int itemID4;
    public int itemNum4;

    /// <summary>
    /// 隐藏的更强条件，
    /// 当0 表示无
    /// </summary>
    public int checkType;
    /// <summary>
    /// checkValue at column 12 is parsed whatever checkType holds, so a row with checkType 0 still
    /// needs a number here.
    /// </summary>
    public int checkValue;

    /// <summary>
    /// 可以通过更强条件，增加其他的奖品发放，通过邮件的方式，策划，玩家选择礼品的时候，提示setcard 打开礼品，需要至少1个礼品位
    /// </summary>
    public string mailContent;
    /// <summary>
    /// mailSubject and sendName are columns 14 and 15, after mailContent at 13, so a row needs
    /// sixteen entries.
    /// </summary>
    public string mailSubject;
    public string sendName;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        taskID = int.Parse(_info[_infoLenth++]);
        rewardNum = int.Parse(_info[_infoLenth++]);
        itemID1 = int.Parse(_info[_infoLenth++]);
        itemNum1 = int.Parse(_info[_infoLenth++]);
        itemID2 = int.Parse(_info[_infoLenth++]);
        itemNum2 = int.Parse(_info[_infoLenth++]);
        itemID3 = int.Parse(_info[_infoLenth++]);
        itemNum3 = int.Parse(_info[_infoLenth++]);
        itemID4 = int.Parse(_info[_infoLenth++]);
        itemNum4 = int.Parse(_info[_infoLenth++]);
        checkType = int.Parse(_info[_infoLenth++]);
        checkValue = int.Parse(_info[_infoLenth++]);
        mailContent = _info[_infoLenth++];
        mailSubject = _info[_infoLenth++];
        sendName = _info[_infoLenth++];
    }
}

/// <summary>
/// The row has twenty-four columns. icon, name and content at 2 to 4 and showname last at 23 are
/// text; every other column is numeric.
/// </summary>
public class JSCArchievetaskCfg : JsCfgBase
{

    /// <summary>
    /// 任务ID
    /// </summary>
    public int id;

    /// <summary>
    /// Icon类型1：普通UI spriteName,2：英雄头像 路径：
    /// </summary>
    public int icontype;

    /// <summary>
    /// icon值
    /// </summary>
    public string icon;

    /// <summary>
    /// 任务名称
    /// </summary>
    public string name;

    /// <summary>
    /// 任务描述，需要填充逗号和空格
    /// </summary>
    public string content;

    /// <summary>
    /// 任务类型1有效，2上阵(阵型位置1)，3上阵(阵型位置不限)，4有英雄类型，5生日时(每天)，6生日时(每年)
    /// </summary>
    public int mtype;

    /// <summary>
    /// mytpe=1 0,mytpe=2 0-单手剑，1-盾牌，2-法杖，3-羽毛扇,4-弓箭,mytpe=3 0-单手剑，1-盾牌，2-法杖，3-羽毛扇,4-弓箭，
    /// mytpe=4 英雄id,mytpe=5或6 1-阳历生日，2-阴历 英雄id
    /// </summary>
    public int paramater1;

    /// <summary>
    /// mytpe=1 大于等于的数量,mytpe=2 0-单手剑，1-盾牌，2-法杖，3-羽毛扇,4-弓箭，mytpe=3 0-单手剑，1-盾牌，2-法杖，3-羽毛扇,4-弓箭，mytpe=4 英雄id
    /// </summary>
    public int paramater2;

    /// <summary>
    /// 奖励类型1
    /// </summary>
    public int reward1;
    /// <summary>
    /// The three reward/count pairs sit at columns 8 to 13, reward1 at 8 and reward3count at 13.
    /// </summary>
    public int reward1count;

    /// <summary>
    /// 奖励类型2
    /// </summary>
    public int reward2;
    public int reward2count;

    /// <summary>
    /// 奖励类型3
    /// </summary>
    public int reward3;
    public int reward3count;

    /// <summary>
    /// 金币价格(得到奖励需要支付):5
    /// </summary>
    public int copper;

    /// <summary>
    /// 普通赏金令(得到奖励需要支付):6
    /// </summary>
    public int pyenergy;

    /// <summary>
    /// 高级赏金令(得到奖励需要支付):7
    /// </summary>
    public int spenergy;

    /// <summary>
    /// 绑钻(得到奖励需要支付):2
    /// </summary>
    public int Gold;

    /// <summary>
    /// 跳转到某模块
    /// </summary>
    public int jump;

    /// <summary>
    /// 是否支线任务
    /// </summary>
    public int fromission;

    /// <summary>
    /// 所属任务线id
    /// </summary>
    public int task_line;

    /// <summary>
    /// 支线任务所属的初始任务
    /// </summary>
    public int origin_task;

    /// <summary>
    /// 此任务开放等级
    /// </summary>
    public int start_level;

    /// <summary>
    /// 是否要显示名称
    /// </summary>
    public string showname;

    /// <summary>
    /// The four cost fields copper, pyenergy, spenergy and Gold are columns 14 to 17 and are parsed
    /// separately. jump through start_level follow at 18 to 22.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        icontype = int.Parse(_info[_infoLenth++]);
        icon = _info[_infoLenth++];
        name = _info[_infoLenth++];
        content = _info[_infoLenth++];
        mtype = int.Parse(_info[_infoLenth++]);
        paramater1 = int.Parse(_info[_infoLenth++]);
        paramater2 = int.Parse(_info[_infoLenth++]);
        reward1 = int.Parse(_info[_infoLenth++]);
        reward1count = int.Parse(_info[_infoLenth++]);
        reward2 = int.Parse(_info[_infoLenth++]);
        reward2count = int.Parse(_info[_infoLenth++]);
        reward3 = int.Parse(_info[_infoLenth++]);
        reward3count = int.Parse(_info[_infoLenth++]);
        copper = int.Parse(_info[_infoLenth++]);
        pyenergy = int.Parse(_info[_infoLenth++]);
        spenergy = int.Parse(_info[_infoLenth++]);
        Gold = int.Parse(_info[_infoLenth++]);
        jump = int.Parse(_info[_infoLenth++]);
        fromission = int.Parse(_info[_infoLenth++]);
        task_line = int.Parse(_info[_infoLenth++]);
        origin_task = int.Parse(_info[_infoLenth++]);
        start_level = int.Parse(_info[_infoLenth++]);
        // showname in column 23 is kept as text, so any string there is accepted at load,
        // including one that is not a number.
        showname = _info[_infoLenth++];
    }
}

/// <summary>
/// The row has two columns: a numeric id and a name kept as text.
/// </summary>
public class JSCAreaCfg : JsCfgBase
{

    public int id;
    public string name;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        name = _info[_infoLenth++];
    }
}

/// <summary>
/// The row has three columns: two ints, then the asset string at column 2.
/// </summary>
public class JSCAssetSharedCfg : JsCfgBase
{

    public int id;

    public int type;
    public string asset;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        type = int.Parse(_info[_infoLenth++]);
        asset = _info[_infoLenth++];
    }
}

/// <summary>
/// The row has twenty columns: four numbers after id at 1 to 4, four addAtt/addValue/addPer
/// triples, and the show_add trio at 17 to 19.
/// </summary>
public class JSCAwakenCfg : JsCfgBase
{

    public int id;

    public int itemID;
    public int level;
    public int strengthenLevel;
    /// <summary>
    /// addNum at column 4 does not limit the reads; all four triples are parsed on every call.
    /// </summary>
    public int addNum;
    /// <summary>
    /// Triple k starts at column 2 + 3k. For k = 1 that gives addAtt_1 at 5, addValue_1 at 6 and
    /// addPer_1 at 7; for k = 4 it gives 14, 15 and 16. In each triple only the addAtt_k column is
    /// text.
    /// </summary>
    public string addAtt_1;
    public int addValue_1;
    public int addPer_1;

    public string addAtt_2;
    public int addValue_2;
    public int addPer_2;

    public string addAtt_3;
    public int addValue_3;
    public int addPer_3;

    public string addAtt_4;
    public int addValue_4;
    public int addPer_4;
    /// <summary>
    /// show_add_type at 17 is text, while show_add_Nom and show_add_Per at 18 and 19 are ints.
    /// </summary>
    public string show_add_type;
    public int show_add_Nom;
    public int show_add_Per;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        itemID = int.Parse(_info[_infoLenth++]);
        level = int.Parse(_info[_infoLenth++]);
        strengthenLevel = int.Parse(_info[_infoLenth++]);
        addNum = int.Parse(_info[_infoLenth++]);
        addAtt_1 = _info[_infoLenth++];
        addValue_1 = int.Parse(_info[_infoLenth++]);
        addPer_1 = int.Parse(_info[_infoLenth++]);
        addAtt_2 = _info[_infoLenth++];
        addValue_2 = int.Parse(_info[_infoLenth++]);
        addPer_2 = int.Parse(_info[_infoLenth++]);
        addAtt_3 = _info[_infoLenth++];
        addValue_3 = int.Parse(_info[_infoLenth++]);
        addPer_3 = int.Parse(_info[_infoLenth++]);
        addAtt_4 = _info[_infoLenth++];
        addValue_4 = int.Parse(_info[_infoLenth++]);
        addPer_4 = int.Parse(_info[_infoLenth++]);
        show_add_type = _info[_infoLenth++];
        show_add_Nom = int.Parse(_info[_infoLenth++]);
        show_add_Per = int.Parse(_info[_infoLenth++]);
    }
}

/// <summary>
/// The row has fifteen columns, all numeric except des at column 1. So quality is column 2 and
/// aweak_number3 is the last, at 14.
/// </summary>
public class JSCAweakCfg : JsCfgBase
{

    public int id;
    public string des;
    public int quality;
    public int buffid;
    public int hp;
    public int att;
    public int phy_def;
    public int mag_def;
    public int damage_ad;
    public int damage_re;
    public int chip_number;
    public int aweak_item2;
    public int aweak_number2;
    public int aweak_item3;
    public int aweak_number3;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        des = _info[_infoLenth++];
        quality = int.Parse(_info[_infoLenth++]);
        buffid = int.Parse(_info[_infoLenth++]);
        hp = int.Parse(_info[_infoLenth++]);
        att = int.Parse(_info[_infoLenth++]);
        phy_def = int.Parse(_info[_infoLenth++]);
        mag_def = int.Parse(_info[_infoLenth++]);
        damage_ad = int.Parse(_info[_infoLenth++]);
        damage_re = int.Parse(_info[_infoLenth++]);
        chip_number = int.Parse(_info[_infoLenth++]);
        aweak_item2 = int.Parse(_info[_infoLenth++]);
        aweak_number2 = int.Parse(_info[_infoLenth++]);
        aweak_item3 = int.Parse(_info[_infoLenth++]);
        aweak_number3 = int.Parse(_info[_infoLenth++]);
    }
}

/// <summary>
/// The row has six numeric columns: initState at 1, then two way/parameter pairs, openWay and
/// openParameter at 2 and 3, closeWay and closeParameter at 4 and 5.
/// </summary>
public class JSCBarrierGateCfg : JsCfgBase
{

    public int id;

    public int initState;
    public int openWay;
    public int openParameter;
    public int closeWay;
    public int closeParameter;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        initState = int.Parse(_info[_infoLenth++]);
        openWay = int.Parse(_info[_infoLenth++]);
        openParameter = int.Parse(_info[_infoLenth++]);
        closeWay = int.Parse(_info[_infoLenth++]);
        closeParameter = int.Parse(_info[_infoLenth++]);
    }
}

/// <summary>
/// The row has nine columns; des at 6 and TotalHp at 8 are text, with boss between them at 7.
/// </summary>
public class JSCBeauty10ChecktypeCfg : JsCfgBase
{

    public int id;

    public int checkpointid;
    public int type;
    public int model_id;
    public int hp;
    public int buff;
    public string des;
    public int boss;
    /// <summary>
    /// TotalHp is stored as text, unlike the int at column 4. So its value is not checked as a
    /// number at load and is not limited to the int range.
    /// </summary>
    public string TotalHp;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        checkpointid = int.Parse(_info[_infoLenth++]);
        type = int.Parse(_info[_infoLenth++]);
        model_id = int.Parse(_info[_infoLenth++]);
        hp = int.Parse(_info[_infoLenth++]);
        buff = int.Parse(_info[_infoLenth++]);
        des = _info[_infoLenth++];
        boss = int.Parse(_info[_infoLenth++]);
        TotalHp = _info[_infoLenth++];
    }
}

/// <summary>
/// The row has thirteen columns; image at 3 is the only text. So the eight numeric columns att
/// through hp_up run from 4 to 11, and jingyuan is last at 12.
/// </summary>
public class JSCBeauty1PropCfg : JsCfgBase
{

    public int id;

    public int pinzhi;
    public int ini_star;
    public string image;
    public int att;
    public int phy_def;
    public int mag_def;
    public int hp;
    public int att_up;
    public int phy_up;
    public int mag_up;
    public int hp_up;
    public int jingyuan;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        pinzhi = int.Parse(_info[_infoLenth++]);
        ini_star = int.Parse(_info[_infoLenth++]);
        image = _info[_infoLenth++];
        att = int.Parse(_info[_infoLenth++]);
        phy_def = int.Parse(_info[_infoLenth++]);
        mag_def = int.Parse(_info[_infoLenth++]);
        hp = int.Parse(_info[_infoLenth++]);
        att_up = int.Parse(_info[_infoLenth++]);
        phy_up = int.Parse(_info[_infoLenth++]);
        mag_up = int.Parse(_info[_infoLenth++]);
        hp_up = int.Parse(_info[_infoLenth++]);
        jingyuan = int.Parse(_info[_infoLenth++]);
    }
}

/// <summary>
/// The row has five numeric columns at 0 to 4, with jingyuan_need read last.
/// </summary>
public class JSCBeauty2LvupCfg : JsCfgBase
{

    public int id;

    public int lv;
    public int pinzhi;
    public int item_id;
    public int jingyuan_need;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        lv = int.Parse(_info[_infoLenth++]);
        pinzhi = int.Parse(_info[_infoLenth++]);
        item_id = int.Parse(_info[_infoLenth++]);
        jingyuan_need = int.Parse(_info[_infoLenth++]);
    }
}

/// <summary>
/// The row has seven columns; name is the only text, at index 2 between prop_rate and need_id.
/// </summary>
public class JSCBeauty3JobCfg : JsCfgBase
{

    public int id;

    public int prop_rate;
    public string name;
    public int need_id;
    public int unlock_item;
    public int gold_unlock;
    public int image_size;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        prop_rate = int.Parse(_info[_infoLenth++]);
        name = _info[_infoLenth++];
        need_id = int.Parse(_info[_infoLenth++]);
        unlock_item = int.Parse(_info[_infoLenth++]);
        gold_unlock = int.Parse(_info[_infoLenth++]);
        image_size = int.Parse(_info[_infoLenth++]);
    }
}

/// <summary>
/// The row has ten numeric columns: rank_min and rank_max at 1 and 2, stored without any order
/// check, rewardNum at 3, then three item/num pairs at 4 to 9, all parsed on every call.
/// </summary>
public class JSCBeauty4RewardCfg : JsCfgBase
{

    public int id;

    public int rank_min;
    public int rank_max;
    public int rewardNum;
    public int item1;
    public int num1;
    public int item2;
    public int num2;
    public int item3;
    public int num3;

    public override void Init(string[] _info)
    {
        int _infoLenth = 0;
        id = int.Parse(_info[_infoLenth++]);
        rank_min = int.Parse(_info[_infoLenth++]);
        rank_max = int.Parse(_info[_infoLenth++]);
        rewardNum = int.Parse(_info[_infoLenth++]);
        item1 = int.Parse(_info[_infoLenth++]);
        num1 = int.Parse(_info[_infoLenth++]);
        item2 = int.Parse(_info[_infoLenth++]);
        num2 = int.Parse(_info[_infoLenth++]);
        item3 = int.Parse(_info[_infoLenth++]);
        num3 = int.Parse(_info[_infoLenth++]);
    }
}
