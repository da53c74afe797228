/*
 * Builds and holds the office data for every country: the constructor copies four configuration
 * tables from CfgMgr into lists and groups one OfficeCellUnit per office config into
 * OfficeCellUnitDic by country. It also gives each cell its unlock tasks sorted by fuzhulie and
 * stores each office's level-addition bands sorted by level_end. Query methods read that shared
 * dictionary together with live hero and prop data to decide whether an office can be unlocked,
 * levelled or given a hero, and to build consumption lists and colour-tagged condition strings.
 * Attribute text is produced by CalAttitudeValue, which adds per-level band additions for every
 * level up to the current one onto the office's base values. CacheOldAttitudeValue must fill both
 * cache lists with thirteen entries before GetLevelUpSuccessAttitudeTxt reads them, and
 * UpdateMainRedPoint folds every per-office check into a single notification.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// State lives in instance fields, so every query works on the same OfficeCellUnitDic that the
/// constructor built and that Reset later clears per cell.
/// </summary>
public class OfficeSystemData
{
    public int curSelectHeroID;
    #region const var
    /// <summary>
    /// Defaults to the WEI country. GetAllowPutHeroNameList uses this field, not the office's own
    /// country, when it builds its country sentence.
    /// </summary>
    public int curTogType = (int)HERO_COUNTRY.WEI_COUNTRY;
    public int curOfficeID = (int)OFFICE_ID.WEI_LE1;
    public bool IsDefaultClick;
    /// <summary>
    /// Maximum office level. GetUpDateConsum returns an empty list at or above it, IsAllowLevelUp
    /// returns false when the level equals it, and GetAttritudeAddLevelTxt shows placeholder lines
    /// instead of next-level values when the level equals it.
    /// </summary>
    public const int OFFICE_FULL_LEVEL = 50;

    /// <summary>
    /// Reset sets this back to false.
    /// </summary>
    public bool IsPushOfficeList = false;
    #endregion

    #region cache var
    /// <summary>
    /// Thirteen name/key pairs in a fixed order. Index positions matter:
    /// GetLevelUpSuccessAttitudeTxt splits indices 0–6 and 7–12 into two label groups, and
    /// CacheOldAttitudeValue writes its values in this same order.
    /// </summary>
    private List<OfficeAttitude> attitudeNameList;

    private List<JSCGZLineCfg> _JSCGZLineCfg;
    private List<JSCGZCfg> _JSCGZCfg;
    private List<JSCGZUnlockTaskCfg> _JSCGZUnlockTaskCfg;

    /// <summary>
    /// Keyed by office id. Each entry holds the unlock-task configs whose positionID equals that
    /// id, sorted by fuzhulie, and every office id in the GZ config gets an entry, possibly an
    /// empty one.
    /// </summary>
    private Dictionary<int, List<JSCGZUnlockTaskCfg>> officeIDTaskIDDic = null;

    /// <summary>
    /// 当前此界面Dictionary 4 List中官职数据
    /// </summary>
    public Dictionary<int, List<OfficeCellUnit>> OfficeCellUnitDic = null;
    /// <summary>
    /// Keyed by office id, with every office in the GZ config present. The bands are sorted by
    /// level_end ascending, and CalAttitudeValue relies on that order to treat earlier bands as
    /// lower levels. Indexing with an id that is not in the config throws KeyNotFoundException.
    /// </summary>
    private Dictionary<int, List<JSCGZLevelAdditionCfg>> LevelAdditionDic = null;
    private List<JSCGZLevelAdditionCfg> _JSCGZLevelAdditionCfg = null;
    /// <summary>
    /// Formatted attribute values, one string per attitudeNameList entry, filled by
    /// CacheOldAttitudeValue and read by index in GetLevelUpSuccessAttitudeTxt.
    /// </summary>
    public List<string> cacheOldAttitudeList = new List<string>();
    public List<string> cacheNewAttitudeList = new List<string>();
    #endregion
    /// <summary>
    /// Everything is built eagerly here, so CfgMgr.Instance must already hold its tables when this
    /// object is created.
    /// </summary>
    public OfficeSystemData()
    {
        InItData();
    }
    private void InItData()
    {
        OfficeCellUnitDic = new Dictionary<int, List<OfficeCellUnit>>();
        _JSCGZLineCfg = new List<JSCGZLineCfg>();
        _JSCGZCfg = new List<JSCGZCfg>();
        attitudeNameList = new List<OfficeAttitude>();
        _JSCGZUnlockTaskCfg = new List<JSCGZUnlockTaskCfg>();
        LevelAdditionDic = new Dictionary<int, List<JSCGZLevelAdditionCfg>>();
        _JSCGZLevelAdditionCfg = new List<JSCGZLevelAdditionCfg>();

        officeIDTaskIDDic = new Dictionary<int, List<JSCGZUnlockTaskCfg>>();

        // Each list follows the enumeration order of CfgMgr's dictionary. The order of offices
        // inside each country list therefore comes from that enumeration.
        foreach (var item in CfgMgr.Instance.GetGZLineCfgDic())
            _JSCGZLineCfg.Add(item.Value);
        foreach (var item in CfgMgr.Instance.GetGZCfgDic())
            _JSCGZCfg.Add(item.Value);
        foreach (var item in CfgMgr.Instance.GetGZUnlockTaskCfgDic())
            _JSCGZUnlockTaskCfg.Add(item.Value);
        foreach (var item in CfgMgr.Instance.GetGZLevelAdditionCfgDic())
            _JSCGZLevelAdditionCfg.Add(item.Value);

        // One pass per office config creates its cell, its sorted task list and its sorted band
        // list.
        for (int i = 0; i < _JSCGZCfg.Count; i++)
        {
            // The country bucket is created the first time an office of that country is seen.
            // Countries with no office config get no key, and the country-indexed lookups later in
            // the class would throw for them.
            if (!OfficeCellUnitDic.ContainsKey(_JSCGZCfg[i].country))
                OfficeCellUnitDic[_JSCGZCfg[i].country] = new List<OfficeCellUnit>();

            OfficeCellUnit unit = new OfficeCellUnit
            {
                officeID = _JSCGZCfg[i].id,
                country = _JSCGZCfg[i].country,
            };
            OfficeCellUnitDic[_JSCGZCfg[i].country].Add(unit);

            // Assigned, not added, so a repeated office id replaces the earlier task list rather
            // than failing.
            officeIDTaskIDDic[_JSCGZCfg[i].id] = new List<JSCGZUnlockTaskCfg>();

            // Linear scan over all unlock tasks for each office, so the cost is offices × tasks at
            // construction.
            for (int j = 0; j < _JSCGZUnlockTaskCfg.Count; j++)
            {
                if (_JSCGZUnlockTaskCfg[j].positionID == _JSCGZCfg[i].id)
                {
                    officeIDTaskIDDic[_JSCGZCfg[i].id].Add(_JSCGZUnlockTaskCfg[j]);
                }
            }
            // Orders the tasks by fuzhulie through JSUtil.CompareTo. List.Sort is not stable, so
            // tasks with equal fuzhulie may come out in any order.
            officeIDTaskIDDic[_JSCGZCfg[i].id].Sort(delegate(JSCGZUnlockTaskCfg a, JSCGZUnlockTaskCfg b)
            {
                return JSUtil.CompareTo(a.fuzhulie, b.fuzhulie);
            });
            // Every task becomes a TaskUnit that starts in TS_CANREWAED state with kind
            // SUBMIT_HERO. Its tasklistID is cast to uint.
            for (int k = 0; k < officeIDTaskIDDic[_JSCGZCfg[i].id].Count; k++)
            {
                unit.taskList.Add(new TaskUnit
                {
                    id = (uint)officeIDTaskIDDic[_JSCGZCfg[i].id][k].tasklistID,
                    state = (uint)TASK_STATE.TS_CANREWAED,
                    king = (uint)TaskTypeEnum.SUBMIT_HERO,
                });
            }

            // Bands for this office are collected the same way as the tasks, by matching
            // positionID to the office id.
            LevelAdditionDic[_JSCGZCfg[i].id] = new List<JSCGZLevelAdditionCfg>();
            for (int n = 0; n < _JSCGZLevelAdditionCfg.Count; n++)
            {
                if (_JSCGZLevelAdditionCfg[n].positionID == _JSCGZCfg[i].id)
                {
                    (LevelAdditionDic[_JSCGZCfg[i].id]).Add(_JSCGZLevelAdditionCfg[n]);
                }
            }
            (LevelAdditionDic[_JSCGZCfg[i].id]).Sort(delegate(JSCGZLevelAdditionCfg a, JSCGZLevelAdditionCfg b)
            {
                // Sorted by level_end only; overlapping or unordered level_start values are not
                // checked.
                return JSUtil.CompareTo(a.level_end, b.level_end);
            }
            );
        }

        // Clearing first keeps the list at exactly thirteen entries. The display names come from
        // UI string ids, and the keys must match the cases in AttitudeCorrespond and
        // AttitudeBaseCorrespond.
        attitudeNameList.Clear();
        attitudeNameList.Add(new OfficeAttitude { attName = JSUtil.FormatUIString(602), key = "attack" });
        attitudeNameList.Add(new OfficeAttitude { attName = JSUtil.FormatUIString(830), key = "hp" });
        attitudeNameList.Add(new OfficeAttitude { attName = JSUtil.FormatUIString(832), key = "phy_def" });
        attitudeNameList.Add(new OfficeAttitude { attName = JSUtil.FormatUIString(833), key = "mag_def" });
        attitudeNameList.Add(new OfficeAttitude { attName = JSUtil.FormatUIString(604), key = "crit" });
        attitudeNameList.Add(new OfficeAttitude { attName = JSUtil.FormatUIString(609), key = "hitrate" });
        attitudeNameList.Add(new OfficeAttitude { attName = JSUtil.FormatUIString(607), key = "destory" });
        attitudeNameList.Add(new OfficeAttitude { attName = JSUtil.FormatUIString(608), key = "dodge" });
        attitudeNameList.Add(new OfficeAttitude { attName = JSUtil.FormatUIString(605), key = "anticrit" });
        attitudeNameList.Add(new OfficeAttitude { attName = JSUtil.FormatUIString(606), key = "block" });
        attitudeNameList.Add(new OfficeAttitude { attName = JSUtil.FormatUIString(611), key = "damage_bonus" });
        attitudeNameList.Add(new OfficeAttitude { attName = JSUtil.FormatUIString(2057), key = "damage_reduce" });
        attitudeNameList.Add(new OfficeAttitude { attName = JSUtil.FormatUIString(2097), key = "real_damage" });

    }
    /// <summary>
    /// Returns the first task in the cell whose id equals taskID, or the default value (null for a
    /// reference type) when none matches.
    /// </summary>
    public TaskUnit GetOfficeTaskUnit(OfficeCellUnit unit, uint taskID)
    {
        return unit.taskList.Find((TaskUnit value) => { return value.id == taskID; });
    }
    /// <summary>
    /// Returns null when the country has no bucket or no office in it has this id. Callers that
    /// dereference the result directly depend on the pair being valid.
    /// </summary>
    public OfficeCellUnit GetOfficeCellUnit(int country,int officeID)
    {
        List<OfficeCellUnit> offices = null;
        if(!OfficeCellUnitDic.ContainsKey(country))
            return null;
        offices = OfficeCellUnitDic[country];
        if (offices == null)
            return null;
        OfficeCellUnit unit = offices.Find((OfficeCellUnit value) => { return value.officeID == officeID; });
        return unit;
    }
    /// <summary>
    /// Matches on both office id and task id. When there is no match it logs an error and returns
    /// null.
    /// </summary>
    public JSCGZUnlockTaskCfg GetUnlockTaskCfg(int officeID, int taskID)
    {
        JSCGZUnlockTaskCfg unlockCfg = null;
        unlockCfg = _JSCGZUnlockTaskCfg.Find(delegate(JSCGZUnlockTaskCfg value)
        {
            return value.positionID == officeID && value.tasklistID == taskID;
        });
        if (unlockCfg == null)
        {
            EDebug.LogError("不存在该任务");
            return null;
        }
        return unlockCfg;
    }
    /// <summary>
    /// Returns a new list on every call, holding the line configs whose country equals type, in
    /// stored order.
    /// </summary>
    public List<JSCGZLineCfg> GetCountryOfficeTreeCfg(int type)
    {
        List<JSCGZLineCfg> lineCfgs = new List<JSCGZLineCfg>();
        for (int i = 0; i < _JSCGZLineCfg.Count; i++)
        {
            if (_JSCGZLineCfg[i].country == type)
            {
                lineCfgs.Add(_JSCGZLineCfg[i]);
            }
        }
        return lineCfgs;
    }

    /// <summary>
    /// Lines are chained: line2 is read only when line1 is 1, and line3 only when line2 is also 1.
    /// A line_show of 0 gives an empty list. Example: line1=1, line2=0, line3=1 gives one line.
    /// </summary>
    public List<OfficeLineUnit> GetOfficeLineUnitListByCfg(JSCGZLineCfg cfg)
    {
        List<OfficeLineUnit> lines = new List<OfficeLineUnit>();
        if (cfg.line_show == 0)
            return lines;
        if (cfg.line1 == 1)
        {
            lines.Add(new OfficeLineUnit
            {
                position = GetItemPosition(cfg.linepos1),
                localRotation = new Vector3(0, 0, cfg.lineangle1),
                Length = cfg.linelenth1,
            });
            if (cfg.line2 == 1)
            {
                lines.Add(new OfficeLineUnit
                {
                    position = GetItemPosition(cfg.linepos2),
                    localRotation = new Vector3(0, 0, cfg.lineangle2),
                    Length = cfg.linelenth2,
                });

                if (cfg.line3 == 1)
                {
                    lines.Add(new OfficeLineUnit
                    {
                        position = GetItemPosition(cfg.linepos3),
                        localRotation = new Vector3(0, 0, cfg.lineangle3),
                        Length = cfg.linelenth3,
                    });
                }
            }
        }
        return lines;
    }

    /// <summary>
    /// Parses an "x,y,z" string of integers, for example "10,-5,0" gives (10,-5,0). Fewer than
    /// three parts give Vector3.zero, extra parts are ignored, and a non-integer part makes
    /// int.Parse throw FormatException.
    /// </summary>
    public Vector3 GetItemPosition(string str)
    {
        string[] pos = str.Split(',');
        if (pos == null || pos.Length < 3)
            return Vector3.zero;
        return new Vector3(int.Parse(pos[0]), int.Parse(pos[1]), int.Parse(pos[2]));
    }
    /// <summary>
    /// Maps the four difficulty values to sprite names. Any other value returns an empty string.
    /// </summary>
    public string GetBaseSpriteName(int difficultLevel)//难度的底框
    {
        string spriteName = string.Empty;
        switch (difficultLevel)
        {
            case (int)Office_Difficult_Type.ONE:
                spriteName = "qianghuajuan2";
                break;
            case (int)Office_Difficult_Type.TWO:
                spriteName = "qianghuajuan3";
                break;
            case (int)Office_Difficult_Type.THREE:
                spriteName = "qianghuajuan4";
                break;
            case (int)Office_Difficult_Type.FOUR:
                spriteName = "qianghuajuan5";
                break;
            default:
                break;
        }

        return spriteName;
    }
    /// <summary>
    /// Returns the localized name for the five known countries and an empty string for any other
    /// value.
    /// </summary>
    public string GetCountryName(int country)
    {
        string countryName = string.Empty;
        switch (country)
        {
            case (int)HERO_COUNTRY.JIN_COUNTRY:
                countryName = JSUtil.FormatUIString(300049);
                break;
            case (int)HERO_COUNTRY.WEI_COUNTRY://魏国
                countryName = JSUtil.FormatUIString(300045);
                break;
            case (int)HERO_COUNTRY.SHU_COUNTRY://蜀国
                countryName = JSUtil.FormatUIString(300046);
                break;
            case (int)HERO_COUNTRY.WU_COUNTRY:
                countryName = JSUtil.FormatUIString(300047);
                break;
            case (int)HERO_COUNTRY.QUN_COUNTRY:
                countryName = JSUtil.FormatUIString(300048);
                break;
        }

        return countryName;
    }
    /// <summary>
    /// Reads the country straight from the office config with no null check, so officeID must exist
    /// in the GZ table.
    /// </summary>
    public int GetCountryEnumByOfficeID(int officeID)
    {
        return CfgMgr.Instance.GetGZCfg(officeID).country;
    }
    /// <summary>
    /// material_unlock must be a comma-separated list of "id:num" pairs, for example
    /// "1001:5,1002:2" gives two PropUnits. Returns null, after logging, when the office config is
    /// missing.
    /// </summary>
    public List<PropUnit> GetUnLockConsum(int officeID)
    {
        List<PropUnit> propUnitList = new List<PropUnit>();
        JSCGZCfg cfg = CfgMgr.Instance.GetGZCfg(officeID);
        if (cfg == null)
        {
            EDebug.LogError("官职ID不对应");
            return null;
        }
        string materialUnlock = cfg.material_unlock;
        string[] strPropList = materialUnlock.Split(',');
        for (int i = 0; i < strPropList.Length; i++)
        {
            // Each entry needs both parts as unsigned integers, otherwise uint.Parse throws. An
            // empty material_unlock yields one empty entry, which fails the same way.
            string[] tempStr = strPropList[i].Split(':');
            propUnitList.Add(new PropUnit
            {
                id = uint.Parse(tempStr[0]),
                num = uint.Parse(tempStr[1]),
            });
        }
        return propUnitList;
    }
    /// <summary>
    /// Finds the band that covers the next level and returns its non-zero item requirements. For
    /// example, level 9 with bands 1–10 and 11–20 uses band 1–10, because the next level is 10.
    /// Returns an empty list at full level or when no band covers the next level.
    /// </summary>
    public List<PropUnit> GetUpDateConsum(int officeID)
    {
        List<PropUnit> propUnitList = new List<PropUnit>();
        // Throws KeyNotFoundException when officeID is not in the GZ table. The lookup runs before
        // the full-level check.
        List<JSCGZLevelAdditionCfg> bands = LevelAdditionDic[officeID];
        OfficeCellUnit unit = GetOfficeCellUnit(GetCountryEnumByOfficeID(officeID), officeID);
        if (unit.level >= OFFICE_FULL_LEVEL)
            return propUnitList;
        JSCGZLevelAdditionCfg cfg = bands.Find((JSCGZLevelAdditionCfg value) => { return (unit.level + 1) >= value.level_start && (unit.level + 1) <= value.level_end; });
        if (cfg == null)
            return propUnitList;
        // Item slots with id 0 are skipped, so the list holds up to four entries.
        if (cfg.Item_ID1 != 0)
            propUnitList.Add(new PropUnit { id = (uint)cfg.Item_ID1, num = (uint)cfg.Item_Num1 });
        if (cfg.Item_ID2 != 0)
            propUnitList.Add(new PropUnit { id = (uint)cfg.Item_ID2, num = (uint)cfg.Item_Num2 });
        if (cfg.Item_ID3 != 0)
            propUnitList.Add(new PropUnit { id = (uint)cfg.Item_ID3, num = (uint)cfg.Item_Num3 });
        if (cfg.Item_ID4 != 0)
            propUnitList.Add(new PropUnit { id = (uint)cfg.Item_ID4, num = (uint)cfg.Item_Num4 });
        return propUnitList;
    }

    /// <summary>
    /// Builds the unlock requirement text: one line for prerequisite offices, one for the required
    /// hero count, or both joined by a newline. Each line is wrapped in the [00FF00FF] tag when its
    /// condition is met and [FF0000FF] when not, closed by [-]. Returns null when neither
    /// requirement is configured.
    /// </summary>
    public string GetOfficeUnLockCondition(int officeID)
    {
        string officeNames = string.Empty;
        int numConfig = 0;
        JSCGZCfg cfg = CfgMgr.Instance.GetGZCfg(officeID);
        string limitUnlock = cfg.limit_unlock;
        string[] strArray = limitUnlock.Split(',');
        if (strArray == null || strArray.Length == 0)
        {
            officeNames = null;
        }
        else
        {
            // limit_unlock is a comma-separated list of office ids whose names are joined with
            // "、". An id of 0 anywhere discards every name gathered so far and ends the loop, so
            // "3,0" yields no prerequisite line.
            for (int i = 0; i < strArray.Length; i++)
            {
                int id = int.Parse(strArray[i]);
                if (id == 0)
                {
                    officeNames = null;
                    break;
                }
                officeNames += CfgMgr.Instance.GetGZCfg(id).name;
                if (i != strArray.Length - 1)
                    officeNames += "、";
            }
        }
        bool isForwardUnLock = false;
        bool isHeroNumAllow = false;

        // Both checks run whatever requirements are configured, and their results are only used by
        // the branches that need them.
        isForwardUnLock = IsForwardUnLock(GetCountryEnumByOfficeID(officeID), officeID);
        isHeroNumAllow = IsHeroNumAllow(GetCountryEnumByOfficeID(officeID), officeID);
        // limit_count of 0 means no hero-count line.
        numConfig = cfg.limit_count;
        if (numConfig == 0 && officeNames == null)
        {
            return null;
        }
        else if (numConfig == 0 && officeNames != null)
        {
            if (!isForwardUnLock)
                return "[FF0000FF]" + JSUtil.FormatUIString(400134, officeNames) + "[-]";
            else
                return "[00FF00FF]" + JSUtil.FormatUIString(400134, officeNames) + "[-]";
        }
        else if (numConfig != 0 && officeNames == null)
        {
            if (!isHeroNumAllow)
                return "[FF0000FF]" + JSUtil.FormatUIString(400140, GetCountryName(cfg.country), numConfig) + "[-]";
            else
                return "[00FF00FF]" + JSUtil.FormatUIString(400140, GetCountryName(cfg.country), numConfig) + "[-]";
        }
        else if (numConfig != 0 && officeNames != null)
        {
            return (isForwardUnLock ? "[00FF00FF]" + JSUtil.FormatUIString(400134, officeNames) + "[-]" : "[FF0000FF]" + JSUtil.FormatUIString(400134, officeNames) + "[-]") + "\n"
            + (isHeroNumAllow ? "[00FF00FF]" + JSUtil.FormatUIString(400140, GetCountryName(cfg.country), numConfig) + "[-]" : "[FF0000FF]" + JSUtil.FormatUIString(400140, GetCountryName(cfg.country), numConfig) + "[-]");
        }
        return null;
    }
    /// <summary>
    /// placeable_heros is a comma-separated list of hero ids. Empty entries are dropped, so an
    /// empty string yields an empty list, and a non-integer entry makes int.Parse throw.
    /// </summary>
    public List<int> GetSelectHeroList(int officeID)
    {
        List<int> heroIDs = new List<int>();
        JSCGZCfg cfg = CfgMgr.Instance.GetGZCfg(officeID);
        string placeableHeros = cfg.placeable_heros;
        string[] strArray = placeableHeros.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        if (strArray == null || strArray.Length == 0)
            return heroIDs;
        for (int i = 0; i < strArray.Length; i++)
        {
            int heroID = int.Parse(strArray[i]);
            heroIDs.Add(heroID);
        }
        return heroIDs;
    }
    /// <summary>
    /// Returns true when a different office of the same country as officeID already holds heroID. A
    /// heroID of 0 never matches, because empty offices are skipped, and offices of other countries
    /// are not checked.
    /// </summary>
    public bool IsWearByOtherOffice(int officeID, uint heroID)
    {
        List<OfficeCellUnit> countryOffices = OfficeCellUnitDic[GetCountryEnumByOfficeID(officeID)];
        for (int i = 0; i < countryOffices.Count; i++)
        {
            if (countryOffices[i].heroID != 0 && countryOffices[i].officeID != officeID && countryOffices[i].heroID == heroID)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Scans WEI, SHU, WU and QUN in that order and returns the first office in CURRENT_LOCK state,
    /// or -1 when there is none. JIN_COUNTRY is not among the scanned keys, and a missing key among
    /// these four throws.
    /// </summary>
    private int GetCurrentUnLockingOffice()
    {
        OfficeCellUnit unit = OfficeCellUnitDic[(int)HERO_COUNTRY.WEI_COUNTRY].Find((OfficeCellUnit value) => { return value.state == (int)Office_Lock_State.CURRENT_LOCK; });
        if (unit != null)
            return unit.officeID;
        unit = OfficeCellUnitDic[(int)HERO_COUNTRY.SHU_COUNTRY].Find((OfficeCellUnit value) => { return value.state == (int)Office_Lock_State.CURRENT_LOCK; });
        if (unit != null)
            return unit.officeID;
        unit = OfficeCellUnitDic[(int)HERO_COUNTRY.WU_COUNTRY].Find((OfficeCellUnit value) => { return value.state == (int)Office_Lock_State.CURRENT_LOCK; });
        if (unit != null)
            return unit.officeID;
        unit = OfficeCellUnitDic[(int)HERO_COUNTRY.QUN_COUNTRY].Find((OfficeCellUnit value) => { return value.state == (int)Office_Lock_State.CURRENT_LOCK; });
        if (unit != null)
            return unit.officeID;
        return -1;
    }
    /// <summary>
    /// The config string must be "minutes,num": the period is minutes×60 and num is paid per whole
    /// period. Example "60,5" with totalTime 10800 and curLastTime 5000: period 3600, totalNum
    /// 3×5=15, elapsed 5800 covers one whole period worth 5, result 10.
    /// </summary>
    public int GetGoldCountByTime(int curLastTime, int totalTime)
    {
        int oneDayTime = 0;
        int numPerDay = 0;
        int totalNum = 0;
        string attStr = CfgMgr.Instance.GetAllConfigCfg((int)CONFIG_ID.OFFICE_GOLD_PRODUCE).string_value;
        string[] numStr = attStr.Split(',');
        // Anything other than exactly two parts returns 0. A first value of 0 makes the period 0,
        // and the divisions below then throw DivideByZeroException.
        if (numStr == null || numStr.Length != 2)
            return 0;
        oneDayTime = int.Parse(numStr[0]) * 60;
        numPerDay = int.Parse(numStr[1]);
        totalNum = (totalTime / oneDayTime) * numPerDay;
        int lastTime = totalTime - curLastTime;
        return totalNum - (lastTime / oneDayTime) * numPerDay;
    }

    /// <summary>
    /// Fills oneText with each attribute total that is non-zero at the current level. damage_bonus
    /// and damage_reduce are shown divided by 100 with a percent sign, so 250 becomes "2.5%".
    /// twoText gets one extraAdd/100 line for each shown attribute except the three damage keys.
    /// </summary>
    public void GetAttritudeAddTxt(int officeID, UILabel oneText, UILabel twoText)
    {
        string str = string.Empty;
        JSCGZCfg cfg = CfgMgr.Instance.GetGZCfg(officeID);
        OfficeCellUnit unit = GetOfficeCellUnit(GetCountryEnumByOfficeID(officeID), officeID);
        oneText.text = "";
        twoText.text = "";
        int attNum = 0;

        // The value for each attribute is the office base from cfg plus the band additions up to
        // this level.
        int level = unit.level;
        for (int i = 0; i < attitudeNameList.Count; i++)
        {
            attNum = CalAttitudeValue(unit.officeID, level, AttitudeBaseCorrespond(cfg, attitudeNameList[i].key), attitudeNameList[i].key);
            if (attNum != 0)
            {
                // A newline is added only when the label already has text, so there is no leading
                // blank line.
                if (oneText.text != "" && i != attitudeNameList.Count)
                    oneText.text += "\n";
                oneText.text += JSUtil.FormatUIString(400149, attitudeNameList[i].attName, ((attitudeNameList[i].key == "damage_bonus") || (attitudeNameList[i].key == "damage_reduce")) ? ((attNum / 100f).ToString() + "%") : attNum.ToString()); 
                if (attitudeNameList[i].key != "damage_bonus" && attitudeNameList[i].key != "damage_reduce" && attitudeNameList[i].key != "real_damage")
                {
                    if (twoText.text != "" && i != attitudeNameList.Count)
                        twoText.text += "\n";
                    twoText.text += JSUtil.FormatUIString(400150, unit.extraAdd / 100f);
                }
            }
        }
    }

    /// <summary>
    /// Same current-level list as GetAttritudeAddTxt but with format 400157. threeText then shows
    /// values at level+1 with format 400158, or at full level one placeholder line per line of
    /// oneText.
    /// </summary>
    public void GetAttritudeAddLevelTxt(int officeID, UILabel oneText, UILabel twoText, UILabel threeText)
    {
        string str = string.Empty;
        JSCGZCfg cfg = CfgMgr.Instance.GetGZCfg(officeID);
        OfficeCellUnit unit = GetOfficeCellUnit(GetCountryEnumByOfficeID(officeID), officeID);
        int level = unit.level;
        int level_1 = unit.level + 1;
        int attNum = 0;
        int lineCount = 0;
        oneText.text = "";
        twoText.text = "";
        threeText.text = "";
        for (int i = 0; i < attitudeNameList.Count; i++)
        {
            attNum = CalAttitudeValue(unit.officeID, level, AttitudeBaseCorrespond(cfg, attitudeNameList[i].key), attitudeNameList[i].key);
            if (attNum != 0)
            {
                if (oneText.text != "" && i != attitudeNameList.Count)
                    oneText.text += "\n";
                oneText.text += JSUtil.FormatUIString(400157, attitudeNameList[i].attName, ((attitudeNameList[i].key == "damage_bonus") || (attitudeNameList[i].key == "damage_reduce")) ? ((attNum / 100f).ToString() + "%") : attNum.ToString());
                if (attitudeNameList[i].key != "damage_bonus" && attitudeNameList[i].key != "damage_reduce" && attitudeNameList[i].key != "real_damage")
                {
                    if (twoText.text != "" && i != attitudeNameList.Count)
                        twoText.text += "\n";
                    twoText.text += JSUtil.FormatUIString(400150, unit.extraAdd / 100f);
                }
            }
        }
        // The line count is used only for the full-level placeholders. An empty oneText still
        // splits into one element, giving one placeholder line.
        string[] attTemp = oneText.text.Split('\n');
        if (attTemp != null)
            lineCount = attTemp.Length;
        // Values for the next level come from the same CalAttitudeValue, so a level+1 outside
        // every band falls back to the base value.
        if (unit.level != OfficeSystemData.OFFICE_FULL_LEVEL)
        {
            for (int i = 0; i < attitudeNameList.Count; i++)
            {
                attNum = CalAttitudeValue(unit.officeID, level_1, AttitudeBaseCorrespond(cfg, attitudeNameList[i].key), attitudeNameList[i].key);
                if (attNum != 0)
                {
                    if (threeText.text != "" && i != attitudeNameList.Count)
                        threeText.text += "\n";
                    threeText.text += JSUtil.FormatUIString(400158, ((attitudeNameList[i].key == "damage_bonus") || (attitudeNameList[i].key == "damage_reduce")) ? ((attNum / 100f).ToString() + "%") : attNum.ToString());
                }
            }
        }
        else
        {
            // Newlines go between the placeholders but not after the last, matching the line
            // layout of oneText.
            for (int i = 0; i < lineCount; i++)
            {
                threeText.text += JSUtil.FormatUIString(400159);
                if (i != lineCount - 1)
                    threeText.text += "\n";
            }
        }
    }
    /// <summary>
    /// 升级成功属性展示
    /// </summary>
    /// <param name="nameOne"></param>
    /// <param name="oldAttitudeOne"></param>
    /// <param name="newAttitudeOne"></param>
    /// <param name="nameTwo"></param>
    /// <param name="oldAttitudeTwo"></param>
    /// <param name="newAttitudeTwo"></param>
    /// <param name="oneAw"></param>
    /// <param name="twoAw"></param>
    public void GetLevelUpSuccessAttitudeTxt(UILabel nameOne, UILabel oldAttitudeOne, UILabel newAttitudeOne,
        UILabel nameTwo, UILabel oldAttitudeTwo, UILabel newAttitudeTwo, out int oneAw, out int twoAw)
    {
        // All six labels are cleared first, so stale text never remains when a group has no rows.
        nameOne.text = "";
        oldAttitudeOne.text = "";
        newAttitudeOne.text = "";
        nameTwo.text = "";
        oldAttitudeTwo.text = "";
        newAttitudeTwo.text = "";
        oneAw = 0;
        twoAw = 0;
        //老属性
        for (int i = 0; i < 7; i++)
        {
            // Reads the caches by fixed index 0–12, so both lists must already hold at least
            // thirteen entries or the indexer throws ArgumentOutOfRangeException. Values "0" and
            // "0%" are hidden; a zero percent attribute is cached as "0%" because
            // (0/100f).ToString() is "0".
            if (cacheOldAttitudeList[i] != "0" && cacheOldAttitudeList[i] != "0%")
            {
                if (oldAttitudeOne.text != "")
                    oldAttitudeOne.text += "\n";
                if (nameOne.text != "")
                    nameOne.text += "\n";
                oldAttitudeOne.text += cacheOldAttitudeList[i];
                nameOne.text += attitudeNameList[i].attName;
                // oneAw and twoAw count only the rows shown from the old cache. Indices 0–6
                // (attack to destory) go to the One labels and 7–12 (dodge to real_damage) to the
                // Two labels.
                oneAw++;
            }
        }
        for (int i = 7; i < 13; i++)
        {
            if (cacheOldAttitudeList[i] != "0" && cacheOldAttitudeList[i] != "0%")
            {
                if (nameTwo.text != "")
                    nameTwo.text += "\n";
                if (oldAttitudeTwo.text != "")
                    oldAttitudeTwo.text += "\n";
                nameTwo.text += attitudeNameList[i].attName;
                oldAttitudeTwo.text += cacheOldAttitudeList[i];
                twoAw++;
            }
        }
        //新属性 
        for (int i = 0; i < 7; i++)
        {
            // New values are filtered on their own zero check, independently of the old-value rows
            // above.
            if (cacheNewAttitudeList[i] != "0" && cacheNewAttitudeList[i] != "0%")
            {
                if (newAttitudeOne.text != "")
                    newAttitudeOne.text += "\n";
                newAttitudeOne.text += cacheNewAttitudeList[i];
            }
        }
        for (int i = 7; i < 13; i++)
        {
            if (cacheNewAttitudeList[i] != "0" && cacheNewAttitudeList[i] != "0%")
            {
                if (newAttitudeTwo.text != "")
                    newAttitudeTwo.text += "\n";
                newAttitudeTwo.text += cacheNewAttitudeList[i];
            }
        }
    }

    /// <summary>
    /// Adds per-level band values onto the base value. Example with base 100 and bands 1–10 adding
    /// 5 and 11–20 adding 8, level 15: index 1, so 100 + 10×5 + (15−11+1)×8 = 190. Bands after the
    /// current one add nothing.
    /// </summary>
    private int CalAttitudeValue(int officeID,int level, int value, string attitude)
    {
        List<JSCGZLevelAdditionCfg> bands = LevelAdditionDic[officeID];//该officeID存在数据；
        int index = 0;
        JSCGZLevelAdditionCfg currentBand = null;
        // If bands overlap, the last matching band wins, because the loop keeps overwriting currentBand
        // and index.
        for (int j = 0; j < bands.Count; j++)
        {
            // When bands overlap, the last matching band in sorted order becomes the current band.
            if (level >= bands[j].level_start && level <= bands[j].level_end)
            {
                currentBand = bands[j];//当前等级所在等级范围的数据
                index = j;
            }
        }
        // A level that falls in no band, such as 0, returns the base value unchanged.
        if (currentBand == null)
            return value;
        for (int i = 0; i < bands.Count; i++)
        {
            if (i < index)
            {
                // Earlier bands count their full width, level_end − level_start + 1, times the
                // per-level value.
                value += ((bands[i].level_end - bands[i].level_start + 1) * AttitudeCorrespond(bands[i], attitude));
            }
            else if (i == index)
            {
                value += ((level - bands[i].level_start + 1) * AttitudeCorrespond(bands[i], attitude));
            }
        }
        return value;
    }

    /// <summary>
    /// Maps an attribute key to the matching per-level field of a band. An unknown key returns 0.
    /// </summary>
    private int AttitudeCorrespond(JSCGZLevelAdditionCfg cfg,string attitude)
    {
        int attNum = 0;
        switch (attitude)
        {
            case "attack":
                attNum = cfg.attack;
                break;
            case "hp":
                attNum = cfg.hp;
                break;
            case "phy_def":
                attNum = cfg.phy_def;
                break;
            case "mag_def":
                attNum = cfg.mag_def;
                break;
            case "crit":
                attNum = cfg.crit;
                break;
            case "hitrate":
                attNum = cfg.hitrate;
                break;
            case "destory":
                attNum = cfg.destory;
                break;
            case "dodge":
                attNum = cfg.dodge;
                break;
            case "anticrit":
                attNum = cfg.anticrit;
                break;
            case "block":
                attNum = cfg.block;
                break;
            case "damage_bonus":
                attNum = cfg.damage_bonus;
                break;
            case "damage_reduce":
                attNum = cfg.damage_reduce;
                break;
            case "real_damage":
                attNum = cfg.real_damage;
                break;
        }
        return attNum;
    }
    /// <summary>
    /// Same mapping as AttitudeCorrespond but reads the office's base value from its GZ config.
    /// </summary>
    private int AttitudeBaseCorrespond(JSCGZCfg cfg, string attitude)
    {
        int attNum = 0;
        switch (attitude)
        {
            case "attack":
                attNum = cfg.attack;
                break;
            case "hp":
                attNum = cfg.hp;
                break;
            case "phy_def":
                attNum = cfg.phy_def;
                break;
            case "mag_def":
                attNum = cfg.mag_def;
                break;
            case "crit":
                attNum = cfg.crit;
                break;
            case "hitrate":
                attNum = cfg.hitrate;
                break;
            case "destory":
                attNum = cfg.destory;
                break;
            case "dodge":
                attNum = cfg.dodge;
                break;
            case "anticrit":
                attNum = cfg.anticrit;
                break;
            case "block":
                attNum = cfg.block;
                break;
            case "damage_bonus":
                attNum = cfg.damage_bonus;
                break;
            case "damage_reduce":
                attNum = cfg.damage_reduce;
                break;
            case "real_damage":
                attNum = cfg.real_damage;
                break;
        }
        return attNum;
    }
    /// <summary>
    /// Clears the given list and writes thirteen formatted values for the office's current level in
    /// attitudeNameList order. The two damage percentages are divided by 100 and given a "%"
    /// suffix, so the result can serve as either cache list.
    /// </summary>
    public void CacheOldAttitudeValue(int officeID, List<string> cacheAttitudeList)
    {
        JSCGZCfg cfg = CfgMgr.Instance.GetGZCfg(officeID);
        OfficeCellUnit unit = GetOfficeCellUnit(GetCountryEnumByOfficeID(officeID), officeID);
        cacheAttitudeList.Clear();
        cacheAttitudeList.Add(CalAttitudeValue(unit.officeID, unit.level, cfg.attack, "attack").ToString());
        cacheAttitudeList.Add(CalAttitudeValue(unit.officeID, unit.level, cfg.hp, "hp").ToString());
        cacheAttitudeList.Add(CalAttitudeValue(unit.officeID, unit.level, cfg.phy_def, "phy_def").ToString());
        cacheAttitudeList.Add(CalAttitudeValue(unit.officeID, unit.level, cfg.mag_def, "mag_def").ToString());
        cacheAttitudeList.Add(CalAttitudeValue(unit.officeID, unit.level, cfg.crit, "crit").ToString());
        cacheAttitudeList.Add(CalAttitudeValue(unit.officeID, unit.level, cfg.hitrate, "hitrate").ToString());
        cacheAttitudeList.Add(CalAttitudeValue(unit.officeID, unit.level, cfg.destory, "destory").ToString());
        cacheAttitudeList.Add(CalAttitudeValue(unit.officeID, unit.level, cfg.dodge, "dodge").ToString());
        cacheAttitudeList.Add(CalAttitudeValue(unit.officeID, unit.level, cfg.anticrit, "anticrit").ToString());
        cacheAttitudeList.Add(CalAttitudeValue(unit.officeID, unit.level, cfg.block, "block").ToString());
        cacheAttitudeList.Add((CalAttitudeValue(unit.officeID, unit.level, cfg.damage_bonus, "damage_bonus")/100f).ToString() + "%");
        cacheAttitudeList.Add((CalAttitudeValue(unit.officeID, unit.level, cfg.damage_reduce, "damage_reduce")/100f).ToString() + "%");
        cacheAttitudeList.Add(CalAttitudeValue(unit.officeID, unit.level, cfg.real_damage, "real_damage").ToString());
    }
    /// <summary>
    /// Returns the text for the four difficulty values, and an empty string for any other.
    /// </summary>
    public string GetDetailInfoByDifficult(int officeID)
    {
        JSCGZCfg cfg = CfgMgr.Instance.GetGZCfg(officeID);
        string diffTxt = String.Empty;
        switch (cfg.difficult_level)
        {
            case (int)Office_Difficult_Type.ONE:
                diffTxt = JSUtil.FormatUIString(400145);
                break;
            case (int)Office_Difficult_Type.TWO:
                diffTxt = JSUtil.FormatUIString(400146);
                break;
            case (int)Office_Difficult_Type.THREE:
                diffTxt = JSUtil.FormatUIString(400147);
                break;
            case (int)Office_Difficult_Type.FOUR:
                diffTxt = JSUtil.FormatUIString(400148);
                break;
        }
        return diffTxt;
    }

    /// <summary>
    /// Resolves every placeable hero id through heroData.GetHeroUnit, keeping the order of the
    /// config string.
    /// </summary>
    private List<HeroUnit> GetAllowPutHeroListByOfficID(int officID)
    {
        List<HeroUnit> heroUnits = new List<HeroUnit>();
        List<int> heroIds = GetSelectHeroList(officID);
        for (int i = 0; i < heroIds.Count; i++)
        {
            heroUnits.Add(ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)heroIds[i]));
        }

        return heroUnits;
    }
    /// <summary>
    /// For the four listed office ids, returns a sentence built from the country of curTogType
    /// instead of hero names. Otherwise it joins at most activeNum names with "、"; for example 8
    /// heroes with activeNum 6 list the first six.
    /// </summary>
    public string GetAllowPutHeroNameList(int officeID, int activeNum = 6)//如果大于6个，显示6个
    {
        string heroNames = string.Empty;
        // This lookup runs before the switch, so the hero resolution also happens for the four
        // offices that return early.
        List<HeroUnit> allowedHeroes = GetAllowPutHeroListByOfficID(officeID);
        switch (officeID)
        {
            case (int)OFFICE_ID.WEI_LE1:
            case (int)OFFICE_ID.CYP_NCFC:
            case (int)OFFICE_ID.SHU_TWJ:
            case (int)OFFICE_ID.WU_CSWQ:
                return JSUtil.FormatUIString(400200, GetCountryName(curTogType));
            default:
                break;
        }
        if (allowedHeroes.Count > activeNum)
        {
            for (int i = 0; i < activeNum; i++)
            {
                heroNames += allowedHeroes[i].name;
                if (i < activeNum - 1)
                    heroNames += "、";
            }
        }
        else
        {
            for (int i = 0; i < allowedHeroes.Count; i++)
            {
                heroNames += allowedHeroes[i].name;
                if (i < allowedHeroes.Count - 1)
                    heroNames += "、";
            }
        }
        return heroNames;
    }
    /// <summary>
    /// Unlocking needs the office to be challengeable, no other office in any of the four scanned
    /// countries to be in CURRENT_LOCK, the prerequisites met and enough heroes. An office that is
    /// itself CURRENT_LOCK passes the second check.
    /// </summary>
    public bool IsAllowUnLock(int country, int officeID)
    {
        if (CfgMgr.Instance.GetGZCfg(officeID).if_unlock == (int)OFFICE_CAN_CHALLENGE.CANNOT_CHALLENGE)
            return false;
        int curUnlockinngOfficeID = GetCurrentUnLockingOffice();
        if (curUnlockinngOfficeID != -1 && (curUnlockinngOfficeID != officeID))
            return false;
        bool isHeroNumAllow = false;
        bool isForwardUnLock = false;
        isHeroNumAllow = IsHeroNumAllow(country, officeID);
        isForwardUnLock = IsForwardUnLock(country, officeID);
        if (isForwardUnLock && isHeroNumAllow)
            return true;
        return false;
    }

    /// <summary>
    /// Returns true only when every listed prerequisite office in this country is HINE_UNLOCK or
    /// ASK_FINISH. An id not found in the country, such as 0, sets the result to true and stops the
    /// loop. For example "5,0" with office 5 still locked returns true. A country with no bucket
    /// also returns true.
    /// </summary>
    private bool IsForwardUnLock(int country, int officeID)
    {
        bool isForwardUnLock = true;
        JSCGZCfg cfg = CfgMgr.Instance.GetGZCfg(officeID);
        string limitUnlock = cfg.limit_unlock;
        string[] strArray = limitUnlock.Split(',');
        if (strArray == null || strArray.Length < 1)
        {
            EDebug.LogError("官职配置表出错！");
            return false;
        }
        for (int i = 0; i < strArray.Length; i++)
        {
            // A non-integer entry makes int.Parse throw FormatException.
            int officeid = int.Parse(strArray[i]);
            if (OfficeCellUnitDic.ContainsKey(country))
            {
                OfficeCellUnit unit = OfficeCellUnitDic[country].Find((OfficeCellUnit value) => { return value.officeID == officeid; });
                if (unit != null)
                {
                    isForwardUnLock = isForwardUnLock && ((unit.state == (int)Office_Lock_State.HINE_UNLOCK) || (unit.state == (int)Office_Lock_State.ASK_FINISH));
                }
                else
                {
                    isForwardUnLock = true;
                    break;
                }
            }
        }
        return isForwardUnLock;
    }
    /// <summary>
    /// Compares the number of heroes that GetHeroList returns for the country with limit_count. A
    /// limit of 0 always passes.
    /// </summary>
    private bool IsHeroNumAllow(int country, int officeID)
    {
        bool IsHeroNumAllow = false;
        JSCGZCfg cfg = CfgMgr.Instance.GetGZCfg(officeID);
        int heroNumCfg = cfg.limit_count;
        int heroNum = ALDAREX.GameDataMgr.heroData.GetHeroList((HERO_COUNTRY)country, false, false).Count;
        IsHeroNumAllow = heroNum >= heroNumCfg;
        return IsHeroNumAllow;
    }
    /// <summary>
    /// True when the cell reports IsFinishTask and every unlock material is owned in at least the
    /// required amount. An empty material list counts as enough.
    /// </summary>
    public bool IsAllowUnLockTask(int country, int officeID)
    {
        OfficeCellUnit unit = GetOfficeCellUnit(country, officeID);
        bool isPropEnough = true;
        List<PropUnit> propUnitList = GetUnLockConsum(officeID);
        for (int i = 0; i < propUnitList.Count; i++)
        {
            if (propUnitList[i].num > ALDAREX.GameDataMgr.propData.GetPropUnitCount(propUnitList[i].id))
            {
                isPropEnough = false;
                break;
            }
        }
        return unit.IsFinishTask && isPropEnough;
    }

    /// <summary>
    /// False at full level. Otherwise it checks each next-level cost against owned props, so when
    /// no band covers the next level the empty cost list makes this return true.
    /// </summary>
    public bool IsAllowLevelUp(int country, int officeID)
    {
        OfficeCellUnit unit = GetOfficeCellUnit(country, officeID);
        if (unit.level == OFFICE_FULL_LEVEL)
            return false;
        bool isPropEnough = true;
        List<PropUnit> propUnitList = GetUpDateConsum(officeID);
        for (int i = 0; i < propUnitList.Count; i++)
        {
            if (propUnitList[i].num > ALDAREX.GameDataMgr.propData.GetPropUnitCount(propUnitList[i].id))
            {
                isPropEnough = false;
                break;
            }
        }
        return isPropEnough;
    }

    /// <summary>
    /// A slot is free when its heroID is 0.
    /// </summary>
    public bool IsAllowsSeleceHero(int country, int officeID)
    {
        OfficeCellUnit unit = GetOfficeCellUnit(country, officeID);
        return unit.heroID == 0;
    }

    /// <summary>
    /// Searches WEI, SHU, WU and QUN in that order for any office holding heroID. A missing key
    /// among these four throws.
    /// </summary>
    public bool IsHeroHaveOffice(uint heroID)
    {
        OfficeCellUnit unit = null;
        List<OfficeCellUnit> countryOffices = OfficeCellUnitDic[(int)HERO_COUNTRY.WEI_COUNTRY];
        unit = countryOffices.Find((OfficeCellUnit value) => { return value.heroID == heroID; });
        if (unit != null)
            return true;
        countryOffices = OfficeCellUnitDic[(int)HERO_COUNTRY.SHU_COUNTRY];
        unit = countryOffices.Find((OfficeCellUnit value) => { return value.heroID == heroID; });
        if (unit != null)
            return true;
        countryOffices = OfficeCellUnitDic[(int)HERO_COUNTRY.WU_COUNTRY];
        unit = countryOffices.Find((OfficeCellUnit value) => { return value.heroID == heroID; });
        if (unit != null)
            return true;
        countryOffices = OfficeCellUnitDic[(int)HERO_COUNTRY.QUN_COUNTRY];
        unit = countryOffices.Find((OfficeCellUnit value) => { return value.heroID == heroID; });
        if (unit != null)
            return true;
        return false;
    }
    /// <summary>
    /// Walks every integer key from WEI to QUN inclusive, so each value in that range must be a key
    /// of OfficeCellUnitDic. It notifies true at the first country with a red point, or false after
    /// all of them.
    /// </summary>
    public void UpdateMainRedPoint() {
        for (int i = (int)HERO_COUNTRY.WEI_COUNTRY; i <= (int)HERO_COUNTRY.QUN_COUNTRY; i++)
        {
            if (CalMainRedPoint(OfficeCellUnitDic[i]))
            {
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_RedOfficeSystem, true);
                return;
            }
        }
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_RedOfficeSystem, false);
    }

    /// <summary>
    /// Each cell runs the one check that matches its state, and the first cell that passes returns
    /// true. Flags are reset after each cell so one result never carries over, and states other
    /// than the four listed contribute nothing.
    /// </summary>
    private bool CalMainRedPoint(List<OfficeCellUnit> officeCellUnitList)
    {
        bool result = false;
        bool isAllowUnLock = false, isAllowUnlockTask = false, isAllowLevelUp = false, isAllowSelectHero = false, isRed = false;
        for (int i = 0; i < officeCellUnitList.Count; i++)
        {
            if (officeCellUnitList[i].state == (int)Office_Lock_State.UNLOCK)
            {
                isAllowUnLock = IsAllowUnLock(officeCellUnitList[i].country, officeCellUnitList[i].officeID);
            }
            else if (officeCellUnitList[i].state == (int)Office_Lock_State.CURRENT_LOCK)
            {
                isAllowUnlockTask = IsAllowUnLockTask(officeCellUnitList[i].country, officeCellUnitList[i].officeID);
            }
            else if (officeCellUnitList[i].state == (int)Office_Lock_State.HINE_UNLOCK)
            {
                isAllowSelectHero = IsAllowsSeleceHero(officeCellUnitList[i].country, officeCellUnitList[i].officeID);
            }
            else if (officeCellUnitList[i].state == (int)Office_Lock_State.ASK_FINISH)
            {
                isAllowLevelUp = IsAllowLevelUp(officeCellUnitList[i].country, officeCellUnitList[i].officeID);
            }
            isRed = isAllowUnLock || isAllowUnlockTask || isAllowLevelUp || isAllowSelectHero;
            if (isRed)
            {
                return isRed;
            }
            else
            {
                isAllowUnLock = false;
                isAllowUnlockTask = false;
                isAllowLevelUp = false;
                isAllowSelectHero = false;
                isRed = false;
            }
        }
        return isRed;
    }
    /// <summary>
    /// Resets each cell under keys 1 to 4 through its own Reset. The config lists, tasks and bands
    /// built in the constructor stay as they are, while both attribute caches and IsPushOfficeList
    /// are cleared.
    /// </summary>
    public void Reset()
    {
        if (OfficeCellUnitDic != null && OfficeCellUnitDic.Keys != null)
        {
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < OfficeCellUnitDic[i + 1].Count; j++)
                    OfficeCellUnitDic[i + 1][j].Reset();
            }
        }
        cacheOldAttitudeList.Clear();
        cacheNewAttitudeList.Clear();
        IsPushOfficeList = false;
    }
}
