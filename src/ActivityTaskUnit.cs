/*
 * Builds one reward row of an activity page from per-type configuration tables, then recomputes
 * the row's progress, progress text and button state from live game data. The constructor reads
 * the activity's type from its config and dispatches to one Init method. That method fills the
 * five-slot reward arrays, maxNum, the parameters and the display strings. UpdateData later
 * dispatches on the same type to an Update method that sets progress, progressStr and buttonState,
 * several of them through the shared SetButton rule. Some Update methods never assign progress, so
 * the caller must set it first. UpdateRecharge advances an index held in shared activity data, so
 * each row of that type consumes the next reward entry in call order.
 */
using System;


using UnityEngine;



//每一个活动页面中的任务单元
public class ActivityTaskUnit
{
    /// <summary>
    /// Besides being the config key for most Init lookups, id is combined with activityID for
    /// NationalWelfare, used as a day number there, and passed as the reward id to SetButton for
    /// the super growth fund and super sign types.
    /// </summary>
    public  int                 id;             //活动任务ID
    public  int                 activityID;
    /// <summary>
    /// Set once in the constructor by casting the activity config's integer type; both the Init
    /// dispatch and the UpdateData dispatch switch on it, so a type missing from a switch gets no
    /// data from that step.
    /// </summary>
    public  ActitityType        activityType;
    /// <summary>
    /// Stays null until the first UpdateData, which fetches it by activityType; SetButton and the
    /// SevenSign, RebateTotal, GachaGift and SuperSign updates read it, so they depend on that
    /// lookup having run.
    /// </summary>
    public  ActivityUnit        activityUnit;
    /// <summary>
    /// Parallel to propNumArr: slot i holds an item id and slot i of the other array its count.
    /// Only the VIP type fills slot 4. For exchange types slot 0 is the item received and slots 1
    /// to 3 the items required.
    /// </summary>
    public  int[]               propIDArr;
    public  int[]               propNumArr;
    /// <summary>
    /// Base text that UpdateHolidayGifts and UpdateVipGifts prepend when they rebuild context01;
    /// for other types it stays empty.
    /// </summary>
    public  string              context;
    /// <summary>
    /// What each of context01 to context04 carries depends on the type. For example, rebate types
    /// put a header in context01 and the amount line in context02, DoubleRecharge adds a progress
    /// line in context03, and only VIP sets context04.
    /// </summary>
    public  string              context01;
    public  string              context02;
    public  string              context03;
    public  string              context04;
    /// <summary>
    /// Target that progress is compared with. Its source differs by type: a required level, day
    /// number, recharge or expense total, gacha count, or purchase and exchange limit.
    /// </summary>
    public  int                 maxNum;
    /// <summary>
    /// Stays -1 unless HolidayGifts copies goods.discount unchanged or VIP divides its config value
    /// by 1000; for example, 850 becomes 0.85.
    /// </summary>
    public  float               discount;
    /// <summary>
    /// Challenge and holiday-gift types set it to id and use it to fetch the task unit;
    /// DoubleRecharge instead stores its single recharge amount here.
    /// </summary>
    public  int                 taskID;
    /// <summary>
    /// Gacha types get a fixed number per type, challenge types take cfg.jump, and ExpendRebate
    /// copies its item id; every other type leaves it 0.
    /// </summary>
    public  int                 jumpID;
    /// <summary>
    /// Starts at 3, so a row is shown by default. InitRebate, InitDoubleRechange and
    /// InitSingleRebate overwrite it from config, and InitRecharge sets 3 explicitly.
    /// </summary>
    public int pf = 3;
    /// <summary>
    /// True only when pf is 1 or 3; any other config value, such as 0 or 2, hides the row.
    /// </summary>
    public bool IsShow
    {
        get
        {
            return pf == 3 || pf == 1;
        }
    }

    /// <summary>
    /// The meaning of each parameter depends on the type. For XFPH, paramater1 and paramater2 are
    /// the cost item id and count, and paramater3 is the reward count. For rebate types, paramater1
    /// is the single recharge amount. For HolidayGifts the three are the goods id, the challenge id
    /// and the price.
    /// </summary>
    public  int                 paramater1;
    public  int                 paramater2;
    public  int                 paramater3;
    public  bool                beenReward;
    /// <summary>
    /// Several Update methods overwrite this each call from player, activity or task data. The
    /// rebate, rank, exchange, double-recharge and expend-rebate updates only read it, so it must
    /// be assigned before UpdateData for those types.
    /// </summary>
    public  int                 progress;
    public  string              progressStr;
    public  ActivityButtonState buttonState;
    /// <summary>
    /// Holds the state left by the previous UpdateData(true) call; it is compared with the new
    /// state to decide isTop.
    /// </summary>
    public  ActivityButtonState beforebuttonState;
    /// <summary>
    /// Cleared at the start of every UpdateData and set only by calls with isFace true whose button
    /// state differs from the one before.
    /// </summary>
    public  bool                isTop;
    public  int                 canRewardNum;
    


    /// <summary>
    /// The order is required: the arrays, strings and discount default must exist before
    /// InitPrivateActivityData writes into them, and that call comes last so its values replace the
    /// defaults.
    /// </summary>
    public ActivityTaskUnit(int activityID, int id)
    {
        this.id         = id;
        this.activityID = activityID;
        // Looks up the activity config by activityID, not by the task id, so every task of one
        // activity gets the same type.
        this.activityType = (ActitityType)CfgMgr.Instance.GetActivityCfg(activityID).type;
        propIDArr       = new int[5];
        propNumArr      = new int[5];
        for (int i = 0; i < propIDArr.Length; i++)
        {
            propIDArr[i]  = 0;
            propNumArr[i] = 0;
        }
        context         = "";
        context01       = "";        
        context02       = "";
        context03       = "";
        // A value of -1 marks the row as having no discount unless the HolidayGifts or VIP Init
        // overwrites it.
        discount        = -1;
        InitPrivateActivityData();
    }

    //初始化活动任务的特殊数据
    private void InitPrivateActivityData()
    {
        // Types in the first group, and any type not listed, keep zeroed reward slots, empty
        // strings and maxNum 0.
        switch (activityType)
        {
            case ActitityType.XECZ:
            case ActitityType.ZLBP:
            case ActitityType.SGDMX:
            case ActitityType.XSBX_NEW:
            case ActitityType.XSBX_OLD:
            case ActitityType.BCS:
            case ActitityType.XSTL:
            case ActitityType.JBFBSB:
            case ActitityType.JYFBSB:
            case ActitityType.ZBJLSB:
            case ActitityType.BWJYSB:
            case ActitityType.BWJLSB:
            case ActitityType.GKCCSB:
            case ActitityType.LJXF_NORMAL:
            case ActitityType.StarQuest:
            case ActitityType.GodWillTreasure_new:
            case ActitityType.GodWillTreasure_old:
                break;
            case ActitityType.XFPH:
                InitExpenseRank();
                break;
            case ActitityType.CZJJ:
                InitGrowthFund();
                break;

            case ActitityType.CJCZJJ:
                InitSuperGrowthFund();
                break;

            case ActitityType.DLJL:
            case ActitityType.DLJL_new:
            case ActitityType.CumulativeLogin:
                InitSevenSign();
                break;
            case ActitityType.CZFL:
                InitRebate();
                break;
            case ActitityType.LJCZ:
            case ActitityType.RCLJCZ:
                InitRebateTotal();
                break;
            case ActitityType.SBJG:
            case ActitityType.QYSL:
            case ActitityType.FSQY:
            case ActitityType.LimitGodCard:
                InitGachaGift();
                break;
            case ActitityType.DJLB:
                InitRushlevelGift();
                break;
            case ActitityType.LJXF_NEW:
                InitExpenseTotal();
                break;
            case ActitityType.HHQD:
            case ActitityType.EveryDayRecharge:
                InitSuperSign();
                break;
            case ActitityType.DoubleRecharge:
                InitDoubleRechange();
                break;
            case ActitityType.JJZW:
            case ActitityType.ZXTZ:
            case ActitityType.JYTZ:
            case ActitityType.DBTZ:
            case ActitityType.ChallengeGifts:
            case ActitityType.ChallengeGift:
                InitChallengeGifts();
                break;
            case ActitityType.XSZK:
            case ActitityType.HolidayGifts:
            case ActitityType.PrivilegePackage:
                InitHolidayGifts();
                break;
            case ActitityType.NationalWelfare:
                InitNationalWelfare();
                break;
            case ActitityType.HolidayRechange:
                InitHolidayRechange();
                break;
            case ActitityType.Recharge:
                InitRecharge();
                break;
            case ActitityType.VIPTM:
                InitVipGifts();
                break;
            case ActitityType.ItemsExchange:
                InitItemsExchange();
                break;
            case ActitityType.SingleRebate:
                InitSingleRebate();
                break;
            case ActitityType.ExpendRebate:
                InitExpendRebate();
                break;
            case ActitityType.YuBiExchange:
                InitYuBiExchange();
                break;
        }
    }
    //初始化消费排行数据
    private void InitExpenseRank()
    {
        // Only slot 0 is a reward; slots 1 to 3 are zeroed. The weekly limit becomes maxNum, and
        // UpdateExpenseRank compares the externally set exchange count against it.
        JSCExpenseRankExchangeCfg cfg = CfgMgr.Instance.GetExpenseRankExchangeCfg(id);

        propIDArr[0]                = cfg.itemID;
        propIDArr[1]                = 0;
        propIDArr[2]                = 0;
        propIDArr[3]                = 0;
        propNumArr[0]               = cfg.itemNum;
        propNumArr[1]               = 0;
        propNumArr[2]               = 0;
        propNumArr[3]               = 0;
        maxNum                      = cfg.weekLimitNum;
        paramater1                  = cfg.needItemID;
        paramater2                  = cfg.needItemNum;
        paramater3                  = cfg.itemNum;
        // The cost item's config is fetched only to put its name into the cost text after the
        // required count.
        JSCItemCfg needItemCfg      = CfgMgr.Instance.GetItemCfg(cfg.needItemID);
        context01                   = JSUtil.GetYellowE1Txt(JSUtil.FormatUIString(50318, cfg.needItemNum)) +
                                      JSUtil.GetTaupeBrownTxt(JSUtil.FormatUIString(50319, needItemCfg.name));
    }

    //成长基金
    private void InitGrowthFund()
    {
        // Gives a single reward in slot 0 with goldNum as its count. The required level is used
        // both as maxNum and later as the reward id that SetButton checks against claimed rewards.
        JSCGrowthFundCfg cfg        = CfgMgr.Instance.GetGrowthFundCfg(id);

        propIDArr[0]                = cfg.ItemId;
        propIDArr[1]                = 0;
        propIDArr[2]                = 0;
        propIDArr[3]                = 0;
        propNumArr[0]               = cfg.goldNum;
        propNumArr[1]               = 0;
        propNumArr[2]               = 0;
        propNumArr[3]               = 0;
        maxNum                      = cfg.needlv;
        context01                   = JSUtil.FormatUIString(60158, cfg.needlv);
    }

    /// <summary>
    /// 超级成长基金
    /// </summary>
    private void InitSuperGrowthFund()
    {
        // Unlike the plain growth fund, this fills three reward slots, and its update passes id
        // rather than the level as the reward id.
        var cfg = CfgMgr.Instance.GetSuperGrowthFundCfg(id);

        propIDArr[0] = cfg.Item1_Id;
        propIDArr[1] = cfg.Item2_Id;
        propIDArr[2] = cfg.Item3_Id;
        propIDArr[3] = 0;
        propNumArr[0] = cfg.Item1_Num;
        propNumArr[1] = cfg.Item2_Num;
        propNumArr[2] = cfg.Item3_Num;
        propNumArr[3] = 0;
        maxNum = cfg.needlv;
        context01 = JSUtil.FormatUIString(60158, cfg.needlv);
    }

    /// <summary>
    /// 7日签到
    /// </summary>
    private void InitSevenSign()
    {
        // maxNum is the day number from config. The format "{1}  {0}" puts the colored day label
        // before show_text.
        JSCSevenSignCfg cfg         = CfgMgr.Instance.GetSevenSignCfg(id);

        propIDArr[0]                = cfg.Item1_ID;
        propIDArr[1]                = cfg.Item2_ID;
        propIDArr[2]                = cfg.Item3_ID;
        propIDArr[3]                = cfg.Item4_ID;
        propNumArr[0]               = cfg.Item1_Num;
        propNumArr[1]               = cfg.Item2_Num;
        propNumArr[2]               = cfg.Item3_Num;
        propNumArr[3]               = cfg.Item4_Num;
        maxNum                      = cfg.date;
        context01                   = EString.EFormat("{1}  {0}", cfg.show_text, JSUtil.GetTaupeBrownTxt(JSUtil.FormatUIString(60204,cfg.date)));

    }
 
    //初始化每日充值参数
    private void InitRebate()
    {
        // The single recharge amount goes into paramater1 and the amount text, while times becomes
        // maxNum. UpdateRebate then shows progress against that count but leaves buttonState to be
        // set elsewhere.
        JSCRebateCfg cfg = CfgMgr.Instance.GetRebateCfg(id);
        pf = cfg.pf;
        propIDArr[0] = cfg.itemID1;
        propIDArr[1] = cfg.itemID2;
        propIDArr[2] = cfg.itemID3;
        propIDArr[3] = cfg.itemID4;

        propNumArr[0] = cfg.itemNum1;
        propNumArr[1] = cfg.itemNum2;
        propNumArr[2] = cfg.itemNum3;
        propNumArr[3] = cfg.itemNum4;

        paramater1 = cfg.SingleRecharge;

        maxNum = cfg.times;

        context01 = JSUtil.GetTaupeBrownTxt(JSUtil.FormatUIString(60214));
        context02 = EString.EFormat("{1}  {0}", cfg.show_text, JSUtil.GetShitYellowColorTxt(JSUtil.FormatUIString(3525, paramater1)));
    }

    //连续充值
    private void InitRecharge()
    {
        // TotalRecharge becomes both paramater1 and maxNum; UpdateRecharge compares today's
        // recharge total from activity data against it.
        JSCRebatePacketRewardCfg cfg = CfgMgr.Instance.GetRebatePacketRewardCfg(id);
        pf = 3;
        propIDArr[0] = cfg.itemID1;
        propIDArr[1] = cfg.itemID2;
        propIDArr[2] = cfg.itemID3;
        propIDArr[3] = cfg.itemID4;

        propNumArr[0] = cfg.itemNum1;
        propNumArr[1] = cfg.itemNum2;
        propNumArr[2] = cfg.itemNum3;
        propNumArr[3] = cfg.itemNum4;

        paramater1 = cfg.TotalRecharge;

        maxNum = cfg.TotalRecharge;

        context01 = JSUtil.FormatUIString(500014, maxNum);
    }

    //初始化福神大礼数据
    private void InitRebateTotal()
    {
        // maxNum is the recharge total to reach; UpdateRebateTotal compares the activity unit's
        // progressTotal with it and uses maxNum as the reward id.
        JSCRebateTotalCfg cfg = CfgMgr.Instance.GetRebateTotalCfg(id);

        propIDArr[0] = cfg.itemID1;
        propIDArr[1] = cfg.itemID2;
        propIDArr[2] = cfg.itemID3;
        propIDArr[3] = cfg.itemID4;

        propNumArr[0] = cfg.itemNum1;
        propNumArr[1] = cfg.itemNum2;
        propNumArr[2] = cfg.itemNum3;
        propNumArr[3] = cfg.itemNum4;

        maxNum = cfg.TotalRecharge;

        context01 = JSUtil.GetTaupeBrownTxt(JSUtil.FormatUIString(60203));
        context02 = EString.EFormat("{1}  {0}", cfg.show_text, JSUtil.GetShitYellowColorTxt(JSUtil.FormatUIString(3525,maxNum)));
    }

    //初始化财神大礼数据
    private void InitGachaGift()
    { 
        // context01 joins four colored fragments, one of them the gacha name and another the
        // required draw count, behind show_text. maxNum is that draw count and paramater1 the
        // gacha type.
        JSCActivityGachaGiftCfg cfg = CfgMgr.Instance.GetActivityGachaGiftCfg(id);

        propIDArr[0]            = cfg.item1;
        propIDArr[1]            = cfg.item2;
        propIDArr[2]            = cfg.item3;
        propIDArr[3]            = cfg.item4;

        propNumArr[0]           = cfg.item1_number;
        propNumArr[1]           = cfg.item2_number;
        propNumArr[2]           = cfg.item3_number;
        propNumArr[3]           = cfg.item4_number;

        context01               = EString.EFormat("{1}  {0}", cfg.show_text, 
                                                    (JSUtil.GetTaupeBrownTxt(JSUtil.FormatUIString(50099)) +
                                                    JSUtil.GetPurpleTxt(cfg.gacha_text) +
                                                    JSUtil.GetYellowE1Txt(JSUtil.FormatUIString(50101, cfg.gacha_number)) +
                                                    JSUtil.GetTaupeBrownTxt(JSUtil.FormatUIString(60215))));
        maxNum                  = cfg.gacha_number;
        paramater1              = cfg.gacha_type;

        // Only the four gacha types reach this method, and each one gets its own fixed jump
        // target.
        if (activityType == ActitityType.SBJG)
        {
            jumpID              = 1601;
        }
        else if (activityType == ActitityType.QYSL)
        {
            jumpID              = 1602;
        }
        else if(activityType == ActitityType.FSQY)
        {
            jumpID              = 702;
        }
        else if(activityType == ActitityType.LimitGodCard)
        {
            jumpID = 1603;
        }

    }

    //初始化等阶礼包数据
    private void InitRushlevelGift()
    {
        // maxNum is the required level; UpdateRushlevelGift compares the player's level against it
        // and uses it as the reward id.
        JSCActivityRushlevelGiftCfg cfg = CfgMgr.Instance.GetActivityRushlevelGiftCfg(id);

        propIDArr[0] = cfg.item1;
        propIDArr[1] = cfg.item2;
        propIDArr[2] = cfg.item3;
        propIDArr[3] = cfg.item4;

        propNumArr[0] = cfg.item1_number;
        propNumArr[1] = cfg.item2_number;
        propNumArr[2] = cfg.item3_number;
        propNumArr[3] = cfg.item4_number;

        context01 = EString.EFormat("{1}  {0}", cfg.show_text, 
                                                   (JSUtil.GetTaupeBrownTxt(JSUtil.FormatUIString(50106)) +
                                                   JSUtil.GetYellowE1Txt(JSUtil.FormatUIString(50107, cfg.level)) +
                                                   JSUtil.GetTaupeBrownTxt(JSUtil.FormatUIString(50100))));
        maxNum = cfg.level;
    }

    //初始化累计消费数据
    private void InitExpenseTotal()
    {
        // maxNum is the expense total; UpdateExpenseTotal compares the player's TotalGold with it.
        JSCExpenseTotalCfg cfg = CfgMgr.Instance.GetExpenseTotalCfg(id);

        propIDArr[0] = cfg.itemID1;
        propIDArr[1] = cfg.itemID2;
        propIDArr[2] = cfg.itemID3;
        propIDArr[3] = cfg.itemID4;

        propNumArr[0] = cfg.itemNum1;
        propNumArr[1] = cfg.itemNum2;
        propNumArr[2] = cfg.itemNum3;
        propNumArr[3] = cfg.itemNum4;

        context01 = EString.EFormat("{1}  {0}", cfg.show_text, (
                                                   JSUtil.GetTaupeBrownTxt(JSUtil.FormatUIString(50139)) +
                                                   JSUtil.GetYellowE1Txt(cfg.TotalExpense.ToString()) +
                                                   JSUtil.GetTaupeBrownTxt(JSUtil.FormatUIString(18))));
        maxNum = cfg.TotalExpense;
    }

    /// <summary>
    /// 豪华签到
    /// </summary>
    private void InitSuperSign()
    {
        // need_goldNum becomes maxNum, and UpdateSuperSign compares the activity unit's
        // progressTotal against it, using id as the reward id.
        var cfg = CfgMgr.Instance.GetSuperDailySignCfg(id);

        propIDArr[0]            = cfg.reward1;
        propIDArr[1]            = cfg.reward2;
        propIDArr[2]            = cfg.reward3;
        propIDArr[3]            = cfg.reward4;

        propNumArr[0]           = cfg.num1;
        propNumArr[1]           = cfg.num2;
        propNumArr[2]           = cfg.num3;
        propNumArr[3]           = cfg.num4;

        context01 = JSUtil.GetTaupeBrownTxt(JSUtil.FormatUIString(50132)) + " " + JSUtil.GetShitYellowColorTxt(JSUtil.FormatUIString(50130, cfg.need_goldNum));
        maxNum                  = cfg.need_goldNum;
    }

    /// <summary>
    /// 双充回馈
    /// </summary>
    private void InitDoubleRechange()
    {
        // progress is still 0 when this runs, so context03 first shows 0; UpdateDoubleRechange
        // rebuilds it with the current value.
        var cfg                 = CfgMgr.Instance.GetActivityDoubleGoldCfg(id);
        pf = cfg.pf;
        taskID                  = cfg.SingleRecharge;
        propIDArr[0]            = cfg.itemID1;
        propIDArr[1]            = 0;
        propIDArr[2]            = 0;
        propIDArr[3]            = 0;
        propNumArr[0]           = cfg.itemNum1;
        propNumArr[1]           = 0;
        propNumArr[2]           = 0;
        propNumArr[3]           = 0;
        context01               = JSUtil.GetTaupeBrownTxt(JSUtil.FormatUIString(60214));
        context02               = JSUtil.GetShitYellowColorTxt(JSUtil.FormatUIString(3525, cfg.SingleRecharge));
        context03               = JSUtil.GetGreenTxt(JSUtil.FormatUIString(40836, progress));
    }

    /// <summary>
    /// 国庆活动
    /// </summary>
    private void InitNationalWelfare()
    {
        // The sign config key combines the activity and the day. For example, activity 12 with id
        // 3 reads row 1203, so id acts as the day number here and in UpdateNationalWelfare.
        JSCSevenSignCfg cfg = CfgMgr.Instance.GetSevenSignCfg(activityID * 100 + id);

        propIDArr[0]            = cfg.Item1_ID;
        propIDArr[1]            = cfg.Item2_ID;
        propIDArr[2]            = cfg.Item3_ID;
        propIDArr[3]            = cfg.Item4_ID;
        propNumArr[0]           = cfg.Item1_Num;
        propNumArr[1]           = cfg.Item2_Num;
        propNumArr[2]           = cfg.Item3_Num;
        propNumArr[3]           = cfg.Item4_Num;
        context01               = JSUtil.GetTaupeBrownTxt(JSUtil.FormatUIString(60204,id));
        context02               = cfg.show_text;
        maxNum                  = cfg.date;
    }

    /// <summary>
    /// 挑战豪礼
    /// </summary>
    private void InitChallengeGifts()
    {
        // The task config supplies the rewards and the target count, and its cid picks the
        // challenge entry whose text becomes context01. taskID is set to id so that the update
        // fetches the task unit with the same number.
        JSCActivitytaskCfg cfg  = CfgMgr.Instance.GetActivitytaskCfg(id);
        paramater2              = cfg.cid;
        var challege            = CfgMgr.Instance.GetActivityChallengeCfg(paramater2);
        taskID                  = id;
        propIDArr[0]            = cfg.rewardID_1;
        propIDArr[1]            = cfg.rewardID_2;
        propIDArr[2]            = cfg.rewardID_3;
        propIDArr[3]            = cfg.rewardID_4;
        propNumArr[0]           = cfg.rewardNum_1;
        propNumArr[1]           = cfg.rewardNum_2;
        propNumArr[2]           = cfg.rewardNum_3;
        propNumArr[3]           = cfg.rewardNum_4;
        context01               = challege.txt;
        maxNum                  = cfg.paramater1;
        jumpID                  = cfg.jump;
    }

    /// <summary>
    /// 限时礼包
    /// </summary>
    private void InitHolidayGifts()
    {
        //拿到活动任务表
        var cfg                 = CfgMgr.Instance.GetActivitytaskCfg(id);
        // In this table paramater1 names a goods row and cid a challenge row. The price is kept in
        // paramater3, the purchase limit in cfg.paramater2 becomes maxNum, and the challenge text
        // goes into context for UpdateHolidayGifts to extend.
        paramater1              = cfg.paramater1;
        paramater2              = cfg.cid;

        var goods               = CfgMgr.Instance.GetActivityChallengeGoodsCfg(paramater1);
        var challenge           = CfgMgr.Instance.GetActivityChallengeCfg(paramater2);
        paramater3              = goods.presentprice;
        taskID                  = id;

        propIDArr[0]            = goods.Item1_ID;
        propIDArr[1]            = goods.Item2_ID;
        propIDArr[2]            = goods.Item3_ID;
        propIDArr[3]            = goods.Item4_ID;
        propNumArr[0]           = goods.Item1_Num;
        propNumArr[1]           = goods.Item2_Num;
        propNumArr[2]           = goods.Item3_Num;
        propNumArr[3]           = goods.Item4_Num;

        context                 = challenge.txt;
        maxNum                  = cfg.paramater2;
        discount                = goods.discount;
    }

    /// <summary>
    /// 限时兑换
    /// </summary>
    private void InitHolidayRechange()
    {
        // Slot 0 is the item received and slots 1 to 3 the items required. maxNum is the exchange
        // limit, compared with an externally set progress.
        var cfg                 = CfgMgr.Instance.GetActivityExchangeCfg(id);

        propIDArr[0]            = cfg.itemID;
        propIDArr[1]            = cfg.needItemID_1;
        propIDArr[2]            = cfg.needItemID_2;
        propIDArr[3]            = cfg.needItemID_3;

        propNumArr[0]           = cfg.itemNum;
        propNumArr[1]           = cfg.needItemNum_1;
        propNumArr[2]           = cfg.needItemNum_2;
        propNumArr[3]           = cfg.needItemNum_3;

        context01               = JSUtil.GetTaupeBrownTxt(JSUtil.FormatUIString(40846));
        maxNum                  = cfg.exchangeTimes;
    }

    /// <summary>
    /// VIP专享
    /// </summary>
    private void InitVipGifts()
    {
        // context04 is colored by comparing the player's VIP level with the gift's level only here
        // at construction; UpdateVipGifts does not recolor it.
        var cfg                 = CfgMgr.Instance.GetActivityVipGiftCfg(id);
        context                 = JSUtil.FormatUIString(500083, cfg.show_text, cfg.price);
        if (ALDAREX.GameDataMgr.playerData.VipLevel >= cfg.vipLevel)
            context04           = JSUtil.GetTaupeBrownTxt(JSUtil.FormatUIString(500084, cfg.vipLevel));
        else
            context04           = JSUtil.GetRedTxt(JSUtil.FormatUIString(500084, cfg.vipLevel));

        propIDArr[0]            = cfg.itemID1;
        propIDArr[1]            = cfg.itemID2;
        propIDArr[2]            = cfg.itemID3;
        propIDArr[3]            = cfg.itemID4;
        propIDArr[4]            = cfg.itemID5;

        propNumArr[0]           = cfg.itemNum1;
        propNumArr[1]           = cfg.itemNum2;
        propNumArr[2]           = cfg.itemNum3;
        propNumArr[3]           = cfg.itemNum4;
        propNumArr[4]           = cfg.itemNum5;

        maxNum                  = cfg.times;
        // The config value is scaled down by 1000; for example, 700 becomes 0.7.
        discount                = cfg.discount / 1000.0f;
    }

    /// <summary>
    /// 物品兑换
    /// </summary>
    private void InitItemsExchange()
    {
        // Each needed-item field is parsed by JSUtil.GetArticle_Int, and only its first element is
        // kept. If parsing yields null or an empty array, that slot stays 0 while its count is
        // still copied.
        var cfg                 = CfgMgr.Instance.GetActivityItemExchangeCfg(id);

        propIDArr[0]            = cfg.itemID;

        int[] tempArr           = JSUtil.GetArticle_Int(cfg.needItemID1);
        if(tempArr != null && tempArr.Length > 0)
            propIDArr[1]            = tempArr[0];
       
        tempArr                 = JSUtil.GetArticle_Int(cfg.needItemID2);
        if (tempArr != null && tempArr.Length > 0)
            propIDArr[2]            = tempArr[0];

        propIDArr[3]            = 0;

        propNumArr[0]           = cfg.itemNum;
        propNumArr[1]           = cfg.needItemNum1;
        propNumArr[2]           = cfg.needItemNum2;
        propNumArr[3]           = 0;

        context01               = JSUtil.GetTaupeBrownTxt(JSUtil.FormatUIString(40846));
        maxNum                  = cfg.exchangeTimes;
    }

    //初始化每日充值参数
    private void InitSingleRebate()
    {
        // Same layout as InitRebate but read from the daily recharge table; it shares UpdateRebate
        // through the same UpdateData case.
        var cfg             = CfgMgr.Instance.GetActivityDailyRechargeCfg(id);
        pf = cfg.pf;
        propIDArr[0]        = cfg.itemID1;
        propIDArr[1]        = cfg.itemID2;
        propIDArr[2]        = cfg.itemID3;
        propIDArr[3]        = cfg.itemID4;

        propNumArr[0]       = cfg.itemNum1;
        propNumArr[1]       = cfg.itemNum2;
        propNumArr[2]       = cfg.itemNum3;
        propNumArr[3]       = cfg.itemNum4;

        paramater1          = cfg.SingleRecharge;

        maxNum              = cfg.times;

        context01           = JSUtil.GetTaupeBrownTxt(JSUtil.FormatUIString(60214));
        context02               = EString.EFormat("{1}  {0}", cfg.show_text, JSUtil.GetShitYellowColorTxt(JSUtil.FormatUIString(3525, paramater1)));
    }

    //初始化元宝兑换参数
    private void InitYuBiExchange()
    {
        // Parsed the same way as InitItemsExchange. A second required item that yields nothing
        // leaves slot 2 at 0, which UpdateYuBiExchange reads as having only one requirement.
        var cfg             = CfgMgr.Instance.GetActivityYubiExchangeCfg(id);
        propIDArr[0]        = cfg.itemID;
        int[] intArray      = JSUtil.GetArticle_Int(cfg.needItemID1);
        if(intArray != null)
            if(intArray.Length > 0)
                propIDArr[1]    = intArray[0];

        intArray                = JSUtil.GetArticle_Int(cfg.needItemID2);
        if(intArray != null)
        {
            if (intArray.Length > 0)
            {
                propIDArr[2]        = intArray[0];
            }
        }

        propNumArr[0]       = cfg.itemNum;
        propNumArr[1]       = cfg.needItemNum1;
        propNumArr[2]       = cfg.needItemNum2;
        context01           = JSUtil.GetTaupeBrownTxt(JSUtil.FormatUIString(500278));
        maxNum              = cfg.exchangeTimes;
    }

    /// <summary>
    /// 初始化消费回馈数据
    /// </summary>
    private void InitExpendRebate()
    {
        // The cost item id serves as both paramater1 and jumpID, and its required count becomes
        // maxNum and part of context01.
        var cfg             = CfgMgr.Instance.GetActivityConsumeRebateCfg(id);

        paramater1          = cfg.item_id;
        jumpID              = paramater1;
        context01           = JSUtil.FormatUIString(500277, CfgMgr.Instance.GetItemCfg(paramater1).name, cfg.item_num);
        propIDArr[0]        = cfg.item1;
        propIDArr[1]        = cfg.item2;
        propIDArr[2]        = cfg.item3;
        propIDArr[3]        = cfg.item4;

        propNumArr[0]       = cfg.item1_number;
        propNumArr[1]       = cfg.item2_number;
        propNumArr[2]       = cfg.item3_number;
        propNumArr[3]       = cfg.item4_number;
        maxNum              = cfg.item_num;

    }

    //更新活动任务数据
    public  void UpdateData(bool isFace)
    {
        // Cleared first so that an update without isFace never leaves an earlier true value set.
        isTop               = false;
        if (activityUnit == null)
        {
            // Fetched lazily on the first update and reused afterwards, so a unit replaced later
            // in activity data is not seen by this row.
            activityUnit = ALDAREX.GameDataMgr.activityData.GetActivityUnit(activityType);
        }
        // Types with no case here leave progress, progressStr and buttonState unchanged.
        switch(activityType)
        {
            //每日充值，单笔充值
            case ActitityType.CZFL:
            case ActitityType.SingleRebate:
                UpdateRebate();
                break;

            //消费排行
            case ActitityType.XFPH:
                UpdateExpenseRank();
                break;

            //成长基金
            case ActitityType.CZJJ:
                UpdateGrowthFund();
                break;

            //超级成长基金
            case ActitityType.CJCZJJ:
                UpdateSuperGrowthFund();
                break;

                //每日签到
            case ActitityType.CumulativeLogin:


            //七日签到
            case ActitityType.DLJL:  
            case ActitityType.DLJL_new:
                // CumulativeLogin, DLJL and DLJL_new all run this, because the stacked case labels
                // share one body.
                UpdateSevenSign();
                break;

            //连续充值
            case ActitityType.LJCZ:
            case ActitityType.RCLJCZ:
                UpdateRebateTotal();
                break;

            //真龙大礼，封神七元
            case ActitityType.SBJG:
            case ActitityType.QYSL:
            case ActitityType.FSQY:
            case ActitityType.LimitGodCard:
                UpdateGachaGift();
                break;

            //等阶礼包
            case ActitityType.DJLB:
                UpdateRushlevelGift();
                break;

            //累计消费
            case ActitityType.LJXF_NEW:  
                UpdateExpenseTotal();
                break;

            //豪华签到，特惠签到
            case ActitityType.HHQD:
            case ActitityType.EveryDayRecharge:
                UpdateSuperSign();
                break;

            //国庆活动
            case ActitityType.NationalWelfare:
                UpdateNationalWelfare();
                break;

            //双充回馈
            case ActitityType.DoubleRecharge:
                UpdateDoubleRechange();
                break;

            //挑战豪礼
            case ActitityType.JJZW:
            case ActitityType.ZXTZ:
            case ActitityType.JYTZ:
            case ActitityType.DBTZ:
            case ActitityType.ChallengeGift:
            case ActitityType.ChallengeGifts:
                UpdateChallengeGifts();
                break;

            //惠享折扣
            case ActitityType.XSZK:
            case ActitityType.HolidayGifts:
            case ActitityType.PrivilegePackage:
                UpdateHolidayGifts();
                break;

            //限时兑换
            case ActitityType.HolidayRechange:
                UpdateHolidayRechange();
                break;

            //充值领奖
            case ActitityType.Recharge:
                UpdateRecharge();
                break;

            //VIP专享
            case ActitityType.VIPTM:
                UpdateVipGifts();
                break;

            //物品兑换
            case ActitityType.ItemsExchange:
                UpdateItemsExchange();
                break;

            //元宝兑换
            case ActitityType.YuBiExchange:
                UpdateYuBiExchange();
                break;

            //消费回馈
            case ActitityType.ExpendRebate:
                UpdateExpendRebate();
                break;
        }

        if (isFace)
        {
            // For example, if the state was unfinished at the last face update and is now
            // isCanReward, isTop becomes true. Updates without isFace do not touch
            // beforebuttonState, so they do not consume a pending change.
            isTop               = beforebuttonState == buttonState ? false : true;
            beforebuttonState   = buttonState;
        }
    }

    //更新充值返利并且刷新数据
    private void UpdateRebate()
    {
        // Only refreshes the text from the externally set progress; the button state must come
        // from elsewhere.
        progressStr = JSUtil.GetGreenTxt(JSUtil.FormatUIString(40873, progress, maxNum));
    }

    //更新连续充值并且刷新数据
    private void UpdateRecharge()
    {
        // Every row of this type shows the same daily recharge total; only the button state
        // differs per row.
        progress                = ALDAREX.GameDataMgr.activityData.dailyRecharge;
        progressStr             = JSUtil.GetGreenTxt(JSUtil.FormatUIString(50102, progress, maxNum));

        // The shared index is only advanced here, never reset, so once it reaches the array length
        // any further row keeps its previous button state.
        if (ALDAREX.GameDataMgr.activityData.rewardArrIndex < ALDAREX.GameDataMgr.activityData.rewardArr.Length)
        {
            // States 0, 1 and 2 map to recharge, claimable and claimed. Any other value leaves
            // buttonState as it was but still advances the index below.
            switch (ALDAREX.GameDataMgr.activityData.rewardArr[ALDAREX.GameDataMgr.activityData.rewardArrIndex].state)
            {
                //去充值
                case 0:
                    buttonState = ActivityButtonState.recharge;
                    break;

                //可领取状态
                case 1:
                    buttonState = ActivityButtonState.isCanReward;
                    break;

                //已经领取过了
                case 2:
                    buttonState = ActivityButtonState.beenReward;
                    break;

            }
            ALDAREX.GameDataMgr.activityData.rewardArrIndex++;
        }
    }


    //更新消费排行活动数据
    private void UpdateExpenseRank()
    {
        progressStr = JSUtil.GetGreenTxt(JSUtil.FormatUIString(60205, progress, maxNum));
        // For example, with a weekly limit of 5, an exchange count of 5 or more shows beenBuy and
        // 4 shows exchange.
        if(progress >= maxNum)
        {
            buttonState = ActivityButtonState.beenBuy;
        }else
        {
            buttonState = ActivityButtonState.exchange;
        }
    }

    //更新成长基金数据
    private void UpdateGrowthFund()
    {
        progress                = (int)ALDAREX.GameDataMgr.playerData.Level;
        progressStr             = JSUtil.GetGreenTxt(JSUtil.FormatUIString(60205, progress, maxNum));
        // The row counts as open only when growUpFundStatus is 1; otherwise it shows unfinished
        // whatever the level. The required level doubles as the reward id.
        SetButton(ActivityButtonState.unfinished, ALDAREX.GameDataMgr.activityData.growUpFundStatus == 1, maxNum);
    }

    /// <summary>
    /// 更新超级成长基金数据
    /// </summary>
    private void UpdateSuperGrowthFund()
    {
        progress                = (int)ALDAREX.GameDataMgr.playerData.Level;
        progressStr             = JSUtil.GetGreenTxt(JSUtil.FormatUIString(60205, progress, maxNum));
        // Same rule as the plain growth fund, but it reads superGrowUpFundStatus and checks claims
        // by id.
        SetButton(ActivityButtonState.unfinished, ALDAREX.GameDataMgr.activityData.superGrowUpFundStatus == 1, id);
    }

    /// <summary>
    /// 更新7日登陆数据
    /// </summary>
    private void UpdateSevenSign()
    {
        //使用paramater2作为签到次数，每日签到使用
        progress                = activityUnit.paramater2;
        //通过paramater1来判断最后一次签到日期是不是今天
        if(activityUnit.paramater1 == 1)
        {
            // The unit's paramater2 is the sign count, and paramater1 equal to 1 adds today. With
            // maxNum 3, a count of 1 gives 2 (unfinished), 2 gives 3 (isCanReward) and 3 gives 4
            // (beenReward). Without today, a count of 2 is unfinished and 3 is beenReward, so that
            // branch never yields isCanReward.
            progress++;

            //如果签到数没有达到最大签到数
            if(progress < maxNum)
            {
                buttonState = ActivityButtonState.unfinished;
            }
            else if(progress == maxNum) //达到签到数，说明是最后一天
            {
                buttonState = ActivityButtonState.isCanReward;
            }
            else
            {
                buttonState = ActivityButtonState.beenReward;
            }
        }
        else    //最后签到日期不是今天，判断签到数是否达到最大签到数
        {
            if(progress < maxNum)
            {
                buttonState = ActivityButtonState.unfinished;
            }
            else
            {
                buttonState = ActivityButtonState.beenReward;
            }
        }

        // Built after the increment, so the text includes today when paramater1 is 1.
        progressStr             = JSUtil.GetGreenTxt(JSUtil.FormatUIString(60205, progress, maxNum));
    }

    //更新财神大礼数据
    private void UpdateRebateTotal()
    {
        // progressTotal is truncated to int. With maxNum 300, a total of 250 shows recharge, and
        // 300 shows isCanReward unless 300 is already in isHaveReward.
        progress                = (int)(activityUnit.progressTotal);
        progressStr             = JSUtil.GetGreenTxt(JSUtil.FormatUIString(60205, progress, maxNum));
        SetButton(ActivityButtonState.recharge, true , maxNum);
    }

    //更新招财大礼数据
    private void UpdateGachaGift()
    {
        // Same rule as the rebate total, but an unmet target shows jump instead of recharge.
        progress                = (int)(activityUnit.progressTotal);
        progressStr             = JSUtil.GetGreenTxt(JSUtil.FormatUIString(60205, progress, maxNum));
        SetButton(ActivityButtonState.jump, true , maxNum);
    }

    //更新等阶礼包数据
    private void UpdateRushlevelGift()
    {
        progress                = (int)(ALDAREX.GameDataMgr.playerData.Level);
        progressStr             = JSUtil.GetGreenTxt(JSUtil.FormatUIString(60205, progress, maxNum));
        // Always open; below the level target the button shows unfinished.
        SetButton(ActivityButtonState.unfinished, true , maxNum);
    }

    //更新累计消费数据
    private void UpdateExpenseTotal()
    {
        // The player's TotalGold is truncated to int and compared with the expense target.
        progress                = (int)(ALDAREX.GameDataMgr.playerData.TotalGold);
        progressStr             = JSUtil.GetGreenTxt(JSUtil.FormatUIString(60205, progress, maxNum));
        SetButton(ActivityButtonState.unfinished, true , maxNum);
    }

    /// <summary>
    /// 更新豪华签到数据
    /// </summary>
    private void UpdateSuperSign()
    {
        progress                = (int)(activityUnit.progressTotal);
        progressStr             = JSUtil.GetGreenTxt(JSUtil.FormatUIString(60205, progress, maxNum));
        // Uses id rather than maxNum as the reward id, so claims are tracked per row.
        SetButton(ActivityButtonState.recharge, true, id);
    }

    /// <summary>
    /// 更新国庆活动数据
    /// </summary>
    private void UpdateNationalWelfare()
    {
        // With id 3 and a get-state of 1, a count of 1 is unfinished, 2 is isCanReward and 3 or
        // more is beenReward. With any other get-state, counts below 3 are unfinished and the rest
        // beenReward.
        progress = (int)(ALDAREX.GameDataMgr.activityData.nationalWelfareGetNum);
        progressStr = JSUtil.GetGreenTxt(JSUtil.FormatUIString(60205, progress, maxNum));
        if (ALDAREX.GameDataMgr.activityData.nationalWelfareGetState == 1)
        {
            if (ALDAREX.GameDataMgr.activityData.nationalWelfareGetNum < id - 1)
                buttonState = ActivityButtonState.unfinished;
            else if (ALDAREX.GameDataMgr.activityData.nationalWelfareGetNum == id - 1)
                buttonState = ActivityButtonState.isCanReward;
            else
                buttonState = ActivityButtonState.beenReward;
        }
        else
        {
            if (ALDAREX.GameDataMgr.activityData.nationalWelfareGetNum < id)
                buttonState = ActivityButtonState.unfinished;
            else
                buttonState = ActivityButtonState.beenReward;
        }
    }

    //更新挑战屠龙 没完成，未领取，已领取
    private void UpdateChallengeGifts()
    {
        // The task is fetched by taskID, which equals id for these types. States 1, 2 and 3 map to
        // jump, claimable and claimed; any other state leaves buttonState unchanged.
        var task = ALDAREX.GameDataMgr.taskData.GetTaskUnit((uint)taskID);
        progress = (int)task.count;
        progressStr = JSUtil.GetGreenTxt(JSUtil.FormatUIString(60205, progress, maxNum));
        if (task.state == 1)
        {
            buttonState = ActivityButtonState.jump;
        }
        else if (task.state == 2)
        {
            buttonState = ActivityButtonState.isCanReward;
        }
        else if (task.state == 3)
        {
            buttonState = ActivityButtonState.beenReward;
        }
    }

    /// <summary>
    /// 限时礼包
    /// </summary>
    private void UpdateHolidayGifts()
    {
        var task = ALDAREX.GameDataMgr.taskData.GetTaskUnit((uint)taskID);
        progress = (int)task.count;
        // context01 is rebuilt from context on each call, so repeated updates replace the count
        // text rather than append to it.
        context01 = context + JSUtil.GetTaupeBrownTxt(JSUtil.FormatUIString(50131, progress, maxNum));
        progressStr = "";
        if (progress < maxNum)
        {
            // Purchases below the limit keep the buy button; reaching maxNum switches to beenBuy.
            buttonState = ActivityButtonState.buy;
        }
        else
        {
            buttonState = ActivityButtonState.beenBuy;
        }
    }

    //更新限时兑换
    private void UpdateHolidayRechange()
    {
        progressStr = JSUtil.GetGreenTxt(JSUtil.FormatUIString(50326, progress, maxNum));
        // For example, with exchangeTimes 3, an externally set progress of 2 shows exchange and 3
        // shows beenBuy.
        if (progress < maxNum)
        {
            buttonState                 = ActivityButtonState.exchange;
        }else
        {
            buttonState                 = ActivityButtonState.beenBuy;
        }
    }
    private void UpdateDoubleRechange()
    {
        // Rebuilds the text with the current progress, replacing the 0 shown at construction.
        context03                   = JSUtil.GetGreenTxt(JSUtil.FormatUIString(40836, progress));
    }

    //设置按钮状态
    private void SetButton(ActivityButtonState normol, bool isOpen, int rewardID)
    {
        // Checks run in this order: a closed row is unfinished; an open row whose reward id is in
        // isHaveReward is beenReward even if progress fell short; otherwise progress of maxNum or
        // more gives isCanReward and anything less gives the caller's state.
        if (isOpen)
        {
            if (activityUnit.isHaveReward.Contains((uint)rewardID))
            {
                buttonState     = ActivityButtonState.beenReward;
            }
            else
            {
                if (progress >= maxNum)
                {
                    buttonState = ActivityButtonState.isCanReward;
                }
                else
                {
                    buttonState = normol;
                }
            }
        }
        else
        {
            buttonState         = ActivityButtonState.unfinished;
        }
    }

    //更新VIP限售礼包
    private void UpdateVipGifts()
    {
        // The purchase count is indexed by the gift's VIP level, so gifts sharing a level share
        // one count.
        progress                    = ALDAREX.GameDataMgr.activityData.VipBuyNum[CfgMgr.Instance.GetActivityVipGiftCfg(id).vipLevel];
        context01                   = context + JSUtil.GetTaupeBrownTxt(JSUtil.FormatUIString(50131, progress, maxNum));
        // Players below the gift's VIP level always see recharge, whatever the purchase count.
        if (ALDAREX.GameDataMgr.playerData.VipLevel >= CfgMgr.Instance.GetActivityVipGiftCfg(id).vipLevel)
        {
            if (progress < maxNum)
            {
                buttonState         = ActivityButtonState.buy;
            }
            else
            {
                buttonState         = ActivityButtonState.beenBuy;
            }
        }else
        {
            buttonState             = ActivityButtonState.recharge;
        }
        
    }

    //更新物品兑换
    private void UpdateItemsExchange()
    {
        progressStr                 = JSUtil.GetGreenTxt(JSUtil.FormatUIString(50326, progress, maxNum));
        // Same limit rule as the timed exchange: below exchangeTimes shows exchange, otherwise
        // beenBuy.
        if (progress < maxNum)
        {
            buttonState             = ActivityButtonState.exchange;
        }else
        {
            buttonState             = ActivityButtonState.beenBuy;
        }
    }

    private void UpdateYuBiExchange()
    {
        progressStr                 = JSUtil.GetGreenTxt(JSUtil.FormatUIString(50326, progress, maxNum));
        bool isExchange             = false;
        // Reaching the limit wins before any holdings are checked.
        if(progress >= maxNum)
        {
            buttonState             = ActivityButtonState.beenBuy;
        }else
        {

            // For example, with 10 of the slot 1 item required and slot 2 left at 0, only slot 1
            // is checked; when slot 2 holds an id, both counts must be held.
            if(propIDArr[2] > 0)
            {
                isExchange              = ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)propIDArr[1], propNumArr[1]) &&
                                          ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)propIDArr[2], propNumArr[2]);
            }
            else
            {
                isExchange              = ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)propIDArr[1], propNumArr[1]);
            }
            // Lacking any required item shows recharge instead of exchange.
            buttonState                 = isExchange == true ? ActivityButtonState.exchange : ActivityButtonState.recharge;

        }
    }


    /// <summary>
    /// 消费回馈界面
    /// </summary>
    private void UpdateExpendRebate()
    {
        progressStr                 = JSUtil.GetGreenTxt(JSUtil.FormatUIString(60205, progress, maxNum));
        // A claimed state stays as it is. Otherwise the two checks split on progress: reaching
        // maxNum gives isCanReward and falling short gives jump.
        if(progress >= maxNum && buttonState != ActivityButtonState.beenReward)
        {
            buttonState = ActivityButtonState.isCanReward;
        }
        if (progress < maxNum && buttonState != ActivityButtonState.beenReward)
        {
            buttonState = ActivityButtonState.jump;
        }

    }


}
