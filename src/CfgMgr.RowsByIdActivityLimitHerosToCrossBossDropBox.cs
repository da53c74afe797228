public partial class CfgMgr
{
    /// <summary>
    /// Looks up one row of the "activity_limit_heros" table by id and keeps it in
    /// _jSCActivityLimitHerosCfgDic, so only the first successful call for an id reaches LoadCfg.
    /// For example, GetActivityLimitHerosCfg(3) loads and stores row 3, and a second call for 3
    /// returns the stored row without loading again.
    /// </summary>
    public JSCActivityLimitHerosCfg GetActivityLimitHerosCfg(int id)
    {
        // The cache is checked first, so the stored row is what later calls get, even if the data
        // behind LoadCfg changes after the first load.
        if (!_jSCActivityLimitHerosCfgDic.ContainsKey(id))
        {
            // LoadCfg gets the table name exactly as written here, casing included, together with
            // the requested id; the rest of this method relies only on what it returns.
            JSCActivityLimitHerosCfg jSCActivityLimitHerosCfg = LoadCfg<JSCActivityLimitHerosCfg>("activity_limit_heros", id);
            // A row is accepted only if it exists and its own id matches the requested one. If
            // LoadCfg returns a row with id 4 when 3 was asked for, that row is neither stored nor
            // returned.
            if (jSCActivityLimitHerosCfg != null && jSCActivityLimitHerosCfg.id == id)
            {
                // Every entry added here has an id equal to its key, so the cached branch below
                // never needs to check the id again.
                _jSCActivityLimitHerosCfgDic.Add(id, jSCActivityLimitHerosCfg);
                return jSCActivityLimitHerosCfg;
            }
            // A miss is not cached. Each later call for the same missing id goes to LoadCfg again
            // and returns null again, so callers must check for null on every call.
            return null;
        }
        // The cached branch does two dictionary lookups, ContainsKey and then the indexer, and the
        // key is known to be present here.
        return _jSCActivityLimitHerosCfgDic[id];
    }

    /// <summary>
    /// Looks up and caches rows of "activity_limit_heros_rank" in _jSCActivityLimitHerosRankCfgDic.
    /// A null or a row whose id differs from the request gives null and leaves the dictionary
    /// unchanged.
    /// </summary>
    public JSCActivityLimitHerosRankCfg GetActivityLimitHerosRankCfg(int id)
    {
        if (!_jSCActivityLimitHerosRankCfgDic.ContainsKey(id))
        {
            JSCActivityLimitHerosRankCfg jSCActivityLimitHerosRankCfg = LoadCfg<JSCActivityLimitHerosRankCfg>("activity_limit_heros_rank", id);
            if (jSCActivityLimitHerosRankCfg != null && jSCActivityLimitHerosRankCfg.id == id)
            {
                _jSCActivityLimitHerosRankCfgDic.Add(id, jSCActivityLimitHerosRankCfg);
                return jSCActivityLimitHerosRankCfg;
            }
            return null;
        }
        return _jSCActivityLimitHerosRankCfgDic[id];
    }

    /// <summary>
    /// Returns the "activity_limit_heros_reward" row for id and stores it on its first successful
    /// load. Any id that fails the null or id check is reloaded on every call.
    /// </summary>
    public JSCActivityLimitHerosRewardCfg GetActivityLimitHerosRewardCfg(int id)
    {
        if (!_jSCActivityLimitHerosRewardCfgDic.ContainsKey(id))
        {
            JSCActivityLimitHerosRewardCfg jSCActivityLimitHerosRewardCfg = LoadCfg<JSCActivityLimitHerosRewardCfg>("activity_limit_heros_reward", id);
            if (jSCActivityLimitHerosRewardCfg != null && jSCActivityLimitHerosRewardCfg.id == id)
            {
                _jSCActivityLimitHerosRewardCfgDic.Add(id, jSCActivityLimitHerosRewardCfg);
                return jSCActivityLimitHerosRewardCfg;
            }
            return null;
        }
        return _jSCActivityLimitHerosRewardCfgDic[id];
    }

    /// <summary>
    /// Returns the "activity_rushlevel_gift" row for id. For example, asking for id 10 twice calls
    /// LoadCfg only once if the first load returned a row with id 10.
    /// </summary>
    public JSCActivityRushlevelGiftCfg GetActivityRushlevelGiftCfg(int id)
    {
        if (!_jSCActivityRushlevelGiftCfgDic.ContainsKey(id))
        {
            JSCActivityRushlevelGiftCfg jSCActivityRushlevelGiftCfg = LoadCfg<JSCActivityRushlevelGiftCfg>("activity_rushlevel_gift", id);
            if (jSCActivityRushlevelGiftCfg != null && jSCActivityRushlevelGiftCfg.id == id)
            {
                _jSCActivityRushlevelGiftCfgDic.Add(id, jSCActivityRushlevelGiftCfg);
                return jSCActivityRushlevelGiftCfg;
            }
            return null;
        }
        return _jSCActivityRushlevelGiftCfgDic[id];
    }

    /// <summary>
    /// Looks up "activity_super_gift" rows by id and caches only exact id matches. A failed lookup
    /// returns null and leaves no entry behind.
    /// </summary>
    public JSCActivitySuperGiftCfg GetActivitySuperGiftCfg(int id)
    {
        if (!_jSCActivitySuperGiftCfgDic.ContainsKey(id))
        {
            JSCActivitySuperGiftCfg jSCActivitySuperGiftCfg = LoadCfg<JSCActivitySuperGiftCfg>("activity_super_gift", id);
            if (jSCActivitySuperGiftCfg != null && jSCActivitySuperGiftCfg.id == id)
            {
                _jSCActivitySuperGiftCfgDic.Add(id, jSCActivitySuperGiftCfg);
                return jSCActivitySuperGiftCfg;
            }
            return null;
        }
        return _jSCActivitySuperGiftCfgDic[id];
    }

    /// <summary>
    /// Returns the "activity_vip_gift" row for id, keeping it in _jSCActivityVipGiftCfgDic after
    /// the first load whose id matches.
    /// </summary>
    public JSCActivityVipGiftCfg GetActivityVipGiftCfg(int id)
    {
        if (!_jSCActivityVipGiftCfgDic.ContainsKey(id))
        {
            JSCActivityVipGiftCfg jSCActivityVipGiftCfg = LoadCfg<JSCActivityVipGiftCfg>("activity_vip_gift", id);
            if (jSCActivityVipGiftCfg != null && jSCActivityVipGiftCfg.id == id)
            {
                _jSCActivityVipGiftCfgDic.Add(id, jSCActivityVipGiftCfg);
                return jSCActivityVipGiftCfg;
            }
            return null;
        }
        return _jSCActivityVipGiftCfgDic[id];
    }

    /// <summary>
    /// Returns the "activity_yubi_exchange" row for id. A null result from LoadCfg gives null here
    /// and does not stop the next call from trying again.
    /// </summary>
    public JSCActivityYubiExchangeCfg GetActivityYubiExchangeCfg(int id)
    {
        if (!_jSCActivityYubiExchangeCfgDic.ContainsKey(id))
        {
            JSCActivityYubiExchangeCfg jSCActivityYubiExchangeCfg = LoadCfg<JSCActivityYubiExchangeCfg>("activity_yubi_exchange", id);
            if (jSCActivityYubiExchangeCfg != null && jSCActivityYubiExchangeCfg.id == id)
            {
                _jSCActivityYubiExchangeCfgDic.Add(id, jSCActivityYubiExchangeCfg);
                return jSCActivityYubiExchangeCfg;
            }
            return null;
        }
        return _jSCActivityYubiExchangeCfgDic[id];
    }

    /// <summary>
    /// Returns the "allpick" row for id and caches it. Id 0 or a negative id is handled like any
    /// other key: it is passed to LoadCfg unchanged.
    /// </summary>
    public JSCAllpickCfg GetAllpickCfg(int id)
    {
        if (!_jSCAllpickCfgDic.ContainsKey(id))
        {
            JSCAllpickCfg jSCAllpickCfg = LoadCfg<JSCAllpickCfg>("allpick", id);
            if (jSCAllpickCfg != null && jSCAllpickCfg.id == id)
            {
                _jSCAllpickCfgDic.Add(id, jSCAllpickCfg);
                return jSCAllpickCfg;
            }
            return null;
        }
        return _jSCAllpickCfgDic[id];
    }

    /// <summary>
    /// Returns the "all_config" row for id. The row is cached under the requested id, and only
    /// after its own id field has been confirmed equal to that id.
    /// </summary>
    public JSCAllConfigCfg GetAllConfigCfg(int id)
    {
        if (!_jSCAllConfigCfgDic.ContainsKey(id))
        {
            JSCAllConfigCfg jSCAllConfigCfg = LoadCfg<JSCAllConfigCfg>("all_config", id);
            if (jSCAllConfigCfg != null && jSCAllConfigCfg.id == id)
            {
                _jSCAllConfigCfgDic.Add(id, jSCAllConfigCfg);
                return jSCAllConfigCfg;
            }
            return null;
        }
        return _jSCAllConfigCfgDic[id];
    }

    /// <summary>
    /// Returns the "apply_gift" row for id, caching each row that passes the check so repeat calls
    /// skip LoadCfg.
    /// </summary>
    public JSCApplyGiftCfg GetApplyGiftCfg(int id)
    {
        if (!_jSCApplyGiftCfgDic.ContainsKey(id))
        {
            JSCApplyGiftCfg jSCApplyGiftCfg = LoadCfg<JSCApplyGiftCfg>("apply_gift", id);
            if (jSCApplyGiftCfg != null && jSCApplyGiftCfg.id == id)
            {
                _jSCApplyGiftCfgDic.Add(id, jSCApplyGiftCfg);
                return jSCApplyGiftCfg;
            }
            return null;
        }
        return _jSCApplyGiftCfgDic[id];
    }

    /// <summary>
    /// Returns the "archievetask" row for id. The table name is passed to LoadCfg exactly as
    /// spelled, so renaming it changes which table is requested.
    /// </summary>
    public JSCArchievetaskCfg GetArchievetaskCfg(int id)
    {
        if (!_jSCArchievetaskCfgDic.ContainsKey(id))
        {
            JSCArchievetaskCfg jSCArchievetaskCfg = LoadCfg<JSCArchievetaskCfg>("archievetask", id);
            if (jSCArchievetaskCfg != null && jSCArchievetaskCfg.id == id)
            {
                _jSCArchievetaskCfgDic.Add(id, jSCArchievetaskCfg);
                return jSCArchievetaskCfg;
            }
            return null;
        }
        return _jSCArchievetaskCfgDic[id];
    }

    /// <summary>
    /// Returns the "area" row for id. For example, if LoadCfg("area", 7) returns null, the result
    /// is null and nothing is stored for key 7.
    /// </summary>
    public JSCAreaCfg GetAreaCfg(int id)
    {
        if (!_jSCAreaCfgDic.ContainsKey(id))
        {
            JSCAreaCfg jSCAreaCfg = LoadCfg<JSCAreaCfg>("area", id);
            if (jSCAreaCfg != null && jSCAreaCfg.id == id)
            {
                _jSCAreaCfgDic.Add(id, jSCAreaCfg);
                return jSCAreaCfg;
            }
            return null;
        }
        return _jSCAreaCfgDic[id];
    }

    /// <summary>
    /// Returns the "asset_shared" row for id and stores it in _jSCAssetSharedCfgDic once its id
    /// matches.
    /// </summary>
    public JSCAssetSharedCfg GetAssetSharedCfg(int id)
    {
        if (!_jSCAssetSharedCfgDic.ContainsKey(id))
        {
            JSCAssetSharedCfg jSCAssetSharedCfg = LoadCfg<JSCAssetSharedCfg>("asset_shared", id);
            if (jSCAssetSharedCfg != null && jSCAssetSharedCfg.id == id)
            {
                _jSCAssetSharedCfgDic.Add(id, jSCAssetSharedCfg);
                return jSCAssetSharedCfg;
            }
            return null;
        }
        return _jSCAssetSharedCfgDic[id];
    }

    /// <summary>
    /// Returns the "awaken" row for id. It uses a dictionary and table name that are separate from
    /// GetAweakCfg, so rows of the two never mix.
    /// </summary>
    public JSCAwakenCfg GetAwakenCfg(int id)
    {
        if (!_jSCAwakenCfgDic.ContainsKey(id))
        {
            JSCAwakenCfg jSCAwakenCfg = LoadCfg<JSCAwakenCfg>("awaken", id);
            if (jSCAwakenCfg != null && jSCAwakenCfg.id == id)
            {
                _jSCAwakenCfgDic.Add(id, jSCAwakenCfg);
                return jSCAwakenCfg;
            }
            return null;
        }
        return _jSCAwakenCfgDic[id];
    }

    /// <summary>
    /// Returns the "aweak" row for id from _jSCAweakCfgDic, loading and caching it only when the
    /// loaded row carries the requested id.
    /// </summary>
    public JSCAweakCfg GetAweakCfg(int id)
    {
        if (!_jSCAweakCfgDic.ContainsKey(id))
        {
            JSCAweakCfg jSCAweakCfg = LoadCfg<JSCAweakCfg>("aweak", id);
            if (jSCAweakCfg != null && jSCAweakCfg.id == id)
            {
                _jSCAweakCfgDic.Add(id, jSCAweakCfg);
                return jSCAweakCfg;
            }
            return null;
        }
        return _jSCAweakCfgDic[id];
    }

    /// <summary>
    /// Returns the "barrierGate" row for id. This table name is camel-cased, unlike most of the
    /// snake_case names in this class, and it is passed to LoadCfg exactly as written.
    /// </summary>
    public JSCBarrierGateCfg GetBarrierGateCfg(int id)
    {
        if (!_jSCBarrierGateCfgDic.ContainsKey(id))
        {
            JSCBarrierGateCfg jSCBarrierGateCfg = LoadCfg<JSCBarrierGateCfg>("barrierGate", id);
            if (jSCBarrierGateCfg != null && jSCBarrierGateCfg.id == id)
            {
                _jSCBarrierGateCfgDic.Add(id, jSCBarrierGateCfg);
                return jSCBarrierGateCfg;
            }
            return null;
        }
        return _jSCBarrierGateCfgDic[id];
    }

    /// <summary>
    /// Returns the "beauty10_checktype" row for id. The name starts with a lowercase b, while
    /// "Beauty1_prop" through "Beauty7_bossposition" start with an uppercase B.
    /// </summary>
    public JSCBeauty10ChecktypeCfg GetBeauty10ChecktypeCfg(int id)
    {
        if (!_jSCBeauty10ChecktypeCfgDic.ContainsKey(id))
        {
            JSCBeauty10ChecktypeCfg jSCBeauty10ChecktypeCfg = LoadCfg<JSCBeauty10ChecktypeCfg>("beauty10_checktype", id);
            if (jSCBeauty10ChecktypeCfg != null && jSCBeauty10ChecktypeCfg.id == id)
            {
                _jSCBeauty10ChecktypeCfgDic.Add(id, jSCBeauty10ChecktypeCfg);
                return jSCBeauty10ChecktypeCfg;
            }
            return null;
        }
        return _jSCBeauty10ChecktypeCfgDic[id];
    }

    /// <summary>
    /// Returns the "Beauty1_prop" row for id, caching only a row whose id equals the request.
    /// </summary>
    public JSCBeauty1PropCfg GetBeauty1PropCfg(int id)
    {
        if (!_jSCBeauty1PropCfgDic.ContainsKey(id))
        {
            JSCBeauty1PropCfg jSCBeauty1PropCfg = LoadCfg<JSCBeauty1PropCfg>("Beauty1_prop", id);
            if (jSCBeauty1PropCfg != null && jSCBeauty1PropCfg.id == id)
            {
                _jSCBeauty1PropCfgDic.Add(id, jSCBeauty1PropCfg);
                return jSCBeauty1PropCfg;
            }
            return null;
        }
        return _jSCBeauty1PropCfgDic[id];
    }

    /// <summary>
    /// Returns the "Beauty2_lvup" row for id. A mismatched or missing row gives null, and each
    /// later call loads again.
    /// </summary>
    public JSCBeauty2LvupCfg GetBeauty2LvupCfg(int id)
    {
        if (!_jSCBeauty2LvupCfgDic.ContainsKey(id))
        {
            JSCBeauty2LvupCfg jSCBeauty2LvupCfg = LoadCfg<JSCBeauty2LvupCfg>("Beauty2_lvup", id);
            if (jSCBeauty2LvupCfg != null && jSCBeauty2LvupCfg.id == id)
            {
                _jSCBeauty2LvupCfgDic.Add(id, jSCBeauty2LvupCfg);
                return jSCBeauty2LvupCfg;
            }
            return null;
        }
        return _jSCBeauty2LvupCfgDic[id];
    }

    /// <summary>
    /// Returns the "Beauty3_job" row for id from _jSCBeauty3JobCfgDic, loading it on the first
    /// call.
    /// </summary>
    public JSCBeauty3JobCfg GetBeauty3JobCfg(int id)
    {
        if (!_jSCBeauty3JobCfgDic.ContainsKey(id))
        {
            JSCBeauty3JobCfg jSCBeauty3JobCfg = LoadCfg<JSCBeauty3JobCfg>("Beauty3_job", id);
            if (jSCBeauty3JobCfg != null && jSCBeauty3JobCfg.id == id)
            {
                _jSCBeauty3JobCfgDic.Add(id, jSCBeauty3JobCfg);
                return jSCBeauty3JobCfg;
            }
            return null;
        }
        return _jSCBeauty3JobCfgDic[id];
    }

    /// <summary>
    /// Returns the "Beauty4_reward" row for id. For example, if id 2 loads a row with id 2, that
    /// row is stored, and every later call for 2 is served from the dictionary.
    /// </summary>
    public JSCBeauty4RewardCfg GetBeauty4RewardCfg(int id)
    {
        if (!_jSCBeauty4RewardCfgDic.ContainsKey(id))
        {
            JSCBeauty4RewardCfg jSCBeauty4RewardCfg = LoadCfg<JSCBeauty4RewardCfg>("Beauty4_reward", id);
            if (jSCBeauty4RewardCfg != null && jSCBeauty4RewardCfg.id == id)
            {
                _jSCBeauty4RewardCfgDic.Add(id, jSCBeauty4RewardCfg);
                return jSCBeauty4RewardCfg;
            }
            return null;
        }
        return _jSCBeauty4RewardCfgDic[id];
    }

    /// <summary>
    /// Returns the "Beauty5_event" row for id, caching only rows that pass the null and id checks.
    /// </summary>
    public JSCBeauty5EventCfg GetBeauty5EventCfg(int id)
    {
        if (!_jSCBeauty5EventCfgDic.ContainsKey(id))
        {
            JSCBeauty5EventCfg jSCBeauty5EventCfg = LoadCfg<JSCBeauty5EventCfg>("Beauty5_event", id);
            if (jSCBeauty5EventCfg != null && jSCBeauty5EventCfg.id == id)
            {
                _jSCBeauty5EventCfgDic.Add(id, jSCBeauty5EventCfg);
                return jSCBeauty5EventCfg;
            }
            return null;
        }
        return _jSCBeauty5EventCfgDic[id];
    }

    /// <summary>
    /// Returns the "Beauty6_playerprop" row for id and keeps it in _jSCBeauty6PlayerpropCfgDic
    /// after a matching load.
    /// </summary>
    public JSCBeauty6PlayerpropCfg GetBeauty6PlayerpropCfg(int id)
    {
        if (!_jSCBeauty6PlayerpropCfgDic.ContainsKey(id))
        {
            JSCBeauty6PlayerpropCfg jSCBeauty6PlayerpropCfg = LoadCfg<JSCBeauty6PlayerpropCfg>("Beauty6_playerprop", id);
            if (jSCBeauty6PlayerpropCfg != null && jSCBeauty6PlayerpropCfg.id == id)
            {
                _jSCBeauty6PlayerpropCfgDic.Add(id, jSCBeauty6PlayerpropCfg);
                return jSCBeauty6PlayerpropCfg;
            }
            return null;
        }
        return _jSCBeauty6PlayerpropCfgDic[id];
    }

    /// <summary>
    /// Returns the "Beauty7_bossposition" row for id. Misses are not remembered, so repeated misses
    /// each reach LoadCfg.
    /// </summary>
    public JSCBeauty7BosspositionCfg GetBeauty7BosspositionCfg(int id)
    {
        if (!_jSCBeauty7BosspositionCfgDic.ContainsKey(id))
        {
            JSCBeauty7BosspositionCfg jSCBeauty7BosspositionCfg = LoadCfg<JSCBeauty7BosspositionCfg>("Beauty7_bossposition", id);
            if (jSCBeauty7BosspositionCfg != null && jSCBeauty7BosspositionCfg.id == id)
            {
                _jSCBeauty7BosspositionCfgDic.Add(id, jSCBeauty7BosspositionCfg);
                return jSCBeauty7BosspositionCfg;
            }
            return null;
        }
        return _jSCBeauty7BosspositionCfgDic[id];
    }

    /// <summary>
    /// Returns the "beauty8_starup" row for id. The lowercase table name is passed to LoadCfg as
    /// written.
    /// </summary>
    public JSCBeauty8StarupCfg GetBeauty8StarupCfg(int id)
    {
        if (!_jSCBeauty8StarupCfgDic.ContainsKey(id))
        {
            JSCBeauty8StarupCfg jSCBeauty8StarupCfg = LoadCfg<JSCBeauty8StarupCfg>("beauty8_starup", id);
            if (jSCBeauty8StarupCfg != null && jSCBeauty8StarupCfg.id == id)
            {
                _jSCBeauty8StarupCfgDic.Add(id, jSCBeauty8StarupCfg);
                return jSCBeauty8StarupCfg;
            }
            return null;
        }
        return _jSCBeauty8StarupCfgDic[id];
    }

    /// <summary>
    /// Returns the "beauty9_name" row for id, caching it once a load succeeds with a matching id.
    /// </summary>
    public JSCBeauty9NameCfg GetBeauty9NameCfg(int id)
    {
        if (!_jSCBeauty9NameCfgDic.ContainsKey(id))
        {
            JSCBeauty9NameCfg jSCBeauty9NameCfg = LoadCfg<JSCBeauty9NameCfg>("beauty9_name", id);
            if (jSCBeauty9NameCfg != null && jSCBeauty9NameCfg.id == id)
            {
                _jSCBeauty9NameCfgDic.Add(id, jSCBeauty9NameCfg);
                return jSCBeauty9NameCfg;
            }
            return null;
        }
        return _jSCBeauty9NameCfgDic[id];
    }

    /// <summary>
    /// Returns the "Boss" row for id from _jSCBossCfgDic. This dictionary is separate from the one
    /// used for "cross_boss" rows in GetCrossBossCfg.
    /// </summary>
    public JSCBossCfg GetBossCfg(int id)
    {
        if (!_jSCBossCfgDic.ContainsKey(id))
        {
            JSCBossCfg jSCBossCfg = LoadCfg<JSCBossCfg>("Boss", id);
            if (jSCBossCfg != null && jSCBossCfg.id == id)
            {
                _jSCBossCfgDic.Add(id, jSCBossCfg);
                return jSCBossCfg;
            }
            return null;
        }
        return _jSCBossCfgDic[id];
    }

    /// <summary>
    /// Returns the "BossReward" row for id. A null or an id mismatch returns null and adds nothing
    /// to the dictionary.
    /// </summary>
    public JSCBossRewardCfg GetBossRewardCfg(int id)
    {
        if (!_jSCBossRewardCfgDic.ContainsKey(id))
        {
            JSCBossRewardCfg jSCBossRewardCfg = LoadCfg<JSCBossRewardCfg>("BossReward", id);
            if (jSCBossRewardCfg != null && jSCBossRewardCfg.id == id)
            {
                _jSCBossRewardCfgDic.Add(id, jSCBossRewardCfg);
                return jSCBossRewardCfg;
            }
            return null;
        }
        return _jSCBossRewardCfgDic[id];
    }

    /// <summary>
    /// Returns the "broadcast" row for id, loading it once and then serving it from the dictionary.
    /// </summary>
    public JSCBroadcastCfg GetBroadcastCfg(int id)
    {
        if (!_jSCBroadcastCfgDic.ContainsKey(id))
        {
            JSCBroadcastCfg jSCBroadcastCfg = LoadCfg<JSCBroadcastCfg>("broadcast", id);
            if (jSCBroadcastCfg != null && jSCBroadcastCfg.id == id)
            {
                _jSCBroadcastCfgDic.Add(id, jSCBroadcastCfg);
                return jSCBroadcastCfg;
            }
            return null;
        }
        return _jSCBroadcastCfgDic[id];
    }

    /// <summary>
    /// Returns the "brow" row for id. A row whose id differs from the request is dropped rather
    /// than stored under the requested key.
    /// </summary>
    public JSCBrowCfg GetBrowCfg(int id)
    {
        if (!_jSCBrowCfgDic.ContainsKey(id))
        {
            JSCBrowCfg jSCBrowCfg = LoadCfg<JSCBrowCfg>("brow", id);
            if (jSCBrowCfg != null && jSCBrowCfg.id == id)
            {
                _jSCBrowCfgDic.Add(id, jSCBrowCfg);
                return jSCBrowCfg;
            }
            return null;
        }
        return _jSCBrowCfgDic[id];
    }

    /// <summary>
    /// Returns the "buff" row for id. For example, GetBuffCfg(5) calls LoadCfg("buff", 5) the first
    /// time and afterwards reads key 5 from _jSCBuffCfgDic.
    /// </summary>
    public JSCBuffCfg GetBuffCfg(int id)
    {
        if (!_jSCBuffCfgDic.ContainsKey(id))
        {
            JSCBuffCfg jSCBuffCfg = LoadCfg<JSCBuffCfg>("buff", id);
            if (jSCBuffCfg != null && jSCBuffCfg.id == id)
            {
                _jSCBuffCfgDic.Add(id, jSCBuffCfg);
                return jSCBuffCfg;
            }
            return null;
        }
        return _jSCBuffCfgDic[id];
    }

    /// <summary>
    /// Returns the "cameraShot" row for id. The camel-cased table name is passed to LoadCfg exactly
    /// as written.
    /// </summary>
    public JSCCameraShotCfg GetCameraShotCfg(int id)
    {
        if (!_jSCCameraShotCfgDic.ContainsKey(id))
        {
            JSCCameraShotCfg jSCCameraShotCfg = LoadCfg<JSCCameraShotCfg>("cameraShot", id);
            if (jSCCameraShotCfg != null && jSCCameraShotCfg.id == id)
            {
                _jSCCameraShotCfgDic.Add(id, jSCCameraShotCfg);
                return jSCCameraShotCfg;
            }
            return null;
        }
        return _jSCCameraShotCfgDic[id];
    }

    /// <summary>
    /// Returns the "card" row for id and caches it. Other card tables such as "card_loot" and
    /// "card_type" have their own dictionaries.
    /// </summary>
    public JSCCardCfg GetCardCfg(int id)
    {
        if (!_jSCCardCfgDic.ContainsKey(id))
        {
            JSCCardCfg jSCCardCfg = LoadCfg<JSCCardCfg>("card", id);
            if (jSCCardCfg != null && jSCCardCfg.id == id)
            {
                _jSCCardCfgDic.Add(id, jSCCardCfg);
                return jSCCardCfg;
            }
            return null;
        }
        return _jSCCardCfgDic[id];
    }

    /// <summary>
    /// Returns the "card_loot" row for id, storing it after the first matching load.
    /// </summary>
    public JSCCardLootCfg GetCardLootCfg(int id)
    {
        if (!_jSCCardLootCfgDic.ContainsKey(id))
        {
            JSCCardLootCfg jSCCardLootCfg = LoadCfg<JSCCardLootCfg>("card_loot", id);
            if (jSCCardLootCfg != null && jSCCardLootCfg.id == id)
            {
                _jSCCardLootCfgDic.Add(id, jSCCardLootCfg);
                return jSCCardLootCfg;
            }
            return null;
        }
        return _jSCCardLootCfgDic[id];
    }

    /// <summary>
    /// Returns the "card_lvup" row for id. A failed lookup yields null on every call until LoadCfg
    /// returns a matching row.
    /// </summary>
    public JSCCardLvupCfg GetCardLvupCfg(int id)
    {
        if (!_jSCCardLvupCfgDic.ContainsKey(id))
        {
            JSCCardLvupCfg jSCCardLvupCfg = LoadCfg<JSCCardLvupCfg>("card_lvup", id);
            if (jSCCardLvupCfg != null && jSCCardLvupCfg.id == id)
            {
                _jSCCardLvupCfgDic.Add(id, jSCCardLvupCfg);
                return jSCCardLvupCfg;
            }
            return null;
        }
        return _jSCCardLvupCfgDic[id];
    }

    /// <summary>
    /// Returns the "card_team" row for id from _jSCCardTeamCfgDic, loading it when it is absent.
    /// </summary>
    public JSCCardTeamCfg GetCardTeamCfg(int id)
    {
        if (!_jSCCardTeamCfgDic.ContainsKey(id))
        {
            JSCCardTeamCfg jSCCardTeamCfg = LoadCfg<JSCCardTeamCfg>("card_team", id);
            if (jSCCardTeamCfg != null && jSCCardTeamCfg.id == id)
            {
                _jSCCardTeamCfgDic.Add(id, jSCCardTeamCfg);
                return jSCCardTeamCfg;
            }
            return null;
        }
        return _jSCCardTeamCfgDic[id];
    }

    /// <summary>
    /// Returns the "card_type" row for id, caching only a row whose own id matches.
    /// </summary>
    public JSCCardTypeCfg GetCardTypeCfg(int id)
    {
        if (!_jSCCardTypeCfgDic.ContainsKey(id))
        {
            JSCCardTypeCfg jSCCardTypeCfg = LoadCfg<JSCCardTypeCfg>("card_type", id);
            if (jSCCardTypeCfg != null && jSCCardTypeCfg.id == id)
            {
                _jSCCardTypeCfgDic.Add(id, jSCCardTypeCfg);
                return jSCCardTypeCfg;
            }
            return null;
        }
        return _jSCCardTypeCfgDic[id];
    }

    /// <summary>
    /// Returns the "Carnival" row for id. For example, a first call for id 1 that gets back null
    /// returns null, and the next call for 1 asks LoadCfg again.
    /// </summary>
    public JSCCarnivalCfg GetCarnivalCfg(int id)
    {
        if (!_jSCCarnivalCfgDic.ContainsKey(id))
        {
            JSCCarnivalCfg jSCCarnivalCfg = LoadCfg<JSCCarnivalCfg>("Carnival", id);
            if (jSCCarnivalCfg != null && jSCCarnivalCfg.id == id)
            {
                _jSCCarnivalCfgDic.Add(id, jSCCarnivalCfg);
                return jSCCarnivalCfg;
            }
            return null;
        }
        return _jSCCarnivalCfgDic[id];
    }

    /// <summary>
    /// Returns the "CarnivalAllReward" row for id and keeps it in its own dictionary after a
    /// matching load.
    /// </summary>
    public JSCCarnivalAllRewardCfg GetCarnivalAllRewardCfg(int id)
    {
        if (!_jSCCarnivalAllRewardCfgDic.ContainsKey(id))
        {
            JSCCarnivalAllRewardCfg jSCCarnivalAllRewardCfg = LoadCfg<JSCCarnivalAllRewardCfg>("CarnivalAllReward", id);
            if (jSCCarnivalAllRewardCfg != null && jSCCarnivalAllRewardCfg.id == id)
            {
                _jSCCarnivalAllRewardCfgDic.Add(id, jSCCarnivalAllRewardCfg);
                return jSCCarnivalAllRewardCfg;
            }
            return null;
        }
        return _jSCCarnivalAllRewardCfgDic[id];
    }

    /// <summary>
    /// Returns the "CarnivalGoods" row for id, with the same null and id checks as the other
    /// lookups here.
    /// </summary>
    public JSCCarnivalGoodsCfg GetCarnivalGoodsCfg(int id)
    {
        if (!_jSCCarnivalGoodsCfgDic.ContainsKey(id))
        {
            JSCCarnivalGoodsCfg jSCCarnivalGoodsCfg = LoadCfg<JSCCarnivalGoodsCfg>("CarnivalGoods", id);
            if (jSCCarnivalGoodsCfg != null && jSCCarnivalGoodsCfg.id == id)
            {
                _jSCCarnivalGoodsCfgDic.Add(id, jSCCarnivalGoodsCfg);
                return jSCCarnivalGoodsCfg;
            }
            return null;
        }
        return _jSCCarnivalGoodsCfgDic[id];
    }

    /// <summary>
    /// Returns the "ChannelConfig" row for id. It is cached by id like every other table in this
    /// class.
    /// </summary>
    public JSCChannelConfigCfg GetChannelConfigCfg(int id)
    {
        if (!_jSCChannelConfigCfgDic.ContainsKey(id))
        {
            JSCChannelConfigCfg jSCChannelConfigCfg = LoadCfg<JSCChannelConfigCfg>("ChannelConfig", id);
            if (jSCChannelConfigCfg != null && jSCChannelConfigCfg.id == id)
            {
                _jSCChannelConfigCfgDic.Add(id, jSCChannelConfigCfg);
                return jSCChannelConfigCfg;
            }
            return null;
        }
        return _jSCChannelConfigCfgDic[id];
    }

    /// <summary>
    /// Returns the "chapter" row for id, loading it on the first call and reading it from
    /// _jSCChapterCfgDic afterwards.
    /// </summary>
    public JSCChapterCfg GetChapterCfg(int id)
    {
        if (!_jSCChapterCfgDic.ContainsKey(id))
        {
            JSCChapterCfg jSCChapterCfg = LoadCfg<JSCChapterCfg>("chapter", id);
            if (jSCChapterCfg != null && jSCChapterCfg.id == id)
            {
                _jSCChapterCfgDic.Add(id, jSCChapterCfg);
                return jSCChapterCfg;
            }
            return null;
        }
        return _jSCChapterCfgDic[id];
    }

    /// <summary>
    /// Returns the "chapter_reward" row for id. Rows that are missing or mismatched are not stored.
    /// </summary>
    public JSCChapterRewardCfg GetChapterRewardCfg(int id)
    {
        if (!_jSCChapterRewardCfgDic.ContainsKey(id))
        {
            JSCChapterRewardCfg jSCChapterRewardCfg = LoadCfg<JSCChapterRewardCfg>("chapter_reward", id);
            if (jSCChapterRewardCfg != null && jSCChapterRewardCfg.id == id)
            {
                _jSCChapterRewardCfgDic.Add(id, jSCChapterRewardCfg);
                return jSCChapterRewardCfg;
            }
            return null;
        }
        return _jSCChapterRewardCfgDic[id];
    }

    /// <summary>
    /// Returns the "character_growth" row for id and caches it once its id is confirmed.
    /// </summary>
    public JSCCharacterGrowthCfg GetCharacterGrowthCfg(int id)
    {
        if (!_jSCCharacterGrowthCfgDic.ContainsKey(id))
        {
            JSCCharacterGrowthCfg jSCCharacterGrowthCfg = LoadCfg<JSCCharacterGrowthCfg>("character_growth", id);
            if (jSCCharacterGrowthCfg != null && jSCCharacterGrowthCfg.id == id)
            {
                _jSCCharacterGrowthCfgDic.Add(id, jSCCharacterGrowthCfg);
                return jSCCharacterGrowthCfg;
            }
            return null;
        }
        return _jSCCharacterGrowthCfgDic[id];
    }

    /// <summary>
    /// Returns the "chat" row for id, keeping it in _jSCChatCfgDic after the first matching load.
    /// </summary>
    public JSCChatCfg GetChatCfg(int id)
    {
        if (!_jSCChatCfgDic.ContainsKey(id))
        {
            JSCChatCfg jSCChatCfg = LoadCfg<JSCChatCfg>("chat", id);
            if (jSCChatCfg != null && jSCChatCfg.id == id)
            {
                _jSCChatCfgDic.Add(id, jSCChatCfg);
                return jSCChatCfg;
            }
            return null;
        }
        return _jSCChatCfgDic[id];
    }

    /// <summary>
    /// Returns the "chat_share" row for id. A null from LoadCfg becomes this method's null return.
    /// </summary>
    public JSCChatShareCfg GetChatShareCfg(int id)
    {
        if (!_jSCChatShareCfgDic.ContainsKey(id))
        {
            JSCChatShareCfg jSCChatShareCfg = LoadCfg<JSCChatShareCfg>("chat_share", id);
            if (jSCChatShareCfg != null && jSCChatShareCfg.id == id)
            {
                _jSCChatShareCfgDic.Add(id, jSCChatShareCfg);
                return jSCChatShareCfg;
            }
            return null;
        }
        return _jSCChatShareCfgDic[id];
    }

    /// <summary>
    /// Returns the "checkpoint" row for id. It uses a different dictionary and table name from
    /// GetCheckpointAimBoxCfg.
    /// </summary>
    public JSCCheckpointCfg GetCheckpointCfg(int id)
    {
        if (!_jSCCheckpointCfgDic.ContainsKey(id))
        {
            JSCCheckpointCfg jSCCheckpointCfg = LoadCfg<JSCCheckpointCfg>("checkpoint", id);
            if (jSCCheckpointCfg != null && jSCCheckpointCfg.id == id)
            {
                _jSCCheckpointCfgDic.Add(id, jSCCheckpointCfg);
                return jSCCheckpointCfg;
            }
            return null;
        }
        return _jSCCheckpointCfgDic[id];
    }

    /// <summary>
    /// Returns the "CheckpointAimBox" row for id, caching only exact id matches.
    /// </summary>
    public JSCCheckpointAimBoxCfg GetCheckpointAimBoxCfg(int id)
    {
        if (!_jSCCheckpointAimBoxCfgDic.ContainsKey(id))
        {
            JSCCheckpointAimBoxCfg jSCCheckpointAimBoxCfg = LoadCfg<JSCCheckpointAimBoxCfg>("CheckpointAimBox", id);
            if (jSCCheckpointAimBoxCfg != null && jSCCheckpointAimBoxCfg.id == id)
            {
                _jSCCheckpointAimBoxCfgDic.Add(id, jSCCheckpointAimBoxCfg);
                return jSCCheckpointAimBoxCfg;
            }
            return null;
        }
        return _jSCCheckpointAimBoxCfgDic[id];
    }

    /// <summary>
    /// Returns the "City" row for id from _jSCCityCfgDic, loading it when it is absent.
    /// </summary>
    public JSCCityCfg GetCityCfg(int id)
    {
        if (!_jSCCityCfgDic.ContainsKey(id))
        {
            JSCCityCfg jSCCityCfg = LoadCfg<JSCCityCfg>("City", id);
            if (jSCCityCfg != null && jSCCityCfg.id == id)
            {
                _jSCCityCfgDic.Add(id, jSCCityCfg);
                return jSCCityCfg;
            }
            return null;
        }
        return _jSCCityCfgDic[id];
    }

    /// <summary>
    /// Returns the "CityBuff" row for id. The id check keeps a wrong row from being stored under
    /// the requested key.
    /// </summary>
    public JSCCityBuffCfg GetCityBuffCfg(int id)
    {
        if (!_jSCCityBuffCfgDic.ContainsKey(id))
        {
            JSCCityBuffCfg jSCCityBuffCfg = LoadCfg<JSCCityBuffCfg>("CityBuff", id);
            if (jSCCityBuffCfg != null && jSCCityBuffCfg.id == id)
            {
                _jSCCityBuffCfgDic.Add(id, jSCCityBuffCfg);
                return jSCCityBuffCfg;
            }
            return null;
        }
        return _jSCCityBuffCfgDic[id];
    }

    /// <summary>
    /// Returns the "CityRewards" row for id and caches it after a successful, matching load.
    /// </summary>
    public JSCCityRewardsCfg GetCityRewardsCfg(int id)
    {
        if (!_jSCCityRewardsCfgDic.ContainsKey(id))
        {
            JSCCityRewardsCfg jSCCityRewardsCfg = LoadCfg<JSCCityRewardsCfg>("CityRewards", id);
            if (jSCCityRewardsCfg != null && jSCCityRewardsCfg.id == id)
            {
                _jSCCityRewardsCfgDic.Add(id, jSCCityRewardsCfg);
                return jSCCityRewardsCfg;
            }
            return null;
        }
        return _jSCCityRewardsCfgDic[id];
    }

    /// <summary>
    /// Returns the "Contest" row for id. For example, id 12 is loaded once with LoadCfg("Contest",
    /// 12) and then served from the dictionary.
    /// </summary>
    public JSCContestCfg GetContestCfg(int id)
    {
        if (!_jSCContestCfgDic.ContainsKey(id))
        {
            JSCContestCfg jSCContestCfg = LoadCfg<JSCContestCfg>("Contest", id);
            if (jSCContestCfg != null && jSCContestCfg.id == id)
            {
                _jSCContestCfgDic.Add(id, jSCContestCfg);
                return jSCContestCfg;
            }
            return null;
        }
        return _jSCContestCfgDic[id];
    }

    /// <summary>
    /// Returns the "ContestRobot" row for id, with misses returning null and staying uncached.
    /// </summary>
    public JSCContestRobotCfg GetContestRobotCfg(int id)
    {
        if (!_jSCContestRobotCfgDic.ContainsKey(id))
        {
            JSCContestRobotCfg jSCContestRobotCfg = LoadCfg<JSCContestRobotCfg>("ContestRobot", id);
            if (jSCContestRobotCfg != null && jSCContestRobotCfg.id == id)
            {
                _jSCContestRobotCfgDic.Add(id, jSCContestRobotCfg);
                return jSCContestRobotCfg;
            }
            return null;
        }
        return _jSCContestRobotCfgDic[id];
    }

    /// <summary>
    /// Returns the "crossdig_bonus" row for id and stores it in _jSCCrossdigBonusCfgDic once
    /// accepted.
    /// </summary>
    public JSCCrossdigBonusCfg GetCrossdigBonusCfg(int id)
    {
        if (!_jSCCrossdigBonusCfgDic.ContainsKey(id))
        {
            JSCCrossdigBonusCfg jSCCrossdigBonusCfg = LoadCfg<JSCCrossdigBonusCfg>("crossdig_bonus", id);
            if (jSCCrossdigBonusCfg != null && jSCCrossdigBonusCfg.id == id)
            {
                _jSCCrossdigBonusCfgDic.Add(id, jSCCrossdigBonusCfg);
                return jSCCrossdigBonusCfg;
            }
            return null;
        }
        return _jSCCrossdigBonusCfgDic[id];
    }

    /// <summary>
    /// Returns the "crossdig_guwu" row for id, loading it only when the dictionary lacks the key.
    /// </summary>
    public JSCCrossdigGuwuCfg GetCrossdigGuwuCfg(int id)
    {
        if (!_jSCCrossdigGuwuCfgDic.ContainsKey(id))
        {
            JSCCrossdigGuwuCfg jSCCrossdigGuwuCfg = LoadCfg<JSCCrossdigGuwuCfg>("crossdig_guwu", id);
            if (jSCCrossdigGuwuCfg != null && jSCCrossdigGuwuCfg.id == id)
            {
                _jSCCrossdigGuwuCfgDic.Add(id, jSCCrossdigGuwuCfg);
                return jSCCrossdigGuwuCfg;
            }
            return null;
        }
        return _jSCCrossdigGuwuCfgDic[id];
    }

    /// <summary>
    /// Returns the "crossdig_kuangqu" row for id. Its dictionary is separate from the one used for
    /// "crossdig_kuangqudes".
    /// </summary>
    public JSCCrossdigKuangquCfg GetCrossdigKuangquCfg(int id)
    {
        if (!_jSCCrossdigKuangquCfgDic.ContainsKey(id))
        {
            JSCCrossdigKuangquCfg jSCCrossdigKuangquCfg = LoadCfg<JSCCrossdigKuangquCfg>("crossdig_kuangqu", id);
            if (jSCCrossdigKuangquCfg != null && jSCCrossdigKuangquCfg.id == id)
            {
                _jSCCrossdigKuangquCfgDic.Add(id, jSCCrossdigKuangquCfg);
                return jSCCrossdigKuangquCfg;
            }
            return null;
        }
        return _jSCCrossdigKuangquCfgDic[id];
    }

    /// <summary>
    /// Returns the "crossdig_kuangqudes" row for id, caching only a row whose id matches.
    /// </summary>
    public JSCCrossdigKuangqudesCfg GetCrossdigKuangqudesCfg(int id)
    {
        if (!_jSCCrossdigKuangqudesCfgDic.ContainsKey(id))
        {
            JSCCrossdigKuangqudesCfg jSCCrossdigKuangqudesCfg = LoadCfg<JSCCrossdigKuangqudesCfg>("crossdig_kuangqudes", id);
            if (jSCCrossdigKuangqudesCfg != null && jSCCrossdigKuangqudesCfg.id == id)
            {
                _jSCCrossdigKuangqudesCfgDic.Add(id, jSCCrossdigKuangqudesCfg);
                return jSCCrossdigKuangqudesCfg;
            }
            return null;
        }
        return _jSCCrossdigKuangqudesCfgDic[id];
    }

    /// <summary>
    /// Returns the "crossdig_mineral" row for id. A missing row gives null and is looked up again
    /// on the next call.
    /// </summary>
    public JSCCrossdigMineralCfg GetCrossdigMineralCfg(int id)
    {
        if (!_jSCCrossdigMineralCfgDic.ContainsKey(id))
        {
            JSCCrossdigMineralCfg jSCCrossdigMineralCfg = LoadCfg<JSCCrossdigMineralCfg>("crossdig_mineral", id);
            if (jSCCrossdigMineralCfg != null && jSCCrossdigMineralCfg.id == id)
            {
                _jSCCrossdigMineralCfgDic.Add(id, jSCCrossdigMineralCfg);
                return jSCCrossdigMineralCfg;
            }
            return null;
        }
        return _jSCCrossdigMineralCfgDic[id];
    }

    /// <summary>
    /// Returns the "crossdig_mineraldes" row for id from its own dictionary, loading it on demand.
    /// </summary>
    public JSCCrossdigMineraldesCfg GetCrossdigMineraldesCfg(int id)
    {
        if (!_jSCCrossdigMineraldesCfgDic.ContainsKey(id))
        {
            JSCCrossdigMineraldesCfg jSCCrossdigMineraldesCfg = LoadCfg<JSCCrossdigMineraldesCfg>("crossdig_mineraldes", id);
            if (jSCCrossdigMineraldesCfg != null && jSCCrossdigMineraldesCfg.id == id)
            {
                _jSCCrossdigMineraldesCfgDic.Add(id, jSCCrossdigMineraldesCfg);
                return jSCCrossdigMineraldesCfg;
            }
            return null;
        }
        return _jSCCrossdigMineraldesCfgDic[id];
    }

    /// <summary>
    /// Returns the "CrossPvpRevard" row for id. The table name is passed as spelled, and it differs
    /// from the lowercase "crosspvp_bonus" and "crosspvp_rank" names.
    /// </summary>
    public JSCCrossPvpRevardCfg GetCrossPvpRevardCfg(int id)
    {
        if (!_jSCCrossPvpRevardCfgDic.ContainsKey(id))
        {
            JSCCrossPvpRevardCfg jSCCrossPvpRevardCfg = LoadCfg<JSCCrossPvpRevardCfg>("CrossPvpRevard", id);
            if (jSCCrossPvpRevardCfg != null && jSCCrossPvpRevardCfg.id == id)
            {
                _jSCCrossPvpRevardCfgDic.Add(id, jSCCrossPvpRevardCfg);
                return jSCCrossPvpRevardCfg;
            }
            return null;
        }
        return _jSCCrossPvpRevardCfgDic[id];
    }

    /// <summary>
    /// Returns the "crosspvp_bonus" row for id and caches it after the id check passes.
    /// </summary>
    public JSCCrosspvpBonusCfg GetCrosspvpBonusCfg(int id)
    {
        if (!_jSCCrosspvpBonusCfgDic.ContainsKey(id))
        {
            JSCCrosspvpBonusCfg jSCCrosspvpBonusCfg = LoadCfg<JSCCrosspvpBonusCfg>("crosspvp_bonus", id);
            if (jSCCrosspvpBonusCfg != null && jSCCrosspvpBonusCfg.id == id)
            {
                _jSCCrosspvpBonusCfgDic.Add(id, jSCCrosspvpBonusCfg);
                return jSCCrosspvpBonusCfg;
            }
            return null;
        }
        return _jSCCrosspvpBonusCfgDic[id];
    }

    /// <summary>
    /// Returns the "crosspvp_rank" row for id. For example, if LoadCfg returns a row with id 3 for
    /// a request of 30, the method returns null.
    /// </summary>
    public JSCCrosspvpRankCfg GetCrosspvpRankCfg(int id)
    {
        if (!_jSCCrosspvpRankCfgDic.ContainsKey(id))
        {
            JSCCrosspvpRankCfg jSCCrosspvpRankCfg = LoadCfg<JSCCrosspvpRankCfg>("crosspvp_rank", id);
            if (jSCCrosspvpRankCfg != null && jSCCrosspvpRankCfg.id == id)
            {
                _jSCCrosspvpRankCfgDic.Add(id, jSCCrosspvpRankCfg);
                return jSCCrosspvpRankCfg;
            }
            return null;
        }
        return _jSCCrosspvpRankCfgDic[id];
    }

    /// <summary>
    /// Returns the "cross_boss" row for id from _jSCCrossBossCfgDic, loading and storing it on the
    /// first matching call.
    /// </summary>
    public JSCCrossBossCfg GetCrossBossCfg(int id)
    {
        if (!_jSCCrossBossCfgDic.ContainsKey(id))
        {
            JSCCrossBossCfg jSCCrossBossCfg = LoadCfg<JSCCrossBossCfg>("cross_boss", id);
            if (jSCCrossBossCfg != null && jSCCrossBossCfg.id == id)
            {
                _jSCCrossBossCfgDic.Add(id, jSCCrossBossCfg);
                return jSCCrossBossCfg;
            }
            return null;
        }
        return _jSCCrossBossCfgDic[id];
    }

    /// <summary>
    /// Returns the "cross_boss_bossid" row for id, caching only rows that exist and carry the
    /// requested id.
    /// </summary>
    public JSCCrossBossBossidCfg GetCrossBossBossidCfg(int id)
    {
        if (!_jSCCrossBossBossidCfgDic.ContainsKey(id))
        {
            JSCCrossBossBossidCfg jSCCrossBossBossidCfg = LoadCfg<JSCCrossBossBossidCfg>("cross_boss_bossid", id);
            if (jSCCrossBossBossidCfg != null && jSCCrossBossBossidCfg.id == id)
            {
                _jSCCrossBossBossidCfgDic.Add(id, jSCCrossBossBossidCfg);
                return jSCCrossBossBossidCfg;
            }
            return null;
        }
        return _jSCCrossBossBossidCfgDic[id];
    }

    /// <summary>
    /// Returns the "cross_boss_deadtime" row for id. Each miss reaches LoadCfg again, because
    /// failed results are never stored.
    /// </summary>
    public JSCCrossBossDeadtimeCfg GetCrossBossDeadtimeCfg(int id)
    {
        if (!_jSCCrossBossDeadtimeCfgDic.ContainsKey(id))
        {
            JSCCrossBossDeadtimeCfg jSCCrossBossDeadtimeCfg = LoadCfg<JSCCrossBossDeadtimeCfg>("cross_boss_deadtime", id);
            if (jSCCrossBossDeadtimeCfg != null && jSCCrossBossDeadtimeCfg.id == id)
            {
                _jSCCrossBossDeadtimeCfgDic.Add(id, jSCCrossBossDeadtimeCfg);
                return jSCCrossBossDeadtimeCfg;
            }
            return null;
        }
        return _jSCCrossBossDeadtimeCfgDic[id];
    }

    /// <summary>
    /// Returns the "cross_boss_drop" row for id. It uses a separate dictionary from
    /// "cross_boss_drop_box", so equal ids in the two tables do not collide.
    /// </summary>
    public JSCCrossBossDropCfg GetCrossBossDropCfg(int id)
    {
        if (!_jSCCrossBossDropCfgDic.ContainsKey(id))
        {
            JSCCrossBossDropCfg jSCCrossBossDropCfg = LoadCfg<JSCCrossBossDropCfg>("cross_boss_drop", id);
            if (jSCCrossBossDropCfg != null && jSCCrossBossDropCfg.id == id)
            {
                _jSCCrossBossDropCfgDic.Add(id, jSCCrossBossDropCfg);
                return jSCCrossBossDropCfg;
            }
            return null;
        }
        return _jSCCrossBossDropCfgDic[id];
    }

    /// <summary>
    /// Returns the "cross_boss_drop_box" row for id, loading it once and serving later calls from
    /// _jSCCrossBossDropBoxCfgDic.
    /// </summary>
    public JSCCrossBossDropBoxCfg GetCrossBossDropBoxCfg(int id)
    {
        if (!_jSCCrossBossDropBoxCfgDic.ContainsKey(id))
        {
            JSCCrossBossDropBoxCfg jSCCrossBossDropBoxCfg = LoadCfg<JSCCrossBossDropBoxCfg>("cross_boss_drop_box", id);
            if (jSCCrossBossDropBoxCfg != null && jSCCrossBossDropBoxCfg.id == id)
            {
                _jSCCrossBossDropBoxCfgDic.Add(id, jSCCrossBossDropBoxCfg);
                return jSCCrossBossDropBoxCfg;
            }
            return null;
        }
        return _jSCCrossBossDropBoxCfgDic[id];
    }
}
