/*
 * Tracks the egg-smashing activity: server counts of free smashes and hammers spent, cached egg
 * units, and config ids derived from the current activity id. Reward-box ids are the activity id
 * times 1000 plus 1 to 7. Egg-control ids are the config keys whose thousands part equals the
 * activity id. Assin turns the hammers spent into reward-box states, which IsHaveRedPoint later
 * reads back. The REFRESH_TIME_5 event re-requests server info while an egg activity runs.
 */
using System.Collections.Generic;
using CEvent;
using System;
public class OpenEggData
{
    public const uint HAMMER_SHOP_ID = 104;
    public uint CurActiveId { get; set; }

    public uint HammerNum
    {
        get
        {
            // Read from prop data on every access, not cached, so it always reflects the current
            // count.
            return ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(4000021u, 0u).num;
        }
    }
    public int CurEggTypeIndex { get; set; }  //最终砸蛋Type (0-3)

    public uint FreeOpenEggTimes { get; protected set; }
    public uint CostHammerNum{ get; protected set; }
    public int EndTime { get; set; }

    /// <summary>
    /// Cache of egg units by config id; GetEggUnit fills it lazily and Reste keeps the entries.
    /// </summary>
    Dictionary<int, EggUnit> eggDic = new Dictionary<int, EggUnit>();

    //---------------------------------------------
    public OpenEggData()
    {
        // Registered once per instance; the handler re-requests egg info whenever the event fires
        // and an egg activity is active.
        ZEventCenter.AddEventListener("REFRESH_TIME_5", ResTimeRefreshData);
       
        CurActiveId = 0;
        CurEggTypeIndex = 0;
    }

    /// <summary>
    /// Stores the server counts, then marks each milestone box RBS_LOCK (reached: claimable while its
    /// count is 0, as the chest row and the red point read it) once the total hammers spent reaches
    /// its need_cost_hammer, otherwise RBS_ACTIVE.
    /// </summary>
    public void Assin(uint freeTimes, uint costHammerNum)
    {
        FreeOpenEggTimes = freeTimes;
        CostHammerNum = costHammerNum;
        List<int> rewardBoxList = GetEggRewardBoxList();
        for (int i = 0; i < rewardBoxList.Count; i++)
        {
            JSCGoldenEggsHammerCfg cfgHammer = CfgMgr.Instance.GetGoldenEggsHammerCfg(rewardBoxList[i]);
            // Example: need_cost_hammer 50 with 60 hammers spent gives RBS_LOCK; with 40 spent it
            // gives RBS_ACTIVE.
            REWARD_BOX_STATE state = CostHammerNum >= cfgHammer.need_cost_hammer ? REWARD_BOX_STATE.RBS_LOCK : REWARD_BOX_STATE.RBS_ACTIVE;
            ALDAREX.GameDataMgr.boxRewardData.RefreshRewardBoxState((uint)cfgHammer.special_box_id, state);
        }
    }

    public void Reste()
    {
        CurActiveId = 0;
        CurEggTypeIndex = 0;
        FreeOpenEggTimes = 0;
        CostHammerNum = 0;
        EndTime = 0;
        // Only the counters are zeroed; cached egg units stay in eggDic and each gets its own
        // Reste call.
        var it = eggDic.GetEnumerator();
        while (it.MoveNext())
        {
            it.Current.Value.Reste();
        }
    }

    //得到单个egg
    public EggUnit GetEggUnit(int id)
    {
        // Creates the unit on first request, so repeated calls with one id return the same
        // instance.
        if (false == eggDic.ContainsKey(id))
        {
            eggDic.Add(id, new EggUnit(id));
        }
        return eggDic[id];
    }

    //得到蛋列表
    public List<EggUnit> GetEggList()
    {
        return GetEggList(CurEggTypeIndex);
    }

    //得到蛋列表
    public List<EggUnit> GetEggList(int typeIndex)
    {
        List<EggUnit> list = new List<EggUnit>();
        // A zero id means no egg activity is running, and the list comes back empty.
        int cfgId = GetEggCtrCfgId(typeIndex);
        if (cfgId != 0)
        {
            JSCGoldenEggsManageCfg cfg = CfgMgr.Instance.GetGoldenEggsManageCfg(cfgId);
            // The range is inclusive at both ends: start 5 and end 8 give eggs 5, 6, 7 and 8.
            for (int i = cfg.start; i <= cfg.end; i++)
            {
                list.Add(GetEggUnit(i));
            }
        }
        return list;
    }

    //得到蛋控制配置id 从金到小 1-3 
    public int GetEggCtrCfgId(int typeIndex)
    {
        List<int> id = GetEggCtrIdList();
        // typeIndex must be below the id count, otherwise the list indexer throws
        // ArgumentOutOfRangeException.
        if (id.Count > 0)
            return id[typeIndex];
        return 0;
    }

    //得到蛋控制配置id 从金到小 1-3 
    public List<int> GetEggCtrIdList()
    {
        List<int> list = new List<int>();
        uint curActivityId = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.OpenEgg);
        if (curActivityId != 0)
        {
            //拿当前活动Id的开蛋活动集合
            Dictionary<int, JSCGoldenEggsManageCfg> goldenEggsManageCfgDic = CfgMgr.Instance.GetGoldenEggsManageCfgDic();
            var enumerator = goldenEggsManageCfgDic.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Integer division keeps the thousands part, so for activity 12 the keys 12000
                // through 12999 match.
                if (enumerator.Current.Key / 1000 == curActivityId)
                {
                    list.Add(enumerator.Current.Key);
                }
            }
        }
        // Sorted with JSUtil.CompareTo so that typeIndex picks a fixed position regardless of
        // dictionary enumeration order.
        list.Sort((int a, int b) =>
        {
            return JSUtil.CompareTo(a, b);
        });
        return list;
    }
    //获得奖励宝箱信息
    public List<int> GetEggRewardBoxList()
    {
        List<int> list = new List<int>();
        int curActivityId = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.OpenEgg);
        EDebug.Log("打印当前的activityID："+ curActivityId);
        if (curActivityId != 0)
        {
            // Seven fixed box ids, e.g. activity 12 gives 12001 through 12007; with no activity
            // the list is empty.
            list.Add(curActivityId * 1000 + 1);
            list.Add(curActivityId * 1000 + 2);
            list.Add(curActivityId * 1000 + 3);
            list.Add(curActivityId * 1000 + 4);
            list.Add(curActivityId * 1000 + 5);
            list.Add(curActivityId * 1000 + 6);
            list.Add(curActivityId * 1000 + 7);
        }
        return list;
    }

	public bool IsHaveRedPoint()
	{
		if (false == ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.OpenEgg))
        {
            return false;
        }
        // Checks return on the first hit: free smashes, then enough hammers for the first egg of
        // the current type, then any reached but unclaimed box.
        if (FreeOpenEggTimes > 0)
        {
            return true;
        }
        if (HammerNum >= GetEggList()[0].cfg.need_hanmers)
        {
            return true;
        }
        List<int> rewardBoxList = GetEggRewardBoxList();
        for (int i = 0; i < rewardBoxList.Count; i++)
        {
            JSCGoldenEggsHammerCfg cfgHammer = CfgMgr.Instance.GetGoldenEggsHammerCfg(rewardBoxList[i]);
            RewardBoxUnit ret = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit((uint)cfgHammer.special_box_id);
            // A reached box whose count is still zero or below is read as claimable.
            if (ret.state == REWARD_BOX_STATE.RBS_LOCK && ret.count <= 0)
            {
               return true;
            }
        }


        return false;
	}
	//时间结束
    private void ResTimeRefreshData(ZEvent ev)
    {
        uint activeId = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.OpenEgg);
        if (activeId != 0)
        {
            // Nothing is requested while no egg activity is active.
            MsgOpenEgg.Instance.ReqOpenEggInfo(activeId);
        }
    }
}
