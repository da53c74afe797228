/*
 * Keeps the client-side state of the camp fight mode: a roster of player units and city units,
 * each held both in a list in creation order and in a dictionary keyed by id, plus limits read
 * from the constants config. The Get*Unit methods look units up and, when asked, create them and
 * register them in both containers; Reste empties both together. The query methods filter or total
 * the player list by country and city. GetCampFightSysState maps the server weekday and hour to a
 * phase, which IsOpenTalk checks after its other gates. ToCsObj packs the local player, the chosen
 * enemy and their attribute bonuses into the object sent to the server.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZMG;

//玩家天下头目界面战报信息内容
public class CampFightData
{
    //----------------------------------------------------------------------------------------------
    //---------------------------------------成员变量-------------------------------------
    //============配置项
    public readonly uint CF_MAX_ENTER_COUNT;     //最大用户进入伏龙坛次数
    public readonly uint CF_MAX_CHANGE_COUNT;    //最大用户转职次数
    public readonly uint CF_REST_ENEMY_CD;       //重置挑战目标CD时间
    public readonly float CF_REQCITYINFO_CD_MIN;  //请求城市信息CD最小时间
    public readonly float CF_REQCITYINFO_CD_MAX;  //请求城市信息CD最大时间

    /// <summary>
    /// Filled in the constructor from a config string; it must hold at least one id, since
    /// CFCheckId indexes it at random.
    /// </summary>
    private int[] checkIdArr;//检查id数组
    public bool IsSceneExit { get; set; } //是否退出场景

    public int CFCheckId          //检查ID统一
    {
        // Integer Random.Range excludes its upper bound, so each read returns any element with
        // equal chance, and two reads may differ; with an empty array, index 0 is out of range and
        // the read throws.
        get { return checkIdArr[UnityEngine.Random.Range(0, checkIdArr.Length)]; } 
    }

    /// <summary>
    /// ToCsObj looks this id up without creating a unit, so it must name a player already in the
    /// roster.
    /// </summary>
    public uint CurEnemyPlayerID { get; set; } //当前用户选择的敌手

    /// <summary>
    /// playerList and playerDic hold the same units; add only through GetPlayerUnit and clear only
    /// through Reste so they stay in step. The list keeps creation order until a caller sorts it.
    /// </summary>
    private List<CFPlayerUnit> playerList  = new List<CFPlayerUnit>();
    private Dictionary<uint, CFPlayerUnit> playerDic = new Dictionary<uint, CFPlayerUnit>();
    /// <summary>
    /// cityList and cityDic follow the same pairing rule as the player containers.
    /// </summary>
    private List<CFCityUnit> cityList = new List<CFCityUnit>();
    private Dictionary<CITY_ID, CFCityUnit> cityDic = new Dictionary<CITY_ID, CFCityUnit>();

    public int cfState = 1; //天下头目阵营分配结况
    //----------------------------------------------------------------------------------------------
    //---------------------------------------方法-------------------------------------
    public CampFightData()
    {
        // Reads the check id list and three limits from the constants config once per instance;
        // the two city-info request cooldowns are fixed at 10 and 30 rather than read from config.
        checkIdArr = JSUtil.GetArticle_Int(CfgMgr.Instance.GetAllConfigCfg(1036).string_value);
        CF_MAX_ENTER_COUNT = (uint)CfgMgr.Instance.GetAllConfigCfg(1003).int_value;   // 1003 常量表
        CF_MAX_CHANGE_COUNT = (uint)CfgMgr.Instance.GetAllConfigCfg(1034).int_value;  // 1034 常量表
        CF_REST_ENEMY_CD = (uint)CfgMgr.Instance.GetAllConfigCfg(1035).int_value;     // 1035 常量表
        CF_REQCITYINFO_CD_MIN = 10;
        CF_REQCITYINFO_CD_MAX = 30;
    }

    //重置数据
    public void Reste()
    {
		// Clears the lists and the dictionaries together so they cannot disagree;
		// CurEnemyPlayerID, IsSceneExit and cfState keep their values.
		playerList.Clear();
        playerDic.Clear();
        cityList.Clear();
        cityDic.Clear();
    }

    //获取User单元，当找不到时，并有isAssin时，现场创建并分装返回
    public CFPlayerUnit GetPlayerUnit(bool isAssin = false)
    {
        // Passes the logged-in player's ID from the global player data, so this returns the local
        // player's own unit.
        return GetPlayerUnit(ALDAREX.GameDataMgr.playerData.ID, isAssin);
    }

    public CFPlayerUnit GetPlayerUnit(uint playerId, bool isAssin = false)
    {
        // A hit returns the stored unit whatever isAssin is. Only a miss with isAssin true creates
        // a unit, registering it in both the dictionary and the list; a miss without it logs a
        // warning and returns null.
        if (playerDic.ContainsKey(playerId))
        { 
            return playerDic[playerId]; 
        }
        if(isAssin)
        {
            CFPlayerUnit playerUnit = new CFPlayerUnit(playerId);
            playerDic.Add(playerId, playerUnit);
            playerList.Add(playerUnit); 
            return playerUnit;
        }
        EDebug.LogWarning(EString.EFormat("CampFightData.playerDic中不包含ID：{0}的玩家数据", playerId));
        return null;
    }

    //获取User单元列表
    public List<CFPlayerUnit> GetPlayerList()
    {
        // Returns the internal list itself, not a copy, so sorting it with the comparers below
        // reorders the stored roster, and adding or removing entries would leave playerDic out of
        // step.
        return playerList;
    }

    public List<CFPlayerUnit> GetPlayerList(COUNTRY country, CITY_ID city)
    {
        // Builds a new list on each call, holding players of the given country stationed in the
        // given city, in roster order; an empty roster gives an empty list.
        List<CFPlayerUnit> playList = new List<CFPlayerUnit>();
        for (int i = 0; i < playerList.Count; i++)
        {
            if (city == playerList[i].byCityId 
                && country == playerList[i].country)
            {
                playList.Add(playerList[i]);
            }
        }
        return playList;
    }

    public List<CFPlayerUnit> GetUnPlayerList(COUNTRY country, CITY_ID city)
    {
        // Complement of the city filter within one country: it keeps players of that country whose
        // byCityId differs from city, so a country's players split between the two methods with
        // none in both.
        List<CFPlayerUnit> playList = new List<CFPlayerUnit>();
        for (int i = 0; i < playerList.Count; i++)
        {
            if (city != playerList[i].byCityId
                && country == playerList[i].country)
            {
                playList.Add(playerList[i]);
            }
        }
        return playList;
    }

    public List<CFCityUnit> GetCityList()
    {
        // Returns the same kind of live list as GetPlayerList, in city creation order.
        return cityList;
    }


    //获取告示单元，当找不到时，并有isAssin时，现场创建并分装返回
    public CFCityUnit GetCityUnit(CITY_ID cityId, bool isAssin = false)
    {
        // Same get-or-create pattern as GetPlayerUnit, but a miss without isAssin is logged as an
        // error rather than a warning.
        if (cityDic.ContainsKey(cityId))
        {           
            return cityDic[cityId];
        }

        if (isAssin)
        {
            CFCityUnit cityUnit = new CFCityUnit(cityId);
            cityDic.Add(cityId, cityUnit);
            cityList.Add(cityUnit);
            return cityUnit;
        }
        EDebug.LogError(EString.EFormat("CampFightData.cityDic中没有key值为{0}的数据....", cityId));
        return null;   
    }

    //某个城池下的机会人的总战力
    public uint GetPlayerSumPower(COUNTRY country, CITY_ID city)
    {
        // Adds power over players matching both country and city, the same filter
        // GetPlayerList(country, city) uses; with no match the sum is 0.
        uint sumPower = 0;
        for (int i = 0; i < playerList.Count; i++)
        {
            if (country == playerList[i].country
                && city == playerList[i].byCityId)
            {
                sumPower += playerList[i].power;
            }
        }
        return sumPower;
    }

    //所有城池胜利日的综合
    public int GetAllCityWinpoint()
    {
        // Adds cfg.winPoint of every registered city, so the total grows as GetCityUnit creates
        // units; every city unit needs a non-null cfg here.
        int sumWinpoint = 0;
        for (int i = 0; i < cityList.Count; i++)
        {
            sumWinpoint += cityList[i].cfg.winPoint;
        }
        return sumWinpoint;        
    }

    /// <summary>
    /// Thursday from 20:00 and Friday before 10:00 are free join, and Friday 10:00 to 13:59 is
    /// allocation. Friday from 14:00, all of Saturday and Sunday before 21:00 are fighting. Every
    /// other time, including Monday to Wednesday, stays unopen. For example, Friday at hour 13
    /// gives ALLOCATION and Sunday at hour 21 gives UNOPEN.
    /// </summary>
    public CAMPFIGHT_OPEN_STATE GetCampFightSysState()
    {
        CAMPFIGHT_OPEN_STATE state = CAMPFIGHT_OPEN_STATE.UNOPEN;

        double serverDateTime = ZMG.TimeMgr.serverTime;
        // Day and hour come from JSDateUtil applied to the server timestamp, not the device clock.
        DayOfWeek dayOfWeek = JSDateUtil.GetDayOfWeek(serverDateTime);
        int hour = JSDateUtil.GetHour(serverDateTime);        
        switch (dayOfWeek)
        {
            case DayOfWeek.Thursday:
                if (hour >= 20)
                {
                    state = CAMPFIGHT_OPEN_STATE.FREE_JOIN;
                }
                break;
            case DayOfWeek.Friday:
                if (hour < 10)
                {
                    state = CAMPFIGHT_OPEN_STATE.FREE_JOIN;
                }
                else if(hour >= 10 && hour < 14)
                {
                    state = CAMPFIGHT_OPEN_STATE.ALLOCATION;
                }
                else
                {
                    state = CAMPFIGHT_OPEN_STATE.FIGHTING;
                }
                break;
            case DayOfWeek.Saturday:
                state = CAMPFIGHT_OPEN_STATE.FIGHTING;
                break;
            case DayOfWeek.Sunday:
                if (hour < 21)
                {
                    state = CAMPFIGHT_OPEN_STATE.FIGHTING;
                }
                break;
        }
        return state;
    }
    
    //系统是否开启
    public bool IsOpenTalk(bool isFloat = false)
    {
        // The gates run in a fixed order and the first failure returns false: merged-server
        // cooldown, function 102 unlock, holding an office, then the weekly schedule. isFloat asks
        // for a floating tip on failure and is passed through to the function check.
        EDebug.Log(EString.EFormat("合服时间戳{0},当前时间{1}", ZMG.TimeMgr.mergeServerTime, ZMG.TimeMgr.serverTime));
        double t = ZMG.TimeMgr.serverTime - ZMG.TimeMgr.mergeServerTime;
        // 7*24*3600 is 604800 seconds, so the mode stays closed for a week after a recorded merge;
        // a mergeServerTime of 0 or less skips this check.
        if (ZMG.TimeMgr.mergeServerTime > 0 && t < 7*24*3600)
        {
            if(isFloat)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ADDITION, 0, JSUtil.FormatUIString(4300));
            }
            return false;
        }
        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(102, isFloat))
        {
            return false;
        }
        // A player with no office is always refused, whatever the schedule says.
        if (ALDAREX.GameDataMgr.playerData.Office == OFFICE_NAME.NONE)
        {
             if (isFloat)
             {
                 FloatTextMgr.FloatText(FLOAT_TEXT_ID.ADDITION, 0, JSUtil.FormatUIString(4294));
             }
             return false;
        }
        // Reads the schedule through the global campFightData instance rather than this one;
        // UNOPEN closes the mode and any other phase lets it open.
        CAMPFIGHT_OPEN_STATE state = ALDAREX.GameDataMgr.campFightData.GetCampFightSysState();
        if (state == CAMPFIGHT_OPEN_STATE.UNOPEN)
        {
            if (isFloat)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ADDITION, 0, JSUtil.FormatUIString(4295));
            }            
            return false;
        }
        return true;
    }

    //判断是否可以挑战
    public bool CanChallenge()
    {
        // Looks up the local unit without creating one, so the result is false until the roster
        // holds the player; otherwise a positive surpEnterCount is required.
        CFPlayerUnit player = GetPlayerUnit();
        if (player != null && player.surpEnterCount > 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The team comparers order by ascending country or score and have no tie-breaker, so List.Sort
    /// may place equal teams in any order.
    /// </summary>
    public static int SortByCountry(CampFightTeamData a, CampFightTeamData b)
    {
        int value = JSUtil.CompareTo((int)a.teamCountry, (int)b.teamCountry);
        return value;
    }
    public static int SortByScrol(CampFightTeamData a, CampFightTeamData b)
    {
        int value = JSUtil.CompareTo((int)a.teamScore, (int)b.teamScore);
        return value;
    }
    /// <summary>
    /// Sorts by descending power because the arguments are swapped, and breaks ties by ascending
    /// id, so units with distinct ids always get one fixed order.
    /// </summary>
    public static int SortByPower(CFPlayerUnit a, CFPlayerUnit b)
    {
        int value = JSUtil.CompareTo(b.power, a.power);
        if (value == 0)
        {
            value = JSUtil.CompareTo(a.id, b.id);
        }
        return value;
    }

    /// <summary>
    /// Ascending counterpart of SortByPower, with the same id tie-break.
    /// </summary>
    public static int SortByPowerSmall(CFPlayerUnit a, CFPlayerUnit b)
    {
        int value = JSUtil.CompareTo(a.power, b.power);
        if (value == 0)
        {
            value = JSUtil.CompareTo(a.id, b.id);
        }
        return value;
    }
    /// <summary>
    /// Sorts by descending score, with ties broken by ascending id.
    /// </summary>
    public static int SortByScore(CFPlayerUnit a, CFPlayerUnit b)
    {
        int value = JSUtil.CompareTo(b.score, a.score);
        if (value == 0)
        {
            value = JSUtil.CompareTo(a.id, b.id);
        }
        return value;
    }
    /// <summary>
    /// Sorts by descending country enum value, with ties broken by ascending id; this overload
    /// takes player units, the earlier one teams.
    /// </summary>
    public static int SortByCountry(CFPlayerUnit a, CFPlayerUnit b)
    {
        int value = JSUtil.CompareTo((int)b.country, (int)a.country);
        if (value == 0)
        {
            value = JSUtil.CompareTo(a.id, b.id);
        }
        return value;
    }

    /// <summary>
    /// Sorts by ascending office enum value, with ties broken by ascending id.
    /// </summary>
    public static int SortByOffice(CFPlayerUnit a, CFPlayerUnit b)
    {
        int value = JSUtil.CompareTo((int)a.office, (int)b.office);
        if (value == 0)
        {
            value = JSUtil.CompareTo(a.id, b.id);
        }
        return value;
    }

    /// <summary>
    /// Each listed city maps to its own UI string; any other value falls back to UI string 33.
    /// </summary>
    public static string GetCityName(CITY_ID city)
    {
        switch (city)
        {
            case CITY_ID.CT_LUOYANG:
                return JSUtil.FormatUIString(4092);
            case CITY_ID.CT_CHANGAN:
                return JSUtil.FormatUIString(4091);
            case CITY_ID.CT_XUCHANG:
                return JSUtil.FormatUIString(4093);
            case CITY_ID.CT_CHENGDU:
                return JSUtil.FormatUIString(4095);
            case CITY_ID.CT_JIANYE:
                return JSUtil.FormatUIString(4094);
        }
        return JSUtil.FormatUIString(33);
    }

    /// <summary>
    /// Returns a fixed name string per country; any other country value yields an empty string,
    /// which callers must handle.
    /// </summary>
    public static string GetCountryBackgroundName(COUNTRY country)
    {
         switch(country)
         {
            case COUNTRY.WEI:
                return "junqilan";
            case COUNTRY.SHU:
                return "junqilv";
            case COUNTRY.WU:
                return "junqihong";
            case COUNTRY.QUN:
                return "junqihuang";
         }
        return "";
    }

    //转换为发送服务器用的对象
    public CampfightCsObj ToCsObj()
    {
        // Both units are fetched without creation, so the local player and CurEnemyPlayerID must
        // already be in the roster; a missing one leaves null, and the field reads below then
        // throw NullReferenceException.
        CFPlayerUnit playerUnit = GetPlayerUnit();
        CFPlayerUnit tgtUserTable = GetPlayerUnit(CurEnemyPlayerID);
        CampfightCsObj csObj = new CampfightCsObj();

        //-------------伙伴属性加成-------------
        csObj.isRealMan = tgtUserTable.isRobot;
        // isRealMan, set just above, copies the target's isRobot flag. The local player's office
        // selects a contest config whose Property and PropertyValue are sent as key and value.
        JSCContestCfg OfficialHeroCfg = CfgMgr.Instance.GetContestCfg((int)playerUnit.office);
        csObj.country = (int)playerUnit.country;
        csObj.key = OfficialHeroCfg.Property;                 // 官员加成标识符
        csObj.value = OfficialHeroCfg.PropertyValue;               // 官员加成数值
        //怪物属性加成
        if (csObj.isRealMan)   //玩家挑战
        {
            // Only when isRealMan is set does the request carry the target's robot heroes, in
            // GetRobotHeroListByFighting order, as monster entries of id, attLevel and level, plus
            // the target's country and office bonus; otherwise those enemy fields are not set
            // here.
            List<CFHeroUnit> robotList = tgtUserTable.GetRobotHeroListByFighting();
            csObj.monsterList = new ToCSCampFightMonsterData[robotList.Count];
            for (int i = 0; i < robotList.Count; i++)
            {
                csObj.monsterList[i] = new ToCSCampFightMonsterData((int)robotList[i].id, (int)robotList[i].attLevel, (int)robotList[i].level);
            }
            JSCContestCfg tgtcfg = CfgMgr.Instance.GetContestCfg((int)tgtUserTable.office);
            csObj.enemyCountry = (int)tgtUserTable.country;
            csObj.enemyKey = tgtcfg.Property;
            csObj.enemyValue = tgtcfg.PropertyValue;
        }

        //-----------天赋加成---------------
        List<ToCSCampFightAddAttributeData> attributeList = new List<ToCSCampFightAddAttributeData>();
        // Talent bonuses: attack and HP units each add one entry of buff1 with value1 times count,
        // defense adds two entries for buff1 and buff2, and any other attribute type is skipped.
        // For example, value1 15 and count 3 sends 45; the int cast drops any fraction.
        List<CampFightAddAttributeUnit> currCampFightAddAttributeUnitList = playerUnit.GetAddAttributeList();
        for (int i = 0; i < currCampFightAddAttributeUnitList.Count; i++)
        {
            switch ((CAMPFIGHT_ADD_ATTRIBUTE)currCampFightAddAttributeUnitList[i].cfg.name)
            {
                case CAMPFIGHT_ADD_ATTRIBUTE.CAA_ATTACK:
                case CAMPFIGHT_ADD_ATTRIBUTE.CAA_HP:
                    attributeList.Add(new ToCSCampFightAddAttributeData(currCampFightAddAttributeUnitList[i].cfg.buff1, (int)(currCampFightAddAttributeUnitList[i].cfg.value1 * currCampFightAddAttributeUnitList[i].count)));
                    break;
			    case CAMPFIGHT_ADD_ATTRIBUTE.CAA_DEFENSE:
                    attributeList.Add(new ToCSCampFightAddAttributeData(currCampFightAddAttributeUnitList[i].cfg.buff1, (int)(currCampFightAddAttributeUnitList[i].cfg.value1 * currCampFightAddAttributeUnitList[i].count)));
                    attributeList.Add(new ToCSCampFightAddAttributeData(currCampFightAddAttributeUnitList[i].cfg.buff2, (int)(currCampFightAddAttributeUnitList[i].cfg.value2 * currCampFightAddAttributeUnitList[i].count)));
                    break;
            }
        }
        csObj.attributeList = attributeList.ToArray();

        List<ToCSCampFightAddAttributeData> enemyAttributeList = new List<ToCSCampFightAddAttributeData>();
        // Applies the same conversion to the target's talent units for the enemy side; this runs
        // whether or not isRealMan is set.
        List<CampFightAddAttributeUnit> enemyCampFightAddAttributeUnitList = tgtUserTable.GetAddAttributeList();
        for (int i = 0; i < enemyCampFightAddAttributeUnitList.Count; i++)
        {
            switch ((CAMPFIGHT_ADD_ATTRIBUTE)enemyCampFightAddAttributeUnitList[i].cfg.name)
            {
                case CAMPFIGHT_ADD_ATTRIBUTE.CAA_ATTACK:
                case CAMPFIGHT_ADD_ATTRIBUTE.CAA_HP:
                    enemyAttributeList.Add(new ToCSCampFightAddAttributeData(enemyCampFightAddAttributeUnitList[i].cfg.buff1, (int)(enemyCampFightAddAttributeUnitList[i].cfg.value1 * enemyCampFightAddAttributeUnitList[i].count)));
                    break;
                case CAMPFIGHT_ADD_ATTRIBUTE.CAA_DEFENSE:
                    enemyAttributeList.Add(new ToCSCampFightAddAttributeData(enemyCampFightAddAttributeUnitList[i].cfg.buff1, (int)(enemyCampFightAddAttributeUnitList[i].cfg.value1 * enemyCampFightAddAttributeUnitList[i].count)));
                    enemyAttributeList.Add(new ToCSCampFightAddAttributeData(enemyCampFightAddAttributeUnitList[i].cfg.buff2, (int)(enemyCampFightAddAttributeUnitList[i].cfg.value2 * enemyCampFightAddAttributeUnitList[i].count)));
                    break;
            }
        }
        csObj.enemyAttributeList = enemyAttributeList.ToArray();
        return csObj;
    }
}
