/*
 * Builds and holds the state behind a quick-sweep panel. InitData groups the open skip-config
 * entries into one toggle unit per category, each holding its check units. ReqData sends the
 * server requests for the selected category. AddCheckResData filters and sorts that category's
 * units and writes each unit's remaining times, cooldown, best cleared stage and award state. The
 * per-feature helpers (GVE, proving grounds, Kruunu, hall of fame, pet adventure) turn game-data
 * manager state into those numbers. Reset clears the shared containers and flags so the next
 * InitData rebuilds them.
 */
using UnityEngine;
using System.Collections.Generic;
using CEvent;

/// <summary>
/// One instance holds every sweep category's data. Its fields are public, so callers can change
/// them directly as well as through the methods below.
/// </summary>
public class QuickSweepData
{
    #region 四大类型
    /// <summary>
    /// Selects the category that ReqData requests for and that AddCheckResData refreshes.
    /// AddCheckResData casts it to int and uses it as a CheckDic key, so its enum values must match
    /// the config type numbers. Reset sets it back to Check.
    /// </summary>
    public QuickSweepType curSelType = QuickSweepType.Check;
    /// <summary>
    /// Keyed by the config type. Each value is the same QuickSweepToggleUnit object that is stored
    /// in CheckList.
    /// </summary>
    public Dictionary<int, QuickSweepToggleUnit> CheckDic;
    /// <summary>
    /// Holds the toggles in the order their types first appear while the skip-config dictionary is
    /// enumerated.
    /// </summary>
    public List<QuickSweepToggleUnit> CheckList;
    #endregion

    /// <summary>
    /// Field initializers run before this body, so MaxFalseRewardNum is already 6 and
    /// falseRewardList already exists when the loop fills it.
    /// </summary>
    public QuickSweepData()
    {
        CheckDic = new Dictionary<int, QuickSweepToggleUnit>();
        CheckList = new List<QuickSweepToggleUnit>();
        endlessList = new List<Response10087.List>();
        // The inclusive bound creates exactly MaxFalseRewardNum boxes. With 6 they get boxIDs 1
        // through 6.
        for (int i = 1; i <= MaxFalseRewardNum; i++)
        {
            falseRewardList.Add(new GveRewardBox() { boxID = (uint)i });
        }
    }

    #region 预加载数据(包括扫荡仍需数据)
    /// <summary>
    /// True means InitData will rebuild. InitData sets it to false after building, and Reset sets
    /// it back to true. Without this guard, a second InitData would append duplicate check units to
    /// the toggles that already exist.
    /// </summary>
    public bool isClearData = true;
    /// <summary>
    /// GetShenZhiLv searches this list by id. It is created empty in the constructor, and Reset
    /// does not clear it.
    /// </summary>
    public List<Response10087.List> endlessList;
    public void InitData()
    {
        if (!isClearData) return;
        isClearData = false;
        // Toggle order, and the order of units inside a toggle, follow the enumeration order of
        // the config dictionary.
        var iter = CfgMgr.Instance.GetSkipCfgDic().GetEnumerator();
        while (iter.MoveNext())
        {
            JSCSkipCfg cfg = iter.Current.Value;
            // Only entries with isopen equal to 1 become check units. Every other entry is skipped
            // completely.
            if (cfg.isopen == 1)
            {
                // The first entry of a type creates the toggle and gives it that entry's
                // type_name. Later entries of the same type only append a check unit. For example,
                // entries of types 1, 2, 1 give two toggles, and the first one holds two units.
                if (!CheckDic.ContainsKey(cfg.type))
                {
                    QuickSweepToggleUnit unit = new QuickSweepToggleUnit();
                    QuickSweepCheckUnit checkunit = new QuickSweepCheckUnit();
                    AddQuickSweepCheckUnit(checkunit, cfg);
                    unit.checkList = new List<QuickSweepCheckUnit>();
                    unit.checkList.Add(checkunit);
                    unit.name = cfg.type_name;
                    unit.type = (QuickSweepType)cfg.type;
                    CheckDic.Add(cfg.type, unit);
                    CheckList.Add(unit);
                }
                else
                {
                    QuickSweepCheckUnit checkunit = new QuickSweepCheckUnit();
                    AddQuickSweepCheckUnit(checkunit, cfg);
                    CheckDic[cfg.type].checkList.Add(checkunit);
                }
            }
        }
        // The loop drives the enumerator by hand, so it is disposed here once iteration ends.
        iter.Dispose();

        // This rebuilds heroinfos, which Reset sets to null, so hall-of-fame lookups need InitData
        // to run after a Reset.
        InitHallOfFameData();
    }
    /// <summary>
    /// Copies the display fields from the config and resets the runtime values. AddCheckResData
    /// later fills in times, CD, checkPointUnit and the sweep fields for the types it handles.
    /// </summary>
    public void AddQuickSweepCheckUnit(QuickSweepCheckUnit unit, JSCSkipCfg cfg)
    {
        unit.type = (CheckType)cfg.child_type;
        unit.toggleType = (QuickSweepType)cfg.type;
        unit.name = cfg.name;
        unit.spriteName = cfg.image;
        unit.des = cfg.des;
        unit.times = 0;
        // 10000 is the same value GetCheckCD returns for types it does not handle. Daily types
        // overwrite it in AddCheckResData.
        unit.CD = 10000;
        unit.checkPointUnit = null;

        unit.sweepCount = 0;
        unit.sweepType = 0;

        // This defaults to scene 1. The four ChongWuTanSuo cases in AddCheckResData set scenes 1
        // to 4.
        unit.petSceneId = 1;
        unit.petState = 0;
    }
    #endregion

    #region 每日每周扫荡数据处理
    //修仙副本
    public bool isQuickSweep = false;
    /// <summary>
    /// Reset clears this and curSweepCount, but nothing shown here sets them.
    /// </summary>
    public CheckPointUnit curSweepMap = null;
    public int curSweepCount = 0;
    public int maxJiBaiCount;
    /// <summary>
    /// ProvingGrounpsBuyAction and ProvingGrounpsSweepAction set this to true before they send a
    /// request or event. Reset clears it.
    /// </summary>
    public bool isProvingGrounpsSweep = false;
    /// <summary>
    /// Uses the first chapter of the function's chapter list, or the second when childtype is 1. It
    /// returns the daily unit only if that chapter's function is open, and null otherwise; callers
    /// turn null into 0 times and 0 CD. The list needs at least one chapter, or two when childtype
    /// is 1.
    /// </summary>
    public DailyActiveUnit GetDailyDekaronTimes(FunctionType type, int childtype = 0)
    {
        ChapterUnit chapteruint = null;
        DailyActiveUnit dailyunit = null;
        List<ChapterUnit> chapterlist = ALDAREX.GameDataMgr.levelData.GetChapterList(type);
        chapteruint = chapterlist[0];
        if (childtype == 1)
        {
            chapteruint = chapterlist[1];
        }
        if (ALDAREX.GameDataMgr.levelData.IsFuncOpening(chapteruint.id))
        {
            dailyunit = ALDAREX.GameDataMgr.levelData.GetDailyActiveUnit(type, childtype);
        }
        return dailyunit;
    }
    /// <summary>
    /// Collects the finished checkpoints from the skip config's id list whose config child_type
    /// matches. It sorts them by id and returns the last one, so "max" means the largest finished
    /// id, not the last position in the config. For example, ids 101,103,102 with 101 and 103
    /// finished give 103. It returns null when none are finished.
    /// </summary>
    public CheckPointUnit GetDailyDekaronMaxDifficult(CheckType type, int childtype = 0)
    {
        List<CheckPointUnit> finishedList = new List<CheckPointUnit>();
        int[] ids = GetTaiXuOrDailyCheckID(type);
        for (int i = 0; i < ids.Length; i++)
        {
            CheckPointUnit unit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)ids[i]);
            if (unit.state == CHECK_POINT_STATE.FINISH && unit.cfg.child_type == childtype)
            {
                finishedList.Add(unit);
            }
        }
        finishedList.Sort(delegate (CheckPointUnit a, CheckPointUnit b) { return a.id.CompareTo(b.id); });
        CheckPointUnit maxunit = finishedList.Count > 0 ? finishedList[finishedList.Count - 1] : null;
        return maxunit;
    }

    /// <summary>
    /// Public and assigned from outside. This class only reads it, through GetTaiXuTimes.
    /// </summary>
    public int TaiXuTimes;
    public int KruunuMaxLayer;

    public int GetTaiXuTimes()
    {
        return TaiXuTimes;
    }
    /// <summary>
    /// 太虚扫荡最大难度关
    /// </summary>
    /// <returns></returns>
    public CheckPointUnit GetTaiXuMaxDifficulty()
    {
        List<CheckPointUnit> finishedList = new List<CheckPointUnit>();
        int[] ids = GetTaiXuOrDailyCheckID(CheckType.TaiXu);
        for (int i = 0; i < ids.Length; i++)
        {
            CheckPointUnit unit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)ids[i]);
            if (unit.state == CHECK_POINT_STATE.FINISH)
            {
                finishedList.Add(unit);
            }
        }
        finishedList.Sort(delegate (CheckPointUnit a, CheckPointUnit b) { return a.id.CompareTo(b.id); });
        CheckPointUnit maxunit = finishedList.Count > 0 ? finishedList[finishedList.Count - 1] : null;
        return maxunit;
    }
    /// <summary>
    /// Maps each daily check type to its FunctionType and returns that unit's TimeCD, or 0 when the
    /// function is closed. Types with no case return 10000.
    /// </summary>
    public int GetCheckCD(CheckType type)
    {
        int cd = 0;
        switch (type)
        {
            case CheckType.DailyGood:
                DailyActiveUnit goldunit = GetDailyDekaronTimes(FunctionType.Daily_Gold);
                cd = goldunit != null ? (int)goldunit.TimeCD : 0;
                break;
            case CheckType.DailyExp:
                DailyActiveUnit expunit = GetDailyDekaronTimes(FunctionType.Daily_Exp);
                cd = expunit != null ? (int)expunit.TimeCD : 0;
                break;
            case CheckType.DailyEquipRefine:
                // Both disassemble variants share FunctionType.Daily_Disassemble. They differ by
                // this shared levelData flag (0 here, 1 for hammer) and by childtype, so the flag
                // is set before the lookup.
                ALDAREX.GameDataMgr.levelData.DailyDisEquipType = 0;
                DailyActiveUnit equipunit = GetDailyDekaronTimes(FunctionType.Daily_Disassemble);
                cd = equipunit != null ? (int)equipunit.TimeCD : 0;
                break;
            case CheckType.DailyBaoRefine:
                DailyActiveUnit refineunit = GetDailyDekaronTimes(FunctionType.Daily_Illusion);
                cd = refineunit != null ? (int)refineunit.TimeCD : 0;
                break;
            case CheckType.DailyBaoExp:
                DailyActiveUnit expIllusionunit = GetDailyDekaronTimes(FunctionType.Daily_IllusionExp);
                cd = expIllusionunit != null ? (int)expIllusionunit.TimeCD : 0;
                break;
            case CheckType.DailyHammer:
                ALDAREX.GameDataMgr.levelData.DailyDisEquipType = 1;
                DailyActiveUnit hammerunit = GetDailyDekaronTimes(FunctionType.Daily_Disassemble, 1);
                cd = hammerunit != null ? (int)hammerunit.TimeCD : 0;
                break;
            default:
                cd = 10000;
                break;
        }

        return cd;
    }
    /// <summary>
    /// The CheckType value doubles as the skip-config key. The checkpointid text is parsed into
    /// ints by JSUtil.GetArticle_Int.
    /// </summary>
    public int[] GetTaiXuOrDailyCheckID(CheckType type)
    {
        string idText = CfgMgr.Instance.GetSkipCfg((int)type).checkpointid;
        int[] ids = JSUtil.GetArticle_Int(idText);
        return ids;
    }
    #endregion

    #region 英雄会扫荡
    /// <summary>
    /// Returns a flag, not a count. It gives 0 when the weekly reward count is used up or today's
    /// reward is already taken, and 1 otherwise.
    /// </summary>
    public int GetGveTimes()
    {
        GveWeekInfo weeekinfo = ALDAREX.GameDataMgr.gveData.GetWeekInfoByType((int)GveKind.SignUp);
        if (weeekinfo.fbLeftRewardCount_Week == 0)
        {
            return 0;
        }
        if (weeekinfo.getReward_Today)
        {
            return 0;
        }
        return 1;
    }
    /// <summary>
    /// 获取最大难度
    /// </summary>
    /// <returns></returns>
    public int GeyGveMaxDifficulty()
    {
        int difficulty = 0;
        uint power = ALDAREX.GameDataMgr.playerData.Power;
        int gveDifficulty = ALDAREX.GameDataMgr.gveData.GetWeekInfoByType((int)GveKind.SignUp).customsMaxDifficult;
        for (int i = gveDifficulty; i > 0; i--)
        {
            int chapterId = ALDAREX.GameDataMgr.gveData.GetChapterIDByReverse((int)GveKind.SignUp, i);
            int needPower = CfgMgr.Instance.GetGVEChapterCfg(chapterId).saodang_need;
            // A uint compared with an int is promoted to long, so the comparison cannot wrap.
            if (power >= needPower)
            {
                difficulty = i;
                break;
            }
        }
        return difficulty;
    }
    /// <summary>
    /// 判断是否可以扫荡当前选择的大关
    /// </summary>
    /// <param name="difficulty">选择难度</param>
    /// <returns></returns>
    public bool IsSweepGve(int difficulty)
    {
        bool isSweep = false;
        uint power = ALDAREX.GameDataMgr.playerData.Power;
        int chapterId = ALDAREX.GameDataMgr.gveData.GetChapterIDByReverse((int)GveKind.SignUp, difficulty);
        int needPower = CfgMgr.Instance.GetGVEChapterCfg(chapterId).saodang_need;
        isSweep = power >= needPower;
        return isSweep;
    }
    /// <summary>
    /// GetGveSelEventList returns this same instance every time, so a list obtained earlier is
    /// cleared and refilled by the next call.
    /// </summary>
    public List<QuickSweepGveSelUnit> gveSelList = new List<QuickSweepGveSelUnit>();
    /// <summary>
    /// Builds one entry for each difficulty from 1 to MaxTogNum-1. For example, a MaxTogNum of 5
    /// gives difficulties 1 to 4.
    /// </summary>
    public List<QuickSweepGveSelUnit> GetGveSelEventList()
    {
        if (gveSelList.Count > 0)
        {
            gveSelList.Clear();
        }
        int maxTogNum = ALDAREX.GameDataMgr.gveData.MaxTogNum;
        int gveDifficulty = ALDAREX.GameDataMgr.gveData.GetWeekInfoByType((int)GveKind.SignUp).customsMaxDifficult;
        for (int i = 1; i < maxTogNum; i++)
        {
            int chapterId = ALDAREX.GameDataMgr.gveData.GetChapterIDByReverse((int)GveKind.SignUp, i);
            int needPower = CfgMgr.Instance.GetGVEChapterCfg(chapterId).saodang_need;
            QuickSweepGveSelUnit unit = new QuickSweepGveSelUnit();
            unit.power = needPower;
            unit.spritename = ALDAREX.GameDataMgr.gveData.GetTogSpriteName(i);
            unit.difficult = i;
            // State 1 marks difficulties at or below the weekly max difficulty, and 0 marks those
            // above it.
            unit.state = unit.difficult > gveDifficulty ? 0 : 1;
            gveSelList.Add(unit);
        }
        return gveSelList;
    }
    /// <summary>
    /// Resets the reward tracking in gveData and empties each prebuilt box. The boxes stay in
    /// falseRewardList, so its count is unchanged.
    /// </summary>
    public void GveClear()
    {
        GveData data = ALDAREX.GameDataMgr.gveData;
        data.trueRewardList.Clear();
        data.alreadyMoneyRewardNum = 0;
        data.lastOpenBoxTime = 0;
        for (int i = 0; i < falseRewardList.Count; i++)
        {
            falseRewardList[i].ClearBox();
        }
    }

    /// <summary>
    /// Only the constructor reads this, so changing it later does not resize falseRewardList.
    /// </summary>
    public int MaxFalseRewardNum = 6;
    public List<GveRewardBox> falseRewardList = new List<GveRewardBox>();
    #endregion

    #region 证道山海数据
    /// <summary>
    /// Returns 1 when a free battle remains or purchases are still below the VIP cap, and 0
    /// otherwise. For example, battleTimes 0, shopTimes 2 and a cap of 3 give 1.
    /// </summary>
    public int GetProvingGrounpsTimes()
    {
        int totalTimes = GetBuyProvingGrounpsTimes();
        uint shopTimes = ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.shopTimes;
        if (ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.battleTimes > 0)
        {
            return 1;
        }
        else
        {
            if (shopTimes < totalTimes)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }
    /// <summary>
    /// Returns the largest goods_time among the goods-VIP rows for goods 10009 whose vip_level is
    /// at or below the player's VIP level, or 0 if no row matches. For example, rows vip0→1, vip3→2
    /// and vip6→4 with player VIP 4 give 2.
    /// </summary>
    public int GetBuyProvingGrounpsTimes()
    {
        int goodsId = 10009;
        int times = 0;
        var iter = CfgMgr.Instance.GetGoodsVipCfgDic().GetEnumerator();
        while (iter.MoveNext())
        {
            if (iter.Current.Value.goodsID == goodsId)
            {
                if (ALDAREX.GameDataMgr.playerData.VipLevel >= iter.Current.Value.vip_level)
                {
                    if (times < iter.Current.Value.goods_time)
                    {
                        times = iter.Current.Value.goods_time;
                    }
                }
            }
        }
        iter.Dispose();
        return times;
    }
    /// <summary>
    /// Looks up the price row for the next purchase (shopTimes+1). The cost is 0 while no purchase
    /// has been made yet, and that row's curPrice_1 after that. For example, shopTimes 2 returns
    /// the price of the third purchase.
    /// </summary>
    public int GetProvingGrounpsCost()
    {
        int cost = 0;
        int goodsId = 10009;
        uint battletimes = ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.battleTimes;
        uint shopTimes = ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.shopTimes;
        JSCGoodsVipPiceCfg cfg = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByGoodIdAndCount(goodsId, (int)shopTimes + 1);
        if (shopTimes > 0)
        {
            cost = cfg.curPrice_1;
        }
        else
        {
            cost = 0;
        }
        return cost;
    }
    /// <summary>
    /// Chooses one of three UI strings. String 7033 is used when a battle is available without
    /// buying, 600464 with the next price when a purchase is still allowed, and 600504 when the cap
    /// is reached. When battleState is above 0 and isSweep is not 1, it is always 7033. The
    /// isSweep==1 branch repeats the battleState==0 logic.
    /// </summary>
    public string GetProvingGrounpsCostText()
    {
        string costText = "";
        int goodsId = 10009;
        int totalTimes = GetBuyProvingGrounpsTimes();
        uint battletimes = ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.battleTimes;
        uint battlestate = ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.battleState;
        uint issweep = ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.isSweep;
        uint shopTimes = ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.shopTimes;
        JSCGoodsVipPiceCfg cfg = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByGoodIdAndCount(goodsId, (int)shopTimes + 1);
        if (battlestate > 0)
        {
            if (issweep == 1)
            {
                if (battletimes > 0)
                {
                    costText = JSUtil.FormatUIString(7033);
                }
                else
                {
                    if (shopTimes < totalTimes)
                    {
                        costText = JSUtil.FormatUIString(600464, cfg.curPrice_1);
                    }
                    else
                    {
                        costText = JSUtil.FormatUIString(600504);
                    }
                }
            }
            else
            {
                costText = JSUtil.FormatUIString(7033);
            }
        }
        else
        {
            if (battletimes > 0)
            {
                costText = JSUtil.FormatUIString(7033);
            }
            else
            {
                if (shopTimes < totalTimes)
                {
                    costText = JSUtil.FormatUIString(600464, cfg.curPrice_1);
                }
                else
                {
                    costText = JSUtil.FormatUIString(600504);
                }
            }
        }
        return costText;
    }
    /// <summary>
    /// Merges the item lists of every sweep result by itemID and sums their counts. For example,
    /// two results with item 5 x10 plus one with item 7 x1 give 5:20 and 7:1. Results with a null
    /// or empty itemList are skipped. The output order follows the dictionary's Values enumeration.
    /// </summary>
    public List<PropUnit> ProvingGrounpsSweepAward()
    {
        ProvingGroundsData data = ALDAREX.GameDataMgr.provingGroundsData;
        List<ProvingGroundsSweepInfo.ItemInfo> itemInfoList;
        Dictionary<uint, ProvingGroundsSweepInfo.ItemInfo> dic = new Dictionary<uint, ProvingGroundsSweepInfo.ItemInfo>();
        uint id = 0;
        uint val = 0;
        Response14051.SweepInfo[] sweepInfo = data.provingGroundsSweepArr;
        for (int i = 0; i < sweepInfo.Length; i++)
        {
            if (sweepInfo[i].itemList != null && sweepInfo[i].itemList.Length > 0)
            {
                for (int j = 0; j < sweepInfo[i].itemList.Length; j++)
                {
                    id = sweepInfo[i].itemList[j].itemID;
                    val = sweepInfo[i].itemList[j].itemNum;

                    if (dic.ContainsKey(id))
                    {
                        // This in-place add compiles only because ItemInfo is a reference type.
                        // The compiler rejects assigning to a field of a struct returned by an
                        // indexer.
                        dic[id].itemNum += val;
                    }
                    else
                    {
                        ProvingGroundsSweepInfo.ItemInfo unit = new ProvingGroundsSweepInfo.ItemInfo();
                        unit.itemID = id;
                        unit.itemNum = val;
                        dic.Add(id, unit);
                    }
                }
            }
        }
        itemInfoList = new List<ProvingGroundsSweepInfo.ItemInfo>(dic.Values);
        List<PropUnit> pUnitList = new List<PropUnit>();
        for (int i = 0; i < itemInfoList.Count; i++)
        {
            PropUnit pUnit = new PropUnit();
            pUnit.id = itemInfoList[i].itemID;
            pUnit.num = itemInfoList[i].itemNum;
            pUnitList.Add(pUnit);
        }
        return pUnitList;
    }
    /// <summary>
    /// Finds the 1-based position of the current customID in the chapter's comma-separated
    /// checkPoints. It then sets curLayer to (chapter index − 1) × 4 plus that position. For
    /// example, index 3 with a match at position 3 gives 11. If nothing matches, the position is 0,
    /// and if several match, the last one wins.
    /// </summary>
    public void ProvingGrounpsAwardLayer()
    {
        JSCChapterCfg cfg = CfgMgr.Instance.GetChapterCfg((int)ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.chapterID);
        int customID = 0;
        string[] customs = cfg.checkPoints.Split(',');
        for (int i = 0; i < customs.Length; i++)
        {
            if (ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.customID.ToString() == customs[i])
            {
                customID = i + 1;
            }
        }
        ALDAREX.GameDataMgr.provingGroundsData.curLayer = (cfg.index - 1) * 4 + customID;
    }
    /// <summary>
    /// Looks up the price of the next purchase. Only when the player's gold covers it does the
    /// method set the sweep flag and send Req12071; otherwise nothing happens.
    /// </summary>
    public void ProvingGrounpsBuyAction()
    {
        int goodsId = 10009;
        JSCGoodsVipPiceCfg cfg = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByGoodIdAndCount(goodsId, (int)ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.shopTimes + 1);
        if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)cfg.curPrice_1))
        {
            isProvingGrounpsSweep = true;
            MsgProvingGrounds.Instance.Req12071();
        }
    }
    /// <summary>
    /// Sends the same request as ProvingGrounpsGiveUpSweepAction but leaves isGiveUpProving
    /// unchanged.
    /// </summary>
    public void ProvingGrounpsGiveUpAction()
    {
        MsgProvingGrounds.Instance.Req14049();
    }
    /// <summary>
    /// Sends no server request. It sets the flag and raises QS_PROVINGGROUND_UPDATE for event
    /// listeners.
    /// </summary>
    public void ProvingGrounpsSweepAction()
    {
        isProvingGrounpsSweep = true;
        ZEventCenter.DispatchEvent(new ZEvent("QS_PROVINGGROUND_UPDATE"));
    }
    /// <summary>
    /// Sets isGiveUpProving before the request, which is the only difference from
    /// ProvingGrounpsGiveUpAction.
    /// </summary>
    public void ProvingGrounpsGiveUpSweepAction()
    {
        isGiveUpProving = true;
        MsgProvingGrounds.Instance.Req14049();
    }
    #endregion

    #region 破阵数据
    public bool isKruunnuFight = false;
    /// <summary>
    /// The remaining resets are tower_charge minus resetCount, or 0 when resetCount has reached the
    /// cap. The method returns 1 if any remain, and 0 otherwise. For example, a cap of 3 with 1
    /// used gives 2, so it returns 1.
    /// </summary>
    public int GetKruunuTimes()
    {
        int times = 0;
        uint resetCount = ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.resetCount;
        JSCVipCfg vipCfg = ALDAREX.GameDataMgr.vipData.GetVipUnit(ALDAREX.GameDataMgr.playerData.VipLevel).cfg;
        if (resetCount < vipCfg.tower_charge)
        {
            times = vipCfg.tower_charge - (int)resetCount;
        }
        if (times < 1)
        {
            return 0;
        }
        return 1;
    }
    /// <summary>
    /// Returns 0 while resetCount is below tower_free and −1 once it reaches tower_charge. Between
    /// the two, it returns tower_reset from cost row (resetCount − tower_free + 1). For example,
    /// free 1, charge 4 and resetCount 2 read row 2.
    /// </summary>
    public int GetKruunuCost()
    {
        int cost = 0;
        uint resetCount = ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.resetCount;
        JSCVipCfg vipCfg = ALDAREX.GameDataMgr.vipData.GetVipUnit(ALDAREX.GameDataMgr.playerData.VipLevel).cfg;
        JSCTowerCostCfg costCfg = CfgMgr.Instance.GetTowerCostCfg((int)(resetCount - vipCfg.tower_free) + 1);
        if (resetCount < vipCfg.tower_free)
        {
            cost = 0;
        }
        else if (resetCount >= vipCfg.tower_charge)
        {
            cost = -1;
        }
        else
        {
            cost = costCfg.tower_reset;
        }
        return cost;
    }
    /// <summary>
    /// Uses the same three bands as GetKruunuCost. The free band shows the remaining free count
    /// (tower_free − resetCount), the paid band shows the price, and the capped band shows 600504.
    /// </summary>
    public string GetKruunuCostText()
    {
        string costText = "";
        uint resetCount = ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.resetCount;
        JSCVipCfg vipCfg = ALDAREX.GameDataMgr.vipData.GetVipUnit(ALDAREX.GameDataMgr.playerData.VipLevel).cfg;
        JSCTowerCostCfg costCfg = CfgMgr.Instance.GetTowerCostCfg((int)(resetCount - vipCfg.tower_free) + 1);
        if (resetCount < vipCfg.tower_free)
        {
            costText = JSUtil.FormatUIString(50001, vipCfg.tower_free - resetCount);
        }
        else if (resetCount >= vipCfg.tower_charge)
        {
            costText = JSUtil.FormatUIString(600504);
        }
        else
        {
            costText = JSUtil.FormatUIString(600464, costCfg.tower_reset);
        }
        return costText;
    }
    /// <summary>
    /// Counts three layers for each map before mapid, plus one for each group with at least 3
    /// stars. For example, mapid 4 with group stars 3,3,2 gives 9 + 2 = 11.
    /// </summary>
    public int GetKruunuMaxLayer(uint mapid, Response12001.GroupData[] data)
    {
        int layer = 0;
        layer = ((int)mapid - 1) * 3;
        for (int i = 0; i < data.Length; i++)
        {
            if (data[i].star >= 3)
            {
                layer += 1;
            }
        }
        return layer;
    }
    #endregion

    #region 名人堂副本数据

    /// <summary>
    /// Holds seven entries. InitHallOfFameData rebuilds it, and Reset sets it to null.
    /// </summary>
    public HeroViewInfo[] heroinfos = new HeroViewInfo[7];

    /// <summary>
    /// Creates entries with index 1 to 7 and their base config. masterInfo is left unset, so
    /// HallOfFame returns false for an entry until masterInfo is assigned.
    /// </summary>
    public void InitHallOfFameData()
    {
        heroinfos = new HeroViewInfo[7];

        for (int i = 0; i < 7; i++)
        {
            heroinfos[i] = new HeroViewInfo();
            heroinfos[i].index = i + 1;

            heroinfos[i].hfameBaseCfg = CfgMgr.Instance.GetHallofFameBaseCfg(i + 1);

        }
    }
    /// <summary>
    /// Each call to GetCurHallOfFameBossData scans again and rewrites CurrentEnemyPower. The
    /// request sends the grade of the first qualifying entry; when none qualifies, only an error is
    /// logged.
    /// </summary>
    public void EnterHallOfFameSweep()
    {
        if (GetCurHallOfFameBossData() != null)
        {
            MsgHallOfFame.Instance.Req14409(GetCurHallOfFameBossData().masterInfo.grade);
        }
        else
        {
            EDebug.LogError("名人堂扫荡数据不存在");
        }
    }
    /// <summary>
    /// Returns the first entry, in index order, that passes HallOfFame, or null. As a side effect,
    /// CurrentEnemyPower is left at the power of the last entry checked.
    /// </summary>
    public HeroViewInfo GetCurHallOfFameBossData()
    {
        for (int i = 0; i < heroinfos.Length; i++)
        {
            if (HallOfFame(heroinfos[i]))
            {
                return heroinfos[i];
            }
        }

        return null;
    }
    /// <summary>
    /// Qualifies an entry when the player's power divided by the enemy's, times 10000, is above
    /// config 1076's int_value, and the master is not marked defeated. For example, a threshold of
    /// 12000 with 60000 against 50000 gives exactly 12000, which fails. CurrentEnemyPower is
    /// written even when the result is false.
    /// </summary>
    public bool HallOfFame(HeroViewInfo heroInfo)
    {

        int per = CfgMgr.Instance.GetAllConfigCfg(1076).int_value;
        if (heroInfo.masterInfo == null)
        {
            return false;
        }
        //自身战力
        float myPower = ALDAREX.GameDataMgr.playerData.Power;
        //敌人战力
        float otherPower = GetHallOfFamePower(heroInfo);
        ALDAREX.GameDataMgr.hallOfFameData.CurrentEnemyPower = (uint)otherPower;

        float rate = (myPower / otherPower) * 10000;
        if (rate > per && heroInfo.masterInfo.defeat != 1)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// The base stat grows linearly with level as (base_nature + levelup_addbase × (lv − 1)) /
    /// max_ratio, and each of the four attributes adds attr / max_ratio to it. For example, ratio
    /// 100, base 200, step 10, lv 3, and attack/hp/def/mdef of 300/500/100/100 sum to 18.8. With
    /// skill power 10000, that gives 10000 × (18.8 × 100 / 10000) / 4 = 470.
    /// </summary>
    public float GetHallOfFamePower(HeroViewInfo heroInfo)
    {
        float maxRatio = 0f;
        maxRatio = heroInfo.hfameBaseCfg.max_ratio;

        int lv = (int)heroInfo.masterInfo.level;
        var naCfg = ALDAREX.GameDataMgr.hallOfFameData.GetHallOfFameNatureCfgByBaseId(heroInfo.hfameBaseCfg.id);

        float nAtt = (naCfg.base_nature + naCfg.levelup_addbase * (lv - 1)) / maxRatio;

        float rAtt = 0.0f;
        float rHp = 0.0f;
        float rPhyDef = 0.0f;
        float rMagDef = 0.0f;
        rAtt = nAtt + heroInfo.masterInfo.attrInfo.attack / maxRatio;
        rHp = nAtt + heroInfo.masterInfo.attrInfo.hp / maxRatio;
        rPhyDef = nAtt + heroInfo.masterInfo.attrInfo.phy_def / maxRatio;
        rMagDef = nAtt + heroInfo.masterInfo.attrInfo.mag_def / maxRatio;

        int skillPower = (int)heroInfo.masterInfo.power;

        float power = skillPower * ((rAtt + rHp + rPhyDef + rMagDef) * maxRatio / 10000) / 4;

        return power;
    }
    #endregion


    #region 宠物探险数据
    public string lastPetUid = "";
    //1: 进行中  2:完成   0:空闲
    public int SetPetState(int sceneid)
    {
        int state = 0;
        if (ALDAREX.GameDataMgr.petAdventureData.isSceneAdvingPet(sceneid))
        {
            state = 1;
        }
        else
        {
            if (ALDAREX.GameDataMgr.petAdventureData.isSceneOkPet(sceneid))
            {
                state = 2;
            }
            else
            {
                state = 0;
            }
        }
        return state;
    }

    #endregion


    /// <summary>
    /// This field initializer runs at construction. The config must already be loaded, and its
    /// string_value needs at least two ';'-separated integers, or int.Parse or the index throws.
    /// </summary>
    public readonly int MINGJIANG_MIN_CHECK = int.Parse(CfgMgr.Instance.GetAllConfigCfg(1658).string_value.Split(';')[0]);
    public readonly int MINGJIANG_MAX_CHECK = int.Parse(CfgMgr.Instance.GetAllConfigCfg(1658).string_value.Split(';')[1]);

    /// <summary>
    /// Returns the unit for the highest checkpoint id that levelData reports for MingJiangCe.
    /// Unlike GetDailyDekaronMaxDifficult, it does not check the finished state here.
    /// </summary>
    public CheckPointUnit GetMingJiangMaxDifficult()
    {
        int id = ALDAREX.GameDataMgr.levelData.GetMaxCheckPointID(FunctionType.MingJiangCe);
        CheckPointUnit unit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)id);
        return unit;
    }

    /// <summary>
    /// Public and assigned from outside. This class only reads it, through GetMingJiangCeTimes.
    /// </summary>
    public int MingJiangCeTimes;
    public int GetMingJiangCeTimes()
    {
        return MingJiangCeTimes;
    }
    public Response15019.Target[] arenaSweepInfo;
    /// <summary>
    /// Set only by ProvingGrounpsGiveUpSweepAction and cleared by Reset.
    /// </summary>
    public bool isGiveUpProving = false;



    #region 新UI组件,四大类型扫荡数据

    /// <summary>
    /// Returns the live CheckList rather than a copy, so changes made by the caller affect this
    /// class.
    /// </summary>
    public List<QuickSweepToggleUnit> GetSweepToggleList()
    {
        return CheckList;
    }
    /// <summary>
    /// Copies the toggle's list so that filtering cannot shrink it, but the units are the same
    /// objects. As a result, AddCheckResData's writes persist in CheckDic. A type missing from
    /// CheckDic, such as before InitData, throws KeyNotFoundException.
    /// </summary>
    public List<QuickSweepCheckUnit> GetSweepCheckList(int type)
    {
        List<QuickSweepCheckUnit> unitlist = new List<QuickSweepCheckUnit>();
        List<QuickSweepCheckUnit> checkList = new List<QuickSweepCheckUnit>(CheckDic[type].checkList);
        unitlist = GetNeedCheckList(checkList, unitlist);
        unitlist.Sort(SweepCheckSort);
        return unitlist;
    }
    /// <summary>
    /// Units with more remaining times sort first, and ties go to the lower CheckType value. For
    /// example, times 2 sorts before times 0, and two units with times 1 and types 5 and 3 put 3
    /// first.
    /// </summary>
    public int SweepCheckSort(QuickSweepCheckUnit a, QuickSweepCheckUnit b)
    {
        int aNum = 0;
        if (aNum == 0)
        {
            aNum = b.times.CompareTo(a.times);
            if (aNum == 0)
            {
                aNum = ((int)a.type).CompareTo((int)b.type);
            }
        }
        return aNum;
    }
    /// <summary>
    /// Appends to newlist and returns it. Each unit is kept unless a type-specific condition fails:
    /// JiBai needs a union, WangZheTouZi needs inDay, DailyBaoRefine needs the level of function
    /// config 49, and MingJiangCe needs the function open and its first checkpoint finished.
    /// </summary>
    private List<QuickSweepCheckUnit> GetNeedCheckList(List<QuickSweepCheckUnit> checkList, List<QuickSweepCheckUnit> newlist)
    {
        for (int i = 0; i < checkList.Count; i++)
        {
            CheckType type = checkList[i].type;
            switch (type)
            {
                case CheckType.JiBai:  //工会祭拜
                    if (ALDAREX.GameDataMgr.playerData.UnionID > 0)
                    {
                        newlist.Add(checkList[i]);
                    }
                    break;
                case CheckType.WangZheTouZi:
                    if (!ALDAREX.GameDataMgr.kingInvestmentData.inDay)
                    {
                        break;
                    }
                    newlist.Add(checkList[i]);
                    break;
                case CheckType.DailyBaoRefine:  //梦境炼华
                    if (ALDAREX.GameDataMgr.playerData.Level < CfgMgr.Instance.GetFunctionCfg(49).level)
                    {
                        break;
                    }
                    newlist.Add(checkList[i]);
                    break;
                case CheckType.MingJiangCe:  //名将册关卡判断
                    if (!ALDAREX.GameDataMgr.levelData.IsMingjiangceOpening(false))
                    {
                        break;
                    }
                    else
                    {
                        ChapterUnit chapterUnit = ALDAREX.GameDataMgr.levelData.GetFirstChapterUnit(FunctionType.MingJiangCe);
                        // Uses the first checkpoint of the first MingJiangCe chapter. The entry is
                        // shown only once that checkpoint is finished.
                        CheckPointUnit checkpointUnit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)chapterUnit.chckArr[0]);
                        if (checkpointUnit.state != CHECK_POINT_STATE.FINISH)
                        {
                            break;
                        }
                        else
                        {
                            newlist.Add(checkList[i]);
                        }
                    }
                    break;
                default:
                    newlist.Add(checkList[i]);
                    break;
            }
        }
        return newlist;
    }

    /// <summary>
    /// Marks that a quick sweep is in progress and sends only the requests for the selected
    /// category. It fills no unit values itself.
    /// </summary>
    public void ReqData()
    {
        isQuickSweep = true;
        switch (curSelType)
        {
            case QuickSweepType.Check:
                MsgLevel.Instance.ReqTaixuEnterCount();
                MsgLevel.Instance.ReqMingjiangceEnterCount();
                MsgQuickSweep.Instance.ReqEndlessSweep();
                MsgKruunu.Instance.Req12001();
                MsgProvingGrounds.Instance.Req14031(true);
                MsgHallOfFame.Instance.Req14401(0); //名人堂
                break;
            case QuickSweepType.Task:
                MsgMingGe.Instance.ReqqiFu();
                MsgCard.Instance.ReqFaceInfo();
                MsgTotem.Instance.ReqRuneShopInfo();
                // The JiBai request is sent only for players in a union, matching the JiBai filter
                // in GetNeedCheckList.
                if (ALDAREX.GameDataMgr.playerData.UnionID > 0)
                {
                    MsgShiLi.Instance.ReqHuoQuJiBai();
                }
                break;
            case QuickSweepType.Activity:
                MsgQianDao.Instance.ReqHuoQuXinXi();
                MsgPetAdventure.Instance.ReqPetAdvInfo();
                MsgKingInvestment.Instance.ReqKingInvestmentInfo();
                MsgActivity.Instance.ReqVip_HuoQuZhuangTai();
                // The DLJL activity unit supplies the activityID for the login-reward request. The
                // same unit is read again for DengLuAward in AddCheckResData.
                ActivityUnit activityUnit = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.DLJL);
                MsgActivity.Instance.ReqDLJL_dengLuJiangliHuoQu(activityUnit.activityID);
                break;
        }
    }
    /// <summary>
    /// Rebuilds the filtered, sorted list for curSelType and writes runtime values into each shared
    /// unit. cdReset comes from the player's VIP config. When it is above 0, daily entries sweep
    /// one run at a time (count 1, type 1); otherwise they sweep all remaining runs (count = times,
    /// type 2).
    /// </summary>
    public void AddCheckResData()
    {
        List<QuickSweepCheckUnit> checkList = GetSweepCheckList((int)curSelType);
        int cdReset = ALDAREX.GameDataMgr.vipData.GetVipUnit(ALDAREX.GameDataMgr.playerData.VipLevel).cfg.dailyInstanceCdTime;
        for (int i = 0; i < checkList.Count; i++)
        {
            CheckType type = checkList[i].type;
            switch (type)
            {
                case CheckType.TaiXu:
                    checkList[i].times = GetTaiXuTimes();
                    checkList[i].checkPointUnit = GetTaiXuMaxDifficulty();
                    // TaiXu always sweeps every remaining run, whatever cdReset is. For example,
                    // times 3 gives sweepCount 3 with type 2.
                    checkList[i].sweepCount = checkList[i].times;
                    checkList[i].sweepType = 2;
                    break;
                case CheckType.DailyGood:
                    DailyActiveUnit goldunit = GetDailyDekaronTimes(FunctionType.Daily_Gold, 0);
                    checkList[i].times = goldunit != null ? (int)goldunit.surpCount : 0;
                    checkList[i].CD = goldunit != null ? (int)goldunit.TimeCD : 0;
                    checkList[i].checkPointUnit = GetDailyDekaronMaxDifficult(checkList[i].type, 0);
                    checkList[i].sweepCount = cdReset > 0 ? 1 : checkList[i].times;
                    checkList[i].sweepType = cdReset > 0 ? 1 : 2;
                    break;
                case CheckType.DailyExp:
                    DailyActiveUnit expunit = GetDailyDekaronTimes(FunctionType.Daily_Exp, 0);
                    checkList[i].times = expunit != null ? (int)expunit.surpCount : 0;
                    checkList[i].CD = expunit != null ? (int)expunit.TimeCD : 0;
                    checkList[i].checkPointUnit = GetDailyDekaronMaxDifficult(checkList[i].type, 0);
                    checkList[i].sweepCount = cdReset > 0 ? 1 : checkList[i].times;
                    checkList[i].sweepType = cdReset > 0 ? 1 : 2;
                    break;
                case CheckType.DailyEquipRefine:
                    // Sets the shared disassemble flag before the lookup, the same way GetCheckCD
                    // does. The hammer case sets it to 1.
                    ALDAREX.GameDataMgr.levelData.DailyDisEquipType = 0;
                    DailyActiveUnit equipunit = GetDailyDekaronTimes(FunctionType.Daily_Disassemble, 0);
                    checkList[i].times = equipunit != null ? (int)equipunit.surpCount : 0;
                    checkList[i].CD = equipunit != null ? (int)equipunit.TimeCD : 0;
                    checkList[i].checkPointUnit = GetDailyDekaronMaxDifficult(checkList[i].type, 0);
                    checkList[i].sweepCount = cdReset > 0 ? 1 : checkList[i].times;
                    checkList[i].sweepType = cdReset > 0 ? 1 : 2;
                    break;
                case CheckType.DailyBaoRefine:
                    DailyActiveUnit refineunit = GetDailyDekaronTimes(FunctionType.Daily_Illusion, 0);
                    checkList[i].times = refineunit != null ? (int)refineunit.surpCount : 0;
                    checkList[i].CD = refineunit != null ? (int)refineunit.TimeCD : 0;
                    checkList[i].checkPointUnit = GetDailyDekaronMaxDifficult(checkList[i].type, 0);
                    checkList[i].sweepCount = cdReset > 0 ? 1 : checkList[i].times;
                    checkList[i].sweepType = cdReset > 0 ? 1 : 2;
                    break;
                case CheckType.DailyBaoExp:
                    DailyActiveUnit expIllusionunit = GetDailyDekaronTimes(FunctionType.Daily_IllusionExp, 0);
                    checkList[i].times = expIllusionunit != null ? (int)expIllusionunit.surpCount : 0;
                    checkList[i].CD = expIllusionunit != null ? (int)expIllusionunit.TimeCD : 0;
                    checkList[i].checkPointUnit = GetDailyDekaronMaxDifficult(checkList[i].type, 0);
                    checkList[i].sweepCount = cdReset > 0 ? 1 : checkList[i].times;
                    checkList[i].sweepType = cdReset > 0 ? 1 : 2;
                    break;
                case CheckType.DailyHammer:
                    ALDAREX.GameDataMgr.levelData.DailyDisEquipType = 1;
                    DailyActiveUnit hammerunit = GetDailyDekaronTimes(FunctionType.Daily_Disassemble, 1);
                    checkList[i].times = hammerunit != null ? (int)hammerunit.surpCount : 0;
                    checkList[i].CD = hammerunit != null ? (int)hammerunit.TimeCD : 0;
                    checkList[i].checkPointUnit = GetDailyDekaronMaxDifficult(checkList[i].type, 1);
                    checkList[i].sweepCount = cdReset > 0 ? 1 : checkList[i].times;
                    checkList[i].sweepType = cdReset > 0 ? 1 : 2;
                    break;
                case CheckType.GVE: //英雄会
                    // GVE, proving grounds and Kruunu store only the 0/1 availability flag from
                    // their helpers.
                    checkList[i].times = GetGveTimes();
                    break;
                case CheckType.ProvingGrounps: //证道山海
                    checkList[i].times = GetProvingGrounpsTimes();
                    break;
                case CheckType.Kruunu: //破阵
                    checkList[i].times = GetKruunuTimes();
                    break;
                case CheckType.MingRenTang: //名人堂
                    // Gives 1 when any hall-of-fame entry qualifies. The scan also updates
                    // CurrentEnemyPower.
                    checkList[i].times = GetCurHallOfFameBossData() == null ? 0 : 1;
                    break;
                case CheckType.MingJiangCe:
                    checkList[i].times = GetMingJiangCeTimes();
                    checkList[i].checkPointUnit = GetMingJiangMaxDifficult();
                    checkList[i].sweepCount = checkList[i].times;
                    checkList[i].sweepType = 2;
                    break;

                case CheckType.vipLiBao:
                    List<VipItem> vipList = ALDAREX.GameDataMgr.activityData.vipRiLiBaoList;
                    // When there is more than one item and the first has zhuangTai 1, the second
                    // item is used; otherwise the first. awardState is 1 when the chosen item's
                    // zhuangTai is 0. The list must not be empty.
                    VipItem viptit = (vipList.Count > 1 && vipList[0].zhuangTai == 1) ? vipList[1] : vipList[0];
                    checkList[i].awardState = viptit.zhuangTai == 0 ? 1 : 0;
                    break;
                case CheckType.DengLuAward:
                    ActivityUnit detunit = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.DLJL);
                    // The activity's paramater1 is copied into awardState unchanged.
                    int lingqv = detunit.paramater1;
                    checkList[i].awardState = lingqv;
                    break;
                case CheckType.WangZheTouZi:
                    // Gives 1 only during the investment day while the reward is not yet taken.
                    checkList[i].awardState = (ALDAREX.GameDataMgr.kingInvestmentData.inDay && !ALDAREX.GameDataMgr.kingInvestmentData.reward) ? 1 : 0;
                    break;
                case CheckType.QianDao:
                    List<JSCSignDailyCfg> dayList = ALDAREX.GameDataMgr.qianDaoData.jiHe;
                    // dangQianTianShu is a 1-based day index into jiHe, so it must be at least 1
                    // and no larger than the list's count.
                    JSCSignDailyCfg daycfg = dayList[(int)ALDAREX.GameDataMgr.qianDaoData.dangQianTianShu - 1];
                    int state = 1;
                    // Status 1 gives 1 and status 3 gives 0. Status 2 gives 0 when the day has no
                    // VIP requirement; otherwise it gives 2 if the player meets the requirement
                    // and 3 if not (for example, viplevel 5 with player VIP 3 gives 3). Any other
                    // status keeps the default of 1.
                    switch (ALDAREX.GameDataMgr.qianDaoData.dayGiftStatus)
                    {
                        case 1:
                            state = 1;
                            break;
                        case 2:
                            {
                                if (daycfg.viplevel > 0)
                                {
                                    state = daycfg.viplevel <= ALDAREX.GameDataMgr.playerData.VipLevel ? 2 : 3;
                                }
                                else
                                {
                                    state = 0;
                                }
                            }
                            break;
                        case 3:
                            state = 0;
                            break;
                    }
                    checkList[i].awardState = state;
                    break;
                case CheckType.ChongWuTanSuo1:  //宠物探险
                    // Only scene ids 1 to 4 have check types, so an error is logged when more maps
                    // exist.
                    if (ALDAREX.GameDataMgr.petAdventureData.MaxMapDataNum > 4)
                    {
                        EDebug.LogError("QuickSweepData  此处宠物探险类型需要添加");
                    }
                    checkList[i].petSceneId = 1;
                    checkList[i].petState = SetPetState(checkList[i].petSceneId);
                    break;
                case CheckType.ChongWuTanSuo2:  //宠物探险
                    checkList[i].petSceneId = 2;
                    checkList[i].petState = SetPetState(checkList[i].petSceneId);
                    break;
                case CheckType.ChongWuTanSuo3:  //宠物探险
                    checkList[i].petSceneId = 3;
                    checkList[i].petState = SetPetState(checkList[i].petSceneId);
                    break;
                case CheckType.ChongWuTanSuo4:  //宠物探险
                    checkList[i].petSceneId = 4;
                    checkList[i].petState = SetPetState(checkList[i].petSceneId);
                    break;
            }
        }
    }
    /// <summary>
    /// Groups ids into families. Six families combine prefix 600477 with one fixed suffix, and one
    /// family adds a level from GetShenZhiLv. Ids 201 to 209 pick one of three templates and one of
    /// three inner strings in a 3×3 pattern; for example, 205 gives template 600475 with 600467.
    /// Every other id gets 600478.
    /// </summary>
    public string GetDesOnID(int id)
    {
        string desText = "";
        switch (id)
        {
            case 401:
            case 421:
            case 431:
            case 441:
            case 447:
            case 501:
                desText = JSUtil.FormatUIString(600477) + JSUtil.FormatUIString(600466);
                break;
            case 1:
            case 402:
            case 422:
            case 432:
            case 442:
            case 448:
            case 502:
                desText = JSUtil.FormatUIString(600477) + JSUtil.FormatUIString(600467);
                break;
            case 3:
            case 403:
            case 423:
            case 433:
            case 443:
            case 449:
            case 503:
                desText = JSUtil.FormatUIString(600477) + JSUtil.FormatUIString(600468);
                break;
            case 4:
            case 404:
            case 424:
            case 434:
            case 444:
            case 450:
            case 504:
                desText = JSUtil.FormatUIString(600477) + JSUtil.FormatUIString(600469);
                break;
            case 5:
            case 405:
            case 425:
            case 435:
            case 445:
            case 451:
            case 505:
                desText = JSUtil.FormatUIString(600477) + JSUtil.FormatUIString(600470);
                break;
            case 406:
            case 426:
            case 436:
            case 446:
            case 452:
            case 506:
                desText = JSUtil.FormatUIString(600477) + JSUtil.FormatUIString(600471);
                break;
            case 407:
            case 427:
            case 437:
            case 453:
            case 454:
            case 507:
                desText = JSUtil.FormatUIString(600477) + JSUtil.FormatUIString(600472, GetShenZhiLv(id));
                break;
            case 2:
                desText = JSUtil.FormatUIString(600477) + JSUtil.FormatUIString(600473);
                break;
            case 201:
                desText = JSUtil.FormatUIString(600474, JSUtil.FormatUIString(600466));
                break;
            case 202:
                desText = JSUtil.FormatUIString(600474, JSUtil.FormatUIString(600467));
                break;
            case 203:
                desText = JSUtil.FormatUIString(600474, JSUtil.FormatUIString(600468));
                break;
            case 204:
                desText = JSUtil.FormatUIString(600475, JSUtil.FormatUIString(600466));
                break;
            case 205:
                desText = JSUtil.FormatUIString(600475, JSUtil.FormatUIString(600467));
                break;
            case 206:
                desText = JSUtil.FormatUIString(600475, JSUtil.FormatUIString(600468));
                break;
            case 207:
                desText = JSUtil.FormatUIString(600476, JSUtil.FormatUIString(600466));
                break;
            case 208:
                desText = JSUtil.FormatUIString(600476, JSUtil.FormatUIString(600467));
                break;
            case 209:
                desText = JSUtil.FormatUIString(600476, JSUtil.FormatUIString(600468));
                break;
            default:
                desText = JSUtil.FormatUIString(600478);
                break;
        }
        return desText;
    }
    /// <summary>
    /// Returns the lv of the first endlessList entry whose id matches. An empty list or no match
    /// gives 1.
    /// </summary>
    private int GetShenZhiLv(int id)
    {
        int maxLv = 1;
        for (int i = 0; i < endlessList.Count; i++)
        {
            if (endlessList[i].id == id)
            {
                maxLv = (int)endlessList[i].lv;
                break;
            }
        }
        return maxLv;
    }
    #endregion
    /// <summary>
    /// Changes no data. It only raises QS_RES_DATA_UPDATE for event listeners.
    /// </summary>
    public void UpdateQSFace()
    {
        ZEventCenter.DispatchEvent(new ZEvent("QS_RES_DATA_UPDATE"));
    }

    /// <summary>
    /// Returns the flags and containers to their start state, and sets isClearData so the next
    /// InitData rebuilds. endlessList, falseRewardList, TaiXuTimes and MingJiangCeTimes are not
    /// touched. heroinfos stays null until InitData runs again.
    /// </summary>
    public void Reset()
    {

        curSelType = QuickSweepType.Check;
        // Both containers are cleared together so that InitData starts from empty ones. If
        // CheckDic kept old keys, the toggles missing from CheckList would not be re-added.
        CheckList.Clear();
        CheckDic.Clear();
        isQuickSweep = false;
        curSweepMap = null;
        curSweepCount = 0;
        isProvingGrounpsSweep = false;
        isKruunnuFight = false;
        isClearData = true;
        isGiveUpProving = false;
        lastPetUid = "";
        heroinfos = null;
        arenaSweepInfo = null;
    }
}
