/*
 * Gives lazy, cached access to configuration tables. Each public getter pairs one int-keyed
 * dictionary field of CfgMgr with one table name and returns that dictionary. On each call, a
 * getter compares the dictionary's entry count with JsDBMgr.GetCount for its table. Only when the
 * dictionary holds fewer entries does it pass the table name and the same dictionary to LoadTab,
 * and then it returns that dictionary. The fields are shared across the class, so every caller of
 * a getter gets the same dictionary instance. No getter has to be called before another, because
 * each depends only on its own field, its own table name and the two helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public partial class CfgMgr
{
    // 战力
    public Dictionary<int, JSCFightingPowerCfg> GetFightingPowerCfgDic()
    {
        // Trace: if GetCount reports 0 rows, 0 < 0 is false, so LoadTab is skipped and the empty
        // dictionary is returned as is. With 40 rows and an empty dictionary, 0 < 40 triggers a
        // load. Once the dictionary holds 40 entries, the check stops triggering.
        if (_jSCFightingPowerCfgDic.Count < JsDBMgr.GetCount("FightingPower"))
        {
            // The dictionary is passed in rather than assigned from a return value, so whatever
            // LoadTab puts into it ends up in the cached field that the next line returns.
            LoadTab<JSCFightingPowerCfg>("FightingPower", _jSCFightingPowerCfgDic);
        }
        // Returns the field itself, not a copy. A caller that adds or removes entries changes what
        // every later call sees, and can also change whether the count check below reloads.
        return _jSCFightingPowerCfgDic;
    }

    /// <summary>
    /// Follows the same pattern as the getter above. The string literal has to be identical in the
    /// GetCount call and the LoadTab call, because the count check only makes sense when both refer
    /// to the same table.
    /// </summary>
    public Dictionary<int, JSCFightingRankCfg> GetFightingRankCfgDic()
    {
        // If the dictionary ever ends up with fewer entries than GetCount reports, this condition
        // stays true and LoadTab runs again on every call, each time with the same partly filled
        // dictionary.
        if (_jSCFightingRankCfgDic.Count < JsDBMgr.GetCount("FightingRank"))
        {
            LoadTab<JSCFightingRankCfg>("FightingRank", _jSCFightingRankCfgDic);
        }
        return _jSCFightingRankCfgDic;
    }
    /// <summary>
    /// The table name passed here is plain "FloatText", so the getter name and the table name
    /// happen to match. Further down, several pairs differ in casing or underscores, and the
    /// literal is what counts.
    /// </summary>
    public Dictionary<int, JSCFloatTextCfg> GetFloatTextCfgDic()
    {
        // The comparison is strictly less-than, not inequality. A dictionary holding 12 entries
        // against a count of 10 gives 12 < 10, which is false, so the extra entries stay and no
        // reload happens.
        if (_jSCFloatTextCfgDic.Count < JsDBMgr.GetCount("FloatText"))
        {
            LoadTab<JSCFloatTextCfg>("FloatText", _jSCFloatTextCfgDic);
        }
        return _jSCFloatTextCfgDic;
    }

    /// <summary>
    /// The literal here starts with a lower-case letter ("friendNpc") even though the method and
    /// type use "FriendNpc". The literal is passed unchanged to both helpers, so its exact spelling
    /// is what they receive.
    /// </summary>
    public Dictionary<int, JSCFriendNpcCfg> GetFriendNpcCfgDic()
    {
        // GetCount is evaluated on every call, even after the table has been loaded, so a caller
        // that looks up many keys in a loop can keep the returned dictionary rather than calling
        // this getter each time.
        if (_jSCFriendNpcCfgDic.Count < JsDBMgr.GetCount("friendNpc"))
        {
            LoadTab<JSCFriendNpcCfg>("friendNpc", _jSCFriendNpcCfgDic);
        }
        return _jSCFriendNpcCfgDic;
    }

    /// <summary>
    /// Another all-lower-case literal ("function"). Renaming the table means changing both the
    /// GetCount and the LoadTab argument together.
    /// </summary>
    public Dictionary<int, JSCFunctionCfg> GetFunctionCfgDic()
    {
        if (_jSCFunctionCfgDic.Count < JsDBMgr.GetCount("function"))
        {
            // This load is reached only when the cached count falls below the table count. It is
            // not reached when the count matches, so a table whose contents change while keeping
            // the same row count is not reloaded here.
            LoadTab<JSCFunctionCfg>("function", _jSCFunctionCfgDic);
        }
        return _jSCFunctionCfgDic;
    }


    /// <summary>
    /// The underscore in "gacha_gift" belongs to the table name while the C# identifiers drop it.
    /// Searching the code base for the literal rather than the method name finds every place this
    /// table is touched.
    /// </summary>
    public Dictionary<int, JSCGachaGiftCfg> GetGachaGiftCfgDic()
    {
        // Trace for a partial fill: if 3 entries are already present and GetCount reports 10, then
        // 3 < 10 and LoadTab receives the dictionary still holding those 3 entries. How they are
        // treated is up to LoadTab.
        if (_jSCGachaGiftCfgDic.Count < JsDBMgr.GetCount("gacha_gift"))
        {
            LoadTab<JSCGachaGiftCfg>("gacha_gift", _jSCGachaGiftCfgDic);
        }
        return _jSCGachaGiftCfgDic;
    }

    /// <summary>
    /// Each getter keeps to one field, and nothing here touches another getter's dictionary, so the
    /// order in which getters are first called does not matter.
    /// </summary>
    public Dictionary<int, JSCGachaLookCfg> GetGachaLookCfgDic()
    {
        if (_jSCGachaLookCfgDic.Count < JsDBMgr.GetCount("gacha_look"))
        {
            LoadTab<JSCGachaLookCfg>("gacha_look", _jSCGachaLookCfgDic);
        }
        return _jSCGachaLookCfgDic;
    }


    /// <summary>
    /// The same lazy check applies here; the first call for "giftcode" pays for the load, and later
    /// calls pay only for GetCount and the Count property.
    /// </summary>
    public Dictionary<int, JSCGiftcodeCfg> GetGiftcodeCfgDic()
    {
        if (_jSCGiftcodeCfgDic.Count < JsDBMgr.GetCount("giftcode"))
        {
            LoadTab<JSCGiftcodeCfg>("giftcode", _jSCGiftcodeCfgDic);
        }
        return _jSCGiftcodeCfgDic;
    }

    /// <summary>
    /// Reads the "gmitems" table. The returned dictionary is shared with every other caller, so
    /// entries should not be removed from it in place.
    /// </summary>
    public Dictionary<int, JSCGmitemsCfg> GetGmitemsCfgDic()
    {
        if (_jSCGmitemsCfgDic.Count < JsDBMgr.GetCount("gmitems"))
        {
            LoadTab<JSCGmitemsCfg>("gmitems", _jSCGmitemsCfgDic);
        }
        return _jSCGmitemsCfgDic;
    }

    /// <summary>
    /// The literal "god_hero" and the field _jSCGodHeroCfgDic must stay paired. Passing another
    /// table's field to LoadTab would mix rows into the wrong dictionary type, or fail at the
    /// generic type argument.
    /// </summary>
    public Dictionary<int, JSCGodHeroCfg> GetGodHeroCfgDic()
    {
        if (_jSCGodHeroCfgDic.Count < JsDBMgr.GetCount("god_hero"))
        {
            // The generic argument JSCGodHeroCfg has to match the field's value type, because
            // LoadTab<T> receives a Dictionary<int, JSCGodHeroCfg> here.
            LoadTab<JSCGodHeroCfg>("god_hero", _jSCGodHeroCfgDic);
        }
        return _jSCGodHeroCfgDic;
    }

    /// <summary>
    /// Three getters in a row ("golden_eggs", "golden_eggs_hammer", "golden_eggs_manage") each have
    /// their own field and table name, so loading one never fills the others.
    /// </summary>
    public Dictionary<int, JSCGoldenEggsCfg> GetGoldenEggsCfgDic()
    {
        if (_jSCGoldenEggsCfgDic.Count < JsDBMgr.GetCount("golden_eggs"))
        {
            LoadTab<JSCGoldenEggsCfg>("golden_eggs", _jSCGoldenEggsCfgDic);
        }
        return _jSCGoldenEggsCfgDic;
    }

    /// <summary>
    /// Its count check compares only with "golden_eggs_hammer", independent of whether
    /// "golden_eggs" has been loaded yet.
    /// </summary>
    public Dictionary<int, JSCGoldenEggsHammerCfg> GetGoldenEggsHammerCfgDic()
    {
        if (_jSCGoldenEggsHammerCfgDic.Count < JsDBMgr.GetCount("golden_eggs_hammer"))
        {
            LoadTab<JSCGoldenEggsHammerCfg>("golden_eggs_hammer", _jSCGoldenEggsHammerCfgDic);
        }
        return _jSCGoldenEggsHammerCfgDic;
    }

    /// <summary>
    /// Same lazy load for "golden_eggs_manage". An empty table returns an empty dictionary rather
    /// than null, since the field itself is returned either way.
    /// </summary>
    public Dictionary<int, JSCGoldenEggsManageCfg> GetGoldenEggsManageCfgDic()
    {
        if (_jSCGoldenEggsManageCfgDic.Count < JsDBMgr.GetCount("golden_eggs_manage"))
        {
            LoadTab<JSCGoldenEggsManageCfg>("golden_eggs_manage", _jSCGoldenEggsManageCfgDic);
        }
        return _jSCGoldenEggsManageCfgDic;
    }

    /// <summary>
    /// The literal "goldvip" is all lower case, while the next getter's "gold_lottery" uses an
    /// underscore. Each is passed exactly as written.
    /// </summary>
    public Dictionary<int, JSCGoldvipCfg> GetGoldvipCfgDic()
    {
        if (_jSCGoldvipCfgDic.Count < JsDBMgr.GetCount("goldvip"))
        {
            LoadTab<JSCGoldvipCfg>("goldvip", _jSCGoldvipCfgDic);
        }
        return _jSCGoldvipCfgDic;
    }

    /// <summary>
    /// The same check against "gold_lottery". After the first full load, repeated calls return the
    /// same instance without calling LoadTab.
    /// </summary>
    public Dictionary<int, JSCGoldLotteryCfg> GetGoldLotteryCfgDic()
    {
        if (_jSCGoldLotteryCfgDic.Count < JsDBMgr.GetCount("gold_lottery"))
        {
            LoadTab<JSCGoldLotteryCfg>("gold_lottery", _jSCGoldLotteryCfgDic);
        }
        return _jSCGoldLotteryCfgDic;
    }

    /// <summary>
    /// Reads the "goods" table. It is separate from "goodsVip" and "goodsVipPice" below, even
    /// though the names share a prefix.
    /// </summary>
    public Dictionary<int, JSCGoodsCfg> GetGoodsCfgDic()
    {
        if (_jSCGoodsCfgDic.Count < JsDBMgr.GetCount("goods"))
        {
            LoadTab<JSCGoodsCfg>("goods", _jSCGoodsCfgDic);
        }
        return _jSCGoodsCfgDic;
    }
    /// <summary>
    /// The literal "goodsVip" uses camel case, unlike most underscore-separated names in this file.
    /// Keep it exactly as written when editing.
    /// </summary>
    public Dictionary<int, JSCGoodsVipCfg> GetGoodsVipCfgDic()
    {
        if (_jSCGoodsVipCfgDic.Count < JsDBMgr.GetCount("goodsVip"))
        {
            LoadTab<JSCGoodsVipCfg>("goodsVip", _jSCGoodsVipCfgDic);
        }
        return _jSCGoodsVipCfgDic;
    }

    /// <summary>
    /// The table name "goodsVipPice" is used as it stands in both helper calls and in the type and
    /// field names, so any rename has to touch all four together.
    /// </summary>
    public Dictionary<int, JSCGoodsVipPiceCfg> GetGoodsVipPiceCfgDic()
    {
        if (_jSCGoodsVipPiceCfgDic.Count < JsDBMgr.GetCount("goodsVipPice"))
        {
            LoadTab<JSCGoodsVipPiceCfg>("goodsVipPice", _jSCGoodsVipPiceCfgDic);
        }
        return _jSCGoodsVipPiceCfgDic;
    }

    /// <summary>
    /// The existing comment inside this getter asks the same question that every getter in this
    /// file asks: the reload happens only while the cached dictionary is short of the table's
    /// count.
    /// </summary>
    public Dictionary<int, JSCGrowthFundCfg> GetGrowthFundCfgDic()
    {
        //数量是不是少于配置表
        if (_jSCGrowthFundCfgDic.Count < JsDBMgr.GetCount("GrowthFund"))
        {
            // Receives the shared _jSCGrowthFundCfgDic instance. Any entries LoadTab adds are
            // visible to every caller that already holds the dictionary returned by an earlier
            // call.
            LoadTab<JSCGrowthFundCfg>("GrowthFund", _jSCGrowthFundCfgDic);
        }
        return _jSCGrowthFundCfgDic;
    }

    /// <summary>
    /// Reads "guide". The next getter reads "guide_tip", a separate table with its own dictionary
    /// and count.
    /// </summary>
    public Dictionary<int, JSCGuideCfg> GetGuideCfgDic()
    {
        if (_jSCGuideCfgDic.Count < JsDBMgr.GetCount("guide"))
        {
            LoadTab<JSCGuideCfg>("guide", _jSCGuideCfgDic);
        }
        return _jSCGuideCfgDic;
    }

    public Dictionary<int, JSCGuideTipCfg> GetGuideTipCfgDic()
    {
        if (_jSCGuideTipCfgDic.Count < JsDBMgr.GetCount("guide_tip"))
        {
            LoadTab<JSCGuideTipCfg>("guide_tip", _jSCGuideTipCfgDic);
        }
        return _jSCGuideTipCfgDic;
    }

    /// <summary>
    /// "GVE_chapter", "GVE_checkpoint" and "GVE_reward" follow. Each is checked and loaded on its
    /// own, so a caller needing all three calls all three getters.
    /// </summary>
    public Dictionary<int, JSCGVEChapterCfg> GetGVEChapterCfgDic()
    {
        if (_jSCGVEChapterCfgDic.Count < JsDBMgr.GetCount("GVE_chapter"))
        {
            LoadTab<JSCGVEChapterCfg>("GVE_chapter", _jSCGVEChapterCfgDic);
        }
        return _jSCGVEChapterCfgDic;
    }

    public Dictionary<int, JSCGVECheckpointCfg> GetGVECheckpointCfgDic()
    {
        if (_jSCGVECheckpointCfgDic.Count < JsDBMgr.GetCount("GVE_checkpoint"))
        {
            LoadTab<JSCGVECheckpointCfg>("GVE_checkpoint", _jSCGVECheckpointCfgDic);
        }
        return _jSCGVECheckpointCfgDic;
    }

    public Dictionary<int, JSCGVERewardCfg> GetGVERewardCfgDic()
    {
        if (_jSCGVERewardCfgDic.Count < JsDBMgr.GetCount("GVE_reward"))
        {
            LoadTab<JSCGVERewardCfg>("GVE_reward", _jSCGVERewardCfgDic);
        }
        return _jSCGVERewardCfgDic;
    }

    /// <summary>
    /// "GZ" heads a group of related table names ("GZ_level_addition", "GZ_line" and others), but
    /// its count check covers only the "GZ" table itself.
    /// </summary>
    public Dictionary<int, JSCGZCfg> GetGZCfgDic()
    {
        if (_jSCGZCfgDic.Count < JsDBMgr.GetCount("GZ"))
        {
            LoadTab<JSCGZCfg>("GZ", _jSCGZCfgDic);
        }
        return _jSCGZCfgDic;
    }

    /// <summary>
    /// For the type argument, the generic method needs JSCGZLevelAdditionCfg, matching the value
    /// type of _jSCGZLevelAdditionCfgDic.
    /// </summary>
    public Dictionary<int, JSCGZLevelAdditionCfg> GetGZLevelAdditionCfgDic()
    {
        if (_jSCGZLevelAdditionCfgDic.Count < JsDBMgr.GetCount("GZ_level_addition"))
        {
            LoadTab<JSCGZLevelAdditionCfg>("GZ_level_addition", _jSCGZLevelAdditionCfgDic);
        }
        return _jSCGZLevelAdditionCfgDic;
    }

    public Dictionary<int, JSCGZLineCfg> GetGZLineCfgDic()
    {
        if (_jSCGZLineCfgDic.Count < JsDBMgr.GetCount("GZ_line"))
        {
            LoadTab<JSCGZLineCfg>("GZ_line", _jSCGZLineCfgDic);
        }
        return _jSCGZLineCfgDic;
    }

    /// <summary>
    /// Checks "GZ_tasklist" against its own dictionary. A count of 0 from GetCount leaves this
    /// returning an empty dictionary without calling LoadTab.
    /// </summary>
    public Dictionary<int, JSCGZTasklistCfg> GetGZTasklistCfgDic()
    {
        if (_jSCGZTasklistCfgDic.Count < JsDBMgr.GetCount("GZ_tasklist"))
        {
            LoadTab<JSCGZTasklistCfg>("GZ_tasklist", _jSCGZTasklistCfgDic);
        }
        return _jSCGZTasklistCfgDic;
    }

    public Dictionary<int, JSCGZUnlockTaskCfg> GetGZUnlockTaskCfgDic()
    {
        if (_jSCGZUnlockTaskCfgDic.Count < JsDBMgr.GetCount("GZ_unlock_task"))
        {
            LoadTab<JSCGZUnlockTaskCfg>("GZ_unlock_task", _jSCGZUnlockTaskCfgDic);
        }
        return _jSCGZUnlockTaskCfgDic;
    }

    public Dictionary<int, JSCGZValueAdditionCfg> GetGZValueAdditionCfgDic()
    {
        if (_jSCGZValueAdditionCfgDic.Count < JsDBMgr.GetCount("GZ_value_addition"))
        {
            LoadTab<JSCGZValueAdditionCfg>("GZ_value_addition", _jSCGZValueAdditionCfgDic);
        }
        return _jSCGZValueAdditionCfgDic;
    }

    /// <summary>
    /// The four "HallofFame_" getters keep their mixed casing in the literals, and the last one
    /// uses "HallofFame_Reward" with a capital R. The literal, not the method name, decides which
    /// table is counted and loaded.
    /// </summary>
    public Dictionary<int, JSCHallofFameBaseCfg> GetHallofFameBaseCfgDic()
    {
        if (_jSCHallofFameBaseCfgDic.Count < JsDBMgr.GetCount("HallofFame_base"))
        {
            LoadTab<JSCHallofFameBaseCfg>("HallofFame_base", _jSCHallofFameBaseCfgDic);
        }
        return _jSCHallofFameBaseCfgDic;
    }

    public Dictionary<int, JSCHallofFameItemsCfg> GetHallofFameItemsCfgDic()
    {
        if (_jSCHallofFameItemsCfgDic.Count < JsDBMgr.GetCount("HallofFame_items"))
        {
            LoadTab<JSCHallofFameItemsCfg>("HallofFame_items", _jSCHallofFameItemsCfgDic);
        }
        return _jSCHallofFameItemsCfgDic;
    }

    public Dictionary<int, JSCHallofFameNatureCfg> GetHallofFameNatureCfgDic()
    {
        if (_jSCHallofFameNatureCfgDic.Count < JsDBMgr.GetCount("HallofFame_nature"))
        {
            LoadTab<JSCHallofFameNatureCfg>("HallofFame_nature", _jSCHallofFameNatureCfgDic);
        }
        return _jSCHallofFameNatureCfgDic;
    }

    /// <summary>
    /// The capital R in "HallofFame_Reward" differs from the lower-case suffixes of the other three
    /// in this group; it is passed unchanged to both helpers.
    /// </summary>
    public Dictionary<int, JSCHallofFameRewardCfg> GetHallofFameRewardCfgDic()
    {
        if (_jSCHallofFameRewardCfgDic.Count < JsDBMgr.GetCount("HallofFame_Reward"))
        {
            LoadTab<JSCHallofFameRewardCfg>("HallofFame_Reward", _jSCHallofFameRewardCfgDic);
        }
        return _jSCHallofFameRewardCfgDic;
    }

    /// <summary>
    /// Seven "heaven_weapon_" getters follow, each lazily loading its own table into its own
    /// dictionary. They do not share state.
    /// </summary>
    public Dictionary<int, JSCHeavenWeaponAwakenCfg> GetHeavenWeaponAwakenCfgDic()
    {
        if (_jSCHeavenWeaponAwakenCfgDic.Count < JsDBMgr.GetCount("heaven_weapon_awaken"))
        {
            LoadTab<JSCHeavenWeaponAwakenCfg>("heaven_weapon_awaken", _jSCHeavenWeaponAwakenCfgDic);
        }
        return _jSCHeavenWeaponAwakenCfgDic;
    }

    public Dictionary<int, JSCHeavenWeaponEquipGemCfg> GetHeavenWeaponEquipGemCfgDic()
    {
        if (_jSCHeavenWeaponEquipGemCfgDic.Count < JsDBMgr.GetCount("heaven_weapon_equip_gem"))
        {
            LoadTab<JSCHeavenWeaponEquipGemCfg>("heaven_weapon_equip_gem", _jSCHeavenWeaponEquipGemCfgDic);
        }
        return _jSCHeavenWeaponEquipGemCfgDic;
    }

    public Dictionary<int, JSCHeavenWeaponQualityCfg> GetHeavenWeaponQualityCfgDic()
    {
        if (_jSCHeavenWeaponQualityCfgDic.Count < JsDBMgr.GetCount("heaven_weapon_quality"))
        {
            LoadTab<JSCHeavenWeaponQualityCfg>("heaven_weapon_quality", _jSCHeavenWeaponQualityCfgDic);
        }
        return _jSCHeavenWeaponQualityCfgDic;
    }

    public Dictionary<int, JSCHeavenWeaponSoulCfg> GetHeavenWeaponSoulCfgDic()
    {
        if (_jSCHeavenWeaponSoulCfgDic.Count < JsDBMgr.GetCount("heaven_weapon_soul"))
        {
            LoadTab<JSCHeavenWeaponSoulCfg>("heaven_weapon_soul", _jSCHeavenWeaponSoulCfgDic);
        }
        return _jSCHeavenWeaponSoulCfgDic;
    }

    /// <summary>
    /// Trace: if "heaven_weapon_star" reports 5 rows and the dictionary holds 5, then 5 &lt; 5 is
    /// false and the cached dictionary is returned without touching LoadTab.
    /// </summary>
    public Dictionary<int, JSCHeavenWeaponStarCfg> GetHeavenWeaponStarCfgDic()
    {
        if (_jSCHeavenWeaponStarCfgDic.Count < JsDBMgr.GetCount("heaven_weapon_star"))
        {
            LoadTab<JSCHeavenWeaponStarCfg>("heaven_weapon_star", _jSCHeavenWeaponStarCfgDic);
        }
        return _jSCHeavenWeaponStarCfgDic;
    }

    public Dictionary<int, JSCHeavenWeaponStrengthenCfg> GetHeavenWeaponStrengthenCfgDic()
    {
        if (_jSCHeavenWeaponStrengthenCfgDic.Count < JsDBMgr.GetCount("heaven_weapon_strengthen"))
        {
            LoadTab<JSCHeavenWeaponStrengthenCfg>("heaven_weapon_strengthen", _jSCHeavenWeaponStrengthenCfgDic);
        }
        return _jSCHeavenWeaponStrengthenCfgDic;
    }

    public Dictionary<int, JSCHeavenWeaponTrainCfg> GetHeavenWeaponTrainCfgDic()
    {
        if (_jSCHeavenWeaponTrainCfgDic.Count < JsDBMgr.GetCount("heaven_weapon_train"))
        {
            LoadTab<JSCHeavenWeaponTrainCfg>("heaven_weapon_train", _jSCHeavenWeaponTrainCfgDic);
        }
        return _jSCHeavenWeaponTrainCfgDic;
    }

    public Dictionary<int, JSCHelpWordCfg> GetHelpWordCfgDic()
    {
        if (_jSCHelpWordCfgDic.Count < JsDBMgr.GetCount("help_word"))
        {
            LoadTab<JSCHelpWordCfg>("help_word", _jSCHelpWordCfgDic);
        }
        return _jSCHelpWordCfgDic;
    }

    /// <summary>
    /// The literal "HeroEmbattle" is in Pascal case while "heros" just below is all lower case.
    /// Both are used exactly as given.
    /// </summary>
    public Dictionary<int, JSCHeroEmbattleCfg> GetHeroEmbattleCfgDic()
    {
        if (_jSCHeroEmbattleCfgDic.Count < JsDBMgr.GetCount("HeroEmbattle"))
        {
            LoadTab<JSCHeroEmbattleCfg>("HeroEmbattle", _jSCHeroEmbattleCfgDic);
        }
        return _jSCHeroEmbattleCfgDic;
    }

    /// <summary>
    /// Returns the "heros" dictionary. Callers holding an earlier reference see any entries added
    /// by a later reload, because the same instance is reused.
    /// </summary>
    public Dictionary<int, JSCHerosCfg> GetHerosCfgDic()
    {
        if (_jSCHerosCfgDic.Count < JsDBMgr.GetCount("heros"))
        {
            LoadTab<JSCHerosCfg>("heros", _jSCHerosCfgDic);
        }
        return _jSCHerosCfgDic;
    }

    public Dictionary<int, JSCHeroWithEageCfg> GetHeroWithEageCfgDic()
    {
        if (_jSCHeroWithEageCfgDic.Count < JsDBMgr.GetCount("heroWithEage"))
        {
            LoadTab<JSCHeroWithEageCfg>("heroWithEage", _jSCHeroWithEageCfgDic);
        }
        return _jSCHeroWithEageCfgDic;
    }

    /// <summary>
    /// The "hero_evolve" table is loaded on its own. "hero_evolveLevel_exchange" below has its own
    /// field and is not filled by this call.
    /// </summary>
    public Dictionary<int, JSCHeroEvolveCfg> GetHeroEvolveCfgDic()
    {
        if (_jSCHeroEvolveCfgDic.Count < JsDBMgr.GetCount("hero_evolve"))
        {
            LoadTab<JSCHeroEvolveCfg>("hero_evolve", _jSCHeroEvolveCfgDic);
        }
        return _jSCHeroEvolveCfgDic;
    }

    public Dictionary<int, JSCHeroEvolveLevelExchangeCfg> GetHeroEvolveLevelExchangeCfgDic()
    {
        if (_jSCHeroEvolveLevelExchangeCfgDic.Count < JsDBMgr.GetCount("hero_evolveLevel_exchange"))
        {
            LoadTab<JSCHeroEvolveLevelExchangeCfg>("hero_evolveLevel_exchange", _jSCHeroEvolveLevelExchangeCfgDic);
        }
        return _jSCHeroEvolveLevelExchangeCfgDic;
    }

    public Dictionary<int, JSCHeroStarCfg> GetHeroStarCfgDic()
    {
        if (_jSCHeroStarCfgDic.Count < JsDBMgr.GetCount("hero_star"))
        {
            LoadTab<JSCHeroStarCfg>("hero_star", _jSCHeroStarCfgDic);
        }
        return _jSCHeroStarCfgDic;
    }

    /// <summary>
    /// Four "hero_starTrain" getters share a prefix but have separate fields, counts and loads.
    /// </summary>
    public Dictionary<int, JSCHeroStarTrainCfg> GetHeroStarTrainCfgDic()
    {
        if (_jSCHeroStarTrainCfgDic.Count < JsDBMgr.GetCount("hero_starTrain"))
        {
            LoadTab<JSCHeroStarTrainCfg>("hero_starTrain", _jSCHeroStarTrainCfgDic);
        }
        return _jSCHeroStarTrainCfgDic;
    }

    public Dictionary<int, JSCHeroStarTrainArtificeCfg> GetHeroStarTrainArtificeCfgDic()
    {
        if (_jSCHeroStarTrainArtificeCfgDic.Count < JsDBMgr.GetCount("hero_starTrain_artifice"))
        {
            LoadTab<JSCHeroStarTrainArtificeCfg>("hero_starTrain_artifice", _jSCHeroStarTrainArtificeCfgDic);
        }
        return _jSCHeroStarTrainArtificeCfgDic;
    }

    /// <summary>
    /// The longest literal in the group, "hero_starTrain_artifice_ctr", has to be matched character
    /// for character in both the GetCount and the LoadTab call.
    /// </summary>
    public Dictionary<int, JSCHeroStarTrainArtificeCtrCfg> GetHeroStarTrainArtificeCtrCfgDic()
    {
        if (_jSCHeroStarTrainArtificeCtrCfgDic.Count < JsDBMgr.GetCount("hero_starTrain_artifice_ctr"))
        {
            LoadTab<JSCHeroStarTrainArtificeCtrCfg>("hero_starTrain_artifice_ctr", _jSCHeroStarTrainArtificeCtrCfgDic);
        }
        return _jSCHeroStarTrainArtificeCtrCfgDic;
    }

    public Dictionary<int, JSCHeroStarTrainLevelCfg> GetHeroStarTrainLevelCfgDic()
    {
        if (_jSCHeroStarTrainLevelCfgDic.Count < JsDBMgr.GetCount("hero_starTrain_level"))
        {
            LoadTab<JSCHeroStarTrainLevelCfg>("hero_starTrain_level", _jSCHeroStarTrainLevelCfgDic);
        }
        return _jSCHeroStarTrainLevelCfgDic;
    }

    public Dictionary<int, JSCHeroTrainCfg> GetHeroTrainCfgDic()
    {
        if (_jSCHeroTrainCfgDic.Count < JsDBMgr.GetCount("hero_train"))
        {
            LoadTab<JSCHeroTrainCfg>("hero_train", _jSCHeroTrainCfgDic);
        }
        return _jSCHeroTrainCfgDic;
    }

    public Dictionary<int, JSCHeroUpgradeCfg> GetHeroUpgradeCfgDic()
    {
        if (_jSCHeroUpgradeCfgDic.Count < JsDBMgr.GetCount("hero_upgrade"))
        {
            LoadTab<JSCHeroUpgradeCfg>("hero_upgrade", _jSCHeroUpgradeCfgDic);
        }
        return _jSCHeroUpgradeCfgDic;
    }

    /// <summary>
    /// The three "hero_zhangu" getters and "juntuan_zhangu" further down are independent tables,
    /// each with its own count check.
    /// </summary>
    public Dictionary<int, JSCHeroZhanguCfg> GetHeroZhanguCfgDic()
    {
        if (_jSCHeroZhanguCfgDic.Count < JsDBMgr.GetCount("hero_zhangu"))
        {
            LoadTab<JSCHeroZhanguCfg>("hero_zhangu", _jSCHeroZhanguCfgDic);
        }
        return _jSCHeroZhanguCfgDic;
    }

    public Dictionary<int, JSCHeroZhanguBoxCfg> GetHeroZhanguBoxCfgDic()
    {
        if (_jSCHeroZhanguBoxCfgDic.Count < JsDBMgr.GetCount("hero_zhangu_box"))
        {
            LoadTab<JSCHeroZhanguBoxCfg>("hero_zhangu_box", _jSCHeroZhanguBoxCfgDic);
        }
        return _jSCHeroZhanguBoxCfgDic;
    }

    public Dictionary<int, JSCHeroZhanguUpstarsCfg> GetHeroZhanguUpstarsCfgDic()
    {
        if (_jSCHeroZhanguUpstarsCfgDic.Count < JsDBMgr.GetCount("hero_zhangu_upstars"))
        {
            LoadTab<JSCHeroZhanguUpstarsCfg>("hero_zhangu_upstars", _jSCHeroZhanguUpstarsCfgDic);
        }
        return _jSCHeroZhanguUpstarsCfgDic;
    }

    /// <summary>
    /// "hero_zhanhun" is checked and loaded on its own, separate from the "_manage" and "_upgrade"
    /// tables after it.
    /// </summary>
    public Dictionary<int, JSCHeroZhanhunCfg> GetHeroZhanhunCfgDic()
    {
        if (_jSCHeroZhanhunCfgDic.Count < JsDBMgr.GetCount("hero_zhanhun"))
        {
            LoadTab<JSCHeroZhanhunCfg>("hero_zhanhun", _jSCHeroZhanhunCfgDic);
        }
        return _jSCHeroZhanhunCfgDic;
    }

    public Dictionary<int, JSCHeroZhanhunManageCfg> GetHeroZhanhunManageCfgDic()
    {
        if (_jSCHeroZhanhunManageCfgDic.Count < JsDBMgr.GetCount("hero_zhanhun_manage"))
        {
            LoadTab<JSCHeroZhanhunManageCfg>("hero_zhanhun_manage", _jSCHeroZhanhunManageCfgDic);
        }
        return _jSCHeroZhanhunManageCfgDic;
    }

    public Dictionary<int, JSCHeroZhanhunUpgradeCfg> GetHeroZhanhunUpgradeCfgDic()
    {
        if (_jSCHeroZhanhunUpgradeCfgDic.Count < JsDBMgr.GetCount("hero_zhanhun_upgrade"))
        {
            LoadTab<JSCHeroZhanhunUpgradeCfg>("hero_zhanhun_upgrade", _jSCHeroZhanhunUpgradeCfgDic);
        }
        return _jSCHeroZhanhunUpgradeCfgDic;
    }

    /// <summary>
    /// Reads "initialize". It is lazy like the rest, so nothing is loaded until the first caller
    /// asks for it.
    /// </summary>
    public Dictionary<int, JSCInitializeCfg> GetInitializeCfgDic()
    {
        if (_jSCInitializeCfgDic.Count < JsDBMgr.GetCount("initialize"))
        {
            LoadTab<JSCInitializeCfg>("initialize", _jSCInitializeCfgDic);
        }
        return _jSCInitializeCfgDic;
    }

    /// <summary>
    /// The four "integral_treasure" getters each compare only their own dictionary with their own
    /// table count.
    /// </summary>
    public Dictionary<int, JSCIntegralTreasureCfg> GetIntegralTreasureCfgDic()
    {
        if (_jSCIntegralTreasureCfgDic.Count < JsDBMgr.GetCount("integral_treasure"))
        {
            LoadTab<JSCIntegralTreasureCfg>("integral_treasure", _jSCIntegralTreasureCfgDic);
        }
        return _jSCIntegralTreasureCfgDic;
    }

    public Dictionary<int, JSCIntegralTreasureExchangeCfg> GetIntegralTreasureExchangeCfgDic()
    {
        if (_jSCIntegralTreasureExchangeCfgDic.Count < JsDBMgr.GetCount("integral_treasure_exchange"))
        {
            LoadTab<JSCIntegralTreasureExchangeCfg>("integral_treasure_exchange", _jSCIntegralTreasureExchangeCfgDic);
        }
        return _jSCIntegralTreasureExchangeCfgDic;
    }

    public Dictionary<int, JSCIntegralTreasureRewardCfg> GetIntegralTreasureRewardCfgDic()
    {
        if (_jSCIntegralTreasureRewardCfgDic.Count < JsDBMgr.GetCount("integral_treasure_reward"))
        {
            LoadTab<JSCIntegralTreasureRewardCfg>("integral_treasure_reward", _jSCIntegralTreasureRewardCfgDic);
        }
        return _jSCIntegralTreasureRewardCfgDic;
    }

    public Dictionary<int, JSCIntegralTreasureTimeCfg> GetIntegralTreasureTimeCfgDic()
    {
        if (_jSCIntegralTreasureTimeCfgDic.Count < JsDBMgr.GetCount("integral_treasure_time"))
        {
            LoadTab<JSCIntegralTreasureTimeCfg>("integral_treasure_time", _jSCIntegralTreasureTimeCfgDic);
        }
        return _jSCIntegralTreasureTimeCfgDic;
    }

    /// <summary>
    /// Reads "item". As with every getter here, a shortfall in the count leads to a reload on the
    /// next call rather than an error at this point.
    /// </summary>
    public Dictionary<int, JSCItemCfg> GetItemCfgDic()
    {
        if (_jSCItemCfgDic.Count < JsDBMgr.GetCount("item"))
        {
            LoadTab<JSCItemCfg>("item", _jSCItemCfgDic);
        }
        return _jSCItemCfgDic;
    }

    /// <summary>
    /// The literal "iwantguanyu" is used exactly as written in both helper calls.
    /// </summary>
    public Dictionary<int, JSCIwantguanyuCfg> GetIwantguanyuCfgDic()
    {
        if (_jSCIwantguanyuCfgDic.Count < JsDBMgr.GetCount("iwantguanyu"))
        {
            LoadTab<JSCIwantguanyuCfg>("iwantguanyu", _jSCIwantguanyuCfgDic);
        }
        return _jSCIwantguanyuCfgDic;
    }

    /// <summary>
    /// Five "JJC" getters follow with Pascal-case literals. Each returns its own shared dictionary
    /// instance.
    /// </summary>
    public Dictionary<int, JSCJJCCoefficientCfg> GetJJCCoefficientCfgDic()
    {
        if (_jSCJJCCoefficientCfgDic.Count < JsDBMgr.GetCount("JJCCoefficient"))
        {
            LoadTab<JSCJJCCoefficientCfg>("JJCCoefficient", _jSCJJCCoefficientCfgDic);
        }
        return _jSCJJCCoefficientCfgDic;
    }

    public Dictionary<int, JSCJJCConsumeCfg> GetJJCConsumeCfgDic()
    {
        if (_jSCJJCConsumeCfgDic.Count < JsDBMgr.GetCount("JJCConsume"))
        {
            LoadTab<JSCJJCConsumeCfg>("JJCConsume", _jSCJJCConsumeCfgDic);
        }
        return _jSCJJCConsumeCfgDic;
    }

    public Dictionary<int, JSCJJCIntegralCfg> GetJJCIntegralCfgDic()
    {
        if (_jSCJJCIntegralCfgDic.Count < JsDBMgr.GetCount("JJCIntegral"))
        {
            LoadTab<JSCJJCIntegralCfg>("JJCIntegral", _jSCJJCIntegralCfgDic);
        }
        return _jSCJJCIntegralCfgDic;
    }

    public Dictionary<int, JSCJJCRewardCfg> GetJJCRewardCfgDic()
    {
        if (_jSCJJCRewardCfgDic.Count < JsDBMgr.GetCount("JJCReward"))
        {
            LoadTab<JSCJJCRewardCfg>("JJCReward", _jSCJJCRewardCfgDic);
        }
        return _jSCJJCRewardCfgDic;
    }

    /// <summary>
    /// Trace: if "JJCRewardDay" has 7 rows and an earlier load left only 6 entries, then 6 &lt; 7
    /// triggers LoadTab again on each call until the count check is met.
    /// </summary>
    public Dictionary<int, JSCJJCRewardDayCfg> GetJJCRewardDayCfgDic()
    {
        if (_jSCJJCRewardDayCfgDic.Count < JsDBMgr.GetCount("JJCRewardDay"))
        {
            LoadTab<JSCJJCRewardDayCfg>("JJCRewardDay", _jSCJJCRewardDayCfgDic);
        }
        return _jSCJJCRewardDayCfgDic;
    }

    /// <summary>
    /// Reads "juntuan_zhangu", a table separate from the "hero_zhangu" group above despite the
    /// shared suffix.
    /// </summary>
    public Dictionary<int, JSCJuntuanZhanguCfg> GetJuntuanZhanguCfgDic()
    {
        if (_jSCJuntuanZhanguCfgDic.Count < JsDBMgr.GetCount("juntuan_zhangu"))
        {
            LoadTab<JSCJuntuanZhanguCfg>("juntuan_zhangu", _jSCJuntuanZhanguCfgDic);
        }
        return _jSCJuntuanZhanguCfgDic;
    }

    /// <summary>
    /// The last getter in this file follows the same check, load and return sequence for the
    /// "languageswitch" table.
    /// </summary>
    public Dictionary<int, JSCLanguageswitchCfg> GetLanguageswitchCfgDic()
    {
        // The count is read again on each call, so a later call after the table's row count grows
        // sees the shortfall and loads again into the same dictionary.
        if (_jSCLanguageswitchCfgDic.Count < JsDBMgr.GetCount("languageswitch"))
        {
            LoadTab<JSCLanguageswitchCfg>("languageswitch", _jSCLanguageswitchCfgDic);
        }
        // Returns the shared field, so every caller of GetLanguageswitchCfgDic works with one
        // dictionary instance.
        return _jSCLanguageswitchCfgDic;
    }
}
