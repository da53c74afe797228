/*
 * Keeps the client state for a five-versus-five arena mode. This covers two five-slot hero
 * lineups, enemy lists, rank and sweep arrays filled from Response16613 and Response16621, reward
 * lists and a server-name map built once from CfgMgr, and the battle data of both sides.
 * UpdateOurInfo and UpdateEnemyInfo rebuild each side's AISPlayerData from a Response16609 entry
 * plus its lineup. RoundStart, RoundNext and RoundEnd then drive a match, with a
 * "REFRESH_FIGHTDATA" listener active between start and end. InitData must run before
 * GetCchNameByMixID. CrossArena5V5EnemyUnit holds one opponent and its results; CrossBossGiftInfo
 * loads a gift's config when its ID is set.
 */
using CEvent;
using Net;
using System;
using System.Collections.Generic;

/// <summary>
/// One instance is reached as ALDAREX.GameDataMgr.crossArena5V5Data by CrossArena5V5EnemyUnit
/// below, which reads its curTeamID and cch to recognise the player's own entry.
/// </summary>
public class CrossArena5V5Data
{
    public const int RANK_MAX_NUM = 50;     // 排行最大数量

    /** 周期ID */
    public uint seasonID;
    /** 己方队伍组ID */
    public uint team1GroupID;
    /** 对方队伍组ID */
    public uint team2GroupID;
    /** 剩余攻击次数 */
    public uint attackTimes;
    /** 当前平台id */
    public string cch;

    /** 玩家自己的战队id 用于主界面发起挑战 */
    public uint curTeamGroupID;
    /** 当前显示的排行类型 1 为20 2为50 */
    public uint curRankType;
    /**
    战队1英雄组信息 
    */
    public Fighting[] oneHeroGroup;

    /**
       战队2英雄组信息 
    */
    public Fighting[] twoHeroGroup;

    /** 敌方战队1列表 */
    public List<CrossArena5V5EnemyUnit> enemyOneList = new List<CrossArena5V5EnemyUnit>();
    /** 敌方战队2列表 */
    public List<CrossArena5V5EnemyUnit> enemyTwoList = new List<CrossArena5V5EnemyUnit>();

    /** 当前对手 */
    public CrossArena5V5EnemyUnit curEnemy;

    /** 当前排行界面的 前10条 排行信息 用于展示用 绝对不要 刷新这个数据 */
    public Response16613.Rank[] topRankArr = new Response16613.Rank[0];

    /** 当前排行界面的 自己前后几个ID数据 */
    public Response16613.Rank[] rankArr = new Response16613.Rank[0];

    /** 服务器下发事件，积分排行榜第一周积分 */
    public Response16613.Rank selfRank01 = new Response16613.Rank();
    /** 服务器下发事件，积分排行榜第二周积分 */
    public Response16613.Rank selfRank02 = new Response16613.Rank();

    /** 排行信息起始index */
    public uint rankStartIndex = 0;

    /** 上次扫荡的数据 */
    public Response16621.Record[] sweepArr = new Response16621.Record[0];

    /** icon 正在拖拽中 防止出现refresh 吧拖拽icon 置回老位置*/
    public bool isIconDraging;
    /** 当前正在拖拽的英雄item */
    public CrossArena5V5HeroItem curEmbattleHeroItem;

    /** 最后交换的英雄item 换位置之前的index */
    public int beforeHeroItemIndex = -1;

    /** 是否跨服五v五 */
    public bool isCrossArena5V5;
    /// <summary>
    /// Both sides' battle data are created in the constructor with exactly one hero group.
    /// UpdateHeroInfo, RefreshDeathHeroState, SetHurt and SetHpOrMp all work on these two objects,
    /// so they must stay non-null for those calls.
    /// </summary>
    public AISPlayerData ourPlayerData;
    public AISPlayerData enemyPlayerData;

    /** 当前关卡ID 胜利 失利的时候*/
    public int checkPointId;


    /** 当前第几个回合 1 就说明要开始播放第1回合了 */
    public int CurrentRound = 1;
    /** 是否打开了主面板 如果没打开主面板 在对战结束的时候需要打开主面板 */
    public bool isOpenMainFace;

    /// <summary>
    /// The flag makes InitHelpData build the reward lists only once. Reset clears it so the next
    /// InitData rebuilds them from config.
    /// </summary>
    bool initHelpData;//系统面板是否加载过数据
    public List<JSCCrossFiveRewardGroupCfg> dayCfgList;
    public List<JSCCrossFiveRewardRankCfg> weekCfgList;

    /// <summary>
    /// Same one-time guard for cchDic, also cleared by Reset.
    /// </summary>
    bool initCchData;
    /// <summary>
    /// Maps a server key from the platform config to its display name. It stays null until
    /// InitCchData runs.
    /// </summary>
    public Dictionary<string, string> cchDic;
    public CrossArena5V5Data()
    {
        // Each lineup gets five Fighting slots, none of them null, so the scans in IsFighting,
        // IsSign and RemoveHeroToFighting can read heroID on every slot without checks.
        if (oneHeroGroup == null)
        {
            oneHeroGroup = new Fighting[5];
            for (int i = 0; i < oneHeroGroup.Length; i++)
            {
                oneHeroGroup[i] = new Fighting();
            }
        }

        if (twoHeroGroup == null)
        {
            twoHeroGroup = new Fighting[5];
            for (int i = 0; i < twoHeroGroup.Length; i++)
            {
                twoHeroGroup[i] = new Fighting();
            }
        }


        // Each side starts with one empty hero dictionary at index 0, which UpdateHeroInfo fills
        // keyed by hero ID.
        ourPlayerData = new AISPlayerData();
        ourPlayerData.heroGroups = new Dictionary<int, AISHeroInfo>[1];
        ourPlayerData.heroGroups[0] = new Dictionary<int, AISHeroInfo>();

        enemyPlayerData = new AISPlayerData();
        enemyPlayerData.heroGroups = new Dictionary<int, AISHeroInfo>[1];
        enemyPlayerData.heroGroups[0] = new Dictionary<int, AISHeroInfo>();
    }

    /// <summary>
    /// canStart must equal 1 for IsSign to report any hero. AnalyseWinOrLoseBy16605 compares
    /// curTeamID with an enemy unit's teamID to spot the player's own entry.
    /// </summary>
    public uint canStart = 1;
    public uint curTeamID = 1;
    /// <summary>
    /// Loads both config-derived tables. Repeated calls do nothing until Reset clears the two
    /// flags.
    /// </summary>
    public void InitData()
    {
        InitHelpData();
        InitCchData();
    }

    public void InitHelpData()
    {
        if (!initHelpData)
        {
            initHelpData = true;
            dayCfgList = new List<JSCCrossFiveRewardGroupCfg>();
            weekCfgList = new List<JSCCrossFiveRewardRankCfg>();
            // Both lists take the config dictionaries' enumeration order; nothing here sorts them.
            foreach (var item in CfgMgr.Instance.GetCrossFiveRewardRankCfgDic())
            {
                weekCfgList.Add(item.Value);
            }

            foreach (var item in CfgMgr.Instance.GetCrossFiveRewardGroupCfgDic())
            {
                dayCfgList.Add(item.Value);
            }
        }
    }

    public void InitCchData()
    {
        if (!initCchData)
        {
            initCchData = true;
            cchDic = new Dictionary<string, string>();
            // When two platform entries share a server key, the first one enumerated keeps its
            // name and later ones are skipped, so Add never meets a duplicate key.
            foreach (var item in CfgMgr.Instance.GetCrossFivePlatformCfgDic())
            {
                if (!cchDic.ContainsKey(item.Value.server))
                {
                    cchDic.Add(item.Value.server, item.Value.name);
                }
            }
        }
    }

    /// <summary>
    /// Returns the third '_'-separated part, so "a_b_c_d" gives "c". A mixID with fewer than three
    /// parts throws IndexOutOfRangeException, and a null mixID throws NullReferenceException.
    /// </summary>
    public string GetCchByMixID(string mixID)
    {
        string[] strArr = mixID.Split('_');
        string cchStr = strArr[2];
        return cchStr;
    }

    /// <summary>
    /// 通过mixID 来获取服务器的 名字
    /// </summary>
    /// <param name="mixID"></param>
    /// <returns></returns>
    public string GetCchNameByMixID(string mixID)
    {
        // cchDic is null until InitCchData has run, so this needs InitData first. A server key
        // missing from the map yields the empty string.
        string cch = GetCchByMixID(mixID);
        string result = "";

        if (cchDic.ContainsKey(cch))
        {
            result = cchDic[cch];
        }
        return result;
    }

    /// <summary>
    /// 通过玩家信息 获得 敌方玩家的 CrossArena5V5EnemyUnit
    /// </summary>
    /// <param name="teamID"></param>
    /// <param name="cch"></param>
    /// <param name="roleID"></param>
    /// <returns></returns>
    public CrossArena5V5EnemyUnit GetEnemyUnit(uint teamID, string cch, uint roleID)
    {
        // A teamID of 1 searches enemyOneList and any other value searches enemyTwoList. A unit
        // must also match cch, roleID and its own teamID. The first match in list order is
        // returned, and null when none matches.
        if (teamID == 1)
        {
            for (int i = 0; i < enemyOneList.Count; i++)
            {
                if (enemyOneList[i].cch == cch && enemyOneList[i].roleID == roleID && enemyOneList[i].teamID == teamID)
                {
                    return enemyOneList[i];
                }
            }
        }
        else
        {
            for (int i = 0; i < enemyTwoList.Count; i++)
            {
                if (enemyTwoList[i].cch == cch && enemyTwoList[i].roleID == roleID && enemyTwoList[i].teamID == teamID)
                {
                    return enemyTwoList[i];
                }
            }
        }
        return null;
    }
    #region 上阵相关

    // 是否已经上阵
    public bool IsFighting(int heroID)
    {
        // Scans both lineups regardless of group IDs or canStart, unlike IsSign.
        for (int i = 0; i < oneHeroGroup.Length; i++)
        {
            if (oneHeroGroup[i].heroID == heroID)
            {
                return true;
            }
        }
        for (int i = 0; i < twoHeroGroup.Length; i++)
        {
            if (twoHeroGroup[i].heroID == heroID)
            {
                return true;
            }
        }
        return false;
    }

    // 是否报名
    public bool IsSign(int heroID)
    {
        // A hero counts as signed up only while canStart is 1 and it sits in a lineup whose group
        // ID is non-zero. For example, with team1GroupID 0 and team2GroupID 7, only twoHeroGroup
        // is searched.
        if (canStart != 1)
        {
            return false;
        }

        if (team1GroupID > 0)
        {
            for (int i = 0; i < oneHeroGroup.Length; i++)
            {
                if (oneHeroGroup[i].heroID == heroID)
                {
                    return true;
                }
            }
        }
        if (team2GroupID > 0)
        {
            for (int i = 0; i < twoHeroGroup.Length; i++)
            {
                if (twoHeroGroup[i].heroID == heroID)
                {
                    return true;
                }
            }
        }
        return false;
    }

    // 下阵
    public void RemoveHeroToFighting(int heroID)
    {
        // Resets only the first matching slot, searching team one before team two. An ID found in
        // neither lineup leaves both unchanged.
        for (int i = 0; i < oneHeroGroup.Length; i++)
        {
            if (oneHeroGroup[i].heroID == heroID)
            {
                oneHeroGroup[i].Reset();
                return;
            }
        }
        for (int i = 0; i < twoHeroGroup.Length; i++)
        {
            if (twoHeroGroup[i].heroID == heroID)
            {
                twoHeroGroup[i].Reset();
                return;
            }
        }
    }


    public void ChangeLocation(Fighting curHero, Fighting targetHero)
    {
        // Swaps heroID, star, heroAwakenLv, evolveLevel and power through a temporary copy, since
        // copying target into curHero first would lose curHero's values. Other Fighting fields,
        // such as location, stay with their slot, so the heroes trade places while the slots keep
        // their positions.
        Fighting cloneFighting = new Fighting();
        cloneFighting.heroID = curHero.heroID;
        cloneFighting.star = curHero.star;
        cloneFighting.heroAwakenLv = curHero.heroAwakenLv;
        cloneFighting.evolveLevel = curHero.evolveLevel;
        cloneFighting.power = curHero.power;

        curHero.heroID = targetHero.heroID;
        curHero.star = targetHero.star;
        curHero.heroAwakenLv = targetHero.heroAwakenLv;
        curHero.evolveLevel = targetHero.evolveLevel;
        curHero.power = targetHero.power;


        targetHero.heroID = cloneFighting.heroID;
        targetHero.star = cloneFighting.star;
        targetHero.heroAwakenLv = cloneFighting.heroAwakenLv;
        targetHero.evolveLevel = cloneFighting.evolveLevel;
        targetHero.power = cloneFighting.power;

    }


    #endregion


    #region 战报相关

    /// <summary>
    /// Both wrappers hand one of the two long-lived AISPlayerData objects to UpdateHeroInfo, so a
    /// new report overwrites that side's earlier data.
    /// </summary>
    public void UpdateOurInfo(Response16609.Single single, Fighting[] fightings)
    {
        UpdateHeroInfo(ourPlayerData, single, fightings);
    }

    public void UpdateEnemyInfo(Response16609.Single single, Fighting[] fightings)
    {
        UpdateHeroInfo(enemyPlayerData, single, fightings);
    }

    void UpdateHeroInfo(AISPlayerData playerData, Response16609.Single single, Fighting[] fightings)
    {
        if (playerData == null)
        {
            playerData = new AISPlayerData();
            playerData.heroGroups = new Dictionary<int, AISHeroInfo>[1];
            playerData.heroGroups[0] = new Dictionary<int, AISHeroInfo>();
        }
        else
        {
            playerData.HeroGroupsClear();
        }

        // Copies the player's identity fields from the report before the hero dictionary is
        // filled.
        playerData.roleId = single.roleID;
        playerData.name = single.roleName;
        playerData.unionId =  single.unionID;
        playerData.unionName = single.unionName;
        playerData.lv = single.lv;
        playerData.vipLv = single.vipLv;
        playerData.serviceId = single.serverID;



        // First pass: every lineup slot whose heroID is above zero becomes an AISHeroInfo keyed by
        // that ID. Two slots holding the same ID make Add throw ArgumentException.
        for (int i = 0; i < fightings.Length; i++)
        {
            if (fightings[i].heroID > 0)
            {
                AISHeroInfo heroInfo = new AISHeroInfo();
                heroInfo.heroId = fightings[i].heroID;
                heroInfo.fighting = fightings[i];
                playerData.heroGroups[0].Add(heroInfo.heroId, heroInfo);
            }
        }

        // Second pass: each reported hero with an ID above zero looks up its entry from the first
        // pass. Every such hero in heroMap must therefore also be in the lineup, or the indexer
        // throws KeyNotFoundException. The detailed HeroUnit is then built by AnalyzeHero and
        // attached.
        for (int i = 0; i < single.heroMap.Length; i++)
        {
            if (single.heroMap[i].heroID > 0)
            {
                int index = (int)single.heroMap[i].heroID;
                AISHeroInfo aISHeroInfo = playerData.heroGroups[0][index];
                HeroUnit heroUnit = new HeroUnit(single.heroMap[i].heroID);
                AnalyzeHero(heroUnit, single.heroMap[i]);
                aISHeroInfo.UpdateHeroInfo(aISHeroInfo.fighting.heroID, heroUnit, aISHeroInfo.fighting);
            }
        }
        // SetPower runs last so it sees every hero added above.
        playerData.SetPower();
    }
    int HeroSort(AISHeroInfo a, AISHeroInfo b)
    {
        return JSUtil.CompareTo(a.fighting.location, b.fighting.location);
    }


    /// <summary>
    /// Copies one reported hero into a HeroUnit: base stats, equipment, hallows with their soul
    /// jades, skill levels, attributes, pet and books. Equipment, hallows, skills and books are
    /// each skipped when their list is null.
    /// </summary>
    void AnalyzeHero(HeroUnit heroUnit, Response16609.Single.Hero herodata)
    {
        heroUnit.id = herodata.heroID;
        heroUnit.state = (HERO_STATE)herodata.state;

        heroUnit.lv = herodata.lv;
        heroUnit.exp = herodata.exp;
        heroUnit.starLevel = herodata.starLevel;
        heroUnit.soulLevel = herodata.soulLevel;

        // The lineup is location modulo 4, so location 5 gives lineup value 1 and location 4 gives
        // 0.
        heroUnit.lineup = (HERO_LINEUP)(herodata.location % 4);
        heroUnit.quatily = (HERO_EVOLVE_LEVEL)herodata.evolveLevel;
        heroUnit.power = herodata.power;

        heroUnit.godEquipStarLv = herodata.heavenStars;

        if (herodata.equipList != null)
        {
            for (int i = 0; i < herodata.equipList.Length; i++)
            {
                EquipUnit equip = new EquipUnit();

                equip.id = herodata.equipList[i].itemID;
                equip.equipId = herodata.equipList[i].equipID;
                equip.heroId = herodata.equipList[i].heroID;
                equip.strengthenLv = herodata.equipList[i].strengthenLevel;
                equip.refineLv = herodata.equipList[i].refineLevel;
                equip.strengthenCurExp = herodata.equipList[i].strengthenValue;
                equip.refineCurExp = herodata.equipList[i].refineValue;
                equip.state = herodata.equipList[i].state;

                equip.starsLv = herodata.equipList[i].starLevel;
                heroUnit.AssinEquipData(equip, equip.EquipType);
            }
        }

        if (herodata.hallowsList != null && herodata.hallowsList.Length > 0)
        {
            for (int i = 0; i < herodata.hallowsList.Length; i++)
            {
                HallowsRewardUnit hallowsRewardUnit = new HallowsRewardUnit();
                hallowsRewardUnit.hallowsID = herodata.hallowsList[i].hallowsID;
                hallowsRewardUnit.Level = herodata.hallowsList[i].level;
                hallowsRewardUnit.largeSoulJadeLevel = herodata.hallowsList[i].largeCritLv;
                hallowsRewardUnit.equipToHeroID = herodata.hallowsList[i].heroID;
                hallowsRewardUnit.boxID = herodata.hallowsList[i].boxID;
                hallowsRewardUnit.state = herodata.hallowsList[i].state;

                // The jade types are gathered first because GetHallowsType needs the whole list to
                // set the reward unit's type before the per-jade units below are built.
                List<uint> soulJadeList = new List<uint>();
                if (herodata.hallowsList[i].soulJade != null
                    && herodata.hallowsList[i].soulJade.Length > 0)
                {
                    for (int j = 0; j < herodata.hallowsList[i].soulJade.Length; j++)
                    {
                        soulJadeList.Add(herodata.hallowsList[i].soulJade[j].type);
                    }
                }
                hallowsRewardUnit.type = ALDAREX.GameDataMgr.hallowsData.GetHallowsType(soulJadeList);

                // 处理圣物
                HallowsUnit hallowsUnit = new HallowsUnit();
                hallowsUnit.hallowsRewardUnit = hallowsRewardUnit;
                hallowsUnit.hallowsID = hallowsRewardUnit.hallowsID;

                hallowsUnit.soulJadeUnitList.Clear();
                // Like the loop above, this one skips a hallow with no soulJade array.
                for (int j = 0; herodata.hallowsList[i].soulJade != null && j < herodata.hallowsList[i].soulJade.Length; j++)
                {
                    SoulJadeUnit soulJadeUnit = new SoulJadeUnit();
                    soulJadeUnit.type = herodata.hallowsList[i].soulJade[j].type;
                    soulJadeUnit.initValue = herodata.hallowsList[i].soulJade[j].initValue;
                    ALDAREX.GameDataMgr.hallowsData.CalSoulJadeOtherInfo(soulJadeUnit);
                    hallowsUnit.soulJadeUnitList.Add(soulJadeUnit);

                }
                // Runs after the jade loop so it sees the complete soulJadeUnitList.
                ALDAREX.GameDataMgr.hallowsData.CalImageNameDes(hallowsRewardUnit, hallowsUnit);

                heroUnit.AssinHallowsData(hallowsUnit, hallowsUnit.hallowsRewardUnit.EquipType);
            }
        }

        if (herodata.skillList != null)
        {
            // A reported skill only updates an entry already in heroUnit.skillList with the same
            // id, setting its level and state 1. A reported skill ID the unit lacks is ignored.
            for (int skillIndex = 0; skillIndex < herodata.skillList.Length; skillIndex++)
            {
                for (int i = 0; i < heroUnit.skillList.Count; i++)
                {
                    if (heroUnit.skillList[i].id == herodata.skillList[skillIndex].skillID)
                    {
                        heroUnit.skillList[i].level = herodata.skillList[skillIndex].level;
                        heroUnit.skillList[i].state = 1;
                    }
                }
            }
        }

        // attInfo is read without a null check, so every reported hero needs it. Values are copied
        // as reported, and the report's destory field feeds heroUnit.destroy.
        heroUnit.attack = herodata.attInfo.attack;						//! 攻击
        heroUnit.phy_def = herodata.attInfo.phy_def;						//! 物防
        heroUnit.mag_def = herodata.attInfo.mag_def;						//! 法防
        heroUnit.hp = herodata.attInfo.hp;							    //! 生命
        heroUnit.hitrate = herodata.attInfo.hitrate;						//! 命中
        heroUnit.dodge = herodata.attInfo.dodge;							//! 闪避
        heroUnit.destroy = herodata.attInfo.destory;						//! 破击
        heroUnit.block = herodata.attInfo.block;							//! 格挡
        heroUnit.crit = herodata.attInfo.crit;							//! 暴击
        heroUnit.anticrit = herodata.attInfo.anticrit;						//! 抗暴
        heroUnit.crit_hurt = herodata.attInfo.crit_hurt;						//! 爆伤加成
        heroUnit.damage_reflect = herodata.attInfo.damage_reflect;				//! 伤口加深
        heroUnit.heal_bonus = herodata.attInfo.heal_bonus;					//! 治疗增加
        heroUnit.damage_bonus = herodata.attInfo.damage_bonus;					//! 伤害增加
        heroUnit.damage_reduce = herodata.attInfo.damage_reduce;				//! 免伤
        heroUnit.real_damage = herodata.attInfo.real_damage;					//! 无视免伤
        heroUnit.firm = herodata.attInfo.firm;							//! 坚韧
        heroUnit.pure = herodata.attInfo.pure;							//! 纯洁
        heroUnit.stubborn = herodata.attInfo.stubborn;						//! 顽强
        heroUnit.hitrate_per = herodata.attInfo.hitrate_per;					//! 命中(百分比)
        heroUnit.dodge_per = herodata.attInfo.dodge_per;						//! 闪避(百分比)
        heroUnit.destory_per = herodata.attInfo.destory_per;					//! 破击(百分比)
        heroUnit.block_per = herodata.attInfo.block_per;						//! 格挡(百分比)
        heroUnit.crit_per = herodata.attInfo.crit_per;						//! 暴击(百分比)
        heroUnit.anticrit_per = herodata.attInfo.anticrit_per;					//! 抗暴(百分比)
        // With no petInfo, the hero's pet is set to null rather than keeping an earlier one.
        if (herodata.petInfo != null)
        {
            heroUnit.wearPet = new PetUnit(herodata.petID, herodata.petInfo.petItemID);
            heroUnit.wearPet.Assin(herodata.petInfo);
        }
        else
        {
            heroUnit.wearPet = null;
        }

        if (herodata.secretBookList != null)
        {
            for (int j = 0; j < herodata.secretBookList.Length; j++)
            {
                ArmsBookUnit armsBookUnit = new ArmsBookUnit(herodata.secretBookList[j].excelID);
                armsBookUnit.Assin(herodata.secretBookList[j]);
                // Book positions are one-based: position 1 goes to armsBookList[0], and position 3
                // to index 2.
                heroUnit.armsBookList[(int)herodata.secretBookList[j].position - 1] = armsBookUnit;
            }
        }
    }

    /// <summary>
    /// 是否已经到了本局最后一个回合
    /// </summary>
    /// <returns></returns>
    public bool IsRoundEnd()
    {
        // Rounds count from the 1 set by RoundStart. This is false in round 1 and true once
        // RoundNext has moved CurrentRound to 2 or beyond.
        return CurrentRound > 1;
    }
    /// <summary>
    /// 开始下一回合
    /// </summary>
    public void RoundNext()
    {
        CurrentRound += 1;
    }
    /// <summary>
    /// 联赛回合开始
    /// </summary>
    public void RoundStart()
    {
        // Clears both sides' hurt records, returns to round 1, then subscribes
        // RefreshDeathHeroState. RoundEnd removes that listener, so the two calls are meant to
        // come in pairs.
        ourPlayerData.hurtRoundInfoList.Clear();
        enemyPlayerData.hurtRoundInfoList.Clear();
        CurrentRound = 1;
        ZEventCenter.AddEventListener("REFRESH_FIGHTDATA", RefreshDeathHeroState);
    }

    /// <summary>
    /// 联赛回合结束
    /// </summary>
    public void RoundEnd()
    {
        ZEventCenter.RemoveEventListener("REFRESH_FIGHTDATA", RefreshDeathHeroState);
        // The listener is removed before heroes are revived, so this handler receives no further
        // refresh events after revival.
        ReliveHeros();
    }


    /// <summary>
    /// 复活阵亡的英雄
    /// </summary>
    public void ReliveHeros()
    {
        // Each side is null-checked before ReliveHeros is called on it.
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
    /// 刷新死亡英雄状态
    /// </summary>
    /// <param name="ev"></param>
    void RefreshDeathHeroState(ZEvent ev)
    {
        // ev.arg must hold an int hero ID and ev.arg1 a bool side flag, otherwise these casts
        // throw InvalidCastException.
        int heroId = (int)ev.arg;
        bool isOur = (bool)ev.arg1;


        if (!isOur)
        {
            enemyPlayerData.RefreshHeroState(heroId);
        }
        else
        {
            ourPlayerData.RefreshHeroState(heroId);
        }
    }

    /// <summary>
    /// 收到伤害查看信息
    /// </summary>
    /// <param name="heroId"></param>
    /// <param name="isOur"></param>
    /// <param name="hurt"></param>
    public void SetHurt(int heroId, bool isOur, float hurt)
    {
        // Routes the damage to our side when isOur is true and to the enemy otherwise. The hero ID
        // is passed on unchecked, as in SetHpOrMp below.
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
    /// 收到血量或魔法值
    /// </summary>
    /// <param name="isOur"></param>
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
    #endregion
    public void Reset()
    {
        // Clears the enemy lists, drag state, current enemy, and both config caches with their
        // flags. seasonID, group IDs, lineups, rank arrays, sweepArr and both sides' battle data
        // keep their values.
        enemyOneList.Clear();
        enemyTwoList.Clear();
        curEmbattleHeroItem = null;
        beforeHeroItemIndex = -1;
        initHelpData = false;
        curEnemy = null;
        curEmbattleHeroItem = null;
        // The config lists and cchDic are still null if their Init method never ran, hence the
        // checks.
        if (dayCfgList != null)
        {
            dayCfgList.Clear();
        }
        if (weekCfgList != null)
        {
            weekCfgList.Clear();
        }
        initCchData = false;
        if (cchDic != null)
        {
            cchDic.Clear();
        }
    }
}

/// <summary>
/// One opponent entry: identity, score, five lineup slots, and win or loss results involving it.
/// </summary>
public class CrossArena5V5EnemyUnit
{
    public uint seasonID;
    public uint groupID;
    public uint serverID;
    public uint teamID;
    public uint roleID;
    public string roleName;
    public uint unionID;
    public string unionName;
    public uint score;
    public long scoreLong;
    public uint lv;
    public uint vipLv;
    public uint head;
    public uint headFrame;
    public string cch;
    public string mixID;
    /** 5个英雄的上阵及其一些数值信息 */
    public Fighting[] fightings;
    public uint rank;

    public int power;

    /// <summary>
    /// winOrLoseSelf is -1 for the player's own entry and 0 when no records arrive; otherwise it
    /// holds a Response16605 result. winOrLoseAll maps attacker keys to Response16615 results.
    /// </summary>
    public int winOrLoseSelf;
	Dictionary<string, int> winOrLoseAll;

    public CrossArena5V5EnemyUnit()
    {
        fightings = new Fighting[5];
        for (int i = 0; i < fightings.Length; i++)
        {
            fightings[i] = new Fighting();
        }

        winOrLoseAll = new Dictionary<string, int>();
    }

    public void ResetFighting()
    {
        for (int i = 0; i < fightings.Length; i++)
        {
            fightings[i].Reset();
        }
    }

    /// <summary>
    /// Recomputes power from scratch as the sum of the five slot powers; for example, 1200, 900, 0,
    /// 0 and 0 give 2100.
    /// </summary>
    public void SetPower()
    {
        power = 0;
        for (int i = 0; i < fightings.Length; i++)
        {
            power += fightings[i].power;
        }
    }

    /// <summary>
    /// 获得积分 score包含了服务器ID 这里要截取 10位数(eg 0000000001)为服务器ID 剩余的数为排名 需要计算(原服务器就是这么做的)
    /// </summary>
    /// <param name="scoreStr"></param>
    public void SetScore(string scoreStr) {
        // A null or empty string, or one shorter than 11 characters, sets both scores to 0.
        // Otherwise the whole string is parsed as a long, and score keeps the digits above the
        // last ten, so "250000000007" gives 25. A non-numeric string makes long.Parse throw
        // FormatException.
        if (string.IsNullOrEmpty(scoreStr) || scoreStr.Length < 11)
        {
            score = 0;
            scoreLong = 0L;
            return;
        }
        scoreLong = long.Parse(scoreStr);
        score = (uint)(scoreLong / 10000000000L);
        return;
    }

    public void Reset()
    {
        // Clears the identity fields, the five slots and the Response16615 results. It leaves
        // power, scoreLong, rank and winOrLoseSelf as they were.
        seasonID = 0;
        groupID = 0;
        serverID = 0;
        teamID = 0;
        roleID = 0;
        roleName = "";
        unionID = 0;
        unionName = "";
        score = 0;
        lv = 0;
        vipLv = 0;
        head = 0;
        headFrame = 0;
        cch = "";
        mixID = "";
        ResetFighting();

        winOrLoseAll.Clear();
    }

    public void AnalyseWinOrLoseBy16605(Response16605.Record[] record)
    {
        // An entry matching the current team ID, the player's ID and the stored cch is the player
        // itself. It gets -1 before any records are examined.
        if (ALDAREX.GameDataMgr.crossArena5V5Data.curTeamID == teamID
            && ALDAREX.GameDataMgr.playerData.ID == roleID
            && ALDAREX.GameDataMgr.crossArena5V5Data.cch == cch)
        {
            winOrLoseSelf = -1;
            return;
        }

        if (record == null)
        {
            winOrLoseSelf = 0;
            return;
        }

		// Every record matching teamID, roleID and cch is applied in turn, so the last match wins.
		// With no match, winOrLoseSelf keeps its previous value.
		for (int i = 0; i < record.Length; i++)
		{
            if (record[i].teamID == teamID
                && record[i].roleID == roleID
                && record[i].cch == cch)
            {
                winOrLoseSelf = (int)record[i].result;
            }
        }


    }

    public void AnalyseWinOrLoseBy16615(Response16615.Record[] record)
    {
        // The map is rebuilt on each call, and a null array leaves it empty.
        winOrLoseAll.Clear();
		if (record == null)
		{
            return;
		}

        for (int i = 0; i < record.Length; i++)
        {
            if (cch == record[i].cch && roleID == record[i].roleID && teamID == record[i].teamID) 
			{
                // The key joins attacker cch, role ID and team ID with no separator; for example,
                // "s1", 23 and 1 give "s1231". GetWinOrLose builds keys the same way, and a
                // repeated key takes the later record's result.
                string strKey = EString.EFormat("{0}{1}{2}", record[i].attackCch, record[i].attackRoleID, record[i].attackTeamID);
                if (winOrLoseAll.ContainsKey(strKey))
                {
                    winOrLoseAll[strKey] = (int)record[i].result;
                }
                else
                {
                    winOrLoseAll.Add(strKey, (int)record[i].result);
				}
            }
        }
    }

    public int GetWinOrLose(string cch, uint roleID, uint teamID)
    {

        // Asking about the unit itself returns -1, a recorded attacker returns its stored result,
        // and anyone else returns 0.
        if (this.cch == cch && this.roleID == roleID && this.teamID == teamID)
        {
            return -1;
        }
        string strKey = EString.EFormat("{0}{1}{2}", cch, roleID, teamID);
        if (winOrLoseAll.ContainsKey(strKey))
        {
            return winOrLoseAll[strKey];
        }
        return 0;
    }

}


/// <summary>
/// Binds a gift ID to its drop-box config and to an item built from that config's item_id.
/// </summary>
public class CrossBossGiftInfo
{

    public JSCCrossBossDropBoxCfg cfg;//情怀礼包 的数据 包含礼包ID和相应的系 item礼包ID

    public ItemUnit propUnit;//item礼包 的数据(cfg的item_id 只是个礼包ID)

    private int _giftID;//情怀礼包 的ID
    public int GiftID
    {
        set
        {
            // Every assignment first resets, so myNum and serverLeftNum return to 0 whenever the
            // ID is set. If no config exists for the ID, cfg and propUnit stay null while GiftID
            // still returns the new value.
            Reset();
            _giftID = value;
            cfg = CfgMgr.Instance.GetCrossBossDropBoxCfg(_giftID);
            if (cfg != null)
            {
                propUnit = new ItemUnit();
                propUnit.id = (uint)cfg.item_id;
            }
        }
        get
        {
            return _giftID;
        }
    }

    public int myNum;             //我领取的礼包数（RTU数据）
    public int serverLeftNum;    //服务器剩余礼包个数
    void Reset()
    {
        _giftID = 0;
        myNum = 0;
        serverLeftNum = 0;
        cfg = null;
        propUnit = null;
    }


}
