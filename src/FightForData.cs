/*
 * Holds the state of the office contest feature: office holders, fight records, the remaining
 * fight count and the picked opponent. It also has static helpers that turn countries and offices
 * into UI text, sprite names and config values. Office entries come in through AddOfficeList and
 * are found by country and office in GetOfficeData. ToCsObj and OpenPromotionPopupFace both rely
 * on that lookup, so offices must be loaded before either runs. ToCsObj packs the chosen opponent
 * and the player's own office bonus into a FightforCsObj, while CanStartFight combines the
 * function gate, the weekday time window and the remaining count.
 */
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;

public class FightForData
{
    public readonly uint CHECK_ID = 801;
    /// <summary>
    /// Field initializers run when the object is built, so the config must already be loaded at
    /// construction, and later config changes are not picked up.
    /// </summary>
    public readonly int MAX_FIGHTFOR_COUNT = CfgMgr.Instance.GetAllConfigCfg(0x3ea).int_value;
    /// <summary>
    /// Counts the contest robot config entries once, at construction.
    /// </summary>
    public readonly uint MAX_ROBOT_COUNT = (uint)CfgMgr.Instance.GetContestRobotCfgDic().Count;
    /// <summary>
    /// Holds at most one entry per country and office pair, because AddOfficeList, the only place
    /// that adds to it, replaces a match in place.
    /// </summary>
    private List<FightforOfficeData> _officeList = new List<FightforOfficeData>();
    private List<FightforRecordData> _recordList = new List<FightforRecordData>();
    private uint _redPoint;
    public uint FightforCount { get; set; }

    public uint RedPoint
    {
        get
        {
            return this._redPoint;
        }
        set
        {
            this._redPoint = value;
        }
    }

    /// <summary>
    /// Cost grows linearly with Rest_count as (Rest_count + 1) times config entry 0x39, so with
    /// Rest_count 2 and a config value of 50 the next cost is 150.
    /// </summary>
    public int Rest_cost_gold
    {
        get
        {
            return (((int) this.Rest_count) + 1) * CfgMgr.Instance.GetAllConfigCfg(0x39).int_value;
        }
    }

    /// <summary>
    /// OpenPromotionPopupFace skips the lookup when this is LINSHI and treats that as having no
    /// earlier office to compare.
    /// </summary>
    public OFFICE_NAME beforeOffice { get; set; }

    public COUNTRY CurSeleteCountry { get; set; }

    /// <summary>
    /// Must be set before ToCsObj, which dereferences it without a null check.
    /// </summary>
    public FightforPlayerData seletePlayer;
    public uint Rest_count = 0;

    public FightforCsObj ToCsObj()
    {
        FightforCsObj csObj = new FightforCsObj {
            isRealMan = this.seletePlayer.isRealMan == 1
        };
        // Only non-real opponents get monster ids and a level from their cfg; for real ones those
        // fields keep their defaults.
        if (!csObj.isRealMan)
        {
            // Zero slots are skipped and order is kept, so Monster1 to Monster4 of 11, 0, 13, 14
            // give an array of length 3 holding 11, 13, 14.
            List<int> monsterIds = new List<int>();
            if (this.seletePlayer.cfg.Monster1_ID != 0)
            {
                monsterIds.Add(this.seletePlayer.cfg.Monster1_ID);
            }
            if (this.seletePlayer.cfg.Monster2_ID != 0)
            {
                monsterIds.Add(this.seletePlayer.cfg.Monster2_ID);
            }
            if (this.seletePlayer.cfg.Monster3_ID != 0)
            {
                monsterIds.Add(this.seletePlayer.cfg.Monster3_ID);
            }
            if (this.seletePlayer.cfg.Monster4_ID != 0)
            {
                monsterIds.Add(this.seletePlayer.cfg.Monster4_ID);
            }
            // The array is sized to exactly the collected count, and each id is boxed into it.
            csObj.monsterIdArr = new object[monsterIds.Count];
            for (int i = 0; i < monsterIds.Count; i++)
            {
                csObj.monsterIdArr[i] = monsterIds[i];
            }
            csObj.level = this.seletePlayer.cfg.MonsterLv;
        }
        csObj.playerName = this.seletePlayer.name;
        csObj.power = (int) this.seletePlayer.power;
        // The opponent's office must already be in the office list; a missing entry makes
        // opponentOffice null, and the next line then throws.
        FightforOfficeData opponentOffice = this.GetOfficeData(this.seletePlayer.country, this.seletePlayer.office);
        csObj.country = (int) opponentOffice.country;
        csObj.addAttributeKey = opponentOffice.cfg.Property;
        csObj.addAttributeValue = opponentOffice.cfg.PropertyValue;
        // The player's own office is optional: with no matching entry the own country and own
        // attribute fields keep their defaults.
        FightforOfficeData ownOffice = this.GetOfficeData(ALDAREX.GameDataMgr.playerData.Country, ALDAREX.GameDataMgr.playerData.Office);
        if (ownOffice != null)
        {
            csObj.ownCountry = (int) ownOffice.country;
            csObj.ownAddAttributeKey = ownOffice.cfg.Property;
            csObj.ownAddAttributeValue = ownOffice.cfg.PropertyValue;
        }
        return csObj;
    }

    public List<FightforRecordData> GetRecordList()
    {
        // Sorts the stored list in place on every call and returns that same list, not a copy, so
        // callers see and can change the stored records. List.Sort is not stable, so records with
        // equal activeTime may swap places.
        this._recordList.Sort(new Comparison<FightforRecordData>(this.SortByTime));
        return this._recordList;
    }

    /// <summary>
    /// Linear scan that returns the first entry matching both country and office, or null when none
    /// does.
    /// </summary>
    public FightforOfficeData GetOfficeData(COUNTRY ct, OFFICE_NAME office)
    {
        int index = 0;
        while (index < this._officeList.Count)
        {
            if (this._officeList[index].country == ct)
            {
                if (this._officeList[index].office == office)
                {
                    return this._officeList[index];
                }
            }
            index++;
        }
        return null;
    }

    public static int GetContestId(OFFICE_NAME office)
    {
        // Returns the key of the first contest config whose PlaceLv equals the office's numeric
        // value; if several match, dictionary enumeration order decides.
        using (Dictionary<int, JSCContestCfg>.Enumerator enumerator = CfgMgr.Instance.GetContestCfgDic().GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                KeyValuePair<int, JSCContestCfg> current = enumerator.Current;
                if (current.Value.PlaceLv == ((int) office))
                {
                    return current.Key;
                }
            }
        }
        // With no match it logs the office value and returns 0, which GetOfficePlusDes then passes
        // on as a contest id.
        EDebug.Log(EString.EFormat("Contest配置中没有找到官职：{0}配置id", (int) office), false);
        return 0;
    }

    /// <summary>
    /// Returns 1 only from Monday to Thursday between server hours 7 and 19 inclusive. For example,
    /// Wednesday at hour 19 gives 1, hour 20 gives 0, and any hour on Friday gives 0.
    /// </summary>
    public int GetFightForFunctionState()
    {
        switch (JSDateUtil.GetDayOfWeek(ZMG.TimeMgr.serverTime))
        {
            case DayOfWeek.Monday:
            case DayOfWeek.Tuesday:
            case DayOfWeek.Wednesday:
            case DayOfWeek.Thursday:
                if ((JSDateUtil.GetHour(ZMG.TimeMgr.serverTime) < 7) || (JSDateUtil.GetHour(ZMG.TimeMgr.serverTime) >= 20))
                {
                    return 0;
                }
                return 1;
        }
        return 0;
    }

    /// <summary>
    /// Each of the seven named offices reads its own config entry; any other office, such as
    /// LINSHI, gives 0.
    /// </summary>
    public int GetOfficeScorePlus(OFFICE_NAME office)
    {
        switch (office)
        {
            case OFFICE_NAME.XIAOWEI:
                return CfgMgr.Instance.GetAllConfigCfg(0x66).int_value;

            case OFFICE_NAME.ZHUBU:
                return CfgMgr.Instance.GetAllConfigCfg(0x67).int_value;

            case OFFICE_NAME.TAISHOU:
                return CfgMgr.Instance.GetAllConfigCfg(0x68).int_value;

            case OFFICE_NAME.JIANGJUN:
                return CfgMgr.Instance.GetAllConfigCfg(0x69).int_value;

            case OFFICE_NAME.TAIWEI:
                return CfgMgr.Instance.GetAllConfigCfg(0x6a).int_value;

            case OFFICE_NAME.CHENGXIANG:
                return CfgMgr.Instance.GetAllConfigCfg(0x6b).int_value;

            case OFFICE_NAME.WANG:
                return CfgMgr.Instance.GetAllConfigCfg(0x6c).int_value;
        }
        return 0;
    }

    /// <summary>
    /// Upserts by country and office: a match is replaced at its position, otherwise the entry is
    /// appended, so list order follows first insertion.
    /// </summary>
    public void AddOfficeList(FightforOfficeData office)
    {
        for (int i = 0; i < this._officeList.Count; i++)
        {
            if (this._officeList[i].country == office.country)
            {
                if (this._officeList[i].office == office.office)
                {
                    this._officeList[i] = office;
                    return;
                }
            }
        }
        this._officeList.Add(office);
    }

    public void AddRecordList(List<FightforRecordData> recordList)
    {
        // Replaces the whole record set by copying elements, so the stored list does not share the
        // caller's list; a null argument throws after the old records are already cleared.
        this._recordList.Clear();
        for (int i = 0; i < recordList.Count; i++)
        {
            this._recordList.Add(recordList[i]);
        }
    }

    public bool IsHaveRecord()
    {
        // True only when RedPoint is exactly 1; a value of 2 also counts as no record.
        return (this.RedPoint == 1);
    }

    /// <summary>
    /// Orders records oldest first. Two records with equal activeTime compare as equal.
    /// </summary>
    private int SortByTime(FightforRecordData a, FightforRecordData b)
    {
        if (a.activeTime > b.activeTime)
        {
            return 1;
        }
        if (a.activeTime == b.activeTime)
        {
            return 0;
        }
        return -1;
    }

    /// <summary>
    /// Compares the office before and after a change, both looked up for the player's current
    /// country, to decide on the promotion popup.
    /// </summary>
    public void OpenPromotionPopupFace()
    {
        FightforOfficeData oldOffice = null;
        FightforOfficeData newOffice = null;
        if (ALDAREX.GameDataMgr.fightforData.beforeOffice != OFFICE_NAME.LINSHI)
        {
            oldOffice = this.GetOfficeData(ALDAREX.GameDataMgr.playerData.Country, ALDAREX.GameDataMgr.fightforData.beforeOffice);
        }
        if (ALDAREX.GameDataMgr.playerData.Office != OFFICE_NAME.LINSHI)
        {
            newOffice = this.GetOfficeData(ALDAREX.GameDataMgr.playerData.Country, ALDAREX.GameDataMgr.playerData.Office);
        }
        // The popup shows when the player gains a listed office with no listed earlier one, or
        // when the new office's cfg.Power is higher than the old one. For example, 300 to 500
        // shows it, but equal Power or losing the office does not.
        if (((oldOffice == null) && (newOffice != null)) || (((oldOffice != null) && (newOffice != null)) && (newOffice.cfg.Power > oldOffice.cfg.Power)))
        {
            ALDAREX.FaceCenter.OpenPromotionPopupFace();
        }
    }

    public bool CanStartFight()
    {
        // 0x65 is FUNCTION_PVP_FIGHT_FOR and is checked without a tip; then come the weekday
        // window and a nonzero FightforCount.
        return ((ALDAREX.GameDataMgr.functionData.IsOpenFunction(0x65, false) && (this.GetFightForFunctionState() != 0)) && (this.FightforCount > 0));
    }

    /// <summary>
    /// Maps each office to the one before it in the chain XIAOWEI, ZHUBU, TAISHOU, JIANGJUN,
    /// TAIWEI, CHENGXIANG, WANG and formats that name into UI string 0xf2e. XIAOWEI and any other
    /// office give an empty string. The country only matters to GetOfficeName for WANG, which is
    /// never passed here.
    /// </summary>
    public static string GetTopOffice(COUNTRY count, OFFICE_NAME office)
    {
        switch (office)
        {
            case OFFICE_NAME.ZHUBU:
                return JSUtil.FormatUIString(0xf2e, new object[] { GetOfficeName(count, OFFICE_NAME.XIAOWEI) });

            case OFFICE_NAME.TAISHOU:
                return JSUtil.FormatUIString(0xf2e, new object[] { GetOfficeName(count, OFFICE_NAME.ZHUBU) });

            case OFFICE_NAME.JIANGJUN:
                return JSUtil.FormatUIString(0xf2e, new object[] { GetOfficeName(count, OFFICE_NAME.TAISHOU) });

            case OFFICE_NAME.TAIWEI:
                return JSUtil.FormatUIString(0xf2e, new object[] { GetOfficeName(count, OFFICE_NAME.JIANGJUN) });

            case OFFICE_NAME.CHENGXIANG:
                return JSUtil.FormatUIString(0xf2e, new object[] { GetOfficeName(count, OFFICE_NAME.TAIWEI) });

            case OFFICE_NAME.WANG:
                return JSUtil.FormatUIString(0xf2e, new object[] { GetOfficeName(count, OFFICE_NAME.CHENGXIANG) });
        }
        return "";
    }

    /// <summary>
    /// An unknown country gives an empty string.
    /// </summary>
    public static string GetCountrySpriteName(COUNTRY ct)
    {
        switch (ct)
        {
            case COUNTRY.WEI:
                return JSUtil.FormatUIString(0xeda, new object[0]);

            case COUNTRY.SHU:
                return JSUtil.FormatUIString(0xedb, new object[0]);

            case COUNTRY.WU:
                return JSUtil.FormatUIString(0xedc, new object[0]);

            case COUNTRY.QUN:
                return JSUtil.FormatUIString(0xedd, new object[0]);
        }
        return "";
    }

    /// <summary>
    /// Unlike GetCountrySpriteName, an unknown country falls back to UI string 0x21 rather than an
    /// empty string.
    /// </summary>
    public static string GetCountryName(COUNTRY country)
    {
        switch (country)
        {
            case COUNTRY.WEI:
                return JSUtil.FormatUIString(0xfaa, new object[0]);

            case COUNTRY.SHU:
                return JSUtil.FormatUIString(0xfab, new object[0]);

            case COUNTRY.WU:
                return JSUtil.FormatUIString(0xfac, new object[0]);

            case COUNTRY.QUN:
                return JSUtil.FormatUIString(0xfad, new object[0]);
        }
        return JSUtil.FormatUIString(0x21, new object[0]);
    }

    /// <summary>
    /// Returns fixed sprite names, and the country matters only for WANG. An unknown office, or
    /// WANG with an unknown country, gives an empty string.
    /// </summary>
    public static string GetOfficeSpriteName(COUNTRY ct, OFFICE_NAME office)
    {
        switch (office)
        {
            case OFFICE_NAME.XIAOWEI:
                return "xiaowei";

            case OFFICE_NAME.ZHUBU:
                return "zhubu";

            case OFFICE_NAME.TAISHOU:
                return "taishou";

            case OFFICE_NAME.JIANGJUN:
                return "jiangjun";

            case OFFICE_NAME.TAIWEI:
                return "taiwei";

            case OFFICE_NAME.CHENGXIANG:
                return "chengxiang";

            case OFFICE_NAME.WANG:
                switch (ct)
                {
                    case COUNTRY.WEI:
                        return "weiwang";

                    case COUNTRY.SHU:
                        return "shuwang";

                    case COUNTRY.WU:
                        return "wuwang";

                    case COUNTRY.QUN:
                        return "qunw";
                }
                return "";
        }
        return "";
    }

    /// <summary>
    /// An unknown office falls back to UI string 0xf13, but WANG with an unknown country returns an
    /// empty string.
    /// </summary>
    public static string GetOfficeName(COUNTRY ct, OFFICE_NAME office)
    {
        switch (office)
        {
            case OFFICE_NAME.XIAOWEI:
                return JSUtil.FormatUIString(0xf11, new object[0]);

            case OFFICE_NAME.ZHUBU:
                return JSUtil.FormatUIString(0xf10, new object[0]);

            case OFFICE_NAME.TAISHOU:
                return JSUtil.FormatUIString(0xf0f, new object[0]);

            case OFFICE_NAME.JIANGJUN:
                return JSUtil.FormatUIString(0xf0e, new object[0]);

            case OFFICE_NAME.TAIWEI:
                return JSUtil.FormatUIString(0xf0d, new object[0]);

            case OFFICE_NAME.CHENGXIANG:
                return JSUtil.FormatUIString(0xf0c, new object[0]);

            case OFFICE_NAME.WANG:
                switch (ct)
                {
                    case COUNTRY.WEI:
                        return JSUtil.FormatUIString(0xf08, new object[0]);

                    case COUNTRY.SHU:
                        return JSUtil.FormatUIString(0xf09, new object[0]);

                    case COUNTRY.WU:
                        return JSUtil.FormatUIString(0xf0a, new object[0]);

                    case COUNTRY.QUN:
                        return JSUtil.FormatUIString(0xf0b, new object[0]);
                }
                return "";
        }
        return JSUtil.FormatUIString(0xf13, new object[0]);
    }

    /// <summary>
    /// The country parameter does not affect the result; an unknown office falls back to UI string
    /// 0x21.
    /// </summary>
    public static string GetOfficeColourName(COUNTRY ct, OFFICE_NAME office)
    {
        switch (office)
        {
            case OFFICE_NAME.XIAOWEI:
                return JSUtil.FormatUIString(0xeb66, new object[0]);

            case OFFICE_NAME.ZHUBU:
                return JSUtil.FormatUIString(0xeb65, new object[0]);

            case OFFICE_NAME.TAISHOU:
                return JSUtil.FormatUIString(0xeb64, new object[0]);

            case OFFICE_NAME.JIANGJUN:
                return JSUtil.FormatUIString(0xeb63, new object[0]);

            case OFFICE_NAME.TAIWEI:
                return JSUtil.FormatUIString(0xeb62, new object[0]);

            case OFFICE_NAME.CHENGXIANG:
                return JSUtil.FormatUIString(0xeb61, new object[0]);

            case OFFICE_NAME.WANG:
                return JSUtil.FormatUIString(0xeb60, new object[0]);
        }
        return JSUtil.FormatUIString(0x21, new object[0]);
    }

    public static string GetOfficePlusDes(COUNTRY ct, OFFICE_NAME office)
    {
        // The contest config is fetched before the country switch, so the lookup happens even when
        // an unknown country makes the method return an empty string.
        JSCContestCfg config = CfgMgr.Instance.GetContestCfg(GetContestId(office));
        string description = "";
        switch (ct)
        {
            case COUNTRY.WEI:
                // PropertyValue is shown divided by 100 and rounded to an int, so 1500 appears as
                // 15; the four countries differ only in their UI string.
                return JSUtil.FormatUIString(0xef1, new object[] { JSUtil.GetAttributeName(config.Property), UnityEngine.Mathf.RoundToInt(config.PropertyValue / 100) });

            case COUNTRY.SHU:
                return JSUtil.FormatUIString(0xef2, new object[] { JSUtil.GetAttributeName(config.Property), UnityEngine.Mathf.RoundToInt(config.PropertyValue / 100) });

            case COUNTRY.WU:
                return JSUtil.FormatUIString(0xef3, new object[] { JSUtil.GetAttributeName(config.Property), UnityEngine.Mathf.RoundToInt(config.PropertyValue / 100) });

            case COUNTRY.QUN:
                return JSUtil.FormatUIString(0xef4, new object[] { JSUtil.GetAttributeName(config.Property), UnityEngine.Mathf.RoundToInt(config.PropertyValue / 100) });
        }
        return description;
    }
}
