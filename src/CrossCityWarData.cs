using Ixlarel.JSObjectPool;
using System;
using System.Collections.Generic;
using UnityEngine;
using ZMG;
using CEvent;

public class CrossCityWarData : IZUpdate
{
    public const int EARN_FREQUENCY = 4;//收益频率
    public const int EARN_TIME = 4;//领取时间
    public const uint FIGHTING_COST_GOLD = 40;//抢夺花费金钱

    public int MaxCityNum = 3;//地图上最大城市数量
    public int MaxNum = 5;//最大抢夺次数
    public int surplusNum = 5;//剩余次数
    public int MaxExtraRobTimes;
    public int[] extraRobTimesCostArr;
    public int extraRobTimes;
    public int CurrentRound = 1;
    public float updateCityInfoTime;
    public bool isCrossCity;//是否跨城
    public int checkPointId;
    public int winNum;
    public bool isUpdateHeroData = false;
    public float updateHeroDataTime;
    public int startTimeStamp;//进攻开始时间
    public int endTimeStamp;//进攻结束时间
    public int shieldState;//城市是否处于被保护状态
    public int isGetBeauty = 0;

    public int jumpCityID = 1;
    public int openCityID = -1;

    public AISPlayerData ourPlayerData;
    public AISPlayerData enemyPlayerData;

    public List<BigMapCityUnit> mapCityList;
    public Dictionary<int, BigMapCityUnit> mapCityDic;
    public List<BigMapCityUnit> selfCityList;
    public BigMapCityUnit curCityUnit;
    public List<BigMapMountainUnit> mapMountainList;

    public List<CrossCityBuffUnit> mapBuffList;
    public List<CrossCityBuffUnit> buffList;
    public List<CrossCityBeautyOutput> beautyOutputList;
    public List<CityGuildRankUnit> unionRankList;
    public List<CityRewardRankUnit> rewardRankList;
    public CityGuildRankUnit selfUnionRank;

    public CrossCityWarHeroItem curHeroItem;
    public EmbattleHeroHaveGoItem curEmbattleHeroItem;
    public bool isIconDraging;//是否拖拽武将头像
    public bool isTeamDraging;//是否拖拽队伍
    public int beforeHeroItemIndex;
    public Vector2 nullLocation;

    public int[] firstLocation = new int[12] { 1, 5, 9, 2, 6, 10, 3, 7, 11, 4, 8, 12 };
    private bool isInit;
    public Ixlarel.JSObjectPool.JSObjectPool<AISHeroInfo> heroPool;
    public Ixlarel.JSObjectPool.JSObjectPool<Fighting> fightPool;
    public float realScaleFloat = 1;

    public CrossCityWarData()
    {
        mapCityList = new List<BigMapCityUnit>();
        mapCityDic = new Dictionary<int, BigMapCityUnit>();
        mapMountainList = new List<BigMapMountainUnit>();
        buffList = new List<CrossCityBuffUnit>();
        mapBuffList = new List<CrossCityBuffUnit>();
        unionRankList = new List<CityGuildRankUnit>();
        rewardRankList = new List<CityRewardRankUnit>();
        selfUnionRank = new CityGuildRankUnit();
        selfCityList = new List<BigMapCityUnit>();
        heroPool = new JSObjectPool<AISHeroInfo>();
        fightPool = new JSObjectPool<Fighting>();
        beautyOutputList = new List<CrossCityBeautyOutput>();

        MaxNum = CfgMgr.Instance.GetAllConfigCfg(1188).int_value;
        string eliteTime_str = CfgMgr.Instance.GetAllConfigCfg(1223).string_value;
        extraRobTimesCostArr = JSUtil.GetArticle_Int(eliteTime_str);
        MaxExtraRobTimes = extraRobTimesCostArr.Length;
    }
    #region 初始化
    /// <summary>
    /// 清楚当前城市数据，并和配置表数据挂钩
    /// </summary>
    public void InitData()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        mapCityList.Clear();
        mapCityDic.Clear();
        mapMountainList.Clear();
        unionRankList.Clear();
        rewardRankList.Clear();
        selfCityList.Clear();
        beautyOutputList.Clear();

        var dicNome = CfgMgr.Instance.GetCrossCitywarRewardCfgDic().GetEnumerator();
        while (dicNome.MoveNext())
        {
            var newData = dicNome.Current.Value;
            CityRewardRankUnit rankUnit = new CityRewardRankUnit();
            rankUnit.rank = newData.rank;
            rankUnit.rewardProp01ID = newData.reward1;
            rankUnit.rewardProp02ID = newData.reward2;
            rankUnit.rewardProp03ID = newData.reward3;
            rankUnit.rewardProp04ID = newData.reward4;
            rankUnit.rewardProp01Num = newData.reward1_num;
            rankUnit.rewardProp02Num = newData.reward2_num;
            rankUnit.rewardProp03Num = newData.reward3_num;
            rankUnit.rewardProp04Num = newData.reward4_num;
            this.rewardRankList.Add(rankUnit);
        }
        dicNome.Dispose();

        var dicNome2 = CfgMgr.Instance.GetCrossCityCfgDic().GetEnumerator();
        var tempIndex2 = 0;
        while (dicNome2.MoveNext())
        {
            var newData = dicNome2.Current.Value;
            BigMapCityUnit bigMapCityUnit = new BigMapCityUnit();
            bigMapCityUnit.InitHero();
            bigMapCityUnit.index = tempIndex2;
            bigMapCityUnit.cityID = newData.id;
            bigMapCityUnit.cfg = newData;
            bigMapCityUnit.cityType = newData.citytype;
            bigMapCityUnit.cityReward = newData.cityreward;
            bigMapCityUnit.cityName = newData.cityname;
            bigMapCityUnit.cityID = newData.id;
            var temp = JSUtil.GetArticle_Int(bigMapCityUnit.cfg.extra_robreward);
            if (temp.Length == 2)
            {
                bigMapCityUnit.LootExtraEarnings = temp[1];
            }
            mapCityList.Add(bigMapCityUnit);
            mapCityDic.Add(bigMapCityUnit.cityID, bigMapCityUnit);
            tempIndex2++;
        }
        dicNome2.Dispose();

        var dicNome3 = CfgMgr.Instance.GetCrossCityLocationCfgDic().GetEnumerator();
        var tempIndex3 = 0;
        while (dicNome3.MoveNext())
        {
            var newData = dicNome3.Current.Value;
            BigMapMountainUnit bigMapMountainUnit = new BigMapMountainUnit();
            bigMapMountainUnit.cfg = newData;
            bigMapMountainUnit.index = tempIndex3;
            bigMapMountainUnit.id = newData.id;
            tempIndex3++;
            mapMountainList.Add(bigMapMountainUnit);
        }
        dicNome3.Dispose();

        var dicNome4 = CfgMgr.Instance.GetCrossCityFlowerCfgDic().GetEnumerator();
        while (dicNome4.MoveNext())
        {
            var newData = dicNome4.Current.Value;
            for (int i = 0; i < mapCityList.Count; i++)
            {
                if (mapCityList[i].cityType == newData.citytype)
                {
                    mapCityList[i].flowerOutputHours = newData.flower_num_perhour;
                }
            }
        }
        dicNome4.Dispose();

        var dicNome5 = CfgMgr.Instance.GetCrossCityDropBeautyMainCfgDic().GetEnumerator();
        while (dicNome5.MoveNext())
        {
            var newData = dicNome5.Current.Value;
            CrossCityBeautyOutput newInfo = new CrossCityBeautyOutput();
            newInfo.crossCityCDropBeautyMainID = newData.id;
            newInfo.cityType = newData.citytype;
            newInfo.occupyTime = newData.occupy_time;
            newInfo.beautyRate = newData.beauty_rate;
            newInfo.des = newData.des;
            newInfo.GetObtain();
            this.beautyOutputList.Add(newInfo);
        }
        dicNome5.Dispose();

    }
    #endregion

    #region 获取当前城市武将
    /// <summary>
    /// 获取当前城市武将
    /// </summary>
    /// <param name="cityID"></param>
    /// <param name="curCountry"></param>
    /// <returns></returns>
    public List<HeroUnit> GetEmbattleHeroList(int cityID, HERO_COUNTRY curCountry)
    {
        var tempHeroList = ALDAREX.GameDataMgr.heroData.GetHeroList(curCountry);
        BigMapCityUnit selectBm = mapCityDic[cityID];
        if (selectBm.isSelfCity)
        {
            //如果是自己城市，把非保卫武将去除
            for (int i = 0; i < tempHeroList.Count; i++)
            {
                if (HeroIsDefend(tempHeroList[i].id) == false)
                {
                    tempHeroList.RemoveAt(i);
                    i--;
                }
            }
        }
        else
        {
            //如果是其他玩家城市，把保卫武将去除
            for (int i = 0; i < tempHeroList.Count; i++)
            {
                if (HeroIsDefend(tempHeroList[i].id))
                {
                    tempHeroList.RemoveAt(i);
                    i--;
                }
            }
        }
        return tempHeroList;
    }
    #endregion

    #region 大地图（改）
    public void SetSelfCityList()
    {
        selfCityList.Clear();
        for (int i = 0; i < mapCityList.Count; i++)
        {
            if (mapCityList[i].isSelfCity)
            {
                selfCityList.Add(mapCityList[i]);
            }
        }
    }
    #endregion

    #region 战斗
    /// <summary>
    /// 己方
    /// </summary>
    public void UpdateOurPlayer(int cityID)
    {
        if (ourPlayerData == null)
        {
            ourPlayerData = new AISPlayerData();
            ResetPlayerHeroGroupsData(ourPlayerData);
        }
        UpdateOurPlayer();
        BigMapCityUnit selectBm = mapCityDic[cityID];
        if (selectBm.isSelfCity)
        {
            UpdateHeroInfo(ourPlayerData, selectBm);
        }
    }


    public void SetSelfPlayerDate(bool _isReset = false)
    {
        SetSelfCityList();
        if (ourPlayerData == null)
        {
            ourPlayerData = new AISPlayerData();
            ResetPlayerHeroGroupsData(ourPlayerData);
        }
        if (_isReset == false)
        {
            var tempAllfight = ourPlayerData.GetAllFightings();
            if (tempAllfight.Length == 0)
            {
                _isReset = true;
            }
            else
            {
                for (int i = 0; i < tempAllfight.Length; i++)
                {
                    if (HeroIsDefend((uint)tempAllfight[i].heroID))
                    {
                        _isReset = true;
                        break;
                    }
                }
            }

            if (!_isReset)
            {
                return;
            }
        }
        isUpdateHeroData = false;
        ResetPlayerHeroGroupsData(ourPlayerData);
        var tempHeroUnit = ALDAREX.GameDataMgr.heroData.GetHeroList(0, false, false);
        tempHeroUnit.Sort(HeroSort);
        int tempIndex = 0;
        for (int i = 0; i < tempHeroUnit.Count; i++)
        {
            if (HeroIsDefend(tempHeroUnit[i].id) == false)
            {
                if (tempIndex >= 12)
                {
                    break;
                }
                if (tempHeroUnit[i].IsRequestInfoed == false)
                {
                    isUpdateHeroData = true;
                }
                int index = firstLocation[tempIndex] - 1;
                HeroUnit heroUnit = tempHeroUnit[i];
                AISHeroInfo aisPlayerHeroInfo = heroPool.GetObj();
                aisPlayerHeroInfo.fighting.heroID = (int)heroUnit.id;
                aisPlayerHeroInfo.fighting.location = (uint)index % 4 + 1;
                aisPlayerHeroInfo.fighting.star = (int)heroUnit.starLevel;
                aisPlayerHeroInfo.fighting.heroAwakenLv = (int)heroUnit.heroAwakeLv;
                aisPlayerHeroInfo.fighting.evolveLevel = (int)heroUnit.quatily;
                aisPlayerHeroInfo.fighting.team = (uint)index / 4 + 1;
                aisPlayerHeroInfo.fighting.power = (int)heroUnit.power;
                aisPlayerHeroInfo.UpdateHeroInfo(aisPlayerHeroInfo.fighting.heroID, heroUnit, aisPlayerHeroInfo.fighting);
                ourPlayerData.heroGroups[(int)aisPlayerHeroInfo.fighting.team - 1].Add(aisPlayerHeroInfo.fighting.heroID, aisPlayerHeroInfo);
                tempIndex++;
            }
        }
        if (isUpdateHeroData)
        {
            AddUpdateHeroData();
        }
    }
    #endregion

    #region 活动标签
    /// <summary>
    /// 检查跨服战的红点
    /// </summary>
    public bool CrossRedPoint()
    {
        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(110))
        {
            return false;
        }
        if (isInit == false)
        {
            return isInTime();
        }
        SetSelfCityList();
        if (selfCityList.Count == 0)
        {
            if (surplusNum > 0)
            {
                return true;
            }
            for (int i = 0; i < mapCityList.Count; i++)
            {
                if (mapCityList[i].roleID == 0)
                {
                    return true;
                }
            }
        }
        return false;
    }

    private bool isInTime()
    {
        if (JSDateUtil.NowDay == 1 && JSDateUtil.NowHour == 4)
        {
            return false;
        }
        if (JSDateUtil.NowDay == 15 && JSDateUtil.NowHour == 4)
        {
            return false;
        }
        return true;
    }
    #endregion

    #region 是否是已派遣出去防守的武将
    public void AddUpdateHeroData()
    {
        AllUpdate.AddUpdate(this);
    }

    public void RemoveUpdateHeroData()
    {
        isUpdateHeroData = false;
        AllUpdate.RemoveUpdate(this);
    }

    private int HeroSort(HeroUnit a, HeroUnit b)
    {
        return JSUtil.CompareTo(b.power, a.power);
    }

    public bool HeroIsDefend(uint heroID)
    {
        for (int i = 0; i < selfCityList.Count; i++)
        {
            for (int j = 0; j < selfCityList[i].heroMapArr.Length; j++)
            {
                if (heroID == selfCityList[i].heroMapArr[j].heroID)
                {
                    return true;
                }
            }
        }
        return false;
    }
    #endregion

    #region 玩家数据
    /// <summary>
    /// 更新玩家自身的信息
    /// </summary>
    public void UpdateOurPlayer()
    {
        ourPlayerData.roleId = ALDAREX.GameDataMgr.playerData.ID;
        ourPlayerData.name = ALDAREX.GameDataMgr.playerData.Name;
        ourPlayerData.unionId = ALDAREX.GameDataMgr.playerData.UnionID;
        ourPlayerData.unionName = ALDAREX.GameDataMgr.playerData.UnionName;
        ourPlayerData.icon = ALDAREX.GameDataMgr.playerData.Icon;
        ourPlayerData.lv = ALDAREX.GameDataMgr.playerData.Level;
        ourPlayerData.vipLv = ALDAREX.GameDataMgr.playerData.VipLevel;
        ourPlayerData.exp = ALDAREX.GameDataMgr.playerData.Exp;
        ourPlayerData.serviceId = ALDAREX.GameDataMgr.loginData.CurrentServerUnit.server_id;
        ourPlayerData.serviceName = ALDAREX.GameDataMgr.loginData.CurrentServerUnit.name;
        ourPlayerData.fightOfficeType = (uint)ALDAREX.GameDataMgr.playerData.Office;
    }

    /// <summary>
    /// 敌人
    /// </summary>
    public void UpdateEnemyPlayer(int cityID)
    {
        if (enemyPlayerData == null)
        {
            enemyPlayerData = new AISPlayerData();
        }
        var tempInfo = mapCityDic[cityID];
        enemyPlayerData.roleId = (uint)tempInfo.roleID;
        enemyPlayerData.serviceId = (uint)tempInfo.serverID;

        enemyPlayerData.lv = (uint)tempInfo.lv;
        enemyPlayerData.name = tempInfo.roleName;
        enemyPlayerData.unionId = (uint)tempInfo.unionID;
        enemyPlayerData.unionName = tempInfo.unionName;
        enemyPlayerData.icon = tempInfo.headIcon;

        ResetPlayerHeroGroupsData(enemyPlayerData);
        UpdateHeroInfo(enemyPlayerData, tempInfo);
    }

    public void UpdatePlayerInFight(int cityID, Response15879.City.Hero[] heros)
    {
        UpdateOurPlayer(cityID);
        UpdateEnemyPlayer(cityID);
        ourPlayerData.SetPower();
        enemyPlayerData.SetPower();

        //更新敌方武将
        for (int i = 0; i < heros.Length; i++)
        {
            var tempAIHeroInfo = enemyPlayerData.GetAISHeroInfoByHeroId((int)heros[i].heroID);
            if (tempAIHeroInfo != null)
            {
                tempAIHeroInfo.heroUnit = new HeroUnit(heros[i].heroID);
                tempAIHeroInfo.heroUnit.id = heros[i].heroID;
                tempAIHeroInfo.heroUnit.state = (HERO_STATE)heros[i].state;
                tempAIHeroInfo.heroUnit.lv = heros[i].lv;
                tempAIHeroInfo.heroUnit.exp = heros[i].exp;
                tempAIHeroInfo.heroUnit.starLevel = heros[i].starLevel;
                tempAIHeroInfo.heroUnit.soulLevel = heros[i].soulLevel;
                //英雄的归属
                tempAIHeroInfo.heroUnit.lineup = (HERO_LINEUP)(heros[i].location % 4);
                //英雄进化等级 和品质 相同 
                tempAIHeroInfo.heroUnit.quatily = (HERO_EVOLVE_LEVEL)heros[i].evolveLevel;
                //赋值战力
                tempAIHeroInfo.heroUnit.power = heros[i].power;
                //赋值装备
                if (heros[i].equipList != null)
                {
                    for (int j = 0; j < heros[i].equipList.Length; j++)
                    {
                        EquipUnit equipUnit = new EquipUnit();
                        equipUnit.id = heros[i].equipList[j].itemID;
                        equipUnit.equipId = heros[i].equipList[j].equipID;
                        equipUnit.heroId = heros[i].equipList[j].heroID;
                        equipUnit.strengthenLv = heros[i].equipList[j].strengthenLevel;
                        equipUnit.refineLv = heros[i].equipList[j].refineLevel;
                        equipUnit.strengthenCurExp = heros[i].equipList[j].strengthenValue;
                        equipUnit.refineCurExp = heros[i].equipList[j].refineValue;
                        equipUnit.state = heros[i].equipList[j].state;
                        equipUnit.starsLv = heros[i].equipList[j].starLevel;
                        tempAIHeroInfo.heroUnit.AssinEquipData(equipUnit, equipUnit.EquipType);
                    }
                }
                //赋值奇物
                if (heros[i].hallowsList != null && heros[i].hallowsList.Length != 0)
                {
                    foreach (var item in heros[i].hallowsList)
                    {
                        var hallowsRewardUnit = new HallowsRewardUnit();
                        hallowsRewardUnit.hallowsID = item.hallowsID;
                        hallowsRewardUnit.Level = item.level;
                        hallowsRewardUnit.largeSoulJadeLevel = item.largeCritLv;
                        hallowsRewardUnit.equipToHeroID = item.heroID;
                        hallowsRewardUnit.boxID = item.boxID;
                        hallowsRewardUnit.state = item.state;
                        var typeList = new List<uint>();
                        if (item.soulJade != null && item.soulJade.Length != 0)
                        {
                            for (int j = 0; j < item.soulJade.Length; j++)
                            {
                                typeList.Add(item.soulJade[j].type);
                            }
                        };
                        hallowsRewardUnit.type = ALDAREX.GameDataMgr.hallowsData.GetHallowsType(typeList);
                        var hallowsUnit = new HallowsUnit();
                        hallowsUnit.hallowsRewardUnit = hallowsRewardUnit;
                        hallowsUnit.hallowsID = hallowsRewardUnit.hallowsID;
                        hallowsUnit.soulJadeUnitList.Clear();
                        for (int j = 0; item.soulJade != null && j < item.soulJade.Length; j++)
                        {
                            var soulJadeUnit = new SoulJadeUnit()
                            {
                                type = item.soulJade[j].type,
                                initValue = item.soulJade[j].initValue,
                            };
                            ALDAREX.GameDataMgr.hallowsData.CalSoulJadeOtherInfo(soulJadeUnit);
                            hallowsUnit.soulJadeUnitList.Add(soulJadeUnit);
                        }
                        ALDAREX.GameDataMgr.hallowsData.CalImageNameDes(hallowsRewardUnit, hallowsUnit);
                        tempAIHeroInfo.heroUnit.AssinHallowsData(hallowsUnit, hallowsUnit.hallowsRewardUnit.EquipType);
                    }
                }

                //赋值技能
                if (heros[i].skillList != null)
                {
                    for (int j = 0; j < heros[i].skillList.Length; j++)
                    {
                        for (int k = 0; k < tempAIHeroInfo.heroUnit.skillList.Count; k++)
                        {
                            //找出已经激活的
                            if (tempAIHeroInfo.heroUnit.skillList[k].id == heros[i].skillList[j].skillID)
                            {
                                tempAIHeroInfo.heroUnit.skillList[k].level = heros[i].skillList[j].level;
                                tempAIHeroInfo.heroUnit.skillList[k].state = 1;
                            }
                        }
                    }
                }
                tempAIHeroInfo.heroUnit.attack = heros[i].attInfo.attack;
                tempAIHeroInfo.heroUnit.phy_def = heros[i].attInfo.phy_def;
                tempAIHeroInfo.heroUnit.mag_def = heros[i].attInfo.mag_def;
                tempAIHeroInfo.heroUnit.hp = heros[i].attInfo.hp;
                tempAIHeroInfo.heroUnit.hitrate = heros[i].attInfo.hitrate;
                tempAIHeroInfo.heroUnit.dodge = heros[i].attInfo.dodge;
                tempAIHeroInfo.heroUnit.destroy = heros[i].attInfo.destory;
                tempAIHeroInfo.heroUnit.block = heros[i].attInfo.block;
                tempAIHeroInfo.heroUnit.crit = heros[i].attInfo.crit;
                tempAIHeroInfo.heroUnit.anticrit = heros[i].attInfo.anticrit;
                if (heros[i].attInfo.crit_hurt > 0)
                {
                    tempAIHeroInfo.heroUnit.crit_hurt = heros[i].attInfo.crit_hurt;
                }
                tempAIHeroInfo.heroUnit.damage_reflect = heros[i].attInfo.damage_reflect;
                tempAIHeroInfo.heroUnit.heal_bonus = heros[i].attInfo.heal_bonus;
                tempAIHeroInfo.heroUnit.damage_bonus = heros[i].attInfo.damage_bonus;
                tempAIHeroInfo.heroUnit.damage_reduce = heros[i].attInfo.damage_reduce;
                tempAIHeroInfo.heroUnit.real_damage = heros[i].attInfo.real_damage;
                tempAIHeroInfo.heroUnit.firm = heros[i].attInfo.firm;
                tempAIHeroInfo.heroUnit.pure = heros[i].attInfo.pure;
                tempAIHeroInfo.heroUnit.stubborn = heros[i].attInfo.stubborn;
                tempAIHeroInfo.heroUnit.hitrate_per = heros[i].attInfo.hitrate_per;
                tempAIHeroInfo.heroUnit.dodge_per = heros[i].attInfo.dodge_per;
                tempAIHeroInfo.heroUnit.destory_per = heros[i].attInfo.destory_per;
                tempAIHeroInfo.heroUnit.block_per = heros[i].attInfo.block_per;
                tempAIHeroInfo.heroUnit.crit_per = heros[i].attInfo.crit_per;
                tempAIHeroInfo.heroUnit.anticrit_per = heros[i].attInfo.anticrit_per;

                if (heros[i].petInfo != null)
                {
                    tempAIHeroInfo.heroUnit.wearPet = new PetUnit(heros[i].petID, heros[i].petInfo.petItemID);
                    tempAIHeroInfo.heroUnit.wearPet.Assin(heros[i].petInfo);
                }
                else
                {
                    tempAIHeroInfo.heroUnit.wearPet = null;
                }

                //假定机器人只有6本秘籍 战斗只需查看图片 不需打开界面查看
                if (heros[i].secretBookList != null)
                {
                    for (int j = 0; j < heros[i].secretBookList.Length; j++)
                    {
                        var armsBookUnit = new ArmsBookUnit(heros[i].secretBookList[j].excelID);
                        armsBookUnit.Assin(heros[i].secretBookList[j]);
                        tempAIHeroInfo.heroUnit.armsBookList[(int)heros[i].secretBookList[j].position - 1] = armsBookUnit;
                    }
                }
            }
        }
    }

    public void UpdateHeroInfo(AISPlayerData payer, BigMapCityUnit cityUnit)
    {
        payer.HeroGroupsClear();
        for (int i = 0; i < cityUnit.heroMapArr.Length; i++)
        {
            if (cityUnit.heroMapArr[i].heroID > 0)
            {
                AISHeroInfo aisPlayerHeroInfo = heroPool.GetObj();
                aisPlayerHeroInfo.fighting.heroID = cityUnit.heroMapArr[i].heroID;
                aisPlayerHeroInfo.fighting.location = (uint)(cityUnit.heroMapArr[i].location - 1) % 4 + 1;
                aisPlayerHeroInfo.fighting.star = cityUnit.heroMapArr[i].starLevel;
                aisPlayerHeroInfo.fighting.heroAwakenLv = cityUnit.heroMapArr[i].awakeLv;
                aisPlayerHeroInfo.fighting.evolveLevel = cityUnit.heroMapArr[i].evolveLevel;
                aisPlayerHeroInfo.fighting.team = (uint)(cityUnit.heroMapArr[i].location - 1) / 4 + 1;
                aisPlayerHeroInfo.fighting.power = cityUnit.heroMapArr[i].power;
                aisPlayerHeroInfo.fighting.godStarLv = cityUnit.heroMapArr[i].godStarLv;
                if (payer.roleId == ALDAREX.GameDataMgr.playerData.ID)
                {
                    aisPlayerHeroInfo.UpdateHeroInfo(aisPlayerHeroInfo.fighting.heroID, ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)aisPlayerHeroInfo.fighting.heroID), aisPlayerHeroInfo.fighting);
                    aisPlayerHeroInfo.UpdateHeroInfo(aisPlayerHeroInfo.fighting.heroID, ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)aisPlayerHeroInfo.fighting.heroID), aisPlayerHeroInfo.fighting);
                }
                else
                {
                    aisPlayerHeroInfo.UpdateHeroInfo(aisPlayerHeroInfo.fighting.heroID, null, aisPlayerHeroInfo.fighting);
                    aisPlayerHeroInfo.UpdateHeroInfo(aisPlayerHeroInfo.fighting.heroID, null, aisPlayerHeroInfo.fighting);
                }
                payer.heroGroups[(int)aisPlayerHeroInfo.fighting.team - 1].Add(aisPlayerHeroInfo.fighting.heroID, aisPlayerHeroInfo);
            }
        }
    }

    public void ResetPlayerHeroGroupsData(AISPlayerData payer)
    {
        if (payer.heroGroups == null)
        {
            payer.heroGroups = new Dictionary<int, AISHeroInfo>[3];
            payer.heroGroups[0] = new Dictionary<int, AISHeroInfo>();
            payer.heroGroups[1] = new Dictionary<int, AISHeroInfo>();
            payer.heroGroups[2] = new Dictionary<int, AISHeroInfo>();
        }

        var tempHeroInfo = payer.heroGroups[0].GetEnumerator();
        while (tempHeroInfo.MoveNext())
        {
            heroPool.Recycle(tempHeroInfo.Current.Value);
        }
        tempHeroInfo.Dispose();
        var tempHeroInfo1 = payer.heroGroups[1].GetEnumerator();
        while (tempHeroInfo1.MoveNext())
        {
            heroPool.Recycle(tempHeroInfo1.Current.Value);
        }
        var tempHeroInfo2 = payer.heroGroups[2].GetEnumerator();
        while (tempHeroInfo2.MoveNext())
        {
            heroPool.Recycle(tempHeroInfo2.Current.Value);
        }
        tempHeroInfo1.Dispose();
        payer.heroGroups[0].Clear();
        payer.heroGroups[1].Clear();
        payer.heroGroups[2].Clear();
    }

    /// <summary>
    /// 交换当前选择与选择目标的位置
    /// </summary>
    /// <param name="curHero">当前选择武将</param>
    /// <param name="targetHero">选择目标武将</param>
    public void ChangeLocation(AISHeroInfo curHero, AISHeroInfo targetHero)
    {
        int curTeam = (int)curHero.fighting.team;
        int curLocation = (int)curHero.fighting.location;
        int curHeroID = curHero.fighting.heroID;

        int targetTeam = (int)targetHero.fighting.team;
        int targetLocation = (int)targetHero.fighting.location;
        int targetHeroID = targetHero.fighting.heroID;

        ourPlayerData.ResetHeroLoaction(curTeam, curLocation, targetHeroID);
        ourPlayerData.ResetHeroLoaction(targetTeam, targetLocation, curHeroID);
    }

    public void ChangeLocation(ChangeHeroLocation curHero, ChangeHeroLocation targetHero)
    {
        int curTeam = curHero.heroTeam;
        int curLocation = curHero.heroLocation;
        int curHeroID = curHero.heroID;

        int targetTeam = targetHero.heroTeam;
        int targetLocation = targetHero.heroLocation;
        int targetHeroID = targetHero.heroID;


        if (targetHeroID > 0)
            ourPlayerData.ResetHeroLoaction(curTeam, curLocation, targetHeroID);
        if (curHeroID > 0)
            ourPlayerData.ResetHeroLoaction(targetTeam, targetLocation, curHeroID);
    }

    public bool IsRoundEnd()
    {
        return (CurrentRound >= 4 || winNum >= 2 || (CurrentRound - winNum) >= 3);
    }

    public void RoundNext(bool isWin)
    {
        CurrentRound++;
        if (isWin)
        {
            winNum++;
        }
    }

    public void RoundStart()
    {
        ourPlayerData.hurtRoundInfoList.Clear();
        enemyPlayerData.hurtRoundInfoList.Clear();
        CurrentRound = 1;
        winNum = 0;
        ZEventCenter.AddEventListener("REFRESH_FIGHTDATA", RefreshDeathHeroState);
    }

    public void RoundEnd()
    {
        ZEventCenter.RemoveEventListener("REFRESH_FIGHTDATA", RefreshDeathHeroState);
        ReliveHeros();
    }

    public void ReliveHeros()
    {
        if (enemyPlayerData != null)
        {
            enemyPlayerData.ReliveHeros();
        }
        if (ourPlayerData != null)
        {
            ourPlayerData.ReliveHeros();
        }
    }

    /// <summary>
    /// 重置角色武将状态
    /// </summary>
    /// <param name="ev"></param>
    private void RefreshDeathHeroState(ZEvent ev)
    {
        int heroID = (int)ev.arg;
        bool isOur = (bool)ev.arg1;
        if (isOur)
        {
            ourPlayerData.RefreshHeroState(heroID);
        }
        else
        {
            enemyPlayerData.RefreshHeroState(heroID);
        }
    }

    /// <summary>
    /// 根据伤害设置损失血量
    /// </summary>
    /// <param name="heroId"></param>
    /// <param name="hurt"></param>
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

    /// <summary>
    /// 根据buff增加属性
    /// </summary>
    /// <param name="ourheroInfoList"></param>
    /// <param name="enemyheroInfoList"></param>
    public void UpdatePlayerProp(HeroUnitCsObj[] ourheroInfoList, HeroUnitCsObj[] enemyheroInfoList)
    {
        float tempOurAllAttr = 1 + GetOurBuffAddValue(4);//全属性
        EDebug.LogWarning("ourBuffAdd---" + tempOurAllAttr);
        for (int i = 0; i < ourheroInfoList.Length; i++)
        {
            ourheroInfoList[i].attack = (uint)(ourheroInfoList[i].attack * tempOurAllAttr);
            ourheroInfoList[i].phy_def = (uint)(ourheroInfoList[i].phy_def * tempOurAllAttr);
            ourheroInfoList[i].mag_def = (uint)(ourheroInfoList[i].mag_def * tempOurAllAttr);
        }
        float tempEnemyAllAttr = 1 + GetEnemyBuffAddValue(5);
        EDebug.LogWarning("enemyBuffAdd---" + tempEnemyAllAttr);
        for (int i = 0; i < enemyheroInfoList.Length; i++)
        {
            enemyheroInfoList[i].attack = (uint)(enemyheroInfoList[i].attack * tempEnemyAllAttr);
            enemyheroInfoList[i].phy_def = (uint)(enemyheroInfoList[i].phy_def * tempEnemyAllAttr);
            enemyheroInfoList[i].mag_def = (uint)(enemyheroInfoList[i].mag_def * tempEnemyAllAttr);
        }
    }

    public float GetOurBuffAddValue(int type)
    {
        for (int i = 0; i < buffList.Count; i++)
        {
            if (buffList[i].eventtype == type)
            {
                return (buffList[i].cfg.value * 1.0f) / 10000f;
            }
        }
        return 0;
    }

    public float GetEnemyBuffAddValue(int type)
    {
        if (curCityUnit != null)
        {
            for (int i = 0; i < curCityUnit.buffList.Count; i++)
            {
                if (curCityUnit.buffList[i].eventtype == type && curCityUnit.buffList[i].lastTime > TimeMgr.serverTime)
                {
                    return (curCityUnit.buffList[i].cfg.value * 1.0f) / 10000f;
                }
            }
        }
        return 0;
    }

    public CrossCityBeautyOutput ReturnProbability(int time, int cityType)
    {
        for (int i = 0; i < beautyOutputList.Count; i++)
        {
            if (beautyOutputList[i].occupyTime == time && beautyOutputList[i].cityType == cityType)
            {
                return beautyOutputList[i];
            }
        }
        return null;
    }


  

    

    public void Timer()
    {
        if (startTimeStamp - TimeMgr.serverTime <=0 && shieldState == 0)
        {
            MsgCrossCityWar.Instance.ReqCrossCityWarAegisTime();
        }
        if (endTimeStamp - TimeMgr.serverTime <= 0 && shieldState == 1)
        {
            MsgCrossCityWar.Instance.ReqCrossCityWarAegisTime();
        }
    }

    public void Reset()
    {
        mapCityList.Clear();
        mapCityDic.Clear();
        mapMountainList.Clear();
        unionRankList.Clear();
        rewardRankList.Clear();
        selfCityList.Clear();
        beautyOutputList.Clear();
        heroPool.Cleanup();
        fightPool.Cleanup();
        RemoveUpdateHeroData();
        jumpCityID = 1;
        isInit = false;
        ourPlayerData = null;
        enemyPlayerData = null;
    }
    #endregion

    #region 主City Upate函数
    public void ZUpdate()
    {
        if (isUpdateHeroData)
        {
            updateHeroDataTime -= Time.deltaTime;
            if (updateHeroDataTime < 0)
            {
                updateHeroDataTime = 1;
                var tempHero = ourPlayerData.GetHeroUnits();
                for (int i = 0; i < tempHero.Count; i++)
                {
                    if (tempHero[i].IsRequestInfoed == false)
                    {
                        ALDAREX.GameDataMgr.heroData.GetHeroUnitSer(tempHero[i].id);
                        EDebug.Log(EString.EFormat("跨服夺城获取武将信息，武将ID：{0},武将名字{1}",tempHero[i].id, tempHero[i].name));
                        return;
                    }
                }
                RemoveUpdateHeroData();
            }
        }
    }
    #endregion



}
