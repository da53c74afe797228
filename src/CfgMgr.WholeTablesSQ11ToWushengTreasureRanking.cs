/*
 * Lazily fills and hands out one int-keyed lookup dictionary per table, with one getter per table.
 * Each getter compares how many entries its cached field holds with the count JsDBMgr.GetCount
 * reports for a table name. Only when the cache holds fewer does it call LoadTab with that same
 * name and field, and then it returns the field itself. No getter depends on another, so they can
 * be called in any order, and every caller that receives a dictionary shares it.
 */
using System.Collections.Generic;

public partial class CfgMgr
{
    /// <summary>
    /// The count check is the whole caching rule. With 0 cached entries and a reported count of 8,
    /// 0 &lt; 8 is true, so LoadTab runs. On a later call with 8 entries cached, 8 &lt; 8 is false,
    /// so the dictionary is returned without a load.
    /// </summary>
    public Dictionary<int, JSCSQ11HammeringLargeRateCfg> GetSQ11HammeringLargeRateCfgDic()
    {
        // Count is read before any load, so the field must already refer to a dictionary on the
        // first call. Nothing in this getter creates one.
        if (_jSCSQ11HammeringLargeRateCfgDic.Count < JsDBMgr.GetCount("SQ11_hammering_large_rate"))
        {
            // LoadTab gets the same table name that GetCount was given, and the same field whose
            // Count was measured. Keeping the two literals identical ties the cache size to the
            // table it is checked against.
            LoadTab<JSCSQ11HammeringLargeRateCfg>("SQ11_hammering_large_rate", _jSCSQ11HammeringLargeRateCfgDic);
        }
        // The field is returned, not a copy. An entry a caller adds or removes changes what every
        // later call sees, and it can also change whether the next count check triggers a load.
        return _jSCSQ11HammeringLargeRateCfgDic;
    }

    /// <summary>
    /// Nothing records that a load was tried. If LoadTab leaves this dictionary still below the
    /// reported count, every later call to this getter runs LoadTab again.
    /// </summary>
    public Dictionary<int, JSCSQ12XilianCfg> GetSQ12XilianCfgDic()
    {
        // Only a strictly smaller Count passes the test. A cache holding as many entries as the
        // reported count, or more, skips the load and is returned as it stands.
        if (_jSCSQ12XilianCfgDic.Count < JsDBMgr.GetCount("SQ12_xilian"))
        {
            LoadTab<JSCSQ12XilianCfg>("SQ12_xilian", _jSCSQ12XilianCfgDic);
        }
        return _jSCSQ12XilianCfgDic;
    }

    /// <summary>
    /// If the reported count is zero, 0 &lt; 0 is false, so the getter never loads. It returns
    /// whatever the field holds, which is empty unless something else has filled it.
    /// </summary>
    public Dictionary<int, JSCSQ13XilianNeedCfg> GetSQ13XilianNeedCfgDic()
    {
        if (_jSCSQ13XilianNeedCfgDic.Count < JsDBMgr.GetCount("SQ13_xilian_need"))
        {
            LoadTab<JSCSQ13XilianNeedCfg>("SQ13_xilian_need", _jSCSQ13XilianNeedCfgDic);
        }
        return _jSCSQ13XilianNeedCfgDic;
    }

    /// <summary>
    /// The method name drops the underscore, so "SQ14MaxLv" in the name differs from "SQ14_MaxLv"
    /// in the key. The key cannot be rebuilt from the method name and must be copied as written.
    /// </summary>
    public Dictionary<int, JSCSQ14MaxLvCfg> GetSQ14MaxLvCfgDic()
    {
        if (_jSCSQ14MaxLvCfgDic.Count < JsDBMgr.GetCount("SQ14_MaxLv"))
        {
            LoadTab<JSCSQ14MaxLvCfg>("SQ14_MaxLv", _jSCSQ14MaxLvCfgDic);
        }
        return _jSCSQ14MaxLvCfgDic;
    }

    /// <summary>
    /// The single-digit SQ tables come after SQ14 only because the names sort that way as text.
    /// Nothing here depends on the order of the getters.
    /// </summary>
    public Dictionary<int, JSCSQ1TypeInitCfg> GetSQ1TypeInitCfgDic()
    {
        // This is the same strictly-less-than test as above. A table reporting 3 entries while the
        // cache holds 3 is not reloaded, even if the cached entries were placed there by some
        // other path.
        if (_jSCSQ1TypeInitCfgDic.Count < JsDBMgr.GetCount("SQ1_type_init"))
        {
            LoadTab<JSCSQ1TypeInitCfg>("SQ1_type_init", _jSCSQ1TypeInitCfgDic);
        }
        return _jSCSQ1TypeInitCfgDic;
    }

    public Dictionary<int, JSCSQ2PropInitCfg> GetSQ2PropInitCfgDic()
    {
        if (_jSCSQ2PropInitCfgDic.Count < JsDBMgr.GetCount("SQ2_prop_init"))
        {
            LoadTab<JSCSQ2PropInitCfg>("SQ2_prop_init", _jSCSQ2PropInitCfgDic);
        }
        return _jSCSQ2PropInitCfgDic;
    }

    public Dictionary<int, JSCSQ3LittleSoulColorCfg> GetSQ3LittleSoulColorCfgDic()
    {
        if (_jSCSQ3LittleSoulColorCfgDic.Count < JsDBMgr.GetCount("SQ3_little_soul_color"))
        {
            LoadTab<JSCSQ3LittleSoulColorCfg>("SQ3_little_soul_color", _jSCSQ3LittleSoulColorCfgDic);
        }
        return _jSCSQ3LittleSoulColorCfgDic;
    }

    public Dictionary<int, JSCSQ4LittleCritPropCfg> GetSQ4LittleCritPropCfgDic()
    {
        if (_jSCSQ4LittleCritPropCfgDic.Count < JsDBMgr.GetCount("SQ4_little_crit_prop"))
        {
            LoadTab<JSCSQ4LittleCritPropCfg>("SQ4_little_crit_prop", _jSCSQ4LittleCritPropCfgDic);
        }
        return _jSCSQ4LittleCritPropCfgDic;
    }

    public Dictionary<int, JSCSQ5LargeCritPropCfg> GetSQ5LargeCritPropCfgDic()
    {
        if (_jSCSQ5LargeCritPropCfgDic.Count < JsDBMgr.GetCount("SQ5_large_crit_prop"))
        {
            LoadTab<JSCSQ5LargeCritPropCfg>("SQ5_large_crit_prop", _jSCSQ5LargeCritPropCfgDic);
        }
        return _jSCSQ5LargeCritPropCfgDic;
    }

    /// <summary>
    /// Each getter pairs one field with one key. If two getters shared a field, the count of
    /// whichever table was larger would decide whether the other ever loads.
    /// </summary>
    public Dictionary<int, JSCSQ6ImageCfg> GetSQ6ImageCfgDic()
    {
        if (_jSCSQ6ImageCfgDic.Count < JsDBMgr.GetCount("SQ6_image"))
        {
            LoadTab<JSCSQ6ImageCfg>("SQ6_image", _jSCSQ6ImageCfgDic);
        }
        return _jSCSQ6ImageCfgDic;
    }

    public Dictionary<int, JSCSQ7CorrectKCfg> GetSQ7CorrectKCfgDic()
    {
        if (_jSCSQ7CorrectKCfgDic.Count < JsDBMgr.GetCount("SQ7_correct_k"))
        {
            LoadTab<JSCSQ7CorrectKCfg>("SQ7_correct_k", _jSCSQ7CorrectKCfgDic);
        }
        return _jSCSQ7CorrectKCfgDic;
    }

    public Dictionary<int, JSCSQ8HammeringCfg> GetSQ8HammeringCfgDic()
    {
        if (_jSCSQ8HammeringCfgDic.Count < JsDBMgr.GetCount("SQ8_hammering"))
        {
            LoadTab<JSCSQ8HammeringCfg>("SQ8_hammering", _jSCSQ8HammeringCfgDic);
        }
        return _jSCSQ8HammeringCfgDic;
    }

    public Dictionary<int, JSCSQ9SuitCfg> GetSQ9SuitCfgDic()
    {
        if (_jSCSQ9SuitCfgDic.Count < JsDBMgr.GetCount("SQ9_suit"))
        {
            LoadTab<JSCSQ9SuitCfg>("SQ9_suit", _jSCSQ9SuitCfgDic);
        }
        return _jSCSQ9SuitCfgDic;
    }

    /// <summary>
    /// The three star_treasure getters read separate keys into separate fields. Loading one never
    /// touches the other two caches, which stay as they are until their own getters run.
    /// </summary>
    public Dictionary<int, JSCStarTreasureConfigCfg> GetStarTreasureConfigCfgDic()
    {
        if (_jSCStarTreasureConfigCfgDic.Count < JsDBMgr.GetCount("star_treasure_config"))
        {
            LoadTab<JSCStarTreasureConfigCfg>("star_treasure_config", _jSCStarTreasureConfigCfgDic);
        }
        return _jSCStarTreasureConfigCfgDic;
    }

    public Dictionary<int, JSCStarTreasureRankCfg> GetStarTreasureRankCfgDic()
    {
        if (_jSCStarTreasureRankCfgDic.Count < JsDBMgr.GetCount("star_treasure_rank"))
        {
            LoadTab<JSCStarTreasureRankCfg>("star_treasure_rank", _jSCStarTreasureRankCfgDic);
        }
        return _jSCStarTreasureRankCfgDic;
    }

    public Dictionary<int, JSCStarTreasureRewardCfg> GetStarTreasureRewardCfgDic()
    {
        if (_jSCStarTreasureRewardCfgDic.Count < JsDBMgr.GetCount("star_treasure_reward"))
        {
            LoadTab<JSCStarTreasureRewardCfg>("star_treasure_reward", _jSCStarTreasureRewardCfgDic);
        }
        return _jSCStarTreasureRewardCfgDic;
    }

    /// <summary>
    /// The short key "statue" is passed unchanged to both calls. The generic argument JSCStatueCfg
    /// fixes the entry type that LoadTab is asked to put into this field.
    /// </summary>
    public Dictionary<int, JSCStatueCfg> GetStatueCfgDic()
    {
        if (_jSCStatueCfgDic.Count < JsDBMgr.GetCount("statue"))
        {
            LoadTab<JSCStatueCfg>("statue", _jSCStatueCfgDic);
        }
        return _jSCStatueCfgDic;
    }

    /// <summary>
    /// Unlike most keys here, "Story" begins with a capital letter. It goes to GetCount and LoadTab
    /// exactly as written.
    /// </summary>
    public Dictionary<int, JSCStoryCfg> GetStoryCfgDic()
    {
        if (_jSCStoryCfgDic.Count < JsDBMgr.GetCount("Story"))
        {
            LoadTab<JSCStoryCfg>("Story", _jSCStoryCfgDic);
        }
        return _jSCStoryCfgDic;
    }

    public Dictionary<int, JSCSuitCfg> GetSuitCfgDic()
    {
        if (_jSCSuitCfgDic.Count < JsDBMgr.GetCount("suit"))
        {
            LoadTab<JSCSuitCfg>("suit", _jSCSuitCfgDic);
        }
        return _jSCSuitCfgDic;
    }

    /// <summary>
    /// "SuperGrowthFund" is written in joined capitalised words, while "superskill" below is all
    /// lowercase. Neither key matches its method name letter for letter.
    /// </summary>
    public Dictionary<int, JSCSuperGrowthFundCfg> GetSuperGrowthFundCfgDic()
    {
        if (_jSCSuperGrowthFundCfgDic.Count < JsDBMgr.GetCount("SuperGrowthFund"))
        {
            LoadTab<JSCSuperGrowthFundCfg>("SuperGrowthFund", _jSCSuperGrowthFundCfgDic);
        }
        return _jSCSuperGrowthFundCfgDic;
    }

    public Dictionary<int, JSCSuperskillCfg> GetSuperskillCfgDic()
    {
        if (_jSCSuperskillCfgDic.Count < JsDBMgr.GetCount("superskill"))
        {
            LoadTab<JSCSuperskillCfg>("superskill", _jSCSuperskillCfgDic);
        }
        return _jSCSuperskillCfgDic;
    }

    /// <summary>
    /// The key here is "super_daily_sign" with underscores. The method name is the same words
    /// joined and capitalised.
    /// </summary>
    public Dictionary<int, JSCSuperDailySignCfg> GetSuperDailySignCfgDic()
    {
        if (_jSCSuperDailySignCfgDic.Count < JsDBMgr.GetCount("super_daily_sign"))
        {
            LoadTab<JSCSuperDailySignCfg>("super_daily_sign", _jSCSuperDailySignCfgDic);
        }
        return _jSCSuperDailySignCfgDic;
    }

    public Dictionary<int, JSCSuperZhaomuCfg> GetSuperZhaomuCfgDic()
    {
        if (_jSCSuperZhaomuCfgDic.Count < JsDBMgr.GetCount("super_zhaomu"))
        {
            LoadTab<JSCSuperZhaomuCfg>("super_zhaomu", _jSCSuperZhaomuCfgDic);
        }
        return _jSCSuperZhaomuCfgDic;
    }

    /// <summary>
    /// "taixuTip" starts lowercase and capitalises the second word. It must be copied as written
    /// rather than derived from GetTaixuTipCfgDic.
    /// </summary>
    public Dictionary<int, JSCTaixuTipCfg> GetTaixuTipCfgDic()
    {
        if (_jSCTaixuTipCfgDic.Count < JsDBMgr.GetCount("taixuTip"))
        {
            LoadTab<JSCTaixuTipCfg>("taixuTip", _jSCTaixuTipCfgDic);
        }
        return _jSCTaixuTipCfgDic;
    }

    /// <summary>
    /// TextDescription and TextString keep separate caches even though their keys share a prefix.
    /// Each one is counted and loaded only under its own full key.
    /// </summary>
    public Dictionary<int, JSCTextDescriptionCfg> GetTextDescriptionCfgDic()
    {
        if (_jSCTextDescriptionCfgDic.Count < JsDBMgr.GetCount("TextDescription"))
        {
            LoadTab<JSCTextDescriptionCfg>("TextDescription", _jSCTextDescriptionCfgDic);
        }
        return _jSCTextDescriptionCfgDic;
    }

    public Dictionary<int, JSCTextStringCfg> GetTextStringCfgDic()
    {
        if (_jSCTextStringCfgDic.Count < JsDBMgr.GetCount("TextString"))
        {
            LoadTab<JSCTextStringCfg>("TextString", _jSCTextStringCfgDic);
        }
        return _jSCTextStringCfgDic;
    }

    /// <summary>
    /// The single-word key "top" follows the same check, load and return steps as every longer key
    /// in this class.
    /// </summary>
    public Dictionary<int, JSCTopCfg> GetTopCfgDic()
    {
        if (_jSCTopCfgDic.Count < JsDBMgr.GetCount("top"))
        {
            LoadTab<JSCTopCfg>("top", _jSCTopCfgDic);
        }
        return _jSCTopCfgDic;
    }

    public Dictionary<int, JSCTotalRebateCfg> GetTotalRebateCfgDic()
    {
        if (_jSCTotalRebateCfgDic.Count < JsDBMgr.GetCount("totalRebate"))
        {
            LoadTab<JSCTotalRebateCfg>("totalRebate", _jSCTotalRebateCfgDic);
        }
        return _jSCTotalRebateCfgDic;
    }

    /// <summary>
    /// totem, totem_armory, totem_armory_upgrade and totem_upgrade are four distinct keys. Each
    /// getter passes its full key, so loading one does not fill the others.
    /// </summary>
    public Dictionary<int, JSCTotemCfg> GetTotemCfgDic()
    {
        if (_jSCTotemCfgDic.Count < JsDBMgr.GetCount("totem"))
        {
            LoadTab<JSCTotemCfg>("totem", _jSCTotemCfgDic);
        }
        return _jSCTotemCfgDic;
    }

    public Dictionary<int, JSCTotemArmoryCfg> GetTotemArmoryCfgDic()
    {
        if (_jSCTotemArmoryCfgDic.Count < JsDBMgr.GetCount("totem_armory"))
        {
            LoadTab<JSCTotemArmoryCfg>("totem_armory", _jSCTotemArmoryCfgDic);
        }
        return _jSCTotemArmoryCfgDic;
    }

    public Dictionary<int, JSCTotemArmoryUpgradeCfg> GetTotemArmoryUpgradeCfgDic()
    {
        if (_jSCTotemArmoryUpgradeCfgDic.Count < JsDBMgr.GetCount("totem_armory_upgrade"))
        {
            LoadTab<JSCTotemArmoryUpgradeCfg>("totem_armory_upgrade", _jSCTotemArmoryUpgradeCfgDic);
        }
        return _jSCTotemArmoryUpgradeCfgDic;
    }

    public Dictionary<int, JSCTotemUpgradeCfg> GetTotemUpgradeCfgDic()
    {
        if (_jSCTotemUpgradeCfgDic.Count < JsDBMgr.GetCount("totem_upgrade"))
        {
            LoadTab<JSCTotemUpgradeCfg>("totem_upgrade", _jSCTotemUpgradeCfgDic);
        }
        return _jSCTotemUpgradeCfgDic;
    }

    /// <summary>
    /// The tower getters cover six keys: tower, towerbox, towerbuff, towermultiple, tower_cost and
    /// tower_group. Only the last two use an underscore, so these keys do not follow one shape.
    /// </summary>
    public Dictionary<int, JSCTowerCfg> GetTowerCfgDic()
    {
        if (_jSCTowerCfgDic.Count < JsDBMgr.GetCount("tower"))
        {
            LoadTab<JSCTowerCfg>("tower", _jSCTowerCfgDic);
        }
        return _jSCTowerCfgDic;
    }

    public Dictionary<int, JSCTowerboxCfg> GetTowerboxCfgDic()
    {
        if (_jSCTowerboxCfgDic.Count < JsDBMgr.GetCount("towerbox"))
        {
            LoadTab<JSCTowerboxCfg>("towerbox", _jSCTowerboxCfgDic);
        }
        return _jSCTowerboxCfgDic;
    }

    public Dictionary<int, JSCTowerbuffCfg> GetTowerbuffCfgDic()
    {
        if (_jSCTowerbuffCfgDic.Count < JsDBMgr.GetCount("towerbuff"))
        {
            LoadTab<JSCTowerbuffCfg>("towerbuff", _jSCTowerbuffCfgDic);
        }
        return _jSCTowerbuffCfgDic;
    }

    public Dictionary<int, JSCTowermultipleCfg> GetTowermultipleCfgDic()
    {
        if (_jSCTowermultipleCfgDic.Count < JsDBMgr.GetCount("towermultiple"))
        {
            LoadTab<JSCTowermultipleCfg>("towermultiple", _jSCTowermultipleCfgDic);
        }
        return _jSCTowermultipleCfgDic;
    }

    public Dictionary<int, JSCTowerCostCfg> GetTowerCostCfgDic()
    {
        if (_jSCTowerCostCfgDic.Count < JsDBMgr.GetCount("tower_cost"))
        {
            LoadTab<JSCTowerCostCfg>("tower_cost", _jSCTowerCostCfgDic);
        }
        return _jSCTowerCostCfgDic;
    }

    public Dictionary<int, JSCTowerGroupCfg> GetTowerGroupCfgDic()
    {
        if (_jSCTowerGroupCfgDic.Count < JsDBMgr.GetCount("tower_group"))
        {
            LoadTab<JSCTowerGroupCfg>("tower_group", _jSCTowerGroupCfgDic);
        }
        return _jSCTowerGroupCfgDic;
    }

    /// <summary>
    /// The trailing 2 belongs to the key "treasures_refine2", to the method name and to the entry
    /// type alike. All three must change together if one does.
    /// </summary>
    public Dictionary<int, JSCTreasuresRefine2Cfg> GetTreasuresRefine2CfgDic()
    {
        if (_jSCTreasuresRefine2CfgDic.Count < JsDBMgr.GetCount("treasures_refine2"))
        {
            LoadTab<JSCTreasuresRefine2Cfg>("treasures_refine2", _jSCTreasuresRefine2CfgDic);
        }
        return _jSCTreasuresRefine2CfgDic;
    }

    public Dictionary<int, JSCTreasuresUpgrade2Cfg> GetTreasuresUpgrade2CfgDic()
    {
        if (_jSCTreasuresUpgrade2CfgDic.Count < JsDBMgr.GetCount("treasures_upgrade2"))
        {
            LoadTab<JSCTreasuresUpgrade2Cfg>("treasures_upgrade2", _jSCTreasuresUpgrade2CfgDic);
        }
        return _jSCTreasuresUpgrade2CfgDic;
    }

    /// <summary>
    /// "trial" and "trialrobot" are separate keys with separate fields. A call to one getter does
    /// nothing to the other's cache.
    /// </summary>
    public Dictionary<int, JSCTrialCfg> GetTrialCfgDic()
    {
        if (_jSCTrialCfgDic.Count < JsDBMgr.GetCount("trial"))
        {
            LoadTab<JSCTrialCfg>("trial", _jSCTrialCfgDic);
        }
        return _jSCTrialCfgDic;
    }

    public Dictionary<int, JSCTrialrobotCfg> GetTrialrobotCfgDic()
    {
        if (_jSCTrialrobotCfgDic.Count < JsDBMgr.GetCount("trialrobot"))
        {
            LoadTab<JSCTrialrobotCfg>("trialrobot", _jSCTrialrobotCfgDic);
        }
        return _jSCTrialrobotCfgDic;
    }

    /// <summary>
    /// The four turntable keys each get their own count check. A full turntable cache says nothing
    /// about whether turntable_gold, turntable_rate or turntable_reward has loaded.
    /// </summary>
    public Dictionary<int, JSCTurntableCfg> GetTurntableCfgDic()
    {
        if (_jSCTurntableCfgDic.Count < JsDBMgr.GetCount("turntable"))
        {
            LoadTab<JSCTurntableCfg>("turntable", _jSCTurntableCfgDic);
        }
        return _jSCTurntableCfgDic;
    }

    public Dictionary<int, JSCTurntableGoldCfg> GetTurntableGoldCfgDic()
    {
        if (_jSCTurntableGoldCfgDic.Count < JsDBMgr.GetCount("turntable_gold"))
        {
            LoadTab<JSCTurntableGoldCfg>("turntable_gold", _jSCTurntableGoldCfgDic);
        }
        return _jSCTurntableGoldCfgDic;
    }

    public Dictionary<int, JSCTurntableRateCfg> GetTurntableRateCfgDic()
    {
        if (_jSCTurntableRateCfgDic.Count < JsDBMgr.GetCount("turntable_rate"))
        {
            LoadTab<JSCTurntableRateCfg>("turntable_rate", _jSCTurntableRateCfgDic);
        }
        return _jSCTurntableRateCfgDic;
    }

    public Dictionary<int, JSCTurntableRewardCfg> GetTurntableRewardCfgDic()
    {
        if (_jSCTurntableRewardCfgDic.Count < JsDBMgr.GetCount("turntable_reward"))
        {
            LoadTab<JSCTurntableRewardCfg>("turntable_reward", _jSCTurntableRewardCfgDic);
        }
        return _jSCTurntableRewardCfgDic;
    }

    /// <summary>
    /// "UIEffect" and "UIinfo" capitalise differently after the prefix. Each key is passed exactly
    /// as it appears in its own getter.
    /// </summary>
    public Dictionary<int, JSCUIEffectCfg> GetUIEffectCfgDic()
    {
        if (_jSCUIEffectCfgDic.Count < JsDBMgr.GetCount("UIEffect"))
        {
            LoadTab<JSCUIEffectCfg>("UIEffect", _jSCUIEffectCfgDic);
        }
        return _jSCUIEffectCfgDic;
    }

    public Dictionary<int, JSCUIinfoCfg> GetUIinfoCfgDic()
    {
        if (_jSCUIinfoCfgDic.Count < JsDBMgr.GetCount("UIinfo"))
        {
            LoadTab<JSCUIinfoCfg>("UIinfo", _jSCUIinfoCfgDic);
        }
        return _jSCUIinfoCfgDic;
    }

    /// <summary>
    /// Nine union getters follow, one per union_ key. Each measures and loads only its own field,
    /// so they fill independently as they are first requested.
    /// </summary>
    public Dictionary<int, JSCUnionConfigCfg> GetUnionConfigCfgDic()
    {
        if (_jSCUnionConfigCfgDic.Count < JsDBMgr.GetCount("union_config"))
        {
            LoadTab<JSCUnionConfigCfg>("union_config", _jSCUnionConfigCfgDic);
        }
        return _jSCUnionConfigCfgDic;
    }

    public Dictionary<int, JSCUnionEventCfg> GetUnionEventCfgDic()
    {
        if (_jSCUnionEventCfgDic.Count < JsDBMgr.GetCount("union_event"))
        {
            LoadTab<JSCUnionEventCfg>("union_event", _jSCUnionEventCfgDic);
        }
        return _jSCUnionEventCfgDic;
    }

    public Dictionary<int, JSCUnionFlagCfg> GetUnionFlagCfgDic()
    {
        if (_jSCUnionFlagCfgDic.Count < JsDBMgr.GetCount("union_flag"))
        {
            LoadTab<JSCUnionFlagCfg>("union_flag", _jSCUnionFlagCfgDic);
        }
        return _jSCUnionFlagCfgDic;
    }

    /// <summary>
    /// The key "union_jibai_box" is used as it stands in both calls. Its cache is filled under the
    /// same count rule as the rest.
    /// </summary>
    public Dictionary<int, JSCUnionJibaiBoxCfg> GetUnionJibaiBoxCfgDic()
    {
        if (_jSCUnionJibaiBoxCfgDic.Count < JsDBMgr.GetCount("union_jibai_box"))
        {
            LoadTab<JSCUnionJibaiBoxCfg>("union_jibai_box", _jSCUnionJibaiBoxCfgDic);
        }
        return _jSCUnionJibaiBoxCfgDic;
    }

    public Dictionary<int, JSCUnionLevelBuffCfg> GetUnionLevelBuffCfgDic()
    {
        if (_jSCUnionLevelBuffCfgDic.Count < JsDBMgr.GetCount("union_level_buff"))
        {
            LoadTab<JSCUnionLevelBuffCfg>("union_level_buff", _jSCUnionLevelBuffCfgDic);
        }
        return _jSCUnionLevelBuffCfgDic;
    }

    public Dictionary<int, JSCUnionLevelLootCfg> GetUnionLevelLootCfgDic()
    {
        if (_jSCUnionLevelLootCfgDic.Count < JsDBMgr.GetCount("union_level_loot"))
        {
            LoadTab<JSCUnionLevelLootCfg>("union_level_loot", _jSCUnionLevelLootCfgDic);
        }
        return _jSCUnionLevelLootCfgDic;
    }

    public Dictionary<int, JSCUnionPrivilegeCfg> GetUnionPrivilegeCfgDic()
    {
        if (_jSCUnionPrivilegeCfgDic.Count < JsDBMgr.GetCount("union_privilege"))
        {
            LoadTab<JSCUnionPrivilegeCfg>("union_privilege", _jSCUnionPrivilegeCfgDic);
        }
        return _jSCUnionPrivilegeCfgDic;
    }

    public Dictionary<int, JSCUnionUpgradeCfg> GetUnionUpgradeCfgDic()
    {
        if (_jSCUnionUpgradeCfgDic.Count < JsDBMgr.GetCount("union_upgrade"))
        {
            LoadTab<JSCUnionUpgradeCfg>("union_upgrade", _jSCUnionUpgradeCfgDic);
        }
        return _jSCUnionUpgradeCfgDic;
    }

    public Dictionary<int, JSCUnionWorshipCfg> GetUnionWorshipCfgDic()
    {
        if (_jSCUnionWorshipCfgDic.Count < JsDBMgr.GetCount("union_worship"))
        {
            LoadTab<JSCUnionWorshipCfg>("union_worship", _jSCUnionWorshipCfgDic);
        }
        return _jSCUnionWorshipCfgDic;
    }

    /// <summary>
    /// This is the longest key in the class. It is still one literal, repeated once for the count
    /// and once for the load.
    /// </summary>
    public Dictionary<int, JSCUserAgreementPrivacyPolicyCfg> GetUserAgreementPrivacyPolicyCfgDic()
    {
        if (_jSCUserAgreementPrivacyPolicyCfgDic.Count < JsDBMgr.GetCount("user_agreement_privacy_policy"))
        {
            LoadTab<JSCUserAgreementPrivacyPolicyCfg>("user_agreement_privacy_policy", _jSCUserAgreementPrivacyPolicyCfgDic);
        }
        return _jSCUserAgreementPrivacyPolicyCfgDic;
    }

    /// <summary>
    /// "vip", "vipDes" and "VipGift" differ in their capitalisation. Each is passed exactly as
    /// written to its own pair of calls.
    /// </summary>
    public Dictionary<int, JSCVipCfg> GetVipCfgDic()
    {
        if (_jSCVipCfgDic.Count < JsDBMgr.GetCount("vip"))
        {
            LoadTab<JSCVipCfg>("vip", _jSCVipCfgDic);
        }
        return _jSCVipCfgDic;
    }

    public Dictionary<int, JSCVipDesCfg> GetVipDesCfgDic()
    {
        if (_jSCVipDesCfgDic.Count < JsDBMgr.GetCount("vipDes"))
        {
            LoadTab<JSCVipDesCfg>("vipDes", _jSCVipDesCfgDic);
        }
        return _jSCVipDesCfgDic;
    }

    public Dictionary<int, JSCVipGiftCfg> GetVipGiftCfgDic()
    {
        if (_jSCVipGiftCfgDic.Count < JsDBMgr.GetCount("VipGift"))
        {
            LoadTab<JSCVipGiftCfg>("VipGift", _jSCVipGiftCfgDic);
        }
        return _jSCVipGiftCfgDic;
    }

    /// <summary>
    /// vip_rechage_trans, vip_recharge and vip_recharge_activity are three separate keys with three
    /// separate caches, each checked on its own.
    /// </summary>
    public Dictionary<int, JSCVipRechageTransCfg> GetVipRechageTransCfgDic()
    {
        if (_jSCVipRechageTransCfgDic.Count < JsDBMgr.GetCount("vip_rechage_trans"))
        {
            LoadTab<JSCVipRechageTransCfg>("vip_rechage_trans", _jSCVipRechageTransCfgDic);
        }
        return _jSCVipRechageTransCfgDic;
    }

    public Dictionary<int, JSCVipRechargeCfg> GetVipRechargeCfgDic()
    {
        if (_jSCVipRechargeCfgDic.Count < JsDBMgr.GetCount("vip_recharge"))
        {
            LoadTab<JSCVipRechargeCfg>("vip_recharge", _jSCVipRechargeCfgDic);
        }
        return _jSCVipRechargeCfgDic;
    }

    public Dictionary<int, JSCVipRechargeActivityCfg> GetVipRechargeActivityCfgDic()
    {
        if (_jSCVipRechargeActivityCfgDic.Count < JsDBMgr.GetCount("vip_recharge_activity"))
        {
            LoadTab<JSCVipRechargeActivityCfg>("vip_recharge_activity", _jSCVipRechargeActivityCfgDic);
        }
        return _jSCVipRechargeActivityCfgDic;
    }

    /// <summary>
    /// The Wilderness keys begin with a capital letter and continue in lowercase words joined by
    /// underscores. Six getters use this prefix.
    /// </summary>
    public Dictionary<int, JSCWildernessAdventureCfg> GetWildernessAdventureCfgDic()
    {
        if (_jSCWildernessAdventureCfgDic.Count < JsDBMgr.GetCount("Wilderness_adventure"))
        {
            LoadTab<JSCWildernessAdventureCfg>("Wilderness_adventure", _jSCWildernessAdventureCfgDic);
        }
        return _jSCWildernessAdventureCfgDic;
    }

    public Dictionary<int, JSCWildernessAdventureLotteryCfg> GetWildernessAdventureLotteryCfgDic()
    {
        if (_jSCWildernessAdventureLotteryCfgDic.Count < JsDBMgr.GetCount("Wilderness_adventure_lottery"))
        {
            LoadTab<JSCWildernessAdventureLotteryCfg>("Wilderness_adventure_lottery", _jSCWildernessAdventureLotteryCfgDic);
        }
        return _jSCWildernessAdventureLotteryCfgDic;
    }

    /// <summary>
    /// Like each Wilderness getter, this one reloads on a later call whenever its cached Count is
    /// still below what GetCount reports for "Wilderness_adventure_rate".
    /// </summary>
    public Dictionary<int, JSCWildernessAdventureRateCfg> GetWildernessAdventureRateCfgDic()
    {
        if (_jSCWildernessAdventureRateCfgDic.Count < JsDBMgr.GetCount("Wilderness_adventure_rate"))
        {
            LoadTab<JSCWildernessAdventureRateCfg>("Wilderness_adventure_rate", _jSCWildernessAdventureRateCfgDic);
        }
        return _jSCWildernessAdventureRateCfgDic;
    }

    public Dictionary<int, JSCWildernessAdventureRuleCfg> GetWildernessAdventureRuleCfgDic()
    {
        if (_jSCWildernessAdventureRuleCfgDic.Count < JsDBMgr.GetCount("Wilderness_adventure_rule"))
        {
            LoadTab<JSCWildernessAdventureRuleCfg>("Wilderness_adventure_rule", _jSCWildernessAdventureRuleCfgDic);
        }
        return _jSCWildernessAdventureRuleCfgDic;
    }

    public Dictionary<int, JSCWildernessAdventureTaskCfg> GetWildernessAdventureTaskCfgDic()
    {
        if (_jSCWildernessAdventureTaskCfgDic.Count < JsDBMgr.GetCount("Wilderness_adventure_task"))
        {
            LoadTab<JSCWildernessAdventureTaskCfg>("Wilderness_adventure_task", _jSCWildernessAdventureTaskCfgDic);
        }
        return _jSCWildernessAdventureTaskCfgDic;
    }

    public Dictionary<int, JSCWildernessQuestionCfg> GetWildernessQuestionCfgDic()
    {
        if (_jSCWildernessQuestionCfgDic.Count < JsDBMgr.GetCount("Wilderness_question"))
        {
            LoadTab<JSCWildernessQuestionCfg>("Wilderness_question", _jSCWildernessQuestionCfgDic);
        }
        return _jSCWildernessQuestionCfgDic;
    }

    /// <summary>
    /// "WinScoreReward" is written in joined capitalised words with no underscores, unlike the
    /// "wuhun" and "wusheng_" keys that follow.
    /// </summary>
    public Dictionary<int, JSCWinScoreRewardCfg> GetWinScoreRewardCfgDic()
    {
        if (_jSCWinScoreRewardCfgDic.Count < JsDBMgr.GetCount("WinScoreReward"))
        {
            LoadTab<JSCWinScoreRewardCfg>("WinScoreReward", _jSCWinScoreRewardCfgDic);
        }
        return _jSCWinScoreRewardCfgDic;
    }

    public Dictionary<int, JSCWuhunCfg> GetWuhunCfgDic()
    {
        if (_jSCWuhunCfgDic.Count < JsDBMgr.GetCount("wuhun"))
        {
            LoadTab<JSCWuhunCfg>("wuhun", _jSCWuhunCfgDic);
        }
        return _jSCWuhunCfgDic;
    }

    /// <summary>
    /// The three wusheng_treasure getters use separate keys and fields. Requesting the ranking
    /// dictionary does not load the base or luckypoint tables.
    /// </summary>
    public Dictionary<int, JSCWushengTreasureCfg> GetWushengTreasureCfgDic()
    {
        if (_jSCWushengTreasureCfgDic.Count < JsDBMgr.GetCount("wusheng_treasure"))
        {
            LoadTab<JSCWushengTreasureCfg>("wusheng_treasure", _jSCWushengTreasureCfgDic);
        }
        return _jSCWushengTreasureCfgDic;
    }

    public Dictionary<int, JSCWushengTreasureLuckypointCfg> GetWushengTreasureLuckypointCfgDic()
    {
        if (_jSCWushengTreasureLuckypointCfgDic.Count < JsDBMgr.GetCount("wusheng_treasure_luckypoint"))
        {
            LoadTab<JSCWushengTreasureLuckypointCfg>("wusheng_treasure_luckypoint", _jSCWushengTreasureLuckypointCfgDic);
        }
        return _jSCWushengTreasureLuckypointCfgDic;
    }

    /// <summary>
    /// The last getter returns the live cache like all the others. A second call loads again only
    /// if its Count is still below the count reported for "wusheng_treasure_ranking".
    /// </summary>
    public Dictionary<int, JSCWushengTreasureRankingCfg> GetWushengTreasureRankingCfgDic()
    {
        if (_jSCWushengTreasureRankingCfgDic.Count < JsDBMgr.GetCount("wusheng_treasure_ranking"))
        {
            LoadTab<JSCWushengTreasureRankingCfg>("wusheng_treasure_ranking", _jSCWushengTreasureRankingCfgDic);
        }
        return _jSCWushengTreasureRankingCfgDic;
    }
}//CfgMgr
