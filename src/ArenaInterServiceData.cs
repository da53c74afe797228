/*
 * Holds the state of a cross-server PVP match between two players' hero groups: schedule times,
 * integral, rounds and per-side AISPlayerData. Round flow is RoundStart, which subscribes to fight
 * refresh events, then RoundNext between rounds, then RoundEnd, which unsubscribes and revives
 * heroes. While subscribed, each refresh event updates one hero on the side named by the event.
 * Location unlocks are parsed lazily from a config string. ToCSObj builds the battle input,
 * choosing city-war, 5v5 or this object's own player data by mode, and then applies property
 * adjustments in a fixed order.
 */
using System.Collections.Generic;
using DRARIRO;

/// <summary>
/// 跨服PVP（PK之巅）
/// </summary>
public class ArenaInterServiceData
{
    public int checkPointId;
    /// <summary>
    /// 当前第几轮
    /// </summary>
    public int CurrentRound = 1;

    /// <summary>
    /// pk之巅开始时间
    /// </summary>
    public uint openArenaInterServiceTime;
    /// <summary>
    /// pk之巅结束时间
    /// </summary>
    public uint closeArenaInterServiceTime;
    public uint[] matchingServiceIds;
    public AISPlayerData enemyPlayerData;
    public AISPlayerData ourPlayerData;
    public AISPlayerData[] enemyPlayerGroupDatas;

    public uint challengeTimes;
    public uint buyTimes;
    public uint integral;
    public List<uint> integralList = new List<uint>();
    public bool canLvUp;
    public Dictionary<uint, int> lvUpDes;

    /// <summary>
    /// Maps a location to an array of location, required level and open flag, where 0 means closed.
    /// It is built on the first IsOpenLocation call.
    /// </summary>
    Dictionary<int, int[]> locationInfoDataDic;

    /// <summary>
    /// 重置
    /// </summary>
    public void Reset()
    {
        if (locationInfoDataDic != null)
        {
            locationInfoDataDic.Clear();
        }
        locationInfoDataDic = null;
        if (integralList != null)
        {
            integralList.Clear();
        }
        checkPointId = 0;
        CurrentRound = 1;
        openArenaInterServiceTime = 0;
        closeArenaInterServiceTime = 0;
        matchingServiceIds = null;
        enemyPlayerData = null; 
        ourPlayerData = null;
        enemyPlayerGroupDatas = null;
        integral = 0;
        lvUpDes = null;
    }

    public bool NotifyArenaInterService()
    {
        if (NotifyTip_Integral())
        {
            return true;
        }
        if (NotifyTip_BattleLog())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Works like the arena integral tip, but compares against this object's integral instead of
    /// the player's Score. The config list is rebuilt on every call.
    /// </summary>
    public bool NotifyTip_Integral()
    {
        if (!ALDAREX.GameDataMgr.functionData.IsOpenArenaInterService(false))
        {
            return false;
        }

        // Rows whose integral has been reached but whose id is absent from integralList make the
        // method return true at once.
        List<JSCCrossPvpRevardCfg> allIntegralCfgList = new List<JSCCrossPvpRevardCfg>(CfgMgr.Instance.GetCrossPvpRevardCfgDic().Values);
        List<int> cfgTypeList = new List<int>();
        for (int i = 0; i < allIntegralCfgList.Count; i++)
        {
            if (allIntegralCfgList[i].integral <= integral)
            {
                if ((integralList == null) || (!integralList.Contains((uint)allIntegralCfgList[i].id)))
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool NotifyTip_BattleLog()
    {
        return false;
    }

    /// <summary>
    /// Linear scan that returns the first row with a matching type, or null. Which row is first
    /// follows the dictionary's value order.
    /// </summary>
    public JSCCrosspvpRankCfg GetCrosspvpRankCfgByType(int type)
    {
        List<JSCCrosspvpRankCfg> list = new List<JSCCrosspvpRankCfg>(CfgMgr.Instance.GetCrosspvpRankCfgDic().Values);
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].type == type)
            {
                return list[i];
            }
        }
        return null;
    }

    public bool IsOpenLocation(int location)
    {
        if (locationInfoDataDic == null)
        {
            locationInfoDataDic = new Dictionary<int, int[]>();
            // The config string holds ';'-separated entries of "location,level,flag". For example,
            // "3,20,1" maps key 3 to {3, 20, 1}, meaning location 3 is open at level 20. A
            // malformed entry throws a parse or index exception, and a repeated location throws
            // from Dictionary.Add.
            string[] arr = CfgMgr.Instance.GetAllConfigCfg(1106).string_value.Split(';');
            foreach (var item in arr)
            {
                string[] arr1 = item.Split(',');
                int key = int.Parse(arr1[0]);
                locationInfoDataDic.Add(key, new int[] { key, int.Parse(arr1[1]), int.Parse(arr1[2]) });
            }
        }
        // Locations missing from the config are treated as open.
        if (locationInfoDataDic.ContainsKey(location))
        {
            int[] arr = locationInfoDataDic[location];
            // A closed flag wins over the level check.
            if (arr[2] == 0)
            {
                return false;
            }
            if (ALDAREX.GameDataMgr.playerData.Level < arr[1])
            {
                return false;
            }
        }
        return true;
    }



    public string GetNoOpenContent(int location)
    {
        // Mirrors IsOpenLocation's checks but returns the matching message, and the map must
        // already have been built by IsOpenLocation. The closed-flag message comes before the
        // level message, and an open location gives an empty string.
        if (locationInfoDataDic.ContainsKey(location))
        {
            int[] arr = locationInfoDataDic[location];
            if (arr[2] == 0)
            {
                return JSUtil.FormatUIString(50522);
            }
            if (ALDAREX.GameDataMgr.playerData.Level < arr[1])
            {
                return JSUtil.FormatUIString(50523, arr[1]);
            }
        }
        return "";
    }

    /// <summary>
    /// 开始第一轮
    /// </summary>
    public void RoundStart()
    {
        // Must be paired with RoundEnd so that the listener does not outlive the match.
        CurrentRound = 1;
        CEvent.ZEventCenter.AddEventListener("REFRESH_FIGHTDATA", RefreshDeathHeroState);
    }


    /// <summary>
    /// 结束
    /// </summary>
    public void RoundEnd()
    {
        // The listener is removed before the revive, so no later refresh event changes hero state
        // after the reset.
        CEvent.ZEventCenter.RemoveEventListener("REFRESH_FIGHTDATA", RefreshDeathHeroState);
        ReliveHeros();
    }

    /// <summary>
    /// 即将开始下一轮
    /// </summary>
    public void RoundNext()
    {
        CurrentRound += 1;
    }

    public bool IsRoundEnd()
    {
        // The round ends as soon as either side has no living heroes. Both player data objects
        // must be set.
        return this.enemyPlayerData.IsAllDeaths() || this.ourPlayerData.IsAllDeaths();
    }

    void RefreshDeathHeroState(CEvent.ZEvent ev)
    {
        // The event must carry the hero id as an int in arg and the side as a bool in arg1. Any
        // other types make the unboxing casts throw.
        int heroId = (int)ev.arg;
        bool isOur = (bool)ev.arg1;
        if (isOur)
        {
            ourPlayerData.RefreshHeroState(heroId);
        }
        else
        {
            enemyPlayerData.RefreshHeroState(heroId);
        }
    }

    /// <summary>
    /// 通过站位获取战士
    /// </summary>
    public HeroUnit GetHeroByTeamAndLocation(int team, int location)
    {
        // team is 1-based: team 1 reads heroGroups[0]. Teams beyond the group count give null, and
        // only our side is searched.
        if (team <= ourPlayerData.heroGroups.Length)
        {
            Dictionary<int, AISHeroInfo> aISAttributeInfoDic = ourPlayerData.heroGroups[team - 1];
            List<AISHeroInfo> aISAttributeInfoList = new List<AISHeroInfo>(aISAttributeInfoDic.Values);
            for (int i = 0; i < aISAttributeInfoList.Count; i++)
            {
                if (aISAttributeInfoList[i].fighting.location == location)
                {
                    return aISAttributeInfoList[i].heroUnit;
                }
            }
        }
        return null;
    }

    public void SetHurt(int heroId, bool isOur, float hurt)
    {
        if (isOur)
        {
            ourPlayerData.SetHurt(heroId, hurt);
        }
        else
        {
            enemyPlayerData.SetHurt(heroId, hurt);
        }
    }

    /// <summary>
    /// 设置hp mp
    /// </summary>
    /// <param name="heroid"></param>
    /// <param name="hp"></param>
    /// <param name="mp"></param>
    public void SetHpOrMp(bool isOur, int heroid, int hp, int mp)
    {
        if (isOur)
        {
            ourPlayerData.SetHpOrMp(heroid, hp, mp);
        }
        else
        {
            enemyPlayerData.SetHpOrMp(heroid, hp, mp);
        }
    }


    public void ReliveHeros()
    {
        // Each side is null-checked, so this can run when one or both sides are missing.
        if (enemyPlayerData != null)
        {
            enemyPlayerData.ReliveHeros();
        }
        if (ourPlayerData != null)
        {
            ourPlayerData.ReliveHeros();
        }
    }

    public List<HeroUnit> GetEnemyHeroUnits()
    {
        return enemyPlayerData.GetHeroUnits();
    }

    public List<HeroUnit> GetOurHeroUnits()
    {
        return ourPlayerData.GetHeroUnits();
    }

    public ArenaInterServiceDataCsObj ToCSObj()
    {
        ArenaInterServiceDataCsObj csObj = new ArenaInterServiceDataCsObj();
        // Mode precedence is city war, then 5v5, then this object's own players. Only the chosen
        // mode's player data is converted.
        if (ALDAREX.GameDataMgr.crossCityWarData.isCrossCity) //是否跨城之战
        {
            csObj.enemyPlayerData = ALDAREX.GameDataMgr.crossCityWarData.enemyPlayerData.ToCSObj();
            csObj.ourPlayerData = ALDAREX.GameDataMgr.crossCityWarData.ourPlayerData.ToCSObj();
            for (int i = 0; i < csObj.enemyPlayerData.heroGroups.Length; i++)
            {
                HeroUnitCsObj hero = csObj.enemyPlayerData.heroGroups[i];
                // Each enemy hero's location is replaced from the current city's hero map by
                // matching id. If several entries match, the last one wins.
                for (int j = 0; j < ALDAREX.GameDataMgr.crossCityWarData.curCityUnit.heroMapArr.Length; j++) //更新英雄位置
                {
                    if (ALDAREX.GameDataMgr.crossCityWarData.curCityUnit.heroMapArr[j].heroID == hero.id)
                    {
                        hero.location = (uint)ALDAREX.GameDataMgr.crossCityWarData.curCityUnit.heroMapArr[j].location;
                    }
                }
            }
        }
        else if (ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5)  //是否跨服100v100
        {
            csObj.enemyPlayerData = ALDAREX.GameDataMgr.crossArena5V5Data.enemyPlayerData.ToCSObj();
            csObj.ourPlayerData = ALDAREX.GameDataMgr.crossArena5V5Data.ourPlayerData.ToCSObj();
        }
        else
        {
            csObj.enemyPlayerData = enemyPlayerData.ToCSObj();
            csObj.ourPlayerData = ourPlayerData.ToCSObj();
        }


        // shiLiData is applied first and embattleData second. Each call receives the current entry
        // plus the value that was read before this iteration's updates.
        for (int i = 0; i < csObj.enemyPlayerData.heroGroups.Length; i++)  //对手英雄属性计算
        {
            HeroUnitCsObj hero = csObj.enemyPlayerData.heroGroups[i];
            if (ALDAREX.GameDataMgr.shiLiData != null)
            {
                csObj.enemyPlayerData.heroGroups[i] = ALDAREX.GameDataMgr.shiLiData.UpdateHeroProp(csObj.enemyPlayerData.heroGroups[i], hero);
            }
            if (ALDAREX.GameDataMgr.embattleData != null)
            {
                csObj.enemyPlayerData.heroGroups[i] = ALDAREX.GameDataMgr.embattleData.UpdateHeroProp(csObj.enemyPlayerData.heroGroups[i], hero);
            }
        }
        // Our side gets the same two-step adjustment but through the UpdatePlayerProp variants.
        for (int i = 0; i < csObj.ourPlayerData.heroGroups.Length; i++) //我方英雄属性计算
        {
            HeroUnitCsObj hero = csObj.ourPlayerData.heroGroups[i];
            if (ALDAREX.GameDataMgr.shiLiData != null)
            {
                csObj.ourPlayerData.heroGroups[i] = ALDAREX.GameDataMgr.shiLiData.UpdatePlayerProp(csObj.ourPlayerData.heroGroups[i], hero);
            }
            if (ALDAREX.GameDataMgr.embattleData != null)
            {
                csObj.ourPlayerData.heroGroups[i] = ALDAREX.GameDataMgr.embattleData.UpdatePlayerProp(csObj.ourPlayerData.heroGroups[i], hero);
            }
        }

        if (ALDAREX.GameDataMgr.crossCityWarData.isCrossCity)
        {
            if (ALDAREX.GameDataMgr.crossCityWarData.ourPlayerData != null && ALDAREX.GameDataMgr.crossCityWarData.enemyPlayerData != null)
            {
                // The stronger side's groups are passed with the weaker power first, the stronger
                // power second, and true when the stronger side is ours. For example, ours at
                // 12000 against 10000 gives (our groups, 10000, 12000, true). Equal powers take
                // the else branch and adjust the enemy groups with false.
                if (ALDAREX.GameDataMgr.crossCityWarData.ourPlayerData.power > ALDAREX.GameDataMgr.crossCityWarData.enemyPlayerData.power)
                {
                    ALDAREX.GameDataMgr.playerData.UpdatePlayerProp(csObj.ourPlayerData.heroGroups, ALDAREX.GameDataMgr.crossCityWarData.enemyPlayerData.power,
                        ALDAREX.GameDataMgr.crossCityWarData.ourPlayerData.power, true);
                }
                else
                {
                    ALDAREX.GameDataMgr.playerData.UpdatePlayerProp(csObj.enemyPlayerData.heroGroups, ALDAREX.GameDataMgr.crossCityWarData.ourPlayerData.power,
                         ALDAREX.GameDataMgr.crossCityWarData.enemyPlayerData.power, false);
                }
                // City war also applies its own adjustment to both groups, and only when both
                // player data are present.
                ALDAREX.GameDataMgr.crossCityWarData.UpdatePlayerProp(csObj.ourPlayerData.heroGroups, csObj.enemyPlayerData.heroGroups);
            }
        }
        else if (ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5)
        {
            if (ALDAREX.GameDataMgr.crossArena5V5Data.ourPlayerData != null && ALDAREX.GameDataMgr.crossArena5V5Data.enemyPlayerData != null)
            {
                if (ALDAREX.GameDataMgr.crossArena5V5Data.ourPlayerData.power > ALDAREX.GameDataMgr.crossArena5V5Data.enemyPlayerData.power)
                {
                    ALDAREX.GameDataMgr.playerData.UpdatePlayerProp(csObj.ourPlayerData.heroGroups, ALDAREX.GameDataMgr.crossArena5V5Data.enemyPlayerData.power,
                    ALDAREX.GameDataMgr.crossArena5V5Data.ourPlayerData.power, true);
                }
                else
                {
                    ALDAREX.GameDataMgr.playerData.UpdatePlayerProp(csObj.enemyPlayerData.heroGroups, ALDAREX.GameDataMgr.crossArena5V5Data.ourPlayerData.power,
                      ALDAREX.GameDataMgr.crossArena5V5Data.enemyPlayerData.power, false);
                }
            }
        }
        else
        {
            if (ourPlayerData.power > enemyPlayerData.power)
            {
                ALDAREX.GameDataMgr.playerData.UpdatePlayerProp(csObj.ourPlayerData.heroGroups, enemyPlayerData.power, ourPlayerData.power, true);
            }
            else
            {
                ALDAREX.GameDataMgr.playerData.UpdatePlayerProp(csObj.enemyPlayerData.heroGroups, ourPlayerData.power, enemyPlayerData.power, false);
            }
            // VIP adjustments run only in the default mode. Our side always gets them, and the
            // enemy only when isHaveGift is 1.
            ALDAREX.GameDataMgr.vipData.UpdatePlayerProp(csObj.ourPlayerData.heroGroups, false);//VIP属性计算
            if (csObj.enemyPlayerData.isHaveGift == 1) //是否又1个及以上的VIP属性
            {
                ALDAREX.GameDataMgr.vipData.UpdatePlayerProp(csObj.enemyPlayerData.heroGroups, true);
            }
        }

        // The formula fix runs last, after every mode-specific adjustment, on both sides.
        ALDAREX.GameDataMgr.playerData.FixFightFormula(csObj.ourPlayerData.heroGroups, csObj.enemyPlayerData.heroGroups);
        return csObj;
    }
}
