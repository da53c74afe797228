/*
 * Keeps the client's activity state. Activity units are held in one list and two dictionaries, one
 * keyed by activity id and one by activity type. AddActivityUnit and both DeleteActivityUnit
 * overloads update all three together, so there is at most one unit per type. Most queries skip
 * units whose isHideEntrance() is true; only the "InDic" lookups ignore it. The constructor builds
 * one time-limited claim unit per activity config entry. Many plain public fields hold
 * per-activity values that are written elsewhere, and Reset clears the collections but not those
 * fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CEvent;

public class ActivityData
{
    /// <summary>
    /// Keeps insertion order and is the source for every list-building method. The two dictionaries
    /// index the same unit objects, so removing a unit from only one of the three collections would
    /// leave them out of step.
    /// </summary>
    private List<ActivityUnit> activityList;
    private Dictionary<int, ActivityUnit> activityIDDic;
    /// <summary>
    /// Keyed by activityType_int. A new unit of a type that is already present replaces the old one
    /// in AddActivityUnit.
    /// </summary>
    private Dictionary<int, ActivityUnit> activityTypeDic;
    public SuperGiftData superGiftData;
	public ActitityType curSeleteType;                      //当前选中活动类型
    public ActitityType curToggleType;
    public ActivityTaskUnit curSeleteTaskUnit;              //选中的活动任务Item
    public ActivityExchangeUnit curExchangeUnit;            //兑换Item
    /// <summary>
    /// 全民福利相关数据
    /// </summary>
    public uint nationalWelfareGetState;                    //满足时是否可点击
    public uint nationalWelfareGetNum;                      //领取人数
    /// <summary>
    /// 福利里礼包相关数据
    /// </summary>
    public uint giftState;                                  //满足时是否可点击
    public uint getedGiftNum;                               //已领取的次数
    /// <summary>
    /// The initial values 60 and 10 are replaced in the constructor by config entries 1013 and
    /// 1014. A readonly field may still be assigned inside a constructor.
    /// </summary>
    public readonly int REWARD_STRENGTH = 60;
    public readonly int REWARD_ENERGY = 10;
    //成长基金相关数据
    public uint commonStart;
    public uint commonLeftDays;
    public uint commonCanGet;
    public uint advanceStart;
    public uint advanceLeftDays;
    public uint advanceCanGet;
    public uint growUpFundStatus;       //基金状态：0未开启，1开启未领取，2已领取
    public uint superGrowUpFundStatus;  //超级基金状态：0未开启，1开启未领取，2已领取
    //每日超级vip礼包相关
    public int todayLastGiftVipLv = 0;
    public uint lastDayGiftVipLv;
    public uint curVipLv;
    public uint[] gettedWeekGiftID;
    public List<VipItem> vipRiLiBaoList;
    public List<VipItem> vipZhouLiBaoList;
    public bool isEveryDay;
    public bool isEveryWeek;
    //vip体验礼包相关
    public uint jinRiLiBaoID;
    public uint lingQuZhuangTai;
    public uint yiChongYuanBao;
    //消费排行数据
    public int rewardIndex;
    public List<ExpenseRankUnit> expenseRankDataWeekList;
    public List<ExpenseRankUnit> expenseRankDataDayList;
    public uint rankday;
    public uint myrank_day;
    public uint myscore_day;
    public bool expenseIsNotify;
    public uint myrank_week;
    public uint myscore_week;

    //(限时)领取金币体力数据
    private Dictionary<TimeLimitActivityID, TimeLimitActiveUnit> activeDic ;

    /// <summary>
    /// Starts empty and is filled on the first CanNotifyFBState call with six types set to true.
    /// </summary>
    public Dictionary<ActitityType, bool> NotifyFBStateDic;

    //摇钱树
    public bool moneyTreeIsFree;
    public List<string> moneyTreeNotice;
    public uint meneyTreeTotalNum;
    public bool isHK;

    public List<int> hideActivity;
    public List<int> hideActivityType;
    /// <summary>
    /// Reset sets this back to the same -3000 starting value.
    /// </summary>
    public float hideReqTime = -3000f;
    public const float HIDE_ACTIVITY_TIME = 300f;

    public ActivityData()
    {
        // If the sdk_switch resource is absent, isHK keeps its default of false.
        UnityEngine.Object switchResource = Resources.Load("sdk_switch");
        if (switchResource != null)
        {
            TextAsset switchAsset = (TextAsset)switchResource;
            isHK = switchAsset.text.Contains("isHKis");
        }
        superGiftData = new SuperGiftData();
        activityList = new List<ActivityUnit>();
        activityIDDic = new Dictionary<int, ActivityUnit>();
        activityTypeDic = new Dictionary<int, ActivityUnit>();
        vipRiLiBaoList = new List<VipItem>();
        vipZhouLiBaoList = new List<VipItem>();
        expenseRankDataWeekList = new List<ExpenseRankUnit>();
        expenseRankDataDayList = new List<ExpenseRankUnit>();
        moneyTreeNotice = new List<string>();
        expenseIsNotify = true;
        hideActivity = new List<int>();
        hideActivityType = new List<int>();
        // These start as empty arrays rather than null, so readers can use Length before any data
        // arrives.
        rewardArr = new Push16272.RewardList[0];
        itemList = new Response16275.ItemList[0];
        rewardArrIndex = 0;
        REWARD_STRENGTH = CfgMgr.Instance.GetAllConfigCfg(1013).int_value;
        REWARD_ENERGY = CfgMgr.Instance.GetAllConfigCfg(1014).int_value;
        activeDic = new Dictionary<TimeLimitActivityID, TimeLimitActiveUnit>();
        // Each config entry yields a unit built from the entry's own id and config. Keys come from
        // a dictionary, so Add never meets a duplicate here.
        foreach (KeyValuePair<int, JSCActivityCfg> item in CfgMgr.Instance.GetActivityCfgDic())
        {
            activeDic.Add((TimeLimitActivityID)item.Key, new TimeLimitActiveUnit((TimeLimitActivityID)item.Value.id, item.Value));
        }
        NotifyFBStateDic = new Dictionary<ActitityType, bool>();
        // VIPMAXLV is static, so each construction overwrites the default of 21 for every user of
        // the class.
        VIPMAXLV = CfgMgr.Instance.GetAllConfigCfg(1164).int_value;
        VipBuyNum = new Dictionary<int, int>();
    }

    /// <summary>
    /// Parses both strings with JSUtil.GetArticle_Int, then dispatches EV_HUODONGGUANLI_UPDATA.
    /// hideActivity is cleared on every call, but hideActivityType is cleared only when a non-empty
    /// type string arrives. A null or empty type string therefore keeps the previous type list.
    /// </summary>
    public void SetHideActivity(string hideActivityStr, string hideActivityTypeStr)
    {
        hideActivity.Clear();
        if (!string.IsNullOrEmpty(hideActivityStr))
        {
            int[] arr = JSUtil.GetArticle_Int(hideActivityStr);
            for (int i = 0; i < arr.Length; i++)
            {
                hideActivity.Add(arr[i]);
            }
        }

        if (!string.IsNullOrEmpty(hideActivityTypeStr))
        {
            hideActivityType.Clear();
            int[] arr = JSUtil.GetArticle_Int(hideActivityTypeStr);
            for (int i = 0; i < arr.Length; i++)
            {
                hideActivityType.Add(arr[i]);
            }
        }

        ZEvent vDataEvent = new ZEvent("EV_HUODONGGUANLI_UPDATA");
        ZEventCenter.DispatchEvent(vDataEvent);
    }

    /// <summary>
    /// A unit whose id is already present is logged and dropped. A unit with a new id but an
    /// existing type first removes the older unit of that type from all three collections, then is
    /// added to all three.
    /// </summary>
    public void AddActivityUnit(ActivityUnit unit)
    {
        if (!activityIDDic.ContainsKey(unit.activityID))
        {
            if (activityTypeDic.ContainsKey(unit.activityType_int))
            {
                DeleteActivityUnit(unit.activityType);
            }
            activityList.Add(unit);
            activityIDDic.Add(unit.activityID, unit);
            activityTypeDic.Add(unit.activityType_int, unit);
        }
        else
        {
            EDebug.Log(EString.EFormat("活动ID：{0}的活动在activityIDDic里已存在", unit.activityID));
        }
    }
    /// <summary>
    /// Unlike GetActivityUnit, this returns the unit even when its entrance is hidden.
    /// </summary>
    public ActivityUnit GetActivityUnitInDic(int id)
    {
        if (activityIDDic.ContainsKey(id))
            return activityIDDic[id];
        return null;
    }
    public ActivityUnit GetActivityUnitInDicByType(ActitityType type)
    {
        if (activityTypeDic.ContainsKey((int)type))
            return activityTypeDic[(int)type];
        return null;
    }

    /// <summary>
    /// Returns null both when the id is absent and when the unit's entrance is hidden.
    /// </summary>
    public ActivityUnit GetActivityUnit(int id)
    {
        if (activityIDDic.ContainsKey(id) && !activityIDDic[id].isHideEntrance())
            return activityIDDic[id];
        return null;
    }
    public ActivityUnit GetActivityUnit(ActitityType type)
    {
        if (activityTypeDic.ContainsKey((int)type) && !activityTypeDic[(int)type].isHideEntrance())
            return activityTypeDic[(int)type];
        return null;
    }
    public bool isHaveActivityInDic(int id)
    {
        return activityIDDic.ContainsKey(id);
    }
    public bool isHaveActivity(int id)
    {
        if (activityIDDic.ContainsKey(id) && !activityIDDic[id].isHideEntrance())
            return true;
        return false;
    }
    public bool isHaveActivity(ActitityType type)
    {
        if (activityTypeDic.ContainsKey((int)type) && !activityTypeDic[(int)type].isHideEntrance())
            return true;
        return false;
    }
    /// <summary> 该活动是否在主界面显示 </summary>
    public bool isShowInMainFace(ActitityType type, ActitityType type02 = ActitityType.None)
    {
        bool isShow = false;
        bool isShow2 = false;
        if (isHaveActivity(type))
        {
            isShow = activityTypeDic[(int)type].isShowInMainFace;
        }
        if (!isShow && type02 != ActitityType.None && isHaveActivity(type02))
        {
            isShow2 = activityTypeDic[(int)type02].isShowInMainFace;
        }
        return isShow || isShow2;
    }

    public bool isShowInMainFace(int id)
    {
        return isHaveActivity(id) && activityIDDic[id].isShowInMainFace;
    }
    
    /// <summary>
    /// Removes the unit from the list and from both dictionaries. An unknown id is only logged.
    /// </summary>
    public void DeleteActivityUnit(int id)
    {
        if (activityIDDic.ContainsKey(id))
        {
            ActivityUnit unit = activityIDDic[id];
            activityList.Remove(unit);
            activityIDDic.Remove(unit.activityID);
            activityTypeDic.Remove(unit.activityType_int);
        }
        else
        {
            EDebug.Log(EString.EFormat("活动ID：{0}的活动不在activityIDDic里", id));
        }
    }

    public void DeleteActivityUnit(ActitityType type)
    {
        if (activityTypeDic.ContainsKey((int)type))
        {
            ActivityUnit unit = activityTypeDic[(int)type];
            
            activityList.Remove(unit);
            activityIDDic.Remove(unit.activityID);
            activityTypeDic.Remove(unit.activityType_int);
        }
        else
        {
            EDebug.Log(EString.EFormat("活动type：{0}的活动不在activityTypeDic里", type));
        }
    }

    /// <summary>
    /// Returns 0 for an absent or hidden type, and callers such as the holiday lookups treat 0 as
    /// "no activity". CJLB is also forced to 0 when VersionMgr is enabled and its hide2000 state is
    /// NoShow.
    /// </summary>
    public uint GetActivityIDByType(ActitityType type)
    {
        if (type == ActitityType.CJLB && VersionMgr.enabled && VersionMgr.Instance.currentVS.hide2000 == (int)VersionState.hide2000.NoShow)
        {
            return 0;
        }
        else if (activityTypeDic.ContainsKey((int)type) && !activityTypeDic[(int)type].isHideEntrance())
        {
            return (uint)activityTypeDic[(int)type].activityID;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// False when the type is absent or hidden; otherwise the unit's own isRedPoint() decides.
    /// </summary>
    public bool GetActivityRedPoint(ActitityType type)
    {
        if (activityTypeDic.ContainsKey((int)type) && !activityTypeDic[(int)type].isHideEntrance())
        {
            return activityTypeDic[(int)type].isRedPoint();
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// 获取活动提示状态
    /// </summary>
    /// <param name="type">活动类型</param>
    /// <returns>true 提示 false 不提示</returns>
    public bool GetNewTips(ActitityType type)
    {
        if (activityTypeDic.ContainsKey((int)type) && !activityTypeDic[(int)type].isHideEntrance())
        {
            return activityTypeDic[(int)type].isNewTips == 1;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// 设置活动重复提示
    /// </summary>
    /// <param name="type"></param>
    public void SetNewTips(ActitityType type)
    {
        // Only acts when the flag is 1. It clears the flag locally and sends ReqHuoDongTips with
        // the activity id, so repeated calls send one request. No hide check is made here.
        if (activityTypeDic.ContainsKey((int)type) && activityTypeDic[(int)type].isNewTips == 1)
        {
            activityTypeDic[(int)type].isNewTips = 0;
            MsgActivity.Instance.ReqHuoDongTips((uint)activityTypeDic[(int)type].activityID);
        }
    }

    /// <summary>
    /// Restores the flag from 0 to 1 locally, without sending any request.
    /// </summary>
    public void ChangeNewTipsState(ActitityType type)
    {
        if (activityTypeDic.ContainsKey((int)type) && activityTypeDic[(int)type].isNewTips == 0)
        {
            activityTypeDic[(int)type].isNewTips = 1;
        }
    }

    /// <summary>
    /// Goes through GetActivityList, so the current time-limited claim unit it inserts is checked
    /// as well.
    /// </summary>
    public bool isActivityHaveNewtips()
    {
        List<ActivityUnit> list = GetActivityList();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].cfg.position == (int)ActivityPosition.rightMiddle || list[i].cfg.position == (int)ActivityPosition.rightBottom)
            {
                if (list[i].isNewTips == 1 && !list[i].isHideEntrance())
                    return true;
            }
        }
        return false;
    }

    public List<ActivityUnit> GetHolidayActivityList()
    {
        List<ActivityUnit> list = new List<ActivityUnit>();
        for (int i = 0; i < activityList.Count; i++)
        {
            if (activityList[i].cfg.position == (int)ActivityPosition.holiday && !activityList[i].isHideEntrance())
            {
                list.Add(activityList[i]);
            }
        }
        return list;
    }

    /// <summary>
    /// Collects visible units positioned rightMiddle or rightBottom. It skips activity id 1, and
    /// skips OppoEveryDaySign while that data reports the activity closed. It then makes sure the
    /// time-limited claim slot shows the current period and sorts the result by cfg.rank. Example:
    /// at server hour 15 the current id is ACTIVE_ID_17. A collected limitAndSpare unit with id 16
    /// is removed and a new unit for 17 is appended. If none was collected, a unit for 17 is simply
    /// added.
    /// </summary>
    public List<ActivityUnit> GetActivityList()
    {
        List<ActivityUnit> list = new List<ActivityUnit>();
        int receiveSEIndex = -1;
        for (int i = 0; i < activityList.Count; i++)
        {
            if (activityList[i].activityID != 1)
            {
                if (!activityList[i].isHideEntrance())
                {
                    if (activityList[i].activityType == ActitityType.OppoEveryDaySign && !ALDAREX.GameDataMgr.oppoEverydaySignData.IsActivityOpen())
                    {
                        continue;
                    }
                    if (activityList[i].cfg.position == (int)ActivityPosition.rightMiddle || activityList[i].cfg.position == (int)ActivityPosition.rightBottom)
                    {
                        list.Add(activityList[i]);
                        if (activityList[i].cfg.enableType == (int)ActivityEnableType.limitAndSpare)
                        {
                            // If several collected units are limitAndSpare, only the last one's
                            // index is kept.
                            receiveSEIndex = list.Count - 1;
                        }
                    }
                }
            }
        }
        int receiveSECurShowActiveId = (int)GetReceiveSECurShowActiveId();
        if (receiveSEIndex > -1)
        {
            if (list[receiveSEIndex].activityID != receiveSECurShowActiveId)
            {
                // This unit is built from the id alone. It is not added to activityList or either
                // dictionary, so it exists only in the returned list.
                ActivityUnit unit = new ActivityUnit(receiveSECurShowActiveId);
                list.Remove(list[receiveSEIndex]);
                list.Add(unit);
            }
        }
        else
        {
            ActivityUnit unit = new ActivityUnit(receiveSECurShowActiveId);
            list.Add(unit);
        }
        // List.Sort is not stable, so units with equal rank may come out in any order.
        list.Sort(new Comparison<ActivityUnit>(SortActivity));
        return list;
    }

    private int SortActivity(ActivityUnit a, ActivityUnit b)
    {
        return JSUtil.CompareTo(a.cfg.rank, b.cfg.rank);
    }

    /// <summary>
    /// Linear scan that returns true at the first entry whose rank equals the given value, and
    /// false for an empty list.
    /// </summary>
    public bool IsContainsRank(List<ExpenseRankUnit> expenseRankDataList, int rank)
    {
        for (int i = 0; i < expenseRankDataList.Count; i++)
        {
            if (expenseRankDataList[i].rank == rank) return true;
        }
        return false;
    }

    #region

    /// <summary>
    /// Logs and returns null for an id that had no config entry at construction.
    /// </summary>
    public TimeLimitActiveUnit GetLimitActivityUnit(TimeLimitActivityID id)
    {
        if (activeDic.ContainsKey(id))
            return activeDic[id];
        EDebug.Log(EString.EFormat("活动-没有类型：{0}的ID", id));
        return null;
    }

    /// <summary>
    /// The unit is dereferenced without a null check, so the id must be one present in activeDic.
    /// Claimable means receiveState is 0 and the activity with the same numeric id is visible.
    /// </summary>
    public bool CanReceiveStrengthAndEnergy(TimeLimitActivityID id)
    {
        TimeLimitActiveUnit unit = GetLimitActivityUnit(id);
        return unit.receiveState == 0 && ALDAREX.GameDataMgr.activityData.isHaveActivity((int)id);
    }

    //获取限时领取活动数据
    public TimeLimitActivityID GetReceiveSECurShowActiveId()
    {
        // Maps the server hour to a period: under 10 gives ACTIVE_ID_15, 10 to 13 gives 16, 14 to
        // 19 gives 17, and 20 to 22 gives 18. Hour 23 matches no branch and keeps the initial
        // ACTIVE_ID_15.
        int hour = JSDateUtil.GetHour(ZMG.TimeMgr.serverTime);
        TimeLimitActivityID curActiveId = TimeLimitActivityID.ACTIVE_ID_15;
        if (hour < 10)
        {
            curActiveId = TimeLimitActivityID.ACTIVE_ID_15;
        }
        else if (hour < 14)
        {
            curActiveId = TimeLimitActivityID.ACTIVE_ID_16;
        }
        else if (hour < 20)
        {
            curActiveId = TimeLimitActivityID.ACTIVE_ID_17;
        }
        else if (hour < 23)
        {
            curActiveId = TimeLimitActivityID.ACTIVE_ID_18;
        }
        EDebug.Log(EString.EFormat("当前活动时间：{0}时", curActiveId));
        return curActiveId;
    }

    /// <summary>
    /// Uses the same four ids with boundaries two hours earlier: under 8, under 12, under 18, under
    /// 21. Hour 21 or later falls back to ACTIVE_ID_15. The result depends only on the server hour;
    /// activeId does not change it.
    /// </summary>
    public TimeLimitActiveUnit GetNextActiveData(int activeId)
    {
        int hour = JSDateUtil.GetHour(ZMG.TimeMgr.serverTime);
        TimeLimitActivityID nextActiveId = TimeLimitActivityID.ACTIVE_ID_15;
        if (hour < 8)
        {
            nextActiveId = TimeLimitActivityID.ACTIVE_ID_15;
        }
        else if (hour < 12)
        {
            nextActiveId = TimeLimitActivityID.ACTIVE_ID_16;
        }
        else if (hour < 18)
        {
            nextActiveId = TimeLimitActivityID.ACTIVE_ID_17;
        }
        else if (hour < 21)
        {
            nextActiveId = TimeLimitActivityID.ACTIVE_ID_18;
        }
        EDebug.Log(EString.EFormat("下一阶段活动时间：{0}", nextActiveId));
        return GetLimitActivityUnit(nextActiveId);
    }

    /// <summary>
    /// All four time-limited periods report true, and any other id reports false.
    /// </summary>
    public bool IsRewardStrength(TimeLimitActivityID id)
    {
        switch (id)
        {
            case TimeLimitActivityID.ACTIVE_ID_15:
                return true;
            case TimeLimitActivityID.ACTIVE_ID_16:
                return true;
            case TimeLimitActivityID.ACTIVE_ID_17:
                return true;
            case TimeLimitActivityID.ACTIVE_ID_18:
                return true;
            default:
                break;
        }
        return false;
    }

    /// <summary>
    /// Only periods 16 and 17 report true.
    /// </summary>
    public bool IsRewardEnergy(TimeLimitActivityID id)
    {
        switch (id)
        {
            case TimeLimitActivityID.ACTIVE_ID_15:
                return false;
            case TimeLimitActivityID.ACTIVE_ID_16:
                return true;
            case TimeLimitActivityID.ACTIVE_ID_17:
                return true;
            case TimeLimitActivityID.ACTIVE_ID_18:
                return false;
            default:
                break;
        }
        return false;
    }

    /// <summary>
    /// Maps ACTIVE_ID_15 to 18 onto time parts 1 to 4. ReceiveSETimepartToId is the inverse
    /// mapping. Unknown input is logged and gives 0.
    /// </summary>
    public static uint ReceiveSEIdToTimepart(TimeLimitActivityID id)
    {
        switch (id)
        {
            case TimeLimitActivityID.ACTIVE_ID_15:
                return 1;
            case TimeLimitActivityID.ACTIVE_ID_16:
                return 2;
            case TimeLimitActivityID.ACTIVE_ID_17:
                return 3;
            case TimeLimitActivityID.ACTIVE_ID_18:
                return 4;
            default:
                break;
        }
        EDebug.Log(EString.EFormat("青梅煮酒-活动id{0}转时间段错误", id));
        return 0;
    }

    /// <summary>
    /// Time parts outside 1 to 4 are logged and give TimeLimitActivityID.NONE.
    /// </summary>
    public static TimeLimitActivityID ReceiveSETimepartToId(uint timePart)
    {
        switch (timePart)
        {
            case 1:
                return TimeLimitActivityID.ACTIVE_ID_15;
            case 2:
                return TimeLimitActivityID.ACTIVE_ID_16;
            case 3:
                return TimeLimitActivityID.ACTIVE_ID_17;
            case 4:
                return TimeLimitActivityID.ACTIVE_ID_18;
            default:
                break;
        }
        EDebug.Log(EString.EFormat("青梅煮酒-时间段{0}转活动id错误", timePart));
        return TimeLimitActivityID.NONE;
    }
    #endregion

    /// <summary>
    /// True only when the activity is visible, its type is one of the six seeded types, and its
    /// flag has not been turned off. Any other type returns false.
    /// </summary>
    public bool CanNotifyFBState(ActitityType type)
    {
        if (NotifyFBStateDic.Count == 0)
        {
            NotifyFBStateDic.Add(ActitityType.JBFBSB, true);
            NotifyFBStateDic.Add(ActitityType.JYFBSB, true);
            NotifyFBStateDic.Add(ActitityType.ZBJLSB, true);
            NotifyFBStateDic.Add(ActitityType.BWJYSB, true);
            NotifyFBStateDic.Add(ActitityType.BWJLSB, true);
            NotifyFBStateDic.Add(ActitityType.GKCCSB, true);
        }
        return ALDAREX.GameDataMgr.activityData.isHaveActivity(type) && NotifyFBStateDic.ContainsKey(type) && NotifyFBStateDic[type];
    }
    /// <summary>
    /// Only changes types that are already seeded, so it has no effect before the first
    /// CanNotifyFBState call.
    /// </summary>
    public void SetNotifyFBState(ActitityType type, bool isState)
    {
        if (NotifyFBStateDic.ContainsKey(type))
        {
            NotifyFBStateDic[type] = isState;
        }
    }

    /// <summary>
    /// Order of entries: the HK picture when isHK, then the string of config 1171 when its
    /// int_value is 1, then each non-empty adPic in activityList order. Hidden units are included,
    /// because no hide check is made.
    /// </summary>
    public List<string> GetADTexName()
    {
        List<string> ret = new List<string>();
        if (isHK)
        {
            ret.Add("adhkzs");
        }
        if (CfgMgr.Instance.GetAllConfigCfg(1171).int_value == 1)
        {
            ret.Add(CfgMgr.Instance.GetAllConfigCfg(1171).string_value);
        }
        for (int i = 0; i < activityList.Count; i++)
        {
            string icon = activityList[i].cfg.adPic;
            if (!string.IsNullOrEmpty(icon))
            {
                ret.Add(icon);
            }
        }
        return ret;
    }

    /// <summary>
    /// Builds ids in the same order as GetADTexName, using -1 and -2 for the two leading entries.
    /// Indexes line up with the picture list only when every unit with a non-empty adPic also has a
    /// nonzero propGetway, and the reverse.
    /// </summary>
    public List<int> GetADIDs()
    {
        List<int> ret = new List<int>();
        if (isHK)
        {
            ret.Add(-1);
        }
        if (CfgMgr.Instance.GetAllConfigCfg(1171).int_value == 1)
        {
            ret.Add(-2);
        }
        for (int i = 0; i < activityList.Count; i++)
        {
            int propGetway = activityList[i].cfg.propGetway;
            if(propGetway != 0)
            {
                ret.Add(propGetway);
            }
        }
        return ret;
    }

    /// <summary>
    /// Prefers XSBX_NEW over XSBX_OLD when both are visible.
    /// </summary>
    public ActivityUnit GetXianShiBaoXiang()
    {
        if (isHaveActivity(ActitityType.XSBX_NEW))
            return GetActivityUnit(ActitityType.XSBX_NEW);
        if (isHaveActivity(ActitityType.XSBX_OLD))
            return GetActivityUnit(ActitityType.XSBX_OLD);
        return null;
    }

    //是否开启限时宝箱活动
    public bool isOpenXianShiBaoXiang()
    {
        return isHaveActivity(ActitityType.XSBX_NEW) || isHaveActivity(ActitityType.XSBX_OLD);
    }

    //判断是否开启嘉年华活动 确认是否请求嘉年华红点和时间
    public bool IsOpenJiaNianHuaActity(int id, bool isReq = false)
    {
        bool isOpen = isHaveActivity(id);
        if (isReq && isOpen)
        {
            MsgDynamicActivities.Instance.Req12701(0, (uint)id);
            MsgDynamicActivities.Instance.Req12703((uint)id);
        }
        return isOpen;
    }

    //获取超级基金配置
    public JSCSuperGrowthFundCfg GetJSCSuperGrowthFundCfgByLevel(int level)
    {
        // Returns the last config, in the dictionary's value order, whose needlv is at or below
        // level, or null if none qualifies. Example: needlv values 10, 20 and 30 in that order
        // with level 25 give the 20 entry.
        List<JSCSuperGrowthFundCfg> curCfgs = new List<JSCSuperGrowthFundCfg>(CfgMgr.Instance.GetSuperGrowthFundCfgDic().Values);
        JSCSuperGrowthFundCfg retCfg = null;
        for (int i = 0; i < curCfgs.Count; i++)
        {
            if (curCfgs[i].needlv <= level)
            {
                retCfg = curCfgs[i];
            }
        }
        return retCfg;
    }

    /// <summary>
    /// Copies the configs whose type and activityID both match. The result is empty when nothing
    /// matches.
    /// </summary>
    public List<JSCExpenseRankCfg> GetExpenseRankCfgList(int type, int activityId)
    {
        List<JSCExpenseRankCfg> retCfg = new List<JSCExpenseRankCfg>();
        List<JSCExpenseRankCfg> curCfgs = new List<JSCExpenseRankCfg>(CfgMgr.Instance.GetExpenseRankCfgDic().Values);
        for (int i = 0; i < curCfgs.Count; i++)
        {
            if (type == curCfgs[i].type && activityId == curCfgs[i].activityID)
            {
                retCfg.Add(curCfgs[i]);
            }
        }
        return retCfg;
    }

    /// <summary>
    /// 添加摇钱树走马灯
    /// </summary>
    /// <param name="notice"></param>
    public void AddMoneyTreeNotices(string notice)
    {
        // Keeps at most 30 notices. The 31st addition drops the oldest at index 0.
        moneyTreeNotice.Add(notice);
        if (moneyTreeNotice.Count > 30)
        {
            moneyTreeNotice.RemoveAt(0);
        }
    }

    /// <summary>
    /// Each holiday lookup finds the visible holiday activity id, then returns a field of the first
    /// festival config with that activityID. It returns 0 when the activity is absent or hidden, or
    /// when no config matches.
    /// </summary>
    public int GetHolidayActivityDropProp()
    {
        uint id = GetActivityIDByType(ActitityType.HolidayActivity);
        if (id > 0)
        {
            using (Dictionary<int, JSCActivityFestivalCfg>.Enumerator enumerator = CfgMgr.Instance.GetActivityFestivalCfgDic().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current.Value.activityID == id)
                        return enumerator.Current.Value.dropitemID;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Same lookup as GetHolidayActivityDropProp, returning dropIcon1.
    /// </summary>
    public int GetHolidayActivityProp01()
    {
        uint id = GetActivityIDByType(ActitityType.HolidayActivity);
        if (id > 0)
        {
            using (Dictionary<int, JSCActivityFestivalCfg>.Enumerator enumerator = CfgMgr.Instance.GetActivityFestivalCfgDic().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current.Value.activityID == id)
                        return enumerator.Current.Value.dropIcon1;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Same lookup, returning dropIcon2.
    /// </summary>
    public int GetHolidayActivityProp02()
    {
        uint id = GetActivityIDByType(ActitityType.HolidayActivity);
        if (id > 0)
        {
            using (Dictionary<int, JSCActivityFestivalCfg>.Enumerator enumerator = CfgMgr.Instance.GetActivityFestivalCfgDic().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current.Value.activityID == id)
                        return enumerator.Current.Value.dropIcon2;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Same lookup, returning loginDays.
    /// </summary>
    public int GetHolidayActivityDays()
    {
        uint id = GetActivityIDByType(ActitityType.HolidayActivity);
        if (id > 0)
        {
            using (Dictionary<int, JSCActivityFestivalCfg>.Enumerator enumerator = CfgMgr.Instance.GetActivityFestivalCfgDic().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current.Value.activityID == id)
                        return enumerator.Current.Value.loginDays;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Visible units whose config position is returnGifts, kept in activityList order.
    /// </summary>
    public List<ActivityUnit> GetReturnGiftsList()
    {
        List<ActivityUnit> list = new List<ActivityUnit>();
        for (int i = 0; i < activityList.Count; i++)
        {
            if (activityList[i].cfg.position == (int)ActivityPosition.returnGifts && !activityList[i].isHideEntrance())
            {
                list.Add(activityList[i]);
            }
        }
        return list;
    }

    /// <summary>
    /// Clears the activity collections and lists. hideActivityType, activeDic, NotifyFBStateDic and
    /// the scalar fields keep their values.
    /// </summary>
    public void Reset()
    {
        activityList.Clear();
        activityIDDic.Clear();
        activityTypeDic.Clear();
        vipRiLiBaoList.Clear();
        vipZhouLiBaoList.Clear();
        expenseRankDataWeekList.Clear();
        expenseRankDataDayList.Clear();
        moneyTreeNotice.Clear();
        hideActivity.Clear();
        hideReqTime = -3000f;
    }
    //抽积分活动数据
    public int totalRecharge;
    public int packetNum;
    public int receiveNum;
    public int dailyLuckyMoney;
    public int isReceived;

    //全民冲金奖励数据
    public int stageOneIsOpen;   
    public int stageTwoIsOpen;
    public int dailyRecharge;
    public int stageOneStartTime;
    public int stageOneEndTime;
    public int stageTwoStartTime;
    public int stageTwoEndTime;

    //兑换活动数据
    public int rewardArrIndex;
    public Push16272.RewardList[] rewardArr;
    public Response16275.ItemList[] itemList;

    //VIP独购礼包数据
    public Dictionary<int, int> VipBuyNum;   //角色可购买次数
    /// <summary>
    /// Static and shared by all instances; the constructor replaces 21 with config entry 1164.
    /// </summary>
    public static int VIPMAXLV = 21;    

    //1108限时累充
    public int[] itemsExchangeID;
    public int itemsExchangeIndex;
    public int curItemsExchangeID;

    //摇钱树数据
    public MoneyTreeRewardBoxUnit[] moneyTreeBoxList = new MoneyTreeRewardBoxUnit[0];
    public int rechargeLeiXing = 1;

}
/// <summary>
/// One row of the daily or weekly spending ranking, paired with its rank config.
/// </summary>
public class ExpenseRankUnit
{
    public uint rank;
    public uint score;
    public uint roleID;
    public string name;
    public uint lv;
    public string icon;
    public uint vipLv;
    public JSCExpenseRankCfg rankCfg;
}
public class VipItem // 每一个 每日礼包道具
{
    public JSCVipGiftCfg jiangLiItem;
    public int zhuangTai; // 1未领取 2已领取
}
/// <summary>
/// One time-limited claim period: its id, its activity config, its claim state, and lazily trimmed
/// start and end time strings.
/// </summary>
public class TimeLimitActiveUnit
{
    public TimeLimitActivityID id;          //限时活动对应的活动id枚举
    public JSCActivityCfg cfg;              //限时活动对应的配置表
    public uint receiveState;               //领取状态 0未领取 1已领取 2不可领取
    private string startTime;
    private string endTime;

    public TimeLimitActiveUnit()
    {

    }

    public TimeLimitActiveUnit(TimeLimitActivityID id, JSCActivityCfg cfg)
    {
        this.id = id;
        this.cfg = cfg;
    }

    /// <summary>
    /// Resets the claim state to 0 and drops the cached times, so the next GetStartTime or
    /// GetEndTime recomputes them from cfg.
    /// </summary>
    public virtual void Reste()
    {
        receiveState = 0;
        startTime = null;
        endTime = null;
    }

    /// <summary>
    /// Caches cfg.startTime without its last three characters, for example "10:00:00" becomes
    /// "10:00". A config string shorter than three characters makes Remove throw. An empty result
    /// is recomputed on every call.
    /// </summary>
    public string GetStartTime()
    {
        if (string.IsNullOrEmpty(startTime))
        {
            startTime = cfg.startTime.Remove(cfg.startTime.Length - 3, 3);
        }
        return startTime;
    }
    /// <summary>
    /// Same trimming and caching as GetStartTime, applied to cfg.endTime.
    /// </summary>
    public string GetEndTime()
    {
        if (string.IsNullOrEmpty(endTime))
        {
            endTime = cfg.endTime.Remove(cfg.endTime.Length - 3, 3);
        }
        return endTime;
    }
}

/// <summary>
/// One exchange entry: up to two required item ids with counts, the item given with its count, and
/// a per-person limit.
/// </summary>
public class ActivityExchangeUnit 
{
    public int activityID;      //活动id
    public int id;              //这笔交易id
    public int needItem01ID;    //需求道具id
    public int needItem01Num;   //需求道具的数量
    public int needItem02ID;
    public int needItem02Num;
    public int itemID;          //需求对应的道具
    public int itemNum;         //道具数量
    public int numLimit;        //个人限量
    public int titleText;
    public ExchangeType type;
    /// <summary>
    /// The parameter actibityID is stored in activityID. titleText is set by neither constructor.
    /// </summary>
    public ActivityExchangeUnit(ExchangeType type, 
        int id, int actibityID, int needItem01ID, int needItem01Num, int needItem02ID, int needItem02Num, int itemID, int itemNum, int numLimit)
    {
        this.type = type;
        this.id = id;
        this.activityID = actibityID;
        this.needItem01ID = needItem01ID;
        this.needItem01Num = needItem01Num;
        this.needItem02ID = needItem02ID;
        this.needItem02Num = needItem02Num;
        this.itemID = itemID;
        this.itemNum = itemNum;
        this.numLimit = numLimit;
    }
    /// <summary>
    /// Only the type is set; every numeric field stays 0 until assigned.
    /// </summary>
    public ActivityExchangeUnit(ExchangeType type)
    {
        this.type = type;
    }
}
public class MoneyTreeRewardBoxUnit
{
    public int activityId;
    public int id;
    public int state;
    public int needNum;
}
