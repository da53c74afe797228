/*
 * Gives CfgMgr one accessor per configuration table, each returning an int-keyed dictionary of
 * that table's row objects. Every accessor compares the entry count of its own cached dictionary
 * field with the count that JsDBMgr.GetCount reports for the table key. When the cache holds fewer
 * entries, it passes that same field and key to LoadTab, and then it returns the field itself. The
 * only state is those per-table fields, and no accessor reads another's field, so they can be
 * called in any order. A table reaches LoadTab only when a caller asks for it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class CfgMgr
{
    /// <summary>
    /// Every getter below follows this template. On a first call with an empty cache and a reported
    /// count of, say, 30, the test 0 &lt; 30 passes, LoadTab runs, and the same dictionary comes
    /// back. A later call finds 30 &lt; 30 false and simply returns it.
    /// </summary>
    public Dictionary<int, JSCActivityConsumeSignCfg> GetActivityConsumeSignCfgDic()
    {
        // The comparison is strictly less-than, so a cache whose Count equals or exceeds the
        // reported table count is treated as complete and no load is attempted.
        if (_jSCActivityConsumeSignCfgDic.Count < JsDBMgr.GetCount("activity_consume_sign"))
        {
            // LoadTab receives the very dictionary this method returns, so callers see whatever it
            // adds through the return value. The generic argument must match the field's value
            // type or the call will not compile.
            LoadTab<JSCActivityConsumeSignCfg>("activity_consume_sign", _jSCActivityConsumeSignCfgDic);
        }
        // Returns the live cached instance, not a copy. Removing one entry from a fully loaded
        // 30-row cache drops Count to 29, so the next call sees 29 < 30 and calls LoadTab again.
        return _jSCActivityConsumeSignCfgDic;
    }

    /// <summary>
    /// The table key literal appears twice, once for the count check and once for the load. Editing
    /// only one of them would compare one table's count while loading another.
    /// </summary>
    public Dictionary<int, JSCActivityConsumeSignRewardCfg> GetActivityConsumeSignRewardCfgDic()
    {
        if (_jSCActivityConsumeSignRewardCfgDic.Count < JsDBMgr.GetCount("activity_consume_sign_reward"))
        {
            LoadTab<JSCActivityConsumeSignRewardCfg>("activity_consume_sign_reward", _jSCActivityConsumeSignRewardCfgDic);
        }
        return _jSCActivityConsumeSignRewardCfgDic;
    }

    public Dictionary<int, JSCActivityCrossRankingCfg> GetActivityCrossRankingCfgDic()
    {
        // JsDBMgr.GetCount is called on every invocation, even after the cache is full, so
        // repeated calls repeat that lookup. Keeping the returned dictionary in a local avoids the
        // repeated check.
        if (_jSCActivityCrossRankingCfgDic.Count < JsDBMgr.GetCount("activity_cross_ranking"))
        {
            LoadTab<JSCActivityCrossRankingCfg>("activity_cross_ranking", _jSCActivityCrossRankingCfgDic);
        }
        return _jSCActivityCrossRankingCfgDic;
    }

    public Dictionary<int, JSCActivityCrossRankingBonusCfg> GetActivityCrossRankingBonusCfgDic()
    {
        // When GetCount reports 0 for this key, the test 0 < 0 is false, so LoadTab is skipped and
        // the empty dictionary is returned as it is.
        if (_jSCActivityCrossRankingBonusCfgDic.Count < JsDBMgr.GetCount("activity_cross_ranking_bonus"))
        {
            LoadTab<JSCActivityCrossRankingBonusCfg>("activity_cross_ranking_bonus", _jSCActivityCrossRankingBonusCfgDic);
        }
        return _jSCActivityCrossRankingBonusCfgDic;
    }

    public Dictionary<int, JSCActivityCrossRankingRewardCfg> GetActivityCrossRankingRewardCfgDic()
    {
        // If the cache holds more entries than GetCount reports, for example 15 against 12, the
        // condition fails and the larger cache is returned untouched.
        if (_jSCActivityCrossRankingRewardCfgDic.Count < JsDBMgr.GetCount("activity_cross_ranking_reward"))
        {
            LoadTab<JSCActivityCrossRankingRewardCfg>("activity_cross_ranking_reward", _jSCActivityCrossRankingRewardCfgDic);
        }
        return _jSCActivityCrossRankingRewardCfgDic;
    }

    public Dictionary<int, JSCActivityDailyGiftCfg> GetActivityDailyGiftCfgDic()
    {
        // A cache that already holds some entries, say 3 out of 20, still passes 3 < 20. It goes
        // to LoadTab with those 3 entries still in it.
        if (_jSCActivityDailyGiftCfgDic.Count < JsDBMgr.GetCount("activity_daily_gift"))
        {
            LoadTab<JSCActivityDailyGiftCfg>("activity_daily_gift", _jSCActivityDailyGiftCfgDic);
        }
        return _jSCActivityDailyGiftCfgDic;
    }

    public Dictionary<int, JSCActivityDailyRechargeCfg> GetActivityDailyRechargeCfgDic()
    {
        // No getter touches another table's field, so this table can be fetched without any other
        // table having been loaded first.
        if (_jSCActivityDailyRechargeCfgDic.Count < JsDBMgr.GetCount("activity_daily_recharge"))
        {
            LoadTab<JSCActivityDailyRechargeCfg>("activity_daily_recharge", _jSCActivityDailyRechargeCfgDic);
        }
        return _jSCActivityDailyRechargeCfgDic;
    }

    public Dictionary<int, JSCActivityDailyRightCfg> GetActivityDailyRightCfgDic()
    {
        // Reading Count requires the field to already reference a dictionary. If it were null, the
        // access would throw NullReferenceException before GetCount or LoadTab ran.
        if (_jSCActivityDailyRightCfgDic.Count < JsDBMgr.GetCount("activity_daily_right"))
        {
            LoadTab<JSCActivityDailyRightCfg>("activity_daily_right", _jSCActivityDailyRightCfgDic);
        }
        return _jSCActivityDailyRightCfgDic;
    }

    public Dictionary<int, JSCActivityDailyRightBattleCfg> GetActivityDailyRightBattleCfgDic()
    {
        if (_jSCActivityDailyRightBattleCfgDic.Count < JsDBMgr.GetCount("activity_daily_right_battle"))
        {
            // The string key is the only link between the count check, the load and the
            // JSCActivityDailyRightBattleCfg type. The compiler checks the type against the field,
            // but nothing checks that the key names the matching table.
            LoadTab<JSCActivityDailyRightBattleCfg>("activity_daily_right_battle", _jSCActivityDailyRightBattleCfgDic);
        }
        return _jSCActivityDailyRightBattleCfgDic;
    }

    public Dictionary<int, JSCActivityDoubleGoldCfg> GetActivityDoubleGoldCfgDic()
    {
        if (_jSCActivityDoubleGoldCfgDic.Count < JsDBMgr.GetCount("activity_double_gold"))
        {
            LoadTab<JSCActivityDoubleGoldCfg>("activity_double_gold", _jSCActivityDoubleGoldCfgDic);
        }
        return _jSCActivityDoubleGoldCfgDic;
    }

    public Dictionary<int, JSCActivityExchangeCfg> GetActivityExchangeCfgDic()
    {
        if (_jSCActivityExchangeCfgDic.Count < JsDBMgr.GetCount("activity_exchange"))
        {
            LoadTab<JSCActivityExchangeCfg>("activity_exchange", _jSCActivityExchangeCfgDic);
        }
        return _jSCActivityExchangeCfgDic;
    }

    public Dictionary<int, JSCActivityFestivalCfg> GetActivityFestivalCfgDic()
    {
        if (_jSCActivityFestivalCfgDic.Count < JsDBMgr.GetCount("activity_festival"))
        {
            LoadTab<JSCActivityFestivalCfg>("activity_festival", _jSCActivityFestivalCfgDic);
        }
        return _jSCActivityFestivalCfgDic;
    }

    public Dictionary<int, JSCActivityFestivalBoxCfg> GetActivityFestivalBoxCfgDic()
    {
        // Box, box rank and box rate are three separate caches with three keys. Loading one
        // through its getter leaves the other two untouched until their own getters run.
        if (_jSCActivityFestivalBoxCfgDic.Count < JsDBMgr.GetCount("activity_festival_box"))
        {
            LoadTab<JSCActivityFestivalBoxCfg>("activity_festival_box", _jSCActivityFestivalBoxCfgDic);
        }
        return _jSCActivityFestivalBoxCfgDic;
    }

    public Dictionary<int, JSCActivityFestivalBoxRankCfg> GetActivityFestivalBoxRankCfgDic()
    {
        if (_jSCActivityFestivalBoxRankCfgDic.Count < JsDBMgr.GetCount("activity_festival_box_rank"))
        {
            LoadTab<JSCActivityFestivalBoxRankCfg>("activity_festival_box_rank", _jSCActivityFestivalBoxRankCfgDic);
        }
        return _jSCActivityFestivalBoxRankCfgDic;
    }

    public Dictionary<int, JSCActivityFestivalBoxRateCfg> GetActivityFestivalBoxRateCfgDic()
    {
        if (_jSCActivityFestivalBoxRateCfgDic.Count < JsDBMgr.GetCount("activity_festival_box_rate"))
        {
            LoadTab<JSCActivityFestivalBoxRateCfg>("activity_festival_box_rate", _jSCActivityFestivalBoxRateCfgDic);
        }
        return _jSCActivityFestivalBoxRateCfgDic;
    }

    public Dictionary<int, JSCActivityFestivalNewCfg> GetActivityFestivalNewCfgDic()
    {
        if (_jSCActivityFestivalNewCfgDic.Count < JsDBMgr.GetCount("activity_festival_new"))
        {
            LoadTab<JSCActivityFestivalNewCfg>("activity_festival_new", _jSCActivityFestivalNewCfgDic);
        }
        return _jSCActivityFestivalNewCfgDic;
    }

    public Dictionary<int, JSCActivityFestivalNewRewardCfg> GetActivityFestivalNewRewardCfgDic()
    {
        if (_jSCActivityFestivalNewRewardCfgDic.Count < JsDBMgr.GetCount("activity_festival_new_reward"))
        {
            LoadTab<JSCActivityFestivalNewRewardCfg>("activity_festival_new_reward", _jSCActivityFestivalNewRewardCfgDic);
        }
        return _jSCActivityFestivalNewRewardCfgDic;
    }

    public Dictionary<int, JSCActivityFirstRechargeCfg> GetActivityFirstRechargeCfgDic()
    {
        // The int keys of the returned dictionary are whatever LoadTab uses when filling it; this
        // getter neither chooses nor validates them.
        if (_jSCActivityFirstRechargeCfgDic.Count < JsDBMgr.GetCount("activity_first_recharge"))
        {
            LoadTab<JSCActivityFirstRechargeCfg>("activity_first_recharge", _jSCActivityFirstRechargeCfgDic);
        }
        return _jSCActivityFirstRechargeCfgDic;
    }

    public Dictionary<int, JSCActivityFivetimesGoldCfg> GetActivityFivetimesGoldCfgDic()
    {
        if (_jSCActivityFivetimesGoldCfgDic.Count < JsDBMgr.GetCount("activity_fivetimes_gold"))
        {
            LoadTab<JSCActivityFivetimesGoldCfg>("activity_fivetimes_gold", _jSCActivityFivetimesGoldCfgDic);
        }
        return _jSCActivityFivetimesGoldCfgDic;
    }

    public Dictionary<int, JSCActivityGachaGiftCfg> GetActivityGachaGiftCfgDic()
    {
        // The dictionary is returned whether or not LoadTab ran, so the result alone does not show
        // that a load happened. Comparing Count before and after the call is the only signal.
        if (_jSCActivityGachaGiftCfgDic.Count < JsDBMgr.GetCount("activity_gacha_gift"))
        {
            LoadTab<JSCActivityGachaGiftCfg>("activity_gacha_gift", _jSCActivityGachaGiftCfgDic);
        }
        return _jSCActivityGachaGiftCfgDic;
    }

    public Dictionary<int, JSCActivityHefuGiftCfg> GetActivityHefuGiftCfgDic()
    {
        if (_jSCActivityHefuGiftCfgDic.Count < JsDBMgr.GetCount("activity_hefu_gift"))
        {
            LoadTab<JSCActivityHefuGiftCfg>("activity_hefu_gift", _jSCActivityHefuGiftCfgDic);
        }
        return _jSCActivityHefuGiftCfgDic;
    }

    public Dictionary<int, JSCActivityItemExchangeCfg> GetActivityItemExchangeCfgDic()
    {
        if (_jSCActivityItemExchangeCfgDic.Count < JsDBMgr.GetCount("activity_item_exchange"))
        {
            LoadTab<JSCActivityItemExchangeCfg>("activity_item_exchange", _jSCActivityItemExchangeCfgDic);
        }
        return _jSCActivityItemExchangeCfgDic;
    }

    public Dictionary<int, JSCActivityKingSignCfg> GetActivityKingSignCfgDic()
    {
        // Callers get a mutable Dictionary, so adding an entry raises Count and can hide a
        // shortfall. For a 10-row table whose cache got 9 rows plus 1 added by a caller, 10 < 10
        // is false and no reload happens.
        if (_jSCActivityKingSignCfgDic.Count < JsDBMgr.GetCount("activity_king_sign"))
        {
            LoadTab<JSCActivityKingSignCfg>("activity_king_sign", _jSCActivityKingSignCfgDic);
        }
        return _jSCActivityKingSignCfgDic;
    }

    public Dictionary<int, JSCActivityLevelGiftCfg> GetActivityLevelGiftCfgDic()
    {
        if (_jSCActivityLevelGiftCfgDic.Count < JsDBMgr.GetCount("activity_level_gift"))
        {
            LoadTab<JSCActivityLevelGiftCfg>("activity_level_gift", _jSCActivityLevelGiftCfgDic);
        }
        return _jSCActivityLevelGiftCfgDic;
    }

    public Dictionary<int, JSCActivityLimitedTimeCfg> GetActivityLimitedTimeCfgDic()
    {
        // The limited-time and limited-time-rank tables have separate keys and caches, and the
        // rank getter's check never reads this cache's Count.
        if (_jSCActivityLimitedTimeCfgDic.Count < JsDBMgr.GetCount("activity_limited_time"))
        {
            LoadTab<JSCActivityLimitedTimeCfg>("activity_limited_time", _jSCActivityLimitedTimeCfgDic);
        }
        return _jSCActivityLimitedTimeCfgDic;
    }

    public Dictionary<int, JSCActivityLimitedTimeRankCfg> GetActivityLimitedTimeRankCfgDic()
    {
        // The check compares counts only. Replacing an entry's value through the returned
        // dictionary leaves Count unchanged and does not trigger a reload.
        if (_jSCActivityLimitedTimeRankCfgDic.Count < JsDBMgr.GetCount("activity_limited_time_rank"))
        {
            LoadTab<JSCActivityLimitedTimeRankCfg>("activity_limited_time_rank", _jSCActivityLimitedTimeRankCfgDic);
        }
        return _jSCActivityLimitedTimeRankCfgDic;
    }

    public Dictionary<int, JSCActivityLimitGiftCfg> GetActivityLimitGiftCfgDic()
    {
        if (_jSCActivityLimitGiftCfgDic.Count < JsDBMgr.GetCount("activity_limit_gift"))
        {
            LoadTab<JSCActivityLimitGiftCfg>("activity_limit_gift", _jSCActivityLimitGiftCfgDic);
        }
        return _jSCActivityLimitGiftCfgDic;
    }

    public Dictionary<int, JSCActivityLimitGiftLvCfg> GetActivityLimitGiftLvCfgDic()
    {
        if (_jSCActivityLimitGiftLvCfgDic.Count < JsDBMgr.GetCount("activity_limit_gift_lv"))
        {
            LoadTab<JSCActivityLimitGiftLvCfg>("activity_limit_gift_lv", _jSCActivityLimitGiftLvCfgDic);
        }
        return _jSCActivityLimitGiftLvCfgDic;
    }

    public Dictionary<int, JSCActivityLimitHerosCfg> GetActivityLimitHerosCfgDic()
    {
        // Calling this getter and then the rank and reward getters below runs three independent
        // GetCount checks, one per key, and up to three LoadTab calls.
        if (_jSCActivityLimitHerosCfgDic.Count < JsDBMgr.GetCount("activity_limit_heros"))
        {
            LoadTab<JSCActivityLimitHerosCfg>("activity_limit_heros", _jSCActivityLimitHerosCfgDic);
        }
        return _jSCActivityLimitHerosCfgDic;
    }

    public Dictionary<int, JSCActivityLimitHerosRankCfg> GetActivityLimitHerosRankCfgDic()
    {
        if (_jSCActivityLimitHerosRankCfgDic.Count < JsDBMgr.GetCount("activity_limit_heros_rank"))
        {
            LoadTab<JSCActivityLimitHerosRankCfg>("activity_limit_heros_rank", _jSCActivityLimitHerosRankCfgDic);
        }
        return _jSCActivityLimitHerosRankCfgDic;
    }

    public Dictionary<int, JSCActivityLimitHerosRewardCfg> GetActivityLimitHerosRewardCfgDic()
    {
        if (_jSCActivityLimitHerosRewardCfgDic.Count < JsDBMgr.GetCount("activity_limit_heros_reward"))
        {
            LoadTab<JSCActivityLimitHerosRewardCfg>("activity_limit_heros_reward", _jSCActivityLimitHerosRewardCfgDic);
        }
        return _jSCActivityLimitHerosRewardCfgDic;
    }

    public Dictionary<int, JSCActivityRushlevelGiftCfg> GetActivityRushlevelGiftCfgDic()
    {
        if (_jSCActivityRushlevelGiftCfgDic.Count < JsDBMgr.GetCount("activity_rushlevel_gift"))
        {
            LoadTab<JSCActivityRushlevelGiftCfg>("activity_rushlevel_gift", _jSCActivityRushlevelGiftCfgDic);
        }
        return _jSCActivityRushlevelGiftCfgDic;
    }

    public Dictionary<int, JSCActivitySuperGiftCfg> GetActivitySuperGiftCfgDic()
    {
        if (_jSCActivitySuperGiftCfgDic.Count < JsDBMgr.GetCount("activity_super_gift"))
        {
            LoadTab<JSCActivitySuperGiftCfg>("activity_super_gift", _jSCActivitySuperGiftCfgDic);
        }
        return _jSCActivitySuperGiftCfgDic;
    }

    public Dictionary<int, JSCActivityVipGiftCfg> GetActivityVipGiftCfgDic()
    {
        if (_jSCActivityVipGiftCfgDic.Count < JsDBMgr.GetCount("activity_vip_gift"))
        {
            LoadTab<JSCActivityVipGiftCfg>("activity_vip_gift", _jSCActivityVipGiftCfgDic);
        }
        return _jSCActivityVipGiftCfgDic;
    }

    public Dictionary<int, JSCActivityYubiExchangeCfg> GetActivityYubiExchangeCfgDic()
    {
        if (_jSCActivityYubiExchangeCfgDic.Count < JsDBMgr.GetCount("activity_yubi_exchange"))
        {
            LoadTab<JSCActivityYubiExchangeCfg>("activity_yubi_exchange", _jSCActivityYubiExchangeCfgDic);
        }
        return _jSCActivityYubiExchangeCfgDic;
    }

    public Dictionary<int, JSCAllpickCfg> GetAllpickCfgDic()
    {
        // The key "allpick" has no separator, while the next getter uses "all_config". Keys are
        // passed exactly as written, so a new getter must copy the table's key verbatim rather
        // than derive it from the type name.
        if (_jSCAllpickCfgDic.Count < JsDBMgr.GetCount("allpick"))
        {
            LoadTab<JSCAllpickCfg>("allpick", _jSCAllpickCfgDic);
        }
        return _jSCAllpickCfgDic;
    }

    public Dictionary<int, JSCAllConfigCfg> GetAllConfigCfgDic()
    {
        if (_jSCAllConfigCfgDic.Count < JsDBMgr.GetCount("all_config"))
        {
            LoadTab<JSCAllConfigCfg>("all_config", _jSCAllConfigCfgDic);
        }
        return _jSCAllConfigCfgDic;
    }

    public Dictionary<int, JSCApplyGiftCfg> GetApplyGiftCfgDic()
    {
        if (_jSCApplyGiftCfgDic.Count < JsDBMgr.GetCount("apply_gift"))
        {
            LoadTab<JSCApplyGiftCfg>("apply_gift", _jSCApplyGiftCfgDic);
        }
        return _jSCApplyGiftCfgDic;
    }

    public Dictionary<int, JSCArchievetaskCfg> GetArchievetaskCfgDic()
    {
        if (_jSCArchievetaskCfgDic.Count < JsDBMgr.GetCount("archievetask"))
        {
            LoadTab<JSCArchievetaskCfg>("archievetask", _jSCArchievetaskCfgDic);
        }
        return _jSCArchievetaskCfgDic;
    }

    public Dictionary<int, JSCAreaCfg> GetAreaCfgDic()
    {
        if (_jSCAreaCfgDic.Count < JsDBMgr.GetCount("area"))
        {
            LoadTab<JSCAreaCfg>("area", _jSCAreaCfgDic);
        }
        return _jSCAreaCfgDic;
    }

    public Dictionary<int, JSCAssetSharedCfg> GetAssetSharedCfgDic()
    {
        // If LoadTab leaves Count below the reported count, for example 0 against 5, every later
        // call passes the check again and calls LoadTab again.
        if (_jSCAssetSharedCfgDic.Count < JsDBMgr.GetCount("asset_shared"))
        {
            LoadTab<JSCAssetSharedCfg>("asset_shared", _jSCAssetSharedCfgDic);
        }
        return _jSCAssetSharedCfgDic;
    }

    public Dictionary<int, JSCAwakenCfg> GetAwakenCfgDic()
    {
        if (_jSCAwakenCfgDic.Count < JsDBMgr.GetCount("awaken"))
        {
            LoadTab<JSCAwakenCfg>("awaken", _jSCAwakenCfgDic);
        }
        return _jSCAwakenCfgDic;
    }

    public Dictionary<int, JSCAweakCfg> GetAweakCfgDic()
    {
        // This getter and GetAwakenCfgDic above use different keys, "awaken" and "aweak", and
        // different fields, so each loads on its own.
        if (_jSCAweakCfgDic.Count < JsDBMgr.GetCount("aweak"))
        {
            LoadTab<JSCAweakCfg>("aweak", _jSCAweakCfgDic);
        }
        return _jSCAweakCfgDic;
    }

    public Dictionary<int, JSCBarrierGateCfg> GetBarrierGateCfgDic()
    {
        // The key is camelCase, "barrierGate", unlike the snake_case keys around it. It is passed
        // unchanged to both calls.
        if (_jSCBarrierGateCfgDic.Count < JsDBMgr.GetCount("barrierGate"))
        {
            LoadTab<JSCBarrierGateCfg>("barrierGate", _jSCBarrierGateCfgDic);
        }
        return _jSCBarrierGateCfgDic;
    }

    public Dictionary<int, JSCBeauty10ChecktypeCfg> GetBeauty10ChecktypeCfgDic()
    {
        // The digit in "beauty10_checktype" is part of the literal, and the key is lowercase,
        // while the Beauty1 to Beauty7 keys below start with a capital letter. This code applies
        // no case conversion.
        if (_jSCBeauty10ChecktypeCfgDic.Count < JsDBMgr.GetCount("beauty10_checktype"))
        {
            LoadTab<JSCBeauty10ChecktypeCfg>("beauty10_checktype", _jSCBeauty10ChecktypeCfgDic);
        }
        return _jSCBeauty10ChecktypeCfgDic;
    }

    public Dictionary<int, JSCBeauty1PropCfg> GetBeauty1PropCfgDic()
    {
        if (_jSCBeauty1PropCfgDic.Count < JsDBMgr.GetCount("Beauty1_prop"))
        {
            LoadTab<JSCBeauty1PropCfg>("Beauty1_prop", _jSCBeauty1PropCfgDic);
        }
        return _jSCBeauty1PropCfgDic;
    }

    public Dictionary<int, JSCBeauty2LvupCfg> GetBeauty2LvupCfgDic()
    {
        if (_jSCBeauty2LvupCfgDic.Count < JsDBMgr.GetCount("Beauty2_lvup"))
        {
            LoadTab<JSCBeauty2LvupCfg>("Beauty2_lvup", _jSCBeauty2LvupCfgDic);
        }
        return _jSCBeauty2LvupCfgDic;
    }

    public Dictionary<int, JSCBeauty3JobCfg> GetBeauty3JobCfgDic()
    {
        if (_jSCBeauty3JobCfgDic.Count < JsDBMgr.GetCount("Beauty3_job"))
        {
            LoadTab<JSCBeauty3JobCfg>("Beauty3_job", _jSCBeauty3JobCfgDic);
        }
        return _jSCBeauty3JobCfgDic;
    }

    public Dictionary<int, JSCBeauty4RewardCfg> GetBeauty4RewardCfgDic()
    {
        if (_jSCBeauty4RewardCfgDic.Count < JsDBMgr.GetCount("Beauty4_reward"))
        {
            LoadTab<JSCBeauty4RewardCfg>("Beauty4_reward", _jSCBeauty4RewardCfgDic);
        }
        return _jSCBeauty4RewardCfgDic;
    }

    public Dictionary<int, JSCBeauty5EventCfg> GetBeauty5EventCfgDic()
    {
        if (_jSCBeauty5EventCfgDic.Count < JsDBMgr.GetCount("Beauty5_event"))
        {
            LoadTab<JSCBeauty5EventCfg>("Beauty5_event", _jSCBeauty5EventCfgDic);
        }
        return _jSCBeauty5EventCfgDic;
    }

    public Dictionary<int, JSCBeauty6PlayerpropCfg> GetBeauty6PlayerpropCfgDic()
    {
        if (_jSCBeauty6PlayerpropCfgDic.Count < JsDBMgr.GetCount("Beauty6_playerprop"))
        {
            LoadTab<JSCBeauty6PlayerpropCfg>("Beauty6_playerprop", _jSCBeauty6PlayerpropCfgDic);
        }
        return _jSCBeauty6PlayerpropCfgDic;
    }

    public Dictionary<int, JSCBeauty7BosspositionCfg> GetBeauty7BosspositionCfgDic()
    {
        if (_jSCBeauty7BosspositionCfgDic.Count < JsDBMgr.GetCount("Beauty7_bossposition"))
        {
            LoadTab<JSCBeauty7BosspositionCfg>("Beauty7_bossposition", _jSCBeauty7BosspositionCfgDic);
        }
        return _jSCBeauty7BosspositionCfgDic;
    }

    public Dictionary<int, JSCBeauty8StarupCfg> GetBeauty8StarupCfgDic()
    {
        // Lowercase "beauty8_starup" follows the capitalised Beauty7 key. The getter forwards
        // whichever casing is written, so this literal alone decides which name GetCount and
        // LoadTab receive.
        if (_jSCBeauty8StarupCfgDic.Count < JsDBMgr.GetCount("beauty8_starup"))
        {
            LoadTab<JSCBeauty8StarupCfg>("beauty8_starup", _jSCBeauty8StarupCfgDic);
        }
        return _jSCBeauty8StarupCfgDic;
    }

    public Dictionary<int, JSCBeauty9NameCfg> GetBeauty9NameCfgDic()
    {
        if (_jSCBeauty9NameCfgDic.Count < JsDBMgr.GetCount("beauty9_name"))
        {
            LoadTab<JSCBeauty9NameCfg>("beauty9_name", _jSCBeauty9NameCfgDic);
        }
        return _jSCBeauty9NameCfgDic;
    }

    public Dictionary<int, JSCBossCfg> GetBossCfgDic()
    {
        // "Boss" and "BossReward" are PascalCase keys with no underscore, and they fill two
        // separate dictionaries.
        if (_jSCBossCfgDic.Count < JsDBMgr.GetCount("Boss"))
        {
            LoadTab<JSCBossCfg>("Boss", _jSCBossCfgDic);
        }
        return _jSCBossCfgDic;
    }

    public Dictionary<int, JSCBossRewardCfg> GetBossRewardCfgDic()
    {
        if (_jSCBossRewardCfgDic.Count < JsDBMgr.GetCount("BossReward"))
        {
            LoadTab<JSCBossRewardCfg>("BossReward", _jSCBossRewardCfgDic);
        }
        return _jSCBossRewardCfgDic;
    }

    public Dictionary<int, JSCBroadcastCfg> GetBroadcastCfgDic()
    {
        if (_jSCBroadcastCfgDic.Count < JsDBMgr.GetCount("broadcast"))
        {
            LoadTab<JSCBroadcastCfg>("broadcast", _jSCBroadcastCfgDic);
        }
        return _jSCBroadcastCfgDic;
    }

    public Dictionary<int, JSCBrowCfg> GetBrowCfgDic()
    {
        if (_jSCBrowCfgDic.Count < JsDBMgr.GetCount("brow"))
        {
            LoadTab<JSCBrowCfg>("brow", _jSCBrowCfgDic);
        }
        return _jSCBrowCfgDic;
    }

    public Dictionary<int, JSCBuffCfg> GetBuffCfgDic()
    {
        if (_jSCBuffCfgDic.Count < JsDBMgr.GetCount("buff"))
        {
            LoadTab<JSCBuffCfg>("buff", _jSCBuffCfgDic);
        }
        return _jSCBuffCfgDic;
    }

    public Dictionary<int, JSCCameraShotCfg> GetCameraShotCfgDic()
    {
        if (_jSCCameraShotCfgDic.Count < JsDBMgr.GetCount("cameraShot"))
        {
            LoadTab<JSCCameraShotCfg>("cameraShot", _jSCCameraShotCfgDic);
        }
        return _jSCCameraShotCfgDic;
    }

    public Dictionary<int, JSCCardCfg> GetCardCfgDic()
    {
        if (_jSCCardCfgDic.Count < JsDBMgr.GetCount("card"))
        {
            // The shortfall is checked anew on each call. If the reported count for "card" rises
            // after a load, say from 40 to 45, the next call sees 40 < 45 and calls LoadTab again
            // with the 40 cached entries.
            LoadTab<JSCCardCfg>("card", _jSCCardCfgDic);
        }
        return _jSCCardCfgDic;
    }

    public Dictionary<int, JSCCardLootCfg> GetCardLootCfgDic()
    {
        if (_jSCCardLootCfgDic.Count < JsDBMgr.GetCount("card_loot"))
        {
            LoadTab<JSCCardLootCfg>("card_loot", _jSCCardLootCfgDic);
        }
        return _jSCCardLootCfgDic;
    }

    public Dictionary<int, JSCCardLvupCfg> GetCardLvupCfgDic()
    {
        if (_jSCCardLvupCfgDic.Count < JsDBMgr.GetCount("card_lvup"))
        {
            LoadTab<JSCCardLvupCfg>("card_lvup", _jSCCardLvupCfgDic);
        }
        return _jSCCardLvupCfgDic;
    }

    public Dictionary<int, JSCCardTeamCfg> GetCardTeamCfgDic()
    {
        if (_jSCCardTeamCfgDic.Count < JsDBMgr.GetCount("card_team"))
        {
            LoadTab<JSCCardTeamCfg>("card_team", _jSCCardTeamCfgDic);
        }
        return _jSCCardTeamCfgDic;
    }

    public Dictionary<int, JSCCardTypeCfg> GetCardTypeCfgDic()
    {
        if (_jSCCardTypeCfgDic.Count < JsDBMgr.GetCount("card_type"))
        {
            LoadTab<JSCCardTypeCfg>("card_type", _jSCCardTypeCfgDic);
        }
        return _jSCCardTypeCfgDic;
    }

    public Dictionary<int, JSCCarnivalCfg> GetCarnivalCfgDic()
    {
        // The three Carnival keys are PascalCase and independent. Fetching the carnival table does
        // not load CarnivalAllReward or CarnivalGoods.
        if (_jSCCarnivalCfgDic.Count < JsDBMgr.GetCount("Carnival"))
        {
            LoadTab<JSCCarnivalCfg>("Carnival", _jSCCarnivalCfgDic);
        }
        return _jSCCarnivalCfgDic;
    }

    public Dictionary<int, JSCCarnivalAllRewardCfg> GetCarnivalAllRewardCfgDic()
    {
        if (_jSCCarnivalAllRewardCfgDic.Count < JsDBMgr.GetCount("CarnivalAllReward"))
        {
            LoadTab<JSCCarnivalAllRewardCfg>("CarnivalAllReward", _jSCCarnivalAllRewardCfgDic);
        }
        return _jSCCarnivalAllRewardCfgDic;
    }

    public Dictionary<int, JSCCarnivalGoodsCfg> GetCarnivalGoodsCfgDic()
    {
        if (_jSCCarnivalGoodsCfgDic.Count < JsDBMgr.GetCount("CarnivalGoods"))
        {
            LoadTab<JSCCarnivalGoodsCfg>("CarnivalGoods", _jSCCarnivalGoodsCfgDic);
        }
        return _jSCCarnivalGoodsCfgDic;
    }

    public Dictionary<int, JSCChannelConfigCfg> GetChannelConfigCfgDic()
    {
        if (_jSCChannelConfigCfgDic.Count < JsDBMgr.GetCount("ChannelConfig"))
        {
            LoadTab<JSCChannelConfigCfg>("ChannelConfig", _jSCChannelConfigCfgDic);
        }
        return _jSCChannelConfigCfgDic;
    }

    public Dictionary<int, JSCChapterCfg> GetChapterCfgDic()
    {
        if (_jSCChapterCfgDic.Count < JsDBMgr.GetCount("chapter"))
        {
            LoadTab<JSCChapterCfg>("chapter", _jSCChapterCfgDic);
        }
        return _jSCChapterCfgDic;
    }

    public Dictionary<int, JSCChapterRewardCfg> GetChapterRewardCfgDic()
    {
        if (_jSCChapterRewardCfgDic.Count < JsDBMgr.GetCount("chapter_reward"))
        {
            LoadTab<JSCChapterRewardCfg>("chapter_reward", _jSCChapterRewardCfgDic);
        }
        return _jSCChapterRewardCfgDic;
    }

    public Dictionary<int, JSCCharacterGrowthCfg> GetCharacterGrowthCfgDic()
    {
        if (_jSCCharacterGrowthCfgDic.Count < JsDBMgr.GetCount("character_growth"))
        {
            LoadTab<JSCCharacterGrowthCfg>("character_growth", _jSCCharacterGrowthCfgDic);
        }
        return _jSCCharacterGrowthCfgDic;
    }

    public Dictionary<int, JSCChatCfg> GetChatCfgDic()
    {
        // "chat" and "chat_share" are distinct literals with distinct fields, so loading chat rows
        // leaves the chat share cache at whatever Count it already had.
        if (_jSCChatCfgDic.Count < JsDBMgr.GetCount("chat"))
        {
            LoadTab<JSCChatCfg>("chat", _jSCChatCfgDic);
        }
        return _jSCChatCfgDic;
    }

    /// <summary>
    /// A new table accessor follows this shape: a dictionary field, the row type as LoadTab's
    /// generic argument, and one key literal used in both the count check and the load.
    /// </summary>
    public Dictionary<int, JSCChatShareCfg> GetChatShareCfgDic()
    {
        if (_jSCChatShareCfgDic.Count < JsDBMgr.GetCount("chat_share"))
        {
            LoadTab<JSCChatShareCfg>("chat_share", _jSCChatShareCfgDic);
        }
        return _jSCChatShareCfgDic;
    }
}
