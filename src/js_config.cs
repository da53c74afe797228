/*
 * Defines row classes for tabular configuration, each a subclass of JsCfgBase. Each class's Init
 * override turns one row, given as an array of string cells, into typed public fields. Every Init
 * walks the array with a local index i that starts at 0 and advances after each read, so the n-th
 * assignment consumes cell n and the order of assignments is the column contract. Integer cells go
 * through int.Parse, decimal cells through float.Parse with the invariant culture, the monster
 * row's flag cells through bool.Parse, and text cells are stored as given. A row shorter than its
 * Init expects throws IndexOutOfRangeException, cells past the last read are ignored, and a
 * malformed number throws from its parse call after the earlier fields have already been assigned.
 */
using System.Globalization;
/// <summary>
/// One row of 42 integer cells: the three identifier columns, then rate_1 to rate_28, then eleven
/// total_ columns. The total_ suffixes run 10 to 28 in steps of two with an extra 15, so they are
/// not a regular sequence to loop over.
/// </summary>
public class JSCLuckyRateCfg : JsCfgBase
{
    public int id;
    public int luckyID;//引用LuckyStart.xlsx的id
    public int rateID;//对应LuckyRate表的ID
    public int rate_1;//作用如前一张表
    public int rate_2;
    public int rate_3;
    public int rate_4;
    public int rate_5;
    public int rate_6;
    public int rate_7;
    public int rate_8;
    public int rate_9;
    public int rate_10;
    public int rate_11;
    public int rate_12;
    public int rate_13;
    public int rate_14;
    public int rate_15;
    public int rate_16;
    public int rate_17;
    public int rate_18;
    public int rate_19;
    public int rate_20;
    public int rate_21;
    public int rate_22;
    public int rate_23;
    public int rate_24;
    public int rate_25;
    public int rate_26;
    public int rate_27;
    public int rate_28;
    public int total_10;
    public int total_12;
    public int total_14;
    public int total_15;
    public int total_16;
    public int total_18;
    public int total_20;
    public int total_22;
    public int total_24;
    public int total_26;
    public int total_28;

    /// <summary>
    /// Cell indices follow declaration order: id is 0, luckyID 1, rateID 2, rate_1 to rate_28 are 3
    /// to 30, and total_10 to total_28 are 31 to 41. A row therefore needs at least 42 cells.
    /// Adding a rate column in the sheet moves every total_ read by one unless a matching line is
    /// inserted here.
    /// </summary>
    public override void Init(string[] _info)
    { 
        // i is the single cursor for every read below. The post-increment hands the current index
        // to _info and then advances, so the first read uses cell 0 and each later read uses the
        // next cell.
        int i = 0;
        // int.Parse without a culture argument uses the current culture's integer format. A
        // leading sign is accepted, so "-1" gives -1. An empty cell or one with a thousands
        // separator, such as "1,000", throws FormatException. A value outside the Int32 range
        // throws OverflowException.
        id = int.Parse(_info[i++]);
        luckyID = int.Parse(_info[i++]);
        rateID = int.Parse(_info[i++]);
        rate_1 = int.Parse(_info[i++]);
        rate_2 = int.Parse(_info[i++]);
        rate_3 = int.Parse(_info[i++]);
        rate_4 = int.Parse(_info[i++]);
        rate_5 = int.Parse(_info[i++]);
        rate_6 = int.Parse(_info[i++]);
        rate_7 = int.Parse(_info[i++]);
        rate_8 = int.Parse(_info[i++]);
        rate_9 = int.Parse(_info[i++]);
        rate_10 = int.Parse(_info[i++]);
        rate_11 = int.Parse(_info[i++]);
        rate_12 = int.Parse(_info[i++]);
        rate_13 = int.Parse(_info[i++]);
        rate_14 = int.Parse(_info[i++]);
        rate_15 = int.Parse(_info[i++]);
        rate_16 = int.Parse(_info[i++]);
        rate_17 = int.Parse(_info[i++]);
        rate_18 = int.Parse(_info[i++]);
        rate_19 = int.Parse(_info[i++]);
        rate_20 = int.Parse(_info[i++]);
        rate_21 = int.Parse(_info[i++]);
        rate_22 = int.Parse(_info[i++]);
        rate_23 = int.Parse(_info[i++]);
        rate_24 = int.Parse(_info[i++]);
        rate_25 = int.Parse(_info[i++]);
        rate_26 = int.Parse(_info[i++]);
        rate_27 = int.Parse(_info[i++]);
        // rate_28 is cell 30. The next read, total_10, takes cell 31.
        rate_28 = int.Parse(_info[i++]);
        total_10 = int.Parse(_info[i++]);
        total_12 = int.Parse(_info[i++]);
        total_14 = int.Parse(_info[i++]);
        total_15 = int.Parse(_info[i++]);
        total_16 = int.Parse(_info[i++]);
        total_18 = int.Parse(_info[i++]);
        total_20 = int.Parse(_info[i++]);
        total_22 = int.Parse(_info[i++]);
        total_24 = int.Parse(_info[i++]);
        total_26 = int.Parse(_info[i++]);
        // total_28 is the last read at cell 41. Anything after it in the row is never looked at.
        total_28 = int.Parse(_info[i++]);
    }
}
/// <summary>
/// One treasure row of eight integer cells. Init accepts any integer for type, including codes that
/// are not listed, such as 4. It does not compare showRate, hotItem or broadcast against any range.
/// </summary>
public class JSCLuckyTreasureCfg : JsCfgBase
{
    public int id;
    public int type;//0为金币，1为道具，2为神器,3为材料,5为虚拟道具
    public int itemId;
    public int itemNum;
    public int showRate;
    public int hotItem;
    public int broadcast;
    public int activityID;

    /// <summary>
    /// The reads run id 0, type 1, itemId 2, itemNum 3, showRate 4, hotItem 5, broadcast 6 and
    /// activityID 7. A row needs at least eight cells.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        type = int.Parse(_info[i++]);
        itemId = int.Parse(_info[i++]);
        itemNum = int.Parse(_info[i++]);
        showRate = int.Parse(_info[i++]);
        hotItem = int.Parse(_info[i++]);
        broadcast = int.Parse(_info[i++]);
        activityID = int.Parse(_info[i++]);
    }
}
/// <summary>
/// Holds up to three reward type and weight pairs in fixed slots. rewardTypeNum is only parsed as a
/// number, and Init reads all three pairs whatever its value. So a row with rewardTypeNum 1 still
/// needs cells for rewardType2, rate2, rewardType3 and rate3, even if they hold zeros.
/// </summary>
public class JSCLuckyTreasureRateCfg : JsCfgBase
{
    public int id;
    public int cardNum;//一次幸运夺宝开启的卡牌数量
    public int needItemID;//开出专属需要材料的ID
    public int itemNum;//开出专属需要材料的数量
    public int rewardTypeNum;//幸运夺宝奖励类型的数量（可以理解为所有奖励在几个类型里）1至3种
    public int rewardType1;//第一类奖励类型ID
    public int rate1;//第一类奖励的概率基点
    public int rewardType2;//第二类奖励
    public int rate2;
    public int rewardType3;//第三类奖励
    public int rate3;
    public int activityId;

    /// <summary>
    /// Reads 12 cells. Index 4 is rewardTypeNum, indices 5 to 10 are the three type and rate pairs
    /// in order, and index 11 is activityId. Moving a pair in the sheet therefore shifts activityId
    /// as well.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        cardNum = int.Parse(_info[i++]);
        needItemID = int.Parse(_info[i++]);
        itemNum = int.Parse(_info[i++]);
        rewardTypeNum = int.Parse(_info[i++]);
        rewardType1 = int.Parse(_info[i++]);
        rate1 = int.Parse(_info[i++]);
        rewardType2 = int.Parse(_info[i++]);
        rate2 = int.Parse(_info[i++]);
        rewardType3 = int.Parse(_info[i++]);
        rate3 = int.Parse(_info[i++]);
        activityId = int.Parse(_info[i++]);
    }
}
/// <summary>
/// Two fixed item slots follow rewardNum. As in the other reward rows, the count is not compared
/// with the slots, so both itemId and itemNum pairs are parsed on every row.
/// </summary>
public class JSCLuckyTreasureRewardCfg : JsCfgBase
{
    public int id;
    public int needItemID;//神器幸运值对应的需要幸运符的ID
    public int needItemNum;//需要幸运符的数量
    public int rewardLevelNum;//幸运值奖励的等级数量
    public int rewardLevel;//等级1对应的幸运值数量
    public int rewardNum;//幸运值奖励里的奖励数量
    public int itemId1;//奖励物品ID1
    public int itemNum1;
    public int itemId2;
    public int itemNum2;
    public int activityId;

    /// <summary>
    /// Reads 11 cells: id, then needItemID and needItemNum at 1 and 2, the level fields at 3 and 4,
    /// rewardNum at 5, the two item pairs at 6 to 9, and activityId at 10.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        needItemID = int.Parse(_info[i++]);
        needItemNum = int.Parse(_info[i++]);
        rewardLevelNum = int.Parse(_info[i++]);
        rewardLevel = int.Parse(_info[i++]);
        rewardNum = int.Parse(_info[i++]);
        itemId1 = int.Parse(_info[i++]);
        itemNum1 = int.Parse(_info[i++]);
        itemId2 = int.Parse(_info[i++]);
        itemNum2 = int.Parse(_info[i++]);
        activityId = int.Parse(_info[i++]);
    }
}
/// <summary>
/// A mail template row that mixes text and integer cells. Three item slots follow rewardNum, and
/// all of them are parsed whatever rewardNum says.
/// </summary>
public class JSCMailCfg : JsCfgBase
{
    public int id;
    public string title;//邮件标题
    public string des;//邮件的功能描述
    public int rewardNum;//邮件奖励里的物品数量
    public int itemID_1;//邮件道具静态id
    public int itemNum_1;//邮件道具数量
    public int itemID_2;//邮件道具静态id
    public int itemNum_2;//邮件道具数量
    public int itemID_3;//邮件道具静态id
    public int itemNum_3;//邮件道具数量
    public string sendName;//邮件发送人的名字
    public int mail_type;//邮件的类型标志，可以在游戏内根据它做不同的处理
    /// <summary>
    /// Init stores this cell unsplit and unconverted, so any structure inside the text is not
    /// checked at load time.
    /// </summary>
    public string parameter;//比较常见的就是奖励类型tab，比如GM贝壳是1,这种有限类型的奖励都可以用这个做校验

    /// <summary>
    /// Reads 13 cells. title (1), des (2), sendName (10) and parameter (12) are taken as they are,
    /// so an empty text cell yields an empty string. An empty integer cell, such as itemID_3 at 8,
    /// throws FormatException and stops the load of this row.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        title = _info[i++];
        des = _info[i++];
        rewardNum = int.Parse(_info[i++]);
        itemID_1 = int.Parse(_info[i++]);
        itemNum_1 = int.Parse(_info[i++]);
        itemID_2 = int.Parse(_info[i++]);
        itemNum_2 = int.Parse(_info[i++]);
        itemID_3 = int.Parse(_info[i++]);
        itemNum_3 = int.Parse(_info[i++]);
        sendName = _info[i++];
        mail_type = int.Parse(_info[i++]);
        parameter = _info[i++];
    }
}
/// <summary>
/// Four integer cells read at indices 0 to 3: id, two item ids and an activity id.
/// </summary>
public class JSCMoneytreeCfg : JsCfgBase
{
    public int id;
    public int itemID1;
    public int itemID2;
    public int activityID;

    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        itemID1 = int.Parse(_info[i++]);
        itemID2 = int.Parse(_info[i++]);
        activityID = int.Parse(_info[i++]);
    }
}
/// <summary>
/// An exchange row with seven integer cells followed by one text cell.
/// </summary>
public class JSCMoneytreeExchangeCfg : JsCfgBase
{
    public int id;
    public int itemID;
    public int itemNum;
    public int needItemID;
    public int needItemNum;
    public int exchangeTimes;
    public int activityID;
    public string Des;

    /// <summary>
    /// All seven integer cells, from id at 0 to activityID at 6, must parse before Des is reached.
    /// Des at index 7 is kept as raw text.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        itemID = int.Parse(_info[i++]);
        itemNum = int.Parse(_info[i++]);
        needItemID = int.Parse(_info[i++]);
        needItemNum = int.Parse(_info[i++]);
        exchangeTimes = int.Parse(_info[i++]);
        activityID = int.Parse(_info[i++]);
        Des = _info[i++];
    }
}
/// <summary>
/// A stage reward row that mixes integers with two decimal UI coordinates. Three item slots follow
/// rewardNum and are always read.
/// </summary>
public class JSCMoneytreeRewardCfg : JsCfgBase
{
    public int id;
    public int needItem;//摇钱树每一阶段累积奖励需要的货币类型ID
    public int needItemNum;//基数，用累计收集货币来计算是否到达该阶段阈值，该阶段阈值=needItemNun+sum（id1~id-1）
    public int rewardNum;//该阶段奖励数量（这个表里继续有多少个物品id和数量配置）
    public int itemId1;//奖励物品ID
    public int itemNum1;
    public int itemId2;
    public int itemNum2;
    public int itemId3;
    public int itemNum3;
    public float uiPos_x;
    public float uiPos_y;
    public int activityId;

    /// <summary>
    /// Reads 13 cells: id through itemNum3 are integers at 0 to 9, uiPos_x and uiPos_y are decimals
    /// at 10 and 11, and activityId is an integer at 12.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        needItem = int.Parse(_info[i++]);
        needItemNum = int.Parse(_info[i++]);
        rewardNum = int.Parse(_info[i++]);
        itemId1 = int.Parse(_info[i++]);
        itemNum1 = int.Parse(_info[i++]);
        itemId2 = int.Parse(_info[i++]);
        itemNum2 = int.Parse(_info[i++]);
        itemId3 = int.Parse(_info[i++]);
        itemNum3 = int.Parse(_info[i++]);
        // The UI position columns are parsed as floats with the invariant culture, so a cell like
        // "0.5" does not depend on the decimal separator in use.
        uiPos_x = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        uiPos_y = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        // activityId comes after the coordinates, so the two float cells must be present for the
        // row to reach it.
        activityId = int.Parse(_info[i++]);
    }
}
/// <summary>
/// One monster row of 99 cells mixing integer, decimal, text and boolean columns. The *_growup
/// columns are floats, while the stat columns declared before them are integers.
/// </summary>
public class JSCMonstersCfg : JsCfgBase
{
    public int id;
    public string name;
    public string headicon;
    public int quatily;//死物无卡牌描述
    public int quatilyforshow;
    public string icon;
    public string bossshow;
    public int uiNamePos;//0左显示，1右显示
    public string largeIcon;
    public int isAim;//是否是npc
    public int elite;//是否是小怪 0小怪
    public int country;//国家id，0为中立
    public int sex;//1为男,0为女-1为无性别
    public int dutytype;//4物理攻击, 5物理防御 7治疗 1战士 2法师 6辅助 8坦克
    public int heromajor;//1.物攻 2.魔攻 3.物防 4.魔防 5.体防 6.物体防 7.物魔体防 8.输出 9.富裕 10HP
    public float scale;
    public float halfwidth;
    public float atkrange;
    public float movespeed;
    public int atktype;
    public int identity;//1 基础角色 2 魔头 3 宠物 4 怪物
    public int attack_nature;
    public int super_armor;//0：每次受击，5：强制硬直
    public int armor_recover_time;
    public int attack;
    public int phy_def;
    public int mag_def;
    public int hp;
    public int hitrate;
    public int dodge;
    public int destory;
    public int block;
    public int crit;
    public int crit_hurt;
    public int anticrit;
    public int damage_reflect;
    public int heal_bonus;
    public int damage_bonus;
    public int damage_reduce;
    public int real_damage;
    public int firm;
    public int pure;
    public int stubborn;
    public int star_level;
    public int anger_initial;
    public int anger_max;
    public int anger_growth;
    public int behurtanger;
    public int element;
    public float atkeffdelaytime;
    public int leader_skill;
    /// <summary>
    /// Kept as one text cell. Init does not split it into separate skill ids.
    /// </summary>
    public string skills;
    public int dropId;
    public int dropNum;
    public int dropNumratio;
    public string AIID;
    public float atkDis;
    public float viewDis;
    public float lucencyWait;
    public int islucency;
    public float lucencytime;
    public int atkedEff;
    public int elementEffect;
    public int appeareffect;//出生
    public int deatheffect;//正常死亡
    public int taixudeatheffect;//被吸入太虚镜
    public int reviveEffectId;
    public int skinID;
    public string storyID;
    public string resume;
    public float attack_growup;
    public float phydef_growup;
    public float magdef_growup;
    public float hp_growup;
    public float hitrate_growup;
    public float dodge_growup;
    public float destory_growup;
    public float block_growup;
    public float crit_growup;
    public float anticrit_growup;
    public float damage_bonus_growup;
    public float damage_reduce_growup;
    public float real_damage_growup;
    /// <summary>
    /// offsetPos and offsetRob are stored as text and not turned into vectors here, while
    /// offsetScale is parsed as a float.
    /// </summary>
    public string offsetPos;
    public string offsetRob;
    public float offsetScale;
    public int isTrue;//是否为真人
    public int ifattacked;//是否能被攻击
    public int ifeffects;//是否能产生硬直
    public float damageshowpos;
    public string rgb;
    public string showrgb;
    public float rim;
    public float findEnemyRange;//寻找敌人的范围
    /// <summary>
    /// bool.Parse accepts only "True" or "False", in any letter case and with surrounding
    /// whitespace allowed. A cell holding 0 or 1 throws FormatException, unlike the integer-coded
    /// flags such as isTrue or ifattacked.
    /// </summary>
    public bool isInFinish;//是否播受击完成以后再播受击声音
    public int initBehavior;//出生就执行的技能
    public bool isRuneffect;//是否是神器特效显示在左下
    public bool isInNum;//是否加图标
    public bool isHideSummon;//在大招镜头中是否隐藏

    /// <summary>
    /// Reads indices 0 to 98 in declaration order. A shifted cell throws only when it lands on a
    /// numeric or boolean field. Text that shifts into another text field, such as icon into
    /// bossshow, is accepted silently, so the column order needs checking whenever the sheet
    /// changes.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        name = _info[i++];
        headicon = _info[i++];
        quatily = int.Parse(_info[i++]);
        quatilyforshow = int.Parse(_info[i++]);
        icon = _info[i++];
        bossshow = _info[i++];
        uiNamePos = int.Parse(_info[i++]);
        largeIcon = _info[i++];
        isAim = int.Parse(_info[i++]);
        elite = int.Parse(_info[i++]);
        country = int.Parse(_info[i++]);
        sex = int.Parse(_info[i++]);
        dutytype = int.Parse(_info[i++]);
        heromajor = int.Parse(_info[i++]);
        // float.Parse is given the invariant culture, so a cell such as "1.5" reads the same on a
        // device whose culture uses a comma decimal separator.
        scale = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        halfwidth = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        atkrange = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        movespeed = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        // After the four decimal cells at 15 to 18, atktype at 19 starts a long run of integer
        // stats that ends at element, index 48.
        atktype = int.Parse(_info[i++]);
        identity = int.Parse(_info[i++]);
        attack_nature = int.Parse(_info[i++]);
        super_armor = int.Parse(_info[i++]);
        armor_recover_time = int.Parse(_info[i++]);
        attack = int.Parse(_info[i++]);
        phy_def = int.Parse(_info[i++]);
        mag_def = int.Parse(_info[i++]);
        hp = int.Parse(_info[i++]);
        hitrate = int.Parse(_info[i++]);
        dodge = int.Parse(_info[i++]);
        destory = int.Parse(_info[i++]);
        block = int.Parse(_info[i++]);
        crit = int.Parse(_info[i++]);
        crit_hurt = int.Parse(_info[i++]);
        anticrit = int.Parse(_info[i++]);
        damage_reflect = int.Parse(_info[i++]);
        heal_bonus = int.Parse(_info[i++]);
        damage_bonus = int.Parse(_info[i++]);
        damage_reduce = int.Parse(_info[i++]);
        real_damage = int.Parse(_info[i++]);
        firm = int.Parse(_info[i++]);
        pure = int.Parse(_info[i++]);
        stubborn = int.Parse(_info[i++]);
        star_level = int.Parse(_info[i++]);
        anger_initial = int.Parse(_info[i++]);
        anger_max = int.Parse(_info[i++]);
        anger_growth = int.Parse(_info[i++]);
        behurtanger = int.Parse(_info[i++]);
        element = int.Parse(_info[i++]);
        // atkeffdelaytime is cell 49. It is the only decimal between the integer stats and the
        // skill and drop columns.
        atkeffdelaytime = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        leader_skill = int.Parse(_info[i++]);
        skills = _info[i++];
        dropId = int.Parse(_info[i++]);
        dropNum = int.Parse(_info[i++]);
        dropNumratio = int.Parse(_info[i++]);
        // AIID is cell 55 and is stored as text, even though it sits among numeric columns.
        AIID = _info[i++];
        atkDis = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        viewDis = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        lucencyWait = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        islucency = int.Parse(_info[i++]);
        lucencytime = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        atkedEff = int.Parse(_info[i++]);
        elementEffect = int.Parse(_info[i++]);
        appeareffect = int.Parse(_info[i++]);
        deatheffect = int.Parse(_info[i++]);
        taixudeatheffect = int.Parse(_info[i++]);
        reviveEffectId = int.Parse(_info[i++]);
        skinID = int.Parse(_info[i++]);
        // storyID and resume are cells 68 and 69, both text. The thirteen decimal growth cells 70
        // to 82 follow them.
        storyID = _info[i++];
        resume = _info[i++];
        attack_growup = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        phydef_growup = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        magdef_growup = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        hp_growup = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        hitrate_growup = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        dodge_growup = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        destory_growup = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        block_growup = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        crit_growup = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        anticrit_growup = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        damage_bonus_growup = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        damage_reduce_growup = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        real_damage_growup = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        offsetPos = _info[i++];
        offsetRob = _info[i++];
        offsetScale = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        isTrue = int.Parse(_info[i++]);
        ifattacked = int.Parse(_info[i++]);
        ifeffects = int.Parse(_info[i++]);
        // damageshowpos (89), rim (92) and findEnemyRange (93) are decimals. rgb and showrgb
        // between them are kept as text and are not parsed into colour values.
        damageshowpos = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        rgb = _info[i++];
        showrgb = _info[i++];
        rim = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        findEnemyRange = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        // isInFinish at 94 is the first boolean cell. initBehavior at 95 is an integer placed
        // between booleans, so a "True" or "False" cell there throws.
        isInFinish = bool.Parse(_info[i++]);
        initBehavior = int.Parse(_info[i++]);
        isRuneffect = bool.Parse(_info[i++]);
        isInNum = bool.Parse(_info[i++]);
        // isHideSummon is cell 98, the last one read. A row needs at least 99 cells.
        isHideSummon = bool.Parse(_info[i++]);
    }
}
/// <summary>
/// level_max is declared and read before level_min, so the sheet must have the maximum column
/// first. Init stores both without checking that min is not above max.
/// </summary>
public class JSCNewFunctionWarningCfg : JsCfgBase
{
    public int id;
    public int function_id;//对应新功能开启一览表id
    public int level_max;//达到此等级，不再展示
    public int level_min;//达到此等级，展示
    public string icon;
    public string iconlittle;
    public string title_name;
    public string des_up;
    public string des_down;

    /// <summary>
    /// Reads nine cells: four integers at 0 to 3, then five text cells, icon to des_down, at 4 to
    /// 8.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        function_id = int.Parse(_info[i++]);
        level_max = int.Parse(_info[i++]);
        level_min = int.Parse(_info[i++]);
        icon = _info[i++];
        iconlittle = _info[i++];
        title_name = _info[i++];
        des_up = _info[i++];
        des_down = _info[i++];
    }
}
/// <summary>
/// A ranking reward row of 15 integer cells. min and max are stored as given, with no check that
/// min &lt;= max, and four fixed item slots follow rewardNum.
/// </summary>
public class JSCNewServerRankingCfg : JsCfgBase
{
    public int id;
    public int days;//开服第几天
    public int type;//1玩家登陆, 2钻石购买, 3绑定钻石购买, 4熔炉升星, 5提升星辰宝石, 6完成神器委托, 7完成海王神殿, 8横扫幻界, 9摇钱树, 10钻石抽卡_单抽, 11幸运夺宝, 12钻石抽卡_十连抽, 13消耗钻石总额, 15装备强化, 16装备洗练, 19装备升星, 17装备法宝强化, 18星图升级, 22覆盖等级突破, 21普通装备分解, 20技能升级, 23灵石图鉴
    public int min;//最小排名
    public int max;//最大排名
    public int needIntegral;//所需积分
    public int rewardNum;//物品数量数量
    public int itemID1;//奖励类型1
    public int itemNum1;//奖励数量1
    public int itemID2;//奖励类型2
    public int itemNum2;//奖励数量2
    public int itemID3;//奖励类型3
    public int itemNum3;//奖励数量3
    public int itemID4;//奖励类型4
    public int itemNum4;//奖励数量4

    /// <summary>
    /// type at index 2 is a raw code, and Init accepts any integer there. The listed codes are not
    /// in numeric order and skip 14, so no code is implied by position.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        days = int.Parse(_info[i++]);
        type = int.Parse(_info[i++]);
        min = int.Parse(_info[i++]);
        max = int.Parse(_info[i++]);
        needIntegral = int.Parse(_info[i++]);
        rewardNum = int.Parse(_info[i++]);
        itemID1 = int.Parse(_info[i++]);
        itemNum1 = int.Parse(_info[i++]);
        itemID2 = int.Parse(_info[i++]);
        itemNum2 = int.Parse(_info[i++]);
        itemID3 = int.Parse(_info[i++]);
        itemNum3 = int.Parse(_info[i++]);
        itemID4 = int.Parse(_info[i++]);
        itemNum4 = int.Parse(_info[i++]);
    }
}
/// <summary>
/// Two integer cells, id and days, followed by seven text cells for button, title, background and
/// description assets.
/// </summary>
public class JSCNewServerRankingConfigCfg : JsCfgBase
{
    public int id;
    public int days;//开服第几天
    public string buttonTitle;
    public string buttonPic;
    public string buttonPicHold;
    public string title;
    public string bgPic;
    public string integralDes;
    public string Des;

    /// <summary>
    /// Reads nine cells. Only indices 0 and 1 are numeric, and the rest are stored as strings with
    /// no check that the named assets exist.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        days = int.Parse(_info[i++]);
        buttonTitle = _info[i++];
        buttonPic = _info[i++];
        buttonPicHold = _info[i++];
        title = _info[i++];
        bgPic = _info[i++];
        integralDes = _info[i++];
        Des = _info[i++];
    }
}
/// <summary>
/// A point table of 16 integer cells. Index 1 is type, 2 and 3 are the two level fields, 4 to 9 are
/// the six quality columns and 10 to 15 are intelligence values 1 to 6.
/// </summary>
public class JSCNewServerRankingPointCfg : JsCfgBase
{
    public int id;
    public int type;//功能(文档内“积分来源”sheet)(1，2，3，4，5，6，7，8，9，10，11，12，13，15，16，19，17，18，22，21，20，23)
    public int train;//升级修炼等级
    public int goldTrain;//升级绝学等级
    public int qualityLv;//升学完成后品质(绿)
    public int qualityLan;//升学完成后品质(蓝)
    public int qualityZi;//升学完成后品质(紫)
    public int qualityCheng;//升学完成后品质(橙)
    public int qualityHong;//升学完成后品质(红)
    public int qualityCai;//升学完成后品质(彩)
    public int intelligence1;//智力值为1
    public int intelligence2;//智力值为2
    public int intelligence3;//智力值为3
    public int intelligence4;//智力值为4
    public int intelligence5;//智力值为5
    public int intelligence6;//智力值为6

    /// <summary>
    /// Every cell goes through int.Parse, so a blank cell for an unused quality or intelligence
    /// column throws. Each row must carry a number, such as 0, in all 16 columns.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        type = int.Parse(_info[i++]);
        train = int.Parse(_info[i++]);
        goldTrain = int.Parse(_info[i++]);
        qualityLv = int.Parse(_info[i++]);
        qualityLan = int.Parse(_info[i++]);
        qualityZi = int.Parse(_info[i++]);
        qualityCheng = int.Parse(_info[i++]);
        qualityHong = int.Parse(_info[i++]);
        qualityCai = int.Parse(_info[i++]);
        intelligence1 = int.Parse(_info[i++]);
        intelligence2 = int.Parse(_info[i++]);
        intelligence3 = int.Parse(_info[i++]);
        intelligence4 = int.Parse(_info[i++]);
        intelligence5 = int.Parse(_info[i++]);
        intelligence6 = int.Parse(_info[i++]);
    }
}
/// <summary>
/// A treasure slot row of ten integer cells. minTime and maxTime are stored with no ordering check,
/// and rate is kept as the raw integer from the sheet.
/// </summary>
public class JSCNewServerTreasureCfg : JsCfgBase
{
    public int id;
    public int position;//个人夺宝的位置,四个
    public int type;//1为积分,2为道具
    public int itemID;
    public int itemNum;
    public int rate;
    public int minTime;
    public int maxTime;
    public int broadcast;
    public int activityID;

    /// <summary>
    /// Reads ten cells: id, position, type, itemID, itemNum and rate at 0 to 5, the two time bounds
    /// at 6 and 7, broadcast at 8 and activityID at 9.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        position = int.Parse(_info[i++]);
        type = int.Parse(_info[i++]);
        itemID = int.Parse(_info[i++]);
        itemNum = int.Parse(_info[i++]);
        rate = int.Parse(_info[i++]);
        minTime = int.Parse(_info[i++]);
        maxTime = int.Parse(_info[i++]);
        broadcast = int.Parse(_info[i++]);
        activityID = int.Parse(_info[i++]);
    }
}
/// <summary>
/// Five integer cells, then three text cells for images, then activityID.
/// </summary>
public class JSCNewServerTreasureConfigCfg : JsCfgBase
{
    public int id;
    public int needItemID;//需要道具
    public int needItemNum;//花费1钻石
    public int getIntegral;//每次夺宝可得到的积分
    public int freeTimes;//免费次数
    public string titlePic;//“【普通】夺宝” 图片资源名称
    public string characterPic;//比如显示出一个角色的图片
    public string bg;//夺宝界面的具体背景图片
    public int activityID;

    /// <summary>
    /// The text cells titlePic, characterPic and bg are at indices 5 to 7. activityID at 8 is
    /// parsed after them, so a row that stops after the images throws IndexOutOfRangeException.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        needItemID = int.Parse(_info[i++]);
        needItemNum = int.Parse(_info[i++]);
        getIntegral = int.Parse(_info[i++]);
        freeTimes = int.Parse(_info[i++]);
        titlePic = _info[i++];
        characterPic = _info[i++];
        bg = _info[i++];
        activityID = int.Parse(_info[i++]);
    }
}
/// <summary>
/// A threshold reward row of ten integer cells with three fixed item slots. rewardNum is not
/// compared with how many slots are filled.
/// </summary>
public class JSCNewServerTreasureRewardCfg : JsCfgBase
{
    public int id;
    public int needIntegral;
    public int rewardNum;//这个需求对应的奖励物品数量
    public int itemId1;//奖励物品ID
    public int itemNum1;
    public int itemId2;
    public int itemNum2;
    public int itemId3;
    public int itemNum3;
    public int activityID;

    /// <summary>
    /// Reads id 0, needIntegral 1, rewardNum 2, the three item pairs at 3 to 8, and activityID at
    /// 9.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        needIntegral = int.Parse(_info[i++]);
        rewardNum = int.Parse(_info[i++]);
        itemId1 = int.Parse(_info[i++]);
        itemNum1 = int.Parse(_info[i++]);
        itemId2 = int.Parse(_info[i++]);
        itemNum2 = int.Parse(_info[i++]);
        itemId3 = int.Parse(_info[i++]);
        itemNum3 = int.Parse(_info[i++]);
        activityID = int.Parse(_info[i++]);
    }
}
/// <summary>
/// An AI entry row with six cells. cdtime is a decimal, while cdstarttime is an integer flag.
/// </summary>
public class JSCNpcAICfg : JsCfgBase
{
    public int id;
    public float cdtime;
    public int count;//count大于1表示为2选1
    public string condition;//查表NpcAICondition
    public string behavior;//查表NpcAIBehavior
    public int cdstarttime;//是否第一次进入战斗后还是会CD

    /// <summary>
    /// cdtime at index 1 goes through float.Parse with the invariant culture. condition (3) and
    /// behavior (4) are stored as text, and Init does no lookup of the tables they refer to.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        cdtime = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        count = int.Parse(_info[i++]);
        condition = _info[i++];
        behavior = _info[i++];
        cdstarttime = int.Parse(_info[i++]);
    }
}
/// <summary>
/// A behaviour row of seven integer cells. param1 to param5 are parsed the same way whatever type
/// is, and Init gives them no meaning.
/// </summary>
public class JSCNpcAIBehaviorCfg : JsCfgBase
{
    public int id;//id
    public int type;//1,技能释放 2,移动 3,冲刺 4,攻击 5,待机
    public int param1;
    public int param2;
    public int param3;
    public int param4;
    public int param5;

    /// <summary>
    /// Reads indices 0 to 6. Every param cell must hold an integer, even when the behaviour type
    /// does not use it.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        type = int.Parse(_info[i++]);
        param1 = int.Parse(_info[i++]);
        param2 = int.Parse(_info[i++]);
        param3 = int.Parse(_info[i++]);
        param4 = int.Parse(_info[i++]);
        param5 = int.Parse(_info[i++]);
    }
}
/// <summary>
/// A condition row of nine integer cells: id, target, eventtype, type, then five generic params.
/// </summary>
public class JSCNpcAIConditionCfg : JsCfgBase
{
    public int id;//id
    public int target;//1,无 2,魔头 3,指定宠物 4,一颗星宠物 5,二颗星宠物 6,三颗星宠物 7,周围单位
    public int eventtype;//1，外部事件 2，内部事件 3,CD事件
    public int type;//1,魔才获得战斗角色血量,param=0(血量，千分比) 2,怪物获得战斗角色血量,param=0(血量，千分比) 3,战斗开始后的某一时刻，param0时间点
    public int param1;
    public int param2;
    public int param3;
    public int param4;
    public int param5;

    /// <summary>
    /// Reads indices 0 to 8. A fractional value such as "0.5" in a param cell throws
    /// FormatException, because these cells go through int.Parse.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        target = int.Parse(_info[i++]);
        eventtype = int.Parse(_info[i++]);
        type = int.Parse(_info[i++]);
        param1 = int.Parse(_info[i++]);
        param2 = int.Parse(_info[i++]);
        param3 = int.Parse(_info[i++]);
        param4 = int.Parse(_info[i++]);
        param5 = int.Parse(_info[i++]);
    }
}
/// <summary>
/// Four cells. lvName at index 1 is text, and the other three are integers.
/// </summary>
public class JSCOppoLevelCfg : JsCfgBase
{
    public int id;//等级id
    public string lvName;//等级名字
    public int ItemId;//对应的ItemId
    public int ItemNum;//ItemNum

    /// <summary>
    /// Reads id 0, lvName 1, ItemId 2 and ItemNum 3 in that order.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        lvName = _info[i++];
        ItemId = int.Parse(_info[i++]);
        ItemNum = int.Parse(_info[i++]);
    }
}
/// <summary>
/// Three integer cells: id, ItemId and ItemNum at indices 0 to 2.
/// </summary>
public class JSCOppoSignCfg : JsCfgBase
{
    public int id;
    public int ItemId;
    public int ItemNum;

    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        ItemId = int.Parse(_info[i++]);
        ItemNum = int.Parse(_info[i++]);
    }
}
/// <summary>
/// A rank-range reward row of 12 integer cells. min and max are not cross-checked, and four fixed
/// item slots follow rewardNum.
/// </summary>
public class JSCPersonalScoreRewardCfg : JsCfgBase
{
    public int id;
    public int min;//最小排名
    public int max;//最大排名
    public int rewardNum;//物品数量数量
    public int itemID1;//分
    public int itemNum1;//分值1
    public int itemID2;//分
    public int itemNum2;//分值2
    public int itemID3;//分
    public int itemNum3;//分值3
    public int itemID4;//分
    public int itemNum4;//分值4

    /// <summary>
    /// Reads id 0, min 1, max 2, rewardNum 3, and the four item pairs at 4 to 11.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        min = int.Parse(_info[i++]);
        max = int.Parse(_info[i++]);
        rewardNum = int.Parse(_info[i++]);
        itemID1 = int.Parse(_info[i++]);
        itemNum1 = int.Parse(_info[i++]);
        itemID2 = int.Parse(_info[i++]);
        itemNum2 = int.Parse(_info[i++]);
        itemID3 = int.Parse(_info[i++]);
        itemNum3 = int.Parse(_info[i++]);
        itemID4 = int.Parse(_info[i++]);
        itemNum4 = int.Parse(_info[i++]);
    }
}
/// <summary>
/// A pet row of 35 cells. Names, skills, companion data and every offset column are text, scale and
/// scale_team are decimals, and the rest are integers.
/// </summary>
public class JSCPetsCfg : JsCfgBase
{
    public int id;
    public string name;//精灵名
    public string resName;//资源名称
    public string icon;
    public int intel;//精灵归类类型分类
    public int quatily;//等级紫：6星  3等级紫：5星  2等级绿：2,4,5星   3等级蓝：3星
    public int star_lv;
    public int star_start_id;
    public int upgrade_start_id;
    public int train_level;//升级修炼等级
    public float scale;//战斗缩放
    public float scale_team;//编队显示缩放
    public int compose_chipId;//精灵碎片Id
    public int compose_chip_num;//合成需要碎片数
    public int level;//食灵等级
    public int attack;//基础攻击力
    public int hp;//基础生命值
    public int def_phy;//基础物防
    public int def_mag;//基础法防
    public string talent_skill;//天赋技能
    public string specail_att;//绝技技能
    public string with_eage;//伴随精灵
    public string with_eage_att;//伴随精灵附加属性
    public int with_eage_number;//伴随数量
    public string await_animation;//待机动作
    public string offset_pos;//偏移位置
    public string offset_pos_compose;//在合成界面偏移量
    public string offset_pos_team;//编队界面偏移量
    public string offset_rot_team;//编队界面旋转量
    public string offset_pos_upStar;//精灵升星界面偏移量
    public string offset_rat;//放大倍数
    public string tipresume;//tips描述
    public string des;//精灵简介
    public int pet_resolve;//分解后可得到的精灵碎片或者低级精灵
    public int propId;//关联单个精灵附加属性宠物定义

    /// <summary>
    /// scale and scale_team are cells 10 and 11. talent_skill through with_eage_att are text at 19
    /// to 22, and with_eage_number is an integer at 23. offset_rat at 30 is stored as text and not
    /// parsed as a number. propId is the last read at index 34.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        name = _info[i++];
        resName = _info[i++];
        icon = _info[i++];
        intel = int.Parse(_info[i++]);
        quatily = int.Parse(_info[i++]);
        star_lv = int.Parse(_info[i++]);
        star_start_id = int.Parse(_info[i++]);
        upgrade_start_id = int.Parse(_info[i++]);
        train_level = int.Parse(_info[i++]);
        scale = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        scale_team = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        compose_chipId = int.Parse(_info[i++]);
        compose_chip_num = int.Parse(_info[i++]);
        level = int.Parse(_info[i++]);
        attack = int.Parse(_info[i++]);
        hp = int.Parse(_info[i++]);
        def_phy = int.Parse(_info[i++]);
        def_mag = int.Parse(_info[i++]);
        talent_skill = _info[i++];
        specail_att = _info[i++];
        with_eage = _info[i++];
        with_eage_att = _info[i++];
        with_eage_number = int.Parse(_info[i++]);
        await_animation = _info[i++];
        offset_pos = _info[i++];
        offset_pos_compose = _info[i++];
        offset_pos_team = _info[i++];
        offset_rot_team = _info[i++];
        offset_pos_upStar = _info[i++];
        offset_rat = _info[i++];
        tipresume = _info[i++];
        des = _info[i++];
        pet_resolve = int.Parse(_info[i++]);
        propId = int.Parse(_info[i++]);
    }
}
/// <summary>
/// An awakening row of 12 integer cells. The four *_per columns at indices 8 to 11 are stored as
/// raw integers, with no conversion into fractions here.
/// </summary>
public class JSCPetAwakeCfg : JsCfgBase
{
    public int id;
    public int intel;//变异归类类型
    public int awakeLevel;//觉醒需要的修炼等级
    public int starLevel;//觉醒需要的精灵星级
    public int itemID;//觉醒需要道具
    public int itemNum;//觉醒需要道具数量
    public int petsNum;//觉醒需要的其他精灵个数
    public int lock_specail_att;//作用于同类精灵的专属技能
    public int attack_per;
    public int phy_def_per;
    public int mag_def_per;
    public int hp_per;

    /// <summary>
    /// Reads indices 0 to 11 in declaration order. A row needs at least twelve cells.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        intel = int.Parse(_info[i++]);
        awakeLevel = int.Parse(_info[i++]);
        starLevel = int.Parse(_info[i++]);
        itemID = int.Parse(_info[i++]);
        itemNum = int.Parse(_info[i++]);
        petsNum = int.Parse(_info[i++]);
        lock_specail_att = int.Parse(_info[i++]);
        attack_per = int.Parse(_info[i++]);
        phy_def_per = int.Parse(_info[i++]);
        mag_def_per = int.Parse(_info[i++]);
        hp_per = int.Parse(_info[i++]);
    }
}
/// <summary>
/// An awakening training row of 19 integer cells. Three fixed item slots are always read, and the
/// stat and bonus values are kept as raw integers.
/// </summary>
public class JSCPetAwakeTrainCfg : JsCfgBase
{
    public int id;
    public int petsID;//上一级精灵id
    public int level;
    public int needAwakeLevel;//觉醒需要的修炼等级
    public int exp;//升级所需修炼经验
    public int attack;
    public int phy_def;
    public int mag_def;
    public int hp;
    public int costNum;//觉醒需要的其他精灵个数
    public int itemID1;//觉醒1需要道具
    public int itemNum1;//觉醒1需要道具数量
    public int itemID2;//觉醒2需要道具
    public int itemNum2;//觉醒2需要道具数量
    public int itemID3;//觉醒3需要道具
    public int itemNum3;//觉醒3需要道具数量
    public int damage_bonus;//增伤比率
    public int damage_reduce;//减伤比率
    public int skillID;//绝学技能id

    /// <summary>
    /// Reads id 0, petsID 1, level 2, needAwakeLevel 3, exp 4, the four stats at 5 to 8, costNum 9,
    /// the three item pairs at 10 to 15, damage_bonus 16, damage_reduce 17 and skillID 18.
    /// </summary>
    public override void Init(string[] _info)
    { 
        int i = 0;
        id = int.Parse(_info[i++]);
        petsID = int.Parse(_info[i++]);
        level = int.Parse(_info[i++]);
        needAwakeLevel = int.Parse(_info[i++]);
        exp = int.Parse(_info[i++]);
        attack = int.Parse(_info[i++]);
        phy_def = int.Parse(_info[i++]);
        mag_def = int.Parse(_info[i++]);
        hp = int.Parse(_info[i++]);
        costNum = int.Parse(_info[i++]);
        itemID1 = int.Parse(_info[i++]);
        itemNum1 = int.Parse(_info[i++]);
        itemID2 = int.Parse(_info[i++]);
        itemNum2 = int.Parse(_info[i++]);
        itemID3 = int.Parse(_info[i++]);
        itemNum3 = int.Parse(_info[i++]);
        damage_bonus = int.Parse(_info[i++]);
        damage_reduce = int.Parse(_info[i++]);
        skillID = int.Parse(_info[i++]);
    }
}
