/*
 * Holds war-drum state: the Juntuan drum level and flags read from three server messages, and hero
 * drum level and star configs grouped by hero quality. The constructor loads the Juntuan level and
 * box configs. Hero configs load lazily through InitHeroZhanguData, which must run before any hero
 * lookup; Reset clears them so the next call reloads them. The query methods turn these configs
 * into attribute text, upgrade costs, recovery refunds and permission checks against player level,
 * gold and item counts.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using ZMG;

public class DrumSystemData
{
    public List<JSCJuntuanZhanguCfg> juntuanZhanguCfgList;

	/// 是否可开启
    public bool IsOpenDrum { get; private set; }

    /// 是否已经激活
    public bool IsActiveDrum { get; private set; }

    /// 当前星级
    public int DrumStarLevel { get; private set; }

    /// 英雄满级
    public uint HeroDrumFullLevel { get; private set; }

    /// 英雄满星
    public uint HeroDrumStarFullLevel { get; private set; }

    /// <summary>
    /// Filled in the constructor from every box config; GetSpecialBoxID searches it by stars.
    /// </summary>
    private List<JSCHeroZhanguBoxCfg> heroZhanguBoxCfgList;
    /// 英雄战鼓 对应品质 对应等级
    private Dictionary<int, List<JSCHeroZhanguCfg>> heroZhanguCfgDic;
    /// 英雄战鼓星级 对应品质 对应星级
    private Dictionary<int, List<JSCHeroZhanguUpstarsCfg>> heroZhanGuUpstarsCfgDic;

    public UnityEngine.Vector3 lightPos;
    /// 英雄战鼓 已经排序的品质
    private List<int> heroZhanguSortList;

    public uint rechargeID = 481;

    public DrumSystemData()
    {
        InitData();
    }

    private void InitData()
    {
        IsActiveDrum = false;
        // Opening starts true and changes only when a Response16631 arrives.
        IsOpenDrum = true;
        DrumStarLevel = 0;

        // The list keeps config enumeration order; IsAllowLevelStarJunTuan uses only its Count, as
        // the highest Juntuan level.
        juntuanZhanguCfgList = new List<JSCJuntuanZhanguCfg>();
        heroZhanguBoxCfgList = new List<JSCHeroZhanguBoxCfg>();
        heroZhanguCfgDic = new Dictionary<int, List<JSCHeroZhanguCfg>>();
        heroZhanguSortList = new List<int>();
        heroZhanGuUpstarsCfgDic = new Dictionary<int, List<JSCHeroZhanguUpstarsCfg>>();

        var juntuanEnumerator = CfgMgr.Instance.GetJuntuanZhanguCfgDic().GetEnumerator();
        while (juntuanEnumerator.MoveNext())
        {
            JSCJuntuanZhanguCfg value = juntuanEnumerator.Current.Value;
            juntuanZhanguCfgList.Add(value);
        }

        var boxEnumerator = CfgMgr.Instance.GetHeroZhanguBoxCfgDic().GetEnumerator();
        while (boxEnumerator.MoveNext())
        {
            JSCHeroZhanguBoxCfg value = boxEnumerator.Current.Value;
            heroZhanguBoxCfgList.Add(value);
        }
    }

    public void InitHeroZhanguData()
    {
        // Built once; the emptiness check turns repeated calls into no-ops until Reset clears the
        // dictionary.
        if (heroZhanguCfgDic.Count == 0)
        {
            heroZhanguSortList.Clear();
            var enumerator = CfgMgr.Instance.GetHeroZhanguCfgDic().GetEnumerator();
            uint HeroDrumLength = 0;
            while (enumerator.MoveNext())
            {
                JSCHeroZhanguCfg value = enumerator.Current.Value;
                // Rows are grouped by heros_pinzhi, the hero quality used as the key in every
                // later lookup; within a group they keep enumeration order until sorted.
                if (heroZhanguCfgDic.ContainsKey(value.heros_pinzhi))
                {
                    heroZhanguCfgDic[value.heros_pinzhi].Add(value);
                }
                else
                {
                    heroZhanguCfgDic[value.heros_pinzhi] = new List<JSCHeroZhanguCfg>();
                    heroZhanguCfgDic[value.heros_pinzhi].Add(value);
                }
                HeroDrumLength++;
            }
            // Integer division of the total row count by 7, e.g. 140 rows give 20. This equals the
            // per-quality level count only when seven qualities each have the same number of rows.
            HeroDrumFullLevel = HeroDrumLength / 7;
        }

        if (heroZhanGuUpstarsCfgDic.Count == 0)
        {
            var enumerator = CfgMgr.Instance.GetHeroZhanguUpstarsCfgDic().GetEnumerator();
            uint HeroDrumLength = 0;
            while (enumerator.MoveNext())
            {
                JSCHeroZhanguUpstarsCfg value = enumerator.Current.Value;
                if (heroZhanGuUpstarsCfgDic.ContainsKey(value.heros_pinzhi))
                {
                    heroZhanGuUpstarsCfgDic[value.heros_pinzhi].Add(value);
                }
                else
                {
                    heroZhanGuUpstarsCfgDic[value.heros_pinzhi] = new List<JSCHeroZhanguUpstarsCfg>();
                    heroZhanGuUpstarsCfgDic[value.heros_pinzhi].Add(value);
                }
                HeroDrumLength++;
            }
            // Same scheme with 6, e.g. 60 star rows give 10.
            HeroDrumStarFullLevel = HeroDrumLength / 6;
        }
    }

    public void AnalysisDrumInfo(Push16632 info)
    {
        // Any nonzero drumState counts as active. This message does not carry the open switch, so
        // IsOpenDrum keeps its value.
        IsActiveDrum = info.drumState == 0 ? false : true;
        DrumStarLevel = (int)info.drumLv;
    }

    public void AnalysisDrumInfo(Response16631 info)
    {
        IsActiveDrum = info.drumState == 0 ? false : true;
        DrumStarLevel = (int)info.drumLv;
        // Only this response updates IsOpenDrum.
        IsOpenDrum = info.drumSwitch == 0 ? false : true;
    }

    public void AnalysisDrumInfo(Response16633 info)
    {
        IsActiveDrum = info.drumState == 0 ? false : true;
        DrumStarLevel = (int)info.drumLv;
    }

    public List<string> GetAttitudeInfoList(int level)
    {
        List<string> resultList = new List<string>();
        // The config is used without a null check, so level must have a Juntuan config.
        JSCJuntuanZhanguCfg cfg = CfgMgr.Instance.GetJuntuanZhanguCfg(level);
        // prop_num picks how many of the four attribute slots are listed, in order; e.g. prop_num
        // 2 yields prop1 and prop2.
        if (cfg.prop_num >= 1)
        {
            resultList.Add(cfg.prop1);
        }
        if (cfg.prop_num >= 2)
        {
            resultList.Add(cfg.prop2);
        }
        if (cfg.prop_num >= 3)
        {
            resultList.Add(cfg.prop3);
        }
        if (cfg.prop_num >= 4)
        {
            resultList.Add(cfg.prop4);
        }

        return resultList;
    }

    public int GetSpecialBoxID(int level)
    {
        // Find returns null when no box config has these stars, so level must match a configured
        // stars value.
        return heroZhanguBoxCfgList.Find(value => value.stars == level).special_box;
    }


    public List<string> GetBuyAttitudeStr(int level)
    {
        List<string> resultList = new List<string>();
        JSCJuntuanZhanguCfg cfg = CfgMgr.Instance.GetJuntuanZhanguCfg(level);
        // attrText carries over between attributes: if an attribute has neither per nor num, the
        // previous attribute's text is added again. When both are set, num wins because it is
        // written last.
        string attrText = string.Empty ;
        if (cfg.per1 != 0)
        {
            // Percentage values are divided by 100 before formatting, e.g. per1 250 is shown as
            // 2.5.
            attrText = JSUtil.FormatUIString(400187, cfg.per1 / 100f, JSUtil.GetAttributeName(cfg.prop1));
        }
        if (cfg.num1 != 0)
        {
            attrText = JSUtil.FormatUIString(400188,cfg.num1, JSUtil.GetAttributeName(cfg.prop1));
        }
        if (cfg.prop_num >= 1)
        {
            resultList.Add(attrText);
        }
        if (cfg.per2 != 0)
        {
            attrText = JSUtil.FormatUIString(400187, cfg.per2 / 100f, JSUtil.GetAttributeName(cfg.prop2));
        }
        if (cfg.num2 != 0)
        {
            attrText = JSUtil.FormatUIString(400188, cfg.num2, JSUtil.GetAttributeName(cfg.prop2));
        }
        if (cfg.prop_num >= 2)
        {
            resultList.Add(attrText);
        }
        if (cfg.per3 != 0)
        {
            attrText = JSUtil.FormatUIString(400187, cfg.per3 / 100f, JSUtil.GetAttributeName(cfg.prop3));
        }
        if (cfg.num3 != 0)
        {
            attrText = JSUtil.FormatUIString(400188, cfg.num3, JSUtil.GetAttributeName(cfg.prop3));
        }
        if (cfg.prop_num >= 3)
        {
            resultList.Add(attrText);
        }
        if (cfg.per4 != 0)
        {
            attrText = JSUtil.FormatUIString(400187, cfg.per4 / 100f, JSUtil.GetAttributeName(cfg.prop4));
        }
        if (cfg.num4 != 0)
        {
            attrText = JSUtil.FormatUIString(400188, cfg.num4, JSUtil.GetAttributeName(cfg.prop4));
        }
        if (cfg.prop_num >= 4)
        {
            resultList.Add(attrText);
        }

        return resultList;
    }

    public string GetHeroDrumAttitudeValue(int Level, int heroQuality)
    {
        // Past the full level a fixed UI string is returned instead of totals.
        if (Level > HeroDrumFullLevel)
        {
            return JSUtil.FormatUIString(2070);
        }
        // heroQuality must be a key, because the dictionary indexer throws on a missing key.
        List<JSCHeroZhanguCfg> configList = heroZhanguCfgDic[heroQuality];
        // Each quality's list is sorted by lv once and remembered in heroZhanguSortList, so
        // configList[i] then holds level i + 1.
        if (!heroZhanguSortList.Contains(heroQuality))
        {
            configList.Sort((JSCHeroZhanguCfg a, JSCHeroZhanguCfg b)
                => { return JSUtil.CompareTo(a.lv, b.lv); });
            heroZhanguSortList.Add(heroQuality);
        }
        if (configList == null)
        {
            return null;
        }
        string tipStr = string.Empty;
        int[] attitudeList = new int[4];
        // Sums the first Level rows; e.g. Level 3 adds the num1 of levels 1 to 3 into their
        // attribute slots. Level must not exceed the row count for this quality.
        for (int i = 0; i < Level; i++)
        {
            CalAttitudeAddValue(configList[i], attitudeList);
        }
        // The result is four newline-separated totals in the order attack, hp, phy_def, mag_def.
        tipStr = attitudeList[0] + "\n" + attitudeList[1] + "\n" + attitudeList[2] + "\n" + attitudeList[3];
        return tipStr;
    }

    private void CalAttitudeAddValue(JSCHeroZhanguCfg cfg, int[] attitudeList)
    {
        // Only prop1 and num1 are read; an attribute name outside the four cases adds nothing.
        switch (cfg.prop1)
        {
            case "attack":
                attitudeList[0] = attitudeList[0] + cfg.num1;
                break;
            case "hp":
                attitudeList[1] = attitudeList[1] + cfg.num1;
                break;
            case "phy_def":
                attitudeList[2] = attitudeList[2] + cfg.num1;
                break;
            case "mag_def":
                attitudeList[3] = attitudeList[3] + cfg.num1;
                break;
        }
    }

    public List<JSCHeroZhanguCfg> GetHeroZhanGuCfgListByQuality(int quality)
    {
        // Returns null for an unknown quality; otherwise the stored list itself, so sorting or
        // editing it changes the cache.
        if (!heroZhanguCfgDic.ContainsKey(quality))
        {
            return null;
        }
        return heroZhanguCfgDic[quality];
    }

    /// <summary>
    /// 0代表升级道具 1代表升星道具
    /// </summary>
    public List<PropUnit> GetPropListByLevelAndStarLevel(int quality, int level, int starLevel, out bool IsLevel)
    {
        // Returns the cost of the next step from level. If starLevel already meets the next
        // level's star requirement, it is the level-up item; otherwise it is the star-up item for
        // that requirement. IsLevel tells which one was returned.
        List<PropUnit> resultList = new List<PropUnit>();
        IsLevel = true;
        // At or past the full level the list is empty and IsLevel stays true.
        if (level >= HeroDrumFullLevel)
        {
            return resultList;
        }
        List< JSCHeroZhanguCfg > configWithQuality = heroZhanguCfgDic[quality];
        // lv is 1-based, so the next level's row has lv level + 1; the row must exist, because its
        // fields are read directly.
        JSCHeroZhanguCfg currentConfig = configWithQuality.Find(value => value.lv == level + 1);
        // E.g. level 5 needs stars 2: starLevel 2 returns the level-up item, while starLevel 1
        // returns the star-up item for stars 2.
        if (starLevel >= currentConfig.stars)
        {
            resultList.Add(new PropUnit() { id = (uint)currentConfig.need_itemid, num = (uint)currentConfig.need_item_num });
            IsLevel = true;
        }
        else
        {
            List<JSCHeroZhanguUpstarsCfg> configWithQualityStar = heroZhanGuUpstarsCfgDic[quality];
            // The star row is matched on the next level's required stars, not on starLevel + 1.
            JSCHeroZhanguUpstarsCfg currentUpstarConfig =  configWithQualityStar.Find(value => value.stars == currentConfig.stars);
            resultList.Add(new PropUnit() { id = (uint)currentUpstarConfig.needitem1, num = (uint)currentUpstarConfig.num });
            IsLevel = false;
        }
        return resultList;
    }

    public List<PropUnit> GetHeroRecoveryDrumPropList(uint heroID)
    {
        // Hero configs must be loaded before the dictionaries below are indexed.
        InitHeroZhanguData();
        int levelNum = 0;
        int starNum = 0;
        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        List<JSCHeroZhanguCfg> configWithQuality = GetHeroZhanGuCfgListByQuality(heroUnit.IntelligenceTip);
        // Sums level-up item counts over the first drumLevel rows in list order.
        for (int i = 0; i < heroUnit.drumLevel; i++)
        {
            levelNum += configWithQuality[i].need_item_num;
        }

        List<JSCHeroZhanguUpstarsCfg> configWithQualityStar = heroZhanGuUpstarsCfgDic[heroUnit.IntelligenceTip];
        // Sums star-up item counts over the first drumStar rows of the same quality.
        for (int i = 0; i < heroUnit.drumStar; i++)
        {
            starNum += configWithQualityStar[i].num;
        }
        // The config value is used as a ratio out of 10000 and rounded up; e.g. 55 items at 5000
        // give ceil(27.5) = 28.
        levelNum = Mathf.CeilToInt((levelNum * CfgMgr.Instance.GetAllConfigCfg(1545).int_value) /10000f);
        starNum = Mathf.CeilToInt((starNum * CfgMgr.Instance.GetAllConfigCfg(1545).int_value) /10000f);
        List<PropUnit> resultList = new List<PropUnit>();
        PropUnit propUnitLevel = new PropUnit();
        propUnitLevel.id = 1130018;
        // A zero total is left out, so the list can hold zero, one or two entries.
        if (levelNum != 0)
        {
            propUnitLevel.num = (uint)levelNum;
            resultList.Add(propUnitLevel);
        }

        PropUnit propUnitStar = new PropUnit();
        propUnitStar.id = 1130017;
        if (starNum != 0)
        {
            propUnitStar.num = (uint)starNum;
            resultList.Add(propUnitStar);
        }

        return resultList;
    }

    public bool IsAllowLevelStarJunTuan(bool isTip = false)
    {
        // The checks run in a fixed order and only the first failure shows a tip: the level is
        // already at the list count, the player level is too low, the drum is not active yet (no
        // tip), then not enough gold.
        if (DrumStarLevel >= juntuanZhanguCfgList.Count)
        {
            if (isTip)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SYS_MSG, 0, JSUtil.FormatUIString(400186));
            }
            return false;
        }
        else if (ALDAREX.GameDataMgr.playerData.Level < CfgMgr.Instance.GetJuntuanZhanguCfg((DrumStarLevel + 1) <= juntuanZhanguCfgList.Count ? (DrumStarLevel + 1) : 1).need_lv)
        {
            if (isTip)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SYS_MSG, 0, JSUtil.FormatUIString(400193));
            }
            return false;
        }
        else if (DrumStarLevel <= 0)
        {
            return false;
        }
        else if (ALDAREX.GameDataMgr.propData.GetPropUnitCount(ItemData.GOLD) < CfgMgr.Instance.GetJuntuanZhanguCfg((DrumStarLevel + 1) <= juntuanZhanguCfgList.Count ? (DrumStarLevel + 1) : 1).needgold)
        {
            if (isTip)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SYS_MSG, 0, JSUtil.FormatUIString(5443));
            }
            return false;
        }
        return true;
    }

    public bool IsAllowBox()
    {
        if (DrumStarLevel <= 0)
        {
            return false;
        }
        // Allowed only while the special box for the current star level has a count of 0.
        RewardBoxUnit rewardBoxUnit = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit((uint)GetSpecialBoxID(DrumStarLevel));
        return rewardBoxUnit.count == 0;
    }

    public bool IsAllowHeroDrumLevelUp(int quality, int level, int starLevel)
    {
        // Hero drum upgrades need the function check to pass before any level or item checks run.
        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(129))
        {
            return false;
        }
        if (level == HeroDrumFullLevel)
        {
            return false;
        }
        bool IsLevel = false;
        List<PropUnit> resultList = GetPropListByLevelAndStarLevel(quality, level, starLevel, out IsLevel);
        // Every required item must be held in at least the listed count.
        for (int i = 0; i < resultList.Count; i++)
        {
            if (ALDAREX.GameDataMgr.propData.GetPropUnitCount(resultList[i].id) < resultList[i].num)
            {
                return false;
            }
        }
        return true;
    }

    public void Reset()
    {
        // Only the hero config caches are cleared, so InitHeroZhanguData reloads them; the Juntuan
        // and box lists and the drum flags remain.
        heroZhanguCfgDic.Clear();
        heroZhanguSortList.Clear();
        heroZhanGuUpstarsCfgDic.Clear();
    }
}
