/*
 * Looks up configuration rows by integer id, with a lazy cache for each table type, and returns
 * null when a row cannot be loaded. Each getter checks its own dictionary field first. On a miss
 * it calls LoadCfg with a fixed table name and the id, and caches the result only if it is
 * non-null and its id matches the request. A row that fails this check is returned as null and is
 * not cached, so the next request for that id loads again. Cache hits return the stored object
 * itself, so callers share it. Each getter uses a separate dictionary, and the getters can be
 * called in any order.
 */
using System.Security;
using UnityEngine;

public partial class CfgMgr
{
    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCCrossBossDropMinimumCfg GetCrossBossDropMinimumCfg(int id)
    {
        // The dictionary is the only thing consulted before loading. Any int, including 0 or a
        // negative value, passes through unchanged because this getter has no range check.
        if (!_jSCCrossBossDropMinimumCfgDic.ContainsKey(id))
        {
            // "cross_boss_drop_minimum" is passed exactly as written. It is the only value besides
            // the id that tells LoadCfg which table to read.
            JSCCrossBossDropMinimumCfg jSCCrossBossDropMinimumCfg = LoadCfg<JSCCrossBossDropMinimumCfg>("cross_boss_drop_minimum", id);
            // The id comparison rejects a row that LoadCfg returned for a different key. For
            // example, a request for id 3 that comes back with id 4 yields null, and the
            // dictionary stays as it was.
            if (jSCCrossBossDropMinimumCfg != null && jSCCrossBossDropMinimumCfg.id == id)
            {
                // Add runs only after ContainsKey has reported the id absent earlier in the same
                // call. This keeps the insert from meeting an existing key along this path.
                _jSCCrossBossDropMinimumCfgDic.Add(id, jSCCrossBossDropMinimumCfg);
                return jSCCrossBossDropMinimumCfg;
            }
            else
            {
                // Failures are not remembered. Calling again with the same id repeats the LoadCfg
                // call instead of returning a cached null.
                return null;
            }
        }

        // This line is reached only when the key exists, so the indexer cannot fail here. Repeated
        // calls return the same instance, so a change made through one reference is visible to
        // later callers.
        return _jSCCrossBossDropMinimumCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCCrossBossGuishuCfg GetCrossBossGuishuCfg(int id)
    {
        // This check separates the two paths: a hit costs only dictionary lookups, and a miss
        // costs a LoadCfg call on "cross_boss_guishu".
        if (!_jSCCrossBossGuishuCfgDic.ContainsKey(id))
        {
            JSCCrossBossGuishuCfg jSCCrossBossGuishuCfg = LoadCfg<JSCCrossBossGuishuCfg>("cross_boss_guishu", id);
            // The row is accepted only if both conditions hold. A null result and a mismatched id
            // are both treated as "no such id".
            if (jSCCrossBossGuishuCfg != null && jSCCrossBossGuishuCfg.id == id)
            {
                // The row is stored before it is returned. The next call with this id therefore
                // takes the cached path and does not load again.
                _jSCCrossBossGuishuCfgDic.Add(id, jSCCrossBossGuishuCfg);
                return jSCCrossBossGuishuCfg;
            }
            else
            {
                return null;
            }
        }

        // The cached object is returned by reference, not rebuilt. Two requests for the same id
        // get the identical object.
        return _jSCCrossBossGuishuCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCCrossBossGuwuCfg GetCrossBossGuwuCfg(int id)
    {
        // A first request for an id always goes past this check to LoadCfg. Later requests for
        // that id stay in memory once a valid row has been stored.
        if (!_jSCCrossBossGuwuCfgDic.ContainsKey(id))
        {
            JSCCrossBossGuwuCfg jSCCrossBossGuwuCfg = LoadCfg<JSCCrossBossGuwuCfg>("cross_boss_guwu", id);
            // For example, if id 12 loads a row whose id field is also 12, the row is cached and
            // returned. If the row's id is anything else, the caller gets null.
            if (jSCCrossBossGuwuCfg != null && jSCCrossBossGuwuCfg.id == id)
            {
                _jSCCrossBossGuwuCfgDic.Add(id, jSCCrossBossGuwuCfg);
                return jSCCrossBossGuwuCfg;
            }
            else
            {
                // No dictionary entry is written on this path. A miss therefore leaves the cache
                // exactly as it was before the call.
                return null;
            }
        }

        return _jSCCrossBossGuwuCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCCrossBossHateCfg GetCrossBossHateCfg(int id)
    {
        // The lookup key is the plain int argument. Rows cached under different ids are
        // independent entries.
        if (!_jSCCrossBossHateCfgDic.ContainsKey(id))
        {
            JSCCrossBossHateCfg jSCCrossBossHateCfg = LoadCfg<JSCCrossBossHateCfg>("cross_boss_hate", id);
            // Checking for null comes first, so a null result never has its id field read.
            if (jSCCrossBossHateCfg != null && jSCCrossBossHateCfg.id == id)
            {
                _jSCCrossBossHateCfgDic.Add(id, jSCCrossBossHateCfg);
                return jSCCrossBossHateCfg;
            }
            else
            {
                // The caller cannot tell "not found" from "id mismatch" because both come back as
                // null.
                return null;
            }
        }

        return _jSCCrossBossHateCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCCrossBossKillCfg GetCrossBossKillCfg(int id)
    {
        // Only ids that passed the guard below are ever in this dictionary, so a hit here is
        // always a row whose id equals the key.
        if (!_jSCCrossBossKillCfgDic.ContainsKey(id))
        {
            JSCCrossBossKillCfg jSCCrossBossKillCfg = LoadCfg<JSCCrossBossKillCfg>("cross_boss_kill", id);
            // The stored key and the row's own id are kept equal. A row reaches the cache only
            // when the two match.
            if (jSCCrossBossKillCfg != null && jSCCrossBossKillCfg.id == id)
            {
                _jSCCrossBossKillCfgDic.Add(id, jSCCrossBossKillCfg);
                // The fresh row goes back to the caller right after it is cached. The same object
                // is what later hits return.
                return jSCCrossBossKillCfg;
            }
            else
            {
                return null;
            }
        }

        return _jSCCrossBossKillCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCCrossBossReviveCfg GetCrossBossReviveCfg(int id)
    {
        // The cache grows by at most one entry per call, and only on a successful load.
        if (!_jSCCrossBossReviveCfgDic.ContainsKey(id))
        {
            JSCCrossBossReviveCfg jSCCrossBossReviveCfg = LoadCfg<JSCCrossBossReviveCfg>("cross_boss_revive", id);
            // Requesting id 0 works like any other id: it is cached if LoadCfg returns a row with
            // id 0, and returns null otherwise.
            if (jSCCrossBossReviveCfg != null && jSCCrossBossReviveCfg.id == id)
            {
                _jSCCrossBossReviveCfgDic.Add(id, jSCCrossBossReviveCfg);
                return jSCCrossBossReviveCfg;
            }
            else
            {
                // Returning null here instead of throwing leaves callers responsible for handling
                // an unknown id.
                return null;
            }
        }

        // Entries are never replaced in this getter. Whatever was cached first for an id is what
        // every later call sees.
        return _jSCCrossBossReviveCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCCrossBossRewardGerenCfg GetCrossBossRewardGerenCfg(int id)
    {
        // A miss sends "cross_boss_reward_geren" and the id to LoadCfg. A hit never touches
        // LoadCfg.
        if (!_jSCCrossBossRewardGerenCfgDic.ContainsKey(id))
        {
            JSCCrossBossRewardGerenCfg jSCCrossBossRewardGerenCfg = LoadCfg<JSCCrossBossRewardGerenCfg>("cross_boss_reward_geren", id);
            // This guard is the only validation of the loaded row. No other fields are inspected
            // before caching.
            if (jSCCrossBossRewardGerenCfg != null && jSCCrossBossRewardGerenCfg.id == id)
            {
                _jSCCrossBossRewardGerenCfgDic.Add(id, jSCCrossBossRewardGerenCfg);
                return jSCCrossBossRewardGerenCfg;
            }
            else
            {
                return null;
            }
        }

        // The indexer read relies on the earlier ContainsKey result for this same id.
        return _jSCCrossBossRewardGerenCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCCrossBossRewardGuishuCfg GetCrossBossRewardGuishuCfg(int id)
    {
        // Each getter has its own dictionary, so caching an id here has no effect on the same id
        // in any other table's cache.
        if (!_jSCCrossBossRewardGuishuCfgDic.ContainsKey(id))
        {
            JSCCrossBossRewardGuishuCfg jSCCrossBossRewardGuishuCfg = LoadCfg<JSCCrossBossRewardGuishuCfg>("cross_boss_reward_guishu", id);
            // If "cross_boss_reward_guishu" has no row for the id and LoadCfg returns null, the
            // short-circuit stops before the id comparison.
            if (jSCCrossBossRewardGuishuCfg != null && jSCCrossBossRewardGuishuCfg.id == id)
            {
                _jSCCrossBossRewardGuishuCfgDic.Add(id, jSCCrossBossRewardGuishuCfg);
                return jSCCrossBossRewardGuishuCfg;
            }
            else
            {
                // Because nothing is stored, repeated calls with an id that never loads will call
                // LoadCfg on every attempt.
                return null;
            }
        }

        return _jSCCrossBossRewardGuishuCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCCrossBossRewardShiliCfg GetCrossBossRewardShiliCfg(int id)
    {
        // The order is check, load, validate, store, return. The load is skipped whenever the
        // check finds the id.
        if (!_jSCCrossBossRewardShiliCfgDic.ContainsKey(id))
        {
            JSCCrossBossRewardShiliCfg jSCCrossBossRewardShiliCfg = LoadCfg<JSCCrossBossRewardShiliCfg>("cross_boss_reward_shili", id);
            // Both conditions must hold. A row with a matching id but a null reference cannot
            // occur, because null is tested first.
            if (jSCCrossBossRewardShiliCfg != null && jSCCrossBossRewardShiliCfg.id == id)
            {
                _jSCCrossBossRewardShiliCfgDic.Add(id, jSCCrossBossRewardShiliCfg);
                // The first successful call returns the same reference that was just put in the
                // dictionary.
                return jSCCrossBossRewardShiliCfg;
            }
            else
            {
                return null;
            }
        }

        return _jSCCrossBossRewardShiliCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCCrossBossTextCfg GetCrossBossTextCfg(int id)
    {
        // This text table is cached the same way as the rest: one entry per id that loaded
        // successfully.
        if (!_jSCCrossBossTextCfgDic.ContainsKey(id))
        {
            JSCCrossBossTextCfg jSCCrossBossTextCfg = LoadCfg<JSCCrossBossTextCfg>("cross_boss_text", id);
            // Example: GetCrossBossTextCfg(7) with a loaded row whose id is 7 stores the row under
            // key 7 and returns it.
            if (jSCCrossBossTextCfg != null && jSCCrossBossTextCfg.id == id)
            {
                _jSCCrossBossTextCfgDic.Add(id, jSCCrossBossTextCfg);
                return jSCCrossBossTextCfg;
            }
            else
            {
                return null;
            }
        }

        // Later calls with 7 come here and return that stored row without reloading
        // "cross_boss_text".
        return _jSCCrossBossTextCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCCrossCityCfg GetCrossCityCfg(int id)
    {
        // "cross_city" rows are looked up only by the int id. No secondary key is considered.
        if (!_jSCCrossCityCfgDic.ContainsKey(id))
        {
            JSCCrossCityCfg jSCCrossCityCfg = LoadCfg<JSCCrossCityCfg>("cross_city", id);
            // A row is cached only after this test passes, so the dictionary never holds a null
            // value from this getter.
            if (jSCCrossCityCfg != null && jSCCrossCityCfg.id == id)
            {
                _jSCCrossCityCfgDic.Add(id, jSCCrossCityCfg);
                return jSCCrossCityCfg;
            }
            else
            {
                // A null here can mean LoadCfg gave nothing or gave a row whose id differs from
                // the argument.
                return null;
            }
        }

        return _jSCCrossCityCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCCrossCitywarRewardCfg GetCrossCitywarRewardCfg(int id)
    {
        // The ContainsKey result decides whether "cross_citywar_reward" is read at all during this
        // call.
        if (!_jSCCrossCitywarRewardCfgDic.ContainsKey(id))
        {
            JSCCrossCitywarRewardCfg jSCCrossCitywarRewardCfg = LoadCfg<JSCCrossCitywarRewardCfg>("cross_citywar_reward", id);
            // Rows whose id field does not equal the argument are discarded rather than stored
            // under either id.
            if (jSCCrossCitywarRewardCfg != null && jSCCrossCitywarRewardCfg.id == id)
            {
                _jSCCrossCitywarRewardCfgDic.Add(id, jSCCrossCitywarRewardCfg);
                return jSCCrossCitywarRewardCfg;
            }
            else
            {
                return null;
            }
        }

        // Each hit returns the shared instance, so callers should treat it as common state.
        return _jSCCrossCitywarRewardCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCCrossCityDropBeautyMainCfg GetCrossCityDropBeautyMainCfg(int id)
    {
        // The first call per id pays the load cost. Successful ids are answered from memory
        // afterwards.
        if (!_jSCCrossCityDropBeautyMainCfgDic.ContainsKey(id))
        {
            // The table name "cross_city_drop_beauty_main" is fixed in this getter. Changing it
            // changes which table every call reads.
            JSCCrossCityDropBeautyMainCfg jSCCrossCityDropBeautyMainCfg = LoadCfg<JSCCrossCityDropBeautyMainCfg>("cross_city_drop_beauty_main", id);
            if (jSCCrossCityDropBeautyMainCfg != null && jSCCrossCityDropBeautyMainCfg.id == id)
            {
                _jSCCrossCityDropBeautyMainCfgDic.Add(id, jSCCrossCityDropBeautyMainCfg);
                return jSCCrossCityDropBeautyMainCfg;
            }
            else
            {
                // This failure leaves the dictionary unchanged, so calls with other ids are
                // unaffected.
                return null;
            }
        }

        return _jSCCrossCityDropBeautyMainCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCCrossCityEventCfg GetCrossCityEventCfg(int id)
    {
        // As with every getter here, the only input is the id, and the only side effect is
        // inserting into this getter's own dictionary.
        if (!_jSCCrossCityEventCfgDic.ContainsKey(id))
        {
            JSCCrossCityEventCfg jSCCrossCityEventCfg = LoadCfg<JSCCrossCityEventCfg>("cross_city_event", id);
            // A mismatched id is treated like an absent row. For example, asking for 20 and
            // loading id 21 returns null.
            if (jSCCrossCityEventCfg != null && jSCCrossCityEventCfg.id == id)
            {
                _jSCCrossCityEventCfgDic.Add(id, jSCCrossCityEventCfg);
                return jSCCrossCityEventCfg;
            }
            else
            {
                return null;
            }
        }

        // The stored row is returned as is. This getter makes no copy.
        return _jSCCrossCityEventCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCCrossCityEventlocationCfg GetCrossCityEventlocationCfg(int id)
    {
        // "cross_city_eventlocation" is read only for ids not yet cached.
        if (!_jSCCrossCityEventlocationCfgDic.ContainsKey(id))
        {
            JSCCrossCityEventlocationCfg jSCCrossCityEventlocationCfg = LoadCfg<JSCCrossCityEventlocationCfg>("cross_city_eventlocation", id);
            if (jSCCrossCityEventlocationCfg != null && jSCCrossCityEventlocationCfg.id == id)
            {
                // The insert is keyed by the requested id, which the guard has just shown to equal
                // the row's own id.
                _jSCCrossCityEventlocationCfgDic.Add(id, jSCCrossCityEventlocationCfg);
                return jSCCrossCityEventlocationCfg;
            }
            else
            {
                return null;
            }
        }

        // The same object returned when the row was first loaded comes back here on every later
        // call.
        return _jSCCrossCityEventlocationCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCCrossCityFlowerCfg GetCrossCityFlowerCfg(int id)
    {
        // Any int is accepted as the key. Whether a row exists is decided entirely by LoadCfg and
        // the guard that follows.
        if (!_jSCCrossCityFlowerCfgDic.ContainsKey(id))
        {
            JSCCrossCityFlowerCfg jSCCrossCityFlowerCfg = LoadCfg<JSCCrossCityFlowerCfg>("cross_city_flower", id);
            // The guard has the same two parts as the other getters, so a null result and a
            // foreign row look the same to callers.
            if (jSCCrossCityFlowerCfg != null && jSCCrossCityFlowerCfg.id == id)
            {
                _jSCCrossCityFlowerCfgDic.Add(id, jSCCrossCityFlowerCfg);
                return jSCCrossCityFlowerCfg;
            }
            else
            {
                // No caching of misses means an id that starts loading successfully later will
                // then be cached.
                return null;
            }
        }

        return _jSCCrossCityFlowerCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCCrossCityLocationCfg GetCrossCityLocationCfg(int id)
    {
        // Hits skip the load and go straight to the final return.
        if (!_jSCCrossCityLocationCfgDic.ContainsKey(id))
        {
            JSCCrossCityLocationCfg jSCCrossCityLocationCfg = LoadCfg<JSCCrossCityLocationCfg>("cross_city_location", id);
            // Only a row carrying exactly the requested id passes. Any other result becomes null
            // for the caller.
            if (jSCCrossCityLocationCfg != null && jSCCrossCityLocationCfg.id == id)
            {
                _jSCCrossCityLocationCfgDic.Add(id, jSCCrossCityLocationCfg);
                return jSCCrossCityLocationCfg;
            }
            else
            {
                return null;
            }
        }

        // Entries stay for as long as the dictionary holds them. No removal happens in this
        // getter.
        return _jSCCrossCityLocationCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCCrossFivePlatformCfg GetCrossFivePlatformCfg(int id)
    {
        // "cross_five_platform" is consulted on a miss. The dictionary answers every later request
        // for a cached id.
        if (!_jSCCrossFivePlatformCfgDic.ContainsKey(id))
        {
            JSCCrossFivePlatformCfg jSCCrossFivePlatformCfg = LoadCfg<JSCCrossFivePlatformCfg>("cross_five_platform", id);
            // Example: id 2 loading a row with id 2 is stored and returned, while a row with id 5
            // for the same request yields null.
            if (jSCCrossFivePlatformCfg != null && jSCCrossFivePlatformCfg.id == id)
            {
                _jSCCrossFivePlatformCfgDic.Add(id, jSCCrossFivePlatformCfg);
                return jSCCrossFivePlatformCfg;
            }
            else
            {
                // The null result is not remembered, so retries reach LoadCfg again.
                return null;
            }
        }

        return _jSCCrossFivePlatformCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCCrossFiveRewardGroupCfg GetCrossFiveRewardGroupCfg(int id)
    {
        // The key checked here is the same key used for the later Add and indexer read, so all
        // three agree.
        if (!_jSCCrossFiveRewardGroupCfgDic.ContainsKey(id))
        {
            JSCCrossFiveRewardGroupCfg jSCCrossFiveRewardGroupCfg = LoadCfg<JSCCrossFiveRewardGroupCfg>("cross_five_reward_group", id);
            // Validation happens before any write, so a rejected row never enters the cache.
            if (jSCCrossFiveRewardGroupCfg != null && jSCCrossFiveRewardGroupCfg.id == id)
            {
                _jSCCrossFiveRewardGroupCfgDic.Add(id, jSCCrossFiveRewardGroupCfg);
                return jSCCrossFiveRewardGroupCfg;
            }
            else
            {
                return null;
            }
        }

        // Repeated requests return one shared instance per id.
        return _jSCCrossFiveRewardGroupCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCCrossFiveRewardRankCfg GetCrossFiveRewardRankCfg(int id)
    {
        // A single dictionary field backs this getter alone.
        if (!_jSCCrossFiveRewardRankCfgDic.ContainsKey(id))
        {
            // The literal "cross_five_reward_rank" together with the id is all that LoadCfg
            // receives.
            JSCCrossFiveRewardRankCfg jSCCrossFiveRewardRankCfg = LoadCfg<JSCCrossFiveRewardRankCfg>("cross_five_reward_rank", id);
            if (jSCCrossFiveRewardRankCfg != null && jSCCrossFiveRewardRankCfg.id == id)
            {
                _jSCCrossFiveRewardRankCfgDic.Add(id, jSCCrossFiveRewardRankCfg);
                return jSCCrossFiveRewardRankCfg;
            }
            else
            {
                // Both rejection cases end here with no side effect.
                return null;
            }
        }

        return _jSCCrossFiveRewardRankCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCDailytaskCfg GetDailytaskCfg(int id)
    {
        // Daily task rows follow the same load-once-on-success pattern as every other getter.
        if (!_jSCDailytaskCfgDic.ContainsKey(id))
        {
            JSCDailytaskCfg jSCDailytaskCfg = LoadCfg<JSCDailytaskCfg>("dailytask", id);
            // Null is tested before the id field is read, so no null dereference happens on a
            // failed load.
            if (jSCDailytaskCfg != null && jSCDailytaskCfg.id == id)
            {
                _jSCDailytaskCfgDic.Add(id, jSCDailytaskCfg);
                return jSCDailytaskCfg;
            }
            else
            {
                return null;
            }
        }

        // This return always sees an entry, because it is reached only when ContainsKey was true.
        return _jSCDailytaskCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCDailytreasureCfg GetDailytreasureCfg(int id)
    {
        // The first lookup of an id goes to "dailytreasure". Later lookups of a cached id do not.
        if (!_jSCDailytreasureCfgDic.ContainsKey(id))
        {
            JSCDailytreasureCfg jSCDailytreasureCfg = LoadCfg<JSCDailytreasureCfg>("dailytreasure", id);
            // The returned row must echo the requested id to be kept. Otherwise it is dropped.
            if (jSCDailytreasureCfg != null && jSCDailytreasureCfg.id == id)
            {
                _jSCDailytreasureCfgDic.Add(id, jSCDailytreasureCfg);
                return jSCDailytreasureCfg;
            }
            else
            {
                // Callers get null both for absent rows and for mismatches.
                return null;
            }
        }

        return _jSCDailytreasureCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCDemoStoryCfg GetDemoStoryCfg(int id)
    {
        // "demoStory" is passed with its mixed case exactly as written.
        if (!_jSCDemoStoryCfgDic.ContainsKey(id))
        {
            JSCDemoStoryCfg jSCDemoStoryCfg = LoadCfg<JSCDemoStoryCfg>("demoStory", id);
            // For example, asking for id 100 and receiving id 100 caches it under 100. Receiving
            // id 99 returns null and caches nothing.
            if (jSCDemoStoryCfg != null && jSCDemoStoryCfg.id == id)
            {
                _jSCDemoStoryCfgDic.Add(id, jSCDemoStoryCfg);
                return jSCDemoStoryCfg;
            }
            else
            {
                return null;
            }
        }

        // The instance returned here is the one stored on the first successful load.
        return _jSCDemoStoryCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCDemoSubtitleCfg GetDemoSubtitleCfg(int id)
    {
        // This getter shares no cache with the story getter above, even though both read demo
        // tables.
        if (!_jSCDemoSubtitleCfgDic.ContainsKey(id))
        {
            JSCDemoSubtitleCfg jSCDemoSubtitleCfg = LoadCfg<JSCDemoSubtitleCfg>("demoSubtitle", id);
            // The guard prevents a row with a different id from being cached under the requested
            // key.
            if (jSCDemoSubtitleCfg != null && jSCDemoSubtitleCfg.id == id)
            {
                _jSCDemoSubtitleCfgDic.Add(id, jSCDemoSubtitleCfg);
                return jSCDemoSubtitleCfg;
            }
            else
            {
                // A failed lookup leaves no trace, so the next call with that id tries LoadCfg
                // again.
                return null;
            }
        }

        return _jSCDemoSubtitleCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCDepositaryCfg GetDepositaryCfg(int id)
    {
        // Only a miss triggers LoadCfg on "depositary".
        if (!_jSCDepositaryCfgDic.ContainsKey(id))
        {
            JSCDepositaryCfg jSCDepositaryCfg = LoadCfg<JSCDepositaryCfg>("depositary", id);
            if (jSCDepositaryCfg != null && jSCDepositaryCfg.id == id)
            {
                // Insert happens once per id. After this, ContainsKey is true and the load branch
                // is skipped.
                _jSCDepositaryCfgDic.Add(id, jSCDepositaryCfg);
                return jSCDepositaryCfg;
            }
            else
            {
                return null;
            }
        }

        // Reads return the shared cached object.
        return _jSCDepositaryCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCDepositaryDropCfg GetDepositaryDropCfg(int id)
    {
        // The "depositaryDrop" table is cached independently of the other depositary tables.
        if (!_jSCDepositaryDropCfgDic.ContainsKey(id))
        {
            JSCDepositaryDropCfg jSCDepositaryDropCfg = LoadCfg<JSCDepositaryDropCfg>("depositaryDrop", id);
            // Rows are accepted only if their id equals the argument. A null result short-circuits
            // before the comparison.
            if (jSCDepositaryDropCfg != null && jSCDepositaryDropCfg.id == id)
            {
                _jSCDepositaryDropCfgDic.Add(id, jSCDepositaryDropCfg);
                return jSCDepositaryDropCfg;
            }
            else
            {
                // Nothing is written on rejection.
                return null;
            }
        }

        return _jSCDepositaryDropCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCDepositaryExpCfg GetDepositaryExpCfg(int id)
    {
        // The id is used both to query LoadCfg and as the dictionary key.
        if (!_jSCDepositaryExpCfgDic.ContainsKey(id))
        {
            JSCDepositaryExpCfg jSCDepositaryExpCfg = LoadCfg<JSCDepositaryExpCfg>("depositaryExp", id);
            // Example: a request for 1 that loads a row with id 1 is cached. A request for 1 that
            // loads id 0 returns null.
            if (jSCDepositaryExpCfg != null && jSCDepositaryExpCfg.id == id)
            {
                _jSCDepositaryExpCfgDic.Add(id, jSCDepositaryExpCfg);
                return jSCDepositaryExpCfg;
            }
            else
            {
                return null;
            }
        }

        // Every hit returns the single stored instance for that id.
        return _jSCDepositaryExpCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCDepositaryTypeCfg GetDepositaryTypeCfg(int id)
    {
        // The miss path reads "depositaryType". The hit path does no loading.
        if (!_jSCDepositaryTypeCfgDic.ContainsKey(id))
        {
            JSCDepositaryTypeCfg jSCDepositaryTypeCfg = LoadCfg<JSCDepositaryTypeCfg>("depositaryType", id);
            // This is the only check before caching, so any non-null row with the matching id is
            // kept regardless of its other fields.
            if (jSCDepositaryTypeCfg != null && jSCDepositaryTypeCfg.id == id)
            {
                _jSCDepositaryTypeCfgDic.Add(id, jSCDepositaryTypeCfg);
                return jSCDepositaryTypeCfg;
            }
            else
            {
                // Rejection leaves the dictionary and the loaded row unreferenced by the cache.
                return null;
            }
        }

        return _jSCDepositaryTypeCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCDFSLCheckpointCfg GetDFSLCheckpointCfg(int id)
    {
        // "DFSL_checkpoint" is passed with its casing unchanged.
        if (!_jSCDFSLCheckpointCfgDic.ContainsKey(id))
        {
            JSCDFSLCheckpointCfg jSCDFSLCheckpointCfg = LoadCfg<JSCDFSLCheckpointCfg>("DFSL_checkpoint", id);
            // Both guard conditions must hold for the row to be stored.
            if (jSCDFSLCheckpointCfg != null && jSCDFSLCheckpointCfg.id == id)
            {
                _jSCDFSLCheckpointCfgDic.Add(id, jSCDFSLCheckpointCfg);
                return jSCDFSLCheckpointCfg;
            }
            else
            {
                return null;
            }
        }

        // Reached only on a hit. The indexer therefore finds the key.
        return _jSCDFSLCheckpointCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCDrawCardCfg GetDrawCardCfg(int id)
    {
        // The first request for each id loads from "DrawCard". Successful ids are cached from then
        // on.
        if (!_jSCDrawCardCfgDic.ContainsKey(id))
        {
            JSCDrawCardCfg jSCDrawCardCfg = LoadCfg<JSCDrawCardCfg>("DrawCard", id);
            // A mismatched id is reported as null instead of being cached under the wrong key.
            if (jSCDrawCardCfg != null && jSCDrawCardCfg.id == id)
            {
                _jSCDrawCardCfgDic.Add(id, jSCDrawCardCfg);
                return jSCDrawCardCfg;
            }
            else
            {
                return null;
            }
        }

        // Callers share the returned instance with every later caller for that id.
        return _jSCDrawCardCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCEffectCfg GetEffectCfg(int id)
    {
        // The effect table is looked up lazily. Nothing is loaded until an id is requested.
        if (!_jSCEffectCfgDic.ContainsKey(id))
        {
            JSCEffectCfg jSCEffectCfg = LoadCfg<JSCEffectCfg>("effect", id);
            // Example: GetEffectCfg(4) caches a row whose id is 4. A null from LoadCfg yields
            // null, and the next call retries.
            if (jSCEffectCfg != null && jSCEffectCfg.id == id)
            {
                _jSCEffectCfgDic.Add(id, jSCEffectCfg);
                return jSCEffectCfg;
            }
            else
            {
                return null;
            }
        }

        // The cached row is returned without reloading.
        return _jSCEffectCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCElementCfg GetElementCfg(int id)
    {
        // Ids are cached one at a time on demand, never in bulk.
        if (!_jSCElementCfgDic.ContainsKey(id))
        {
            JSCElementCfg jSCElementCfg = LoadCfg<JSCElementCfg>("element", id);
            // The id comparison keeps every dictionary key equal to the id stored in its row.
            if (jSCElementCfg != null && jSCElementCfg.id == id)
            {
                _jSCElementCfgDic.Add(id, jSCElementCfg);
                return jSCElementCfg;
            }
            else
            {
                // An unresolved id returns null and leaves no entry.
                return null;
            }
        }

        return _jSCElementCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCEmbattleCfg GetEmbattleCfg(int id)
    {
        // "Embattle" and "EmbattleNode" use separate getters and separate dictionaries.
        if (!_jSCEmbattleCfgDic.ContainsKey(id))
        {
            JSCEmbattleCfg jSCEmbattleCfg = LoadCfg<JSCEmbattleCfg>("Embattle", id);
            // Only a non-null row whose id matches is kept.
            if (jSCEmbattleCfg != null && jSCEmbattleCfg.id == id)
            {
                _jSCEmbattleCfgDic.Add(id, jSCEmbattleCfg);
                return jSCEmbattleCfg;
            }
            else
            {
                return null;
            }
        }

        // The stored reference is returned on every later hit.
        return _jSCEmbattleCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCEmbattleNodeCfg GetEmbattleNodeCfg(int id)
    {
        // A miss reads "EmbattleNode" for the given id.
        if (!_jSCEmbattleNodeCfgDic.ContainsKey(id))
        {
            JSCEmbattleNodeCfg jSCEmbattleNodeCfg = LoadCfg<JSCEmbattleNodeCfg>("EmbattleNode", id);
            if (jSCEmbattleNodeCfg != null && jSCEmbattleNodeCfg.id == id)
            {
                // Storing before returning means the fresh row and later hits are the same object.
                _jSCEmbattleNodeCfgDic.Add(id, jSCEmbattleNodeCfg);
                return jSCEmbattleNodeCfg;
            }
            else
            {
                // Nothing is cached when the guard fails.
                return null;
            }
        }

        return _jSCEmbattleNodeCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCEndlessCheckpointCfg GetEndlessCheckpointCfg(int id)
    {
        // "Endless_Checkpoint" is passed exactly as written.
        if (!_jSCEndlessCheckpointCfgDic.ContainsKey(id))
        {
            JSCEndlessCheckpointCfg jSCEndlessCheckpointCfg = LoadCfg<JSCEndlessCheckpointCfg>("Endless_Checkpoint", id);
            // Example: id 30 returning a row with id 30 passes. A row with id 31 fails, and null
            // is returned.
            if (jSCEndlessCheckpointCfg != null && jSCEndlessCheckpointCfg.id == id)
            {
                _jSCEndlessCheckpointCfgDic.Add(id, jSCEndlessCheckpointCfg);
                return jSCEndlessCheckpointCfg;
            }
            else
            {
                return null;
            }
        }

        // The hit path returns the cached row directly.
        return _jSCEndlessCheckpointCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCEnemyDropCfg GetEnemyDropCfg(int id)
    {
        // Each id is loaded at most once after it first succeeds.
        if (!_jSCEnemyDropCfgDic.ContainsKey(id))
        {
            JSCEnemyDropCfg jSCEnemyDropCfg = LoadCfg<JSCEnemyDropCfg>("enemy_drop", id);
            // A null load result stops the check before the id is read.
            if (jSCEnemyDropCfg != null && jSCEnemyDropCfg.id == id)
            {
                _jSCEnemyDropCfgDic.Add(id, jSCEnemyDropCfg);
                return jSCEnemyDropCfg;
            }
            else
            {
                // Failed ids stay uncached and are retried on the next call.
                return null;
            }
        }

        return _jSCEnemyDropCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCEquipSuitCfg GetEquipSuitCfg(int id)
    {
        // "equipSuit" is read only for ids not yet in this dictionary.
        if (!_jSCEquipSuitCfgDic.ContainsKey(id))
        {
            JSCEquipSuitCfg jSCEquipSuitCfg = LoadCfg<JSCEquipSuitCfg>("equipSuit", id);
            // The row is accepted only with an exact id match.
            if (jSCEquipSuitCfg != null && jSCEquipSuitCfg.id == id)
            {
                _jSCEquipSuitCfgDic.Add(id, jSCEquipSuitCfg);
                return jSCEquipSuitCfg;
            }
            else
            {
                return null;
            }
        }

        // Repeated calls with one id return the same instance.
        return _jSCEquipSuitCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCEquipGemCfg GetEquipGemCfg(int id)
    {
        // Gem rows and gem base rows are cached separately, even for equal ids.
        if (!_jSCEquipGemCfgDic.ContainsKey(id))
        {
            JSCEquipGemCfg jSCEquipGemCfg = LoadCfg<JSCEquipGemCfg>("equip_gem", id);
            // For example, requesting gem id 8 that loads a row with id 8 caches it. Any other id
            // in the row returns null.
            if (jSCEquipGemCfg != null && jSCEquipGemCfg.id == id)
            {
                _jSCEquipGemCfgDic.Add(id, jSCEquipGemCfg);
                return jSCEquipGemCfg;
            }
            else
            {
                return null;
            }
        }

        // Hits read the stored entry and never touch LoadCfg.
        return _jSCEquipGemCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCEquipGemBaseCfg GetEquipGemBaseCfg(int id)
    {
        // A miss passes "equip_gem_base" and the id to LoadCfg.
        if (!_jSCEquipGemBaseCfgDic.ContainsKey(id))
        {
            JSCEquipGemBaseCfg jSCEquipGemBaseCfg = LoadCfg<JSCEquipGemBaseCfg>("equip_gem_base", id);
            // The guard keeps null rows and foreign ids out of the cache.
            if (jSCEquipGemBaseCfg != null && jSCEquipGemBaseCfg.id == id)
            {
                _jSCEquipGemBaseCfgDic.Add(id, jSCEquipGemBaseCfg);
                return jSCEquipGemBaseCfg;
            }
            else
            {
                return null;
            }
        }

        // The stored row is returned by reference.
        return _jSCEquipGemBaseCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCEquipRefine3Cfg GetEquipRefine3Cfg(int id)
    {
        // Caching is per id, so refine rows load only when first requested.
        if (!_jSCEquipRefine3CfgDic.ContainsKey(id))
        {
            JSCEquipRefine3Cfg jSCEquipRefine3Cfg = LoadCfg<JSCEquipRefine3Cfg>("equip_refine3", id);
            // The returned row must carry the same id as the argument.
            if (jSCEquipRefine3Cfg != null && jSCEquipRefine3Cfg.id == id)
            {
                _jSCEquipRefine3CfgDic.Add(id, jSCEquipRefine3Cfg);
                return jSCEquipRefine3Cfg;
            }
            else
            {
                // No entry is created on failure.
                return null;
            }
        }

        return _jSCEquipRefine3CfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCEquipRefineMaxCfg GetEquipRefineMaxCfg(int id)
    {
        // "equip_refine_max" is the table read on a miss.
        if (!_jSCEquipRefineMaxCfgDic.ContainsKey(id))
        {
            JSCEquipRefineMaxCfg jSCEquipRefineMaxCfg = LoadCfg<JSCEquipRefineMaxCfg>("equip_refine_max", id);
            // Example: id 6 loaded as id 6 is stored. A null load returns null and leaves the
            // cache unchanged.
            if (jSCEquipRefineMaxCfg != null && jSCEquipRefineMaxCfg.id == id)
            {
                _jSCEquipRefineMaxCfgDic.Add(id, jSCEquipRefineMaxCfg);
                return jSCEquipRefineMaxCfg;
            }
            else
            {
                return null;
            }
        }

        // The cached instance is returned unchanged.
        return _jSCEquipRefineMaxCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCEquipStarsCfg GetEquipStarsCfg(int id)
    {
        // This dictionary holds only successfully validated star rows.
        if (!_jSCEquipStarsCfgDic.ContainsKey(id))
        {
            JSCEquipStarsCfg jSCEquipStarsCfg = LoadCfg<JSCEquipStarsCfg>("equip_stars", id);
            // Rejected rows are discarded rather than cached.
            if (jSCEquipStarsCfg != null && jSCEquipStarsCfg.id == id)
            {
                _jSCEquipStarsCfgDic.Add(id, jSCEquipStarsCfg);
                return jSCEquipStarsCfg;
            }
            else
            {
                return null;
            }
        }

        // Callers share the returned object for this id.
        return _jSCEquipStarsCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCEquipUpgrade2Cfg GetEquipUpgrade2Cfg(int id)
    {
        // "equip_upgrade2" rows load lazily, once per id on success.
        if (!_jSCEquipUpgrade2CfgDic.ContainsKey(id))
        {
            JSCEquipUpgrade2Cfg jSCEquipUpgrade2Cfg = LoadCfg<JSCEquipUpgrade2Cfg>("equip_upgrade2", id);
            // Null short-circuits the check, and a mismatched id also leads to null.
            if (jSCEquipUpgrade2Cfg != null && jSCEquipUpgrade2Cfg.id == id)
            {
                _jSCEquipUpgrade2CfgDic.Add(id, jSCEquipUpgrade2Cfg);
                return jSCEquipUpgrade2Cfg;
            }
            else
            {
                // A failed id is tried again on the next call.
                return null;
            }
        }

        return _jSCEquipUpgrade2CfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCEscortIncomeCfg GetEscortIncomeCfg(int id)
    {
        // The escort income, rewards and total tables each have their own getter and cache.
        if (!_jSCEscortIncomeCfgDic.ContainsKey(id))
        {
            JSCEscortIncomeCfg jSCEscortIncomeCfg = LoadCfg<JSCEscortIncomeCfg>("escort_income", id);
            // The row is kept only when its id equals the request.
            if (jSCEscortIncomeCfg != null && jSCEscortIncomeCfg.id == id)
            {
                _jSCEscortIncomeCfgDic.Add(id, jSCEscortIncomeCfg);
                return jSCEscortIncomeCfg;
            }
            else
            {
                return null;
            }
        }

        // The hit path returns the shared stored row.
        return _jSCEscortIncomeCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCEscortRewardsCfg GetEscortRewardsCfg(int id)
    {
        // A miss reads "escort_rewards". A hit answers from memory.
        if (!_jSCEscortRewardsCfgDic.ContainsKey(id))
        {
            JSCEscortRewardsCfg jSCEscortRewardsCfg = LoadCfg<JSCEscortRewardsCfg>("escort_rewards", id);
            // Example: asking for 9 and loading id 9 caches the row under 9.
            if (jSCEscortRewardsCfg != null && jSCEscortRewardsCfg.id == id)
            {
                _jSCEscortRewardsCfgDic.Add(id, jSCEscortRewardsCfg);
                return jSCEscortRewardsCfg;
            }
            else
            {
                // Nothing is stored when the guard fails.
                return null;
            }
        }

        return _jSCEscortRewardsCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCEscortTotalCfg GetEscortTotalCfg(int id)
    {
        // Ids are checked against this getter's dictionary alone.
        if (!_jSCEscortTotalCfgDic.ContainsKey(id))
        {
            JSCEscortTotalCfg jSCEscortTotalCfg = LoadCfg<JSCEscortTotalCfg>("escort_total", id);
            // Both a null result and an id mismatch lead to the null return.
            if (jSCEscortTotalCfg != null && jSCEscortTotalCfg.id == id)
            {
                _jSCEscortTotalCfgDic.Add(id, jSCEscortTotalCfg);
                return jSCEscortTotalCfg;
            }
            else
            {
                return null;
            }
        }

        // The same object is returned for every hit on this id.
        return _jSCEscortTotalCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCEventCfg GetEventCfg(int id)
    {
        // "Event" is passed with its capital letter as written.
        if (!_jSCEventCfgDic.ContainsKey(id))
        {
            JSCEventCfg jSCEventCfg = LoadCfg<JSCEventCfg>("Event", id);
            // The guard ensures the dictionary key and the row's id always match.
            if (jSCEventCfg != null && jSCEventCfg.id == id)
            {
                _jSCEventCfgDic.Add(id, jSCEventCfg);
                return jSCEventCfg;
            }
            else
            {
                // No caching occurs, so the next call repeats the load.
                return null;
            }
        }

        return _jSCEventCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCEventSortCfg GetEventSortCfg(int id)
    {
        // "EventSort" rows are cached independently of "Event" rows.
        if (!_jSCEventSortCfgDic.ContainsKey(id))
        {
            JSCEventSortCfg jSCEventSortCfg = LoadCfg<JSCEventSortCfg>("EventSort", id);
            // A row is kept only if it is non-null and carries the requested id.
            if (jSCEventSortCfg != null && jSCEventSortCfg.id == id)
            {
                _jSCEventSortCfgDic.Add(id, jSCEventSortCfg);
                return jSCEventSortCfg;
            }
            else
            {
                return null;
            }
        }

        // The hit returns the instance cached on first load.
        return _jSCEventSortCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCExchangeCfg GetExchangeCfg(int id)
    {
        // The exchange table is read only on a miss for the given id.
        if (!_jSCExchangeCfgDic.ContainsKey(id))
        {
            JSCExchangeCfg jSCExchangeCfg = LoadCfg<JSCExchangeCfg>("exchange", id);
            // Example: id 15 loaded with id 15 is cached. Loaded with id 16, it is dropped and
            // null is returned.
            if (jSCExchangeCfg != null && jSCExchangeCfg.id == id)
            {
                _jSCExchangeCfgDic.Add(id, jSCExchangeCfg);
                return jSCExchangeCfg;
            }
            else
            {
                return null;
            }
        }

        // Repeated reads share this one object.
        return _jSCExchangeCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCExpenseRankCfg GetExpenseRankCfg(int id)
    {
        // Each of the three expense tables has its own cache, so ids do not collide across them.
        if (!_jSCExpenseRankCfgDic.ContainsKey(id))
        {
            JSCExpenseRankCfg jSCExpenseRankCfg = LoadCfg<JSCExpenseRankCfg>("ExpenseRank", id);
            // Rows whose id differs from the argument are never stored.
            if (jSCExpenseRankCfg != null && jSCExpenseRankCfg.id == id)
            {
                _jSCExpenseRankCfgDic.Add(id, jSCExpenseRankCfg);
                return jSCExpenseRankCfg;
            }
            else
            {
                // A failure leaves the dictionary unchanged.
                return null;
            }
        }

        return _jSCExpenseRankCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCExpenseRankExchangeCfg GetExpenseRankExchangeCfg(int id)
    {
        // "ExpenseRankExchange" is read on a miss only.
        if (!_jSCExpenseRankExchangeCfgDic.ContainsKey(id))
        {
            JSCExpenseRankExchangeCfg jSCExpenseRankExchangeCfg = LoadCfg<JSCExpenseRankExchangeCfg>("ExpenseRankExchange", id);
            if (jSCExpenseRankExchangeCfg != null && jSCExpenseRankExchangeCfg.id == id)
            {
                // The entry is added once, and every later call takes the hit path.
                _jSCExpenseRankExchangeCfgDic.Add(id, jSCExpenseRankExchangeCfg);
                return jSCExpenseRankExchangeCfg;
            }
            else
            {
                return null;
            }
        }

        // The stored instance is returned directly.
        return _jSCExpenseRankExchangeCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCExpenseTotalCfg GetExpenseTotalCfg(int id)
    {
        // Any int id is forwarded to LoadCfg on a miss. There is no local bounds check.
        if (!_jSCExpenseTotalCfgDic.ContainsKey(id))
        {
            JSCExpenseTotalCfg jSCExpenseTotalCfg = LoadCfg<JSCExpenseTotalCfg>("ExpenseTotal", id);
            // The null test precedes the id test, so a failed load is never dereferenced.
            if (jSCExpenseTotalCfg != null && jSCExpenseTotalCfg.id == id)
            {
                _jSCExpenseTotalCfgDic.Add(id, jSCExpenseTotalCfg);
                return jSCExpenseTotalCfg;
            }
            else
            {
                // Callers see null for both kinds of failure.
                return null;
            }
        }

        return _jSCExpenseTotalCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCExploreSceneCfg GetExploreSceneCfg(int id)
    {
        // "explore_scene" is looked up lazily, per id.
        if (!_jSCExploreSceneCfgDic.ContainsKey(id))
        {
            JSCExploreSceneCfg jSCExploreSceneCfg = LoadCfg<JSCExploreSceneCfg>("explore_scene", id);
            // Example: id 1 returning a row with id 1 is stored and returned.
            if (jSCExploreSceneCfg != null && jSCExploreSceneCfg.id == id)
            {
                _jSCExploreSceneCfgDic.Add(id, jSCExploreSceneCfg);
                return jSCExploreSceneCfg;
            }
            else
            {
                return null;
            }
        }

        // Later calls with that id return the same cached row.
        return _jSCExploreSceneCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCFightforHeroStationCfg GetFightforHeroStationCfg(int id)
    {
        // "fightforHeroStation" is passed in its mixed case as written.
        if (!_jSCFightforHeroStationCfgDic.ContainsKey(id))
        {
            JSCFightforHeroStationCfg jSCFightforHeroStationCfg = LoadCfg<JSCFightforHeroStationCfg>("fightforHeroStation", id);
            // Only a matching, non-null row reaches the cache.
            if (jSCFightforHeroStationCfg != null && jSCFightforHeroStationCfg.id == id)
            {
                _jSCFightforHeroStationCfgDic.Add(id, jSCFightforHeroStationCfg);
                return jSCFightforHeroStationCfg;
            }
            else
            {
                // No entry is written on this path.
                return null;
            }
        }

        return _jSCFightforHeroStationCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCFightingPowerCfg GetFightingPowerCfg(int id)
    {
        // A hit returns the cached row, and a miss loads from "FightingPower".
        if (!_jSCFightingPowerCfgDic.ContainsKey(id))
        {
            JSCFightingPowerCfg jSCFightingPowerCfg = LoadCfg<JSCFightingPowerCfg>("FightingPower", id);
            // The guard keeps each key equal to its row's id.
            if (jSCFightingPowerCfg != null && jSCFightingPowerCfg.id == id)
            {
                _jSCFightingPowerCfgDic.Add(id, jSCFightingPowerCfg);
                return jSCFightingPowerCfg;
            }
            else
            {
                return null;
            }
        }

        // The cached object is shared across all callers for the id.
        return _jSCFightingPowerCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCFightingRankCfg GetFightingRankCfg(int id)
    {
        // The fighting rank cache is separate from the fighting power cache.
        if (!_jSCFightingRankCfgDic.ContainsKey(id))
        {
            JSCFightingRankCfg jSCFightingRankCfg = LoadCfg<JSCFightingRankCfg>("FightingRank", id);
            // Example: requesting id 2 that loads id 3 yields null, and the cache stays unchanged.
            if (jSCFightingRankCfg != null && jSCFightingRankCfg.id == id)
            {
                _jSCFightingRankCfgDic.Add(id, jSCFightingRankCfg);
                return jSCFightingRankCfg;
            }
            else
            {
                // A null result is not cached, so a retry calls LoadCfg again.
                return null;
            }
        }

        return _jSCFightingRankCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCFloatTextCfg GetFloatTextCfg(int id)
    {
        // Floating text rows load once per id after the first success.
        if (!_jSCFloatTextCfgDic.ContainsKey(id))
        {
            JSCFloatTextCfg jSCFloatTextCfg = LoadCfg<JSCFloatTextCfg>("FloatText", id);
            // Null is ruled out before the id is compared.
            if (jSCFloatTextCfg != null && jSCFloatTextCfg.id == id)
            {
                _jSCFloatTextCfgDic.Add(id, jSCFloatTextCfg);
                return jSCFloatTextCfg;
            }
            else
            {
                return null;
            }
        }

        // The hit path returns the stored reference.
        return _jSCFloatTextCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCFriendNpcCfg GetFriendNpcCfg(int id)
    {
        // "friendNpc" is read only for ids not yet cached.
        if (!_jSCFriendNpcCfgDic.ContainsKey(id))
        {
            JSCFriendNpcCfg jSCFriendNpcCfg = LoadCfg<JSCFriendNpcCfg>("friendNpc", id);
            // The row must carry exactly the requested id to be kept.
            if (jSCFriendNpcCfg != null && jSCFriendNpcCfg.id == id)
            {
                _jSCFriendNpcCfgDic.Add(id, jSCFriendNpcCfg);
                return jSCFriendNpcCfg;
            }
            else
            {
                // Failure leaves the dictionary as it was.
                return null;
            }
        }

        return _jSCFriendNpcCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCFunctionCfg GetFunctionCfg(int id)
    {
        // The function table uses the same check, load, validate and store sequence as the other
        // getters.
        if (!_jSCFunctionCfgDic.ContainsKey(id))
        {
            JSCFunctionCfg jSCFunctionCfg = LoadCfg<JSCFunctionCfg>("function", id);
            // Example: id 50 loaded as id 50 is stored under key 50 and returned.
            if (jSCFunctionCfg != null && jSCFunctionCfg.id == id)
            {
                _jSCFunctionCfgDic.Add(id, jSCFunctionCfg);
                return jSCFunctionCfg;
            }
            else
            {
                return null;
            }
        }

        // Later requests for 50 return that same object without loading.
        return _jSCFunctionCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCGachaGiftCfg GetGachaGiftCfg(int id)
    {
        // "gacha_gift" and "gacha_look" are cached in separate dictionaries.
        if (!_jSCGachaGiftCfgDic.ContainsKey(id))
        {
            JSCGachaGiftCfg jSCGachaGiftCfg = LoadCfg<JSCGachaGiftCfg>("gacha_gift", id);
            // A null row or a row with another id results in null.
            if (jSCGachaGiftCfg != null && jSCGachaGiftCfg.id == id)
            {
                _jSCGachaGiftCfgDic.Add(id, jSCGachaGiftCfg);
                return jSCGachaGiftCfg;
            }
            else
            {
                return null;
            }
        }

        // Hits return the shared cached instance.
        return _jSCGachaGiftCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCGachaLookCfg GetGachaLookCfg(int id)
    {
        // A miss reads "gacha_look" for the id.
        if (!_jSCGachaLookCfgDic.ContainsKey(id))
        {
            JSCGachaLookCfg jSCGachaLookCfg = LoadCfg<JSCGachaLookCfg>("gacha_look", id);
            if (jSCGachaLookCfg != null && jSCGachaLookCfg.id == id)
            {
                // Adding before returning makes the next call with this id a hit.
                _jSCGachaLookCfgDic.Add(id, jSCGachaLookCfg);
                return jSCGachaLookCfg;
            }
            else
            {
                // Nothing is cached on failure.
                return null;
            }
        }

        return _jSCGachaLookCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCGiftcodeCfg GetGiftcodeCfg(int id)
    {
        // "giftcode" rows are looked up by int id only.
        if (!_jSCGiftcodeCfgDic.ContainsKey(id))
        {
            JSCGiftcodeCfg jSCGiftcodeCfg = LoadCfg<JSCGiftcodeCfg>("giftcode", id);
            // The guard accepts only a row whose id equals the argument.
            if (jSCGiftcodeCfg != null && jSCGiftcodeCfg.id == id)
            {
                _jSCGiftcodeCfgDic.Add(id, jSCGiftcodeCfg);
                return jSCGiftcodeCfg;
            }
            else
            {
                return null;
            }
        }

        // The stored row is returned unchanged on every hit.
        return _jSCGiftcodeCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCGmitemsCfg GetGmitemsCfg(int id)
    {
        // "gmitems" is read on a miss, and the dictionary answers every later hit.
        if (!_jSCGmitemsCfgDic.ContainsKey(id))
        {
            JSCGmitemsCfg jSCGmitemsCfg = LoadCfg<JSCGmitemsCfg>("gmitems", id);
            // Example: id 0 is treated like any id and is cached only if the loaded row's id is
            // also 0.
            if (jSCGmitemsCfg != null && jSCGmitemsCfg.id == id)
            {
                _jSCGmitemsCfgDic.Add(id, jSCGmitemsCfg);
                return jSCGmitemsCfg;
            }
            else
            {
                return null;
            }
        }

        // The indexer is safe to use here because the key was confirmed present.
        return _jSCGmitemsCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCGodHeroCfg GetGodHeroCfg(int id)
    {
        // Hero rows from "god_hero" are loaded lazily, per id.
        if (!_jSCGodHeroCfgDic.ContainsKey(id))
        {
            JSCGodHeroCfg jSCGodHeroCfg = LoadCfg<JSCGodHeroCfg>("god_hero", id);
            // A failed load or an id mismatch is rejected before any write.
            if (jSCGodHeroCfg != null && jSCGodHeroCfg.id == id)
            {
                _jSCGodHeroCfgDic.Add(id, jSCGodHeroCfg);
                return jSCGodHeroCfg;
            }
            else
            {
                return null;
            }
        }

        // Each hit returns the same stored object.
        return _jSCGodHeroCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCGoldenEggsCfg GetGoldenEggsCfg(int id)
    {
        // "golden_eggs" rows are cached separately from the hammer rows below.
        if (!_jSCGoldenEggsCfgDic.ContainsKey(id))
        {
            JSCGoldenEggsCfg jSCGoldenEggsCfg = LoadCfg<JSCGoldenEggsCfg>("golden_eggs", id);
            // Only a non-null row with a matching id is kept.
            if (jSCGoldenEggsCfg != null && jSCGoldenEggsCfg.id == id)
            {
                _jSCGoldenEggsCfgDic.Add(id, jSCGoldenEggsCfg);
                return jSCGoldenEggsCfg;
            }
            else
            {
                return null;
            }
        }

        // The cached instance is returned directly.
        return _jSCGoldenEggsCfgDic[id];
    }



    /// <summary>
    /// 根据ID获取配置数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns>如果无此id，返还null</returns>
    public JSCGoldenEggsHammerCfg GetGoldenEggsHammerCfg(int id)
    {
        // A miss reads "golden_eggs_hammer". A hit returns from memory.
        if (!_jSCGoldenEggsHammerCfgDic.ContainsKey(id))
        {
            JSCGoldenEggsHammerCfg jSCGoldenEggsHammerCfg = LoadCfg<JSCGoldenEggsHammerCfg>("golden_eggs_hammer", id);
            // Example: id 3 loaded with id 3 is cached. Loaded with a different id, null is
            // returned and nothing is stored.
            if (jSCGoldenEggsHammerCfg != null && jSCGoldenEggsHammerCfg.id == id)
            {
                _jSCGoldenEggsHammerCfgDic.Add(id, jSCGoldenEggsHammerCfg);
                return jSCGoldenEggsHammerCfg;
            }
            else
            {
                // An uncached failure means the next call with this id tries LoadCfg again.
                return null;
            }
        }

        // Every later hit returns this one stored instance, shared by all callers.
        return _jSCGoldenEggsHammerCfgDic[id];
    }


}
