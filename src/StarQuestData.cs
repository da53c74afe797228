/*
 * Holds the star treasure activity state and builds its per-activity tables from config. InitData
 * is the entry point: a zero id resets everything, and a new id sets activityID first, since each
 * builder filters on it. It then rebuilds the ranking reward ids, the super-give parameters and
 * the star groups, in that order. Star groups map a group number to a StarQuest whose props are
 * sorted by prize class. Reset returns to the first star and clears the tables, so the next
 * non-zero id is loaded again.
 */
using System.Collections.Generic;
using ZMG;
/// <summary>
///保存 选择界面的 星宝排行榜
/// </summary>
public class StarQuestRankInfo
{
    public uint roleID;
    public uint rank;
    public string name;
    public uint prizePool;
    public uint integral;
}

public class StarQuestData
{

    public uint activityID;  // 活动ID
    public uint nowIntegral;  //  当前红包的奖池
    public uint isFree;     // 是否可以免费抽奖
    public uint isCanNext;      //  是否是本板块的最后一颗星星
    public int myRank;     // 自己的排行
    public uint rechargeNum; // 充值数额
    public int superGiveNeedNum; // 充值多少钱赠送1次超赠奖励
    public int superGivePropID; // 超赠奖励道具ID
    public int fixedSuperGivePropNum;   //超赠奖的固定道具数量
    public uint nowStarPoint = 1; // 当前靠近的是第几颗星星
    public bool isCanBuyProp = true;
    public const int boardNum = 5; // 定义有几个板块

    public List<int> rewardList;
    public StarQuestRankInfo[] rankInfo;
    public StarQuest nowStarQuestUnit;
    public Dictionary<int, StarQuest> starQuestsDic;
    /// <summary>
    /// Starts with empty collections, so readers see no entries before InitData runs.
    /// </summary>
    public StarQuestData()
    {
        rankInfo = new StarQuestRankInfo[0];
        rewardList = new List<int>();
        nowStarQuestUnit = new StarQuest();
        starQuestsDic = new Dictionary<int, StarQuest>();
    }

    public void InitData(uint activityId)    // 初始化activityId状态的奖品配置
    {
        uint _activityId = activityId;
        if (_activityId == 0)
        {
            Reset();
            return;
        }
        // Calling again with the same id does nothing, so config is read once per activity.
        if (activityID != _activityId)
        {
            activityID = _activityId;

            InitRewardData();           // 奖励池
            OnInitData();               // 初始化活动参数
            OnInitStarQuestProp();       // 初始化棋盘道具 —— 点击第x颗棋子是显示的ui
        }
    }
    public void OnInitData()       // 初始化参数配置
    {

        // The config string is parsed into ints and read at positions 0, 1 and 2, so it must hold
        // at least three values.
        string strInfo = CfgMgr.Instance.GetAllConfigCfg(1643).string_value;
        int[] infoSuperGive = JSUtil.GetArticle_Int(strInfo);
        superGiveNeedNum = infoSuperGive[0];
        superGivePropID = infoSuperGive[1];
        fixedSuperGivePropNum = infoSuperGive[2];
    }
    public void OnInitStarQuestProp()   // 初始化棋盘道具
    {
        starQuestsDic.Clear();

        var ie = CfgMgr.Instance.GetStarTreasureRewardCfgDic().GetEnumerator();
        while (ie.MoveNext())  // 遍历星宝配置表
        {
            JSCStarTreasureRewardCfg cfg = ie.Current.Value;
            if (cfg.activityID == activityID)
            {
                StarQuestProp starQuestProp = new StarQuestProp(cfg.id);
                // Props are grouped by type2. The first row of a group sets its name, and its
                // board from type1; later rows only add props.
                if (starQuestsDic.ContainsKey(cfg.type2))     // 放到指定组的容器类里
                {
                    starQuestsDic[cfg.type2].starQuestProps.Add(starQuestProp);
                }
                else
                {
                    StarQuest tempStarQuest = new StarQuest();
                    tempStarQuest.name = cfg.name;
                    tempStarQuest.board = cfg.type1;
                    tempStarQuest.starQuestProps.Add(starQuestProp);
                    starQuestsDic.Add(cfg.type2, tempStarQuest);
                }
            }
        }

        // Keys are visited as 1 to Count, so the type2 groups must be numbered 1, 2, 3 and onward
        // with no gaps; a missing number raises KeyNotFoundException.
        for (int i = 1; i <= starQuestsDic.Count; i++)      // 对字典每个成员的长度 排序
        {
            starQuestsDic[i].starQuestProps.Sort(Sort_StarQuestProp);
        }


        ie.Dispose();
    }
    /// <summary>
    /// Collects the rank config ids of the current activity and sorts them ascending.
    /// </summary>
    private void InitRewardData()    // 初始化活动排行榜
    {
        rewardList.Clear();
        var ie = CfgMgr.Instance.GetStarTreasureRankCfgDic().GetEnumerator();
        while (ie.MoveNext())
        {
            if (ie.Current.Value.activityID == activityID)
            {
                rewardList.Add(ie.Current.Value.id);
            }
        }
        ie.Dispose();

        rewardList.Sort();
    }

    /// <summary>
    /// Sums maxLotteryNum over the group's props, so times 3, 5 and 2 give 10; the group key must
    /// exist.
    /// </summary>
    public int ReturnMaxIntegral(int starPoint)
    {
        int sum = 0;
        for (int i = 0; i < starQuestsDic[starPoint].starQuestProps.Count; i++)
        {
            sum += starQuestsDic[starPoint].starQuestProps[i].maxLotteryNum;

        }
        return sum;
    }

    /// <summary>
    /// Puts the higher prizeClass first, then the lower cfgID: (class 2, id 5), (class 3, id 9),
    /// (class 2, id 1) sort to 9, 1, 5.
    /// </summary>
    public static int Sort_StarQuestProp(StarQuestProp a, StarQuestProp b)
    {
        int order = JSUtil.CompareTo((int)b.prizeClass, (int)a.prizeClass);
        if (order == 0)
        {
            order = JSUtil.CompareTo(a.cfgID, b.cfgID);
        }
        return order;
    }
    /// <summary>
    /// With activityID back at 0, the next InitData with a non-zero id rebuilds everything;
    /// rankInfo becomes null here.
    /// </summary>
    public void Reset()
    {
        nowStarPoint = 1;
        activityID = 0;

        rankInfo = null;
        starQuestsDic.Clear();
        rewardList.Clear();
    }
}
