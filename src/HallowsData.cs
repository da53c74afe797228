/*
 * Holds the player's hallows items on the client and derives what the views need from config
 * tables: names, icons, quality, forging and re-roll costs, set tiers and recovery returns. Server
 * records enter through AddBoxHallowsRewardUnitList or AddHallowsRewardUnitList, which build
 * SoulJadeUnit objects (colored by CalSoulJadeOtherInfo), let CalImageNameDes turn those colors
 * into a quality, store the unit in hallowsList and its EquipType bucket, then re-sort with
 * HallowsSort. Later queries rely on that order, worn items first. Public fields carry state
 * between calls: GetHallowsConsumList leaves its costs in consumGoldNum, needStoneNum and
 * per_stone_rate, and the re-roll methods read currentHallowsID, soulJadeSlimList and
 * soulJadeSlimOldCacheValue, which callers must fill first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZMG;

/// <summary>
/// One instance holds both the config rows copied at construction and the player's hallows state;
/// Reset clears the state but keeps the config rows.
/// </summary>
public class HallowsData
{
    /// <summary>
    /// Item ID and required count pair returned by the cost methods; a num of 0 means the item is
    /// listed but not needed.
    /// </summary>
    public class HallowsConsumUnit
    {
        public int id;

        public int num;
    }

    /// <summary>
    /// Snapshot of one soul jade's type and initValue, kept in soulJadeSlimOldCacheValue so
    /// SetHallowSlimValueChangeStr can set values from before a re-roll beside the current ones.
    /// </summary>
    public class PolishAttList
    {
        public uint type;

        public float initValue;
    }

    /// <summary>
    /// Icon name prefixes; CalSoulJadeOtherInfo writes the same prefixes as literals, so changing
    /// these constants does not change the names it builds.
    /// </summary>
    public const string soulJadeIconHead = "Icon_yu-";

    public const string soulJadeSmallIconHead = "Icon_s-";

    public const int ProtectStoneID = 3281000;

    public const int SlimStone = 3301000;

    public const int EnhancedScrollID = 3301000;

    public const int HallowsItemID = 3271000;

    public Vector3 curTipPos = Vector3.zero;

    public bool IsActiveScrollTip = true;

    public string SlimValueChangeStr = string.Empty;

    /// <summary>
    /// ID of the hallows the re-roll methods work on; SetHallowSlimValueChangeStr and
    /// GetHallowsSlimComsumList look it up and need it to name an item in hallowsList.
    /// </summary>
    public string currentHallowsID;

    public HALLOWS_TYPE currentSelectHallowsType = HALLOWS_TYPE.HT_NONE;

    /// <summary>
    /// Outputs of the latest GetHallowsConsumList call, together with needStoneNum and
    /// per_stone_rate below. All three are zero after a full-level query, and IsAllowForing reads
    /// consumGoldNum right after making that call.
    /// </summary>
    public uint consumGoldNum;

    public int needStoneNum;

    public int per_stone_rate;

    public SoulJadeUnit currentSoulJade;

    public LargeSoulJadeUnit currentLargeSoulJade;

    public bool IsClickLargeSoulJade;

    public bool IsHallowsViewShow;

    public bool IsAllowsActiveUnLoadAndChange;

    public bool IsHallowFixing;

    public HallowsLevelInfo OldHallowsLevelInfo;

    public HallowsLevelInfo NewHallowsLevelInfo;

    public const int HALLOWSFULLLEVEL = 104;

    /// <summary>
    /// Master list of owned hallows, kept in HallowsSort order by the add and remove methods.
    /// </summary>
    private List<HallowsUnit> hallowsList;

    /// <summary>
    /// Buckets keyed by (int)EquipType holding the same unit objects as hallowsList, in insertion
    /// order, since HallowsSort only sorts the master list.
    /// </summary>
    private Dictionary<int, List<HallowsUnit>> hallowsListDic;

    /// <summary>
    /// Config rows copied from CfgMgr dictionaries by InitData; the lookups below scan them or
    /// index them by list position.
    /// </summary>
    private List<JSCSQ6ImageCfg> _JSCSQ6ImageCfgList;

    private List<JSCSQ3LittleSoulColorCfg> _JSCSQ3LittleSoulColorCfgList;

    private List<JSCSQ9SuitCfg> _JSCSQ9SuitCfg;

    private List<JSCSQ7CorrectKCfg> _JSCSQ7CorrectKCfg;

    private List<JSCSQ13XilianNeedCfg> _JSCSQ13XilianNeedCfg;

    /// <summary>
    /// Count of unworn entries, null padding included, at the front of hallowsSelectList, so worn
    /// entries start at this index.
    /// </summary>
    public int NotWearEndIndex { get; private set; }

    public List<HallowsUnit> hallowsSelectList { get; private set; }

    /// <summary>
    /// Soul jade types chosen for a re-roll; drives the stone total in IsAllowsFixed, the entry
    /// picked by NeedYuanBaoNum and the check in IsHaveHighSoulJadeInSlim.
    /// </summary>
    public List<uint> soulJadeSlimList = new List<uint>();

    public List<PolishAttList> soulJadeSlimOldCacheValue = new List<PolishAttList>();

    public HallowsData()
    {
        // CfgMgr must have its tables loaded before construction, because InitData copies them at
        // once.
        InitData();
    }

    public void InitData()
    {
        // Every collection is replaced, so calling InitData again also drops all hallows state,
        // not just the config copies.
        hallowsList = new List<HallowsUnit>();
        hallowsSelectList = new List<HallowsUnit>();
        hallowsListDic = new Dictionary<int, List<HallowsUnit>>();
        _JSCSQ6ImageCfgList = new List<JSCSQ6ImageCfg>();
        _JSCSQ3LittleSoulColorCfgList = new List<JSCSQ3LittleSoulColorCfg>();
        _JSCSQ9SuitCfg = new List<JSCSQ9SuitCfg>();
        _JSCSQ7CorrectKCfg = new List<JSCSQ7CorrectKCfg>();
        _JSCSQ13XilianNeedCfg = new List<JSCSQ13XilianNeedCfg>();
        // Each list follows the enumeration order of its CfgMgr dictionary; CalFinalByCorrect
        // indexes the correction list by hallows type, and the color and suit lookups expect
        // thresholds rising through their lists, so they depend on that order.
        Dictionary<int, JSCSQ6ImageCfg>.Enumerator sQ6ImageCfgDicEnumerator = CfgMgr.Instance.GetSQ6ImageCfgDic().GetEnumerator();
        while (sQ6ImageCfgDicEnumerator.MoveNext())
        {
            JSCSQ6ImageCfg value = sQ6ImageCfgDicEnumerator.Current.Value;
            _JSCSQ6ImageCfgList.Add(value);
        }
        Dictionary<int, JSCSQ3LittleSoulColorCfg>.Enumerator sQ3LittleSoulColorCfgDicEnumerator = CfgMgr.Instance.GetSQ3LittleSoulColorCfgDic().GetEnumerator();
        while (sQ3LittleSoulColorCfgDicEnumerator.MoveNext())
        {
            _JSCSQ3LittleSoulColorCfgList.Add(sQ3LittleSoulColorCfgDicEnumerator.Current.Value);
        }
        Dictionary<int, JSCSQ9SuitCfg>.Enumerator sQ9SuitCfgDicEnumerator = CfgMgr.Instance.GetSQ9SuitCfgDic().GetEnumerator();
        while (sQ9SuitCfgDicEnumerator.MoveNext())
        {
            _JSCSQ9SuitCfg.Add(sQ9SuitCfgDicEnumerator.Current.Value);
        }
        Dictionary<int, JSCSQ7CorrectKCfg>.Enumerator sQ7CorrectKCfgDicEnumerator = CfgMgr.Instance.GetSQ7CorrectKCfgDic().GetEnumerator();
        while (sQ7CorrectKCfgDicEnumerator.MoveNext())
        {
            _JSCSQ7CorrectKCfg.Add(sQ7CorrectKCfgDicEnumerator.Current.Value);
        }
        Dictionary<int, JSCSQ13XilianNeedCfg>.Enumerator sQ13XilianNeedCfgDicEnumerator = CfgMgr.Instance.GetSQ13XilianNeedCfgDic().GetEnumerator();
        while (sQ13XilianNeedCfgDicEnumerator.MoveNext())
        {
            _JSCSQ13XilianNeedCfg.Add(sQ13XilianNeedCfgDicEnumerator.Current.Value);
        }
    }

    /// <summary>
    /// Caps the forging level at the lower of player level + 10 and the max_lv of the SQ14 row for
    /// the next large soul jade level. Example: player level 25, largeSoulJadeLevel 1 and a row-2
    /// max_lv of 50 give min(35, 50) = 35. The ID must name an item in hallowsList, since the found
    /// unit is read directly.
    /// </summary>
    public int HallowsFullLevel(string hallowsID)
    {
        HallowsUnit hallowsUnit = GetHallowsUnit(hallowsID);
        int result = Mathf.Min((int)ALDAREX.GameDataMgr.playerData.Level + 10, CfgMgr.Instance.GetSQ14MaxLvCfg((int)(hallowsUnit.hallowsRewardUnit.largeSoulJadeLevel + 1)).max_lv);
        return result;
    }

    public List<HallowsUnit> GetHallowsList()
    {
        return hallowsList;
    }

    /// <summary>
    /// Returns the stored bucket list itself, or null when no hallows of that type has been added;
    /// its order is insertion order, not HallowsSort order.
    /// </summary>
    public List<HallowsUnit> GetHallowsListByType(int type)
    {
        if (hallowsListDic.ContainsKey(type))
        {
            return hallowsListDic[type];
        }
        return null;
    }

    /// <summary>
    /// Linear search by ID; returns null when no unit has it.
    /// </summary>
    public HallowsUnit GetHallowsUnit(string id)
    {
        return hallowsList.Find((HallowsUnit value) => value.hallowsID == id);
    }

    /// <summary>
    /// Replaces any unit with the same ID by the new object: the old one leaves hallowsList and the
    /// bucket of its own EquipType, then the new one is appended to the list and to its bucket. The
    /// caller must have filled unit.soulJadeUnitList first, because CalImageNameDes scores those
    /// jades.
    /// </summary>
    private void AddHallowsUnitToList(HallowsUnit unit)
    {
        HallowsUnit hallowsUnit = hallowsList.Find((HallowsUnit value) => unit.hallowsID == value.hallowsID);
        CalImageNameDes(unit.hallowsRewardUnit, unit);
        if (hallowsUnit != null)
        {
            hallowsList.Remove(hallowsUnit);
            if (hallowsListDic.ContainsKey((int)hallowsUnit.hallowsRewardUnit.EquipType))
            {
                hallowsListDic[(int)hallowsUnit.hallowsRewardUnit.EquipType].Remove(hallowsUnit);
            }
        }
        // Appending puts the unit at the end of the list; the callers re-sort with HallowsSort
        // once all records are added.
        hallowsList.Add(unit);
        if (hallowsListDic.ContainsKey((int)unit.hallowsRewardUnit.EquipType))
        {
            hallowsListDic[(int)unit.hallowsRewardUnit.EquipType].Add(unit);
            return;
        }
        // A type seen for the first time gets a new bucket.
        hallowsListDic.Add((int)unit.hallowsRewardUnit.EquipType, new List<HallowsUnit>());
        hallowsListDic[(int)unit.hallowsRewardUnit.EquipType].Add(unit);
    }

    /// <summary>
    /// Push path: an existing unit with the ID keeps its object and its bucket and only gets
    /// rebuilt jades and the new reward info, while an unknown ID gets a new unit filed like in the
    /// first overload. The jades are rebuilt before CalImageNameDes so the quality comes from the
    /// new colors.
    /// </summary>
    private void AddHallowsUnitToList(HallowsRewardUnit hallowBaseInfo, string hallowsID, Push16384.HallowsList.SoulJade[] soulJadeList)
    {
        HallowsUnit existingUnit = hallowsList.Find((HallowsUnit value) => hallowsID == value.hallowsID);
        if (existingUnit != null)
        {
            // Clearing first makes the rebuilt list match the pushed array exactly instead of
            // adding to the old jades.
            existingUnit.soulJadeUnitList.Clear();
            for (int i = 0; i < soulJadeList.Length; i++)
            {
                SoulJadeUnit soulJadeUnit = new SoulJadeUnit();
                soulJadeUnit.type = soulJadeList[i].type;
                soulJadeUnit.initValue = soulJadeList[i].initValue;
                CalSoulJadeOtherInfo(soulJadeUnit);
                existingUnit.soulJadeUnitList.Add(soulJadeUnit);
            }
            existingUnit.hallowsRewardUnit = hallowBaseInfo;
            CalImageNameDes(hallowBaseInfo, existingUnit);
            return;
        }
        HallowsUnit newUnit = new HallowsUnit();
        newUnit.hallowsRewardUnit = hallowBaseInfo;
        newUnit.hallowsID = hallowsID;
        newUnit.soulJadeUnitList.Clear();
        for (int j = 0; j < soulJadeList.Length; j++)
        {
            SoulJadeUnit soulJadeUnit = new SoulJadeUnit();
            soulJadeUnit.type = soulJadeList[j].type;
            soulJadeUnit.initValue = soulJadeList[j].initValue;
            CalSoulJadeOtherInfo(soulJadeUnit);
            newUnit.soulJadeUnitList.Add(soulJadeUnit);
        }
        CalImageNameDes(hallowBaseInfo, newUnit);
        hallowsList.Add(newUnit);
        if (hallowsListDic.ContainsKey((int)newUnit.hallowsRewardUnit.EquipType))
        {
            hallowsListDic[(int)newUnit.hallowsRewardUnit.EquipType].Add(newUnit);
            return;
        }
        hallowsListDic.Add((int)newUnit.hallowsRewardUnit.EquipType, new List<HallowsUnit>());
        hallowsListDic[(int)newUnit.hallowsRewardUnit.EquipType].Add(newUnit);
    }

    /// <summary>
    /// Removes the unit from the list and its bucket when found; an unknown ID changes nothing, but
    /// the list is still re-sorted.
    /// </summary>
    public void RemoveHallowsUnitInList(string hallowsID)
    {
        HallowsUnit hallowsUnit = hallowsList.Find((HallowsUnit value) => value.hallowsID == hallowsID);
        if (hallowsUnit != null)
        {
            hallowsList.Remove(hallowsUnit);
            if (hallowsListDic.ContainsKey((int)hallowsUnit.hallowsRewardUnit.EquipType))
            {
                hallowsListDic[(int)hallowsUnit.hallowsRewardUnit.EquipType].Remove(hallowsUnit);
            }
        }
        HallowsSort();
    }

    private List<JSCSQ6ImageCfg> GetJSCSQ6ImageCfgList()
    {
        return _JSCSQ6ImageCfgList;
    }

    /// <summary>
    /// Returns the first row whose large_crit_lv and type both match, or null; the uint arguments
    /// are widened to long to compare with the config fields.
    /// </summary>
    private JSCSQ6ImageCfg GetJSCSQ6ImageCfg(uint largeCritLv, uint type)
    {
        for (int i = 0; i < _JSCSQ6ImageCfgList.Count; i++)
        {
            if (_JSCSQ6ImageCfgList[i].large_crit_lv == (long)(ulong)largeCritLv && _JSCSQ6ImageCfgList[i].type == (long)(ulong)type)
            {
                return _JSCSQ6ImageCfgList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Builds the four item costs of one forging step from the SQ8 row for the current level and
    /// stores the copper, protection stone count and rate in the shared fields. At full level it
    /// returns row 0's item IDs with num 0 and zeroes the fields, so the items are still listed
    /// while every count is zero.
    /// </summary>
    public List<HallowsConsumUnit> GetHallowsConsumList(uint lv, bool isFullLevel)
    {
        if (isFullLevel)
        {
            JSCSQ8HammeringCfg fullLevelHammeringCfg = CfgMgr.Instance.GetSQ8HammeringCfg(0);
            consumGoldNum = 0u;
            needStoneNum = 0;
            per_stone_rate = 0;
            return new List<HallowsConsumUnit>
            {
                new HallowsConsumUnit
                {
                    id = fullLevelHammeringCfg.item1,
                    num = 0
                },
                new HallowsConsumUnit
                {
                    id = fullLevelHammeringCfg.item2,
                    num = 0
                },
                new HallowsConsumUnit
                {
                    id = fullLevelHammeringCfg.item3,
                    num = 0
                },
                new HallowsConsumUnit
                {
                    id = fullLevelHammeringCfg.item4,
                    num = 0
                }
            };
        }
        JSCSQ8HammeringCfg levelHammeringCfg = CfgMgr.Instance.GetSQ8HammeringCfg((int)lv);
        List<HallowsConsumUnit> result = new List<HallowsConsumUnit>
        {
            new HallowsConsumUnit
            {
                id = levelHammeringCfg.item1,
                num = levelHammeringCfg.num1
            },
            new HallowsConsumUnit
            {
                id = levelHammeringCfg.item2,
                num = levelHammeringCfg.num2
            },
            new HallowsConsumUnit
            {
                id = levelHammeringCfg.item3,
                num = levelHammeringCfg.num3
            },
            new HallowsConsumUnit
            {
                id = levelHammeringCfg.item4,
                num = levelHammeringCfg.num4
            }
        };
        consumGoldNum = (uint)levelHammeringCfg.coin;
        needStoneNum = levelHammeringCfg.protec_item_num;
        per_stone_rate = levelHammeringCfg.per_stone_rate;
        return result;
    }

    /// <summary>
    /// Builds a fresh HallowsUnit per received record, fills its jades, stores it (replacing any
    /// unit with the same ID) and returns the reward infos in input order. Null or empty input
    /// returns null rather than an empty list, and the sort is then skipped.
    /// </summary>
    public List<HallowsRewardUnit> AddBoxHallowsRewardUnitList(Response16383.HallowsList[] hallowsList)
    {
        List<HallowsRewardUnit> result = new List<HallowsRewardUnit>();
        if (hallowsList == null || hallowsList.Length == 0)
        {
            return null;
        }
        // Inside this method hallowsList is the parameter, which hides the field of the same name;
        // the field is only reached through AddHallowsUnitToList and HallowsSort.
        for (int i = 0; i < hallowsList.Length; i++)
        {
            HallowsUnit hallowsUnit = new HallowsUnit();
            HallowsRewardUnit hallowsRewardUnit = new HallowsRewardUnit();
            hallowsUnit.hallowsRewardUnit = hallowsRewardUnit;
            hallowsUnit.hallowsID = hallowsList[i].hallowsID;
            hallowsRewardUnit.hallowsID = hallowsUnit.hallowsID;
            hallowsRewardUnit.Level = hallowsList[i].level;
            hallowsRewardUnit.largeSoulJadeLevel = hallowsList[i].largeCritLv;
            hallowsRewardUnit.equipToHeroID = hallowsList[i].heroID;
            hallowsRewardUnit.boxID = hallowsList[i].boxID;
            hallowsRewardUnit.state = hallowsList[i].state;
            // The hallows type is derived from the jade types here because CalImageNameDes needs
            // it for the image row lookup.
            hallowsRewardUnit.type = GetHallowsType(hallowsList[i].soulJade);
            hallowsUnit.soulJadeUnitList.Clear();
            // soulJade must be non-null here because its Length is read directly.
            for (int j = 0; j < hallowsList[i].soulJade.Length; j++)
            {
                SoulJadeUnit soulJadeUnit = new SoulJadeUnit();
                soulJadeUnit.type = hallowsList[i].soulJade[j].type;
                soulJadeUnit.initValue = hallowsList[i].soulJade[j].initValue;
                CalSoulJadeOtherInfo(soulJadeUnit);
                hallowsUnit.soulJadeUnitList.Add(soulJadeUnit);
            }
            // Storing after the jades are filled lets CalImageNameDes score their colors.
            AddHallowsUnitToList(hallowsUnit);
            result.Add(hallowsRewardUnit);
        }
        HallowsSort();
        return result;
    }

    /// <summary>
    /// Push version of the load: builds only the reward info and hands the raw jade array to the
    /// second AddHallowsUnitToList, so known IDs are updated in place. Here too hallowsList names
    /// the parameter; null or empty input returns without sorting.
    /// </summary>
    public void AddHallowsRewardUnitList(Push16384.HallowsList[] hallowsList)
    {
        if (hallowsList == null || hallowsList.Length == 0)
        {
            return;
        }
        for (int i = 0; i < hallowsList.Length; i++)
        {
            HallowsRewardUnit hallowsRewardUnit = new HallowsRewardUnit();
            hallowsRewardUnit.hallowsID = hallowsList[i].hallowsID;
            hallowsRewardUnit.Level = hallowsList[i].level;
            hallowsRewardUnit.largeSoulJadeLevel = hallowsList[i].largeCritLv;
            hallowsRewardUnit.equipToHeroID = hallowsList[i].heroID;
            hallowsRewardUnit.boxID = hallowsList[i].boxID;
            hallowsRewardUnit.state = hallowsList[i].state;
            hallowsRewardUnit.type = GetHallowsType(hallowsList[i].soulJade);
            AddHallowsUnitToList(hallowsRewardUnit, hallowsList[i].hallowsID, hallowsList[i].soulJade);
        }
        HallowsSort();
    }

    /// <summary>
    /// Classifies a hallows by its jade types: both 1 and 4 give 1, neither gives 2, exactly one of
    /// them gives 3. Examples: [1, 4, 7] gives 1, [2, 3] gives 2, [1, 9] gives 3. Null gives 0,
    /// while an empty array holds neither type and gives 2.
    /// </summary>
    private uint GetHallowsType(Response16383.HallowsList.SoulJade[] soulJadeList)
    {
        if (soulJadeList == null)
        {
            return 0u;
        }
        List<uint> jadeTypes = new List<uint>();
        for (int i = 0; i < soulJadeList.Length; i++)
        {
            jadeTypes.Add(soulJadeList[i].type);
        }
        if (jadeTypes.Contains(1u) && jadeTypes.Contains(4u))
        {
            return 1u;
        }
        if (!jadeTypes.Contains(1u) && !jadeTypes.Contains(4u))
        {
            return 2u;
        }
        return 3u;
    }

    /// <summary>
    /// Same rule for pushed jades, with the same null and empty results.
    /// </summary>
    private uint GetHallowsType(Push16384.HallowsList.SoulJade[] soulJadeList)
    {
        if (soulJadeList == null)
        {
            return 0u;
        }
        List<uint> jadeTypes = new List<uint>();
        for (int i = 0; i < soulJadeList.Length; i++)
        {
            jadeTypes.Add(soulJadeList[i].type);
        }
        if (jadeTypes.Contains(1u) && jadeTypes.Contains(4u))
        {
            return 1u;
        }
        if (!jadeTypes.Contains(1u) && !jadeTypes.Contains(4u))
        {
            return 2u;
        }
        return 3u;
    }

    /// <summary>
    /// Same rule over a list of types; unlike the array versions, an empty list gives 0 here.
    /// </summary>
    public uint GetHallowsType(List<uint> soulJadeTypeList)
    {
        if (soulJadeTypeList == null || soulJadeTypeList.Count == 0)
        {
            return 0u;
        }
        if (soulJadeTypeList.Contains(1u) && soulJadeTypeList.Contains(4u))
        {
            return 1u;
        }
        if (!soulJadeTypeList.Contains(1u) && !soulJadeTypeList.Contains(4u))
        {
            return 2u;
        }
        return 3u;
    }

    /// <summary>
    /// Sums the color score of every jade, turns the sum into a quality with CalHallowsColor and
    /// stores both on unit, then copies the name, icon, descriptions and big icon for the unit's
    /// EquipType from the SQ6 row matched on largeSoulJadeLevel and type. That row must exist for
    /// the slot types listed, as its fields are read directly.
    /// </summary>
    public void CalImageNameDes(HallowsRewardUnit unit, HallowsUnit hallowsUnit)
    {
        JSCSQ6ImageCfg jSCSQ6ImageCfg = GetJSCSQ6ImageCfg(unit.largeSoulJadeLevel, unit.type);
        // With no jades the error is logged and the previous score and quality stay as they were,
        // but the names below are still set.
        if (hallowsUnit != null && hallowsUnit.soulJadeUnitList.Count > 0)
        {
            int colorScore = 0;
            for (int i = 0; i < hallowsUnit.soulJadeUnitList.Count; i++)
            {
                colorScore += GetHallowsColorScore(hallowsUnit.soulJadeUnitList[i].color);
            }
            unit.hallowsColorScore = colorScore;
            // Example: three jades scoring 10, 20 and 30 sum to 60, which CalHallowsColor places
            // within its configured thresholds.
            unit.quatily = CalHallowsColor(colorScore);
        }
        else
        {
            EDebug.LogError("圣器信息解析出错！！");
        }
        // EquipType values not listed leave the name, icon and description fields untouched.
        switch (unit.EquipType)
        {
            case HALLOWS_TYPE.HT_CLOTH:
                unit.hallowsName = jSCSQ6ImageCfg.name_yifu;
                unit.iconName = MakeIconName(jSCSQ6ImageCfg.yifu, unit.quatily);
                unit.des = jSCSQ6ImageCfg.yifu_des;
                unit.des2 = jSCSQ6ImageCfg.yifu_des2;
                unit.bigIconName = jSCSQ6ImageCfg.yifu_big;
                break;
            case HALLOWS_TYPE.HT_WEAPON:
                unit.hallowsName = jSCSQ6ImageCfg.name_wuqi;
                unit.iconName = MakeIconName(jSCSQ6ImageCfg.wuqi, unit.quatily);
                unit.des = jSCSQ6ImageCfg.wuqi_des;
                unit.des2 = jSCSQ6ImageCfg.wuqi_des2;
                unit.bigIconName = jSCSQ6ImageCfg.wuqi_big;
                break;
            case HALLOWS_TYPE.HT_BRACERS:
                unit.hallowsName = jSCSQ6ImageCfg.name_huxin;
                unit.iconName = MakeIconName(jSCSQ6ImageCfg.huxin, unit.quatily);
                unit.des = jSCSQ6ImageCfg.huxin_des;
                unit.des2 = jSCSQ6ImageCfg.huxin_des2;
                unit.bigIconName = jSCSQ6ImageCfg.huxin_big;
                break;
            case HALLOWS_TYPE.HT_ACCESSORIES:
                unit.hallowsName = jSCSQ6ImageCfg.name_shipin;
                unit.iconName = MakeIconName(jSCSQ6ImageCfg.shipin, unit.quatily);
                unit.des = jSCSQ6ImageCfg.shipin_des;
                unit.des2 = jSCSQ6ImageCfg.shipin_des2;
                unit.bigIconName = jSCSQ6ImageCfg.shipin_big;
                break;
            case HALLOWS_TYPE.HT_SHIELD:
                unit.hallowsName = jSCSQ6ImageCfg.name_dunpai;
                unit.iconName = MakeIconName(jSCSQ6ImageCfg.dunpai, unit.quatily);
                unit.des = jSCSQ6ImageCfg.dunpai_des;
                unit.des2 = jSCSQ6ImageCfg.dunpai_des2;
                unit.bigIconName = jSCSQ6ImageCfg.dunpai_big;
                break;
            case HALLOWS_TYPE.HT_SHOES:
                unit.hallowsName = jSCSQ6ImageCfg.name_xiezi;
                unit.iconName = MakeIconName(jSCSQ6ImageCfg.xiezi, unit.quatily);
                unit.des = jSCSQ6ImageCfg.xiezi_des;
                unit.des2 = jSCSQ6ImageCfg.xiezi_des2;
                unit.bigIconName = jSCSQ6ImageCfg.xiezi_big;
                break;
        }
    }

    private string MakeIconName(string baseName, PROP_QUATILY type)
    {
        string iconName = baseName;
        switch (type)
        {
            case PROP_QUATILY.Green:
                iconName += "";
                break;
            case PROP_QUATILY.Blue:
                iconName += "";
                break;
            case PROP_QUATILY.Violet:
                iconName += "";
                break;
            case PROP_QUATILY.Orange:
                iconName += "";
                break;
            case PROP_QUATILY.Red:
                iconName += "";
                break;
            case PROP_QUATILY.Colour:
                iconName += "";
                break;
        }
        return iconName;
    }

    /// <summary>
    /// Gives a jade its color by finding which band of the color table its initValue falls in,
    /// using the table column for its type, then builds its name and icon names from that color.
    /// Types outside 1 to 10 leave the jade unchanged, and an empty color table leaves its color as
    /// it was.
    /// </summary>
    public void CalSoulJadeOtherInfo(SoulJadeUnit soulJade)
    {
        uint type = soulJade.type;
        switch (type)
        {
            case 1u:
                for (int colorIndex = 0; colorIndex < _JSCSQ3LittleSoulColorCfgList.Count; colorIndex++)
                {
                    // Band rule: entry i matches when initValue is at least its threshold and
                    // below entry i+1's, and the loop stops there; the last entry has no upper
                    // bound and is taken once the loop reaches it. Example with attack thresholds
                    // 0, 50, 100: 70 matches entry 1, and 150 reaches the last entry.
                    if (colorIndex + 1 <= _JSCSQ3LittleSoulColorCfgList.Count - 1)
                    {
                        if (soulJade.initValue >= _JSCSQ3LittleSoulColorCfgList[colorIndex].attack && soulJade.initValue < _JSCSQ3LittleSoulColorCfgList[colorIndex + 1].attack)
                        {
                            soulJade.color = _JSCSQ3LittleSoulColorCfgList[colorIndex].color;
                            break;
                        }
                    }
                    else
                    {
                        soulJade.color = _JSCSQ3LittleSoulColorCfgList[colorIndex].color;
                    }
                }
                // The name is an optional prefix string when IsLight is true, then the type's UI
                // string, then a shared suffix string; the type strings are the same ones
                // GetNameByType returns.
                soulJade.soulJadeName = ((soulJade.IsLight ? JSUtil.FormatUIString(400101) : "") + JSUtil.FormatUIString(602) + JSUtil.FormatUIString(400078));
                // Icon names join a type stem with the color code, so each color code in the table
                // needs matching sprites for the type icon, its background and the small icon.
                soulJade.iconName = "Icon_yu-gongji_" + soulJade.color;
                soulJade.iconFaGuang = "Icon_yu-fb_gongji";
                soulJade.iconBackGround = "Icon_yu-" + soulJade.color + "_fb";
                soulJade.iconSmallName = "Icon_s-gongji_" + soulJade.color;
                break;
            // Types 2 to 10 repeat the type-1 steps, each with its own threshold column, UI string
            // and icon stem, and each column must rise through the color list in the same way.
            case 2u:
                for (int colorIndex = 0; colorIndex < _JSCSQ3LittleSoulColorCfgList.Count; colorIndex++)
                {
                    if (colorIndex + 1 <= _JSCSQ3LittleSoulColorCfgList.Count - 1)
                    {
                        if (soulJade.initValue >= _JSCSQ3LittleSoulColorCfgList[colorIndex].phy_def && soulJade.initValue < _JSCSQ3LittleSoulColorCfgList[colorIndex + 1].phy_def)
                        {
                            soulJade.color = _JSCSQ3LittleSoulColorCfgList[colorIndex].color;
                            break;
                        }
                    }
                    else
                    {
                        soulJade.color = _JSCSQ3LittleSoulColorCfgList[colorIndex].color;
                    }
                }
                soulJade.soulJadeName = ((soulJade.IsLight ? JSUtil.FormatUIString(400101) : "") + JSUtil.FormatUIString(832) + JSUtil.FormatUIString(400078));
                soulJade.iconName = "Icon_yu-wufang_" + soulJade.color;
                soulJade.iconFaGuang = "Icon_yu-fb_wufang";
                soulJade.iconBackGround = "Icon_yu-" + soulJade.color + "_fb";
                soulJade.iconSmallName = "Icon_s-wufang_" + soulJade.color;
                break;
            case 3u:
                for (int colorIndex = 0; colorIndex < _JSCSQ3LittleSoulColorCfgList.Count; colorIndex++)
                {
                    if (colorIndex + 1 <= _JSCSQ3LittleSoulColorCfgList.Count - 1)
                    {
                        if (soulJade.initValue >= _JSCSQ3LittleSoulColorCfgList[colorIndex].mag_def && soulJade.initValue < _JSCSQ3LittleSoulColorCfgList[colorIndex + 1].mag_def)
                        {
                            soulJade.color = _JSCSQ3LittleSoulColorCfgList[colorIndex].color;
                            break;
                        }
                    }
                    else
                    {
                        soulJade.color = _JSCSQ3LittleSoulColorCfgList[colorIndex].color;
                    }
                }
                soulJade.soulJadeName = ((soulJade.IsLight ? JSUtil.FormatUIString(400101) : "") + JSUtil.FormatUIString(833) + JSUtil.FormatUIString(400078));
                soulJade.iconName = "Icon_yu-fafang_" + soulJade.color;
                soulJade.iconFaGuang = "Icon_yu-fb_fafang";
                soulJade.iconBackGround = "Icon_yu-" + soulJade.color + "_fb";
                soulJade.iconSmallName = "Icon_s-fafang_" + soulJade.color;
                break;
            case 4u:
                for (int colorIndex = 0; colorIndex < _JSCSQ3LittleSoulColorCfgList.Count; colorIndex++)
                {
                    if (colorIndex + 1 <= _JSCSQ3LittleSoulColorCfgList.Count - 1)
                    {
                        if (soulJade.initValue >= _JSCSQ3LittleSoulColorCfgList[colorIndex].hp && soulJade.initValue < _JSCSQ3LittleSoulColorCfgList[colorIndex + 1].hp)
                        {
                            soulJade.color = _JSCSQ3LittleSoulColorCfgList[colorIndex].color;
                            break;
                        }
                    }
                    else
                    {
                        soulJade.color = _JSCSQ3LittleSoulColorCfgList[colorIndex].color;
                    }
                }
                soulJade.soulJadeName = ((soulJade.IsLight ? JSUtil.FormatUIString(400101) : "") + JSUtil.FormatUIString(830) + JSUtil.FormatUIString(400078));
                soulJade.iconName = "Icon_yu-shengming_" + soulJade.color;
                soulJade.iconFaGuang = "Icon_yu-fb_shengming";
                soulJade.iconBackGround = "Icon_yu-" + soulJade.color + "_fb";
                soulJade.iconSmallName = "Icon_s-shengming_" + soulJade.color;
                break;
            case 5u:
                for (int colorIndex = 0; colorIndex < _JSCSQ3LittleSoulColorCfgList.Count; colorIndex++)
                {
                    if (colorIndex + 1 <= _JSCSQ3LittleSoulColorCfgList.Count - 1)
                    {
                        if (soulJade.initValue >= _JSCSQ3LittleSoulColorCfgList[colorIndex].hitrate && soulJade.initValue < _JSCSQ3LittleSoulColorCfgList[colorIndex + 1].hitrate)
                        {
                            soulJade.color = _JSCSQ3LittleSoulColorCfgList[colorIndex].color;
                            break;
                        }
                    }
                    else
                    {
                        soulJade.color = _JSCSQ3LittleSoulColorCfgList[colorIndex].color;
                    }
                }
                soulJade.soulJadeName = ((soulJade.IsLight ? JSUtil.FormatUIString(400101) : "") + JSUtil.FormatUIString(609) + JSUtil.FormatUIString(400078));
                soulJade.iconName = "Icon_yu-mingzhong_" + soulJade.color;
                soulJade.iconFaGuang = "Icon_yu-fb_mingzhong";
                soulJade.iconBackGround = "Icon_yu-" + soulJade.color + "_fb";
                soulJade.iconSmallName = "Icon_s-mingzhong_" + soulJade.color;
                break;
            case 6u:
                for (int colorIndex = 0; colorIndex < _JSCSQ3LittleSoulColorCfgList.Count; colorIndex++)
                {
                    if (colorIndex + 1 <= _JSCSQ3LittleSoulColorCfgList.Count - 1)
                    {
                        if (soulJade.initValue >= _JSCSQ3LittleSoulColorCfgList[colorIndex].dodge && soulJade.initValue < _JSCSQ3LittleSoulColorCfgList[colorIndex + 1].dodge)
                        {
                            soulJade.color = _JSCSQ3LittleSoulColorCfgList[colorIndex].color;
                            break;
                        }
                    }
                    else
                    {
                        soulJade.color = _JSCSQ3LittleSoulColorCfgList[colorIndex].color;
                    }
                }
                soulJade.soulJadeName = ((soulJade.IsLight ? JSUtil.FormatUIString(400101) : "") + JSUtil.FormatUIString(608) + JSUtil.FormatUIString(400078));
                soulJade.iconName = "Icon_yu-shanbi_" + soulJade.color;
                soulJade.iconFaGuang = "Icon_yu-fb_shanbi";
                soulJade.iconBackGround = "Icon_yu-" + soulJade.color + "_fb";
                soulJade.iconSmallName = "Icon_s-shanbi_" + soulJade.color;
                break;
            case 7u:
                for (int colorIndex = 0; colorIndex < _JSCSQ3LittleSoulColorCfgList.Count; colorIndex++)
                {
                    if (colorIndex + 1 <= _JSCSQ3LittleSoulColorCfgList.Count - 1)
                    {
                        if (soulJade.initValue >= _JSCSQ3LittleSoulColorCfgList[colorIndex].destory && soulJade.initValue < _JSCSQ3LittleSoulColorCfgList[colorIndex + 1].destory)
                        {
                            soulJade.color = _JSCSQ3LittleSoulColorCfgList[colorIndex].color;
                            break;
                        }
                    }
                    else
                    {
                        soulJade.color = _JSCSQ3LittleSoulColorCfgList[colorIndex].color;
                    }
                }
                soulJade.soulJadeName = ((soulJade.IsLight ? JSUtil.FormatUIString(400101) : "") + JSUtil.FormatUIString(607) + JSUtil.FormatUIString(400078));
                soulJade.iconName = "Icon_yu-poji_" + soulJade.color;
                soulJade.iconFaGuang = "Icon_yu-fb_poji";
                soulJade.iconBackGround = "Icon_yu-" + soulJade.color + "_fb";
                soulJade.iconSmallName = "Icon_s-poji_" + soulJade.color;
                break;
            case 8u:
                for (int colorIndex = 0; colorIndex < _JSCSQ3LittleSoulColorCfgList.Count; colorIndex++)
                {
                    if (colorIndex + 1 <= _JSCSQ3LittleSoulColorCfgList.Count - 1)
                    {
                        if (soulJade.initValue >= _JSCSQ3LittleSoulColorCfgList[colorIndex].block && soulJade.initValue < _JSCSQ3LittleSoulColorCfgList[colorIndex + 1].block)
                        {
                            soulJade.color = _JSCSQ3LittleSoulColorCfgList[colorIndex].color;
                            break;
                        }
                    }
                    else
                    {
                        soulJade.color = _JSCSQ3LittleSoulColorCfgList[colorIndex].color;
                    }
                }
                soulJade.soulJadeName = ((soulJade.IsLight ? JSUtil.FormatUIString(400101) : "") + JSUtil.FormatUIString(606) + JSUtil.FormatUIString(400078));
                soulJade.iconName = "Icon_yu-gedang_" + soulJade.color;
                soulJade.iconFaGuang = "Icon_yu-fb_gedang";
                soulJade.iconBackGround = "Icon_yu-" + soulJade.color + "_fb";
                soulJade.iconSmallName = "Icon_s-gedang_" + soulJade.color;
                break;
            case 9u:
                for (int colorIndex = 0; colorIndex < _JSCSQ3LittleSoulColorCfgList.Count; colorIndex++)
                {
                    if (colorIndex + 1 <= _JSCSQ3LittleSoulColorCfgList.Count - 1)
                    {
                        if (soulJade.initValue >= _JSCSQ3LittleSoulColorCfgList[colorIndex].crit && soulJade.initValue < _JSCSQ3LittleSoulColorCfgList[colorIndex + 1].crit)
                        {
                            soulJade.color = _JSCSQ3LittleSoulColorCfgList[colorIndex].color;
                            break;
                        }
                    }
                    else
                    {
                        soulJade.color = _JSCSQ3LittleSoulColorCfgList[colorIndex].color;
                    }
                }
                soulJade.soulJadeName = ((soulJade.IsLight ? JSUtil.FormatUIString(400101) : "") + JSUtil.FormatUIString(604) + JSUtil.FormatUIString(400078));
                soulJade.iconName = "Icon_yu-baoji_" + soulJade.color;
                soulJade.iconFaGuang = "Icon_yu-fb_baoji";
                soulJade.iconBackGround = "Icon_yu-" + soulJade.color + "_fb";
                soulJade.iconSmallName = "Icon_s-baoji_" + soulJade.color;
                break;
            case 10u:
                for (int colorIndex = 0; colorIndex < _JSCSQ3LittleSoulColorCfgList.Count; colorIndex++)
                {
                    if (colorIndex + 1 <= _JSCSQ3LittleSoulColorCfgList.Count - 1)
                    {
                        if (soulJade.initValue >= _JSCSQ3LittleSoulColorCfgList[colorIndex].anticrit && soulJade.initValue < _JSCSQ3LittleSoulColorCfgList[colorIndex + 1].anticrit)
                        {
                            soulJade.color = _JSCSQ3LittleSoulColorCfgList[colorIndex].color;
                            break;
                        }
                    }
                    else
                    {
                        soulJade.color = _JSCSQ3LittleSoulColorCfgList[colorIndex].color;
                    }
                }
                soulJade.soulJadeName = ((soulJade.IsLight ? JSUtil.FormatUIString(400101) : "") + JSUtil.FormatUIString(605) + JSUtil.FormatUIString(400078));
                soulJade.iconName = "Icon_yu-jianren_" + soulJade.color;
                soulJade.iconFaGuang = "Icon_yu-fb_jianren";
                soulJade.iconBackGround = "Icon_yu-" + soulJade.color + "_fb";
                soulJade.iconSmallName = "Icon_s-jianren_" + soulJade.color;
                break;
        }
    }

    /// <summary>
    /// Maps jade types 1 to 10 to their UI strings; any other type gives an empty string.
    /// </summary>
    public string GetNameByType(uint type)
    {
        string result = string.Empty;
        switch (type)
        {
            case 1u:
                result = JSUtil.FormatUIString(602);
                break;
            case 2u:
                result = JSUtil.FormatUIString(832);
                break;
            case 3u:
                result = JSUtil.FormatUIString(833);
                break;
            case 4u:
                result = JSUtil.FormatUIString(830);
                break;
            case 5u:
                result = JSUtil.FormatUIString(609);
                break;
            case 6u:
                result = JSUtil.FormatUIString(608);
                break;
            case 7u:
                result = JSUtil.FormatUIString(607);
                break;
            case 8u:
                result = JSUtil.FormatUIString(606);
                break;
            case 9u:
                result = JSUtil.FormatUIString(604);
                break;
            case 10u:
                result = JSUtil.FormatUIString(605);
                break;
        }
        return result;
    }

    /// <summary>
    /// One line per attribute: name, colored value markup and a newline. After the second
    /// attribute's line a '|' is appended, so the text before the first '|' holds at most the first
    /// two attributes.
    /// </summary>
    public string GetEquipAttritudeValue(HallowsUnit unit)
    {
        string attributeText = string.Empty;
        for (int i = 0; i < unit.attributesList.Count; i++)
        {
            attributeText = attributeText + GetNameByType(unit.attributesList[i].type) + ":    [08FF00FF]" + unit.attributesList[i].value + "[-]\n";
            if (i == 1)
            {
                attributeText += "|";
            }
        }
        return attributeText;
    }

    /// <summary>
    /// Builds one column only: names when NeedName is true, otherwise values, each followed by a
    /// newline, so a names call and a values call on the same array give lines in the same order.
    /// </summary>
    public string GetEquipAttritudeValue(Response16387.SuccessData.Attributes[] attributesList, bool NeedName = false)
    {
        string attributeText = string.Empty;
        for (int i = 0; i < attributesList.Length; i++)
        {
            if (NeedName)
            {
                attributeText = attributeText + GetNameByType(attributesList[i].type) + "\n";
            }
            else
            {
                attributeText = attributeText + attributesList[i].value + "\n";
            }
        }
        return attributeText;
    }

    /// <summary>
    /// Same column builder for the stored attribute array.
    /// </summary>
    public string GetEquipAttritudeValue(HallowsUnit.Attributes[] attributesList, bool NeedName = false)
    {
        string attributeText = string.Empty;
        for (int i = 0; i < attributesList.Length; i++)
        {
            if (NeedName)
            {
                attributeText = attributeText + GetNameByType(attributesList[i].type) + "\n";
            }
            else
            {
                attributeText = attributeText + attributesList[i].value + "\n";
            }
        }
        return attributeText;
    }

    /// <summary>
    /// Decides whether the forging step can be taken now. At full level it is refused when
    /// largeSoulJadeLevel is 5 or the level has reached player level + 10; when the cap comes from
    /// the SQ14 max_lv it also needs the SQ8 row's scroll_bool set to 1, a large soul jade level
    /// below 5 and an owned scroll. Then every listed item must be owned in the required count and
    /// copper must cover consumGoldNum.
    /// </summary>
    public bool IsAllowForing(HallowsUnit unit)
    {
        if (unit == null)
        {
            return false;
        }
        // Example: player level 30 and a max_lv of 50 give a full level of 40, so a level-40 item
        // goes through the full-level checks below.
        if ((long)(ulong)unit.hallowsRewardUnit.Level == HallowsFullLevel(unit.hallowsID) && unit.hallowsRewardUnit.largeSoulJadeLevel == 5)
        {
            return false;
        }
        if ((long)(ulong)unit.hallowsRewardUnit.Level == HallowsFullLevel(unit.hallowsID))
        {
            // A Level equal to player level + 10 means the cap came from the player level, and the
            // check returns false whatever scrolls are owned.
            if (unit.hallowsRewardUnit.Level >= ALDAREX.GameDataMgr.playerData.Level + 10)
            {
                return false;
            }
            if ((long)(ulong)unit.hallowsRewardUnit.Level == CfgMgr.Instance.GetSQ14MaxLvCfg((int)(unit.hallowsRewardUnit.largeSoulJadeLevel + 1)).max_lv)
            {
                int scrollID = 0;
                if (CfgMgr.Instance.GetSQ8HammeringCfg((int)unit.hallowsRewardUnit.Level).scroll_bool != 1 || unit.hallowsRewardUnit.largeSoulJadeLevel >= 5 || !IsAllowUseEnhancedScroll(unit.hallowsRewardUnit.largeSoulJadeLevel, out scrollID))
                {
                    return false;
                }
            }
        }
        // This call also overwrites consumGoldNum, needStoneNum and per_stone_rate, and the copper
        // check below reads the new value; at full level every count and the copper cost are zero,
        // so only the checks above can refuse.
        List<HallowsConsumUnit> hallowsConsumList = GetHallowsConsumList(unit.hallowsRewardUnit.Level, (long)(ulong)unit.hallowsRewardUnit.Level == HallowsFullLevel(unit.hallowsID));
        for (int i = 0; i < hallowsConsumList.Count; i++)
        {
            // An owned item must cover the count; an item not owned passes only when its count is
            // 0.
            if (ALDAREX.GameDataMgr.propData.GetPropUnit((uint)hallowsConsumList[i].id) != null)
            {
                if ((long)(ulong)ALDAREX.GameDataMgr.propData.GetPropUnit((uint)hallowsConsumList[i].id).num < hallowsConsumList[i].num)
                {
                    return false;
                }
            }
            else if (hallowsConsumList[i].num != 0)
            {
                return false;
            }
        }
        if (ALDAREX.GameDataMgr.playerData.Copper < consumGoldNum)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Orders hallowsList in place: items worn by a hero (equipToHeroID not 0) come before free
    /// ones, and inside each group items are compared on largeSoulJadeLevel, then quality, then
    /// Level, then hallowsID, each with JSUtil.CompareTo negated so the order is the reverse of
    /// that compare.
    /// </summary>
    public void HallowsSort()
    {
        if (hallowsList == null)
        {
            return;
        }
        hallowsList.Sort(delegate (HallowsUnit a, HallowsUnit b)
        {
            // A worn a against a free b returns -1 at once; two worn items fall through to the key
            // chain.
            if (a.hallowsRewardUnit.equipToHeroID != 0)
            {
                if (b.hallowsRewardUnit.equipToHeroID == 0)
                {
                    return -1;
                }
                int wornJadeLevelOrder = -JSUtil.CompareTo((int)a.hallowsRewardUnit.largeSoulJadeLevel, (int)b.hallowsRewardUnit.largeSoulJadeLevel);
                if (wornJadeLevelOrder == 0)
                {
                    int wornQualityOrder = -JSUtil.CompareTo((int)a.hallowsRewardUnit.quatily, (int)b.hallowsRewardUnit.quatily);
                    if (wornQualityOrder == 0)
                    {
                        int wornLevelOrder = -JSUtil.CompareTo((int)a.hallowsRewardUnit.Level, (int)b.hallowsRewardUnit.Level);
                        if (wornLevelOrder == 0)
                        {
                            return -JSUtil.CompareTo(a.hallowsID, b.hallowsID);
                        }
                        return wornLevelOrder;
                    }
                    return wornQualityOrder;
                }
                return wornJadeLevelOrder;
            }
            // Here a is free, so a worn b goes first.
            if (b.hallowsRewardUnit.equipToHeroID != 0)
            {
                return 1;
            }
            // Free items use the same key chain as worn ones.
            int freeJadeLevelOrder = -JSUtil.CompareTo((int)a.hallowsRewardUnit.largeSoulJadeLevel, (int)b.hallowsRewardUnit.largeSoulJadeLevel);
            if (freeJadeLevelOrder == 0)
            {
                int freeQualityOrder = -JSUtil.CompareTo((int)a.hallowsRewardUnit.quatily, (int)b.hallowsRewardUnit.quatily);
                if (freeQualityOrder == 0)
                {
                    int freeLevelOrder = -JSUtil.CompareTo((int)a.hallowsRewardUnit.Level, (int)b.hallowsRewardUnit.Level);
                    if (freeLevelOrder == 0)
                    {
                        return -JSUtil.CompareTo(a.hallowsID, b.hallowsID);
                    }
                    return freeLevelOrder;
                }
                return freeQualityOrder;
            }
            return freeJadeLevelOrder;
        });
    }

    /// <summary>
    /// Fills hallowsSelectList for one slot type: state 1 entries go to the worn group, state 0
    /// entries to the unworn group, and other states are left out. Each group is padded with a null
    /// to an even count, and the unworn group comes first, followed by the worn group only when
    /// isShowPutHallows is true.
    /// </summary>
    public void HallowsSelectSort(HALLOWS_TYPE type, bool isShowPutHallows = true)
    {
        if (hallowsList == null)
        {
            return;
        }
        hallowsSelectList.Clear();
        List<HallowsUnit> unwornList = new List<HallowsUnit>();
        List<HallowsUnit> wornList = new List<HallowsUnit>();
        for (int i = 0; i < hallowsList.Count; i++)
        {
            if (hallowsList[i].hallowsRewardUnit.state == 1 && hallowsList[i].hallowsRewardUnit.EquipType == type)
            {
                wornList.Add(hallowsList[i]);
            }
            else if (hallowsList[i].hallowsRewardUnit.state == 0 && hallowsList[i].hallowsRewardUnit.EquipType == type)
            {
                unwornList.Add(hallowsList[i]);
            }
        }
        // Example: 3 unworn and 2 worn give [u, u, u, null, w, w] and NotWearEndIndex 4; readers
        // of hallowsSelectList must skip the null entries.
        if (unwornList.Count % 2 != 0)
        {
            unwornList.Add(null);
        }
        if (wornList.Count % 2 != 0)
        {
            wornList.Add(null);
        }
        if (isShowPutHallows)
        {
            hallowsSelectList.AddRange(unwornList);
            hallowsSelectList.AddRange(wornList);
        }
        else
        {
            hallowsSelectList.AddRange(unwornList);
        }
        // Set even when the worn group is left out, in which case it equals the list length.
        NotWearEndIndex = unwornList.Count;
    }

    /// <summary>
    /// Picks the strongest free item of the slot type and returns its ID when the hero's slot is
    /// empty or when it beats the worn item; null means nothing free or nothing better.
    /// </summary>
    public string OneChangeWearHallows(HALLOWS_TYPE EquipType, HeroUnit hero)
    {
        List<HallowsUnit> freeOfType = new List<HallowsUnit>();
        for (int i = 0; i < hallowsList.Count; i++)
        {
            if (hallowsList[i].hallowsRewardUnit.EquipType == EquipType && hallowsList[i].hallowsRewardUnit.equipToHeroID == 0)
            {
                freeOfType.Add(hallowsList[i]);
            }
        }
        if (freeOfType.Count == 0)
        {
            return null;
        }
        // Sorts strongest first by the same three keys used below, so freeOfType[0] is the only
        // candidate that needs comparing with the worn item.
        freeOfType.Sort(delegate (HallowsUnit a, HallowsUnit b)
        {
            int jadeLevelOrder = -JSUtil.CompareTo((int)a.hallowsRewardUnit.largeSoulJadeLevel, (int)b.hallowsRewardUnit.largeSoulJadeLevel);
            if (jadeLevelOrder == 0)
            {
                int qualityOrder = -JSUtil.CompareTo((int)a.hallowsRewardUnit.quatily, (int)b.hallowsRewardUnit.quatily);
                if (qualityOrder == 0)
                {
                    return -JSUtil.CompareTo((int)a.hallowsRewardUnit.Level, (int)b.hallowsRewardUnit.Level);
                }
                return qualityOrder;
            }
            return jadeLevelOrder;
        });
        // hero.wearHallowsList is indexed by the HALLOWS_TYPE value, and a worn ID must name an
        // item in hallowsList for the lookup below.
        string wornID = (hero.wearHallowsList[(int)EquipType] == null) ? "" : hero.wearHallowsList[(int)EquipType].hallowsID;
        if (string.IsNullOrEmpty(wornID))
        {
            // An empty slot takes the strongest free item with no comparison.
            return freeOfType[0].hallowsID;
        }
        HallowsUnit hallowsUnit = GetHallowsUnit(wornID);
        // Only a result of exactly 1 from JSUtil.CompareTo counts as better, and ties on all three
        // keys return null, so equal items are never swapped. Example: both at jade level 2 with
        // the same quality, free at Level 30 and worn at 28, give levelVsWorn 1 and return the
        // free ID.
        int jadeLevelVsWorn = JSUtil.CompareTo((int)freeOfType[0].hallowsRewardUnit.largeSoulJadeLevel, (int)hallowsUnit.hallowsRewardUnit.largeSoulJadeLevel);
        if (jadeLevelVsWorn == 0)
        {
            int qualityVsWorn = JSUtil.CompareTo((int)freeOfType[0].hallowsRewardUnit.quatily, (int)hallowsUnit.hallowsRewardUnit.quatily);
            if (qualityVsWorn == 0)
            {
                int levelVsWorn = JSUtil.CompareTo((int)freeOfType[0].hallowsRewardUnit.Level, (int)hallowsUnit.hallowsRewardUnit.Level);
                if (levelVsWorn == 0)
                {
                    return null;
                }
                if (levelVsWorn != 1)
                {
                    return null;
                }
                return freeOfType[0].hallowsID;
            }
            if (qualityVsWorn != 1)
            {
                return null;
            }
            return freeOfType[0].hallowsID;
        }
        if (jadeLevelVsWorn != 1)
        {
            return null;
        }
        return freeOfType[0].hallowsID;
    }

    /// <summary>
    /// Returns free items in reverse of hallowsList order; after HallowsSort the free items sit at
    /// the end strongest first, so this list starts with the weakest.
    /// </summary>
    public List<HallowsUnit> GetHallowsRecoveryList()
    {
        List<HallowsUnit> freeList = new List<HallowsUnit>();
        for (int i = 0; i < hallowsList.Count; i++)
        {
            if (hallowsList[i].hallowsRewardUnit.equipToHeroID == 0)
            {
                freeList.Add(hallowsList[i]);
            }
        }
        freeList.Reverse();
        return freeList;
    }

    /// <summary>
    /// Takes at most the first five free items from GetHallowsRecoveryList. With IsLimite set,
    /// items above Violet quality are dropped from those five without being replaced, so fewer IDs
    /// may come back: seven free items with two strong ones among the first five give three IDs.
    /// </summary>
    public string[] GetAllHallowsRecoveryList(bool IsLimite = false)
    {
        List<HallowsUnit> hallowsRecoveryList = GetHallowsRecoveryList();
        int candidateCount = Mathf.Min(hallowsRecoveryList.Count, 5);
        string[] candidateIDs = new string[candidateCount];
        for (int i = 0; i < candidateIDs.Length; i++)
        {
            if (!IsLimite)
            {
                candidateIDs[i] = hallowsRecoveryList[i].hallowsID;
            }
            else if (hallowsRecoveryList[i].hallowsRewardUnit.quatily > PROP_QUATILY.Violet)
            {
                candidateIDs[i] = null;
            }
            else
            {
                candidateIDs[i] = hallowsRecoveryList[i].hallowsID;
            }
        }
        List<string> recoveryIDs = new List<string>();
        for (int j = 0; j < candidateIDs.Length; j++)
        {
            if (!string.IsNullOrEmpty(candidateIDs[j]))
            {
                recoveryIDs.Add(candidateIDs[j]);
            }
        }
        return recoveryIDs.ToArray();
    }

    /// <summary>
    /// True when any ID in the recovery selection names an item of Violet quality or above; each
    /// non-empty ID must exist in hallowsList.
    /// </summary>
    public bool IsHaveHighQualityHallows()
    {
        string[] curSelectHallowsList = ALDAREX.GameDataMgr.recoveryData.CurSelectHallowsList;
        for (int i = 0; i < curSelectHallowsList.Length; i++)
        {
            if (!string.IsNullOrEmpty(curSelectHallowsList[i]) && GetHallowsUnit(curSelectHallowsList[i]).hallowsRewardUnit.quatily >= PROP_QUATILY.Violet)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Works out the hero's current and next forging set tier, writes their attribute texts to the
    /// two labels and returns {current tier forging level, next tier forging level}, with 0 when no
    /// tier is current. A missing hero or fewer than six worn items give tier 0 as next, with its
    /// attributes shown at value 0 as the current text.
    /// </summary>
    public uint[] HallowsSuit(UILabel currentTierLabel, UILabel nextTierLabel, uint curHeroID)
    {
        List<HallowsUnit> wornList = new List<HallowsUnit>();
        uint heroID = curHeroID;
        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        if (heroUnit == null)
        {
            currentTierLabel.text = GetSuitValue(_JSCSQ9SuitCfg[0], 0);
            nextTierLabel.text = GetSuitValue(_JSCSQ9SuitCfg[0], 1);
            return new uint[]
            {
                0u,
                (uint)_JSCSQ9SuitCfg[0].duanzaolv
            };
        }
        // Only filled slots count toward the set.
        for (int i = 0; i < heroUnit.wearHallowsList.Length; i++)
        {
            if (heroUnit.wearHallowsList[i] != null)
            {
                wornList.Add(heroUnit.wearHallowsList[i]);
            }
        }
        JSCSQ9SuitCfg currentSuitCfg = null;
        JSCSQ9SuitCfg nextSuitCfg = null;
        if (wornList.Count < 6)
        {
            currentSuitCfg = null;
            nextSuitCfg = _JSCSQ9SuitCfg[0];
            currentTierLabel.text = GetSuitValue(nextSuitCfg, 0);
            nextTierLabel.text = GetSuitValue(nextSuitCfg, 1);
            return new uint[]
            {
                0u,
                (uint)_JSCSQ9SuitCfg[0].duanzaolv
            };
        }
        // reachedCount counts the worn items that reach tier j's forging level. The first tier not met by
        // all six decides the result: the previous tier is current and tier j is next. If every
        // tier is met, the last tier is both current and next.
        int reachedCount = 0;
        // Example with tiers at 10, 20 and 30 and worn levels 22, 25, 40, 20, 21 and 31: tiers 0
        // and 1 are met by all, tier 2 is not, so the result is {20, 30}.
        for (int j = 0; j < _JSCSQ9SuitCfg.Count; j++)
        {
            for (int k = 0; k < wornList.Count; k++)
            {
                if ((long)(ulong)wornList[k].hallowsRewardUnit.Level >= _JSCSQ9SuitCfg[j].duanzaolv)
                {
                    reachedCount++;
                }
            }
            if (reachedCount == wornList.Count)
            {
                if (j == _JSCSQ9SuitCfg.Count - 1)
                {
                    currentSuitCfg = _JSCSQ9SuitCfg[j];
                    nextSuitCfg = null;
                    // At the top tier the current label shows its values and the next label is
                    // left empty.
                    currentTierLabel.text = GetSuitValue(currentSuitCfg, 1);
                    nextTierLabel.text = "";
                    return new uint[]
                    {
                        (uint)currentSuitCfg.duanzaolv,
                        (uint)currentSuitCfg.duanzaolv
                    };
                }
            }
            else
            {
                if (j == 0)
                {
                    currentSuitCfg = null;
                    nextSuitCfg = _JSCSQ9SuitCfg[j];
                    currentTierLabel.text = GetSuitValue(nextSuitCfg, 0);
                    nextTierLabel.text = GetSuitValue(nextSuitCfg, 1);
                    return new uint[]
                    {
                        0u,
                        (uint)nextSuitCfg.duanzaolv
                    };
                }
                currentSuitCfg = _JSCSQ9SuitCfg[j - 1];
                nextSuitCfg = _JSCSQ9SuitCfg[j];
                currentTierLabel.text = GetSuitValue(currentSuitCfg, 1);
                nextTierLabel.text = GetSuitValue(nextSuitCfg, 1);
                return new uint[]
                {
                    (uint)currentSuitCfg.duanzaolv,
                    (uint)nextSuitCfg.duanzaolv
                };
            }
            // Reset before the next tier, since reachedCount holds the count for one tier only.
            reachedCount = 0;
        }
        return new uint[]
        {
            0u,
            (uint)_JSCSQ9SuitCfg[0].duanzaolv
        };
    }

    /// <summary>
    /// Builds four 'name-value' pairs from the suit row, with 0 as every value when setvalue is 0
    /// and the shuzhi fields otherwise, trims from the end to cfg.num pairs, then writes each pair
    /// as the attribute name, a colon and the value on its own line, the last without a newline.
    /// </summary>
    private string GetSuitValue(JSCSQ9SuitCfg cfg, int setvalue)
    {
        string suitText = string.Empty;
        List<string> pairs;
        if (setvalue == 0)
        {
            pairs = new List<string>
        {
            cfg.prop_name1 + "-" + setvalue,
            cfg.prop_name2 + "-" + setvalue,
            cfg.prop_name3 + "-" + setvalue,
            cfg.prop_name4 + "-" + setvalue
        };
        }
        else
        {
            pairs = new List<string>
        {
            cfg.prop_name1 + "-" + cfg.shuzhi1,
            cfg.prop_name2 + "-" + cfg.shuzhi2,
            cfg.prop_name3 + "-" + cfg.shuzhi3,
            cfg.prop_name4 + "-" + cfg.shuzhi4
        };
        }
        // cfg.num is expected to be between 0 and 4, the number of pairs built above.
        while (pairs.Count != cfg.num)
        {
            if (pairs.Count > 0)
            {
                pairs.RemoveAt(pairs.Count - 1);
            }
        }
        for (int i = 0; i < pairs.Count; i++)
        {
            string[] pairParts = pairs[i].Split(new char[1]
            {
            '-'
            });
            // A name or value containing '-' splits into more than two parts, and that pair is
            // left out of the text.
            if (pairParts.Length == 2)
            {
                if (i == pairs.Count - 1)
                {
                    suitText = suitText + JSUtil.GetAttributeName(pairParts[0]) + ":    " + pairParts[1];
                }
                else
                {
                    suitText = suitText + JSUtil.GetAttributeName(pairParts[0]) + ":    " + pairParts[1] + "\n";
                }
            }
        }
        return suitText;
    }

    /// <summary>
    /// Lists what recovering the given hallows returns: box pieces from each item's box config,
    /// plus the copper and upgrade items spent forging them to their levels, both scaled by the
    /// ratio in config entry 1300. Entries sharing an item ID are merged. The input list is sorted
    /// in place by Level, highest first, and must not be empty.
    /// </summary>
    public List<PropUnit> RecoveryHallowsPreview(List<HallowsUnit> hallows)
    {
        List<PropUnit> previewList = new List<PropUnit>();
        Dictionary<int, int> upgradeItemNums = new Dictionary<int, int>();
        Dictionary<int, int> pieceNums = new Dictionary<int, int>();
        hallows.Sort((HallowsUnit a, HallowsUnit b) => -JSUtil.CompareTo(a.hallowsRewardUnit.Level, b.hallowsRewardUnit.Level));
        for (int i = 0; i < hallows.Count; i++)
        {
            // SQ_box_pieces is read as 'pieceID,count'; text with fewer than two fields adds
            // nothing, and non-numeric fields make int.Parse throw.
            string sQ_box_pieces = CfgMgr.Instance.GetItemCfg((int)hallows[i].hallowsRewardUnit.boxID).SQ_box_pieces;
            string[] pieceFields = sQ_box_pieces.Split(new char[1]
            {
            ','
            });
            if (pieceFields.Length >= 2)
            {
                int key = int.Parse(pieceFields[0]);
                if (pieceNums.ContainsKey(key))
                {
                    pieceNums[key] += int.Parse(pieceFields[1]);
                }
                else
                {
                    pieceNums[key] = int.Parse(pieceFields[1]);
                }
            }
        }
        List<int> pieceIds = new List<int>(pieceNums.Keys);
        for (int j = 0; j < pieceIds.Count; j++)
        {
            PropUnit pieceUnit = new PropUnit();
            pieceUnit.id = (uint)pieceIds[j];
            pieceUnit.num = (uint)pieceNums[pieceIds[j]];
            // Piece totals of zero are not listed.
            if (pieceUnit.num != 0)
            {
                previewList.Add(pieceUnit);
            }
        }
        PropUnit copperUnit = new PropUnit();
        copperUnit.id = ItemData.COPPERID;
        int itemsAboveLevel = 0;
        // A top level of 0 means no forging step was paid, so only the pieces are returned.
        if ((int)(hallows[0].hallowsRewardUnit.Level - 1) < 0)
        {
            return previewList;
        }
        // Walks down from the step below the highest level. itemsAboveLevel is never reset, so at
        // each level it counts every item whose Level is above it, which is how many items paid
        // that step. Example: levels 3 and 1 give counts 1, 1 and 2 at levels 2, 1 and 0, so
        // copper is coin(2) + coin(1) + 2 × coin(0).
        for (int level = (int)hallows[0].hallowsRewardUnit.Level - 1; level >= 0; level--)
        {
            for (int k = 0; k < hallows.Count; k++)
            {
                // An item at Level 0 makes Level - 1 wrap to a huge value that never matches, so
                // it adds nothing.
                if (hallows[k].hallowsRewardUnit.Level - 1 >= 0 && (long)(ulong)(hallows[k].hallowsRewardUnit.Level - 1) == level)
                {
                    itemsAboveLevel++;
                }
            }
            // Adds that step's coin cost once per paying item; the four item costs below are added
            // the same way.
            copperUnit.num += (uint)(CfgMgr.Instance.GetSQ8HammeringCfg(level).coin * itemsAboveLevel);
            if (upgradeItemNums.ContainsKey(CfgMgr.Instance.GetSQ8HammeringCfg(level).item1))
            {
                upgradeItemNums[CfgMgr.Instance.GetSQ8HammeringCfg(level).item1] += CfgMgr.Instance.GetSQ8HammeringCfg(level).num1 * itemsAboveLevel;
            }
            else
            {
                upgradeItemNums[CfgMgr.Instance.GetSQ8HammeringCfg(level).item1] = CfgMgr.Instance.GetSQ8HammeringCfg(level).num1 * itemsAboveLevel;
            }
            if (upgradeItemNums.ContainsKey(CfgMgr.Instance.GetSQ8HammeringCfg(level).item2))
            {
                upgradeItemNums[CfgMgr.Instance.GetSQ8HammeringCfg(level).item2] += CfgMgr.Instance.GetSQ8HammeringCfg(level).num2 * itemsAboveLevel;
            }
            else
            {
                upgradeItemNums[CfgMgr.Instance.GetSQ8HammeringCfg(level).item2] = CfgMgr.Instance.GetSQ8HammeringCfg(level).num2 * itemsAboveLevel;
            }
            if (upgradeItemNums.ContainsKey(CfgMgr.Instance.GetSQ8HammeringCfg(level).item3))
            {
                upgradeItemNums[CfgMgr.Instance.GetSQ8HammeringCfg(level).item3] += CfgMgr.Instance.GetSQ8HammeringCfg(level).num3 * itemsAboveLevel;
            }
            else
            {
                upgradeItemNums[CfgMgr.Instance.GetSQ8HammeringCfg(level).item3] = CfgMgr.Instance.GetSQ8HammeringCfg(level).num3 * itemsAboveLevel;
            }
            if (upgradeItemNums.ContainsKey(CfgMgr.Instance.GetSQ8HammeringCfg(level).item4))
            {
                upgradeItemNums[CfgMgr.Instance.GetSQ8HammeringCfg(level).item4] += CfgMgr.Instance.GetSQ8HammeringCfg(level).num4 * itemsAboveLevel;
            }
            else
            {
                upgradeItemNums[CfgMgr.Instance.GetSQ8HammeringCfg(level).item4] = CfgMgr.Instance.GetSQ8HammeringCfg(level).num4 * itemsAboveLevel;
            }
        }
        // The ratio is parsed culture-independently and the product is cut to a whole number: 1000
        // copper at 0.5 gives 500, and 7 items at 0.5 give 3.
        copperUnit.num = (uint)(copperUnit.num * float.Parse(CfgMgr.Instance.GetAllConfigCfg(1300).string_value, System.Globalization.CultureInfo.InvariantCulture));
        if (copperUnit.num != 0)
        {
            previewList.Add(copperUnit);
        }
        List<int> upgradeItemIds = new List<int>(upgradeItemNums.Keys);
        for (int l = 0; l < upgradeItemIds.Count; l++)
        {
            // Item ID 0 marks an unused cost slot and is skipped.
            if (upgradeItemIds[l] != 0)
            {
                PropUnit reward = new PropUnit();
                reward.id = (uint)upgradeItemIds[l];
                reward.num = (uint)(upgradeItemNums[upgradeItemIds[l]] * float.Parse(CfgMgr.Instance.GetAllConfigCfg(1300).string_value, System.Globalization.CultureInfo.InvariantCulture));
                if (reward.num != 0)
                {
                    // An upgrade item whose ID is already listed, for example as a box piece or as
                    // copper, is added into that entry instead of being listed twice.
                    PropUnit listedUnit = previewList.Find((PropUnit value) => value.id == reward.id);
                    if (listedUnit != null)
                    {
                        listedUnit.num += reward.num;
                    }
                    else
                    {
                        previewList.Add(reward);
                    }
                }
            }
        }
        return previewList;
    }

    /// <summary>
    /// With the slot empty, any free item of the type counts; with it filled, only a free item that
    /// OneChangeWearHallows judges better counts.
    /// </summary>
    public bool IsHaveHallowsOrBestOne(HALLOWS_TYPE type, HeroUnit curhero)
    {
        HallowsUnit wornUnit = curhero.wearHallowsList[(int)type];
        if (wornUnit == null)
        {
            HallowsUnit freeUnit = hallowsList.Find((HallowsUnit value) => value.hallowsRewardUnit.equipToHeroID == 0 && value.hallowsRewardUnit.EquipType == type);
            if (freeUnit != null)
            {
                return true;
            }
            return false;
        }
        string bestID = OneChangeWearHallows(type, curhero);
        return !string.IsNullOrEmpty(bestID);
    }

    /// <summary>
    /// True when any hero in the fighting lineup has a slot that can be forged or improved; entries
    /// with heroID 0 are skipped, and every other ID must resolve to a hero.
    /// </summary>
    public bool IsCanChangeOrForingHallowsAll()
    {
        if (ALDAREX.GameDataMgr.playerData.Fighting == null)
        {
            return false;
        }
        for (int i = 0; i < ALDAREX.GameDataMgr.playerData.Fighting.Length; i++)
        {
            if (ALDAREX.GameDataMgr.playerData.Fighting[i].heroID > 0)
            {
                HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)ALDAREX.GameDataMgr.playerData.Fighting[i].heroID);
                if (IsCanChangeOrForingHallowsOne(hero))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Checks each slot index, read as a HALLOWS_TYPE value: a worn item that IsAllowForing
    /// accepts, or a free item that fills or beats the slot, returns true. Through IsAllowForing
    /// this check also rewrites the shared cost fields.
    /// </summary>
    public bool IsCanChangeOrForingHallowsOne(HeroUnit hero)
    {
        // hero.wearHallows holds IDs and hero.wearHallowsList holds units for the same slots; the
        // latter is what IsHaveHallowsOrBestOne reads.
        for (int i = 0; i < hero.wearHallows.Length; i++)
        {
            if (!string.IsNullOrEmpty(hero.wearHallows[i]))
            {
                bool canForge = false;
                canForge = IsAllowForing(GetHallowsUnit(hero.wearHallows[i]));
                if (canForge)
                {
                    return true;
                }
            }
            if (IsHaveHallowsOrBestOne((HALLOWS_TYPE)i, hero))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Scales a raw jade value by the correction coefficient for its type, from the correction row
    /// at the hallows type's list position. Types 1 to 4 are rounded with 0 digits, types 5 to 10
    /// with digits, and other types give 0. Example: type 4, value 120.4 and an hp coefficient of
    /// 1.5 give 180.6 before rounding with 0 digits.
    /// </summary>
    public float CalFinalByCorrect(HALLOWS_TYPE hallowsType, uint type, float currentValue, int digits = 1)
    {
        JSCSQ7CorrectKCfg jSCSQ7CorrectKCfg = _JSCSQ7CorrectKCfg[(int)hallowsType];
        float result = 0f;
        switch (type)
        {
            case 1u:
                result = JSUtil.MathRound(currentValue * jSCSQ7CorrectKCfg.attack, 0);
                break;
            case 2u:
                result = JSUtil.MathRound(currentValue * jSCSQ7CorrectKCfg.phy_def, 0);
                break;
            case 3u:
                result = JSUtil.MathRound(currentValue * jSCSQ7CorrectKCfg.mag_def, 0);
                break;
            case 4u:
                result = JSUtil.MathRound(currentValue * jSCSQ7CorrectKCfg.hp, 0);
                break;
            case 5u:
                result = JSUtil.MathRound(currentValue * jSCSQ7CorrectKCfg.hitrate, digits);
                break;
            case 6u:
                result = JSUtil.MathRound(currentValue * jSCSQ7CorrectKCfg.dodge, digits);
                break;
            case 7u:
                result = JSUtil.MathRound(currentValue * jSCSQ7CorrectKCfg.destory, digits);
                break;
            case 8u:
                result = JSUtil.MathRound(currentValue * jSCSQ7CorrectKCfg.block, digits);
                break;
            case 9u:
                result = JSUtil.MathRound(currentValue * jSCSQ7CorrectKCfg.crit, digits);
                break;
            case 10u:
                result = JSUtil.MathRound(currentValue * jSCSQ7CorrectKCfg.anticrit, digits);
                break;
        }
        return result;
    }

    /// <summary>
    /// Reads the configured 'min~max' text for the jade type and returns both ends passed through
    /// CalFinalByCorrect, joined by '~'. Example: '10~20' with a coefficient of 1.5 for type 1
    /// gives '15~30'. An unknown type leaves the text empty, which splits into one part, logs an
    /// error and returns null.
    /// </summary>
    public string GetSlimRangeValueByType(HALLOWS_TYPE hallowsType, uint SoulJadeType)
    {
        string rangeText = string.Empty;
        switch (SoulJadeType)
        {
            case 1u:
                rangeText = CfgMgr.Instance.GetAllConfigCfg(1515).string_value;
                break;
            case 2u:
                rangeText = CfgMgr.Instance.GetAllConfigCfg(1516).string_value;
                break;
            case 3u:
                rangeText = CfgMgr.Instance.GetAllConfigCfg(1535).string_value;
                break;
            case 4u:
                rangeText = CfgMgr.Instance.GetAllConfigCfg(1517).string_value;
                break;
            case 5u:
                rangeText = CfgMgr.Instance.GetAllConfigCfg(1522).string_value;
                break;
            case 6u:
                rangeText = CfgMgr.Instance.GetAllConfigCfg(1523).string_value;
                break;
            case 7u:
                rangeText = CfgMgr.Instance.GetAllConfigCfg(1518).string_value;
                break;
            case 8u:
                rangeText = CfgMgr.Instance.GetAllConfigCfg(1519).string_value;
                break;
            case 9u:
                rangeText = CfgMgr.Instance.GetAllConfigCfg(1520).string_value;
                break;
            case 10u:
                rangeText = CfgMgr.Instance.GetAllConfigCfg(1521).string_value;
                break;
        }
        string[] rangeTexts = rangeText.Split(new char[1]
        {
            '~'
        });
        if (rangeTexts == null || rangeTexts.Length != 2)
        {
            EDebug.LogError("Allconfig有误！");
            return null;
        }
        float[] rangeValues = new float[2];
        rangeValues[0] = float.Parse(rangeTexts[0], System.Globalization.CultureInfo.InvariantCulture);
        rangeValues[1] = float.Parse(rangeTexts[1], System.Globalization.CultureInfo.InvariantCulture);
        rangeText = CalFinalByCorrect(hallowsType, SoulJadeType, rangeValues[0]) + "~" + CalFinalByCorrect(hallowsType, SoulJadeType, rangeValues[1]);
        return rangeText;
    }

    /// <summary>
    /// Fills three label columns for the current hallows after a re-roll: name and old value on the
    /// left, new value in the center, and the size of the change on the right, green for a rise or
    /// no change and red for a drop, with an arrow sprite per line. soulJadeSlimOldCacheValue must
    /// hold every jade type of the item, and spList needs one sprite per jade.
    /// </summary>
    public void SetHallowSlimValueChangeStr(UILabel leftTxt, UILabel centerTxt, UILabel rightTxt, List<UISprite> spList)
    {
        SlimValueChangeStr = string.Empty;
        leftTxt.text = "";
        centerTxt.text = "";
        rightTxt.text = "";
        HallowsUnit hallows = GetHallowsUnit(currentHallowsID);
        List<float> valueChanges = new List<float>();
        for (int i = 0; i < hallows.soulJadeUnitList.Count; i++)
        {
            float newValue = CalFinalByCorrect(hallows.hallowsRewardUnit.EquipType, hallows.soulJadeUnitList[i].type, hallows.soulJadeUnitList[i].initValue);
            centerTxt.text += EString.EFormat("[00FF00FF]{0}[-]{1}", new object[2]
            {
                newValue,
                (i == hallows.soulJadeUnitList.Count - 1) ? "" : "\n"
            });
            PolishAttList polishAttList = soulJadeSlimOldCacheValue.Find((PolishAttList value) => value.type == hallows.soulJadeUnitList[i].type);
            // A missing cached type logs an error and stops, leaving the labels partly filled and
            // the right column empty.
            if (polishAttList == null)
            {
                EDebug.LogError("魂玉缓存错误!");
                return;
            }
            float oldValue = CalFinalByCorrect(GetHallowsUnit(currentHallowsID).hallowsRewardUnit.EquipType, polishAttList.type, polishAttList.initValue);
            leftTxt.text += EString.EFormat("[FFAE00FF]{0}[-]  +[FFFFFFFF]{1}[-]{2}", new object[3]
            {
                GetNameByType(polishAttList.type),
                oldValue,
                (i == hallows.soulJadeUnitList.Count - 1) ? "" : "\n"
            });
            // Example: old 100 and new 95 give -5, shown as 5 in red with the negative sprite name
            // from GetAllowSpriteName.
            valueChanges.Add(newValue - oldValue);
        }
        for (int j = 0; j < valueChanges.Count; j++)
        {
            float value = valueChanges[j];
            if (value < 0f)
            {
                value = (0f - value);
            }
            value = JSUtil.MathRound(value, 1);
            if (valueChanges[j] >= 0f)
            {
                rightTxt.text += EString.EFormat("[00FF00FF]{0}[-]{1}", new object[2]
                {
                    value,
                    (j == valueChanges.Count - 1) ? "" : "\n"
                });
            }
            else
            {
                rightTxt.text += EString.EFormat("[FF0000FF]{0}[-]{1}", new object[2]
                {
                    value,
                    (j == valueChanges.Count - 1) ? "" : "\n"
                });
            }
            spList[j].spriteName = GetAllowSpriteName(valueChanges[j]);
        }
    }

    /// <summary>
    /// Returns the re-roll cost for the current hallows: stone item 3301000 with the total from
    /// IsAllowsFixed first, then the two items of the SQ13 row whose color equals the item's color
    /// score. A matching row is required, as its fields are read directly.
    /// </summary>
    public List<HallowsConsumUnit> GetHallowsSlimComsumList(bool isFullLevel)
    {
        int needSlimStone = 0;
        HallowsUnit hallowsUnit = GetHallowsUnit(currentHallowsID);
        JSCSQ13XilianNeedCfg jSCSQ13XilianNeedCfg = null;
        // The returned bool is ignored here; only the stone total is used.
        IsAllowsFixed(currentHallowsID, out needSlimStone);
        int index;
        for (index = 0; index < _JSCSQ13XilianNeedCfg.Count; index++)
        {
            if (hallowsUnit.hallowsRewardUnit.hallowsColorScore == _JSCSQ13XilianNeedCfg[index].color)
            {
                jSCSQ13XilianNeedCfg = _JSCSQ13XilianNeedCfg[index];
                break;
            }
        }
        return new List<HallowsConsumUnit>
        {
            new HallowsConsumUnit
            {
                id = 3301000,
                num = needSlimStone
            },
            new HallowsConsumUnit
            {
                id = jSCSQ13XilianNeedCfg.item1,
                num = jSCSQ13XilianNeedCfg.num1
            },
            new HallowsConsumUnit
            {
                id = jSCSQ13XilianNeedCfg.item2,
                num = jSCSQ13XilianNeedCfg.num2
            }
        };
    }

    /// <summary>
    /// Allows a re-roll when the item exists, its Level is at least the int in config entry 1514 (a
    /// floating message is shown otherwise) and the owned stones cover IsAllowsFixed's total.
    /// </summary>
    public bool IsAllowsSlim(string hallowsID)
    {
        HallowsUnit hallowsUnit = GetHallowsUnit(hallowsID);
        if (hallowsUnit == null)
        {
            return false;
        }
        if ((long)(ulong)hallowsUnit.hallowsRewardUnit.Level < CfgMgr.Instance.GetAllConfigCfg(1514).int_value)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMONAL, 0, JSUtil.FormatUIString(400113));
            return false;
        }
        int needSlimStone = 0;
        if (!IsAllowsFixed(hallowsID, out needSlimStone))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Totals the stones a re-roll needs: each selected jade type adds a cost for its color, and
    /// the SQ13 row matching the item's color score adds its base need_xilianshi, while no matching
    /// row adds nothing. Example: selected jade costs 2 and 3 with a base of 5 need 10, so owning 8
    /// returns false with needSlimStone 10.
    /// </summary>
    public bool IsAllowsFixed(string hallowsID, out int needSlimStone)
    {
        // Owning none of the stone item counts as 0.
        uint ownedStones = (ALDAREX.GameDataMgr.propData.GetPropUnit(3301000u) == null) ? 0u : ALDAREX.GameDataMgr.propData.GetPropUnit(3301000u).num;
        int neededStones = 0;
        HallowsUnit hallowsUnit = GetHallowsUnit(hallowsID);
        for (int i = 0; i < soulJadeSlimList.Count; i++)
        {
            SoulJadeUnit soulJadeUnit = hallowsUnit.soulJadeUnitList.Find((SoulJadeUnit value) => value.type == soulJadeSlimList[i]);
            // A selected type the item lacks logs an error and returns false with a need of 0.
            if (soulJadeUnit == null)
            {
                EDebug.LogError("魂玉数据出错！");
                needSlimStone = 0;
                return false;
            }
            neededStones += GetSoulJadeConsumSlimStoneNum(soulJadeUnit.color);
        }
        for (int j = 0; j < _JSCSQ13XilianNeedCfg.Count; j++)
        {
            if (hallowsUnit.hallowsRewardUnit.hallowsColorScore == _JSCSQ13XilianNeedCfg[j].color)
            {
                neededStones += _JSCSQ13XilianNeedCfg[j].need_xilianshi;
                break;
            }
        }
        needSlimStone = neededStones;
        if (neededStones <= ownedStones)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Stone cost per jade color code, read from config; an unknown code costs 0.
    /// </summary>
    private int GetSoulJadeConsumSlimStoneNum(string typeColor)
    {
        int result = 0;
        switch (typeColor)
        {
            case "lv":
                result = CfgMgr.Instance.GetAllConfigCfg(1524).int_value;
                break;
            case "lan":
                result = CfgMgr.Instance.GetAllConfigCfg(1525).int_value;
                break;
            case "zi":
                result = CfgMgr.Instance.GetAllConfigCfg(1526).int_value;
                break;
            case "huang":
                result = CfgMgr.Instance.GetAllConfigCfg(1527).int_value;
                break;
            case "hong":
                result = CfgMgr.Instance.GetAllConfigCfg(1528).int_value;
                break;
            case "cai":
                result = CfgMgr.Instance.GetAllConfigCfg(1544).int_value;
                break;
        }
        return result;
    }

    /// <summary>
    /// Score per jade color code, read from config and summed in CalImageNameDes; an unknown code
    /// scores 0.
    /// </summary>
    private int GetHallowsColorScore(string typeColor)
    {
        int result = 0;
        switch (typeColor)
        {
            case "lv":
                result = CfgMgr.Instance.GetAllConfigCfg(1530).int_value;
                break;
            case "lan":
                result = CfgMgr.Instance.GetAllConfigCfg(1531).int_value;
                break;
            case "zi":
                result = CfgMgr.Instance.GetAllConfigCfg(1532).int_value;
                break;
            case "huang":
                result = CfgMgr.Instance.GetAllConfigCfg(1533).int_value;
                break;
            case "hong":
                result = CfgMgr.Instance.GetAllConfigCfg(1534).int_value;
                break;
            case "cai":
                result = CfgMgr.Instance.GetAllConfigCfg(1543).int_value;
                break;
        }
        return result;
    }

    /// <summary>
    /// Reads five rising thresholds from config entry 1513 and places the score in a band: below
    /// the first is Green, the next bands are Blue, Violet, Orange and Red, and the fifth threshold
    /// or above is Colour. Example with '10,20,30,40,50': 25 is Violet and 50 is Colour. A count
    /// other than five logs an error and returns Blue.
    /// </summary>
    private PROP_QUATILY CalHallowsColor(int score)
    {
        string thresholdConfig = CfgMgr.Instance.GetAllConfigCfg(1513).string_value;
        string[] thresholdTexts = thresholdConfig.Split(new char[1]
        {
            ','
        });
        if (thresholdTexts == null || thresholdTexts.Length != 5)
        {
            EDebug.LogError("圣器颜色判断表 1513数据异常");
            return PROP_QUATILY.Blue;
        }
        int[] thresholds = new int[5];
        for (int i = 0; i < thresholdTexts.Length; i++)
        {
            thresholds[i] = int.Parse(thresholdTexts[i]);
        }
        if (score < thresholds[0])
        {
            return PROP_QUATILY.Green;
        }
        if (thresholds[0] <= score && score < thresholds[1])
        {
            return PROP_QUATILY.Blue;
        }
        if (thresholds[1] <= score && score < thresholds[2])
        {
            return PROP_QUATILY.Violet;
        }
        if (thresholds[2] <= score && score < thresholds[3])
        {
            return PROP_QUATILY.Orange;
        }
        if (thresholds[3] <= score && score < thresholds[4])
        {
            return PROP_QUATILY.Red;
        }
        return PROP_QUATILY.Colour;
    }

    public List<HallowsUnit> GetConsumHallowsList(string hallows)
    {
        List<HallowsUnit> list = new List<HallowsUnit>();
        return list;
    }

    /// <summary>
    /// Looks up the scroll item for the next large soul jade level in SQ14, reports its ID through
    /// needScrollID even when returning false, and returns true only when the ID is not 0 and at
    /// least one is owned.
    /// </summary>
    public bool IsAllowUseEnhancedScroll(uint bigLV, out int needScrollID)
    {
        int result = 0;
        result = CfgMgr.Instance.GetSQ14MaxLvCfg((int)(bigLV + 1)).Item_id;
        needScrollID = result;
        if (result == 0)
        {
            return false;
        }
        PropUnit propUnit = ALDAREX.GameDataMgr.propData.GetPropUnit((uint)result);
        if (propUnit == null)
        {
            return false;
        }
        if (propUnit.num < 1)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Reads config entry 1537 as three ';'-separated entries of the form 'x,cost' and returns the
    /// cost for the count of selected jade types, so one to three selections are supported.
    /// Example: 'a,5;b,10;c,20' with two selected gives 10. Another entry count or an empty
    /// selection gives 0.
    /// </summary>
    public int NeedYuanBaoNum()
    {
        int result = 0;
        string costConfig = CfgMgr.Instance.GetAllConfigCfg(1537).string_value;
        string[] costEntries = costConfig.Split(new char[1]
        {
            ';'
        });
        if (costEntries == null || costEntries.Length != 3 || soulJadeSlimList.Count == 0)
        {
            return 0;
        }
        result = int.Parse(costEntries[soulJadeSlimList.Count - 1].Split(new char[1]
        {
            ','
        })[1]);
        return result;
    }

    /// <summary>
    /// Zero counts as a rise and gets the first sprite name.
    /// </summary>
    private string GetAllowSpriteName(float value)
    {
        if (value >= 0f)
        {
            return "jiantoushang";
        }
        return "jiantouxia";
    }

    /// <summary>
    /// True when a jade not chosen for the re-roll has quality Colour or above; the item must exist
    /// in hallowsList.
    /// </summary>
    public bool IsHaveHighSoulJadeInSlim(string hallowsID)
    {
        HallowsUnit hallowsUnit = GetHallowsUnit(hallowsID);
        for (int i = 0; i < hallowsUnit.soulJadeUnitList.Count; i++)
        {
            if (!soulJadeSlimList.Contains(hallowsUnit.soulJadeUnitList[i].type) && hallowsUnit.soulJadeUnitList[i].SoulJadeQuality >= PROP_QUATILY.Colour)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Large soul jade levels 0 to 4 map to background sprite names; any other level gives an empty
    /// string.
    /// </summary>
    public string GetBackGroundSp(int bigLv)
    {
        string result = string.Empty;
        switch (bigLv)
        {
            case 0:
                result = "qianghuajuan1-1";
                break;
            case 1:
                result = "qianghuajuan2-1";
                break;
            case 2:
                result = "qianghuajuan3-1";
                break;
            case 3:
                result = "qianghuajuan4-1";
                break;
            case 4:
                result = "qianghuajuan5-1";
                break;
            default:
                result = "";
                break;
        }
        return result;
    }

    /// <summary>
    /// Clears the player's hallows state and re-roll selection but keeps the config lists, so no
    /// InitData call is needed afterwards; currentSelectHallowsType and the cost fields keep their
    /// values.
    /// </summary>
    public void Reset()
    {
        currentHallowsID = null;
        IsAllowsActiveUnLoadAndChange = false;
        IsHallowFixing = false;
        NotWearEndIndex = 0;
        hallowsList.Clear();
        hallowsListDic.Clear();
        hallowsSelectList.Clear();
        soulJadeSlimList.Clear();
        soulJadeSlimOldCacheValue.Clear();
    }
}
