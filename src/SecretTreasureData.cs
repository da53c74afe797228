/*
 * Tracks which secret-treasure activity is running and caches its config ids. InitData resolves
 * the activity, trying SecretTreasure first and SecretTreasureCross second. It runs InitBaseData,
 * InitRankData and InitRewardData only when the id differs from the cached activityID, and calls
 * Reset when neither activity exists. Reset zeroes activityID, so the next InitData with any
 * activity reloads everything.
 */
using System.Collections.Generic;

public class SecretTreasureData
{
    public uint activityID;
    public bool isCross;
    public bool isShowTips;

    public int dataID;
    public int laseBuyTime = -1;
    public List<int> rankIDList;
    public List<int> luckyReward01;
    public List<int> luckyReward02;
    public List<int> luckyReward03;

    public bool isFree;
    public int freeTimes;
    public int curLucky;

    public int myRank;
    public int rechargeGold;

    public int extraProp;
    public int curCorde;
    public Response15951.RankInfo[] rankArr;
    public Response15951.RecordList[] recordList;
    public List<JSCSecretTreasureBonusCfg> extraAwardList;

    public SecretTreasureData()
    {
        rankIDList = new List<int>();
        luckyReward01 = new List<int>();
        luckyReward02 = new List<int>();
        luckyReward03 = new List<int>();

        rankArr = new Response15951.RankInfo[] { };
        extraAwardList = new List<JSCSecretTreasureBonusCfg>();
    }

    public void InitData()
    {
        uint id = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.SecretTreasure);
        if (id == 0)
        {
            // isCross becomes true whenever the first type is missing, even if the second turns
            // out missing too.
            isCross = true;
            id = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.SecretTreasureCross);
        }
        else
        {
            isCross = false;
        }

        if (id == 0)
        {
            Reset();
            return;
        }

        // The same id as last time means the cached lists still hold, so nothing is reloaded.
        if (activityID != id)
        {
            activityID = id;
            InitBaseData();
            InitRankData();
            InitRewardData();
        }
    }

    public void InitBaseData()
    {
        Dictionary<int, JSCSecretTreasureCfg>.Enumerator emtor = CfgMgr.Instance.GetSecretTreasureCfgDic().GetEnumerator();
        while (emtor.MoveNext())
        {
            if (emtor.Current.Value.activityID == activityID)
            {
                // No break, so when several configs match the last in enumeration order wins; with
                // no match dataID keeps its earlier value.
                dataID = emtor.Current.Value.id;
            }
        }

        emtor.Dispose();
    }

    public void InitRankData()
    {
        rankIDList.Clear();
        Dictionary<int, JSCSecretTreasureRankCfg>.Enumerator emtor = CfgMgr.Instance.GetSecretTreasureRankCfgDic().GetEnumerator();
        while (emtor.MoveNext())
        {
            if (emtor.Current.Value.activityID == activityID)
            {
                rankIDList.Add(emtor.Current.Value.id);
            }
        }

        emtor.Dispose();
        // Sorted ascending, so rank ids come out in id order whatever the dictionary order.
        rankIDList.Sort();
    }

    public void InitRewardData()
    {
        luckyReward01.Clear();
        luckyReward02.Clear();
        luckyReward03.Clear();
        Dictionary<int, JSCSecretTreasureRewardCfg>.Enumerator emtor = CfgMgr.Instance.GetSecretTreasureRewardCfgDic().GetEnumerator();
        while (emtor.MoveNext())
        {
            if (emtor.Current.Value.activityID == activityID)
            {
                // Only rows with rewardType 2 are kept, split by type 1, 2 or 3 into the three
                // lists; any other combination is ignored.
                if (emtor.Current.Value.type == 1 && emtor.Current.Value.rewardType == 2)
                {
                    luckyReward01.Add(emtor.Current.Value.id);
                }
                else if (emtor.Current.Value.type == 2 && emtor.Current.Value.rewardType == 2)
                {
                    luckyReward02.Add(emtor.Current.Value.id);
                }
                else if (emtor.Current.Value.type == 3 && emtor.Current.Value.rewardType == 2)
                {
                    luckyReward03.Add(emtor.Current.Value.id);
                }
            }
        }

        emtor.Dispose();
        luckyReward01.Sort();
        luckyReward02.Sort();
        luckyReward03.Sort();
        extraAwardList.Clear();
        Dictionary<int, JSCSecretTreasureBonusCfg>.Enumerator enumertor = CfgMgr.Instance.GetSecretTreasureBonusCfgDic().GetEnumerator();
        while (enumertor.MoveNext())
        {
            if (enumertor.Current.Value.activityID == activityID)
            {
                // Stored as config objects and left in enumeration order, unlike the sorted id
                // lists.
                extraAwardList.Add(enumertor.Current.Value);
            }
        }

        enumertor.Dispose();
    }

    public void Reset()
    {
        // Clearing activityID forces a full reload on the next InitData; dataID, the counters and
        // the rank and record arrays are left as they are.
        activityID = 0;
        laseBuyTime = -1;
        rankIDList.Clear();
        luckyReward01.Clear();
        luckyReward02.Clear();
        luckyReward03.Clear();
        extraAwardList.Clear();
    }
}
