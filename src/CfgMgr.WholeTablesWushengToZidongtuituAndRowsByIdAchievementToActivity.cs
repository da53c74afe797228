/*
 * Caches rows of named configuration tables read through JsDBMgr, using two access styles. The
 * getters above the 独立表 marker return a whole table. Each compares its dictionary's Count with
 * JsDBMgr.GetCount for the table name, calls LoadTab to fill that dictionary when it holds fewer
 * rows, and then returns that same dictionary. The getters below the marker fetch one row by id.
 * On a cache miss they call LoadCfg, keep the row only when it is non-null and its id matches the
 * request, and otherwise return null without caching anything. Each getter uses its own dictionary
 * field and table-name string, and none of them has to be called before another.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class CfgMgr
{
    //----------------------- 通用表 ---------------------
    public Dictionary<int, JSCWushengTreasureRewardCfg> GetWushengTreasureRewardCfgDic()
    {

        // The test compares counts rather than checking for an empty dictionary, so a partly
        // filled dictionary is topped up. With 0 rows cached and GetCount returning 8, LoadTab
        // runs; once 8 are cached, later calls skip it. GetCount is still queried on every call,
        // even when the cache is full.
        if (_jSCWushengTreasureRewardCfgDic.Count < JsDBMgr.GetCount("wusheng_treasure_reward"))
        {
            // LoadTab is given the cached dictionary itself, and the field is never reassigned
            // here. Whatever it adds lands in the same instance that earlier callers already hold.
            LoadTab<JSCWushengTreasureRewardCfg>("wusheng_treasure_reward", _jSCWushengTreasureRewardCfgDic);
        }
        // The result is the cache field itself, not a copy. Adding or removing entries through it
        // changes what every later call sees and also shifts the count comparison above.
        return _jSCWushengTreasureRewardCfgDic;
    }
    public Dictionary<int, JSCYushiheziCfg> GetYushiheziCfgDic()
    {

        // If GetCount("yushihezi") returns 0, the test 0 < 0 is false. LoadTab is skipped and the
        // empty dictionary is returned as is.
        if (_jSCYushiheziCfgDic.Count < JsDBMgr.GetCount("yushihezi"))
        {
            // The generic argument must match the dictionary's value type, JSCYushiheziCfg, or the
            // call will not compile.
            LoadTab<JSCYushiheziCfg>("yushihezi", _jSCYushiheziCfgDic);
        }
        return _jSCYushiheziCfgDic;
    }
    public Dictionary<int, JSCZCActionPriceCfg> GetZCActionPriceCfgDic()
    {

        // The table name keeps its mixed case, "ZC_action_price". GetCount and LoadTab receive the
        // same string, so a rename must change both together.
        if (_jSCZCActionPriceCfgDic.Count < JsDBMgr.GetCount("ZC_action_price"))
        {
            // The load runs only on this branch; a second call after a full load goes straight to
            // the return.
            LoadTab<JSCZCActionPriceCfg>("ZC_action_price", _jSCZCActionPriceCfgDic);
        }
        return _jSCZCActionPriceCfgDic;
    }
    public Dictionary<int, JSCZCActionSpeedCfg> GetZCActionSpeedCfgDic()
    {

        // A load is triggered only when Count is strictly below the table count. A dictionary
        // holding as many entries as GetCount reports, or more, is returned without reloading.
        if (_jSCZCActionSpeedCfgDic.Count < JsDBMgr.GetCount("ZC_action_speed"))
        {
            LoadTab<JSCZCActionSpeedCfg>("ZC_action_speed", _jSCZCActionSpeedCfgDic);
        }
        return _jSCZCActionSpeedCfgDic;
    }
    public Dictionary<int, JSCZCExploreNeedCfg> GetZCExploreNeedCfgDic()
    {

        // Each call costs one GetCount query even when the table is fully cached. Keeping the
        // returned reference avoids repeating that query, and the reference stays current because
        // the field is never replaced.
        if (_jSCZCExploreNeedCfgDic.Count < JsDBMgr.GetCount("ZC_explore_need"))
        {
            LoadTab<JSCZCExploreNeedCfg>("ZC_explore_need", _jSCZCExploreNeedCfgDic);
        }
        return _jSCZCExploreNeedCfgDic;
    }
    public Dictionary<int, JSCZCExploreTypeCfg> GetZCExploreTypeCfgDic()
    {

        // Worked case for ZC_explore_type: with 3 rows cached and GetCount reporting 5, the test 3
        // < 5 holds, so LoadTab runs again on the partly filled dictionary.
        if (_jSCZCExploreTypeCfgDic.Count < JsDBMgr.GetCount("ZC_explore_type"))
        {
            LoadTab<JSCZCExploreTypeCfg>("ZC_explore_type", _jSCZCExploreTypeCfgDic);
        }
        return _jSCZCExploreTypeCfgDic;
    }
    public Dictionary<int, JSCZCExploreUnlockCfg> GetZCExploreUnlockCfgDic()
    {

        // If the dictionary still holds fewer rows than GetCount after LoadTab, the condition
        // stays true and the next call runs LoadTab again. A load is re-attempted rather than
        // remembered as done.
        if (_jSCZCExploreUnlockCfgDic.Count < JsDBMgr.GetCount("ZC_explore_unlock"))
        {
            // The same dictionary serves as both the load target and the later return value, so no
            // intermediate collection exists.
            LoadTab<JSCZCExploreUnlockCfg>("ZC_explore_unlock", _jSCZCExploreUnlockCfgDic);
        }
        return _jSCZCExploreUnlockCfgDic;
    }
    public Dictionary<int, JSCZCLayerNameCfg> GetZCLayerNameCfgDic()
    {

        // The name table is keyed by int like every other table here; lookups into the returned
        // dictionary use that integer key.
        if (_jSCZCLayerNameCfgDic.Count < JsDBMgr.GetCount("ZC_layer_name"))
        {
            LoadTab<JSCZCLayerNameCfg>("ZC_layer_name", _jSCZCLayerNameCfgDic);
        }
        return _jSCZCLayerNameCfgDic;
    }
    public Dictionary<int, JSCZCLayerValueCfg> GetZCLayerValueCfgDic()
    {

        // The count source, JsDBMgr, is static, so this check works without any instance set-up
        // beyond the dictionary field itself.
        if (_jSCZCLayerValueCfgDic.Count < JsDBMgr.GetCount("ZC_layer_value"))
        {
            LoadTab<JSCZCLayerValueCfg>("ZC_layer_value", _jSCZCLayerValueCfgDic);
        }
        return _jSCZCLayerValueCfgDic;
    }
    public Dictionary<int, JSCZCLoyalGiftCfg> GetZCLoyalGiftCfgDic()
    {

        // Worked case: GetCount("ZC_loyal_gift") returns 4 and the cache holds 4, so 4 < 4 is
        // false and no load occurs.
        if (_jSCZCLoyalGiftCfgDic.Count < JsDBMgr.GetCount("ZC_loyal_gift"))
        {
            LoadTab<JSCZCLoyalGiftCfg>("ZC_loyal_gift", _jSCZCLoyalGiftCfgDic);
        }
        return _jSCZCLoyalGiftCfgDic;
    }
    public Dictionary<int, JSCZCLoyalLevelCfg> GetZCLoyalLevelCfgDic()
    {

        // The level table follows the same top-up rule; only the string and the dictionary differ
        // from its neighbours.
        if (_jSCZCLoyalLevelCfgDic.Count < JsDBMgr.GetCount("ZC_loyal_level"))
        {
            LoadTab<JSCZCLoyalLevelCfg>("ZC_loyal_level", _jSCZCLoyalLevelCfgDic);
        }
        return _jSCZCLoyalLevelCfgDic;
    }
    public Dictionary<int, JSCZCMonsterLvCfg> GetZCMonsterLvCfgDic()
    {

        // Count is a cheap property read on the dictionary; the cost of this check lies in the
        // GetCount call.
        if (_jSCZCMonsterLvCfgDic.Count < JsDBMgr.GetCount("ZC_monster_lv"))
        {
            LoadTab<JSCZCMonsterLvCfg>("ZC_monster_lv", _jSCZCMonsterLvCfgDic);
        }
        return _jSCZCMonsterLvCfgDic;
    }
    public Dictionary<int, JSCZCPowerLevelCfg> GetZCPowerLevelCfgDic()
    {

        // A caller that receives this dictionary before any row is loaded still gets a non-null,
        // possibly empty, instance.
        if (_jSCZCPowerLevelCfgDic.Count < JsDBMgr.GetCount("ZC_power_level"))
        {
            LoadTab<JSCZCPowerLevelCfg>("ZC_power_level", _jSCZCPowerLevelCfgDic);
        }
        return _jSCZCPowerLevelCfgDic;
    }
    public Dictionary<int, JSCZCSoulBaseCfg> GetZCSoulBaseCfgDic()
    {

        // The ZC_soul_* getters from here on are independent of one another. Calling one does not
        // fill any other soul table.
        if (_jSCZCSoulBaseCfgDic.Count < JsDBMgr.GetCount("ZC_soul_base"))
        {
            LoadTab<JSCZCSoulBaseCfg>("ZC_soul_base", _jSCZCSoulBaseCfgDic);
        }
        return _jSCZCSoulBaseCfgDic;
    }
    public Dictionary<int, JSCZCSoulQualityCfg> GetZCSoulQualityCfgDic()
    {

        // Comparing against GetCount ties the cache to the row count reported for
        // "ZC_soul_quality" at the moment of each call.
        if (_jSCZCSoulQualityCfgDic.Count < JsDBMgr.GetCount("ZC_soul_quality"))
        {
            LoadTab<JSCZCSoulQualityCfg>("ZC_soul_quality", _jSCZCSoulQualityCfgDic);
        }
        return _jSCZCSoulQualityCfgDic;
    }
    public Dictionary<int, JSCZCSoulStarCfg> GetZCSoulStarCfgDic()
    {

        // Worked case: the first call sees Count 0, and if GetCount reports 20 it loads. Every
        // call after the dictionary reaches 20 simply returns it.
        if (_jSCZCSoulStarCfgDic.Count < JsDBMgr.GetCount("ZC_soul_star"))
        {
            LoadTab<JSCZCSoulStarCfg>("ZC_soul_star", _jSCZCSoulStarCfgDic);
        }
        return _jSCZCSoulStarCfgDic;
    }
    public Dictionary<int, JSCZCSoulStrengthenCfg> GetZCSoulStrengthenCfgDic()
    {

        // Reading Count and then loading are separate steps with no lock between them.
        if (_jSCZCSoulStrengthenCfgDic.Count < JsDBMgr.GetCount("ZC_soul_strengthen"))
        {
            LoadTab<JSCZCSoulStrengthenCfg>("ZC_soul_strengthen", _jSCZCSoulStrengthenCfgDic);
        }
        return _jSCZCSoulStrengthenCfgDic;
    }
    public Dictionary<int, JSCZCSoulTypeCfg> GetZCSoulTypeCfgDic()
    {

        // The key type of the returned dictionary is int, and each table's value type is its own
        // JSC…Cfg class.
        if (_jSCZCSoulTypeCfgDic.Count < JsDBMgr.GetCount("ZC_soul_type"))
        {
            LoadTab<JSCZCSoulTypeCfg>("ZC_soul_type", _jSCZCSoulTypeCfgDic);
        }
        return _jSCZCSoulTypeCfgDic;
    }
    public Dictionary<int, JSCZCSoulValueCfg> GetZCSoulValueCfgDic()
    {

        // The soul value table is loaded by the same rule: any shortfall against the reported
        // count causes a LoadTab call.
        if (_jSCZCSoulValueCfgDic.Count < JsDBMgr.GetCount("ZC_soul_value"))
        {
            LoadTab<JSCZCSoulValueCfg>("ZC_soul_value", _jSCZCSoulValueCfgDic);
        }
        return _jSCZCSoulValueCfgDic;
    }
    public Dictionary<int, JSCZCVipCfg> GetZCVipCfgDic()
    {

        // "ZC_vip" is the last of the ZC-prefixed tables in this group; it shares the
        // count-and-top-up check.
        if (_jSCZCVipCfgDic.Count < JsDBMgr.GetCount("ZC_vip"))
        {
            LoadTab<JSCZCVipCfg>("ZC_vip", _jSCZCVipCfgDic);
        }
        return _jSCZCVipCfgDic;
    }
    public Dictionary<int, JSCZidongtuituCfg> GetZidongtuituCfgDic()
    {

        // This final whole-table getter applies the identical count comparison to "zidongtuitu".
        if (_jSCZidongtuituCfgDic.Count < JsDBMgr.GetCount("zidongtuitu"))
        {
            // This is the last LoadTab call in this group; the per-id getters below use LoadCfg
            // instead.
            LoadTab<JSCZidongtuituCfg>("zidongtuitu", _jSCZidongtuituCfgDic);
        }
        // After this method the whole-table getters end; the getters below return single rows, not
        // dictionaries.
        return _jSCZidongtuituCfgDic;
    }
    //----------------------- 独立表 ---------------------
    public JSCAchievementCfg GetAchievementCfg(int id)
    {
        // A miss is detected with ContainsKey rather than by testing a fetched value. This method
        // itself never stores null, so a hit here yields a row that passed the id check below.
        if (!_jSCAchievementCfgDic.ContainsKey(id))
        {
            // LoadCfg is asked for one row of "achievement" by id. Its result is not used until
            // the check below confirms it is the requested row.
            JSCAchievementCfg cfg = LoadCfg<JSCAchievementCfg>("achievement", id);
            // Both conditions guard the cache. A null result means no row was found, and a row
            // with a different id, say 12 returned for a request of 10, would otherwise be filed
            // under the wrong key.
            if (cfg != null && cfg.id == id)
            {
                // Add is reached only after ContainsKey found no entry for id, so it does not meet
                // an existing key here. The first successful load for an id is the one kept.
                _jSCAchievementCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                // Failures are not cached, so each later request for a missing id calls LoadCfg
                // again.
                return null;
            }
        }
        // Hit path: a second call for the same id returns the very object stored on the first
        // call, without another LoadCfg.
        return _jSCAchievementCfgDic[id];
    }
    public JSCAchievementAllCfg GetAchievementAllCfg(int id)
    {
        // The cache for "achievement_all" is separate from the plain achievement cache, so the
        // same id can map to different rows in the two.
        if (!_jSCAchievementAllCfgDic.ContainsKey(id))
        {
            // The call uses the table string "achievement_all" together with the requested id.
            JSCAchievementAllCfg cfg = LoadCfg<JSCAchievementAllCfg>("achievement_all", id);
            // Worked case: asking for id 3 and receiving a row whose id is 3 passes; receiving
            // null or a row with id 4 sends control to the null return.
            if (cfg != null && cfg.id == id)
            {
                _jSCAchievementAllCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCAchievementAllCfgDic[id];
    }
    public JSCAchievementBounsCfg GetAchievementBounsCfg(int id)
    {
        // The table string "achievement_bouns" is spelled as written here, and the type name
        // follows the same spelling.
        if (!_jSCAchievementBounsCfgDic.ContainsKey(id))
        {
            JSCAchievementBounsCfg cfg = LoadCfg<JSCAchievementBounsCfg>("achievement_bouns", id);
            // Only a row whose id equals the argument is cached under that argument, which keeps
            // every key equal to its value's id.
            if (cfg != null && cfg.id == id)
            {
                _jSCAchievementBounsCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCAchievementBounsCfgDic[id];
    }
    public JSCAchievementFubenxingCfg GetAchievementFubenxingCfg(int id)
    {
        // Lookups for ids already cached never reach LoadCfg, so later changes in the source are
        // not seen for those ids.
        if (!_jSCAchievementFubenxingCfgDic.ContainsKey(id))
        {
            JSCAchievementFubenxingCfg cfg = LoadCfg<JSCAchievementFubenxingCfg>("achievement_fubenxing", id);
            if (cfg != null && cfg.id == id)
            {
                // Stores the verified row so that later calls for this id take the hit path.
                _jSCAchievementFubenxingCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCAchievementFubenxingCfgDic[id];
    }
    public JSCAchievementMinggeCfg GetAchievementMinggeCfg(int id)
    {
        // Zero and negative ids are not rejected here; they go to LoadCfg like any other id.
        if (!_jSCAchievementMinggeCfgDic.ContainsKey(id))
        {
            JSCAchievementMinggeCfg cfg = LoadCfg<JSCAchievementMinggeCfg>("achievement_mingge", id);
            // The id comparison also catches a loader that returns a default or fallback row in
            // place of the requested one.
            if (cfg != null && cfg.id == id)
            {
                _jSCAchievementMinggeCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCAchievementMinggeCfgDic[id];
    }
    public JSCAchievementMingrentangCfg GetAchievementMingrentangCfg(int id)
    {
        // The "achievement_mingrentang" cache fills one entry per successful distinct id, so its
        // size grows with the number of different ids requested.
        if (!_jSCAchievementMingrentangCfgDic.ContainsKey(id))
        {
            JSCAchievementMingrentangCfg cfg = LoadCfg<JSCAchievementMingrentangCfg>("achievement_mingrentang", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCAchievementMingrentangCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                // A null return here can mean either that no row came back or that the row carried
                // another id; callers cannot tell the two apart.
                return null;
            }
        }
        return _jSCAchievementMingrentangCfgDic[id];
    }
    public JSCAchievementShenbingjxCfg GetAchievementShenbingjxCfg(int id)
    {
        // This uses the same per-id pattern as above, with "achievement_shenbingjx" as the table
        // string.
        if (!_jSCAchievementShenbingjxCfgDic.ContainsKey(id))
        {
            JSCAchievementShenbingjxCfg cfg = LoadCfg<JSCAchievementShenbingjxCfg>("achievement_shenbingjx", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCAchievementShenbingjxCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        // The indexer read is safe here because ContainsKey has just returned true for this id.
        return _jSCAchievementShenbingjxCfgDic[id];
    }
    public JSCAchievementShenbinglvCfg GetAchievementShenbinglvCfg(int id)
    {
        // A hit costs two dictionary lookups, one in ContainsKey and one in the indexer below.
        if (!_jSCAchievementShenbinglvCfgDic.ContainsKey(id))
        {
            JSCAchievementShenbinglvCfg cfg = LoadCfg<JSCAchievementShenbinglvCfg>("achievement_shenbinglv", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCAchievementShenbinglvCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                // Nothing is added on failure, so the ContainsKey test above stays false for this
                // id and the load is repeated on the next call.
                return null;
            }
        }
        return _jSCAchievementShenbinglvCfgDic[id];
    }
    public JSCAchievementShilianzhidiCfg GetAchievementShilianzhidiCfg(int id)
    {
        // For "achievement_shilianzhidi", the first request of an id triggers the load; repeat
        // requests are served from memory.
        if (!_jSCAchievementShilianzhidiCfgDic.ContainsKey(id))
        {
            // The generic type and the table string must refer to the same table for the id check
            // to make sense.
            JSCAchievementShilianzhidiCfg cfg = LoadCfg<JSCAchievementShilianzhidiCfg>("achievement_shilianzhidi", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCAchievementShilianzhidiCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCAchievementShilianzhidiCfgDic[id];
    }
    public JSCAchievementWuhunCfg GetAchievementWuhunCfg(int id)
    {
        // The wuhun cache is separate from the zhanhun cache below even though both sit under the
        // same achievement prefix.
        if (!_jSCAchievementWuhunCfgDic.ContainsKey(id))
        {
            JSCAchievementWuhunCfg cfg = LoadCfg<JSCAchievementWuhunCfg>("achievement_wuhun", id);
            if (cfg != null && cfg.id == id)
            {
                // Adding before returning ensures that the returned object and the cached object
                // are the same reference.
                _jSCAchievementWuhunCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCAchievementWuhunCfgDic[id];
    }
    public JSCAchievementZhanhunCfg GetAchievementZhanhunCfg(int id)
    {
        // Worked case: GetAchievementZhanhunCfg(7) on an empty cache calls LoadCfg; a valid row
        // with id 7 is cached and returned, and the next call returns it directly.
        if (!_jSCAchievementZhanhunCfgDic.ContainsKey(id))
        {
            JSCAchievementZhanhunCfg cfg = LoadCfg<JSCAchievementZhanhunCfg>("achievement_zhanhun", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCAchievementZhanhunCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                // A returned null is not recorded, so the cache keeps no record of ids that
                // failed.
                return null;
            }
        }
        return _jSCAchievementZhanhunCfgDic[id];
    }
    public JSCActivityCfg GetActivityCfg(int id)
    {
        // The activity getters from here on follow the same miss, load, verify and cache sequence
        // as the achievement getters.
        if (!_jSCActivityCfgDic.ContainsKey(id))
        {
            // The plain "activity" table is read one row per call, not as a whole table.
            JSCActivityCfg cfg = LoadCfg<JSCActivityCfg>("activity", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCActivityCfgDic[id];
    }
    public JSCActivitytaskCfg GetActivitytaskCfg(int id)
    {
        // "activitytask" is spelled without an underscore, unlike the other activity table
        // strings, and is passed exactly so.
        if (!_jSCActivitytaskCfgDic.ContainsKey(id))
        {
            JSCActivitytaskCfg cfg = LoadCfg<JSCActivitytaskCfg>("activitytask", id);
            // A row with a matching id is the only outcome that changes the cache.
            if (cfg != null && cfg.id == id)
            {
                _jSCActivitytaskCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCActivitytaskCfgDic[id];
    }
    public JSCActivityChallengeCfg GetActivityChallengeCfg(int id)
    {
        // The challenge cache and the challenge goods cache below are separate dictionaries keyed
        // independently.
        if (!_jSCActivityChallengeCfgDic.ContainsKey(id))
        {
            JSCActivityChallengeCfg cfg = LoadCfg<JSCActivityChallengeCfg>("activity_challenge", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityChallengeCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        // Returns the row cached on an earlier successful load for this id.
        return _jSCActivityChallengeCfgDic[id];
    }
    public JSCActivityChallengeGoodsCfg GetActivityChallengeGoodsCfg(int id)
    {
        // Each id for "activity_challenge_goods" is loaded at most once on success, while a failed
        // id may be loaded many times.
        if (!_jSCActivityChallengeGoodsCfgDic.ContainsKey(id))
        {
            // The requested id is passed to LoadCfg unchanged; no offset or mapping is applied.
            JSCActivityChallengeGoodsCfg cfg = LoadCfg<JSCActivityChallengeGoodsCfg>("activity_challenge_goods", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityChallengeGoodsCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCActivityChallengeGoodsCfgDic[id];
    }
    public JSCActivityConsumeRebateCfg GetActivityConsumeRebateCfg(int id)
    {
        // The consume-rebate rows are cached only as they are requested; nothing preloads this
        // dictionary.
        if (!_jSCActivityConsumeRebateCfgDic.ContainsKey(id))
        {
            JSCActivityConsumeRebateCfg cfg = LoadCfg<JSCActivityConsumeRebateCfg>("activity_consume_rebate", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityConsumeRebateCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                // Callers must handle null: it is returned whenever the loaded row is absent or
                // mismatched.
                return null;
            }
        }
        return _jSCActivityConsumeRebateCfgDic[id];
    }
    public JSCActivityConsumeSignCfg GetActivityConsumeSignCfg(int id)
    {
        // The consume-sign and consume-sign-reward getters use different caches and table strings
        // despite their shared prefix.
        if (!_jSCActivityConsumeSignCfgDic.ContainsKey(id))
        {
            JSCActivityConsumeSignCfg cfg = LoadCfg<JSCActivityConsumeSignCfg>("activity_consume_sign", id);
            if (cfg != null && cfg.id == id)
            {
                // Caching the verified row here keeps a second call from reaching LoadCfg.
                _jSCActivityConsumeSignCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCActivityConsumeSignCfgDic[id];
    }
    public JSCActivityConsumeSignRewardCfg GetActivityConsumeSignRewardCfg(int id)
    {
        // The same id can exist in both the consume-sign table and its reward table without the
        // two caches colliding.
        if (!_jSCActivityConsumeSignRewardCfgDic.ContainsKey(id))
        {
            // This loads a single row of "activity_consume_sign_reward" for the given id.
            JSCActivityConsumeSignRewardCfg cfg = LoadCfg<JSCActivityConsumeSignRewardCfg>("activity_consume_sign_reward", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityConsumeSignRewardCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCActivityConsumeSignRewardCfgDic[id];
    }
    public JSCActivityCrossRankingCfg GetActivityCrossRankingCfg(int id)
    {
        // A cross-ranking lookup reaches LoadCfg only when this id has never loaded successfully.
        if (!_jSCActivityCrossRankingCfgDic.ContainsKey(id))
        {
            JSCActivityCrossRankingCfg cfg = LoadCfg<JSCActivityCrossRankingCfg>("activity_cross_ranking", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityCrossRankingCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        // On a hit this returns the cached reference, so changes made to that object through one
        // caller are visible to every other caller.
        return _jSCActivityCrossRankingCfgDic[id];
    }
    public JSCActivityCrossRankingBonusCfg GetActivityCrossRankingBonusCfg(int id)
    {
        // The bonus table has its own dictionary, separate from the cross-ranking and reward
        // tables beside it.
        if (!_jSCActivityCrossRankingBonusCfgDic.ContainsKey(id))
        {
            JSCActivityCrossRankingBonusCfg cfg = LoadCfg<JSCActivityCrossRankingBonusCfg>("activity_cross_ranking_bonus", id);
            // A mismatched id, such as a row with id 0 returned for request 5, is treated exactly
            // like a null result.
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityCrossRankingBonusCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCActivityCrossRankingBonusCfgDic[id];
    }
    public JSCActivityCrossRankingRewardCfg GetActivityCrossRankingRewardCfg(int id)
    {
        // The reward rows for cross ranking are cached one id at a time in their own dictionary.
        if (!_jSCActivityCrossRankingRewardCfgDic.ContainsKey(id))
        {
            JSCActivityCrossRankingRewardCfg cfg = LoadCfg<JSCActivityCrossRankingRewardCfg>("activity_cross_ranking_reward", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityCrossRankingRewardCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                // Because misses are not stored, a later successful load for the same id can still
                // populate the cache.
                return null;
            }
        }
        return _jSCActivityCrossRankingRewardCfgDic[id];
    }
    public JSCActivityDailyGiftCfg GetActivityDailyGiftCfg(int id)
    {
        // The daily gift lookup uses the standard pattern, with "activity_daily_gift" as its table
        // string.
        if (!_jSCActivityDailyGiftCfgDic.ContainsKey(id))
        {
            JSCActivityDailyGiftCfg cfg = LoadCfg<JSCActivityDailyGiftCfg>("activity_daily_gift", id);
            if (cfg != null && cfg.id == id)
            {
                // After this Add, the ContainsKey check above is true for this id on all later
                // calls.
                _jSCActivityDailyGiftCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCActivityDailyGiftCfgDic[id];
    }
    public JSCActivityDailyRechargeCfg GetActivityDailyRechargeCfg(int id)
    {
        // For daily recharge, repeated calls for a cached id perform no table access at all.
        if (!_jSCActivityDailyRechargeCfgDic.ContainsKey(id))
        {
            JSCActivityDailyRechargeCfg cfg = LoadCfg<JSCActivityDailyRechargeCfg>("activity_daily_recharge", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityDailyRechargeCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        // This returns the same instance each time for a given cached id.
        return _jSCActivityDailyRechargeCfgDic[id];
    }
    public JSCActivityDailyRightCfg GetActivityDailyRightCfg(int id)
    {
        // The daily-right and daily-right-battle getters look similar but keep separate caches.
        if (!_jSCActivityDailyRightCfgDic.ContainsKey(id))
        {
            // This loads one "activity_daily_right" row; the battle variant below reads
            // "activity_daily_right_battle" instead.
            JSCActivityDailyRightCfg cfg = LoadCfg<JSCActivityDailyRightCfg>("activity_daily_right", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityDailyRightCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCActivityDailyRightCfgDic[id];
    }
    public JSCActivityDailyRightBattleCfg GetActivityDailyRightBattleCfg(int id)
    {
        // Battle rows are looked up by their own id space within their own dictionary.
        if (!_jSCActivityDailyRightBattleCfgDic.ContainsKey(id))
        {
            JSCActivityDailyRightBattleCfg cfg = LoadCfg<JSCActivityDailyRightBattleCfg>("activity_daily_right_battle", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityDailyRightBattleCfgDic.Add(id, cfg);
                // Returning right after Add skips the indexer read that the hit path uses.
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCActivityDailyRightBattleCfgDic[id];
    }
    public JSCActivityDoubleGoldCfg GetActivityDoubleGoldCfg(int id)
    {
        // The double-gold cache starts empty and grows only through successful loads made in this
        // method.
        if (!_jSCActivityDoubleGoldCfgDic.ContainsKey(id))
        {
            JSCActivityDoubleGoldCfg cfg = LoadCfg<JSCActivityDoubleGoldCfg>("activity_double_gold", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityDoubleGoldCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                // Returns null to signal failure, leaving the dictionary unchanged.
                return null;
            }
        }
        return _jSCActivityDoubleGoldCfgDic[id];
    }
    public JSCActivityExchangeCfg GetActivityExchangeCfg(int id)
    {
        // The same id-verified caching applies to the exchange table; the item-exchange table
        // further down is separate.
        if (!_jSCActivityExchangeCfgDic.ContainsKey(id))
        {
            // The table string "activity_exchange" must match JSCActivityExchangeCfg for the id
            // check to be meaningful.
            JSCActivityExchangeCfg cfg = LoadCfg<JSCActivityExchangeCfg>("activity_exchange", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityExchangeCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCActivityExchangeCfgDic[id];
    }
    public JSCActivityFestivalCfg GetActivityFestivalCfg(int id)
    {
        // The festival table has several related tables below (box, box rank, box rate, new, new
        // reward), each with its own getter and cache.
        if (!_jSCActivityFestivalCfgDic.ContainsKey(id))
        {
            JSCActivityFestivalCfg cfg = LoadCfg<JSCActivityFestivalCfg>("activity_festival", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityFestivalCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        // Hit path for festival rows; no check against the source is repeated here.
        return _jSCActivityFestivalCfgDic[id];
    }
    public JSCActivityFestivalBoxCfg GetActivityFestivalBoxCfg(int id)
    {
        // Festival box rows are independent of festival rows, so caching one does not fill the
        // other.
        if (!_jSCActivityFestivalBoxCfgDic.ContainsKey(id))
        {
            JSCActivityFestivalBoxCfg cfg = LoadCfg<JSCActivityFestivalBoxCfg>("activity_festival_box", id);
            // Worked case: request 2 with LoadCfg returning a row whose id is 2 passes the check
            // and is stored under key 2.
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityFestivalBoxCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCActivityFestivalBoxCfgDic[id];
    }
    public JSCActivityFestivalBoxRankCfg GetActivityFestivalBoxRankCfg(int id)
    {
        // The box rank lookup uses its own dictionary keyed by rank-table id.
        if (!_jSCActivityFestivalBoxRankCfgDic.ContainsKey(id))
        {
            JSCActivityFestivalBoxRankCfg cfg = LoadCfg<JSCActivityFestivalBoxRankCfg>("activity_festival_box_rank", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityFestivalBoxRankCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                // Null also comes back when the box rank row carries a different id than
                // requested.
                return null;
            }
        }
        return _jSCActivityFestivalBoxRankCfgDic[id];
    }
    public JSCActivityFestivalBoxRateCfg GetActivityFestivalBoxRateCfg(int id)
    {
        // The box rate rows are cached only after the returned id matches the request.
        if (!_jSCActivityFestivalBoxRateCfgDic.ContainsKey(id))
        {
            JSCActivityFestivalBoxRateCfg cfg = LoadCfg<JSCActivityFestivalBoxRateCfg>("activity_festival_box_rate", id);
            // This guards against storing a rate row under an id it does not carry.
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityFestivalBoxRateCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCActivityFestivalBoxRateCfgDic[id];
    }
    public JSCActivityFestivalNewCfg GetActivityFestivalNewCfg(int id)
    {
        // "activity_festival_new" rows are fetched and cached independently of the older festival
        // table above.
        if (!_jSCActivityFestivalNewCfgDic.ContainsKey(id))
        {
            JSCActivityFestivalNewCfg cfg = LoadCfg<JSCActivityFestivalNewCfg>("activity_festival_new", id);
            if (cfg != null && cfg.id == id)
            {
                // The verified row is stored, so the next lookup for this id takes the hit path.
                _jSCActivityFestivalNewCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCActivityFestivalNewCfgDic[id];
    }
    public JSCActivityFestivalNewRewardCfg GetActivityFestivalNewRewardCfg(int id)
    {
        // The new-reward cache is separate from the new-festival cache even when ids overlap.
        if (!_jSCActivityFestivalNewRewardCfgDic.ContainsKey(id))
        {
            JSCActivityFestivalNewRewardCfg cfg = LoadCfg<JSCActivityFestivalNewRewardCfg>("activity_festival_new_reward", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityFestivalNewRewardCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                // The failure return leaves room for the row to load successfully on a later call.
                return null;
            }
        }
        return _jSCActivityFestivalNewRewardCfgDic[id];
    }
    public JSCActivityFirstRechargeCfg GetActivityFirstRechargeCfg(int id)
    {
        // The first-recharge lookup applies the same miss detection with ContainsKey.
        if (!_jSCActivityFirstRechargeCfgDic.ContainsKey(id))
        {
            // This loads a single row of "activity_first_recharge" for the given id.
            JSCActivityFirstRechargeCfg cfg = LoadCfg<JSCActivityFirstRechargeCfg>("activity_first_recharge", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityFirstRechargeCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCActivityFirstRechargeCfgDic[id];
    }
    public JSCActivityFivetimesGoldCfg GetActivityFivetimesGoldCfg(int id)
    {
        // The fivetimes-gold cache is separate from the double-gold cache above.
        if (!_jSCActivityFivetimesGoldCfgDic.ContainsKey(id))
        {
            JSCActivityFivetimesGoldCfg cfg = LoadCfg<JSCActivityFivetimesGoldCfg>("activity_fivetimes_gold", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityFivetimesGoldCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        // This returns the cached row for a previously verified id.
        return _jSCActivityFivetimesGoldCfgDic[id];
    }
    public JSCActivityGachaGiftCfg GetActivityGachaGiftCfg(int id)
    {
        // The gacha gift rows are cached lazily, one successful id at a time.
        if (!_jSCActivityGachaGiftCfgDic.ContainsKey(id))
        {
            JSCActivityGachaGiftCfg cfg = LoadCfg<JSCActivityGachaGiftCfg>("activity_gacha_gift", id);
            if (cfg != null && cfg.id == id)
            {
                // Add happens only on the success branch, so the cache holds no placeholder
                // entries.
                _jSCActivityGachaGiftCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCActivityGachaGiftCfgDic[id];
    }
    public JSCActivityHefuGiftCfg GetActivityHefuGiftCfg(int id)
    {
        // The hefu gift lookup follows the same pattern, with its own dictionary.
        if (!_jSCActivityHefuGiftCfgDic.ContainsKey(id))
        {
            JSCActivityHefuGiftCfg cfg = LoadCfg<JSCActivityHefuGiftCfg>("activity_hefu_gift", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityHefuGiftCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                // A missing or mismatched hefu gift row yields null and leaves the cache as it
                // was.
                return null;
            }
        }
        return _jSCActivityHefuGiftCfgDic[id];
    }
    public JSCActivityItemExchangeCfg GetActivityItemExchangeCfg(int id)
    {
        // The item-exchange cache is separate from the "activity_exchange" cache above.
        if (!_jSCActivityItemExchangeCfgDic.ContainsKey(id))
        {
            // The table string "activity_item_exchange" differs from the exchange table's, so
            // these rows come from a separate source.
            JSCActivityItemExchangeCfg cfg = LoadCfg<JSCActivityItemExchangeCfg>("activity_item_exchange", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityItemExchangeCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCActivityItemExchangeCfgDic[id];
    }
    public JSCActivityKingSignCfg GetActivityKingSignCfg(int id)
    {
        // The king-sign rows use the standard per-id cache.
        if (!_jSCActivityKingSignCfgDic.ContainsKey(id))
        {
            JSCActivityKingSignCfg cfg = LoadCfg<JSCActivityKingSignCfg>("activity_king_sign", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityKingSignCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        // This hit path returns the stored row directly.
        return _jSCActivityKingSignCfgDic[id];
    }
    public JSCActivityLevelGiftCfg GetActivityLevelGiftCfg(int id)
    {
        // The level gift cache is separate from the limit gift level cache further below.
        if (!_jSCActivityLevelGiftCfgDic.ContainsKey(id))
        {
            JSCActivityLevelGiftCfg cfg = LoadCfg<JSCActivityLevelGiftCfg>("activity_level_gift", id);
            // Only a non-null row whose id equals the request passes this check and gets cached.
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityLevelGiftCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCActivityLevelGiftCfgDic[id];
    }
    public JSCActivityLimitedTimeCfg GetActivityLimitedTimeCfg(int id)
    {
        // The limited-time and limited-time-rank getters keep their rows in separate dictionaries.
        if (!_jSCActivityLimitedTimeCfgDic.ContainsKey(id))
        {
            JSCActivityLimitedTimeCfg cfg = LoadCfg<JSCActivityLimitedTimeCfg>("activity_limited_time", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityLimitedTimeCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                // This null return repeats the LoadCfg call on the next request for the same id.
                return null;
            }
        }
        return _jSCActivityLimitedTimeCfgDic[id];
    }
    public JSCActivityLimitedTimeRankCfg GetActivityLimitedTimeRankCfg(int id)
    {
        // The rank table for limited-time activities is looked up by its own ids.
        if (!_jSCActivityLimitedTimeRankCfgDic.ContainsKey(id))
        {
            // This loads a single row of "activity_limited_time_rank".
            JSCActivityLimitedTimeRankCfg cfg = LoadCfg<JSCActivityLimitedTimeRankCfg>("activity_limited_time_rank", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityLimitedTimeRankCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCActivityLimitedTimeRankCfgDic[id];
    }
    public JSCActivityLimitGiftCfg GetActivityLimitGiftCfg(int id)
    {
        // The limit gift lookup is separate from the limited-time getters above despite the
        // similar names.
        if (!_jSCActivityLimitGiftCfgDic.ContainsKey(id))
        {
            JSCActivityLimitGiftCfg cfg = LoadCfg<JSCActivityLimitGiftCfg>("activity_limit_gift", id);
            if (cfg != null && cfg.id == id)
            {
                // The stored key and the row's id are equal here, which is what the check above
                // ensures.
                _jSCActivityLimitGiftCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                return null;
            }
        }
        return _jSCActivityLimitGiftCfgDic[id];
    }
    public JSCActivityLimitGiftLvCfg GetActivityLimitGiftLvCfg(int id)
    {
        // This is the last per-id getter; "activity_limit_gift_lv" rows are cached apart from
        // "activity_limit_gift".
        if (!_jSCActivityLimitGiftLvCfgDic.ContainsKey(id))
        {
            JSCActivityLimitGiftLvCfg cfg = LoadCfg<JSCActivityLimitGiftLvCfg>("activity_limit_gift_lv", id);
            if (cfg != null && cfg.id == id)
            {
                _jSCActivityLimitGiftLvCfgDic.Add(id, cfg);
                return cfg;
            }
            else
            {
                // Like every per-id getter above, failure returns null without touching the cache.
                return null;
            }
        }
        // The hit path ends the final getter, returning the row cached by an earlier successful
        // call.
        return _jSCActivityLimitGiftLvCfgDic[id];
    }
}
