/*
 * Holds a player's score, free draw count, own rank and a leaderboard for a limited-time chest
 * activity. It also looks up that activity's config row and ranking reward rows by activity ID,
 * using linear scans of the config dictionaries.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 限时宝箱数据
/// </summary>
public class XianShiBaoXiangData
{
    public uint integral;                    //玩家积分
    public uint freeTimes;                   //剩余免费摇奖次数
    public int myRank;
    public RankInfo[] rankList;

    //通过活动ID获取活动表数据
    public JSCActivityLimitedTimeCfg GetActivityLimitedTimeCfg(int activityId)
    {
        Dictionary<int, JSCActivityLimitedTimeCfg> cfgDic = CfgMgr.Instance.GetActivityLimitedTimeCfgDic();
        // Keys are copied so the loop can index them; the first match in dictionary enumeration
        // order is returned, or null when no row has this activity ID.
        List<int> cfgKeys = new List<int>(cfgDic.Keys);
        for (int i = 0; i < cfgKeys.Count; i++)
        {
            if (cfgDic[cfgKeys[i]].activityID == activityId)
            {
                return cfgDic[cfgKeys[i]];
            }
        }

        return null;
    }

    //通过活动ID获取排名数据列表
    public List<JSCActivityLimitedTimeRankCfg> GetActivityLimitedTimeRankCfgByActivityId(int activityId)
    {
        // A new list is built on every call; it is empty, not null, when nothing matches.
        List<JSCActivityLimitedTimeRankCfg> cfgList = new List<JSCActivityLimitedTimeRankCfg>();
        Dictionary<int, JSCActivityLimitedTimeRankCfg> cfgDic = CfgMgr.Instance.GetActivityLimitedTimeRankCfgDic();
        List<int> cfgKeys = new List<int>(cfgDic.Keys);
        for (int i = 0; i < cfgKeys.Count; i++)
        {
            if (cfgDic[cfgKeys[i]].activityID == activityId)
            {
                cfgList.Add(cfgDic[cfgKeys[i]]);
            }
        }

        return cfgList;
    }

    //排名数据
    public class RankInfo
    {
        public uint roleID;              //玩家ID
        public string roleName;          //玩家名
        public uint rank;                //名次
        public uint integral;            //积分
    }

    //奖品数据
    public class Item
    {
        public uint itemID;
        public uint itemNum;
    }
}
