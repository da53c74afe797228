/*
 * Caches the data of the active god-treasure activity: which activity is running, the config IDs
 * of its reward pool and score boxes, and the rank, pool, box and task data sent by the server.
 * InitData checks the new activity type first and falls back to the old one. It reloads the
 * config-derived lists only when the activity ID changes, so repeated calls are cheap. Reset
 * clears the activity ID, so the next InitData does a full reload.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 古神夺宝活动-活动数据
/// </summary>
public class GodWillTreasureData
{
    public uint activityID;//活动缓存数据 优先查找全服活动的 （服务器只是不允许开启两个活动）
    public int laseBuyTime = -1;//上次购买时间
    public bool isShowTips;//是否领取过奖励
    public int dataID;//加载的表中的ID
    public int integral ;//当前积分
    public int myRank; //当前排名
    public List<int> rewardPoolList;//奖池配表ID
    public List<int> boxList ;//这个活动包含的积分宝箱表中的配表ID
    public Response16151.RankInfo[] rankArr;//排名数据
    public RewardPoolInfoUnit[] rewardArr;//奖池
    public Response16151.BoxInfo[] boxArr;//16151积分宝箱不完整  用RewardPoolInfoUnit替代一下
    public List<Push16156.Event> pushTaskArr;//16156推送任务数据
    public bool isOld;//老活动
    public const int propCount = 1130015;//光影碎片ID
    public uint taskRwardId;//任务奖励ID

    public GodWillTreasureData()
    {
        rewardPoolList = new List<int>();
        boxList = new List<int>();
        rankArr = new Response16151.RankInfo[0];
        rewardArr = new RewardPoolInfoUnit[0];
        boxArr = new Response16151.BoxInfo[0];
        pushTaskArr = new List<Push16156.Event>();
    }

    /// <summary>
    /// 判断当前开启的是哪种活动，并初始化数据
    /// </summary>
    public void InitData()
    {
        //老活动 神·古兽
        isOld = false;
        // A non-zero ID for the new type wins. isOld is set only when the new type returns 0.
        uint id = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.GodWillTreasure_new);
        if (id == 0)
        {
            isOld = true;
            id = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.GodWillTreasure_old);
        }

        // When neither type is running, Reset clears the ID. A later activity, even one with the
        // same ID, then triggers a full reload.
        if (id == 0)
        {
            //没开活动 清空本地数据
            Reset();
            return;
        }
        if (activityID != id)
        {
            activityID = id;
            InitBaseData();
            InitRewardData();
            InitBoxData();
        }      
    }

    private void InitBaseData()
    {
        Dictionary<int, JSCActivityLimitHerosCfg>.Enumerator dicJSCHero = CfgMgr.Instance.GetActivityLimitHerosCfgDic().GetEnumerator();
        while (dicJSCHero.MoveNext())
        {
            // If several rows share the activity ID, the last one enumerated wins. If none match,
            // dataID keeps its previous value.
            if (dicJSCHero.Current.Value.activityID == activityID)
            {
                dataID = dicJSCHero.Current.Value.id;
            }
        }
        dicJSCHero.Dispose();
    }

    /// <summary>
    /// 初始化奖池数据
    /// </summary>
    private void InitRewardData()
    {
        rewardPoolList.Clear();
        Dictionary<int,JSCActivityLimitHerosRankCfg>.Enumerator dics = CfgMgr.Instance.GetActivityLimitHerosRankCfgDic().GetEnumerator();
        while(dics.MoveNext())
        {
            if(dics.Current.Value.activityID == activityID)
            {
                rewardPoolList.Add(dics.Current.Value.id);
            }
        }
        dics.Dispose();
        // Sorted ascending because dictionary enumeration order is not guaranteed.
        rewardPoolList.Sort();

    }

    //初始化积分宝箱数据
    private void InitBoxData()
    {
        // Collects the score-box config IDs of the current activity and sorts them ascending.
        boxList.Clear();
        Dictionary<int,JSCActivityLimitHerosRewardCfg>.Enumerator dics = CfgMgr.Instance.GetActivityLimitHerosRewardCfgDic().GetEnumerator();
        while (dics.MoveNext())
        {
            if (dics.Current.Value.activityId == activityID)
            {
                boxList.Add(dics.Current.Value.id);
            }
        }
        boxList.Sort();
        dics.Dispose();
    }

    /// <summary>
    /// Returns the IDs of pushed tasks whose state is 2, boxed as objects. Every pushed mission ID
    /// must resolve to a task unit.
    /// </summary>
    public object[] GetFinishTask()
    {
        List<TaskUnit> taskUnits = new List<TaskUnit>();

        for (int i = 0; i < pushTaskArr.Count; i++)
        {
            TaskUnit thisTaskUnit = ALDAREX.GameDataMgr.taskData.GetTaskUnit(pushTaskArr[i].missionID);
            if (thisTaskUnit.state == 2)
            {
                taskUnits.Add(thisTaskUnit);
            }
        }
        object[] array = new object[taskUnits.Count];
        for (int j = 0; j < taskUnits.Count; j++)
        {
            array[j] = taskUnits[j].id;
        }
        return array;
    }

    public int[] GetHerosItemID(int activityID, int cfgID)
    {
        JSCAllConfigCfg optional = CfgMgr.Instance.GetAllConfigCfg(cfgID);
        // The config string is a ';'-separated list of 'activityID:items' entries. The first entry
        // whose ID matches has its items part parsed by JSUtil.GetArticle_Int, so '5:a;7:b' with
        // activity 7 parses 'b'. No match returns null. An entry whose key is not an integer makes
        // int.Parse throw.
        string[] stArray = optional.string_value.Split(new char[] { ';' });
        for (int j = 0; j < stArray.Length; j++)
        {
            if (activityID == int.Parse(stArray[j].Split(new char[] { ':' })[0]))
            {
                return JSUtil.GetArticle_Int(stArray[j].Split(new char[] { ':' })[1]);
            }
        }
        return null;

    }

    /// <summary>   
    /// 重置
    /// </summary>
    public void Reset()
    {
        // Leaves boxList and dataID as they are. InitData rebuilds them when it next sees an
        // activity.
        isOld = false;
        activityID = 0;
        rewardPoolList.Clear();
        pushTaskArr.Clear();
    }
}

/// <summary>
/// 奖池数据
/// </summary>
public class RewardPoolInfoUnit
{
    public int position;
    public int itemID;
    public int itemNum;
    public int curShopTimes;
    public int totalShopTimes;
    public int isBought;
    public int id;

    /// <summary>
    /// Looks up the limit-heroes config by this unit's id on every call.
    /// </summary>
    public JSCActivityLimitHerosCfg GetCfg()
    {
        return CfgMgr.Instance.GetActivityLimitHerosCfg(id);
    }
}
