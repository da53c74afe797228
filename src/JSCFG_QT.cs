/*
 * Turns rows of string cells into typed records. Each class below derives from JsCfgBase and
 * overrides Init, which walks the incoming string array with a running index and assigns one cell
 * per public field, in the order the fields are declared. Integer cells go through int.Parse,
 * fractional cells through float.Parse with the invariant culture, the single flag cell through
 * bool.Parse, and text cells are stored unchanged. Nothing checks the row's length or contents, so
 * the source column order must match the field order exactly. A short row or an unparsable cell
 * throws from the middle of Init, and cells past the last field are ignored.
 */
using System.Globalization;
using UnityEngine;
using System;

/// <summary>
/// Reads 11 cells: id, duanzaolv and num as integers, then four pairs of a prop_name text cell
/// followed by its shuzhi integer. So prop_nameN sits at index 1 + 2N and shuzhiN at 2 + 2N,
/// putting prop_name1 at 3 and shuzhi4 at 10.
/// </summary>
public class JSCSQ9SuitCfg : JsCfgBase
{
    public int id;
    public int duanzaolv;
    public int num;
    public string prop_name1;
    public int shuzhi1;
    public string prop_name2;
    public int shuzhi2;
    public string prop_name3;
    public int shuzhi3;
    public string prop_name4;
    public int shuzhi4;

    /// <summary>
    /// Init overwrites every field from _info and returns nothing; calling it again on the same
    /// object replaces all eleven values with the new row.
    /// </summary>
    public override void Init(string[] _info)
    {
        // pos is the only cursor: each _info[pos++] reads the cell at the current index and then
        // advances, so the first read takes index 0 and leaves pos at 1. Inserting or removing a
        // line shifts every later field onto a different cell.
        Int32 pos = 0;
        // int.Parse without a format provider uses the current culture. An empty or non-numeric
        // cell throws FormatException, and a value outside the Int32 range throws
        // OverflowException.
        id = int.Parse(_info[pos++]);
        duanzaolv = int.Parse(_info[pos++]);
        num = int.Parse(_info[pos++]);
        prop_name1 = _info[pos++];
        shuzhi1 = int.Parse(_info[pos++]);
        prop_name2 = _info[pos++];
        shuzhi2 = int.Parse(_info[pos++]);
        prop_name3 = _info[pos++];
        shuzhi3 = int.Parse(_info[pos++]);
        prop_name4 = _info[pos++];
        // The last read uses index 10, so _info needs at least 11 entries. A shorter array throws
        // IndexOutOfRangeException here or earlier, after the preceding fields have already been
        // overwritten.
        shuzhi4 = int.Parse(_info[pos++]);
    }
}

/// <summary>
/// Four integer cells at indices 0 to 3; costItemNum1 and costItemNum10 are separate columns read
/// side by side, and Init derives neither from the other.
/// </summary>
public class JSCStarTreasureConfigCfg : JsCfgBase
{
    public int id;
    public int costItemID;
    public int costItemNum1;
    public int costItemNum10;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        costItemID = int.Parse(_info[pos++]);
        costItemNum1 = int.Parse(_info[pos++]);
        costItemNum10 = int.Parse(_info[pos++]);
    }
}

/// <summary>
/// Reads 15 cells: five integers (id, activityID, min, max, rewardNum), four itemID/itemNum pairs
/// at indices 5 to 12, needIntegral at 13 and the Des text at 14.
/// </summary>
public class JSCStarTreasureRankCfg : JsCfgBase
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
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        activityID = int.Parse(_info[pos++]);
        min = int.Parse(_info[pos++]);
        max = int.Parse(_info[pos++]);
        rewardNum = int.Parse(_info[pos++]);
        // Each item pair is an id cell followed by its count cell, so itemIDn is at index 3 + 2n
        // and itemNumn at 4 + 2n; itemID1 is at 5 and itemNum4 at 12.
        itemID1 = int.Parse(_info[pos++]);
        itemNum1 = int.Parse(_info[pos++]);
        itemID2 = int.Parse(_info[pos++]);
        itemNum2 = int.Parse(_info[pos++]);
        itemID3 = int.Parse(_info[pos++]);
        itemNum3 = int.Parse(_info[pos++]);
        itemID4 = int.Parse(_info[pos++]);
        itemNum4 = int.Parse(_info[pos++]);
        needIntegral = int.Parse(_info[pos++]);
        // Des is the final cell and is kept as raw text, so any separators inside it are not
        // interpreted by Init.
        Des = _info[pos++];
    }
}

/// <summary>
/// Twelve cells, all integers except name at index 3; type1, type2 and type are three distinct
/// columns, and none is computed from the others.
/// </summary>
public class JSCStarTreasureRewardCfg : JsCfgBase
{
    public int id;
    public int type1;
    public int type2;
    public string name;
    public int type;
    public int itemID;
    public int itemNum;
    public int weight;
    public int times;
    public int iconAvatar;
    public int broadcast;
    public int activityID;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        type1 = int.Parse(_info[pos++]);
        type2 = int.Parse(_info[pos++]);
        // name is the only text cell in this row, so a number in that column is kept as a string,
        // while text in any other column makes int.Parse throw.
        name = _info[pos++];
        type = int.Parse(_info[pos++]);
        itemID = int.Parse(_info[pos++]);
        itemNum = int.Parse(_info[pos++]);
        weight = int.Parse(_info[pos++]);
        times = int.Parse(_info[pos++]);
        iconAvatar = int.Parse(_info[pos++]);
        broadcast = int.Parse(_info[pos++]);
        activityID = int.Parse(_info[pos++]);
    }
}

/// <summary>
/// Reads 29 cells, indices 0 to 28, mixing integers, texts and one float. statue_pinzhi1 and
/// statue_pinzhi2 are each followed by their own name text cell, and the six values from
/// is_or_no_front to yuanfen_rate sit at indices 15 to 20.
/// </summary>
public class JSCStatueCfg : JsCfgBase
{
    public int id;
    public int statue_type;
    public string statue_name;
    public string des;
    public int statue_hero_id;
    public int statue_pinzhi1;
    public string statue_pinzhi1name;
    public int statue_pinzhi2;
    public string statue_pinzhi2name;
    public string statue_hero_name;
    public int unlock_lv;
    public int att;
    public int ph_def;
    public int mag_def;
    public int hp;
    public int is_or_no_front;
    public int star_rate;
    public int pinzhi_rate;
    public int soul_rate;
    public int wuhun_rate;
    public int yuanfen_rate;
    public int statue_num;
    public string heros;
    public int itemid;
    public int num;
    public float scale;
    public int roomInMapID;
    public string image;
    public string atlas;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        statue_type = int.Parse(_info[pos++]);
        statue_name = _info[pos++];
        des = _info[pos++];
        statue_hero_id = int.Parse(_info[pos++]);
        statue_pinzhi1 = int.Parse(_info[pos++]);
        statue_pinzhi1name = _info[pos++];
        statue_pinzhi2 = int.Parse(_info[pos++]);
        statue_pinzhi2name = _info[pos++];
        statue_hero_name = _info[pos++];
        unlock_lv = int.Parse(_info[pos++]);
        att = int.Parse(_info[pos++]);
        ph_def = int.Parse(_info[pos++]);
        mag_def = int.Parse(_info[pos++]);
        hp = int.Parse(_info[pos++]);
        is_or_no_front = int.Parse(_info[pos++]);
        star_rate = int.Parse(_info[pos++]);
        pinzhi_rate = int.Parse(_info[pos++]);
        soul_rate = int.Parse(_info[pos++]);
        wuhun_rate = int.Parse(_info[pos++]);
        yuanfen_rate = int.Parse(_info[pos++]);
        statue_num = int.Parse(_info[pos++]);
        // heros is stored as the raw cell at index 22; Init neither splits nor converts it.
        heros = _info[pos++];
        itemid = int.Parse(_info[pos++]);
        num = int.Parse(_info[pos++]);
        // float.Parse is given the invariant culture, so a cell like 1.5 reads the same under a
        // locale that uses a comma as decimal separator.
        scale = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        // roomInMapID is at index 26, just after the float scale at 25, and the texts image and
        // atlas close the row at 27 and 28.
        roomInMapID = int.Parse(_info[pos++]);
        image = _info[pos++];
        atlas = _info[pos++];
    }
}

/// <summary>
/// Reads 30 cells: id, the content text and count, then twelve condition/parameter pairs from index
/// 3 to 26, then three floats at 27 to 29. conditionN is always an integer at index 1 + 2N and
/// parameterN sits at 2 + 2N. Parameters 3 to 6 are text cells and the rest are integers, so only
/// those four parameter columns accept non-numeric values.
/// </summary>
public class JSCStoryCfg : JsCfgBase
{
    public int id;
    public string content;
    public int count;
    public int condition1;
    public int parameter1;
    public int condition2;
    public int parameter2;
    public int condition3;
    public string parameter3;
    public int condition4;
    public string parameter4;
    public int condition5;
    public string parameter5;
    public int condition6;
    public string parameter6;
    public int condition7;
    public int parameter7;
    public int condition8;
    public int parameter8;
    public int condition9;
    public int parameter9;
    public int condition10;
    public int parameter10;
    public int condition11;
    public int parameter11;
    public int condition12;
    public int parameter12;
    public float delay_time;
    public float lefeTime;
    public float OnRunTime;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        content = _info[pos++];
        count = int.Parse(_info[pos++]);
        condition1 = int.Parse(_info[pos++]);
        parameter1 = int.Parse(_info[pos++]);
        condition2 = int.Parse(_info[pos++]);
        parameter2 = int.Parse(_info[pos++]);
        condition3 = int.Parse(_info[pos++]);
        // Unlike parameter1 and parameter2, parameter3 is stored as a string, so its cell is not
        // checked as a number.
        parameter3 = _info[pos++];
        condition4 = int.Parse(_info[pos++]);
        parameter4 = _info[pos++];
        condition5 = int.Parse(_info[pos++]);
        parameter5 = _info[pos++];
        condition6 = int.Parse(_info[pos++]);
        parameter6 = _info[pos++];
        condition7 = int.Parse(_info[pos++]);
        // From pair seven onward the parameters are integers again; parameter7 is at index 16 and
        // parameter12 at 26.
        parameter7 = int.Parse(_info[pos++]);
        condition8 = int.Parse(_info[pos++]);
        parameter8 = int.Parse(_info[pos++]);
        condition9 = int.Parse(_info[pos++]);
        parameter9 = int.Parse(_info[pos++]);
        condition10 = int.Parse(_info[pos++]);
        parameter10 = int.Parse(_info[pos++]);
        condition11 = int.Parse(_info[pos++]);
        parameter11 = int.Parse(_info[pos++]);
        condition12 = int.Parse(_info[pos++]);
        parameter12 = int.Parse(_info[pos++]);
        // delay_time, lefeTime and OnRunTime are the last three cells, indices 27 to 29, so a row
        // needs at least 30 entries to load.
        delay_time = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        lefeTime = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        OnRunTime = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
    }
}

/// <summary>
/// Reads 19 cells: five integers, then four groups of an addattitude text cell with addvalue and
/// valuePer integers at indices 5 to 16, then anger_base and open_or_not at 17 and 18.
/// </summary>
public class JSCSuitCfg : JsCfgBase
{
    public int id;
    public int type;
    public int suitlv;
    public int activate_star;
    public int activate_end;
    public string addattitude_1;
    public int addvalue_1;
    public int valuePer_1;
    public string addattitude_2;
    public int addvalue_2;
    public int valuePer_2;
    public string addattitude_3;
    public int addvalue_3;
    public int valuePer_3;
    public string addattitude_4;
    public int addvalue_4;
    public int valuePer_4;
    public int anger_base;
    public int open_or_not;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        type = int.Parse(_info[pos++]);
        suitlv = int.Parse(_info[pos++]);
        activate_star = int.Parse(_info[pos++]);
        activate_end = int.Parse(_info[pos++]);
        // Group n begins at index 2 + 3n, so addattitude_1 is at 5 and addattitude_4 at 14; the
        // text cell always comes before its two integers.
        addattitude_1 = _info[pos++];
        addvalue_1 = int.Parse(_info[pos++]);
        valuePer_1 = int.Parse(_info[pos++]);
        addattitude_2 = _info[pos++];
        addvalue_2 = int.Parse(_info[pos++]);
        valuePer_2 = int.Parse(_info[pos++]);
        addattitude_3 = _info[pos++];
        addvalue_3 = int.Parse(_info[pos++]);
        valuePer_3 = int.Parse(_info[pos++]);
        addattitude_4 = _info[pos++];
        addvalue_4 = int.Parse(_info[pos++]);
        valuePer_4 = int.Parse(_info[pos++]);
        anger_base = int.Parse(_info[pos++]);
        open_or_not = int.Parse(_info[pos++]);
    }
}

/// <summary>
/// Ten integer cells. Item_Count is its own column at index 2 and does not decide how many of the
/// three fixed item pairs at indices 3 to 8 are read. All three pairs are always parsed, so unused
/// slots still need a parsable integer.
/// </summary>
public class JSCSuperGrowthFundCfg : JsCfgBase
{
    public int id;
    public int needlv;
    public int Item_Count;
    public int Item1_Id;
    public int Item1_Num;
    public int Item2_Id;
    public int Item2_Num;
    public int Item3_Id;
    public int Item3_Num;
    public int Show_getprice;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        needlv = int.Parse(_info[pos++]);
        Item_Count = int.Parse(_info[pos++]);
        Item1_Id = int.Parse(_info[pos++]);
        Item1_Num = int.Parse(_info[pos++]);
        Item2_Id = int.Parse(_info[pos++]);
        Item2_Num = int.Parse(_info[pos++]);
        Item3_Id = int.Parse(_info[pos++]);
        Item3_Num = int.Parse(_info[pos++]);
        Show_getprice = int.Parse(_info[pos++]);
    }
}

/// <summary>
/// Reads 26 cells, indices 0 to 25, mostly text. skillid, upnumber, endskillid, skillsection,
/// skillreducetime and skillgrade stay as raw strings, while the timing and damage values are
/// floats parsed with the invariant culture.
/// </summary>
public class JSCSuperskillCfg : JsCfgBase
{
    public int id;
    public string name;
    public string icon;
    public string btnicon;
    public string flashicon;
    public string rageres;
    public string btnres;
    public int type;
    public string skillid;
    public string upnumber;
    public float endskilltime;
    public string endskillid;
    public string captainendskillid;
    public bool ui_mask;
    public string ui_effectid;
    public float timeA;
    public float damageA;
    public float timeB;
    public float damageB;
    public string skillsection;
    public string skillreducetime;
    public string skillgrade;
    public float skillonetime;
    public float leasttime;
    public float hidetime;
    public string superskill_prompt;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        name = _info[pos++];
        icon = _info[pos++];
        btnicon = _info[pos++];
        flashicon = _info[pos++];
        rageres = _info[pos++];
        btnres = _info[pos++];
        type = int.Parse(_info[pos++]);
        skillid = _info[pos++];
        upnumber = _info[pos++];
        endskilltime = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        endskillid = _info[pos++];
        captainendskillid = _info[pos++];
        // ui_mask at index 13 is the only bool cell in this file. bool.Parse accepts True or False
        // in any letter case with surrounding whitespace, but a cell of 1 or 0 throws
        // FormatException.
        ui_mask = bool.Parse(_info[pos++]);
        ui_effectid = _info[pos++];
        // timeA, damageA, timeB and damageB fill indices 15 to 18 as two time/value pairs, read in
        // that order.
        timeA = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        damageA = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        timeB = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        damageB = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        skillsection = _info[pos++];
        skillreducetime = _info[pos++];
        skillgrade = _info[pos++];
        // skillonetime, leasttime and hidetime are indices 22 to 24; the superskill_prompt text
        // after them closes the row at 25.
        skillonetime = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        leasttime = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        hidetime = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        superskill_prompt = _info[pos++];
    }
}

/// <summary>
/// Twelve integer cells: id, need_goldNum, activityID, rewardNum, then four reward/num pairs at
/// indices 4 to 11. rewardNum does not limit how many pairs are read.
/// </summary>
public class JSCSuperDailySignCfg : JsCfgBase
{
    public int id;
    public int need_goldNum;
    public int activityID;
    public int rewardNum;
    public int reward1;
    public int num1;
    public int reward2;
    public int num2;
    public int reward3;
    public int num3;
    public int reward4;
    public int num4;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        need_goldNum = int.Parse(_info[pos++]);
        activityID = int.Parse(_info[pos++]);
        rewardNum = int.Parse(_info[pos++]);
        reward1 = int.Parse(_info[pos++]);
        num1 = int.Parse(_info[pos++]);
        reward2 = int.Parse(_info[pos++]);
        num2 = int.Parse(_info[pos++]);
        reward3 = int.Parse(_info[pos++]);
        num3 = int.Parse(_info[pos++]);
        reward4 = int.Parse(_info[pos++]);
        num4 = int.Parse(_info[pos++]);
    }
}

/// <summary>
/// Reads 18 cells. The six item/rate pairs at indices 2 to 13 are all kept as text, so Init does
/// not parse the rates, and the four trailing integers sit at 14 to 17.
/// </summary>
public class JSCSuperZhaomuCfg : JsCfgBase
{
    public int id;
    public int num;
    public string item1;
    public string rate1;
    public string item2;
    public string rate2;
    public string item3;
    public string rate3;
    public string item4;
    public string rate4;
    public string item5;
    public string rate5;
    public string item6;
    public string rate6;
    public int activity_id;
    public int hot_hero;
    public int hot_hero2;
    public int times;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        num = int.Parse(_info[pos++]);
        item1 = _info[pos++];
        rate1 = _info[pos++];
        item2 = _info[pos++];
        rate2 = _info[pos++];
        item3 = _info[pos++];
        rate3 = _info[pos++];
        item4 = _info[pos++];
        rate4 = _info[pos++];
        item5 = _info[pos++];
        rate5 = _info[pos++];
        item6 = _info[pos++];
        rate6 = _info[pos++];
        activity_id = int.Parse(_info[pos++]);
        hot_hero = int.Parse(_info[pos++]);
        hot_hero2 = int.Parse(_info[pos++]);
        times = int.Parse(_info[pos++]);
    }
}

/// <summary>
/// Four cells, and only id is numeric. order is kept as text rather than a number, so compared as
/// strings a value of 10 orders before 9.
/// </summary>
public class JSCTaixuTipCfg : JsCfgBase
{
    public int id;
    public string order;
    public string des;
    public string image;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        order = _info[pos++];
        des = _info[pos++];
        image = _info[pos++];
    }
}

/// <summary>
/// Two cells, an integer id at index 0 and the text at index 1 copied as is; the layout matches
/// JSCTextStringCfg, but the two are separate types.
/// </summary>
public class JSCTextDescriptionCfg : JsCfgBase
{
    public int id;
    public string value;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        value = _info[pos++];
    }
}

/// <summary>
/// Same two-cell layout, id then value; anything after index 1 is ignored.
/// </summary>
public class JSCTextStringCfg : JsCfgBase
{
    public int id;
    public string value;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        value = _info[pos++];
    }
}

/// <summary>
/// Five cells: the integers id and type, two text cells at 2 and 3, then function_id at index 4.
/// </summary>
public class JSCTopCfg : JsCfgBase
{
    public int id;
    public int type;
    public string name;
    public string itemName;
    public int function_id;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        type = int.Parse(_info[pos++]);
        name = _info[pos++];
        itemName = _info[pos++];
        function_id = int.Parse(_info[pos++]);
    }
}

/// <summary>
/// Four integer cells in the order id, SingleRecharge, Rebate, ItemID; Rebate is stored as read and
/// is not derived from SingleRecharge.
/// </summary>
public class JSCTotalRebateCfg : JsCfgBase
{
    public int id;
    public int SingleRecharge;
    public int Rebate;
    public int ItemID;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        SingleRecharge = int.Parse(_info[pos++]);
        Rebate = int.Parse(_info[pos++]);
        ItemID = int.Parse(_info[pos++]);
    }
}

/// <summary>
/// Nine cells. armoryid here is text at index 6, whereas JSCTotemArmoryCfg reads a field of the
/// same name as an integer, so matching the two needs a conversion.
/// </summary>
public class JSCTotemCfg : JsCfgBase
{
    public int id;
    public int totemsuit;
    public string totemname;
    public int totemquality;
    public int totemsuitnum;
    public int max_level;
    public string armoryid;
    public string icon;
    public string bg_pic;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        totemsuit = int.Parse(_info[pos++]);
        totemname = _info[pos++];
        totemquality = int.Parse(_info[pos++]);
        totemsuitnum = int.Parse(_info[pos++]);
        max_level = int.Parse(_info[pos++]);
        armoryid = _info[pos++];
        icon = _info[pos++];
        bg_pic = _info[pos++];
    }
}

/// <summary>
/// Nine cells, all integers except armoryname at index 2; relate_totem and relate_itemid are stored
/// as plain numbers at 4 and 5.
/// </summary>
public class JSCTotemArmoryCfg : JsCfgBase
{
    public int id;
    public int armoryid;
    public string armoryname;
    public int armoryquality;
    public int relate_totem;
    public int relate_itemid;
    public int max_level;
    public int resolve_itemid;
    public int resolve_itemnum;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        armoryid = int.Parse(_info[pos++]);
        armoryname = _info[pos++];
        armoryquality = int.Parse(_info[pos++]);
        relate_totem = int.Parse(_info[pos++]);
        relate_itemid = int.Parse(_info[pos++]);
        max_level = int.Parse(_info[pos++]);
        resolve_itemid = int.Parse(_info[pos++]);
        resolve_itemnum = int.Parse(_info[pos++]);
    }
}

/// <summary>
/// Seventeen integer cells: id, armoryid, armorylevel and costNum, three itemID/itemNum pairs at 4
/// to 9, two type/value properties at 10 to 13, and a third property with an extra target cell at
/// 14 to 16.
/// </summary>
public class JSCTotemArmoryUpgradeCfg : JsCfgBase
{
    public int id;
    public int armoryid;
    public int armorylevel;
    public int costNum;
    public int itemID1;
    public int itemNum1;
    public int itemID2;
    public int itemNum2;
    public int itemID3;
    public int itemNum3;
    public int property1_type;
    public int property1_value;
    public int property2_type;
    public int property2_value;
    /// <summary>
    /// property3 takes three cells, with target read before type and value, so from here the layout
    /// differs from the first two properties.
    /// </summary>
    public int property3_target;
    public int property3_type;
    public int property3_value;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        armoryid = int.Parse(_info[pos++]);
        armorylevel = int.Parse(_info[pos++]);
        costNum = int.Parse(_info[pos++]);
        itemID1 = int.Parse(_info[pos++]);
        itemNum1 = int.Parse(_info[pos++]);
        itemID2 = int.Parse(_info[pos++]);
        itemNum2 = int.Parse(_info[pos++]);
        itemID3 = int.Parse(_info[pos++]);
        itemNum3 = int.Parse(_info[pos++]);
        property1_type = int.Parse(_info[pos++]);
        property1_value = int.Parse(_info[pos++]);
        property2_type = int.Parse(_info[pos++]);
        property2_value = int.Parse(_info[pos++]);
        property3_target = int.Parse(_info[pos++]);
        property3_type = int.Parse(_info[pos++]);
        property3_value = int.Parse(_info[pos++]);
    }
}

/// <summary>
/// Reads 35 cells, indices 0 to 34, the longest row in this file. Every cell is an integer except
/// show_add_type at index 32.
/// </summary>
public class JSCTotemUpgradeCfg : JsCfgBase
{
    public int id;
    public int totemsuit;
    public int totemlevel;
    public int totemup_armorylv;
    public int costNum;
    /// <summary>
    /// Three cost item pairs at indices 5 to 10 follow costNum at 4; costNum does not skip any of
    /// them.
    /// </summary>
    public int itemID1;
    public int itemNum1;
    public int itemID2;
    public int itemNum2;
    public int itemID3;
    public int itemNum3;
    public int totem_atk;
    public int totem_phydef;
    public int totem_magdef;
    public int totem_hp;
    public int totem_atk_add;
    public int totem_phydef_add;
    public int totem_magdef_add;
    public int totem_hp_add;
    public int extra_type;
    public int extra_atk;
    public int extra_phydef;
    public int extra_magdef;
    public int extra_hp;
    public int extra_cti;
    public int extra_dodge;
    public int extra_block;
    public int extra_burst;
    public int extra_toughness;
    public int extra_hit;
    public int extra_truedam;
    public int self_add;
    public string show_add_type;
    public int show_add_Nom;
    public int show_add_Per;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        totemsuit = int.Parse(_info[pos++]);
        totemlevel = int.Parse(_info[pos++]);
        totemup_armorylv = int.Parse(_info[pos++]);
        costNum = int.Parse(_info[pos++]);
        itemID1 = int.Parse(_info[pos++]);
        itemNum1 = int.Parse(_info[pos++]);
        itemID2 = int.Parse(_info[pos++]);
        itemNum2 = int.Parse(_info[pos++]);
        itemID3 = int.Parse(_info[pos++]);
        itemNum3 = int.Parse(_info[pos++]);
        // The base stats at 11 to 14 and their _add counterparts at 15 to 18 are separate columns;
        // Init adds nothing together.
        totem_atk = int.Parse(_info[pos++]);
        totem_phydef = int.Parse(_info[pos++]);
        totem_magdef = int.Parse(_info[pos++]);
        totem_hp = int.Parse(_info[pos++]);
        totem_atk_add = int.Parse(_info[pos++]);
        totem_phydef_add = int.Parse(_info[pos++]);
        totem_magdef_add = int.Parse(_info[pos++]);
        totem_hp_add = int.Parse(_info[pos++]);
        // extra_type at 19 is followed by eleven extra_ stat columns at 20 to 30, and all are read
        // whatever extra_type holds.
        extra_type = int.Parse(_info[pos++]);
        extra_atk = int.Parse(_info[pos++]);
        extra_phydef = int.Parse(_info[pos++]);
        extra_magdef = int.Parse(_info[pos++]);
        extra_hp = int.Parse(_info[pos++]);
        extra_cti = int.Parse(_info[pos++]);
        extra_dodge = int.Parse(_info[pos++]);
        extra_block = int.Parse(_info[pos++]);
        extra_burst = int.Parse(_info[pos++]);
        extra_toughness = int.Parse(_info[pos++]);
        extra_hit = int.Parse(_info[pos++]);
        extra_truedam = int.Parse(_info[pos++]);
        self_add = int.Parse(_info[pos++]);
        // show_add_type at 32 is text, between the integer self_add at 31 and the integers
        // show_add_Nom and show_add_Per at 33 and 34.
        show_add_type = _info[pos++];
        show_add_Nom = int.Parse(_info[pos++]);
        show_add_Per = int.Parse(_info[pos++]);
    }
}

/// <summary>
/// Twelve cells. towerbox at index 4 is text, while towerbox1 to towerbox3 at 6 to 8 are integers,
/// and buff_icon at 10 is the other text cell.
/// </summary>
public class JSCTowerCfg : JsCfgBase
{
    public int id;
    public int tower_group1;
    public int tower_group2;
    public int tower_group3;
    public string towerbox;
    public int towerbox_number;
    public int towerbox1;
    public int towerbox2;
    public int towerbox3;
    public int next_page;
    public string buff_icon;
    public int page_num;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        tower_group1 = int.Parse(_info[pos++]);
        tower_group2 = int.Parse(_info[pos++]);
        tower_group3 = int.Parse(_info[pos++]);
        towerbox = _info[pos++];
        towerbox_number = int.Parse(_info[pos++]);
        towerbox1 = int.Parse(_info[pos++]);
        towerbox2 = int.Parse(_info[pos++]);
        towerbox3 = int.Parse(_info[pos++]);
        next_page = int.Parse(_info[pos++]);
        buff_icon = _info[pos++];
        page_num = int.Parse(_info[pos++]);
    }
}

/// <summary>
/// Ten cells: reward_number at 1, three integer reward/count pairs at 2 to 7, a text reward column
/// at 8 and star at 9.
/// </summary>
public class JSCTowerboxCfg : JsCfgBase
{
    public int id;
    public int reward_number;
    public int reward1;
    public int reward_number1;
    public int reward2;
    public int reward_number2;
    public int reward3;
    public int reward_number3;
    public string reward;
    public int star;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        reward_number = int.Parse(_info[pos++]);
        reward1 = int.Parse(_info[pos++]);
        reward_number1 = int.Parse(_info[pos++]);
        reward2 = int.Parse(_info[pos++]);
        reward_number2 = int.Parse(_info[pos++]);
        reward3 = int.Parse(_info[pos++]);
        reward_number3 = int.Parse(_info[pos++]);
        reward = _info[pos++];
        star = int.Parse(_info[pos++]);
    }
}

/// <summary>
/// Thirteen cells. Two buff groups, each a text name with a value and a fixed_value, fill 3 to 8,
/// followed by cost, level, sequence and vip_buff at 9 to 12.
/// </summary>
public class JSCTowerbuffCfg : JsCfgBase
{
    public int id;
    public string buff_name;
    public string icon;
    public string buff1;
    public int value1;
    public int fixed_value1;
    public string buff2;
    public int value2;
    public int fixed_value2;
    public int cost;
    public int level;
    public int sequence;
    public int vip_buff;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        buff_name = _info[pos++];
        icon = _info[pos++];
        buff1 = _info[pos++];
        value1 = int.Parse(_info[pos++]);
        fixed_value1 = int.Parse(_info[pos++]);
        buff2 = _info[pos++];
        value2 = int.Parse(_info[pos++]);
        fixed_value2 = int.Parse(_info[pos++]);
        cost = int.Parse(_info[pos++]);
        level = int.Parse(_info[pos++]);
        sequence = int.Parse(_info[pos++]);
        vip_buff = int.Parse(_info[pos++]);
    }
}

/// <summary>
/// Nine cells: three integers, three float multipliers at 3 to 5, then three integer rates at 6 to
/// 8. multivalue_n and multirate_n share a suffix but sit three columns apart.
/// </summary>
public class JSCTowermultipleCfg : JsCfgBase
{
    public int id;
    public int exploit;
    public int gold;
    public float multivalue_1;
    public float multivalue_2;
    public float multivalue_3;
    public int multirate_1;
    public int multirate_2;
    public int multirate_3;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        exploit = int.Parse(_info[pos++]);
        gold = int.Parse(_info[pos++]);
        // The multipliers use float.Parse and share its invariant culture.
        multivalue_1 = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        multivalue_2 = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        multivalue_3 = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        // The rates are integers even though they pair with float multipliers, so a cell like 0.5
        // in a rate column throws FormatException.
        multirate_1 = int.Parse(_info[pos++]);
        multirate_2 = int.Parse(_info[pos++]);
        multirate_3 = int.Parse(_info[pos++]);
    }
}

public class JSCTowerCostCfg : JsCfgBase
{
    public int id;
    public int num;
    public int tower_reset;
    public int tower_box;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        num = int.Parse(_info[pos++]);
        tower_reset = int.Parse(_info[pos++]);
        tower_box = int.Parse(_info[pos++]);
    }
}

/// <summary>
/// Seventeen cells with a float size at index 2. Three checkpoint groups follow at 3 to 11, each an
/// integer, an icon text and an integer multiple.
/// </summary>
public class JSCTowerGroupCfg : JsCfgBase
{
    public int id;
    public string icon;
    public float size;
    public int Checkpoint1;
    public string icon_1;
    public int multiple1;
    public int Checkpoint2;
    public string icon_2;
    public int multiple2;
    public int Checkpoint3;
    public string icon_3;
    public int multiple3;
    public int next_group;
    public string description;
    public int belong;
    public int storey;
    public string offsetRob;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        icon = _info[pos++];
        // size is a float, parsed with the invariant culture.
        size = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        Checkpoint1 = int.Parse(_info[pos++]);
        icon_1 = _info[pos++];
        multiple1 = int.Parse(_info[pos++]);
        Checkpoint2 = int.Parse(_info[pos++]);
        icon_2 = _info[pos++];
        multiple2 = int.Parse(_info[pos++]);
        Checkpoint3 = int.Parse(_info[pos++]);
        icon_3 = _info[pos++];
        multiple3 = int.Parse(_info[pos++]);
        next_group = int.Parse(_info[pos++]);
        description = _info[pos++];
        belong = int.Parse(_info[pos++]);
        storey = int.Parse(_info[pos++]);
        // offsetRob at index 16 closes the row and is kept as text; Init does not split it into
        // numbers.
        offsetRob = _info[pos++];
    }
}

/// <summary>
/// Eighteen cells. Two attribute groups of a text name, value and per fill 3 to 8, two cost groups
/// of item, cost and allcost fill 9 to 14, then costgold, allcostgold and convertItemID sit at 15
/// to 17.
/// </summary>
public class JSCTreasuresRefine2Cfg : JsCfgBase
{
    public int id;
    public int lv;
    public int item_id;
    public string attribute_1;
    public int value_1;
    public int per_1;
    public string attribute_2;
    public int value_2;
    public int per_2;
    public int costitem_1;
    public int cost_1;
    public int allcost_1;
    public int costitem_2;
    public int cost_2;
    public int allcost_2;
    public int costgold;
    public int allcostgold;
    public int convertItemID;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        lv = int.Parse(_info[pos++]);
        item_id = int.Parse(_info[pos++]);
        attribute_1 = _info[pos++];
        value_1 = int.Parse(_info[pos++]);
        per_1 = int.Parse(_info[pos++]);
        attribute_2 = _info[pos++];
        value_2 = int.Parse(_info[pos++]);
        per_2 = int.Parse(_info[pos++]);
        costitem_1 = int.Parse(_info[pos++]);
        cost_1 = int.Parse(_info[pos++]);
        allcost_1 = int.Parse(_info[pos++]);
        costitem_2 = int.Parse(_info[pos++]);
        cost_2 = int.Parse(_info[pos++]);
        allcost_2 = int.Parse(_info[pos++]);
        costgold = int.Parse(_info[pos++]);
        allcostgold = int.Parse(_info[pos++]);
        convertItemID = int.Parse(_info[pos++]);
    }
}

/// <summary>
/// Twenty-four cells. convertNum at 11 is read next to four fixed convertItemID/convertValue pairs
/// at 12 to 19, all parsed whatever convertNum holds. The last two cells, costitem_1 and
/// costitemValue_1, stay as text.
/// </summary>
public class JSCTreasuresUpgrade2Cfg : JsCfgBase
{
    public int id;
    public int item_id;
    public int item_level;
    public string attribute_1;
    public int value_up_1;
    public int attribute_percent_1;
    public string attribute_2;
    public int value_up_2;
    public int attribute_percent_2;
    public int awakenLevel;
    public int costGold;
    public int convertNum;
    public int convertItemID_1;
    public int convertValue_1;
    public int convertItemID_2;
    public int convertValue_2;
    public int convertItemID_3;
    public int convertValue_3;
    public int convertItemID_4;
    public int convertValue_4;
    public int cost;
    public int allcost;
    public string costitem_1;
    public string costitemValue_1;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        item_id = int.Parse(_info[pos++]);
        item_level = int.Parse(_info[pos++]);
        attribute_1 = _info[pos++];
        value_up_1 = int.Parse(_info[pos++]);
        attribute_percent_1 = int.Parse(_info[pos++]);
        attribute_2 = _info[pos++];
        value_up_2 = int.Parse(_info[pos++]);
        attribute_percent_2 = int.Parse(_info[pos++]);
        awakenLevel = int.Parse(_info[pos++]);
        costGold = int.Parse(_info[pos++]);
        convertNum = int.Parse(_info[pos++]);
        convertItemID_1 = int.Parse(_info[pos++]);
        convertValue_1 = int.Parse(_info[pos++]);
        convertItemID_2 = int.Parse(_info[pos++]);
        convertValue_2 = int.Parse(_info[pos++]);
        convertItemID_3 = int.Parse(_info[pos++]);
        convertValue_3 = int.Parse(_info[pos++]);
        convertItemID_4 = int.Parse(_info[pos++]);
        convertValue_4 = int.Parse(_info[pos++]);
        cost = int.Parse(_info[pos++]);
        allcost = int.Parse(_info[pos++]);
        // costitemValue_1 is text even though its neighbours cost and allcost are integers, so a
        // non-numeric value there loads without error.
        costitem_1 = _info[pos++];
        costitemValue_1 = _info[pos++];
    }
}

/// <summary>
/// Nine cells: six integers in the order given, then drop_show at 6 and rule_show at 8 as text
/// around the integer goodID at 7.
/// </summary>
public class JSCTrialCfg : JsCfgBase
{
    public int id;
    public int trialTimes;
    public int maxLayer;
    public int firstChapterID;
    public int recoverTimes;
    public int maxRecoverTimes;
    public string drop_show;
    public int goodID;
    public string rule_show;

    public override void Init(string[] _info)
    {
        Int32 pos = 0;
        id = int.Parse(_info[pos++]);
        trialTimes = int.Parse(_info[pos++]);
        maxLayer = int.Parse(_info[pos++]);
        firstChapterID = int.Parse(_info[pos++]);
        recoverTimes = int.Parse(_info[pos++]);
        maxRecoverTimes = int.Parse(_info[pos++]);
        drop_show = _info[pos++];
        goodID = int.Parse(_info[pos++]);
        // rule_show is the final cell at index 8, so a row needs at least nine entries to load.
        rule_show = _info[pos++];
    }
}
