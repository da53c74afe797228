/*
 * Holds the client-side state of the proving-grounds mode and turns it into a battle setup. The
 * hero map, the monster progress map and trialrobotCfg are shared by the query methods and by
 * ToCSObj. GetHeroRealInfoList gives a copy of the heroes sorted by loc, and GetFightingHeros
 * filters that copy. ToCSObj builds the heroes from those fighters and the robots from the four
 * slots of trialrobotCfg, using provingGroundMonsterDic for hit points left from earlier fights.
 * trialrobotCfg must be set before GetFightingMonsters or ToCSObj is called, and Reset sets it
 * back to null.
 */
using System.Collections.Generic;

public class ProvingGroundsData
{
    public bool isEndChapter;
    public int curLayer;

    public ProvingGroundsInfo provingGroundsInfo;
    /// <summary>
    /// Keyed by hero id: ResetLocation looks each entry up by its own heroID, so every key must
    /// equal its value's heroID or that lookup throws.
    /// </summary>
    public Dictionary<int ,ProvingGroundsHeroRealInfo> provingGroundsHeroUnitDic = new Dictionary<int ,ProvingGroundsHeroRealInfo>();
    public Response14051.SweepInfo[] provingGroundsSweepArr;
    /// <summary>
    /// Keyed by robot npc id: ToCSObj matches each config slot's robotN_id against these keys to
    /// find hit points left from earlier fights.
    /// </summary>
    public Dictionary<int, ProvingGroundsMonsterInfo> provingGroundMonsterDic = new Dictionary<int, ProvingGroundsMonsterInfo>();
    public JSCTrialrobotCfg trialrobotCfg;
    public uint power;

    /// <summary>
    /// Clears the loaded data and config but leaves isEndChapter, curLayer and power as they are.
    /// The two maps are emptied in place rather than replaced.
    /// </summary>
    public void Reset()
    {
        provingGroundsInfo = null;
        provingGroundsSweepArr = null;
        if (provingGroundsHeroUnitDic != null)
            provingGroundsHeroUnitDic.Clear();
        if (provingGroundMonsterDic != null)
            provingGroundMonsterDic.Clear();
        trialrobotCfg = null;
    }
    /// <summary>
    /// 运营活动红点
    /// </summary>
    public bool IsNotify()
    {
        // False until provingGroundsInfo has been loaded, then true whenever at least one battle
        // attempt remains.
        if (provingGroundsInfo != null && provingGroundsInfo.battleTimes > 0)
        {
            return true;
        }
        return false;
    }
    public void ResetLocation()
    {
        // Works on a sorted copy, but its elements are the map's own objects, so writing through
        // the map changes the same heroes.
        List<ProvingGroundsHeroRealInfo> heroRealList = GetHeroRealInfoList();
        for (int i = 0; i < heroRealList.Count; i++)
        {
            provingGroundsHeroUnitDic[(int)heroRealList[i].heroID].loc = 0;
        }
    }
    public void SetHeroLocation(int heroId, int loc)
    {
        // Throws KeyNotFoundException when heroId has no entry. A negative loc wraps on the uint
        // cast, so -1 becomes 4294967295 and that hero sorts last.
        provingGroundsHeroUnitDic[heroId].loc = (uint)loc;
    }
    public List<ProvingGroundsHeroRealInfo> GetHeroRealInfoList()
    {
        // Copies the values so that sorting never touches the map; each call allocates a new list.
        var tempHeroRealInfoList = new List<ProvingGroundsHeroRealInfo>(provingGroundsHeroUnitDic.Values);
        // Ascending by loc, so locs 2, 0, 1 come out as 0, 1, 2. List.Sort is not stable, so
        // heroes with equal loc, such as all heroes after ResetLocation, have no fixed order.
        tempHeroRealInfoList.Sort(delegate (ProvingGroundsHeroRealInfo hsd1, ProvingGroundsHeroRealInfo hsd2)
        {
            if (hsd1.loc > hsd2.loc)
            {
                return 1;
            }
            else if (hsd1.loc < hsd2.loc)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        });
        return tempHeroRealInfoList;
    }
    public List<ProvingGroundsHeroRealInfo> GetFightingHeros()
    {
        // Keeps the loc order of GetHeroRealInfoList and drops every hero whose IsFightState is
        // false.
        List<ProvingGroundsHeroRealInfo> heroRealList = GetHeroRealInfoList();
        List<ProvingGroundsHeroRealInfo> heroFightList = new List<ProvingGroundsHeroRealInfo>();
        for (int i = 0; i < heroRealList.Count; i++)
        {
            if (heroRealList[i].IsFightState)
            {
                heroFightList.Add(heroRealList[i]);
            }
        }
        return heroFightList;
    }
    /// <summary>
    /// Gives one entry per robot slot whose id is positive, in slot order 1 to 4. Only monsterID is
    /// set; hit points and anger stay 0 and provingGroundMonsterDic is not consulted.
    /// </summary>
    public List<ProvingGroundsMonsterInfo> GetFightingMonsters()
    {
        List<ProvingGroundsMonsterInfo> monsterList = new List<ProvingGroundsMonsterInfo>();
        if (trialrobotCfg.robot1_id > 0)
        {
            ProvingGroundsMonsterInfo monster1 = new ProvingGroundsMonsterInfo();
            monster1.monsterID = (uint)(trialrobotCfg.robot1_id);
            monsterList.Add(monster1);
        }
        if (trialrobotCfg.robot2_id > 0)
        {
            ProvingGroundsMonsterInfo monster2 = new ProvingGroundsMonsterInfo();
            monster2.monsterID = (uint)(trialrobotCfg.robot2_id);
            monsterList.Add(monster2);
        }
        if (trialrobotCfg.robot3_id > 0)
        {
            ProvingGroundsMonsterInfo monster3 = new ProvingGroundsMonsterInfo();
            monster3.monsterID = (uint)(trialrobotCfg.robot3_id);
            monsterList.Add(monster3);
        }
        if (trialrobotCfg.robot4_id > 0)
        {
            ProvingGroundsMonsterInfo monster4 = new ProvingGroundsMonsterInfo();
            monster4.monsterID = (uint)(trialrobotCfg.robot4_id);
            monsterList.Add(monster4);
        }
        return monsterList;
    }

    public ProvingGroundsDataCSObj ToCSObj()
    {
        ProvingGroundsDataCSObj provingGroundsCSObj = new ProvingGroundsDataCSObj();
        // Only heroes marked for the fight reach the battle setup, in loc order.
        List<ProvingGroundsHeroRealInfo> heroFightList = GetFightingHeros();
        List<ProvingGroundsHeroDataCSObj> provingGroundsHeroList = new List<ProvingGroundsHeroDataCSObj>();
        string strHeros = "";
        for (int i = 0; i < heroFightList.Count; i++)
        {
            ProvingGroundsHeroDataCSObj provingGroundHeroDataCSObj = new ProvingGroundsHeroDataCSObj();
            // Anger and hp come from the stored pre-battle values, not from the HeroUnit.
            provingGroundHeroDataCSObj.anger = heroFightList[i].angerPre;
            //防止重复取属性
            provingGroundHeroDataCSObj.heroUnitCsObj = heroFightList[i].heroUnit.ToCSObj();
            // A second, separate snapshot from ToCSObj is passed to each UpdatePlayerProp call as
            // its second argument, while the first argument carries the result forward.
            HeroUnitCsObj cloneHeroUnitCsObj = heroFightList[i].heroUnit.ToCSObj();
            // The shiLiData adjustment runs first and embattleData then works on its output;
            // either step is skipped when its data object is null.
            if (ALDAREX.GameDataMgr.shiLiData != null)
            {
                provingGroundHeroDataCSObj.heroUnitCsObj = ALDAREX.GameDataMgr.shiLiData.UpdatePlayerProp(provingGroundHeroDataCSObj.heroUnitCsObj, cloneHeroUnitCsObj);
            }
            if (ALDAREX.GameDataMgr.embattleData != null)
            {
                provingGroundHeroDataCSObj.heroUnitCsObj = ALDAREX.GameDataMgr.embattleData.UpdatePlayerProp(provingGroundHeroDataCSObj.heroUnitCsObj, cloneHeroUnitCsObj);
            }
            provingGroundHeroDataCSObj.hp = heroFightList[i].hpPre;
            // Collects the hero names only for the warning log below. Each name is followed by a
            // comma, including the last.
            strHeros += heroFightList[i].heroUnit.name + ",";
            provingGroundsHeroList.Add(provingGroundHeroDataCSObj);
        }
        EDebug.LogWarning(EString.EFormat("英雄数量：{0}\t出战英雄：{1}", provingGroundsHeroList.Count, strHeros), false);
        provingGroundsCSObj.heroRealInfo = provingGroundsHeroList.ToArray();

        List<TrialRobotNPCCSObj> provingGroundMonsterList = new List<TrialRobotNPCCSObj>();
        // Slot 1 is used only when its id is positive. With no progress entry the robot joins with
        // residualHp left at 0. With an entry it joins only if hpPer is above 0: hpPer 35 gives
        // residualHp 35, and hpPer 0 drops the robot.
        if (trialrobotCfg.robot1_id > 0)
        {
            TrialRobotNPCCSObj trMon1 = new TrialRobotNPCCSObj();
            trMon1.npcId = trialrobotCfg.robot1_id;
            trMon1.nuqi = trialrobotCfg.robot1_nuqi;
            trMon1.level = trialrobotCfg.robot1_lv;
            trMon1.evolve = trialrobotCfg.robot1_evolve;
            trMon1.star = trialrobotCfg.robot1_star;
            trMon1.intelligence = trialrobotCfg.robot1_intelligence;
            // Progress is looked up by npc id, so two slots with the same robot id share one
            // progress entry.
            if (provingGroundMonsterDic.ContainsKey(trMon1.npcId))
            {
                trMon1.residualHp = (int)(provingGroundMonsterDic[trMon1.npcId].hpPer);
                trMon1.residualMp = (int)(provingGroundMonsterDic[trMon1.npcId].angerPer);
                if (trMon1.residualHp > 0)
                {
                    provingGroundMonsterList.Add(trMon1);
                }
            }
            else
            {
                provingGroundMonsterList.Add(trMon1);
            }
        }
        // Slot 2 follows the same rules as slot 1.
        if (trialrobotCfg.robot2_id > 0)
        {
            TrialRobotNPCCSObj trMon2 = new TrialRobotNPCCSObj();
            trMon2.npcId = trialrobotCfg.robot2_id;
            trMon2.nuqi = trialrobotCfg.robot2_nuqi;
            trMon2.level = trialrobotCfg.robot2_lv;
            trMon2.evolve = trialrobotCfg.robot2_evolve;
            trMon2.star = trialrobotCfg.robot2_star;
            trMon2.intelligence = trialrobotCfg.robot2_intelligence;
            if (provingGroundMonsterDic.ContainsKey(trMon2.npcId))
            {
                trMon2.residualHp = (int)(provingGroundMonsterDic[trMon2.npcId].hpPer);
                trMon2.residualMp = (int)(provingGroundMonsterDic[trMon2.npcId].angerPer);
                if (trMon2.residualHp > 0)
                {
                    provingGroundMonsterList.Add(trMon2);
                }
            }
            else
            {
                provingGroundMonsterList.Add(trMon2);
            }
        }
        // Slot 3 follows the same rules as slot 1.
        if (trialrobotCfg.robot3_id > 0)
        {
            TrialRobotNPCCSObj trMon3 = new TrialRobotNPCCSObj();
            trMon3.npcId = trialrobotCfg.robot3_id;
            trMon3.nuqi = trialrobotCfg.robot3_nuqi;
            trMon3.level = trialrobotCfg.robot3_lv;
            trMon3.evolve = trialrobotCfg.robot3_evolve;
            trMon3.star = trialrobotCfg.robot3_star;
            trMon3.intelligence = trialrobotCfg.robot3_intelligence;
            if (provingGroundMonsterDic.ContainsKey(trMon3.npcId))
            {
                trMon3.residualHp = (int)(provingGroundMonsterDic[trMon3.npcId].hpPer);
                trMon3.residualMp = (int)(provingGroundMonsterDic[trMon3.npcId].angerPer);
                if (trMon3.residualHp > 0)
                {
                    provingGroundMonsterList.Add(trMon3);
                }
            }
            else
            {
                provingGroundMonsterList.Add(trMon3);
            }
        }
        // Slot 4 follows the same rules as slot 1.
        if (trialrobotCfg.robot4_id > 0)
        {
            TrialRobotNPCCSObj trMon4 = new TrialRobotNPCCSObj();
            trMon4.npcId = trialrobotCfg.robot4_id;
            trMon4.nuqi = trialrobotCfg.robot4_nuqi;
            trMon4.level = trialrobotCfg.robot4_lv;
            trMon4.evolve = trialrobotCfg.robot4_evolve;
            trMon4.star = trialrobotCfg.robot4_star;
            trMon4.intelligence = trialrobotCfg.robot4_intelligence;
            if (provingGroundMonsterDic.ContainsKey(trMon4.npcId))
            {
                trMon4.residualHp = (int)(provingGroundMonsterDic[trMon4.npcId].hpPer);
                trMon4.residualMp = (int)(provingGroundMonsterDic[trMon4.npcId].angerPer);
                if (trMon4.residualHp > 0)
                {
                    provingGroundMonsterList.Add(trMon4);
                }
            }
            else
            {
                provingGroundMonsterList.Add(trMon4);
            }
        }
        provingGroundsCSObj.trialRobots = provingGroundMonsterList.ToArray();
        return provingGroundsCSObj;
    }
}
/// <summary>
/// Battle setup produced by ToCSObj: the fighting heroes and the robots still in play.
/// </summary>
public class ProvingGroundsDataCSObj
{
    public ProvingGroundsHeroDataCSObj[] heroRealInfo;
    public TrialRobotNPCCSObj[] trialRobots;
}
public class ProvingGroundsHeroDataCSObj
{
    public HeroUnitCsObj heroUnitCsObj;
    public uint hp;
    public uint anger;
}
/// <summary>
/// One robot's stats copied from trialrobotCfg. residualMp comes from the progress entry's
/// angerPer.
/// </summary>
public class TrialRobotNPCCSObj
{
    public int npcId;
    public int level; //等级
    public int nuqi;//怒气值
    public int intelligence; //智力
    public int star;
    public int evolve;//进化
    public int residualHp; //局内剩余百分数
    public int residualMp;
}
public class ProvingGroundsSweepInfo
{
    public ItemInfo[] itemList;
    public uint layer;
    public uint type;

    public class ItemInfo
    {
        public uint itemID;
        public uint itemNum;
    }
}

/// <summary>
/// loc is the sort key for every hero list here, and IsFightState decides whether ToCSObj sends the
/// hero into battle with hpPre and angerPre.
/// </summary>
public class ProvingGroundsHeroRealInfo
{
    public HeroUnit heroUnit;
    public uint heroID;
    public uint loc;
    public uint state;
    public uint hpPre;
    public uint angerPre;
    public bool IsFightState;
}
/// <summary>
/// Progress for one robot. ToCSObj reads hpPer and angerPer, and an hpPer of 0 keeps the robot out
/// of the next setup.
/// </summary>
public class ProvingGroundsMonsterInfo
{
    public uint monsterID;
    public uint hpPer;
    public uint angerPer;
    public uint state;
}
/// <summary>
/// Only battleTimes is read here, by IsNotify.
/// </summary>
public class ProvingGroundsInfo
{
    public uint battleTimes;
    public uint shopTimes;
    public uint recoverTimes;
    public uint maxLayer;
    public uint battleState;
    public uint chapterID;
    public uint customID;
    public uint boxState;
    public uint isSweep;
    public uint pentacleBoxFlag;
    public uint historyStar;
}
