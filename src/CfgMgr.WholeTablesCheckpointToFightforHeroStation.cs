#pragma warning disable 162  
using System;
using System.Collections.Generic;

using UnityEngine;



public partial class CfgMgr {
    /// <summary>
    /// Returns the "checkpoint" table, filling it on demand; with 0 cached entries and GetCount
    /// reporting 40, LoadTab runs once, and later calls see 40 of 40 and return at once.
    /// </summary>
    public Dictionary<int, JSCCheckpointCfg> GetCheckpointCfgDic() {
        // The test is strict less-than, so when GetCount reports 0, or the dictionary already
        // holds as many entries as reported, nothing loads and the dictionary is returned as it
        // stands. The field is read without a null check, so it must already exist. If LoadTab
        // leaves fewer entries than reported, for example when rows share an id, this test stays
        // true and every later call loads again.
        if(_jSCCheckpointCfgDic.Count < JsDBMgr.GetCount("checkpoint")) {
            // This name must match the one given to GetCount above, or the count check and the
            // load would concern different tables.
            this.LoadTab<JSCCheckpointCfg>("checkpoint", _jSCCheckpointCfgDic);
        }
        // The shared field itself is returned, not a copy, so any change a caller makes is seen by
        // every later caller.
        return _jSCCheckpointCfgDic;
    }

    /// <summary>
    /// Same pattern for "CheckpointAimBox"; the mixed-case name is passed unchanged to both
    /// GetCount and LoadTab.
    /// </summary>
    public Dictionary<int, JSCCheckpointAimBoxCfg> GetCheckpointAimBoxCfgDic() {
        if(_jSCCheckpointAimBoxCfgDic.Count < JsDBMgr.GetCount("CheckpointAimBox")) {
            this.LoadTab<JSCCheckpointAimBoxCfg>("CheckpointAimBox", _jSCCheckpointAimBoxCfgDic);
        }
        return _jSCCheckpointAimBoxCfgDic;
    }

    /// <summary>
    /// Caches "City"; 12 cached against 15 reported triggers LoadTab, while 15 against 15 skips it.
    /// </summary>
    public Dictionary<int, JSCCityCfg> GetCityCfgDic() {
        if(_jSCCityCfgDic.Count < JsDBMgr.GetCount("City")) {
            this.LoadTab<JSCCityCfg>("City", _jSCCityCfgDic);
        }
        return _jSCCityCfgDic;
    }

    /// <summary>
    /// Loads "CityBuff" only while its dictionary has fewer entries than GetCount reports.
    /// </summary>
    public Dictionary<int, JSCCityBuffCfg> GetCityBuffCfgDic() {
        if(_jSCCityBuffCfgDic.Count < JsDBMgr.GetCount("CityBuff")) {
            this.LoadTab<JSCCityBuffCfg>("CityBuff", _jSCCityBuffCfgDic);
        }
        return _jSCCityBuffCfgDic;
    }

    /// <summary>
    /// Caches "CityRewards"; the count is queried again on every call, even after loading.
    /// </summary>
    public Dictionary<int, JSCCityRewardsCfg> GetCityRewardsCfgDic() {
        if(_jSCCityRewardsCfgDic.Count < JsDBMgr.GetCount("CityRewards")) {
            this.LoadTab<JSCCityRewardsCfg>("CityRewards", _jSCCityRewardsCfgDic);
        }
        return _jSCCityRewardsCfgDic;
    }

    /// <summary>
    /// Returns the "Contest" cache, loading first if the reported row count exceeds its size.
    /// </summary>
    public Dictionary<int, JSCContestCfg> GetContestCfgDic() {
        if(_jSCContestCfgDic.Count < JsDBMgr.GetCount("Contest")) {
            this.LoadTab<JSCContestCfg>("Contest", _jSCContestCfgDic);
        }
        return _jSCContestCfgDic;
    }

    /// <summary>
    /// Caches "ContestRobot"; a reported count of 0 leaves the dictionary untouched.
    /// </summary>
    public Dictionary<int, JSCContestRobotCfg> GetContestRobotCfgDic() {
        if(_jSCContestRobotCfgDic.Count < JsDBMgr.GetCount("ContestRobot")) {
            this.LoadTab<JSCContestRobotCfg>("ContestRobot", _jSCContestRobotCfgDic);
        }
        return _jSCContestRobotCfgDic;
    }

    /// <summary>
    /// Caches "crossdig_bonus"; the snake_case name is used verbatim for the count and the load.
    /// </summary>
    public Dictionary<int, JSCCrossdigBonusCfg> GetCrossdigBonusCfgDic() {
        if(_jSCCrossdigBonusCfgDic.Count < JsDBMgr.GetCount("crossdig_bonus")) {
            this.LoadTab<JSCCrossdigBonusCfg>("crossdig_bonus", _jSCCrossdigBonusCfgDic);
        }
        return _jSCCrossdigBonusCfgDic;
    }

    /// <summary>
    /// Caches "crossdig_guwu"; 0 against 8 triggers one load, and 8 against 8 returns directly.
    /// </summary>
    public Dictionary<int, JSCCrossdigGuwuCfg> GetCrossdigGuwuCfgDic() {
        if(_jSCCrossdigGuwuCfgDic.Count < JsDBMgr.GetCount("crossdig_guwu")) {
            this.LoadTab<JSCCrossdigGuwuCfg>("crossdig_guwu", _jSCCrossdigGuwuCfgDic);
        }
        return _jSCCrossdigGuwuCfgDic;
    }

    /// <summary>
    /// Loads "crossdig_kuangqu" on demand into its own dictionary.
    /// </summary>
    public Dictionary<int, JSCCrossdigKuangquCfg> GetCrossdigKuangquCfgDic() {
        if(_jSCCrossdigKuangquCfgDic.Count < JsDBMgr.GetCount("crossdig_kuangqu")) {
            this.LoadTab<JSCCrossdigKuangquCfg>("crossdig_kuangqu", _jSCCrossdigKuangquCfgDic);
        }
        return _jSCCrossdigKuangquCfgDic;
    }

    /// <summary>
    /// Caches "crossdig_kuangqudes", separate from the "crossdig_kuangqu" cache above.
    /// </summary>
    public Dictionary<int, JSCCrossdigKuangqudesCfg> GetCrossdigKuangqudesCfgDic() {
        if(_jSCCrossdigKuangqudesCfgDic.Count < JsDBMgr.GetCount("crossdig_kuangqudes")) {
            this.LoadTab<JSCCrossdigKuangqudesCfg>("crossdig_kuangqudes", _jSCCrossdigKuangqudesCfgDic);
        }
        return _jSCCrossdigKuangqudesCfgDic;
    }

    /// <summary>
    /// Caches "crossdig_mineral"; no load happens once the entry count reaches the reported count.
    /// </summary>
    public Dictionary<int, JSCCrossdigMineralCfg> GetCrossdigMineralCfgDic() {
        if(_jSCCrossdigMineralCfgDic.Count < JsDBMgr.GetCount("crossdig_mineral")) {
            this.LoadTab<JSCCrossdigMineralCfg>("crossdig_mineral", _jSCCrossdigMineralCfgDic);
        }
        return _jSCCrossdigMineralCfgDic;
    }

    /// <summary>
    /// Caches "crossdig_mineraldes", kept apart from "crossdig_mineral".
    /// </summary>
    public Dictionary<int, JSCCrossdigMineraldesCfg> GetCrossdigMineraldesCfgDic() {
        if(_jSCCrossdigMineraldesCfgDic.Count < JsDBMgr.GetCount("crossdig_mineraldes")) {
            this.LoadTab<JSCCrossdigMineraldesCfg>("crossdig_mineraldes", _jSCCrossdigMineraldesCfgDic);
        }
        return _jSCCrossdigMineraldesCfgDic;
    }

    /// <summary>
    /// Caches "CrossPvpRevard"; the name string is kept exactly as written for both calls.
    /// </summary>
    public Dictionary<int, JSCCrossPvpRevardCfg> GetCrossPvpRevardCfgDic() {
        if(_jSCCrossPvpRevardCfgDic.Count < JsDBMgr.GetCount("CrossPvpRevard")) {
            this.LoadTab<JSCCrossPvpRevardCfg>("CrossPvpRevard", _jSCCrossPvpRevardCfgDic);
        }
        return _jSCCrossPvpRevardCfgDic;
    }

    /// <summary>
    /// Caches "crosspvp_bonus", a different table and dictionary from "CrossPvpRevard".
    /// </summary>
    public Dictionary<int, JSCCrosspvpBonusCfg> GetCrosspvpBonusCfgDic() {
        if(_jSCCrosspvpBonusCfgDic.Count < JsDBMgr.GetCount("crosspvp_bonus")) {
            this.LoadTab<JSCCrosspvpBonusCfg>("crosspvp_bonus", _jSCCrosspvpBonusCfgDic);
        }
        return _jSCCrosspvpBonusCfgDic;
    }

    /// <summary>
    /// Caches "crosspvp_rank"; 5 cached of 20 reported runs LoadTab.
    /// </summary>
    public Dictionary<int, JSCCrosspvpRankCfg> GetCrosspvpRankCfgDic() {
        if(_jSCCrosspvpRankCfgDic.Count < JsDBMgr.GetCount("crosspvp_rank")) {
            this.LoadTab<JSCCrosspvpRankCfg>("crosspvp_rank", _jSCCrosspvpRankCfgDic);
        }
        return _jSCCrosspvpRankCfgDic;
    }

    /// <summary>
    /// Caches "cross_boss", the first of the cross_boss tables that follow, each with its own
    /// dictionary.
    /// </summary>
    public Dictionary<int, JSCCrossBossCfg> GetCrossBossCfgDic() {
        if(_jSCCrossBossCfgDic.Count < JsDBMgr.GetCount("cross_boss")) {
            this.LoadTab<JSCCrossBossCfg>("cross_boss", _jSCCrossBossCfgDic);
        }
        return _jSCCrossBossCfgDic;
    }

    /// <summary>
    /// Caches "cross_boss_bossid"; it loads independently of "cross_boss".
    /// </summary>
    public Dictionary<int, JSCCrossBossBossidCfg> GetCrossBossBossidCfgDic() {
        if(_jSCCrossBossBossidCfgDic.Count < JsDBMgr.GetCount("cross_boss_bossid")) {
            this.LoadTab<JSCCrossBossBossidCfg>("cross_boss_bossid", _jSCCrossBossBossidCfgDic);
        }
        return _jSCCrossBossBossidCfgDic;
    }

    /// <summary>
    /// Caches "cross_boss_deadtime", loaded only when its size falls below the reported count.
    /// </summary>
    public Dictionary<int, JSCCrossBossDeadtimeCfg> GetCrossBossDeadtimeCfgDic() {
        if(_jSCCrossBossDeadtimeCfgDic.Count < JsDBMgr.GetCount("cross_boss_deadtime")) {
            this.LoadTab<JSCCrossBossDeadtimeCfg>("cross_boss_deadtime", _jSCCrossBossDeadtimeCfgDic);
        }
        return _jSCCrossBossDeadtimeCfgDic;
    }

    /// <summary>
    /// Caches "cross_boss_drop"; the returned dictionary is the shared field.
    /// </summary>
    public Dictionary<int, JSCCrossBossDropCfg> GetCrossBossDropCfgDic() {
        if(_jSCCrossBossDropCfgDic.Count < JsDBMgr.GetCount("cross_boss_drop")) {
            this.LoadTab<JSCCrossBossDropCfg>("cross_boss_drop", _jSCCrossBossDropCfgDic);
        }
        return _jSCCrossBossDropCfgDic;
    }

    /// <summary>
    /// Caches "cross_boss_drop_box", separate from "cross_boss_drop".
    /// </summary>
    public Dictionary<int, JSCCrossBossDropBoxCfg> GetCrossBossDropBoxCfgDic() {
        if(_jSCCrossBossDropBoxCfgDic.Count < JsDBMgr.GetCount("cross_boss_drop_box")) {
            this.LoadTab<JSCCrossBossDropBoxCfg>("cross_boss_drop_box", _jSCCrossBossDropBoxCfgDic);
        }
        return _jSCCrossBossDropBoxCfgDic;
    }

    /// <summary>
    /// Caches "cross_boss_drop_minimum"; 3 of 3 skips loading.
    /// </summary>
    public Dictionary<int, JSCCrossBossDropMinimumCfg> GetCrossBossDropMinimumCfgDic() {
        if(_jSCCrossBossDropMinimumCfgDic.Count < JsDBMgr.GetCount("cross_boss_drop_minimum")) {
            this.LoadTab<JSCCrossBossDropMinimumCfg>("cross_boss_drop_minimum", _jSCCrossBossDropMinimumCfgDic);
        }
        return _jSCCrossBossDropMinimumCfgDic;
    }

    /// <summary>
    /// Caches "cross_boss_guishu", loaded on first need.
    /// </summary>
    public Dictionary<int, JSCCrossBossGuishuCfg> GetCrossBossGuishuCfgDic() {
        if(_jSCCrossBossGuishuCfgDic.Count < JsDBMgr.GetCount("cross_boss_guishu")) {
            this.LoadTab<JSCCrossBossGuishuCfg>("cross_boss_guishu", _jSCCrossBossGuishuCfgDic);
        }
        return _jSCCrossBossGuishuCfgDic;
    }

    /// <summary>
    /// Caches "cross_boss_guwu", with its own dictionary distinct from "crossdig_guwu".
    /// </summary>
    public Dictionary<int, JSCCrossBossGuwuCfg> GetCrossBossGuwuCfgDic() {
        if(_jSCCrossBossGuwuCfgDic.Count < JsDBMgr.GetCount("cross_boss_guwu")) {
            this.LoadTab<JSCCrossBossGuwuCfg>("cross_boss_guwu", _jSCCrossBossGuwuCfgDic);
        }
        return _jSCCrossBossGuwuCfgDic;
    }

    /// <summary>
    /// Caches "cross_boss_hate"; the count is checked on each call.
    /// </summary>
    public Dictionary<int, JSCCrossBossHateCfg> GetCrossBossHateCfgDic() {
        if(_jSCCrossBossHateCfgDic.Count < JsDBMgr.GetCount("cross_boss_hate")) {
            this.LoadTab<JSCCrossBossHateCfg>("cross_boss_hate", _jSCCrossBossHateCfgDic);
        }
        return _jSCCrossBossHateCfgDic;
    }

    /// <summary>
    /// Caches "cross_boss_kill"; 0 of 10 triggers LoadTab.
    /// </summary>
    public Dictionary<int, JSCCrossBossKillCfg> GetCrossBossKillCfgDic() {
        if(_jSCCrossBossKillCfgDic.Count < JsDBMgr.GetCount("cross_boss_kill")) {
            this.LoadTab<JSCCrossBossKillCfg>("cross_boss_kill", _jSCCrossBossKillCfgDic);
        }
        return _jSCCrossBossKillCfgDic;
    }

    /// <summary>
    /// Caches "cross_boss_revive", loaded only when short of the reported count.
    /// </summary>
    public Dictionary<int, JSCCrossBossReviveCfg> GetCrossBossReviveCfgDic() {
        if(_jSCCrossBossReviveCfgDic.Count < JsDBMgr.GetCount("cross_boss_revive")) {
            this.LoadTab<JSCCrossBossReviveCfg>("cross_boss_revive", _jSCCrossBossReviveCfgDic);
        }
        return _jSCCrossBossReviveCfgDic;
    }

    /// <summary>
    /// Caches "cross_boss_reward_geren"; each reward table has its own cache.
    /// </summary>
    public Dictionary<int, JSCCrossBossRewardGerenCfg> GetCrossBossRewardGerenCfgDic() {
        if(_jSCCrossBossRewardGerenCfgDic.Count < JsDBMgr.GetCount("cross_boss_reward_geren")) {
            this.LoadTab<JSCCrossBossRewardGerenCfg>("cross_boss_reward_geren", _jSCCrossBossRewardGerenCfgDic);
        }
        return _jSCCrossBossRewardGerenCfgDic;
    }

    /// <summary>
    /// Caches "cross_boss_reward_guishu", separate from "cross_boss_guishu".
    /// </summary>
    public Dictionary<int, JSCCrossBossRewardGuishuCfg> GetCrossBossRewardGuishuCfgDic() {
        if(_jSCCrossBossRewardGuishuCfgDic.Count < JsDBMgr.GetCount("cross_boss_reward_guishu")) {
            this.LoadTab<JSCCrossBossRewardGuishuCfg>("cross_boss_reward_guishu", _jSCCrossBossRewardGuishuCfgDic);
        }
        return _jSCCrossBossRewardGuishuCfgDic;
    }

    /// <summary>
    /// Caches "cross_boss_reward_shili"; an unchanged reported count means no reload.
    /// </summary>
    public Dictionary<int, JSCCrossBossRewardShiliCfg> GetCrossBossRewardShiliCfgDic() {
        if(_jSCCrossBossRewardShiliCfgDic.Count < JsDBMgr.GetCount("cross_boss_reward_shili")) {
            this.LoadTab<JSCCrossBossRewardShiliCfg>("cross_boss_reward_shili", _jSCCrossBossRewardShiliCfgDic);
        }
        return _jSCCrossBossRewardShiliCfgDic;
    }

    /// <summary>
    /// Caches "cross_boss_text", filled on first need.
    /// </summary>
    public Dictionary<int, JSCCrossBossTextCfg> GetCrossBossTextCfgDic() {
        if(_jSCCrossBossTextCfgDic.Count < JsDBMgr.GetCount("cross_boss_text")) {
            this.LoadTab<JSCCrossBossTextCfg>("cross_boss_text", _jSCCrossBossTextCfgDic);
        }
        return _jSCCrossBossTextCfgDic;
    }

    /// <summary>
    /// Caches "cross_city", the first of the cross_city tables, each with its own dictionary.
    /// </summary>
    public Dictionary<int, JSCCrossCityCfg> GetCrossCityCfgDic() {
        if(_jSCCrossCityCfgDic.Count < JsDBMgr.GetCount("cross_city")) {
            this.LoadTab<JSCCrossCityCfg>("cross_city", _jSCCrossCityCfgDic);
        }
        return _jSCCrossCityCfgDic;
    }

    /// <summary>
    /// Caches "cross_citywar_reward"; note that its name has no underscore between city and war.
    /// </summary>
    public Dictionary<int, JSCCrossCitywarRewardCfg> GetCrossCitywarRewardCfgDic() {
        if(_jSCCrossCitywarRewardCfgDic.Count < JsDBMgr.GetCount("cross_citywar_reward")) {
            this.LoadTab<JSCCrossCitywarRewardCfg>("cross_citywar_reward", _jSCCrossCitywarRewardCfgDic);
        }
        return _jSCCrossCitywarRewardCfgDic;
    }

    /// <summary>
    /// Caches "cross_city_drop_beauty_main"; the long name must match in both calls.
    /// </summary>
    public Dictionary<int, JSCCrossCityDropBeautyMainCfg> GetCrossCityDropBeautyMainCfgDic() {
        if(_jSCCrossCityDropBeautyMainCfgDic.Count < JsDBMgr.GetCount("cross_city_drop_beauty_main")) {
            this.LoadTab<JSCCrossCityDropBeautyMainCfg>("cross_city_drop_beauty_main", _jSCCrossCityDropBeautyMainCfgDic);
        }
        return _jSCCrossCityDropBeautyMainCfgDic;
    }

    /// <summary>
    /// Caches "cross_city_event"; 2 cached of 6 reported runs LoadTab.
    /// </summary>
    public Dictionary<int, JSCCrossCityEventCfg> GetCrossCityEventCfgDic() {
        if(_jSCCrossCityEventCfgDic.Count < JsDBMgr.GetCount("cross_city_event")) {
            this.LoadTab<JSCCrossCityEventCfg>("cross_city_event", _jSCCrossCityEventCfgDic);
        }
        return _jSCCrossCityEventCfgDic;
    }

    /// <summary>
    /// Caches "cross_city_eventlocation", distinct from "cross_city_location".
    /// </summary>
    public Dictionary<int, JSCCrossCityEventlocationCfg> GetCrossCityEventlocationCfgDic() {
        if(_jSCCrossCityEventlocationCfgDic.Count < JsDBMgr.GetCount("cross_city_eventlocation")) {
            this.LoadTab<JSCCrossCityEventlocationCfg>("cross_city_eventlocation", _jSCCrossCityEventlocationCfgDic);
        }
        return _jSCCrossCityEventlocationCfgDic;
    }

    /// <summary>
    /// Caches "cross_city_flower", loaded when under the reported count.
    /// </summary>
    public Dictionary<int, JSCCrossCityFlowerCfg> GetCrossCityFlowerCfgDic() {
        if(_jSCCrossCityFlowerCfgDic.Count < JsDBMgr.GetCount("cross_city_flower")) {
            this.LoadTab<JSCCrossCityFlowerCfg>("cross_city_flower", _jSCCrossCityFlowerCfgDic);
        }
        return _jSCCrossCityFlowerCfgDic;
    }

    /// <summary>
    /// Caches "cross_city_location"; it loads independently of the event-location table.
    /// </summary>
    public Dictionary<int, JSCCrossCityLocationCfg> GetCrossCityLocationCfgDic() {
        if(_jSCCrossCityLocationCfgDic.Count < JsDBMgr.GetCount("cross_city_location")) {
            this.LoadTab<JSCCrossCityLocationCfg>("cross_city_location", _jSCCrossCityLocationCfgDic);
        }
        return _jSCCrossCityLocationCfgDic;
    }

    /// <summary>
    /// Caches "cross_five_platform", filled on first need.
    /// </summary>
    public Dictionary<int, JSCCrossFivePlatformCfg> GetCrossFivePlatformCfgDic() {
        if(_jSCCrossFivePlatformCfgDic.Count < JsDBMgr.GetCount("cross_five_platform")) {
            this.LoadTab<JSCCrossFivePlatformCfg>("cross_five_platform", _jSCCrossFivePlatformCfgDic);
        }
        return _jSCCrossFivePlatformCfgDic;
    }

    /// <summary>
    /// Caches "cross_five_reward_group"; an equal count returns at once.
    /// </summary>
    public Dictionary<int, JSCCrossFiveRewardGroupCfg> GetCrossFiveRewardGroupCfgDic() {
        if(_jSCCrossFiveRewardGroupCfgDic.Count < JsDBMgr.GetCount("cross_five_reward_group")) {
            this.LoadTab<JSCCrossFiveRewardGroupCfg>("cross_five_reward_group", _jSCCrossFiveRewardGroupCfgDic);
        }
        return _jSCCrossFiveRewardGroupCfgDic;
    }

    /// <summary>
    /// Caches "cross_five_reward_rank", separate from the group table.
    /// </summary>
    public Dictionary<int, JSCCrossFiveRewardRankCfg> GetCrossFiveRewardRankCfgDic() {
        if(_jSCCrossFiveRewardRankCfgDic.Count < JsDBMgr.GetCount("cross_five_reward_rank")) {
            this.LoadTab<JSCCrossFiveRewardRankCfg>("cross_five_reward_rank", _jSCCrossFiveRewardRankCfgDic);
        }
        return _jSCCrossFiveRewardRankCfgDic;
    }

    /// <summary>
    /// Caches "dailytask"; 0 of 30 triggers one load.
    /// </summary>
    public Dictionary<int, JSCDailytaskCfg> GetDailytaskCfgDic() {
        if(_jSCDailytaskCfgDic.Count < JsDBMgr.GetCount("dailytask")) {
            this.LoadTab<JSCDailytaskCfg>("dailytask", _jSCDailytaskCfgDic);
        }
        return _jSCDailytaskCfgDic;
    }

    /// <summary>
    /// Caches "dailytreasure", loaded only when under count.
    /// </summary>
    public Dictionary<int, JSCDailytreasureCfg> GetDailytreasureCfgDic() {
        if(_jSCDailytreasureCfgDic.Count < JsDBMgr.GetCount("dailytreasure")) {
            this.LoadTab<JSCDailytreasureCfg>("dailytreasure", _jSCDailytreasureCfgDic);
        }
        return _jSCDailytreasureCfgDic;
    }

    /// <summary>
    /// Caches "demoStory"; the camelCase name is passed unchanged.
    /// </summary>
    public Dictionary<int, JSCDemoStoryCfg> GetDemoStoryCfgDic() {
        if(_jSCDemoStoryCfgDic.Count < JsDBMgr.GetCount("demoStory")) {
            this.LoadTab<JSCDemoStoryCfg>("demoStory", _jSCDemoStoryCfgDic);
        }
        return _jSCDemoStoryCfgDic;
    }

    /// <summary>
    /// Caches "demoSubtitle", with its own dictionary apart from "demoStory".
    /// </summary>
    public Dictionary<int, JSCDemoSubtitleCfg> GetDemoSubtitleCfgDic() {
        if(_jSCDemoSubtitleCfgDic.Count < JsDBMgr.GetCount("demoSubtitle")) {
            this.LoadTab<JSCDemoSubtitleCfg>("demoSubtitle", _jSCDemoSubtitleCfgDic);
        }
        return _jSCDemoSubtitleCfgDic;
    }

    /// <summary>
    /// Caches "depositary", the first of the depositary tables that follow.
    /// </summary>
    public Dictionary<int, JSCDepositaryCfg> GetDepositaryCfgDic() {
        if(_jSCDepositaryCfgDic.Count < JsDBMgr.GetCount("depositary")) {
            this.LoadTab<JSCDepositaryCfg>("depositary", _jSCDepositaryCfgDic);
        }
        return _jSCDepositaryCfgDic;
    }

    /// <summary>
    /// Caches "depositaryDrop"; it is loaded independently of "depositary".
    /// </summary>
    public Dictionary<int, JSCDepositaryDropCfg> GetDepositaryDropCfgDic() {
        if(_jSCDepositaryDropCfgDic.Count < JsDBMgr.GetCount("depositaryDrop")) {
            this.LoadTab<JSCDepositaryDropCfg>("depositaryDrop", _jSCDepositaryDropCfgDic);
        }
        return _jSCDepositaryDropCfgDic;
    }

    /// <summary>
    /// Caches "depositaryExp"; 4 of 4 skips LoadTab.
    /// </summary>
    public Dictionary<int, JSCDepositaryExpCfg> GetDepositaryExpCfgDic() {
        if(_jSCDepositaryExpCfgDic.Count < JsDBMgr.GetCount("depositaryExp")) {
            this.LoadTab<JSCDepositaryExpCfg>("depositaryExp", _jSCDepositaryExpCfgDic);
        }
        return _jSCDepositaryExpCfgDic;
    }

    /// <summary>
    /// Caches "depositaryType", filled on first need.
    /// </summary>
    public Dictionary<int, JSCDepositaryTypeCfg> GetDepositaryTypeCfgDic() {
        if(_jSCDepositaryTypeCfgDic.Count < JsDBMgr.GetCount("depositaryType")) {
            this.LoadTab<JSCDepositaryTypeCfg>("depositaryType", _jSCDepositaryTypeCfgDic);
        }
        return _jSCDepositaryTypeCfgDic;
    }

    /// <summary>
    /// Caches "DFSL_checkpoint", distinct from the lowercase "checkpoint" table.
    /// </summary>
    public Dictionary<int, JSCDFSLCheckpointCfg> GetDFSLCheckpointCfgDic() {
        if(_jSCDFSLCheckpointCfgDic.Count < JsDBMgr.GetCount("DFSL_checkpoint")) {
            this.LoadTab<JSCDFSLCheckpointCfg>("DFSL_checkpoint", _jSCDFSLCheckpointCfgDic);
        }
        return _jSCDFSLCheckpointCfgDic;
    }

    /// <summary>
    /// Caches "DrawCard"; the count check runs on every call.
    /// </summary>
    public Dictionary<int, JSCDrawCardCfg> GetDrawCardCfgDic() {
        if(_jSCDrawCardCfgDic.Count < JsDBMgr.GetCount("DrawCard")) {
            this.LoadTab<JSCDrawCardCfg>("DrawCard", _jSCDrawCardCfgDic);
        }
        return _jSCDrawCardCfgDic;
    }

    /// <summary>
    /// Caches "effect", loaded when short of the reported rows.
    /// </summary>
    public Dictionary<int, JSCEffectCfg> GetEffectCfgDic() {
        if(_jSCEffectCfgDic.Count < JsDBMgr.GetCount("effect")) {
            this.LoadTab<JSCEffectCfg>("effect", _jSCEffectCfgDic);
        }
        return _jSCEffectCfgDic;
    }

    /// <summary>
    /// Caches "element"; 0 reported means it is returned as it stands.
    /// </summary>
    public Dictionary<int, JSCElementCfg> GetElementCfgDic() {
        if(_jSCElementCfgDic.Count < JsDBMgr.GetCount("element")) {
            this.LoadTab<JSCElementCfg>("element", _jSCElementCfgDic);
        }
        return _jSCElementCfgDic;
    }

    /// <summary>
    /// Caches "Embattle", separate from "EmbattleNode".
    /// </summary>
    public Dictionary<int, JSCEmbattleCfg> GetEmbattleCfgDic() {
        if(_jSCEmbattleCfgDic.Count < JsDBMgr.GetCount("Embattle")) {
            this.LoadTab<JSCEmbattleCfg>("Embattle", _jSCEmbattleCfgDic);
        }
        return _jSCEmbattleCfgDic;
    }

    /// <summary>
    /// Caches "EmbattleNode"; 7 cached of 9 reported runs LoadTab.
    /// </summary>
    public Dictionary<int, JSCEmbattleNodeCfg> GetEmbattleNodeCfgDic() {
        if(_jSCEmbattleNodeCfgDic.Count < JsDBMgr.GetCount("EmbattleNode")) {
            this.LoadTab<JSCEmbattleNodeCfg>("EmbattleNode", _jSCEmbattleNodeCfgDic);
        }
        return _jSCEmbattleNodeCfgDic;
    }

    /// <summary>
    /// Caches "Endless_Checkpoint", another table distinct from "checkpoint".
    /// </summary>
    public Dictionary<int, JSCEndlessCheckpointCfg> GetEndlessCheckpointCfgDic() {
        if(_jSCEndlessCheckpointCfgDic.Count < JsDBMgr.GetCount("Endless_Checkpoint")) {
            this.LoadTab<JSCEndlessCheckpointCfg>("Endless_Checkpoint", _jSCEndlessCheckpointCfgDic);
        }
        return _jSCEndlessCheckpointCfgDic;
    }

    /// <summary>
    /// Caches "enemy_drop", filled on first need.
    /// </summary>
    public Dictionary<int, JSCEnemyDropCfg> GetEnemyDropCfgDic() {
        if(_jSCEnemyDropCfgDic.Count < JsDBMgr.GetCount("enemy_drop")) {
            this.LoadTab<JSCEnemyDropCfg>("enemy_drop", _jSCEnemyDropCfgDic);
        }
        return _jSCEnemyDropCfgDic;
    }

    /// <summary>
    /// Caches "equipSuit"; the camelCase name differs in style from the equip_ tables below.
    /// </summary>
    public Dictionary<int, JSCEquipSuitCfg> GetEquipSuitCfgDic() {
        if(_jSCEquipSuitCfgDic.Count < JsDBMgr.GetCount("equipSuit")) {
            this.LoadTab<JSCEquipSuitCfg>("equipSuit", _jSCEquipSuitCfgDic);
        }
        return _jSCEquipSuitCfgDic;
    }

    /// <summary>
    /// Caches "equip_gem", separate from "equip_gem_base".
    /// </summary>
    public Dictionary<int, JSCEquipGemCfg> GetEquipGemCfgDic() {
        if(_jSCEquipGemCfgDic.Count < JsDBMgr.GetCount("equip_gem")) {
            this.LoadTab<JSCEquipGemCfg>("equip_gem", _jSCEquipGemCfgDic);
        }
        return _jSCEquipGemCfgDic;
    }

    /// <summary>
    /// Caches "equip_gem_base"; an equal count means no load.
    /// </summary>
    public Dictionary<int, JSCEquipGemBaseCfg> GetEquipGemBaseCfgDic() {
        if(_jSCEquipGemBaseCfgDic.Count < JsDBMgr.GetCount("equip_gem_base")) {
            this.LoadTab<JSCEquipGemBaseCfg>("equip_gem_base", _jSCEquipGemBaseCfgDic);
        }
        return _jSCEquipGemBaseCfgDic;
    }

    /// <summary>
    /// Caches "equip_refine3", loaded when under count.
    /// </summary>
    public Dictionary<int, JSCEquipRefine3Cfg> GetEquipRefine3CfgDic() {
        if(_jSCEquipRefine3CfgDic.Count < JsDBMgr.GetCount("equip_refine3")) {
            this.LoadTab<JSCEquipRefine3Cfg>("equip_refine3", _jSCEquipRefine3CfgDic);
        }
        return _jSCEquipRefine3CfgDic;
    }

    /// <summary>
    /// Caches "equip_refine_max"; it is loaded independently of "equip_refine3".
    /// </summary>
    public Dictionary<int, JSCEquipRefineMaxCfg> GetEquipRefineMaxCfgDic() {
        if(_jSCEquipRefineMaxCfgDic.Count < JsDBMgr.GetCount("equip_refine_max")) {
            this.LoadTab<JSCEquipRefineMaxCfg>("equip_refine_max", _jSCEquipRefineMaxCfgDic);
        }
        return _jSCEquipRefineMaxCfgDic;
    }

    /// <summary>
    /// Caches "equip_stars"; 0 of 50 triggers LoadTab.
    /// </summary>
    public Dictionary<int, JSCEquipStarsCfg> GetEquipStarsCfgDic() {
        if(_jSCEquipStarsCfgDic.Count < JsDBMgr.GetCount("equip_stars")) {
            this.LoadTab<JSCEquipStarsCfg>("equip_stars", _jSCEquipStarsCfgDic);
        }
        return _jSCEquipStarsCfgDic;
    }

    /// <summary>
    /// Caches "equip_upgrade2", filled on first need.
    /// </summary>
    public Dictionary<int, JSCEquipUpgrade2Cfg> GetEquipUpgrade2CfgDic() {
        if(_jSCEquipUpgrade2CfgDic.Count < JsDBMgr.GetCount("equip_upgrade2")) {
            this.LoadTab<JSCEquipUpgrade2Cfg>("equip_upgrade2", _jSCEquipUpgrade2CfgDic);
        }
        return _jSCEquipUpgrade2CfgDic;
    }

    /// <summary>
    /// Caches "escort_income", the first of the escort tables that follow.
    /// </summary>
    public Dictionary<int, JSCEscortIncomeCfg> GetEscortIncomeCfgDic() {
        if(_jSCEscortIncomeCfgDic.Count < JsDBMgr.GetCount("escort_income")) {
            this.LoadTab<JSCEscortIncomeCfg>("escort_income", _jSCEscortIncomeCfgDic);
        }
        return _jSCEscortIncomeCfgDic;
    }

    /// <summary>
    /// Caches "escort_rewards"; each escort table keeps its own dictionary.
    /// </summary>
    public Dictionary<int, JSCEscortRewardsCfg> GetEscortRewardsCfgDic() {
        if(_jSCEscortRewardsCfgDic.Count < JsDBMgr.GetCount("escort_rewards")) {
            this.LoadTab<JSCEscortRewardsCfg>("escort_rewards", _jSCEscortRewardsCfgDic);
        }
        return _jSCEscortRewardsCfgDic;
    }

    /// <summary>
    /// Caches "escort_total"; a matching count returns directly.
    /// </summary>
    public Dictionary<int, JSCEscortTotalCfg> GetEscortTotalCfgDic() {
        if(_jSCEscortTotalCfgDic.Count < JsDBMgr.GetCount("escort_total")) {
            this.LoadTab<JSCEscortTotalCfg>("escort_total", _jSCEscortTotalCfgDic);
        }
        return _jSCEscortTotalCfgDic;
    }

    /// <summary>
    /// Caches "Event", distinct from "EventSort" and "cross_city_event".
    /// </summary>
    public Dictionary<int, JSCEventCfg> GetEventCfgDic() {
        if(_jSCEventCfgDic.Count < JsDBMgr.GetCount("Event")) {
            this.LoadTab<JSCEventCfg>("Event", _jSCEventCfgDic);
        }
        return _jSCEventCfgDic;
    }

    /// <summary>
    /// Caches "EventSort", loaded when short of the reported count.
    /// </summary>
    public Dictionary<int, JSCEventSortCfg> GetEventSortCfgDic() {
        if(_jSCEventSortCfgDic.Count < JsDBMgr.GetCount("EventSort")) {
            this.LoadTab<JSCEventSortCfg>("EventSort", _jSCEventSortCfgDic);
        }
        return _jSCEventSortCfgDic;
    }

    /// <summary>
    /// Caches "exchange", separate from "ExpenseRankExchange".
    /// </summary>
    public Dictionary<int, JSCExchangeCfg> GetExchangeCfgDic() {
        if(_jSCExchangeCfgDic.Count < JsDBMgr.GetCount("exchange")) {
            this.LoadTab<JSCExchangeCfg>("exchange", _jSCExchangeCfgDic);
        }
        return _jSCExchangeCfgDic;
    }

    /// <summary>
    /// Caches "ExpenseRank"; 1 of 3 runs LoadTab.
    /// </summary>
    public Dictionary<int, JSCExpenseRankCfg> GetExpenseRankCfgDic() {
        if(_jSCExpenseRankCfgDic.Count < JsDBMgr.GetCount("ExpenseRank")) {
            this.LoadTab<JSCExpenseRankCfg>("ExpenseRank", _jSCExpenseRankCfgDic);
        }
        return _jSCExpenseRankCfgDic;
    }

    /// <summary>
    /// Caches "ExpenseRankExchange", which has its own dictionary.
    /// </summary>
    public Dictionary<int, JSCExpenseRankExchangeCfg> GetExpenseRankExchangeCfgDic() {
        if(_jSCExpenseRankExchangeCfgDic.Count < JsDBMgr.GetCount("ExpenseRankExchange")) {
            this.LoadTab<JSCExpenseRankExchangeCfg>("ExpenseRankExchange", _jSCExpenseRankExchangeCfgDic);
        }
        return _jSCExpenseRankExchangeCfgDic;
    }

    /// <summary>
    /// Caches "ExpenseTotal"; the count is queried on each call.
    /// </summary>
    public Dictionary<int, JSCExpenseTotalCfg> GetExpenseTotalCfgDic() {
        if(_jSCExpenseTotalCfgDic.Count < JsDBMgr.GetCount("ExpenseTotal")) {
            this.LoadTab<JSCExpenseTotalCfg>("ExpenseTotal", _jSCExpenseTotalCfgDic);
        }
        return _jSCExpenseTotalCfgDic;
    }

    /// <summary>
    /// Caches "explore_scene", filled on first need.
    /// </summary>
    public Dictionary<int, JSCExploreSceneCfg> GetExploreSceneCfgDic() {
        if(_jSCExploreSceneCfgDic.Count < JsDBMgr.GetCount("explore_scene")) {
            this.LoadTab<JSCExploreSceneCfg>("explore_scene", _jSCExploreSceneCfgDic);
        }
        return _jSCExploreSceneCfgDic;
    }

    /// <summary>
    /// Caches "fightforHeroStation"; like every getter here, it returns the shared dictionary after
    /// loading only when its size is below GetCount.
    /// </summary>
    public Dictionary<int, JSCFightforHeroStationCfg> GetFightforHeroStationCfgDic() {
        if(_jSCFightforHeroStationCfgDic.Count < JsDBMgr.GetCount("fightforHeroStation")) {
            this.LoadTab<JSCFightforHeroStationCfg>("fightforHeroStation", _jSCFightforHeroStationCfgDic);
        }
        return _jSCFightforHeroStationCfgDic;
    }
}
