/*
 * Lazily fills and hands out per-table caches, each an int-keyed dictionary, for a run of
 * configuration tables read through JsDBMgr. Every getter compares its cached dictionary's Count
 * with the row count JsDBMgr.GetCount reports for one table name. It calls the generic LoadTab
 * with that same name and dictionary only when the cache holds fewer entries, then returns the
 * cached dictionary itself. Because the dictionaries are fields of the partial CfgMgr class, all
 * callers of a getter share one instance. No getter calls another, so they can be used in any
 * order.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public partial class CfgMgr
{
    /// <summary>
    /// Returns the shared lead_upgrade cache, calling LoadTab first only when the cache is smaller
    /// than the reported row count. For example, 0 cached against 25 reported triggers the load,
    /// while 25 against 25 skips it.
    /// </summary>
    public Dictionary<int, JSCLeadUpgradeCfg> GetLeadUpgradeCfgDic()
    {
        // The test is a strict less-than, so a cache holding as many entries as JsDBMgr reports,
        // or more, is returned as is. When the reported count is 0, an empty cache comes back with
        // no load attempted. If the field were null, reading Count would throw
        // NullReferenceException before any load.
        if (_jSCLeadUpgradeCfgDic.Count < JsDBMgr.GetCount("lead_upgrade"))
        {
            // The same table-name literal goes to GetCount above and to LoadTab here. Both must
            // change together, or the check and the load would refer to different tables.
            this.LoadTab<JSCLeadUpgradeCfg>("lead_upgrade", _jSCLeadUpgradeCfgDic);
        }
        // The field itself is returned, not a copy, so entries a caller adds or removes change the
        // cache that every later caller sees. Removing one entry from a full cache of 25 would
        // make the next call see 24 < 25 and run LoadTab again.
        return _jSCLeadUpgradeCfgDic;
    }

    /// <summary>
    /// Same check-then-load path as the getter above, for the livestate table and its own cache
    /// field.
    /// </summary>
    public Dictionary<int, JSCLivestateCfg> GetLivestateCfgDic()
    {
        // If the cache still holds fewer entries than reported after LoadTab, say 9 against 10,
        // every later call passes this test again and repeats the load.
        if (_jSCLivestateCfgDic.Count < JsDBMgr.GetCount("livestate"))
        {
            this.LoadTab<JSCLivestateCfg>("livestate", _jSCLivestateCfgDic);
        }
        return _jSCLivestateCfgDic;
    }

    /// <summary>
    /// Fills the loading_tips cache on first use. After that, the call costs one GetCount and one
    /// Count comparison.
    /// </summary>
    public Dictionary<int, JSCLoadingTipsCfg> GetLoadingTipsCfgDic()
    {
        if (_jSCLoadingTipsCfgDic.Count < JsDBMgr.GetCount("loading_tips"))
        {
            this.LoadTab<JSCLoadingTipsCfg>("loading_tips", _jSCLoadingTipsCfgDic);
        }
        return _jSCLoadingTipsCfgDic;
    }

    /// <summary>
    /// Uses the camel-cased name loopBroadcast for both the count lookup and the load. The literal
    /// must stay identical in both calls.
    /// </summary>
    public Dictionary<int, JSCLoopBroadcastCfg> GetLoopBroadcastCfgDic()
    {
        if (_jSCLoopBroadcastCfgDic.Count < JsDBMgr.GetCount("loopBroadcast"))
        {
            this.LoadTab<JSCLoopBroadcastCfg>("loopBroadcast", _jSCLoopBroadcastCfgDic);
        }
        return _jSCLoopBroadcastCfgDic;
    }

    /// <summary>
    /// Returns the loot cache, loading it when the cache is short of the reported row count.
    /// </summary>
    public Dictionary<int, JSCLootCfg> GetLootCfgDic()
    {
        if (_jSCLootCfgDic.Count < JsDBMgr.GetCount("loot"))
        {
            this.LoadTab<JSCLootCfg>("loot", _jSCLootCfgDic);
        }
        return _jSCLootCfgDic;
    }

    /// <summary>
    /// Serves the lucky_money table. Its cache field is separate from the lucky_money_normal field
    /// used by the next getter, so loading one leaves the other untouched.
    /// </summary>
    public Dictionary<int, JSCLuckyMoneyCfg> GetLuckyMoneyCfgDic()
    {
        if (_jSCLuckyMoneyCfgDic.Count < JsDBMgr.GetCount("lucky_money"))
        {
            this.LoadTab<JSCLuckyMoneyCfg>("lucky_money", _jSCLuckyMoneyCfgDic);
        }
        return _jSCLuckyMoneyCfgDic;
    }

    /// <summary>
    /// Loads lucky_money_normal into its own dictionary. A shared prefix with lucky_money does not
    /// link the two caches.
    /// </summary>
    public Dictionary<int, JSCLuckyMoneyNormalCfg> GetLuckyMoneyNormalCfgDic()
    {
        if (_jSCLuckyMoneyNormalCfgDic.Count < JsDBMgr.GetCount("lucky_money_normal"))
        {
            this.LoadTab<JSCLuckyMoneyNormalCfg>("lucky_money_normal", _jSCLuckyMoneyNormalCfgDic);
        }
        return _jSCLuckyMoneyNormalCfgDic;
    }

    /// <summary>
    /// Returns the lucky_rate cache after the usual count check.
    /// </summary>
    public Dictionary<int, JSCLuckyRateCfg> GetLuckyRateCfgDic()
    {
        if (_jSCLuckyRateCfgDic.Count < JsDBMgr.GetCount("lucky_rate"))
        {
            this.LoadTab<JSCLuckyRateCfg>("lucky_rate", _jSCLuckyRateCfgDic);
        }
        return _jSCLuckyRateCfgDic;
    }

    /// <summary>
    /// Serves lucky_treasure. The three getters that follow use separate fields and table names
    /// with the same prefix.
    /// </summary>
    public Dictionary<int, JSCLuckyTreasureCfg> GetLuckyTreasureCfgDic()
    {
        if (_jSCLuckyTreasureCfgDic.Count < JsDBMgr.GetCount("lucky_treasure"))
        {
            this.LoadTab<JSCLuckyTreasureCfg>("lucky_treasure", _jSCLuckyTreasureCfgDic);
        }
        return _jSCLuckyTreasureCfgDic;
    }

    /// <summary>
    /// Loads lucky_treasure_rate only while its cache has fewer entries than JsDBMgr reports.
    /// </summary>
    public Dictionary<int, JSCLuckyTreasureRateCfg> GetLuckyTreasureRateCfgDic()
    {
        if (_jSCLuckyTreasureRateCfgDic.Count < JsDBMgr.GetCount("lucky_treasure_rate"))
        {
            this.LoadTab<JSCLuckyTreasureRateCfg>("lucky_treasure_rate", _jSCLuckyTreasureRateCfgDic);
        }
        return _jSCLuckyTreasureRateCfgDic;
    }

    /// <summary>
    /// Returns the lucky_treasure_reward cache, filling it first when it is short.
    /// </summary>
    public Dictionary<int, JSCLuckyTreasureRewardCfg> GetLuckyTreasureRewardCfgDic()
    {
        if (_jSCLuckyTreasureRewardCfgDic.Count < JsDBMgr.GetCount("lucky_treasure_reward"))
        {
            this.LoadTab<JSCLuckyTreasureRewardCfg>("lucky_treasure_reward", _jSCLuckyTreasureRewardCfgDic);
        }
        return _jSCLuckyTreasureRewardCfgDic;
    }

    /// <summary>
    /// Serves the mail table through the same count-gated lazy load.
    /// </summary>
    public Dictionary<int, JSCMailCfg> GetMailCfgDic()
    {
        if (_jSCMailCfgDic.Count < JsDBMgr.GetCount("mail"))
        {
            this.LoadTab<JSCMailCfg>("mail", _jSCMailCfgDic);
        }
        return _jSCMailCfgDic;
    }

    /// <summary>
    /// Returns the moneytree cache. The exchange and reward getters below fill their own
    /// dictionaries independently.
    /// </summary>
    public Dictionary<int, JSCMoneytreeCfg> GetMoneytreeCfgDic()
    {
        if (_jSCMoneytreeCfgDic.Count < JsDBMgr.GetCount("moneytree"))
        {
            this.LoadTab<JSCMoneytreeCfg>("moneytree", _jSCMoneytreeCfgDic);
        }
        return _jSCMoneytreeCfgDic;
    }

    /// <summary>
    /// Loads moneytree_exchange into its cache only while the cache is short of the reported count.
    /// </summary>
    public Dictionary<int, JSCMoneytreeExchangeCfg> GetMoneytreeExchangeCfgDic()
    {
        if (_jSCMoneytreeExchangeCfgDic.Count < JsDBMgr.GetCount("moneytree_exchange"))
        {
            this.LoadTab<JSCMoneytreeExchangeCfg>("moneytree_exchange", _jSCMoneytreeExchangeCfgDic);
        }
        return _jSCMoneytreeExchangeCfgDic;
    }

    /// <summary>
    /// Serves moneytree_reward with the same check, load and return steps.
    /// </summary>
    public Dictionary<int, JSCMoneytreeRewardCfg> GetMoneytreeRewardCfgDic()
    {
        if (_jSCMoneytreeRewardCfgDic.Count < JsDBMgr.GetCount("moneytree_reward"))
        {
            this.LoadTab<JSCMoneytreeRewardCfg>("moneytree_reward", _jSCMoneytreeRewardCfgDic);
        }
        return _jSCMoneytreeRewardCfgDic;
    }

    /// <summary>
    /// Returns the monsters cache, loading it when Count is below the reported row count.
    /// </summary>
    public Dictionary<int, JSCMonstersCfg> GetMonstersCfgDic()
    {
        if (_jSCMonstersCfgDic.Count < JsDBMgr.GetCount("monsters"))
        {
            this.LoadTab<JSCMonstersCfg>("monsters", _jSCMonstersCfgDic);
        }
        return _jSCMonstersCfgDic;
    }

    /// <summary>
    /// Serves new_function_warning. The cache is checked on every call, not just the first.
    /// </summary>
    public Dictionary<int, JSCNewFunctionWarningCfg> GetNewFunctionWarningCfgDic()
    {
        if (_jSCNewFunctionWarningCfgDic.Count < JsDBMgr.GetCount("new_function_warning"))
        {
            this.LoadTab<JSCNewFunctionWarningCfg>("new_function_warning", _jSCNewFunctionWarningCfgDic);
        }
        return _jSCNewFunctionWarningCfgDic;
    }

    /// <summary>
    /// Loads new_server_ranking. The config and point variants below have separate fields and table
    /// names.
    /// </summary>
    public Dictionary<int, JSCNewServerRankingCfg> GetNewServerRankingCfgDic()
    {
        if (_jSCNewServerRankingCfgDic.Count < JsDBMgr.GetCount("new_server_ranking"))
        {
            this.LoadTab<JSCNewServerRankingCfg>("new_server_ranking", _jSCNewServerRankingCfgDic);
        }
        return _jSCNewServerRankingCfgDic;
    }

    /// <summary>
    /// Returns the new_server_ranking_config cache after the count-gated load.
    /// </summary>
    public Dictionary<int, JSCNewServerRankingConfigCfg> GetNewServerRankingConfigCfgDic()
    {
        if (_jSCNewServerRankingConfigCfgDic.Count < JsDBMgr.GetCount("new_server_ranking_config"))
        {
            this.LoadTab<JSCNewServerRankingConfigCfg>("new_server_ranking_config", _jSCNewServerRankingConfigCfgDic);
        }
        return _jSCNewServerRankingConfigCfgDic;
    }

    /// <summary>
    /// Serves new_server_ranking_point. With 12 reported rows and 12 cached, the method returns
    /// immediately.
    /// </summary>
    public Dictionary<int, JSCNewServerRankingPointCfg> GetNewServerRankingPointCfgDic()
    {
        if (_jSCNewServerRankingPointCfgDic.Count < JsDBMgr.GetCount("new_server_ranking_point"))
        {
            this.LoadTab<JSCNewServerRankingPointCfg>("new_server_ranking_point", _jSCNewServerRankingPointCfgDic);
        }
        return _jSCNewServerRankingPointCfgDic;
    }

    /// <summary>
    /// Returns the new_server_treasure cache, loading it when it is short.
    /// </summary>
    public Dictionary<int, JSCNewServerTreasureCfg> GetNewServerTreasureCfgDic()
    {
        if (_jSCNewServerTreasureCfgDic.Count < JsDBMgr.GetCount("new_server_treasure"))
        {
            this.LoadTab<JSCNewServerTreasureCfg>("new_server_treasure", _jSCNewServerTreasureCfgDic);
        }
        return _jSCNewServerTreasureCfgDic;
    }

    /// <summary>
    /// Loads new_server_treasure_config through LoadTab with this table name and its own
    /// dictionary.
    /// </summary>
    public Dictionary<int, JSCNewServerTreasureConfigCfg> GetNewServerTreasureConfigCfgDic()
    {
        if (_jSCNewServerTreasureConfigCfgDic.Count < JsDBMgr.GetCount("new_server_treasure_config"))
        {
            this.LoadTab<JSCNewServerTreasureConfigCfg>("new_server_treasure_config", _jSCNewServerTreasureConfigCfgDic);
        }
        return _jSCNewServerTreasureConfigCfgDic;
    }

    /// <summary>
    /// Serves new_server_treasure_reward with the shared lazy-load pattern.
    /// </summary>
    public Dictionary<int, JSCNewServerTreasureRewardCfg> GetNewServerTreasureRewardCfgDic()
    {
        if (_jSCNewServerTreasureRewardCfgDic.Count < JsDBMgr.GetCount("new_server_treasure_reward"))
        {
            this.LoadTab<JSCNewServerTreasureRewardCfg>("new_server_treasure_reward", _jSCNewServerTreasureRewardCfgDic);
        }
        return _jSCNewServerTreasureRewardCfgDic;
    }

    /// <summary>
    /// Serves the npcAI table. Its name is mixed-case, and the same literal is passed to GetCount
    /// and LoadTab.
    /// </summary>
    public Dictionary<int, JSCNpcAICfg> GetNpcAICfgDic()
    {
        if (_jSCNpcAICfgDic.Count < JsDBMgr.GetCount("npcAI"))
        {
            this.LoadTab<JSCNpcAICfg>("npcAI", _jSCNpcAICfgDic);
        }
        return _jSCNpcAICfgDic;
    }

    /// <summary>
    /// Returns the npcAIBehavior cache, filled when its Count trails JsDBMgr's count.
    /// </summary>
    public Dictionary<int, JSCNpcAIBehaviorCfg> GetNpcAIBehaviorCfgDic()
    {
        if (_jSCNpcAIBehaviorCfgDic.Count < JsDBMgr.GetCount("npcAIBehavior"))
        {
            this.LoadTab<JSCNpcAIBehaviorCfg>("npcAIBehavior", _jSCNpcAIBehaviorCfgDic);
        }
        return _jSCNpcAIBehaviorCfgDic;
    }

    /// <summary>
    /// Loads npcAICondition into its own dictionary on demand.
    /// </summary>
    public Dictionary<int, JSCNpcAIConditionCfg> GetNpcAIConditionCfgDic()
    {
        if (_jSCNpcAIConditionCfgDic.Count < JsDBMgr.GetCount("npcAICondition"))
        {
            this.LoadTab<JSCNpcAIConditionCfg>("npcAICondition", _jSCNpcAIConditionCfgDic);
        }
        return _jSCNpcAIConditionCfgDic;
    }

    /// <summary>
    /// Returns the oppo_level cache after the usual count comparison.
    /// </summary>
    public Dictionary<int, JSCOppoLevelCfg> GetOppoLevelCfgDic()
    {
        if (_jSCOppoLevelCfgDic.Count < JsDBMgr.GetCount("oppo_level"))
        {
            this.LoadTab<JSCOppoLevelCfg>("oppo_level", _jSCOppoLevelCfgDic);
        }
        return _jSCOppoLevelCfgDic;
    }

    /// <summary>
    /// Serves oppo_sign, loading only while the cache holds fewer entries than reported.
    /// </summary>
    public Dictionary<int, JSCOppoSignCfg> GetOppoSignCfgDic()
    {
        if (_jSCOppoSignCfgDic.Count < JsDBMgr.GetCount("oppo_sign"))
        {
            this.LoadTab<JSCOppoSignCfg>("oppo_sign", _jSCOppoSignCfgDic);
        }
        return _jSCOppoSignCfgDic;
    }

    /// <summary>
    /// Uses the name PersonalScoreReward, capitalized as written, for both the count lookup and the
    /// load.
    /// </summary>
    public Dictionary<int, JSCPersonalScoreRewardCfg> GetPersonalScoreRewardCfgDic()
    {
        if (_jSCPersonalScoreRewardCfgDic.Count < JsDBMgr.GetCount("PersonalScoreReward"))
        {
            this.LoadTab<JSCPersonalScoreRewardCfg>("PersonalScoreReward", _jSCPersonalScoreRewardCfgDic);
        }
        return _jSCPersonalScoreRewardCfgDic;
    }

    /// <summary>
    /// Serves the table named Pets. The Pet_ getters that follow each read a different table into a
    /// separate field.
    /// </summary>
    public Dictionary<int, JSCPetsCfg> GetPetsCfgDic()
    {
        if (_jSCPetsCfgDic.Count < JsDBMgr.GetCount("Pets"))
        {
            this.LoadTab<JSCPetsCfg>("Pets", _jSCPetsCfgDic);
        }
        return _jSCPetsCfgDic;
    }

    /// <summary>
    /// Returns the Pet_awake cache, loading it when short.
    /// </summary>
    public Dictionary<int, JSCPetAwakeCfg> GetPetAwakeCfgDic()
    {
        if (_jSCPetAwakeCfgDic.Count < JsDBMgr.GetCount("Pet_awake"))
        {
            this.LoadTab<JSCPetAwakeCfg>("Pet_awake", _jSCPetAwakeCfgDic);
        }
        return _jSCPetAwakeCfgDic;
    }

    /// <summary>
    /// Loads Pet_awake_train on demand into its own cache.
    /// </summary>
    public Dictionary<int, JSCPetAwakeTrainCfg> GetPetAwakeTrainCfgDic()
    {
        if (_jSCPetAwakeTrainCfgDic.Count < JsDBMgr.GetCount("Pet_awake_train"))
        {
            this.LoadTab<JSCPetAwakeTrainCfg>("Pet_awake_train", _jSCPetAwakeTrainCfgDic);
        }
        return _jSCPetAwakeTrainCfgDic;
    }

    /// <summary>
    /// Serves Pet_gain through the count-gated load.
    /// </summary>
    public Dictionary<int, JSCPetGainCfg> GetPetGainCfgDic()
    {
        if (_jSCPetGainCfgDic.Count < JsDBMgr.GetCount("Pet_gain"))
        {
            this.LoadTab<JSCPetGainCfg>("Pet_gain", _jSCPetGainCfgDic);
        }
        return _jSCPetGainCfgDic;
    }

    /// <summary>
    /// Returns the Pet_gain_box cache after the same check.
    /// </summary>
    public Dictionary<int, JSCPetGainBoxCfg> GetPetGainBoxCfgDic()
    {
        if (_jSCPetGainBoxCfgDic.Count < JsDBMgr.GetCount("Pet_gain_box"))
        {
            this.LoadTab<JSCPetGainBoxCfg>("Pet_gain_box", _jSCPetGainBoxCfgDic);
        }
        return _jSCPetGainBoxCfgDic;
    }

    /// <summary>
    /// Loads the table named Pet_specail_att, spelled as written; the name must match in both
    /// calls.
    /// </summary>
    public Dictionary<int, JSCPetSpecailAttCfg> GetPetSpecailAttCfgDic()
    {
        if (_jSCPetSpecailAttCfgDic.Count < JsDBMgr.GetCount("Pet_specail_att"))
        {
            this.LoadTab<JSCPetSpecailAttCfg>("Pet_specail_att", _jSCPetSpecailAttCfgDic);
        }
        return _jSCPetSpecailAttCfgDic;
    }

    /// <summary>
    /// Serves Pet_train. Pet_train_ctr below is a distinct table with a distinct cache.
    /// </summary>
    public Dictionary<int, JSCPetTrainCfg> GetPetTrainCfgDic()
    {
        if (_jSCPetTrainCfgDic.Count < JsDBMgr.GetCount("Pet_train"))
        {
            this.LoadTab<JSCPetTrainCfg>("Pet_train", _jSCPetTrainCfgDic);
        }
        return _jSCPetTrainCfgDic;
    }

    /// <summary>
    /// Returns the Pet_train_ctr cache, filled only when Count is below the reported row count.
    /// </summary>
    public Dictionary<int, JSCPetTrainCtrCfg> GetPetTrainCtrCfgDic()
    {
        if (_jSCPetTrainCtrCfgDic.Count < JsDBMgr.GetCount("Pet_train_ctr"))
        {
            this.LoadTab<JSCPetTrainCtrCfg>("Pet_train_ctr", _jSCPetTrainCtrCfgDic);
        }
        return _jSCPetTrainCtrCfgDic;
    }

    /// <summary>
    /// Loads Pet_upgrade lazily into its dictionary.
    /// </summary>
    public Dictionary<int, JSCPetUpgradeCfg> GetPetUpgradeCfgDic()
    {
        if (_jSCPetUpgradeCfgDic.Count < JsDBMgr.GetCount("Pet_upgrade"))
        {
            this.LoadTab<JSCPetUpgradeCfg>("Pet_upgrade", _jSCPetUpgradeCfgDic);
        }
        return _jSCPetUpgradeCfgDic;
    }

    /// <summary>
    /// Serves Pet_upStar. The table name keeps its inner capital in both calls.
    /// </summary>
    public Dictionary<int, JSCPetUpStarCfg> GetPetUpStarCfgDic()
    {
        if (_jSCPetUpStarCfgDic.Count < JsDBMgr.GetCount("Pet_upStar"))
        {
            this.LoadTab<JSCPetUpStarCfg>("Pet_upStar", _jSCPetUpStarCfgDic);
        }
        return _jSCPetUpStarCfgDic;
    }

    /// <summary>
    /// Returns the plot cache, loading it when short.
    /// </summary>
    public Dictionary<int, JSCPlotCfg> GetPlotCfgDic()
    {
        if (_jSCPlotCfgDic.Count < JsDBMgr.GetCount("plot"))
        {
            this.LoadTab<JSCPlotCfg>("plot", _jSCPlotCfgDic);
        }
        return _jSCPlotCfgDic;
    }

    /// <summary>
    /// Serves plot_ATT with the same count-gated pattern.
    /// </summary>
    public Dictionary<int, JSCPlotATTCfg> GetPlotATTCfgDic()
    {
        if (_jSCPlotATTCfgDic.Count < JsDBMgr.GetCount("plot_ATT"))
        {
            this.LoadTab<JSCPlotATTCfg>("plot_ATT", _jSCPlotATTCfgDic);
        }
        return _jSCPlotATTCfgDic;
    }

    /// <summary>
    /// Loads the portal table into its cache on demand.
    /// </summary>
    public Dictionary<int, JSCPortalCfg> GetPortalCfgDic()
    {
        if (_jSCPortalCfgDic.Count < JsDBMgr.GetCount("portal"))
        {
            this.LoadTab<JSCPortalCfg>("portal", _jSCPortalCfgDic);
        }
        return _jSCPortalCfgDic;
    }

    /// <summary>
    /// Returns the profile_picture cache after the count check.
    /// </summary>
    public Dictionary<int, JSCProfilePictureCfg> GetProfilePictureCfgDic()
    {
        if (_jSCProfilePictureCfgDic.Count < JsDBMgr.GetCount("profile_picture"))
        {
            this.LoadTab<JSCProfilePictureCfg>("profile_picture", _jSCProfilePictureCfgDic);
        }
        return _jSCProfilePictureCfgDic;
    }

    /// <summary>
    /// Serves propGetway. The same literal is given to GetCount and LoadTab.
    /// </summary>
    public Dictionary<int, JSCPropGetwayCfg> GetPropGetwayCfgDic()
    {
        if (_jSCPropGetwayCfgDic.Count < JsDBMgr.GetCount("propGetway"))
        {
            this.LoadTab<JSCPropGetwayCfg>("propGetway", _jSCPropGetwayCfgDic);
        }
        return _jSCPropGetwayCfgDic;
    }

    /// <summary>
    /// Loads the table named PVProbot into its own dictionary when the cache is short.
    /// </summary>
    public Dictionary<int, JSCPVProbotCfg> GetPVProbotCfgDic()
    {
        if (_jSCPVProbotCfgDic.Count < JsDBMgr.GetCount("PVProbot"))
        {
            this.LoadTab<JSCPVProbotCfg>("PVProbot", _jSCPVProbotCfgDic);
        }
        return _jSCPVProbotCfgDic;
    }

    /// <summary>
    /// Serves Rebate. RebateTotal and the rebate_packet tables below use different names and
    /// fields.
    /// </summary>
    public Dictionary<int, JSCRebateCfg> GetRebateCfgDic()
    {
        if (_jSCRebateCfgDic.Count < JsDBMgr.GetCount("Rebate"))
        {
            this.LoadTab<JSCRebateCfg>("Rebate", _jSCRebateCfgDic);
        }
        return _jSCRebateCfgDic;
    }

    /// <summary>
    /// Returns the RebateTotal cache, filled first if it is short.
    /// </summary>
    public Dictionary<int, JSCRebateTotalCfg> GetRebateTotalCfgDic()
    {
        if (_jSCRebateTotalCfgDic.Count < JsDBMgr.GetCount("RebateTotal"))
        {
            this.LoadTab<JSCRebateTotalCfg>("RebateTotal", _jSCRebateTotalCfgDic);
        }
        return _jSCRebateTotalCfgDic;
    }

    /// <summary>
    /// Loads rebate_packet on demand. This lowercase name is separate from Rebate above.
    /// </summary>
    public Dictionary<int, JSCRebatePacketCfg> GetRebatePacketCfgDic()
    {
        if (_jSCRebatePacketCfgDic.Count < JsDBMgr.GetCount("rebate_packet"))
        {
            this.LoadTab<JSCRebatePacketCfg>("rebate_packet", _jSCRebatePacketCfgDic);
        }
        return _jSCRebatePacketCfgDic;
    }

    /// <summary>
    /// Serves rebate_packet_gold with the shared check-then-load steps.
    /// </summary>
    public Dictionary<int, JSCRebatePacketGoldCfg> GetRebatePacketGoldCfgDic()
    {
        if (_jSCRebatePacketGoldCfgDic.Count < JsDBMgr.GetCount("rebate_packet_gold"))
        {
            this.LoadTab<JSCRebatePacketGoldCfg>("rebate_packet_gold", _jSCRebatePacketGoldCfgDic);
        }
        return _jSCRebatePacketGoldCfgDic;
    }

    /// <summary>
    /// Returns the rebate_packet_reward cache after the count comparison.
    /// </summary>
    public Dictionary<int, JSCRebatePacketRewardCfg> GetRebatePacketRewardCfgDic()
    {
        if (_jSCRebatePacketRewardCfgDic.Count < JsDBMgr.GetCount("rebate_packet_reward"))
        {
            this.LoadTab<JSCRebatePacketRewardCfg>("rebate_packet_reward", _jSCRebatePacketRewardCfgDic);
        }
        return _jSCRebatePacketRewardCfgDic;
    }

    /// <summary>
    /// Serves recharge_shop, loading while its Count is below JsDBMgr's count.
    /// </summary>
    public Dictionary<int, JSCRechargeShopCfg> GetRechargeShopCfgDic()
    {
        if (_jSCRechargeShopCfgDic.Count < JsDBMgr.GetCount("recharge_shop"))
        {
            this.LoadTab<JSCRechargeShopCfg>("recharge_shop", _jSCRechargeShopCfgDic);
        }
        return _jSCRechargeShopCfgDic;
    }

    /// <summary>
    /// Loads Recommendhero, capitalized as written, into its dictionary.
    /// </summary>
    public Dictionary<int, JSCRecommendheroCfg> GetRecommendheroCfgDic()
    {
        if (_jSCRecommendheroCfgDic.Count < JsDBMgr.GetCount("Recommendhero"))
        {
            this.LoadTab<JSCRecommendheroCfg>("Recommendhero", _jSCRecommendheroCfgDic);
        }
        return _jSCRecommendheroCfgDic;
    }

    /// <summary>
    /// Returns the resistance cache, filled on demand.
    /// </summary>
    public Dictionary<int, JSCResistanceCfg> GetResistanceCfgDic()
    {
        if (_jSCResistanceCfgDic.Count < JsDBMgr.GetCount("resistance"))
        {
            this.LoadTab<JSCResistanceCfg>("resistance", _jSCResistanceCfgDic);
        }
        return _jSCResistanceCfgDic;
    }

    /// <summary>
    /// Serves reward. With 0 reported rows, 0 &lt; 0 fails and the empty cache is returned without
    /// a load.
    /// </summary>
    public Dictionary<int, JSCRewardCfg> GetRewardCfgDic()
    {
        if (_jSCRewardCfgDic.Count < JsDBMgr.GetCount("reward"))
        {
            this.LoadTab<JSCRewardCfg>("reward", _jSCRewardCfgDic);
        }
        return _jSCRewardCfgDic;
    }

    /// <summary>
    /// Loads roleName lazily into its own cache.
    /// </summary>
    public Dictionary<int, JSCRoleNameCfg> GetRoleNameCfgDic()
    {
        if (_jSCRoleNameCfgDic.Count < JsDBMgr.GetCount("roleName"))
        {
            this.LoadTab<JSCRoleNameCfg>("roleName", _jSCRoleNameCfgDic);
        }
        return _jSCRoleNameCfgDic;
    }

    /// <summary>
    /// Returns the rune cache. rune_upgrade below is cached separately.
    /// </summary>
    public Dictionary<int, JSCRuneCfg> GetRuneCfgDic()
    {
        if (_jSCRuneCfgDic.Count < JsDBMgr.GetCount("rune"))
        {
            this.LoadTab<JSCRuneCfg>("rune", _jSCRuneCfgDic);
        }
        return _jSCRuneCfgDic;
    }

    /// <summary>
    /// Serves rune_upgrade through the count-gated load.
    /// </summary>
    public Dictionary<int, JSCRuneUpgradeCfg> GetRuneUpgradeCfgDic()
    {
        if (_jSCRuneUpgradeCfgDic.Count < JsDBMgr.GetCount("rune_upgrade"))
        {
            this.LoadTab<JSCRuneUpgradeCfg>("rune_upgrade", _jSCRuneUpgradeCfgDic);
        }
        return _jSCRuneUpgradeCfgDic;
    }

    /// <summary>
    /// Returns the secret_treasure cache. The bonus, rank and reward tables that follow each have
    /// their own field.
    /// </summary>
    public Dictionary<int, JSCSecretTreasureCfg> GetSecretTreasureCfgDic()
    {
        if (_jSCSecretTreasureCfgDic.Count < JsDBMgr.GetCount("secret_treasure"))
        {
            this.LoadTab<JSCSecretTreasureCfg>("secret_treasure", _jSCSecretTreasureCfgDic);
        }
        return _jSCSecretTreasureCfgDic;
    }

    /// <summary>
    /// Loads secret_treasure_bonus on demand.
    /// </summary>
    public Dictionary<int, JSCSecretTreasureBonusCfg> GetSecretTreasureBonusCfgDic()
    {
        if (_jSCSecretTreasureBonusCfgDic.Count < JsDBMgr.GetCount("secret_treasure_bonus"))
        {
            this.LoadTab<JSCSecretTreasureBonusCfg>("secret_treasure_bonus", _jSCSecretTreasureBonusCfgDic);
        }
        return _jSCSecretTreasureBonusCfgDic;
    }

    /// <summary>
    /// Serves secret_treasure_rank with the usual check.
    /// </summary>
    public Dictionary<int, JSCSecretTreasureRankCfg> GetSecretTreasureRankCfgDic()
    {
        if (_jSCSecretTreasureRankCfgDic.Count < JsDBMgr.GetCount("secret_treasure_rank"))
        {
            this.LoadTab<JSCSecretTreasureRankCfg>("secret_treasure_rank", _jSCSecretTreasureRankCfgDic);
        }
        return _jSCSecretTreasureRankCfgDic;
    }

    /// <summary>
    /// Returns the secret_treasure_reward cache, filled first when short.
    /// </summary>
    public Dictionary<int, JSCSecretTreasureRewardCfg> GetSecretTreasureRewardCfgDic()
    {
        if (_jSCSecretTreasureRewardCfgDic.Count < JsDBMgr.GetCount("secret_treasure_reward"))
        {
            this.LoadTab<JSCSecretTreasureRewardCfg>("secret_treasure_reward", _jSCSecretTreasureRewardCfgDic);
        }
        return _jSCSecretTreasureRewardCfgDic;
    }

    /// <summary>
    /// Serves SevenSign, using the same literal for the count and the load.
    /// </summary>
    public Dictionary<int, JSCSevenSignCfg> GetSevenSignCfgDic()
    {
        if (_jSCSevenSignCfgDic.Count < JsDBMgr.GetCount("SevenSign"))
        {
            this.LoadTab<JSCSevenSignCfg>("SevenSign", _jSCSevenSignCfgDic);
        }
        return _jSCSevenSignCfgDic;
    }

    /// <summary>
    /// Loads the shake table into its cache when Count trails the reported count.
    /// </summary>
    public Dictionary<int, JSCShakeCfg> GetShakeCfgDic()
    {
        if (_jSCShakeCfgDic.Count < JsDBMgr.GetCount("shake"))
        {
            this.LoadTab<JSCShakeCfg>("shake", _jSCShakeCfgDic);
        }
        return _jSCShakeCfgDic;
    }

    /// <summary>
    /// Returns the ShieldWord cache after the shared count check.
    /// </summary>
    public Dictionary<int, JSCShieldWordCfg> GetShieldWordCfgDic()
    {
        if (_jSCShieldWordCfgDic.Count < JsDBMgr.GetCount("ShieldWord"))
        {
            this.LoadTab<JSCShieldWordCfg>("ShieldWord", _jSCShieldWordCfgDic);
        }
        return _jSCShieldWordCfgDic;
    }

    /// <summary>
    /// Serves shili_levelup, loading it lazily.
    /// </summary>
    public Dictionary<int, JSCShiliLevelupCfg> GetShiliLevelupCfgDic()
    {
        if (_jSCShiliLevelupCfgDic.Count < JsDBMgr.GetCount("shili_levelup"))
        {
            this.LoadTab<JSCShiliLevelupCfg>("shili_levelup", _jSCShiliLevelupCfgDic);
        }
        return _jSCShiliLevelupCfgDic;
    }

    /// <summary>
    /// Returns the shopping cache, filled on demand.
    /// </summary>
    public Dictionary<int, JSCShoppingCfg> GetShoppingCfgDic()
    {
        if (_jSCShoppingCfgDic.Count < JsDBMgr.GetCount("shopping"))
        {
            this.LoadTab<JSCShoppingCfg>("shopping", _jSCShoppingCfgDic);
        }
        return _jSCShoppingCfgDic;
    }

    /// <summary>
    /// Serves SignDaily. SignTotal below is a separate table and cache.
    /// </summary>
    public Dictionary<int, JSCSignDailyCfg> GetSignDailyCfgDic()
    {
        if (_jSCSignDailyCfgDic.Count < JsDBMgr.GetCount("SignDaily"))
        {
            this.LoadTab<JSCSignDailyCfg>("SignDaily", _jSCSignDailyCfgDic);
        }
        return _jSCSignDailyCfgDic;
    }

    /// <summary>
    /// Loads SignTotal only while its cache is short.
    /// </summary>
    public Dictionary<int, JSCSignTotalCfg> GetSignTotalCfgDic()
    {
        if (_jSCSignTotalCfgDic.Count < JsDBMgr.GetCount("SignTotal"))
        {
            this.LoadTab<JSCSignTotalCfg>("SignTotal", _jSCSignTotalCfgDic);
        }
        return _jSCSignTotalCfgDic;
    }

    /// <summary>
    /// Returns the skill cache. skill_upgrade has its own dictionary.
    /// </summary>
    public Dictionary<int, JSCSkillCfg> GetSkillCfgDic()
    {
        if (_jSCSkillCfgDic.Count < JsDBMgr.GetCount("skill"))
        {
            this.LoadTab<JSCSkillCfg>("skill", _jSCSkillCfgDic);
        }
        return _jSCSkillCfgDic;
    }

    /// <summary>
    /// Serves skill_upgrade through the same lazy load.
    /// </summary>
    public Dictionary<int, JSCSkillUpgradeCfg> GetSkillUpgradeCfgDic()
    {
        if (_jSCSkillUpgradeCfgDic.Count < JsDBMgr.GetCount("skill_upgrade"))
        {
            this.LoadTab<JSCSkillUpgradeCfg>("skill_upgrade", _jSCSkillUpgradeCfgDic);
        }
        return _jSCSkillUpgradeCfgDic;
    }

    /// <summary>
    /// Loads the skip table into its cache when needed.
    /// </summary>
    public Dictionary<int, JSCSkipCfg> GetSkipCfgDic()
    {
        if (_jSCSkipCfgDic.Count < JsDBMgr.GetCount("skip"))
        {
            this.LoadTab<JSCSkipCfg>("skip", _jSCSkipCfgDic);
        }
        return _jSCSkipCfgDic;
    }

    /// <summary>
    /// Returns the SmallRecharge cache after the count comparison.
    /// </summary>
    public Dictionary<int, JSCSmallRechargeCfg> GetSmallRechargeCfgDic()
    {
        if (_jSCSmallRechargeCfgDic.Count < JsDBMgr.GetCount("SmallRecharge"))
        {
            this.LoadTab<JSCSmallRechargeCfg>("SmallRecharge", _jSCSmallRechargeCfgDic);
        }
        return _jSCSmallRechargeCfgDic;
    }

    /// <summary>
    /// Serves SnatchDrop, loading only while Count is below the reported count.
    /// </summary>
    public Dictionary<int, JSCSnatchDropCfg> GetSnatchDropCfgDic()
    {
        if (_jSCSnatchDropCfgDic.Count < JsDBMgr.GetCount("SnatchDrop"))
        {
            this.LoadTab<JSCSnatchDropCfg>("SnatchDrop", _jSCSnatchDropCfgDic);
        }
        return _jSCSnatchDropCfgDic;
    }

    /// <summary>
    /// Loads SnatchRobot lazily into its own dictionary.
    /// </summary>
    public Dictionary<int, JSCSnatchRobotCfg> GetSnatchRobotCfgDic()
    {
        if (_jSCSnatchRobotCfgDic.Count < JsDBMgr.GetCount("SnatchRobot"))
        {
            this.LoadTab<JSCSnatchRobotCfg>("SnatchRobot", _jSCSnatchRobotCfgDic);
        }
        return _jSCSnatchRobotCfgDic;
    }

    /// <summary>
    /// Returns the Sound cache, filled on demand.
    /// </summary>
    public Dictionary<int, JSCSoundCfg> GetSoundCfgDic()
    {
        if (_jSCSoundCfgDic.Count < JsDBMgr.GetCount("Sound"))
        {
            this.LoadTab<JSCSoundCfg>("Sound", _jSCSoundCfgDic);
        }
        return _jSCSoundCfgDic;
    }

    /// <summary>
    /// Serves special_box with the shared check-then-load steps.
    /// </summary>
    public Dictionary<int, JSCSpecialBoxCfg> GetSpecialBoxCfgDic()
    {
        if (_jSCSpecialBoxCfgDic.Count < JsDBMgr.GetCount("special_box"))
        {
            this.LoadTab<JSCSpecialBoxCfg>("special_box", _jSCSpecialBoxCfgDic);
        }
        return _jSCSpecialBoxCfgDic;
    }

    /// <summary>
    /// Last getter in this part. It reads SQ10_hammering_large_bizhong, named as written, through
    /// the same count-gated LoadTab call and returns the shared cache.
    /// </summary>
    public Dictionary<int, JSCSQ10HammeringLargeBizhongCfg> GetSQ10HammeringLargeBizhongCfgDic()
    {
        if (_jSCSQ10HammeringLargeBizhongCfgDic.Count < JsDBMgr.GetCount("SQ10_hammering_large_bizhong"))
        {
            this.LoadTab<JSCSQ10HammeringLargeBizhongCfg>("SQ10_hammering_large_bizhong", _jSCSQ10HammeringLargeBizhongCfgDic);
        }
        return _jSCSQ10HammeringLargeBizhongCfgDic;
    }

}
