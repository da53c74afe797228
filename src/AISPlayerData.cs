/*
 * Holds one player's side of a cross-server fight and a per-round damage history for it.
 * heroGroups is an array of dictionaries keyed by hero id, one per team; the lookup, move, add,
 * remove, death and hurt methods all search it group by group. At the end of each round
 * RoundEndSaveHurtInfo turns the hurt each hero has piled up into a HurtRoundInfo and stores it in
 * hurtRoundInfoList, resetting the counters for the next round. HurtRoundInfo and HurtRounHeroInfo
 * write themselves as '_', ',' and '&' separated text that their Paser methods read back, and
 * AISRecord splits a record on '*' and ';' into lists of them. ToCSObj packs the profile and the
 * first team that still has a living hero into an AISPlayerDataCsObj.
 */
using System;
using System.Collections.Generic;

public class AISPlayerData
{
    public uint roleId;
    public string name;
    public uint unionId;
    public string unionName;
    public string icon;
    public uint rank;
    public uint higthRank;
    public uint lv;
    public uint vipLv;
    public uint exp;
    public uint power;
    public uint serviceId;
    public string serviceName;
    public uint score;
    public uint arenaLv;
    public uint fightNation;
    public uint fightOfficeType;
    public Response15007.GiftRightArr[] giftRightArrList;

    /// <summary>
    /// Each element maps hero id to AISHeroInfo for one team. ResetHeroLoaction and
    /// AddHeroToFighting take a 1-based team and use heroGroups[team - 1], while
    /// GetAISHeroInfosByTeam and GetAISHeroInfoArrByTeam take the array index itself. Only
    /// HeroGroupsClear and ReliveHeros check it for null, so it must be assigned before the other
    /// methods run.
    /// </summary>
    public Dictionary<int, AISHeroInfo>[] heroGroups;

    /// <summary>
    /// Filled by RoundEndSaveHurtInfo, which adds at most one entry per round number.
    /// </summary>
    public List<HurtRoundInfo> hurtRoundInfoList = new List<HurtRoundInfo>();

    /// <summary>
    /// Puts ';' after each round's ToStringInfo text. AISRecord.Parse splits on ';' and skips empty
    /// pieces, so the trailing separator does no harm there. An empty list gives "".
    /// </summary>
    public string ToHurtRoundInfoString()
    {
        string info = "";
        for (int i = 0; i < hurtRoundInfoList.Count; i++)
        {
            info += (hurtRoundInfoList[i].ToStringInfo() + ";");
        }

        if (!string.IsNullOrEmpty(info))
        {
            info.Remove(info.Length - 2);
        }

        return info;
    }

    /// <summary>
    /// Joins each round's des with ';' between entries and none after the last; an empty list gives
    /// "".
    /// </summary>
    public string GetCheatInfo()
    {
        string info = "";
        for (int i = 0; i < hurtRoundInfoList.Count; i++)
        {
            if (i < hurtRoundInfoList.Count - 1)
            {
                info += (hurtRoundInfoList[i].des + ";");
            }
            else
            {
                info += (hurtRoundInfoList[i].des);
            }
        }
        return info;
    }

    /// <summary>
    /// Walks the groups in array order and each dictionary in its enumeration order, adding every
    /// hero's fighting entry as stored.
    /// </summary>
    public Fighting[] GetAllFightings()
    {
        List<Fighting> fightings = new List<Fighting>();
        for (int i = 0; i < heroGroups.Length; i++)
        {
            List<AISHeroInfo> tempList = new List<AISHeroInfo>(heroGroups[i].Values);
            for (int j = 0; j < tempList.Count; j++)
            {
                fightings.Add(tempList[j].fighting);
            }
        }
        return fightings.ToArray();
    }

    /// <summary>
    /// Same walk as GetAllFightings, but builds a new Fighting per hero. Only location, heroID,
    /// star, heroAwakenLv, evolveLevel, lv, team, power and godStarLv are copied.
    /// </summary>
    public Fighting[] GetAllFightingsClone()
    {
        List<Fighting> fightings = new List<Fighting>();
        for (int i = 0; i < heroGroups.Length; i++)
        {
            List<AISHeroInfo> tempList = new List<AISHeroInfo>(heroGroups[i].Values);
            for (int j = 0; j < tempList.Count; j++)
            {
                Fighting fd = new Fighting();
                fd.location = tempList[j].fighting.location;
                fd.heroID = tempList[j].fighting.heroID;
                fd.star = tempList[j].fighting.star;
                fd.heroAwakenLv = tempList[j].fighting.heroAwakenLv;
                fd.evolveLevel = tempList[j].fighting.evolveLevel;
                fd.lv = tempList[j].fighting.lv;
                fd.team = tempList[j].fighting.team;
                fd.power = tempList[j].fighting.power;
                fd.godStarLv = tempList[j].fighting.godStarLv;
                fightings.Add(fd);
            }
        }
        return fightings.ToArray();
    }

    /// <summary>
    /// Empties each team dictionary but keeps the array and its length. A null heroGroups is a
    /// no-op.
    /// </summary>
    public void HeroGroupsClear()
    {
        if (heroGroups != null)
        {
            for (int i = 0; i < heroGroups.Length; i++)
            {
                heroGroups[i].Clear();
            }
        }
    }

    /// <summary>
    /// Looks only at heroGroups[0] and is true if any hero there stands at location 1. It needs at
    /// least one group.
    /// </summary>
    public bool IsLocationHero()
    {
        List<AISHeroInfo> tempList = new List<AISHeroInfo>(heroGroups[0].Values);
        for (int i = 0; i < tempList.Count; i++)
        {
            if (tempList[i].fighting.location == 1)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// For array indexes 0 to 2, checks the location-1 slot (index 0 of the slot array) for a hero
    /// with heroId &gt; 0. It is true only if all three teams have one. A team index past the array
    /// gives an all-null slot array, so fewer than three groups gives false.
    /// </summary>
    public bool IsAllLocationHero()
    {
        int filledTeamCount = 0;
        for (int team = 0; team < 3; team++)
        {
            AISHeroInfo[] tempList = GetAISHeroInfoArrByTeam(team);
            if (tempList[0] != null && tempList[0].heroId > 0)
            {
                filledTeamCount += 1;
            }
        }
        return filledTeamCount == 3;
    }

    /// <summary>
    /// The team here is 1-based. The hero is removed from every group that holds it, its team and
    /// location are rewritten, and it is added to heroGroups[team - 1]. Example: hero 1001 sits in
    /// heroGroups[0]; ResetHeroLoaction(2, 3, 1001) moves it to heroGroups[1] with team 2 and
    /// location 3. An unknown id changes nothing.
    /// </summary>
    public void ResetHeroLoaction(int team, int location, int heroId)
    {
        AISHeroInfo heroInfoTemp = null;
        for (int i = 0; i < heroGroups.Length; i++)
        {
            if (heroGroups[i].ContainsKey(heroId))
            {
                heroInfoTemp = heroGroups[i][heroId];
                heroGroups[i].Remove(heroId);
            }
        }
        if (heroInfoTemp != null)
        {
            heroInfoTemp.fighting.team = (uint)team;
            heroInfoTemp.fighting.location = (uint)location;
            heroGroups[team - 1].Add(heroId, heroInfoTemp);
        }
    }

    /// <summary>
    /// Returns the first match in group order, or null if no group holds the id.
    /// </summary>
    public AISHeroInfo GetAISHeroInfoByHeroId(int heroId)
    {
        for (int i = 0; i < heroGroups.Length; i++)
        {
            if (heroGroups[i].ContainsKey(heroId))
            {
                return heroGroups[i][heroId];
            }
        }
        return null;
    }

    /// <summary>
    /// RoundEndSaveHurtInfo uses this so a round number is stored only once.
    /// </summary>
    private bool IsRoundInfo(int round)
    {
        for (int i = 0; i < hurtRoundInfoList.Count; i++)
        {
            if (hurtRoundInfoList[i].round == round)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True only when every hero in every group has isDeath set. With no heroes at all it returns
    /// true.
    /// </summary>
    public bool IsAllDeaths()
    {
        for (int i = 0; i < heroGroups.Length; i++)
        {
            List<AISHeroInfo> tempList = new List<AISHeroInfo>(heroGroups[i].Values);
            for (int j = 0; j < tempList.Count; j++)
            {
                if (!tempList[j].isDeath)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Sets isDeath to true for this id in each group that holds it. Only ReliveHeros clears the
    /// flag again.
    /// </summary>
    public void RefreshHeroState(int id)
    {
        for (int i = 0; i < heroGroups.Length; i++)
        {
            if (heroGroups[i].ContainsKey(id))
            {
                heroGroups[i][id].isDeath = true;
            }
        }
    }

    /// <summary>
    /// Adds to the hurt of the first matching hero. The total keeps growing until
    /// RoundEndSaveHurtInfo reads it and sets it back to 0.
    /// </summary>
    public void SetHurt(int heroId, float hurt)
    {
        for (int i = 0; i < heroGroups.Length; i++)
        {
            if (heroGroups[i].ContainsKey(heroId))
            {
                heroGroups[i][heroId].heroUnit.hurt += hurt;
                return;
            }
        }
    }

    /// <summary>
    /// Rebuilds power as the sum of every hero's fighting.power, casting each one to uint before
    /// adding.
    /// </summary>
    public void SetPower()
    {
        Fighting[] allFightings = GetAllFightings();
        power = 0;
        for (int i = 0; i < allFightings.Length; i++)
        {
            power += (uint)allFightings[i].power;
        }
    }

    /// <summary>
    /// Takes the round number from whichever mode flag is set, checking cross-city war first, then
    /// 5v5, and otherwise using the inter-service arena data. des is written as self|enemy|isWin,
    /// the layout the HurtRoundInfo.des comment describes.
    /// </summary>
    public void RoundEndSaveHurtInfo(bool isWin, bool isDropout, bool isCheat, string selfHeroStr, string enemyHeroStr)
    {
        int currentRound = 0;
        if (ALDAREX.GameDataMgr.crossCityWarData.isCrossCity)
        {
            currentRound = ALDAREX.GameDataMgr.crossCityWarData.CurrentRound;
        }
        else if (ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5)
        {
            currentRound = ALDAREX.GameDataMgr.crossArena5V5Data.CurrentRound;
        }
        else
        {
            currentRound = ALDAREX.GameDataMgr.arenaInterServiceData.CurrentRound;
        }

        HurtRoundInfo roundInfo = new HurtRoundInfo();
        roundInfo.isWin = isWin ? 1 : 0;
        roundInfo.round = currentRound;
        roundInfo.name = name;
        roundInfo.isDropout = isDropout ? 1 : 0;
        roundInfo.power = (int)power;
        roundInfo.isCheat = isCheat ? 1 : 0;
        roundInfo.des = EString.EFormat("{0}|{1}|{2}", selfHeroStr, enemyHeroStr, roundInfo.isWin);

        List<HurtRounHeroInfo> heroInfolist = new List<HurtRounHeroInfo>();
        long maxHurt = 0;
        long realMaxHurt = 0;
        for (int i = 0; i < heroGroups.Length; i++)
        {
            List<AISHeroInfo> tempList = new List<AISHeroInfo>(heroGroups[i].Values);
            for (int j = 0; j < tempList.Count; j++)
            {
                if (tempList[j].heroUnit != null)
                {
                    // A hero is recorded if it did damage this round. It is also recorded if it
                    // did none, is dead, and no earlier stored round lists its id yet. The current
                    // round is not in the list at this point, so a dead hero with no damage shows
                    // up only once.
                    if (tempList[j].heroUnit.hurt > 0 || (tempList[j].heroUnit.hurt == 0 && tempList[j].isDeath && !IsExistHurtRoundInfoDic((int)tempList[j].heroUnit.id)))
                    {
                        HurtRounHeroInfo heroInfo = new HurtRounHeroInfo();
                        heroInfo.heroId = (int)tempList[j].heroUnit.id;
                        heroInfo.hurt = (long)tempList[j].heroUnit.hurt;
                        heroInfo.lv = (int)tempList[j].heroUnit.lv;
                        // maxHurt is the sum of the hurt of every recorded hero.
                        maxHurt += heroInfo.hurt;
                        realMaxHurt += maxHurt;
                        // Resetting here means the next round starts from zero, and a hero is
                        // recorded again only if it does new damage.
                        tempList[j].heroUnit.hurt = 0;
                        heroInfolist.Add(heroInfo);
                    }
                }
            }
        }

        roundInfo.maxHurt = maxHurt;
        roundInfo.realMaxHurt = realMaxHurt;

        roundInfo.heroInfos = heroInfolist.ToArray();
        // If this round number is already stored, the new record is dropped, but the hurt counters
        // above have already been reset.
        if (!IsRoundInfo(currentRound))
        {
            hurtRoundInfoList.Add(roundInfo);
        }
    }

    /// <summary>
    /// Scans the heroInfos of every stored round for this id.
    /// </summary>
    private bool IsExistHurtRoundInfoDic(int heroId)
    {
        for (int i = 0; i < hurtRoundInfoList.Count; i++)
        {
            for (int j = 0; j < hurtRoundInfoList[i].heroInfos.Length; j++)
            {
                if (hurtRoundInfoList[i].heroInfos[j].heroId == heroId)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Writes the hp and mp percentages to the first matching hero only.
    /// </summary>
    public void SetHpOrMp(int heroId, int hp, int mp)
    {
        for (int i = 0; i < heroGroups.Length; i++)
        {
            if (heroGroups[i].ContainsKey(heroId))
            {
                heroGroups[i][heroId].heroUnit.residual_hpPer = hp;
                heroGroups[i][heroId].heroUnit.residual_mpPer = mp;
                return;
            }
        }
    }

    /// <summary>
    /// One HeroUnit per hero, in the same group-then-dictionary order as GetAllFightings.
    /// </summary>
    public List<HeroUnit> GetHeroUnits()
    {
        List<HeroUnit> heroUnits = new List<HeroUnit>();
        for (int i = 0; i < heroGroups.Length; i++)
        {
            List<AISHeroInfo> tempList = new List<AISHeroInfo>(heroGroups[i].Values);
            for (int j = 0; j < tempList.Count; j++)
            {
                heroUnits.Add(tempList[j].heroUnit);
            }
        }
        return heroUnits;
    }

    /// <summary>
    /// team is an array index here. An index past the end returns null instead of an empty list.
    /// </summary>
    public List<AISHeroInfo> GetAISHeroInfosByTeam(int team)
    {
        if (heroGroups.Length > team)
        {
            List<AISHeroInfo> teamInfos = new List<AISHeroInfo>(heroGroups[team].Values);
            return teamInfos;
        }
        return null;
    }

    /// <summary>
    /// Four slots indexed by location - 1, so each location must be between 1 and 4. Unfilled slots
    /// stay null. If two heroes share a location, the later one in enumeration order wins.
    /// </summary>
    public AISHeroInfo[] GetAISHeroInfoArrByTeam(int team)
    {
        AISHeroInfo[] arr = new AISHeroInfo[4];
        if (heroGroups.Length > team)
        {
            List<AISHeroInfo> teamInfos = new List<AISHeroInfo>(heroGroups[team].Values);
            for (int i = 0; i < teamInfos.Count; i++)
            {
                arr[(int)(teamInfos[i].fighting.location - 1)] = teamInfos[i];
            }
        }
        return arr;
    }

    /// <summary>
    /// Returns the heroID at location 1 from the first group that has one, or 0 if none does.
    /// </summary>
    public int GetCaptainIdFighting()
    {
        for (int i = 0; i < heroGroups.Length; i++)
        {
            List<AISHeroInfo> tempList = new List<AISHeroInfo>(heroGroups[i].Values);
            for (int j = 0; j < tempList.Count; j++)
            {
                if (tempList[j].fighting.location == 1)
                {
                    return tempList[j].fighting.heroID;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// A hero counts as fighting if either the same instance or a unit with the same id is in any
    /// group.
    /// </summary>
    public bool IsFighting(HeroUnit heroUnit)
    {
        for (int i = 0; i < heroGroups.Length; i++)
        {
            List<AISHeroInfo> tempList = new List<AISHeroInfo>(heroGroups[i].Values);
            for (int j = 0; j < tempList.Count; j++)
            {
                if (tempList[j].heroUnit == heroUnit || tempList[j].heroUnit.id == heroUnit.id)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Removes the id from every group, not just the first match.
    /// </summary>
    public void RemoveHeroToFighting(HeroUnit heroUnit)
    {
        for (int i = 0; i < heroGroups.Length; i++)
        {
            if (heroGroups[i].ContainsKey((int)heroUnit.id))
            {
                heroGroups[i].Remove((int)heroUnit.id);
            }
        }
    }

    /// <summary>
    /// team is 1-based. The hero is added only when team does not exceed the group count and that
    /// group lacks the id. A copy already in another group is left in place.
    /// </summary>
    public void AddHeroToFighting(HeroUnit heroUnit, uint team, uint location)
    {
        if (team <= heroGroups.Length && !heroGroups[(int)team - 1].ContainsKey((int)heroUnit.id))
        {
            // This constructor sets residual hp and mp to -1 and builds the Fighting from the
            // unit's stats; team and location are filled in just below.
            AISHeroInfo temp = new AISHeroInfo((int)heroUnit.id, heroUnit, false);
            temp.fighting.team = team;
            temp.fighting.location = location;
            heroGroups[(int)team - 1].Add((int)heroUnit.id, temp);
        }
    }

    private List<AISHeroInfo> GetAISHeroInfosByAlive(List<AISHeroInfo> allInfos)
    {
        List<AISHeroInfo> aliveInfos = new List<AISHeroInfo>();
        for (int i = 0; i < allInfos.Count; i++)
        {
            if (!allInfos[i].isDeath)
            {
                aliveInfos.Add(allInfos[i]);
            }
        }
        return aliveInfos;
    }

    /// <summary>
    /// Clears every death flag and sets residual hp, mp and both percentages to -1, the same value
    /// the AISHeroInfo constructors give residual_hp and residual_mp.
    /// </summary>
    public void ReliveHeros()
    {
        if (heroGroups != null && heroGroups.Length > 0)
        {
            for (int i = 0; i < heroGroups.Length; i++)
            {
                List<int> heroIdKeys = new List<int>(heroGroups[i].Keys);
                for (int j = 0; j < heroIdKeys.Count; j++)
                {
                    heroGroups[i][heroIdKeys[j]].isDeath = false;
                    heroGroups[i][heroIdKeys[j]].heroUnit.residual_hp = -1;
                    heroGroups[i][heroIdKeys[j]].heroUnit.residual_hpPer = -1;
                    heroGroups[i][heroIdKeys[j]].heroUnit.residual_mp = -1;
                    heroGroups[i][heroIdKeys[j]].heroUnit.residual_mpPer = -1;
                }
            }
        }
    }

    /// <summary>
    /// Returns the living heroes of the first group that still has any, or an empty array once all
    /// are dead, so the lineup moves team by team.
    /// </summary>
    private AISHeroInfo[] GetAISHeroInfosByRound()
    {
        List<AISHeroInfo> roundInfos = new List<AISHeroInfo>();
        for (int i = 0; i < heroGroups.Length; i++)
        {
            List<AISHeroInfo> tempList = GetAISHeroInfosByAlive(new List<AISHeroInfo>(heroGroups[i].Values));
            if (tempList.Count > 0)
            {
                roundInfos = tempList;
                break;
            }
        }
        return roundInfos.ToArray();
    }

    /// <summary>
    /// Marks each living hero of the current team as the ENOEMY lineup and takes its position from
    /// fighting.location.
    /// </summary>
    public HeroUnitCsObj[] GetAISHeroInfosByRoundToCsObj()
    {
        List<HeroUnitCsObj> lineupObjs = new List<HeroUnitCsObj>();
        AISHeroInfo[] heroInfos = GetAISHeroInfosByRound();
        if (heroInfos != null && heroInfos.Length > 0)
        {
            for (int i = 0; i < heroInfos.Length; i++)
            {
                if (heroInfos[i].isDeath)
                {
                    continue;
                }
                HeroUnitCsObj heroUnitCsObj = heroInfos[i].heroUnit.ToCSObj();
                heroUnitCsObj.lineup = HERO_LINEUP.ENOEMY;
                heroUnitCsObj.location = heroInfos[i].fighting.location;
                lineupObjs.Add(heroUnitCsObj);
            }
        }
        return lineupObjs.ToArray();
    }

    /// <summary>
    /// Copies the profile fields; unionId, higthRank, score, arenaLv and the fight fields are not
    /// carried over.
    /// </summary>
    public AISPlayerDataCsObj ToCSObj()
    {
        AISPlayerDataCsObj aisData = new AISPlayerDataCsObj();
        aisData.roleId = roleId;
        aisData.name = name;
        aisData.unionName = unionName;
        aisData.icon = icon;
        aisData.rank = rank;
        aisData.lv = lv;
        aisData.vipLv = vipLv;
        aisData.exp = exp;
        aisData.power = power;
        aisData.serviceId = serviceId;
        aisData.serviceName = serviceName;

        aisData.isHaveGift = 0u;
        if (giftRightArrList != null)
        {
            for (int i = 0; i < giftRightArrList.Length; i++)
            {
                // isHaveGift takes isOpen from the last gift entry with this ID, and stays 0u if
                // there is none.
                if (200002u == giftRightArrList[i].rightsGiftID)
                {
                    aisData.isHaveGift = giftRightArrList[i].isOpen;
                }
            }
        }
        aisData.heroGroups = GetAISHeroInfosByRoundToCsObj();
        return aisData;
    }
}

/// <summary>
/// Pairs a hero id with its HeroUnit, its Fighting slot data and a death flag. For pooling, Reset
/// takes a Fighting from crossCityWarData.fightPool and Cleanup hands it back.
/// </summary>
public class AISHeroInfo : Ixlarel.JSObjectPool.IJSObject
{
    public int heroId;
    public HeroUnit heroUnit;
    public Fighting fighting;
    public bool isDeath;

    public AISHeroInfo() { }

    /// <summary>
    /// heroUnit must not be null here. The Fighting is built from the unit's star, awaken level,
    /// quality, power and god-star level; team and location are left for the caller.
    /// </summary>
    public AISHeroInfo(int heroId, HeroUnit heroUnit, bool isDeath)
    {
        this.heroId = heroId;
        this.heroUnit = heroUnit;
        this.heroUnit.residual_mp = -1;
        this.heroUnit.residual_hp = -1;
        this.isDeath = isDeath;
        fighting = new Fighting();
        fighting.heroID = heroId;
        fighting.star = (int)heroUnit.starLevel;
        fighting.heroAwakenLv = (int)heroUnit.heroAwakeLv;
        fighting.evolveLevel = (int)heroUnit.quatily;
        fighting.power = (int)heroUnit.power;
        fighting.godStarLv = (int)heroUnit.godEquipStarLv;
    }

    /// <summary>
    /// heroUnit may be null; then the residual hp and mp reset is skipped. The given fighting is
    /// stored as passed.
    /// </summary>
    public AISHeroInfo(int heroId, HeroUnit heroUnit, Fighting fighting)
    {
        this.heroId = heroId;
        isDeath = false;
        this.fighting = fighting;
        this.heroUnit = heroUnit;
        if (this.heroUnit != null)
        {
            this.heroUnit = heroUnit;
            this.heroUnit.residual_mp = -1;
            this.heroUnit.residual_hp = -1;
        }
    }

    /// <summary>
    /// Does the same work as the constructor above, so a pooled instance can be refilled.
    /// </summary>
    public void UpdateHeroInfo(int heroId, HeroUnit heroUnit, Fighting fighting)
    {
        this.heroId = heroId;
        isDeath = false;
        this.fighting = fighting;
        this.heroUnit = heroUnit;
        if (this.heroUnit != null)
        {
            this.heroUnit = heroUnit;
            this.heroUnit.residual_mp = -1;
            this.heroUnit.residual_hp = -1;
        }
    }

    /// <summary>
    /// Builds a new HeroUnit from the id alone and leaves its residual values as that constructor
    /// sets them.
    /// </summary>
    public AISHeroInfo(int heroId, Fighting fighting, bool isDeath)
    {
        this.heroId = heroId;
        this.fighting = fighting;
        this.isDeath = isDeath;
        heroUnit = new HeroUnit((uint)heroId);
    }

    public void Reset()
    {
        heroId = 0;
        fighting = ALDAREX.GameDataMgr.crossCityWarData.fightPool.GetObj();
        heroUnit = null;
        isDeath = false;
    }

    public void Cleanup()
    {
        heroId = 0;
        ALDAREX.GameDataMgr.crossCityWarData.fightPool.Recycle(fighting);
        heroUnit = null;
        isDeath = false;
    }
}

/// <summary>
/// 描述一回合的战斗情况
/// </summary>
public class HurtRoundInfo
{
    public int round;
    public int isWin;
    public int isDropout;
    public string name;
    public int power;
    public long maxHurt;
    public int isCheat; //显示过异常,是否需要显示成就
    public string des; //播放战斗的时候需要 形式如下{英雄id|战力,英雄id|战力|}|{英雄id|战力,英雄id|战力,英雄id|战力,英雄id|战力}|0 ||本方|敌方|胜利状态0失败1胜利  
    public HurtRounHeroInfo[] heroInfos;
    public long realMaxHurt;


    public HurtRoundInfo() { }
    public HurtRoundInfo(string msg)
    {
        Paser(msg);
    }

    /// <summary>
    /// Encodes as round_isWin_isDropout_name_power_maxHurt_details, where details is a list of hero
    /// entries separated by ','. Remove's result is discarded, so a trailing ',' stays, and Paser
    /// skips that empty piece. A name may contain '_'; Paser joins the extra pieces back into the name.
    /// </summary>
    public string ToStringInfo()
    {
        string info = EString.EFormat("{0}_{1}_{2}_{3}_{4}_{5}", round, isWin, isDropout, name, power, maxHurt);
        string infodetails = "";
        if (heroInfos != null && heroInfos.Length > 0)
        {
            for (int i = 0; i < heroInfos.Length; i++)
            {
                infodetails += (heroInfos[i].ToStringInfo() + ",");
            }
            infodetails.Remove(infodetails.Length - 2);
        }
        return info + "_" + infodetails;
    }

    /// <summary>
    /// Needs at least six '_' pieces or the index reads fail. Example:
    /// "3_1_0_a_b_5000_1200_101&amp;800&amp;60,102&amp;400&amp;55," splits into 8 pieces, so extra
    /// is 1, name is "a_b", power is 5000 and maxHurt is 1200. The last piece then splits on ','
    /// into three parts.
    /// </summary>
    private void Paser(string msg)
    {
        if (string.IsNullOrEmpty(msg))
        {
            return;
        }

        string[] strInfoArr = msg.Split('_');
        round = int.Parse(strInfoArr[0]);
        isWin = int.Parse(strInfoArr[1]);
        isDropout = int.Parse(strInfoArr[2]);
        int extra = strInfoArr.Length > 7 ? strInfoArr.Length - 7 : 0;
        name = string.Join("_", strInfoArr, 3, extra + 1);
        power = int.Parse(strInfoArr[4 + extra]);
        maxHurt = long.Parse(strInfoArr[5 + extra]);
        string[] details = null;
        // With exactly six pieces there is no details part: heroInfos keeps its earlier value and
        // realMaxHurt stays 0.
        if (strInfoArr.Length >= 7)
        {
            details = strInfoArr[6 + extra].Split(',');
        }
        realMaxHurt = 0;
        if (details != null)
        {
            heroInfos = new HurtRounHeroInfo[details.Length];
            for (int i = 0; i < details.Length; i++)
            {
                // An empty piece, such as the one after a trailing ',', leaves a null slot in
                // heroInfos.
                if (!string.IsNullOrEmpty(details[i]))
                {
                    heroInfos[i] = new HurtRounHeroInfo(details[i]);
                    // After parsing, realMaxHurt is the plain sum of the parsed heroes' hurt; for
                    // the example above it is 800 + 400 = 1200.
                    realMaxHurt += heroInfos[i].hurt;
                }
            }
        }
    }
}

/// <summary>
/// Damage record for one hero in one round, written as heroId&amp;hurt&amp;lv, for example
/// "101&amp;800&amp;60".
/// </summary>
public class HurtRounHeroInfo
{
    public int heroId;
    public long hurt;
    public int lv;

    public HurtRounHeroInfo() { }
    public HurtRounHeroInfo(string msg)
    {
        Paser(msg);
    }

    public string ToStringInfo()
    {
        return EString.EFormat("{0}&{1}&{2}", heroId, hurt, lv);
    }

    /// <summary>
    /// Expects at least three '&amp;' pieces; int.Parse or long.Parse throws if a piece is not a
    /// number.
    /// </summary>
    private void Paser(string msg)
    {
        if (string.IsNullOrEmpty(msg))
        {
            return;
        }
        string[] strInfoArr = msg.Split('&');
        heroId = int.Parse(strInfoArr[0]);
        hurt = long.Parse(strInfoArr[1]);
        lv = int.Parse(strInfoArr[2]);
    }
}

public class AISRecord
{
    public uint isWin;// 自己是否胜利
    public int scoreChange;
    public uint time;
    public string battle;

    public List<HurtRoundInfo> ourhurtRoundInfoList;
    public List<HurtRoundInfo> enemyhurtRoundInfoList;
    public string des;// 播放战斗的时候需要
    public uint power;
    public uint lv;
    public string name;
    public uint roleID;
    public uint serverID;
    public Leader leader;
    public uint head;
    public uint headFrame;


    /// <summary>
    /// msg must contain '*'. The part before it holds the enemy rounds and the part after it holds
    /// ours, each a ';' separated list of HurtRoundInfo strings. Empty pieces are skipped, so a
    /// trailing ';' is fine.
    /// </summary>
    public void Parse(string msg)
    {
        ourhurtRoundInfoList = new List<HurtRoundInfo>();
        enemyhurtRoundInfoList = new List<HurtRoundInfo>();
        string[] strArr = msg.Split('*');
        string[] enemyStr = strArr[0].Split(';');
        for (int i = 0; i < enemyStr.Length; i++)
        {
            if (!string.IsNullOrEmpty(enemyStr[i]))
            {
                enemyhurtRoundInfoList.Add(new HurtRoundInfo(enemyStr[i]));
            }

        }
        string[] ourStr = strArr[1].Split(';');
        for (int i = 0; i < ourStr.Length; i++)
        {
            if (!string.IsNullOrEmpty(ourStr[i]))
            {
                ourhurtRoundInfoList.Add(new HurtRoundInfo(ourStr[i]));
            }

        }
    }
    public class Leader
    {
        public uint heroID;
        public uint star;
        public uint evolveLevel;
        public uint heroAwakenLv;
    }
}

public class AISRankInfo
{
    public string name;
    public uint lv;
    public uint vipLv;
    public uint power;
    public string server;
    public uint serverID;
    public uint roleID;
    public uint score;
    public uint rank;
    public uint arenaLv;
    public Leader leader;
    public uint head;
    public uint headFrame;
    public class Leader
    {
        public uint heroID;
        public uint star;
        public uint evolveLevel;
        public uint heroAwakenLv;
    }
}
/// <summary>
/// Pairs the enemy's and our own converted player data.
/// </summary>
public class ArenaInterServiceDataCsObj
{
    public AISPlayerDataCsObj enemyPlayerData;
    public AISPlayerDataCsObj ourPlayerData;
}

public class AISPlayerDataCsObj
{
    public uint roleId;
    public string name;
    public string unionName;
    public string icon;
    public uint rank;
    public uint lv;
    public uint vipLv;
    public uint exp;
    public uint power;
    public uint serviceId;
    public uint isHaveGift;
    public string serviceName;
    public HeroUnitCsObj[] heroGroups;
}
