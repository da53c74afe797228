/*
 * Caches carnival task configs per activity type as type, then day (1..maxDay), then tab
 * (1..maxTab), then a task list, and exposes the selected activity's part through ActityId.
 * Setting ActityId swaps in that activity's day/tab tree, its per-day goods configs and its
 * all-server reward list. Mission completion comes from DAEvents, filled by AddOrUpdateEvent, and
 * tab-4 claims from carnivalTab4StateDic. CanGetReward combines these with task states and the
 * elapsed days in daHelpData to set the day, tab and activity notification flags in NotifyTab and
 * Notify.
 */
using System.Collections.Generic;

public class DynamicActivitiesData
{

    /// <summary>
    /// Keyed by activity type, then day, then tab.
    /// </summary>
    public Dictionary<int, Dictionary<int, Dictionary<int, List<JSCCarnivalCfg>>>> _allCarnivalCfgDic = new Dictionary<int, Dictionary<int, Dictionary<int, List<JSCCarnivalCfg>>>>();

    public Dictionary<int, Dictionary<int, Dictionary<int, List<JSCCarnivalCfg>>>> allCarnivalCfgDic
    {
        get
        {
            // Built lazily on the first read, or on the first read after Reset empties it. Only
            // the BYQD and KFJNH types are loaded, so other activity IDs are absent.
            if (_allCarnivalCfgDic == null || _allCarnivalCfgDic.Count == 0)
            {
                List<DynaActityIdType> tlist = new List<DynaActityIdType>();
                tlist.Add(DynaActityIdType.BYQD);
                tlist.Add(DynaActityIdType.KFJNH);
                for (int i = 0; i < tlist.Count; i++)
                {
                    if(!_allCarnivalCfgDic.ContainsKey((int)tlist[i]))
                    {
                        // Building a type also seeds carnivalTab4StateDic with that type's tab-4
                        // rows.
                        _allCarnivalCfgDic.Add((int)tlist[i], GetCarnivalCfgDicData((int)tlist[i]));
                    }
                }
            }
            return _allCarnivalCfgDic;
        }
    }

    /// <summary>
    /// Tab-4 claim state per config: 0 as seeded, 1 after UpdateTab4State.
    /// </summary>
    public Dictionary<JSCCarnivalCfg, int> carnivalTab4StateDic = new Dictionary<JSCCarnivalCfg, int>();
    public Dictionary<int, Dictionary<int, List<JSCCarnivalCfg>>> carnivalCfgDic = new Dictionary<int, Dictionary<int, List<JSCCarnivalCfg>>>();
    public Dictionary<int, JSCCarnivalGoodsCfg> carnivalGoodsCfgDic = new Dictionary<int, JSCCarnivalGoodsCfg>();
    public List<JSCCarnivalAllRewardCfg> carnivalAllRewardCfgList = new List<JSCCarnivalAllRewardCfg>();

    public DynamicActivitiesHelpData daHelpData = new DynamicActivitiesHelpData();

    public int SelectDay = 1;
    public int SelectTask = 1;

    private int _aId;
    public int ActityId
    {
        get
        {
            return _aId;
        }
        set
        {
            // Data reloads only when the ID changes. An ID missing from allCarnivalCfgDic keeps
            // the previous day/tab tree, while goods and rewards are still rebuilt for the new ID.
            if(_aId != value)
            {
                if (allCarnivalCfgDic.ContainsKey(value))
                    carnivalCfgDic = allCarnivalCfgDic[value];
                
                carnivalGoodsCfgDic = GetCarnivalGoodsCfgDicData(value);
                carnivalAllRewardCfgList = GetCarnivalAllRewardCfgListData(value);
            }
            _aId = value;
        }
    }

    public void Reset()
    {
        carnivalTab4StateDic?.Clear();
        // The property and the field are the same dictionary, so the tree is empty afterwards and
        // rebuilt on the next property read.
        allCarnivalCfgDic?.Clear();
        _allCarnivalCfgDic?.Clear();
        carnivalCfgDic?.Clear();
        carnivalGoodsCfgDic?.Clear();
        carnivalAllRewardCfgList?.Clear();
        DAEvents?.Clear();
        // The day and tab limits return to 5 and 4; they also bound the loops that build and scan
        // the trees.
        maxDay = 5;
        maxTab = 4;
        // The field is written directly, bypassing the ActityId setter, so the next assignment of
        // any nonzero ID reloads the data.
        _aId = 0;
        SelectDay = 1;
        SelectTask = 1;
    }
    
    //狂欢字典
    private Dictionary<int, Dictionary<int, List<JSCCarnivalCfg>>> GetCarnivalCfgDicData(int type)
    {
        Dictionary<int, Dictionary<int, List<JSCCarnivalCfg>>> tCCDic = new Dictionary<int, Dictionary<int, List<JSCCarnivalCfg>>>();

        List<JSCCarnivalCfg> tCCList = new List<JSCCarnivalCfg>();
        // Copies every carnival config and keeps those whose aid equals the type.
        List<JSCCarnivalCfg> tCCList1 = new List<JSCCarnivalCfg>(CfgMgr.Instance.GetCarnivalCfgDic().Values);
        for (int i = 0; i < tCCList1.Count; i++)
        {
            if(type == tCCList1[i].aid)
            {
                tCCList.Add(tCCList1[i]);
            }
        }
        
        // Every day 1..maxDay and tab 1..maxTab gets an entry, even an empty list, so lookups
        // inside that grid always find a key. Rows whose day or taskclass falls outside these
        // ranges are left out.
        for (int i = 1; i <= maxDay; i++)
        {
            Dictionary<int, List<JSCCarnivalCfg>> dayDic = new Dictionary<int, List<JSCCarnivalCfg>>();
            for (int j = 1; j <= maxTab; j++)
            {
                List<JSCCarnivalCfg> tabList = new List<JSCCarnivalCfg>();
                for (int k = 0; k < tCCList.Count; k++)
                {
                    if (i == tCCList[k].day && j == tCCList[k].taskclass)
                    {
                        tabList.Add(tCCList[k]);
                    }

                    //初始化战魂竞速情况
                    if(tCCList[k].taskclass == 4 && !carnivalTab4StateDic.ContainsKey(tCCList[k]))
                    {
                        // The ContainsKey guard matters because this inner loop runs once per day
                        // and tab; without it Add would throw on the second pass. It also keeps an
                        // existing state 1 from being reset.
                        carnivalTab4StateDic.Add(tCCList[k], 0);
                    }
                }
                dayDic.Add(j, tabList);
            }
            tCCDic.Add(i, dayDic);
        }
        return tCCDic;
    }
    //狂欢目标
    private Dictionary<int, JSCCarnivalGoodsCfg> GetCarnivalGoodsCfgDicData(int aId)
    {
        Dictionary<int, JSCCarnivalGoodsCfg> tCCDic = new Dictionary<int, JSCCarnivalGoodsCfg>();
        List<JSCCarnivalGoodsCfg> tCCList = new List<JSCCarnivalGoodsCfg>(CfgMgr.Instance.GetCarnivalGoodsCfgDic().Values);
        // Maps each day to the first goods row for this activity and date, or to null when there
        // is none; e.g. no row for day 3 stores null under key 3.
        for (int i = 1; i <= maxDay; i++)
        {
            JSCCarnivalGoodsCfg cfg = null;
            for (int j = 0; j < tCCList.Count; j++)
            {
                if (tCCList[j].aid == aId && i == tCCList[j].date)
                {
                    cfg = tCCList[j];
                    break;
                }
            }
            tCCDic.Add(i, cfg);
        }
        return tCCDic;
    }
    //狂欢全服奖励
    private List<JSCCarnivalAllRewardCfg> GetCarnivalAllRewardCfgListData(int aId)
    {
        // Rows stay in config enumeration order without sorting; GetAllRewardCfgId and
        // GetLastRewardCfg read them in that order.
        List<JSCCarnivalAllRewardCfg> tCCList = new List<JSCCarnivalAllRewardCfg>();

        List<JSCCarnivalAllRewardCfg> tCCList1 = new List<JSCCarnivalAllRewardCfg> (CfgMgr.Instance.GetCarnivalAllRewardCfgDic().Values);
        for (int i = 0; i < tCCList1.Count; i++)
        {
            if (tCCList1[i].aid == aId)
            {
                tCCList.Add(tCCList1[i]);
            }
        }
        return tCCList;
    }

    public string GetTaskName(int day,int tabclass)
    {
        // The name comes from the first task in the tab; an empty string is returned when the tab
        // is missing or empty.
        List<JSCCarnivalCfg> clist = GetTaskList(day, tabclass);
        if (clist != null && clist.Count>0)
        {
            return clist[0].taskname;
        }
        return string.Empty;
    }
    public List<JSCCarnivalCfg> GetTaskList(int day, int tabclass)
    {
        if(carnivalCfgDic.ContainsKey(day) && carnivalCfgDic[day].ContainsKey(tabclass))
        {
            return carnivalCfgDic[day][tabclass];
        }
        return null;
    }
    public List<JSCCarnivalCfg> GetTaskListOrder(int day, int tabclass)
    {
        List<JSCCarnivalCfg> taskList = GetTaskList(day, tabclass);
        if (taskList != null)
        {
            // Sorts the cached list in place, so GetTaskList callers see the new order too. Rank 2
            // means claimable and not finished; 0 means no task unit or a state before claimable;
            // -1 means finished or a state past claimable. Higher rank comes first, then ascending
            // id; e.g. id 5 (claimable) is placed before id 3 (in progress).
            taskList.Sort(delegate (JSCCarnivalCfg cfg1, JSCCarnivalCfg cfg2) {
                int v1 = 0;
                int v2 = 0;

                TaskUnit tu1 = ALDAREX.GameDataMgr.taskData.GetTaskUnit((uint)cfg1.taskid);
                if (tu1 != null)
                {
                    if (!IsFinishMission(cfg1.id, cfg1.taskid))
                    {
                        if (tu1.state == (uint)TASK_STATE.TS_CANREWAED)
                        {
                            v1 = 2;
                        }
                        else if (tu1.state > (uint)TASK_STATE.TS_CANREWAED)
                        {
                            v1 = -1;
                        }
                    }
                    else
                    {
                        v1 = -1;
                    }
                }

                TaskUnit tu2 = ALDAREX.GameDataMgr.taskData.GetTaskUnit((uint)cfg2.taskid);
                if (tu2 != null)
                {
                    if (!IsFinishMission(cfg2.id, cfg2.taskid))
                    {
                        if (tu2.state == (uint)TASK_STATE.TS_CANREWAED)
                        {
                            v2 = 2;
                        }
                        else if (tu2.state > (uint)TASK_STATE.TS_CANREWAED)
                        {
                            v2 = -1;
                        }
                    }
                    else
                    {
                        v2 = -1;
                    }
                }
                
                // Reversed comparison, so the higher rank sorts first.
                if (v1 < v2)
                {
                    return 1;
                }
                else if(v1 > v2)
                {
                    return -1;
                }
                else if (cfg1.id < cfg2.id)
                {
                    return -1;
                }
                else if (cfg1.id > cfg2.id)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            });
        }
        return taskList;
    }

    public JSCCarnivalGoodsCfg GetCarnivalGoodsCfgByDay(int day)
    {
        if (carnivalGoodsCfgDic.ContainsKey(day))
        {
            return carnivalGoodsCfgDic[day];
        }
        return null;
    }

    public bool CanBtnTab(int day, int btnTab)
    {
        // True for any day and tab inside the built grid, even when the tab's list is empty.
        return carnivalCfgDic.ContainsKey(day) && carnivalCfgDic[day].ContainsKey(btnTab);
    }

    public void AddOrUpdateEvent(DynamicActivitiesEvent aEvent)
    {
        bool tExist = false;
        // Matches on both event and mission ID. Every match gets the new state, and the event is
        // appended only if nothing matched.
        for (int i = 0; i < DAEvents.Count; i++)
        {
            if(DAEvents[i].eventID == aEvent.eventID && DAEvents[i].missionID == aEvent.missionID)
            {
                DAEvents[i].state = aEvent.state;
                tExist = true;
            }
        }
        if(!tExist)
            DAEvents.Add(aEvent);
    }

    /// <summary>
    /// Filled by AddOrUpdateEvent; IsFinishMission counts an event only when its state is 1.
    /// </summary>
    private List<DynamicActivitiesEvent> DAEvents = new List<DynamicActivitiesEvent>();
    public bool IsFinishMission(int mId, int taskid,int day)
    {
        // With a day, an unfinished mission also reports true when that day lies beyond
        // daHelpData.days; e.g. days 2 and day 3 give true.
        bool f = IsFinishMission(mId, taskid);
        if(!f)
        {
            return daHelpData.days < day;
        }
        return f;
    }
    public bool IsFinishMission(int mId ,int taskid)
    {
        for (int i = 0; i < DAEvents.Count; i++)
        {
            // The first matching event in state 1 decides; no match returns false.
            if (DAEvents[i].eventID == mId && DAEvents[i].missionID == taskid && DAEvents[i].state == 1)
            {
                return true;
            }
        }
        return false;
    }

    public int GetAllRewardCfgId(int needGoalPoint)
    {
        int cfgId = 0;
        // Returns the id of the last row, in list order, whose needgoalpoint does not exceed the
        // given points, or 0 if none; e.g. thresholds 100, 200, 300 with 250 points give the 200
        // row.
        for (int i = 0; i < carnivalAllRewardCfgList.Count; i++)
        {
            if (carnivalAllRewardCfgList[i].needgoalpoint <= needGoalPoint)
            {
                cfgId = carnivalAllRewardCfgList[i].id;
            }
        }
        return cfgId;
    }

    public JSCCarnivalAllRewardCfg GetLastRewardCfg()
    {
        // The last row in list order, or null when the list is empty.
        if (carnivalAllRewardCfgList.Count > 0)
        {
            return carnivalAllRewardCfgList[carnivalAllRewardCfgList.Count - 1];
        }
        return null;
    }

    /// <summary>
    /// These bound the build grid and every CanGetReward scan; Reset puts them back to 5 and 4.
    /// </summary>
    int maxDay = 5;
    int maxTab = 4;

    public bool CanGetReward(int type)
    {
        // True as soon as any day 1..maxDay has a claimable tab.
        for (int i = 1; i <= maxDay; i++)
        {
            if (CanGetReward(type, i))
            {
                return true;
            }
        }
        return false;
    }

    public bool CanGetReward(int type, int day)
    {
        for (int i = 1; i <= maxTab; i++)
        {
            if (CanGetReward(type, day, i))
            {
                return true;
            }
        }
        return false;
    }

    public bool CanGetReward(int type, int day, int tab)
    {
        // A closed activity short-circuits to false before any config is read.
        if (!ALDAREX.GameDataMgr.activityData.IsOpenJiaNianHuaActity(type))
            return false;

        // Days beyond the elapsed day count are never claimable; a null daHelpData skips this
        // check.
        if (daHelpData != null && day > daHelpData.days)
            return false;

        // Reads the per-type tree rather than carnivalCfgDic, so any loaded type can be checked
        // whatever ActityId is.
        if (allCarnivalCfgDic.ContainsKey(type) && allCarnivalCfgDic[type].ContainsKey(day) && allCarnivalCfgDic[type][day].ContainsKey(tab))
        {
            List<JSCCarnivalCfg> cfgList = allCarnivalCfgDic[type][day][tab];
            for (int j = 0; j < cfgList.Count; j++)
            {
                // Race tab rewards depend on local mission and tab state rather than on task
                // state; other tabs need an activity task in the hand-in state.
                if (tab == 4) //战魂竞速
                {
                    // Days beyond daHelpData.days have already returned false, so the day fallback
                    // in IsFinishMission cannot make this true here.
                    if (!IsFinishMission(cfgList[j].id, cfgList[j].taskid, day) && !IsTab4State(cfgList[j]))
                        return true;
                }
                else
                {
                    TaskUnit tu = ALDAREX.GameDataMgr.taskData.GetTaskUnit((uint)cfgList[j].taskid);
                    // The task must be of activity kind and in the claimable state.
                    if (tu != null && tu.king == (uint)TASK_KIND.TK_ACTIVITY && tu.state == (uint)TASK_STATE.TS_CANREWAED)
                        return true;
                }
            }
        }
        return false;
    }

    public void UpdateTab4State(JSCCarnivalCfg cfg)
    {
        // Only configs seeded by GetCarnivalCfgDicData can be marked; any other config is ignored.
        if(carnivalTab4StateDic.ContainsKey(cfg))
        {
            carnivalTab4StateDic[cfg] = 1;
        }
    }

    public bool IsTab4State(JSCCarnivalCfg cfg)
    {
        return carnivalTab4StateDic.ContainsKey(cfg) && carnivalTab4StateDic[cfg] == 1;
    }

    public void NotifyTab(bool isAll = false)
    {
        // The selected tab's result is computed once and reused for its tab flag and the day flag.
        bool cReward = CanGetReward(ActityId, SelectDay, SelectTask);

        if (isAll)
        {
            // With isAll, all four tab flags are refreshed for the selected day; otherwise only
            // the selected tab's flag is.
            bool bReward1 = SelectTask == 1 ? cReward : CanGetReward(ActityId, SelectDay, 1);
            bool bReward2 = SelectTask == 2 ? cReward : CanGetReward(ActityId, SelectDay, 2);
            bool bReward3 = SelectTask == 3 ? cReward : CanGetReward(ActityId, SelectDay, 3);
            bool bReward4 = SelectTask == 4 ? cReward : CanGetReward(ActityId, SelectDay, 4);

            ALDAREX.NotifyMgr.Notify(NotifyType.NT_DynamicActivityTab1, bReward1);
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_DynamicActivityTab2, bReward2);
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_DynamicActivityTab3, bReward3);
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_DynamicActivityTab4, bReward4);
        }
        else
        {
            // A SelectTask outside 1..4 falls back to the tab-1 flag.
            NotifyType type = NotifyType.NT_DynamicActivityTab1;
            switch (SelectTask)
            {
                case 1: type = NotifyType.NT_DynamicActivityTab1; break;
                case 2: type = NotifyType.NT_DynamicActivityTab2; break;
                case 3: type = NotifyType.NT_DynamicActivityTab3; break;
                case 4: type = NotifyType.NT_DynamicActivityTab4; break;
            }
            ALDAREX.NotifyMgr.Notify(type, cReward);
        }

        // A SelectDay outside 1..5 falls back to the day-1 flag.
        NotifyType t2 = NotifyType.NT_DynamicActivityDay1;
        switch (SelectDay)
        {
            case 1: t2 = NotifyType.NT_DynamicActivityDay1; break;
            case 2: t2 = NotifyType.NT_DynamicActivityDay2; break;
            case 3: t2 = NotifyType.NT_DynamicActivityDay3; break;
            case 4: t2 = NotifyType.NT_DynamicActivityDay4; break;
            case 5: t2 = NotifyType.NT_DynamicActivityDay5; break;
        }
        // The day flag is on if the selected tab is claimable; otherwise the whole day is scanned.
        ALDAREX.NotifyMgr.Notify(t2, cReward ? true : CanGetReward(ActityId, SelectDay));
    }

    public void Notify()
    {
        // With no selected activity, the method falls back to type 2 if it is open, else 21. If
        // neither is open, aid stays 0 and no activity-level notification is sent at the end.
        int aid = ActityId;
        if (aid == 0)
        {
            if (ALDAREX.GameDataMgr.activityData.IsOpenJiaNianHuaActity(2))
            {
                aid = 2;//新服寒假也是2
            }
            else if (ALDAREX.GameDataMgr.activityData.IsOpenJiaNianHuaActity(21))
            {
                aid = 21;
            }
        }

        bool bReward1 = CanGetReward(aid, SelectDay, 1);
        bool bReward2 = CanGetReward(aid, SelectDay, 2);
        bool bReward3 = CanGetReward(aid, SelectDay, 3);
        bool bReward4 = CanGetReward(aid, SelectDay, 4);

        // The selected day's flag reuses the four tab results; other days are scanned in full.
        bool bReward5 = SelectDay == 1 ? bReward1 || bReward2 || bReward3 || bReward4 : CanGetReward(aid, 1);
        bool bReward6 = SelectDay == 2 ? bReward1 || bReward2 || bReward3 || bReward4 : CanGetReward(aid, 2);
        bool bReward7 = SelectDay == 3 ? bReward1 || bReward2 || bReward3 || bReward4 : CanGetReward(aid, 3);
        bool bReward8 = SelectDay == 4 ? bReward1 || bReward2 || bReward3 || bReward4 : CanGetReward(aid, 4);
        bool bReward9 = SelectDay == 5 ? bReward1 || bReward2 || bReward3 || bReward4 : CanGetReward(aid, 5);

        ALDAREX.NotifyMgr.Notify(NotifyType.NT_DynamicActivityDay1, bReward5);
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_DynamicActivityDay2, bReward6);
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_DynamicActivityDay3, bReward7);
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_DynamicActivityDay4, bReward8);
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_DynamicActivityDay5, bReward9);

        ALDAREX.NotifyMgr.Notify(NotifyType.NT_DynamicActivityTab1, bReward1);
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_DynamicActivityTab2, bReward2);
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_DynamicActivityTab3, bReward3);
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_DynamicActivityTab4, bReward4);

        // Only types 2 and 21 raise an activity-level notification, which is on if any of the five
        // day flags is on.
        if (aid == 2)
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_JiaNianHua, bReward5 || bReward6 || bReward7 || bReward8 || bReward9);
        else if (aid == 21)
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_BanYueQingDian, bReward5 || bReward6 || bReward7 || bReward8 || bReward9);
    }

}
