/*
 * Holds client-side state for a hero star training feature, plus data for an integral circle draw,
 * a floating-text manager and simple task and tab holders. HeroStarTrainData.Assin feeds server
 * entries into HeroStarTrainUnit objects. Each unit lazily builds its level units and looks up its
 * artifice units through the shared cache in HeroStarTrainData. Attribute lists from those units
 * are merged by key, scaled and sorted by attribute index. IntegralCircleDrawData reloads its
 * config-driven lists only when the activity id changes. JSTextMgr pools prefab instances per
 * TEXT_ID under one panel object each.
 */
using UnityEngine;
using System.Collections.Generic;
using Ixlarel.Net;

/// <summary>
/// One training type's progress: star level, artifice step and level, and stored chips. The setters
/// are protected, so only the Assin overloads change them, and every query below reads cfg without
/// a null check.
/// </summary>
public class HeroStarTrainUnit
{
    public uint id { get; protected set; }
    public JSCHeroStarTrainCfg cfg;
    public uint heroStarLv { get; protected set; }
    public uint artificeStep { get; protected set; }
    public uint artificeLv { get; protected set; }
    public uint artificeChipNum { get; protected set; }

    /// <summary>
    /// Filled once by GetLevelUnitList and reused afterwards; the current and next level lookups
    /// both search this list.
    /// </summary>
    private List<HSTLevelUnit> levelList = new List<HSTLevelUnit>();

    /// <summary>
    /// The id is both the unit's key in HeroStarTrainData and the config key, cast to int for the
    /// lookup.
    /// </summary>
    public HeroStarTrainUnit(uint id)
    {
        this.id = id;
        this.cfg = CfgMgr.Instance.GetHeroStarTrainCfg((int)id);
    }

    /// <summary>
    /// HeroStarTrainData.Assin calls this overload and the chip overload back to back for each
    /// response entry, so both halves of the state come from the same entry.
    /// </summary>
    public void Assin(uint hsLv, uint afStep, uint afLv)
    {
        this.heroStarLv = hsLv;
        this.artificeStep = afStep;
        this.artificeLv = afLv;
    }

    public void Assin(uint artificeChipNum)
    {
        this.artificeChipNum = artificeChipNum;
    }

    /// <summary>
    /// Builds one level unit per id in the inclusive config range; for example, lvStartId 101 and
    /// lvEndId 105 yield five units, 101 to 105. If the range is empty the list stays empty, and
    /// the build is attempted again on every call.
    /// </summary>
    public List<HSTLevelUnit> GetLevelUnitList()
    {
        if (levelList.Count <= 0)
        {
            for (int i = cfg.lvStartId; i <= cfg.lvEndId; i++)
            {
                levelList.Add(new HSTLevelUnit((uint)i));
            }
        }
        return levelList;
    }

    /// <summary>
    /// Matches cfg.level against heroStarLv rather than using a list position, so config levels
    /// need not start at zero. Returns null when no configured level equals heroStarLv;
    /// GetArtificeAttPlusList, HeroStarTrainData.GetAttributeList and CanHeroStarActive dereference
    /// the result directly, so they need a matching level.
    /// </summary>
    public HSTLevelUnit GetCurLevelUnit()
    {
        GetLevelUnitList();
        for (int i = 0; i < levelList.Count; i++)
        {
            if (levelList[i].cfg.level == heroStarLv)
            {
                return levelList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// The loop stops one short of the end, so when heroStarLv matches the last configured level
    /// there is no next unit and null is returned.
    /// </summary>
    public HSTLevelUnit GetNextLevelUnit()
    {
        GetLevelUnitList();
        for (int i = 0; i < levelList.Count - 1; i++)
        {
            if (levelList[i].cfg.level == heroStarLv)
            {
                return levelList[i + 1];
            }
        }
        return null;
    }

    /// <summary>
    /// A new list is built on each call. The control key packs the type and step, for example id 3
    /// and step 2 give 3 * 10000 + 2 = 30002. Its inclusive startId..endId range names artifice
    /// ids, which are resolved through the shared cache. Step 0 yields an empty list.
    /// </summary>
    public List<HSTArtificeUnit> GetCurArtificeList()
    {
        List<HSTArtificeUnit> arr = new List<HSTArtificeUnit>();
        if (artificeStep != 0)
        {
            int keyId = (int)id * 10000 + (int)artificeStep;
            JSCHeroStarTrainArtificeCtrCfg jsctrlCfg = CfgMgr.Instance.GetHeroStarTrainArtificeCtrCfg(keyId);
            for (int i = jsctrlCfg.startId; i <= jsctrlCfg.endId; i++)
            {
                arr.Add(ALDAREX.GameDataMgr.heroStarTrainData.GetArtificeUnit((uint)i));
            }
        }
        return arr;
    }

    /// <summary>
    /// Searches the current step's range for the unit whose cfg.level equals artificeLv; when none
    /// matches it logs the type, step and level before returning null.
    /// </summary>
    public HSTArtificeUnit GetCurArtificeUnit()
    {
        if (artificeStep == 0)
        {
            return null;
        }
        List<HSTArtificeUnit> curArtificeList = GetCurArtificeList();
        for (int i = 0; i < curArtificeList.Count; i++)
        {
            if (curArtificeList[i].cfg.level == artificeLv)
            {
                return curArtificeList[i];
            }
        }
        EDebug.Log(EString.EFormat("将星类型:{0}阶:{1}:级{2},[hero_starTrain_artifice_ctr]配置中没有对应的数据对象", id, artificeStep, artificeLv));
        return null;
    }

    /// <summary>
    /// When the current unit is the final one, that unit is returned; otherwise the unit named by
    /// its cfg.realAttID is fetched through the shared cache, which returns null if that id has no
    /// config.
    /// </summary>
    public HSTArtificeUnit GetTopArtificeUnit()
    {
        HSTArtificeUnit cat = GetCurArtificeUnit();
        if (cat == null)
        {
            return cat;
        }
        if (IsArtificeFinish(cat.id))
        {
            return cat;
        }
        return ALDAREX.GameDataMgr.heroStarTrainData.GetArtificeUnit((uint)cat.cfg.realAttID);
    }

    /// <summary>
    /// With isRealy true the value comes from the realAttID target (GetTopArtificeUnit), otherwise
    /// from the current unit; either way it is that unit's cfg.heroRate, or 0 when there is no
    /// unit.
    /// </summary>
    public int GetAllHeroPlusAtt(bool isRealy = true)
    {
        HSTArtificeUnit artifice = null;
        if (isRealy)
        {
            artifice = GetTopArtificeUnit();
        }
        else
        {
            artifice = GetCurArtificeUnit();
        }
        if (artifice == null)
        {
            return 0;
        }
        return artifice.GetSumAllHerosAttPlus();
    }

    /// <summary>
    /// Combines the artifice's own attributes with a share of the current level's attributes,
    /// merging equal keys into one entry and sorting by attribute index. With no artifice the
    /// result is empty, so level attributes are left out entirely.
    /// </summary>
    public List<HSTAtt> GetArtificeAttPlusList(bool isRealy = true)
    {
        HSTArtificeUnit artifice = null;
        if (isRealy)
        {
            artifice = GetTopArtificeUnit();
        }
        else
        {
            artifice = GetCurArtificeUnit();
        }
        List<HSTAtt> arr = new List<HSTAtt>();
        Dictionary<string, HSTAtt> dic = new Dictionary<string, HSTAtt>();
        if (artifice == null)
        {
            return arr;
        }
        // Keys repeated inside the artifice's own list are summed into a single entry through dic.
        List<HSTAtt> selfAttList = artifice.GetAttributeList();
        for (int i = 0; i < selfAttList.Count; i++)
        {
            if (dic.ContainsKey(selfAttList[i].key))
            {
                dic[selfAttList[i].key].AddAttribute(selfAttList[i].value);
            }
            else
            {
                HSTAtt art = new HSTAtt(selfAttList[i].key, selfAttList[i].value);
                arr.Add(art);
                dic.Add(selfAttList[i].key, art);
            }
        }
        // Only starTrainRate / 10000 of each level value is added, truncated by the int cast. For
        // example, rate 2500 turns 400 into 100, and turns 3 into (int)0.75 = 0.
        List<HSTAtt> levelAttList = GetCurLevelUnit().GetAttributeList();
        for (int i = 0; i < levelAttList.Count; i++)
        {
            if (dic.ContainsKey(levelAttList[i].key))
            {
                float rate = artifice.GetHerStarAttPlus() / 10000f;
                dic[levelAttList[i].key].AddAttribute((int)(levelAttList[i].value * rate));
            }
            else
            {
                float rate = artifice.GetHerStarAttPlus() / 10000f;
                HSTAtt art = new HSTAtt(levelAttList[i].key, (int)(levelAttList[i].value * rate));
                arr.Add(art);
                dic.Add(levelAttList[i].key, art);
            }
        }
        arr.Sort(HSTAtt.SortByIndx);
        return arr;
    }

    /// <summary>
    /// Indexes the last element, so the current list must be non-empty, which means artificeStep
    /// must be nonzero.
    /// </summary>
    public bool IsArtificeLast(uint id)
    {
        List<HSTArtificeUnit> artificeList = GetCurArtificeList();
        return artificeList[artificeList.Count - 1].id == id;
    }

    /// <summary>
    /// Finished means the step has reached cfg.maxJinjieLevel and the given id is the last artifice
    /// in that step's range; both conditions must hold.
    /// </summary>
    public bool IsArtificeFinish(uint id)
    {
        return artificeStep >= cfg.maxJinjieLevel && IsArtificeLast(id);
    }

    /// <summary>
    /// Uses the current unit's id, so a current artifice unit must exist; at step 0
    /// GetCurArtificeUnit returns null.
    /// </summary>
    public bool IsArtificeFinish()
    {
        return IsArtificeFinish(GetCurArtificeUnit().id);
    }

}

/// <summary>
/// 将星之路 -> 将星等级 unit
/// </summary>
public class HSTLevelUnit
{
    public uint id { get; protected set; }
    /// <summary>
    /// Loaded once in the constructor from the level config keyed by id; both the level search and
    /// the attribute slots read it.
    /// </summary>
    public JSCHeroStarTrainLevelCfg cfg;

    /// <summary>
    /// Cached attribute list; callers in this code copy its values into new HSTAtt objects instead
    /// of changing these, so the cache keeps the configured values.
    /// </summary>
    List<HSTAtt> attList = new List<HSTAtt>();

    public HSTLevelUnit(uint id)
    {
        this.id = id;
        this.cfg = CfgMgr.Instance.GetHeroStarTrainLevelCfg((int)id);
    }

    /// <summary>
    /// Turns up to eight key/value slots into attributes in slot order, skipping slots whose key is
    /// null or empty. If every slot is empty, the list stays empty and the slots are checked again
    /// on the next call.
    /// </summary>
    public List<HSTAtt> GetAttributeList()
    {
        if (attList.Count <= 0)
        {
            if (!string.IsNullOrEmpty(cfg.attKey1))
            {
                HSTAtt att = new HSTAtt(cfg.attKey1, cfg.attValue1);
                attList.Add(att);
            }

            if (!string.IsNullOrEmpty(cfg.attKey2))
            {
                HSTAtt att = new HSTAtt(cfg.attKey2, cfg.attValue2);
                attList.Add(att);
            }

            if (!string.IsNullOrEmpty(cfg.attKey3))
            {
                HSTAtt att = new HSTAtt(cfg.attKey3, cfg.attValue3);
                attList.Add(att);
            }

            if (!string.IsNullOrEmpty(cfg.attKey4))
            {
                HSTAtt att = new HSTAtt(cfg.attKey4, cfg.attValue4);
                attList.Add(att);
            }

            if (!string.IsNullOrEmpty(cfg.attKey5))
            {
                HSTAtt att = new HSTAtt(cfg.attKey5, cfg.attValue5);
                attList.Add(att);
            }

            if (!string.IsNullOrEmpty(cfg.attKey6))
            {
                HSTAtt att = new HSTAtt(cfg.attKey6, cfg.attValue6);
                attList.Add(att);
            }

            if (!string.IsNullOrEmpty(cfg.attKey7))
            {
                HSTAtt att = new HSTAtt(cfg.attKey7, cfg.attValue7);
                attList.Add(att);
            }

            if (!string.IsNullOrEmpty(cfg.attKey8))
            {
                HSTAtt att = new HSTAtt(cfg.attKey8, cfg.attValue8);
                attList.Add(att);
            }
        }
        return attList;
    }
}

/// <summary>
/// 将星之路 -> 天赋 unit
/// </summary>
public class HSTArtificeUnit
{
    public uint id { get; protected set; }
    /// <summary>
    /// Supplies the attribute slots, heroRate, starTrainRate, level, realAttID, starTrainLv and
    /// upChipNum read by the training code.
    /// </summary>
    public JSCHeroStarTrainArtificeCfg cfg;

    List<HSTAtt> attList = new List<HSTAtt>();

    /// <summary>
    /// HeroStarTrainData.GetArtificeUnit discards an instance whose cfg lookup gives null, so only
    /// units with config reach the cache.
    /// </summary>
    public HSTArtificeUnit(uint id)
    {
        this.id = id;
        this.cfg = CfgMgr.Instance.GetHeroStarTrainArtificeCfg((int)id);
    }

    /// <summary>
    /// Returned as the value that GetAllHeroPlusAtt reports, with no scaling.
    /// </summary>
    public int GetSumAllHerosAttPlus()
    {
        return cfg.heroRate;
    }

    /// <summary>
    /// Used as a rate in units of 1/10000; for example, 2500 means a quarter of each level
    /// attribute.
    /// </summary>
    public int GetHerStarAttPlus()
    {
        return cfg.starTrainRate;
    }

    /// <summary>
    /// Uses the same slot scheme as HSTLevelUnit.GetAttributeList: built once, in order, skipping
    /// empty keys.
    /// </summary>
    public List<HSTAtt> GetAttributeList()
    {
        if (attList.Count <= 0)
        {
            if (!string.IsNullOrEmpty(cfg.attKey1))
            {
                HSTAtt att = new HSTAtt(cfg.attKey1, cfg.attValue1);
                attList.Add(att);
            }

            if (!string.IsNullOrEmpty(cfg.attKey2))
            {
                HSTAtt att = new HSTAtt(cfg.attKey2, cfg.attValue2);
                attList.Add(att);
            }

            if (!string.IsNullOrEmpty(cfg.attKey3))
            {
                HSTAtt att = new HSTAtt(cfg.attKey3, cfg.attValue3);
                attList.Add(att);
            }

            if (!string.IsNullOrEmpty(cfg.attKey4))
            {
                HSTAtt att = new HSTAtt(cfg.attKey4, cfg.attValue4);
                attList.Add(att);
            }

            if (!string.IsNullOrEmpty(cfg.attKey5))
            {
                HSTAtt att = new HSTAtt(cfg.attKey5, cfg.attValue5);
                attList.Add(att);
            }

            if (!string.IsNullOrEmpty(cfg.attKey6))
            {
                HSTAtt att = new HSTAtt(cfg.attKey6, cfg.attValue6);
                attList.Add(att);
            }

            if (!string.IsNullOrEmpty(cfg.attKey7))
            {
                HSTAtt att = new HSTAtt(cfg.attKey7, cfg.attValue7);
                attList.Add(att);
            }

            if (!string.IsNullOrEmpty(cfg.attKey8))
            {
                HSTAtt att = new HSTAtt(cfg.attKey8, cfg.attValue8);
                attList.Add(att);
            }
        }
        return attList;
    }

}

/// <summary>
/// 将星之路 -> attribute unit
/// </summary>
public class HSTAtt
{
    public string key;
    public int value;

    public HSTAtt(string key, int value)
    {
        this.key = key;
        this.value = value;
    }

    /// <summary>
    /// Mutates in place, so the merging code only calls this on its own new HSTAtt copies, never on
    /// cached config lists.
    /// </summary>
    public void AddAttribute(int ve)
    {
        this.value += ve;
    }

    public int Index
    {
        get
        {
            // The order index is computed from the key on each read rather than stored.
            return JSUtil.GetAttributeIndex(this.key);
        }
    }

    /// <summary>
    /// Comparator for List.Sort that orders attributes by Index through JSUtil.CompareTo.
    /// </summary>
    public static int SortByIndx(HSTAtt a, HSTAtt b)
    {
        return JSUtil.CompareTo(a.Index, b.Index);
    }
}

/// <summary>
/// 将星之路 -> data
/// </summary>
public class HeroStarTrainData
{
    const int defQuatily = 4;// 紫色
    /// <summary>
    /// The dictionary and the list hold the same unit objects; the list keeps the order in which
    /// types first arrived and is what the aggregate queries iterate.
    /// </summary>
    private Dictionary<uint, HeroStarTrainUnit> heroStarTrainDic = new Dictionary<uint, HeroStarTrainUnit>();
    private List<HeroStarTrainUnit> heroStarTrainList = new List<HeroStarTrainUnit>();

    /// <summary>
    /// Cache of artifice units by id, shared by every training unit through GetArtificeUnit.
    /// </summary>
    private Dictionary<uint, HSTArtificeUnit> artificeDic = new Dictionary<uint, HSTArtificeUnit>();
    public HeroStarTrainData()
    {
    }

    /// <summary>
    /// Empties all three collections; the next Assin then creates fresh units, and artifice units
    /// are rebuilt on demand.
    /// </summary>
    public void Reste()
    {
        this.heroStarTrainList.Clear();
        this.heroStarTrainDic.Clear();
        this.artificeDic.Clear();
    }

    /// <summary>
    /// Units that already exist are updated in place, so references handed out earlier stay valid.
    /// New types are added to both the dictionary and the list. A type repeated within one array
    /// simply overwrites the earlier values.
    /// </summary>
    public void Assin(Response10451.HeroStarTrainList[] arr)
    {
        for (int i = 0; i < arr.Length; i++)
        {
            if (heroStarTrainDic.ContainsKey(arr[i].type))
            {
                this.heroStarTrainDic[arr[i].type].Assin(arr[i].starLv, arr[i].artificeStep, arr[i].artificeLv);
                this.heroStarTrainDic[arr[i].type].Assin(arr[i].chipNum);
            }
            else
            {
                HeroStarTrainUnit unit = new HeroStarTrainUnit(arr[i].type);
                unit.Assin(arr[i].starLv, arr[i].artificeStep, arr[i].artificeLv);
                unit.Assin(arr[i].chipNum);
                this.heroStarTrainDic.Add(unit.id, unit);
                this.heroStarTrainList.Add(unit);
            }
        }
    }

    /// <summary>
    /// 通过id获得该天赋的详细
    /// </summary>
    /// <returns></returns>
    public HSTArtificeUnit GetArtificeUnit(uint id)
    {
        // A missing config returns null without caching, so a bad id is looked up again on every
        // call.
        if (!artificeDic.ContainsKey(id))
        {
            HSTArtificeUnit unit = new HSTArtificeUnit(id);
            if (unit.cfg == null)
            {
                return null;
            }
            this.artificeDic.Add(id, unit);
        }
        return this.artificeDic[id];
    }

    public List<HeroStarTrainUnit> GetHeroStarTrainList()
    {
        // Returns the internal list itself, not a copy.
        return heroStarTrainList;
    }

    /// <summary>
    /// 将星列表，拥有的英雄紫橙品质，没有的显示紫色
    /// </summary>
    /// <returns></returns>
    public List<HeroStarTrainUnit> GetUIShowHeroStarTrainList()
    {
        // Units with quality up to defQuatily are always shown. For each owned hero whose
        // IntelligenceTip quality is not yet shown, every unit of that quality is added. For
        // example, units of quality 3, 4, 5 and 6 with one owned hero of quality 5 give 3, 4, 5.
        // The result is sorted by ascending quality.
        List<int> levelArr = new List<int>();
        List<HeroStarTrainUnit> arr = new List<HeroStarTrainUnit>();

        for (int i = 0; i < heroStarTrainList.Count; i++)
        {
            if (heroStarTrainList[i].cfg.chipQuatily <= defQuatily)
            {
                arr.Add(heroStarTrainList[i]);
                levelArr.Add(heroStarTrainList[i].cfg.chipQuatily);
            }
        }

        List<HeroUnit> ownHeroList = ALDAREX.GameDataMgr.heroData.GetHeroAndChipAndUnChipList();
        for (int i = 0; i < ownHeroList.Count; i++)
        {
            int level = ownHeroList[i].IntelligenceTip;
            if (!levelArr.Contains(level))
            {
                for (int j = 0; j < heroStarTrainList.Count; j++)
                {
                    if (heroStarTrainList[j].cfg.chipQuatily == level)
                    {
                        arr.Add(heroStarTrainList[j]);
                        levelArr.Add(level);
                    }
                }
            }
        }
        
        // List.Sort is not stable, so units of equal quality may come out in any order.
        arr.Sort((a, b) => { return JSUtil.CompareTo(a.cfg.chipQuatily, b.cfg.chipQuatily); });
        return arr;
    }

    public HeroStarTrainUnit GetHeroStarTrainUnit(uint id)
    {
        if (this.heroStarTrainDic.ContainsKey(id))
        {
            return this.heroStarTrainDic[id];
        }
        // Logs the missing key and returns null; CanHeroStarActive and CanHeroStarArtific use the
        // result directly, so their id must be present.
        EDebug.Log(EString.EFormat("HeroStarTrainData.heroStarTrainDic中没有Key：{0}的数据..", id), false);
        return null;
    }

    public List<HSTAtt> GetAttributeList()
    {
        // Per type, adds the artifice list, which already holds a scaled share of level values,
        // and then the full level values. For example, level value 400 at starTrainRate 2500
        // contributes 100 + 400 = 500, or just 400 when the type has no artifice.
        List<HSTAtt> arr = new List<HSTAtt>();
        Dictionary<string, HSTAtt> dic = new Dictionary<string, HSTAtt>();
        for (int i = 0; i < heroStarTrainList.Count; i++)
        {
            List<HSTAtt> selfAttList = heroStarTrainList[i].GetArtificeAttPlusList();
            for (int j = 0; j < selfAttList.Count; j++)
            {
                if (dic.ContainsKey(selfAttList[j].key))
                {
                    dic[selfAttList[j].key].AddAttribute(selfAttList[j].value);
                }
                else
                {
                    HSTAtt art = new HSTAtt(selfAttList[j].key, selfAttList[j].value);
                    arr.Add(art);
                    dic.Add(selfAttList[j].key, art);
                }
            }

            List<HSTAtt> levelAttList = heroStarTrainList[i].GetCurLevelUnit().GetAttributeList();
            for (int j = 0; j < levelAttList.Count; j++)
            {
                if (dic.ContainsKey(levelAttList[j].key))
                {
                    dic[levelAttList[j].key].AddAttribute(levelAttList[j].value);
                }
                else
                {
                    HSTAtt art = new HSTAtt(levelAttList[j].key, levelAttList[j].value);
                    arr.Add(art);
                    dic.Add(levelAttList[j].key, art);
                }
            }
        }
        arr.Sort(HSTAtt.SortByIndx);
        return arr;
    }

    /// <summary>
    /// 加成的武将数值，进入排行（不包括天赋相关）
    /// </summary>
    /// <returns></returns>
    public int GetAllHeroAttPlus()
    {
        int sum = 0;
        for (int i = 0; i < heroStarTrainList.Count; i++)
        {
            sum += heroStarTrainList[i].GetAllHeroPlusAtt();
        }
        return sum;
    }

    /// <summary>
    /// 可经行将星激活
    /// </summary>
    /// <returns></returns>
    public bool IsHeroStarActive()
    {
        // Stops at the first type that can be activated; an empty list yields false.
        for (int i = 0; i < heroStarTrainList.Count; i++)
        {
            if (CanHeroStarActive(heroStarTrainList[i].id))
            {
                return true;
            }
        }
        return false;
    }

    public bool CanHeroStarActive(uint id)
    {
        // Compares the star count that hero data reports for this unit's chip quality with the
        // needStarLv of the current level, so the current level must resolve.
        HeroStarTrainUnit haet = GetHeroStarTrainUnit(id);
        uint hasNum = ALDAREX.GameDataMgr.heroData.GetInterStars(haet.cfg.chipQuatily);
        return hasNum >= haet.GetCurLevelUnit().cfg.needStarLv;
    }

    /// <summary>
    /// 可经行进阶
    /// </summary>
    /// <returns></returns>
    public bool IsHeroStarArtifice()
    {
        // Stops at the first type that can advance; an empty list yields false.
        for (int i = 0; i < heroStarTrainList.Count; i++)
        {
            if (CanHeroStarArtific(heroStarTrainList[i].id))
            {
                return true;
            }
        }
        return false;
    }

    public bool CanHeroStarArtific(uint id)
    {
        HeroStarTrainUnit haet = GetHeroStarTrainUnit(id);
        // The first gate: the star level must reach the config's activeArtificeLv before any chip
        // counting happens.
        if (haet.heroStarLv < haet.cfg.activeArtificeLv)
        {
            return false;
        }
        // At artificeStep 0 this is null, and the check below then reports false.
        HSTArtificeUnit upat = haet.GetCurArtificeUnit();
        // The second gate: a current artifice must exist and the star level must reach its
        // starTrainLv.
        if (upat == null || haet.heroStarLv < upat.cfg.starTrainLv)
        {
            return false;
        }

        uint chipNum = 0;
        /// 转化为碎片数量
        List<HeroUnit> heroes = ALDAREX.GameDataMgr.heroData.GetHeroList(HERO_COUNTRY.HERO_NULL, true, false);
        for (int i = 0; i < heroes.Count; i++)
        {
            if (heroes[i].IntelligenceTip == haet.cfg.chipQuatily)
            {
                PropUnit propUnit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)heroes[i].NextPiece);
                if (propUnit.num > 0)
                {
                    chipNum += propUnit.num;
                }
            }
        }

        // For example, 30 stored chips plus 15 and 10 from heroes gives 55, which passes an
        // upChipNum of 50.
        return (haet.artificeChipNum + chipNum) >= upat.cfg.upChipNum;
    }
}

/// <summary>
/// 积分转盘 -> 奖励一览结构体
/// </summary>
public class IntegralCircleUnit {
    public uint id;
    public uint itemID;
    public uint itemNum;
    /// <summary>
    /// Position is 1-based; DataItemInit stores each entry at index position - 1.
    /// </summary>
    public uint position;
    public uint type;
}

/// <summary>
/// 积分转盘 -> 积分宝箱结构体
/// </summary>
public class IntegralBox {
    public uint id;
    /// <summary>
    /// Compared against totalIntegralValue when SortIntegralBoxList groups boxes.
    /// </summary>
    public uint needItemNum;
    public bool isReward;
}

/// <summary>
/// 积分转盘 -> 积分兑换结构体
/// </summary>
public class IntegralExchangeItem {
    public uint id;
    public int exchangeNum;
}

/// <summary>
/// 积分转盘 -> 物品类结构体
/// ------> 单次消耗，十次消耗，获得物品
/// </summary>
public class IntegralItem {
    public uint id;
    public uint itemNum;
}

/// <summary>
/// 积分转盘 -> 数据类
/// </summary>
public class IntegralCircleDrawData {
    /// <summary>
    /// Remembers which activity the lists were loaded for; DataInit reloads only when this differs,
    /// and Reset sets it to 0 so the next DataInit reloads.
    /// </summary>
    public uint activityID;

    public int curIntegralItemIndex;
    public int hitIntegralItemIndex;

    public IntegralCircleUnit[] IntegralCircleList;
    public List<IntegralBox> IntegralBoxList;
    public List<IntegralExchangeItem> ExchangeItemList;

    public IntegralItem onceDrawItem;
    public IntegralItem[] tenDrawItem;
    public IntegralItem exchangeItem;
    public List<IntegralItem> rewardItem;

    public int totalIntegralValue; //累计获得积分值
    public int curIntegralValue;   //当前积分值
    public int onceAddValue;       //获得积分
    public int BigGiftMinGetTime; //大奖单次概率
    public int BigGiftMustGetTime;//大奖保底次数

    public int freeTimes;
    public int oneCost;
    public int tenCost;

    public int endtime;

    /// <summary>
    /// The 16 circle slots and 10 draw items are created up front, so DataItemInit can write into a
    /// slot by position without allocating. Four numeric values are copied from general config
    /// entries once, at construction.
    /// </summary>
    public IntegralCircleDrawData() {
        IntegralCircleList = new IntegralCircleUnit[16];
        for (int i = 0; i < IntegralCircleList.Length; i++)
            IntegralCircleList[i] = new IntegralCircleUnit();

        IntegralBoxList = new List<IntegralBox>();
        ExchangeItemList = new List<IntegralExchangeItem>();
        onceDrawItem = new IntegralItem();
        tenDrawItem = new IntegralItem[10];
        for (int i = 0; i < tenDrawItem.Length; i++)
            tenDrawItem[i] = new IntegralItem();

        exchangeItem = new IntegralItem();
        rewardItem = new List<IntegralItem>();

        oneCost = CfgMgr.Instance.GetAllConfigCfg(1165).int_value;
        tenCost = CfgMgr.Instance.GetAllConfigCfg(1166).int_value;
        onceAddValue = CfgMgr.Instance.GetAllConfigCfg(1168).int_value;
        BigGiftMinGetTime = CfgMgr.Instance.GetAllConfigCfg(1169).int_value;
    }

    /// <summary>
    /// 积分转盘数据初始化
    /// </summary>
    public void DataInit() {
        // The activity id for the IntegralCircleDraw type is looked up and compared on every call,
        // but the three loaders run only when it has changed.
        if (activityID != ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.IntegralCircleDraw)) {
            activityID = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.IntegralCircleDraw);
            DataItemInit();
            DataBoxInit();
            DataExchangeInit();
        }
    }

    /// <summary>
    /// 奖励一览物品数据初始化
    /// </summary>
    private void DataItemInit() {
        // Fills slot position - 1 for each treasure entry of the current activity; for example,
        // position 3 goes to index 2. A position outside 1..16 throws, and slots without a
        // matching entry keep their earlier values.
        Dictionary<int, JSCIntegralTreasureCfg> dic = new Dictionary<int, JSCIntegralTreasureCfg>();
        dic = CfgMgr.Instance.GetIntegralTreasureCfgDic();
        var enumerator = dic.GetEnumerator();
        while (enumerator.MoveNext()) {
            if (enumerator.Current.Value.activityID == activityID) {
                IntegralCircleList[enumerator.Current.Value.position - 1].id = (uint)enumerator.Current.Value.id;
                IntegralCircleList[enumerator.Current.Value.position - 1].itemID = (uint)enumerator.Current.Value.itemID;
                IntegralCircleList[enumerator.Current.Value.position - 1].itemNum = (uint)enumerator.Current.Value.itemNum;
                IntegralCircleList[enumerator.Current.Value.position - 1].position = (uint)enumerator.Current.Value.position;
                IntegralCircleList[enumerator.Current.Value.position - 1].type = (uint)enumerator.Current.Value.type;
            }
        }
        enumerator.Dispose();
    }

    /// <summary>
    /// 积分宝箱物品数据初始化
    /// </summary>
    private void DataBoxInit() {
        // Appends a box for each reward entry of the current activity without clearing the list
        // first, so boxes add up across reloads unless Reset has emptied IntegralBoxList. The new
        // boxes start with isReward false.
        Dictionary<int, JSCIntegralTreasureRewardCfg> dic = new Dictionary<int, JSCIntegralTreasureRewardCfg>();
        dic = CfgMgr.Instance.GetIntegralTreasureRewardCfgDic();
        var enumerator = dic.GetEnumerator();
        while (enumerator.MoveNext()) {
            if (enumerator.Current.Value.activityId == activityID) {
                IntegralBoxList.Add(new IntegralBox() {
                    id = (uint)enumerator.Current.Value.id,
                    needItemNum = (uint)enumerator.Current.Value.needItemNum,
                });
            }
        }
        enumerator.Dispose();
    }

    public int getBoxCount() {
        // Counts the configured boxes for the current activity directly from config, independently
        // of IntegralBoxList.
        Dictionary<int, JSCIntegralTreasureRewardCfg> dic = new Dictionary<int, JSCIntegralTreasureRewardCfg>();
        dic = CfgMgr.Instance.GetIntegralTreasureRewardCfgDic();
        int count = 0;
        List<JSCIntegralTreasureRewardCfg> boxCfgs = new List<JSCIntegralTreasureRewardCfg>(dic.Values);
        for (int i = 0; i < boxCfgs.Count; i++)
        {
            if (boxCfgs[i].activityId == activityID) count++;
        }
        return count;
    }

    public void IntegralBoxReset()
    {
        // Marks every box as unclaimed and keeps the current order.
        for (int i = 0; i < IntegralBoxList.Count; i++)
            IntegralBoxList[i].isReward = false;
    }

    /// <summary>
    /// 积分兑换物品数据初始化
    /// </summary>
    private void DataExchangeInit() {
        // Unlike DataBoxInit, this loader clears its list first, so each reload replaces the
        // exchange items.
        ExchangeItemList.Clear();
        Dictionary<int, JSCIntegralTreasureExchangeCfg> dic = new Dictionary<int, JSCIntegralTreasureExchangeCfg>();
        dic = CfgMgr.Instance.GetIntegralTreasureExchangeCfgDic();
        var enumerator = dic.GetEnumerator();
        int index = 0;
        while (enumerator.MoveNext()) {
            if (enumerator.Current.Value.activityID == activityID) {
                IntegralExchangeItem item = new IntegralExchangeItem();
                item.id = (uint)enumerator.Current.Value.id;
                item.exchangeNum = enumerator.Current.Value.exchangeTimes;
                ExchangeItemList.Add(item);
                index++;
            }
        }
        enumerator.Dispose();
    }

    /// <summary>
    /// 积分宝箱排序方法
    /// 1.领取状态由低至高排序（0未领取，1已领取）
    /// 2.领取状态相同时，未领取的满足条件的物品优先排序
    /// 3.领取状态相同时，未领取的满足条件的物品优先排序后，剩余由低至高排序
    /// </summary>
    public void SortIntegralBoxList() {
        // Unclaimed boxes come before claimed ones. Among unclaimed boxes, those with needItemNum
        // below totalIntegralValue come first; a need equal to the total falls in the later group.
        // Each group is sorted by ascending need. For example, with a total of 100, unclaimed
        // needs 150, 80 and 30 and a claimed 20, the order is 30, 80, 150, 20.
        IntegralBoxList.Sort((a, b) => {
            return a.isReward == false
                   ? b.isReward == false ? (a.needItemNum >= this.totalIntegralValue ? (b.needItemNum >= this.totalIntegralValue ?
                          JSUtil.CompareTo(a.needItemNum, b.needItemNum) : 1) : b.needItemNum >= this.totalIntegralValue ? -1 : (JSUtil.CompareTo(a.needItemNum, b.needItemNum) ))
                            : -1 : b.isReward ? JSUtil.CompareTo(a.needItemNum, b.needItemNum) : 1;
        });
    }

    /// <summary>
    /// 数据重置
    /// </summary>
    public void Reset() {
        // Clears the loaded lists and the activity id, but leaves the circle slots, draw items and
        // integral counters as they were.
        activityID = 0;
        ExchangeItemList.Clear();
        rewardItem.Clear();
        IntegralBoxList.Clear();
    }
}
/// <summary>
/// Shows floating texts by TEXT_ID, keeping one parent panel object per id and a pool of text units
/// that are reused once their IsLife flag is false. Clear destroys both the pooled units and the
/// panels.
/// </summary>
public class JSTextMgr
{
    /// <summary>
    /// Panel object per id; it is reused by name if it already exists in the scene, otherwise
    /// created under "UI Root".
    /// </summary>
    private Dictionary<TEXT_ID, GameObject> TextControlDic = new Dictionary<TEXT_ID, GameObject>();
    /// <summary>
    /// Every unit ever created for an id stays here; SetText reuses the first one that is no longer
    /// live.
    /// </summary>
    private Dictionary<TEXT_ID, List<JSTextUnit>> CacheFloatTextDic = new Dictionary<TEXT_ID, List<JSTextUnit>>();

    private JSTextUnit GetFloatTextUnit(TEXT_ID textId)
    {
        // Ids without a case fall back to a base JSTextUnit, though SetText returns early for any
        // id that has no path, so only the listed ids reach this.
        JSTextUnit t = new JSTextUnit();
        switch (textId)
        {
            case TEXT_ID.Text_CrossBossFighting:
                t = new Text_CrossBossFighting();
                break;
            case TEXT_ID.Text_CrossBossDropHP:
                t = new Text_CrossBossDropHP();
                break;
            case TEXT_ID.Text_CrossBossTips:
                t = new Text_CrossBossTips();
                break;
            case TEXT_ID.Text_CrossBossKillTips:
                t = new Text_CrossBossKillTips();
                break;
            case TEXT_ID.Text_GveCommonTips:
                t = new Text_GveCommonTips();
                break;
            case TEXT_ID.Text_GodEquipExpTips:
                t = new Text_GodEquipExpTips();
                break;
        }
        return t;
    }

    public void SetText(TEXT_ID textId, Vector3 offsetPos, int panelDepth, params object[] args)
    {
        // The prefab path is chosen per id; any other id leaves the path empty and the call does
        // nothing.
        string path = "";
        switch (textId)
        {
            case TEXT_ID.Text_CrossBossFighting:
                path = "UI/CrossBossUI/Text_CrossBossFighting";
                break;
            case TEXT_ID.Text_CrossBossDropHP:
                path = "UI/CrossBossUI/Text_CrossBossDropHP";
                break;
            case TEXT_ID.Text_CrossBossTips:
                path = "UI/CrossBossUI/Text_CrossBossTips";
                break;
            case TEXT_ID.Text_CrossBossKillTips:
                path = "UI/CrossBossUI/Text_CrossBossKillTips";
                break;
            case TEXT_ID.Text_GveCommonTips:
                path = "UI/GveTeamFbUI/Text_GveCommonTips";
                break;
            case TEXT_ID.Text_GodEquipExpTips:
                path = "UI/GodEquipUI/Text_GodEquipExpTips";
                break;
        }
        if (string.IsNullOrEmpty(path))
        {
            return;
        }

        if (!TextControlDic.ContainsKey(textId))
        {
            string goName = "JSTextPanel" + textId;
            GameObject control = GameObject.Find(goName);
            if (control == null)
            {
                control = new GameObject(goName);
                control.ChangeParent(GameObject.Find("UI Root"));
                // A newly created parent gets a UIPanel at depth 11000, which applies until a
                // nonzero panelDepth replaces it.
                control.AddComponent<UIPanel>().depth = 11000;
            }
            TextControlDic.Add(textId, control);
        }
        UIPanel panel = TextControlDic[textId].GetComponent<UIPanel>();
        // A panelDepth of 0 keeps the panel's current depth; a panel object found by name may have
        // no UIPanel, in which case the depth is not changed.
        if (panel != null && panelDepth != 0)
        {
            panel.depth = panelDepth;
        }

        // The asset is loaded asynchronously, so the unit is picked, positioned and filled only in
        // the callback. SetFile runs and IsLife is set to true each time.
        Ixlarel.Asset.AssetMgr.LoadAssetAsync(path + ".prefab", ao =>
        {
            JSTextUnit t = null;
            if (CacheFloatTextDic.ContainsKey(textId))
            {
                for (int i = 0; i < CacheFloatTextDic[textId].Count; i++)
                {
                    // A reused unit gets only a new position; Init runs just once, for newly
                    // created units.
                    if (CacheFloatTextDic[textId][i].IsLife == false)
                    {
                        t = CacheFloatTextDic[textId][i];
                        t.mTransform.localPosition = offsetPos;
                        break;
                    }
                }
                if (t == null)
                {
                    GameObject go = (ao.GetAsset() as GameObject).Instantiate();
                    go.ChangeParent(TextControlDic[textId]);
                    t = GetFloatTextUnit(textId);
                    t.OnAwake(go);
                    t.mTransform.localPosition = offsetPos;
                    t.Init();
                    CacheFloatTextDic[textId].Add(t);
                }
            }
            else
            {
                List<JSTextUnit> li = new List<JSTextUnit>();
                GameObject go = (ao.GetAsset() as GameObject).Instantiate();
                go.ChangeParent(TextControlDic[textId]);
                t = GetFloatTextUnit(textId);
                t.OnAwake(go);
                t.mTransform.localPosition = offsetPos;
                t.Init();
                li.Add(t);
                CacheFloatTextDic.Add(textId, li);
            }

            t.SetFile(args);
            t.IsLife = true;
        });
    }

    public void SetText(TEXT_ID textId, int offsetY, int panelDepth, params object[] args)
    {
        // Places the text at the given vertical offset with x and z at zero.
        this.SetText(textId, new Vector3(0, offsetY, 0), panelDepth, args);
    }

    public void Clear()
    {
        // Destroys every pooled unit, iterating each list from its end, before emptying the cache,
        // and then destroys each panel object.
        var floatTextEnumerator = this.CacheFloatTextDic.GetEnumerator();
        while (floatTextEnumerator.MoveNext())
        {
            for (int i = floatTextEnumerator.Current.Value.Count - 1; i >= 0; i--)
            {
                floatTextEnumerator.Current.Value[i].OnDestroy();
            }
            floatTextEnumerator.Current.Value.Clear();
        }
        this.CacheFloatTextDic.Clear();

        var textControlEnumerator = this.TextControlDic.GetEnumerator();
        while (textControlEnumerator.MoveNext())
        {
            GameObject.Destroy(textControlEnumerator.Current.Value);
        }
        textControlEnumerator.Dispose();
        this.TextControlDic.Clear();
    }
}

public class TaskReward {
    public int num;
    public string propLabel;
    public uint id;
}

public class HuoDong {
    public uint eventID;
    public int taskID;
    public uint state {
        get {
            // Reads the state from the linked task and reports 0 when no task is linked.
            return taskUnit == null ? 0 : taskUnit.state;
        }
    }
    public uint zhuangTai;
    public TaskUnit taskUnit;
    public List<TaskReward> Rewardlist;
}

public class HuoDongShuJu {
    /// <summary>
    /// 商店类型
    /// </summary>
    public int shopToggle = 0;
    /// <summary>
    /// 页签数据集合
    /// </summary>
    public List<List<HuoDong>> YeQianJiHe = new List<List<HuoDong>>();
    /// <summary>
    /// 第一个页签名称
    /// </summary>
    public string yeQian_1Name = "";
    /// <summary>
    /// 第二个页签名称
    /// </summary>
    public string yeQian_2Name = "";
    /// <summary>
    /// 第三个页签名称
    /// </summary>
    public string yeQian_3Name = "";
    /// <summary>
    /// 第四个页签名称
    /// </summary>
    public string yeQian_4Name = "";
    /// <summary>
    /// 标头显示剩余天数
    /// </summary>
    public string dayname = "";
}
