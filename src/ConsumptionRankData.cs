/*
 * Holds client state for a consumption-rank activity: the activity ID, the sorted reward pool IDs
 * and a fixed 16-slot treasure table filled from config, plus the rank results. InitData resolves
 * the activity ID first, and both config scans filter on that ID, so they must run after it.
 */
using System.Collections.Generic;

public class ConsumptionRankData
{
    public uint activityID;
    public List<int> rewardPoolList;
    public ConsumptionTreasure[] consumptionTreasure;
    public int curIntegralItemIndex;
    public int lotteryMoney;
    public int hitIntegralItemIndex;
    public ConsumptionItem[] consumptionItem;
    public int DrawsNumber;

    public uint totalIntegral;
    public uint currentIntegral;
    public int myRank;
    public Response16371.RankInfo[] rankArr;

    public ConsumptionRankData()
    {
        rewardPoolList = new List<int>();
        // The table has exactly 16 slots; DataItemInit writes slot position - 1, so configured
        // positions must lie in 1..16.
        consumptionTreasure = new ConsumptionTreasure[16];
        rankArr = new Response16371.RankInfo[0];
        for (int i = 0; i < consumptionTreasure.Length; i++)
        {
            consumptionTreasure[i] = new ConsumptionTreasure();
        }
    }

    public void InitData()
    {
        // Both config scans below compare against this ID, so it must be set before InitRewardData
        // and DataItemInit run.
        activityID = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.ConsumptionRank);
        lotteryMoney = CfgMgr.Instance.GetAllConfigCfg(1247).int_value;

        InitRewardData();
        DataItemInit();
    }

    private void InitRewardData()
    {
        // The list is cleared before refilling, so calling InitData again does not duplicate pool
        // IDs.
        rewardPoolList.Clear();

        foreach (JSCActivityCrossRankingCfg cfg in CfgMgr.Instance.GetActivityCrossRankingCfgDic().Values)
        {
            if (cfg.activityID == activityID)
            {
                rewardPoolList.Add(cfg.id);
            }
        }

        // Sorted ascending so the pool order does not depend on dictionary enumeration order.
        rewardPoolList.Sort();
    }

    private void DataItemInit()
    {
        foreach (JSCActivityCrossRankingRewardCfg cfg in CfgMgr.Instance.GetActivityCrossRankingRewardCfgDic().Values)
        {
            if (cfg.activityID == activityID)
            {
                // Positions are 1-based, e.g. position 1 fills slot 0. The table is not cleared
                // first, so slots that this activity's config does not cover keep their previous
                // values.
                consumptionTreasure[cfg.position - 1].id = (uint)cfg.id;
                consumptionTreasure[cfg.position - 1].itemID = (uint)cfg.itemID;
                consumptionTreasure[cfg.position - 1].itemNum = (uint)cfg.itemNum;
                consumptionTreasure[cfg.position - 1].position = (uint)cfg.position;
            }
        }
    }

    public void Reset()
    {
        // Only the activity ID is zeroed; the pool list, treasure table and rank data stay until
        // the next InitData.
        activityID = 0;
    }
}
