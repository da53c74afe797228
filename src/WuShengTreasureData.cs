/*
 * Holds client state for one timed draw activity: the active activity ID, per-pool costs and gift
 * settings from global config, sorted lists of ranking and reward config IDs, and server rank,
 * record and box arrays. InitData looks up the running activity. When none is running it calls
 * Reset, and when the ID differs from the cached one it reloads base, rank and reward config in
 * that order. curType picks the pool: 1 selects the normal values and any other value the super
 * ones, and every derived cost and gift property follows it.
 */
using UnityEngine;
using System.Collections.Generic;
using CEvent;

public class WuShengTreasureData  {

    public uint activityID;//活动id
    public uint curType;//当前界面
    public bool isShowTips;//引导第一次不显示
    public List<int> rankIDList;
    public bool isFree;//是否有免费次数
    public int freeTimes;//免费次数
    public int curLucky;//当前幸运值

    public int myRank;//当前排名
    public int curCorde;//当前勋章
    public int recharge;//获得道具数量
    public int consume;//消耗道具数量
    public int givePropNum;//赠送道具数量
    public Response17051.RankInfo[] rankList;
    public Response17051.RecordList[] recordList;
    public Response17051.BoxList[] boxList;
    public List<int> normalList;
    public List<int> superList;

    public List<JSCWushengTreasureRewardCfg> extraAwardList;
    public int rankNum; //排名总人数
    public int normalAddScord;
    public int superAddScord;
    public int lastIndex;//上次摇奖的索引
    public int normalCostItemID;
    private int normalCostItemNum;
    public int superCostItemID;
    private int superCostItemNum;
    private int normalGiveNeedNum;
    private int normalGivePropID;
    private int fixedNormalGivePropNum;
    private int superGiveNeedNum;
    private int superGivePropID;
    private int fixedSuperGivePropNum;

    /// <summary>
    /// -1 means no purchase is recorded; Reset restores -1.
    /// </summary>
    public int laseBuyTime = -1;

    public int costItemID
    {
        get
        {
            return curType == 1 ? normalCostItemID : superCostItemID;
        }
    }
    public int costItemNum
    {
        get
        {
            return curType == 1 ? normalCostItemNum : superCostItemNum;
        }
    }
    public int costItemNumTen
    {
        get
        {
            // Cost for ten draws is ten times the single cost, e.g. a normal cost of 2 gives 20.
            return curType == 1 ? normalCostItemNum*10 : superCostItemNum*10;
        }
    }

    public int giveNeedNum
    {
        get
        {
            return curType == 1 ? normalGiveNeedNum : superGiveNeedNum;
        }
    }
    public int givePropID
    {
        get
        {
            return curType == 1 ? normalGivePropID : superGivePropID;
        }
    }
    public int fixedGivePropNum
    {
        get
        {
            return curType == 1 ? fixedNormalGivePropNum : fixedSuperGivePropNum;
        }
    }

    public WuShengTreasureData()
    {
        rankIDList = new List<int>();
        rankList = new Response17051.RankInfo[0];//兼容没有参加活动的玩家
        recordList = new Response17051.RecordList[0];
        extraAwardList = new List<JSCWushengTreasureRewardCfg>();
        normalList = new List<int>();
        superList = new List<int>();
        // Defaults to the normal pool so the derived properties return normal values before any
        // page switch.
        curType = 1;
    }

    public void InitData()
    {
        uint actID = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.WuShengTreasure);
        // An ID of 0 is treated as no running activity: cached data is dropped and nothing is
        // loaded.
        if (actID == 0)
        {
            Reset();
            return;
        }
        // Config is reloaded only when the activity changes, so repeated calls for the same
        // activity do no work; Reset zeroes activityID, so the next nonzero ID always reloads.
        if (activityID != actID)
        {
            activityID = actID;
            InitBaseData();
            InitRankData();
            InitRewardData();
        }
    }

    public void InitBaseData()
    {
        rankNum = CfgMgr.Instance.GetAllConfigCfg(1609).int_value;
        normalCostItemID = CfgMgr.Instance.GetAllConfigCfg(1601).int_value;
        superCostItemID = CfgMgr.Instance.GetAllConfigCfg(1602).int_value;
        normalCostItemNum = CfgMgr.Instance.GetAllConfigCfg(1603).int_value;
        superCostItemNum = CfgMgr.Instance.GetAllConfigCfg(1604).int_value;
        normalAddScord = CfgMgr.Instance.GetAllConfigCfg(1606).int_value;
        superAddScord = CfgMgr.Instance.GetAllConfigCfg(1607).int_value;
        // Each gift string is parsed into integers read in order as needed count, prop ID and
        // fixed prop count, so it must yield at least three values or the indexing throws.
        string str = CfgMgr.Instance.GetAllConfigCfg(1610).string_value;
        int[] arr = JSUtil.GetArticle_Int(str);
        normalGiveNeedNum = arr[0];
        normalGivePropID = arr[1];
        fixedNormalGivePropNum = arr[2];
        str = CfgMgr.Instance.GetAllConfigCfg(1611).string_value;
        arr = JSUtil.GetArticle_Int(str);
        superGiveNeedNum = arr[0];
        superGivePropID = arr[1];
        fixedSuperGivePropNum = arr[2];
    }

    public void InitRankData()
    {
        rankIDList.Clear();
        foreach (JSCWushengTreasureRankingCfg ranCfg in CfgMgr.Instance.GetWushengTreasureRankingCfgDic().Values)
        {
            if (ranCfg.activityID == activityID)
            {
                rankIDList.Add(ranCfg.id);
            }
        }
        // Ranking config IDs are sorted ascending because dictionary enumeration order is not
        // guaranteed.
        rankIDList.Sort();
    }

    public void InitRewardData()
    {
        normalList.Clear();
        superList.Clear();
        foreach (KeyValuePair<int, JSCWushengTreasureCfg> pair in CfgMgr.Instance.GetWushengTreasureCfgDic())
        {
            JSCWushengTreasureCfg cfg = pair.Value;
            if (cfg.activityID == activityID)
            {
                // Type 1 goes to the normal pool; every other type value lands in the super pool.
                if (cfg.treasureType == 1)
                {
                    normalList.Add(pair.Key);
                }
                else
                {
                    superList.Add(pair.Key);
                }
            }
        }
        normalList.Sort();
        superList.Sort();

        // Extra award configs are kept in dictionary enumeration order, unsorted.
        extraAwardList.Clear();
        foreach (JSCWushengTreasureRewardCfg cfg in CfgMgr.Instance.GetWushengTreasureRewardCfgDic().Values)
        {
            if (cfg.activityID == activityID)
            {
                extraAwardList.Add(cfg);
            }
        }
    }

    public void Reset()
    {
        activityID = 0;
        rankIDList.Clear();
        extraAwardList.Clear();
        normalList.Clear();
        laseBuyTime = -1;
    }
}
