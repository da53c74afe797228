/*
 * Tracks recommended hero lineups and whether each can be claimed. Lineups come from config and
 * are grouped by type. A lineup is claimable when it is not yet in the received record and all
 * four of its heroes are owned, and IsNotify checks the four levels for any claimable lineup.
 */
using System;
using System.Collections.Generic;

public class RecommendTeamData
{
    public List<uint> recommendHeroGetRecord;

    /// <summary>
    /// 运营活动红点
    /// </summary>
    public bool IsNotify()
    {
        // Checks the levels in order and stops at the first one with a claimable lineup.
        if (IsRecommendTeam(RecommendTeamType.Level1))
        {
            return true;
        }
        if (IsRecommendTeam(RecommendTeamType.Level2))
        {
            return true;
        }
        if (IsRecommendTeam(RecommendTeamType.Level3))
        {
            return true;
        }
        if (IsRecommendTeam(RecommendTeamType.Level4))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// A null record counts as nothing received.
    /// </summary>
    public bool IsReceive(int recommendId)
    {
        if (recommendHeroGetRecord != null && recommendHeroGetRecord.Contains((uint)recommendId))
        {
            return true;
        }
        return false;
    }

    //该类型下是否有可领取的推荐编队
    public bool IsRecommendTeam(RecommendTeamType rtType)
    {
        // Each call rebuilds the filtered config list.
        List<JSCRecommendheroCfg> recommendheroCfgList = ALDAREX.GameDataMgr.recommendTeamData.GetRecommendheroCfgListByType((int)rtType);
        for (int i = 0; i < recommendheroCfgList.Count; i++)
        {
            if (IsRecommend(recommendheroCfgList[i]) == 1)
            {
                return true;
            }
        }
        return false;
    }

    //编队是否集齐，0未集齐 1可领取 2已领取
    public int IsRecommend(JSCRecommendheroCfg recommendCfg)
    {
        // A lineup that has been received returns 2 before any hero lookups. Otherwise all four
        // heroes must be owned to return 1, and missing any one of them gives 0.
        if (!IsReceive(recommendCfg.id))
        {
            JSCHerosCfg heroCfg0 = CfgMgr.Instance.GetHerosCfg(recommendCfg.hero1);
            JSCHerosCfg heroCfg1 = CfgMgr.Instance.GetHerosCfg(recommendCfg.hero2);
            JSCHerosCfg heroCfg2 = CfgMgr.Instance.GetHerosCfg(recommendCfg.hero3);
            JSCHerosCfg heroCfg3 = CfgMgr.Instance.GetHerosCfg(recommendCfg.hero4);
            if (ALDAREX.GameDataMgr.heroData.IsHaveHero((uint)heroCfg0.id)
                && ALDAREX.GameDataMgr.heroData.IsHaveHero((uint)heroCfg1.id)
                && ALDAREX.GameDataMgr.heroData.IsHaveHero((uint)heroCfg2.id)
                && ALDAREX.GameDataMgr.heroData.IsHaveHero((uint)heroCfg3.id))
            {
                return 1;
            }
            return 0;
        }
        else
        {
            return 2;
        }
    }

    /// <summary>
    /// Copies every config row and keeps those whose group equals type, in the dictionary's value
    /// order.
    /// </summary>
    public List<JSCRecommendheroCfg> GetRecommendheroCfgListByType(int type)
    {
        List<JSCRecommendheroCfg> tempMallList = new List<JSCRecommendheroCfg>(CfgMgr.Instance.GetRecommendheroCfgDic().Values);
        List<JSCRecommendheroCfg> tempReturnMallList = new List<JSCRecommendheroCfg>();
        for (int i = 0; i < tempMallList.Count; i++)
        {
            if (tempMallList[i].group == type)
            {
                tempReturnMallList.Add(tempMallList[i]);
            }
        }
        return tempReturnMallList;
    }
}
