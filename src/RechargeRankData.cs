/*
 * Holds the state of the recharge ranking activity: reward pool ids, a 16-slot prize board, point
 * reward ids and rank results. InitData sets activityID first, because the three loaders after it
 * each keep only the config rows with that activity id. The pool and point lists are rebuilt and
 * sorted by id, and the board is filled by position.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SnatchTreasure
{
    public uint id;
    public uint itemID;
    public uint itemNum;
    public uint position;
}
public class TenItem
{
    public uint id;
    public uint itemNum;
}
public class RechargeRankData 
{
    public uint activityID;
    public List<int> rewardPoolList;
    public SnatchTreasure[] snatchTreasure;
    public int curIntegralItemIndex;
    public int lotteryMoney;
    public int hitIntegralItemIndex;
    public TenItem[] tenDrawItem;
    public int DrawsNumber;

    public List<int> pointRewardList;
    public uint totalIntegral;
    public uint currentIntegral;
    public int myRank;
    public Response16371.RankInfo[] rankArr;

    public RechargeRankData()
    {
        rewardPoolList = new List<int>();
        pointRewardList = new List<int>();
        snatchTreasure = new SnatchTreasure[16];
        // The empty array lets callers go through rankArr before any rank data arrives.
        rankArr = new Response16371.RankInfo[0];
        for (int i = 0; i < snatchTreasure.Length; i++)
        {
            snatchTreasure[i] = new SnatchTreasure();
        }
    }

    public void InitData()
    {
        activityID = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.RechargeRank);
        lotteryMoney = CfgMgr.Instance.GetAllConfigCfg(1241).int_value;
        InitRewardData();
        DataItemInit();
        InitPointRewardData();
    }

    /// <summary>
    /// Collects matching row ids and sorts them in ascending order, because dictionary order is not
    /// relied on.
    /// </summary>
    private void InitRewardData()
    {
        rewardPoolList.Clear();
        Dictionary<int, JSCActivityCrossRankingCfg>.Enumerator iter = CfgMgr.Instance.GetActivityCrossRankingCfgDic().GetEnumerator();
        while (iter.MoveNext())
        {
            if (iter.Current.Value.activityID == activityID)
            {
                rewardPoolList.Add(iter.Current.Value.id);
            }
        }
        iter.Dispose();
        rewardPoolList.Sort();
    }
    private void InitPointRewardData()
    {
        pointRewardList.Clear();
        Dictionary<int, JSCActivityCrossRankingBonusCfg>.Enumerator iter = CfgMgr.Instance.GetActivityCrossRankingBonusCfgDic().GetEnumerator();
        while (iter.MoveNext())
        {
            if (iter.Current.Value.activityID == activityID)
            {
                pointRewardList.Add(iter.Current.Value.id);
            }
        }
        iter.Dispose();
        pointRewardList.Sort();
    }

    /// <summary>
    /// Positions are 1-based, so position 1 fills slot 0 and a valid position is 1 to 16. Slots
    /// with no matching row keep what an earlier activity left in them.
    /// </summary>
    private void DataItemInit()
    {
        Dictionary<int, JSCActivityCrossRankingRewardCfg>.Enumerator iter = CfgMgr.Instance.GetActivityCrossRankingRewardCfgDic().GetEnumerator();
        while (iter.MoveNext())
        {
            if (iter.Current.Value.activityID == activityID)
            {
                snatchTreasure[iter.Current.Value.position - 1].id = (uint)iter.Current.Value.id;
                snatchTreasure[iter.Current.Value.position - 1].itemID = (uint)iter.Current.Value.itemID;
                snatchTreasure[iter.Current.Value.position - 1].itemNum = (uint)iter.Current.Value.itemNum;
                snatchTreasure[iter.Current.Value.position - 1].position = (uint)iter.Current.Value.position;
            }
        }
        iter.Dispose();
    }

    /// <summary>
    /// Clears only activityID and the point rewards; the pool and the board are rebuilt on the next
    /// InitData.
    /// </summary>
    public void Reset()
    {
        activityID = 0;
        pointRewardList.Clear();
    }
}
