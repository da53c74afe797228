/*
 * Gives lazy, cached lookup of configuration records by integer id, one getter per table. Every
 * getter first checks its own dictionary field. On a miss it calls LoadCfg with a fixed string for
 * its table and the requested id. It keeps the result only when it is non-null and its id field
 * equals the requested id, then returns it. A missing or mismatched record yields null and leaves
 * the cache unchanged, so the next request for that id calls LoadCfg again.
 */
using UnityEngine;


public partial class CfgMgr
{
	/// <summary>
	/// Returns the vipDes record for id, or null when none matches. For example, the first call
	/// with id 3 misses the cache, then loads, stores and returns the record. A second call with id
	/// 3 returns that same stored object without calling LoadCfg.
	/// </summary>
	public JSCVipDesCfg GetVipDesCfg(int id)
	{
		// Because the test is negated, only uncached ids take the load path; a cached id goes
		// straight to the indexer at the end.
		if (!(_jSCVipDesCfgDic.ContainsKey(id)))
		{
			// The string selects what LoadCfg reads and is passed exactly as written; each getter
			// pairs its own string with its own result type.
			JSCVipDesCfg cfg = LoadCfg<JSCVipDesCfg>("vipDes", id);
			// Both tests must pass before anything is cached: a null result is not stored, and a
			// record whose id differs from the request (say 7 asked, 8 returned) is discarded
			// rather than filed under the wrong key.
			if (cfg != null && cfg.id == id)
			{
				// Add runs only after ContainsKey returned false, so this dictionary holds at most
				// one entry per id.
				_jSCVipDesCfgDic.Add(id, cfg);
				return cfg;
			}
			// This null is not remembered, so repeated requests for an id that cannot be loaded
			// reach LoadCfg every time.
			return null;
		}
		// This line is reached only when the key is present, so the indexer always finds an entry.
		return _jSCVipDesCfgDic[id];
	}
	/// <summary>
	/// Follows the same flow for the VipGift string, whose capitalisation differs from vipDes and
	/// is passed unchanged.
	/// </summary>
	public JSCVipGiftCfg GetVipGiftCfg(int id)
	{
		if (!(_jSCVipGiftCfgDic.ContainsKey(id)))
		{
			JSCVipGiftCfg cfg = LoadCfg<JSCVipGiftCfg>("VipGift", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCVipGiftCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCVipGiftCfgDic[id];
	}
	/// <summary>
	/// Reads vip_rechage_trans records; that spelling is exactly what LoadCfg receives, and it
	/// differs from the vip_recharge string used below.
	/// </summary>
	public JSCVipRechageTransCfg GetVipRechageTransCfg(int id)
	{
		if (!(_jSCVipRechageTransCfgDic.ContainsKey(id)))
		{
			JSCVipRechageTransCfg cfg = LoadCfg<JSCVipRechageTransCfg>("vip_rechage_trans", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCVipRechageTransCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCVipRechageTransCfgDic[id];
	}
	/// <summary>
	/// Uses vip_recharge and a dictionary separate from the vip_rechage_trans getter, so id 1 can
	/// map to different records in the two caches.
	/// </summary>
	public JSCVipRechargeCfg GetVipRechargeCfg(int id)
	{
		if (!(_jSCVipRechargeCfgDic.ContainsKey(id)))
		{
			JSCVipRechargeCfg cfg = LoadCfg<JSCVipRechargeCfg>("vip_recharge", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCVipRechargeCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCVipRechargeCfgDic[id];
	}
	/// <summary>
	/// Reads vip_recharge_activity; if LoadCfg returns a record with another id, the caller gets
	/// null and the next call for that id loads again.
	/// </summary>
	public JSCVipRechargeActivityCfg GetVipRechargeActivityCfg(int id)
	{
		if (!(_jSCVipRechargeActivityCfgDic.ContainsKey(id)))
		{
			JSCVipRechargeActivityCfg cfg = LoadCfg<JSCVipRechargeActivityCfg>("vip_recharge_activity", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCVipRechargeActivityCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCVipRechargeActivityCfgDic[id];
	}
	/// <summary>
	/// First of six getters whose strings start with Wilderness; each keeps a separate cache, so
	/// loading an id here stores nothing in the others.
	/// </summary>
	public JSCWildernessAdventureCfg GetWildernessAdventureCfg(int id)
	{
		if (!(_jSCWildernessAdventureCfgDic.ContainsKey(id)))
		{
			JSCWildernessAdventureCfg cfg = LoadCfg<JSCWildernessAdventureCfg>("Wilderness_adventure", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCWildernessAdventureCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCWildernessAdventureCfgDic[id];
	}
	/// <summary>
	/// For the lottery string, id 1 here and id 1 in GetWildernessAdventureCfg are loaded under
	/// different strings and cached apart.
	/// </summary>
	public JSCWildernessAdventureLotteryCfg GetWildernessAdventureLotteryCfg(int id)
	{
		if (!(_jSCWildernessAdventureLotteryCfgDic.ContainsKey(id)))
		{
			JSCWildernessAdventureLotteryCfg cfg = LoadCfg<JSCWildernessAdventureLotteryCfg>("Wilderness_adventure_lottery", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCWildernessAdventureLotteryCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCWildernessAdventureLotteryCfgDic[id];
	}
	/// <summary>
	/// For rate records, nothing is stored until LoadCfg returns a record whose id field equals the
	/// argument.
	/// </summary>
	public JSCWildernessAdventureRateCfg GetWildernessAdventureRateCfg(int id)
	{
		if (!(_jSCWildernessAdventureRateCfgDic.ContainsKey(id)))
		{
			JSCWildernessAdventureRateCfg cfg = LoadCfg<JSCWildernessAdventureRateCfg>("Wilderness_adventure_rate", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCWildernessAdventureRateCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCWildernessAdventureRateCfgDic[id];
	}
	/// <summary>
	/// For rule records, a null from LoadCfg goes back to the caller without adding an entry.
	/// </summary>
	public JSCWildernessAdventureRuleCfg GetWildernessAdventureRuleCfg(int id)
	{
		if (!(_jSCWildernessAdventureRuleCfgDic.ContainsKey(id)))
		{
			JSCWildernessAdventureRuleCfg cfg = LoadCfg<JSCWildernessAdventureRuleCfg>("Wilderness_adventure_rule", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCWildernessAdventureRuleCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCWildernessAdventureRuleCfgDic[id];
	}
	/// <summary>
	/// For task records, after the first successful load of an id, later calls for that id never
	/// reach LoadCfg.
	/// </summary>
	public JSCWildernessAdventureTaskCfg GetWildernessAdventureTaskCfg(int id)
	{
		if (!(_jSCWildernessAdventureTaskCfgDic.ContainsKey(id)))
		{
			JSCWildernessAdventureTaskCfg cfg = LoadCfg<JSCWildernessAdventureTaskCfg>("Wilderness_adventure_task", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCWildernessAdventureTaskCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCWildernessAdventureTaskCfgDic[id];
	}
	/// <summary>
	/// For question records, only the first call per id pays the loading cost, and only if a
	/// matching record is found.
	/// </summary>
	public JSCWildernessQuestionCfg GetWildernessQuestionCfg(int id)
	{
		if (!(_jSCWildernessQuestionCfgDic.ContainsKey(id)))
		{
			JSCWildernessQuestionCfg cfg = LoadCfg<JSCWildernessQuestionCfg>("Wilderness_question", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCWildernessQuestionCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCWildernessQuestionCfgDic[id];
	}
	/// <summary>
	/// For WinScoreReward records, cached ids return the same object on every later call.
	/// </summary>
	public JSCWinScoreRewardCfg GetWinScoreRewardCfg(int id)
	{
		if (!(_jSCWinScoreRewardCfgDic.ContainsKey(id)))
		{
			JSCWinScoreRewardCfg cfg = LoadCfg<JSCWinScoreRewardCfg>("WinScoreReward", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCWinScoreRewardCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCWinScoreRewardCfgDic[id];
	}
	/// <summary>
	/// For wuhun records, an id that LoadCfg cannot supply returns null each time it is requested.
	/// </summary>
	public JSCWuhunCfg GetWuhunCfg(int id)
	{
		if (!(_jSCWuhunCfgDic.ContainsKey(id)))
		{
			JSCWuhunCfg cfg = LoadCfg<JSCWuhunCfg>("wuhun", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCWuhunCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCWuhunCfgDic[id];
	}
	/// <summary>
	/// First of four wusheng_treasure getters; the three after it use longer strings with this
	/// prefix and separate dictionaries.
	/// </summary>
	public JSCWushengTreasureCfg GetWushengTreasureCfg(int id)
	{
		if (!(_jSCWushengTreasureCfgDic.ContainsKey(id)))
		{
			JSCWushengTreasureCfg cfg = LoadCfg<JSCWushengTreasureCfg>("wusheng_treasure", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCWushengTreasureCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCWushengTreasureCfgDic[id];
	}
	/// <summary>
	/// For luckypoint records, a record is stored only when its id field matches the requested id,
	/// for example 12 for 12.
	/// </summary>
	public JSCWushengTreasureLuckypointCfg GetWushengTreasureLuckypointCfg(int id)
	{
		if (!(_jSCWushengTreasureLuckypointCfgDic.ContainsKey(id)))
		{
			JSCWushengTreasureLuckypointCfg cfg = LoadCfg<JSCWushengTreasureLuckypointCfg>("wusheng_treasure_luckypoint", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCWushengTreasureLuckypointCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCWushengTreasureLuckypointCfgDic[id];
	}
	/// <summary>
	/// For ranking records, a cache hit skips loading and returns the stored object.
	/// </summary>
	public JSCWushengTreasureRankingCfg GetWushengTreasureRankingCfg(int id)
	{
		if (!(_jSCWushengTreasureRankingCfgDic.ContainsKey(id)))
		{
			JSCWushengTreasureRankingCfg cfg = LoadCfg<JSCWushengTreasureRankingCfg>("wusheng_treasure_ranking", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCWushengTreasureRankingCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCWushengTreasureRankingCfgDic[id];
	}
	/// <summary>
	/// For reward records, a miss with a matching result stores it, so a second call with the same
	/// id is answered from the dictionary.
	/// </summary>
	public JSCWushengTreasureRewardCfg GetWushengTreasureRewardCfg(int id)
	{
		if (!(_jSCWushengTreasureRewardCfgDic.ContainsKey(id)))
		{
			JSCWushengTreasureRewardCfg cfg = LoadCfg<JSCWushengTreasureRewardCfg>("wusheng_treasure_reward", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCWushengTreasureRewardCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCWushengTreasureRewardCfgDic[id];
	}
	/// <summary>
	/// For yushihezi records, the same check, load, verify and store order applies; a failed load
	/// leaves no entry.
	/// </summary>
	public JSCYushiheziCfg GetYushiheziCfg(int id)
	{
		if (!(_jSCYushiheziCfgDic.ContainsKey(id)))
		{
			JSCYushiheziCfg cfg = LoadCfg<JSCYushiheziCfg>("yushihezi", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCYushiheziCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCYushiheziCfgDic[id];
	}
	/// <summary>
	/// First of the getters whose strings start with ZC_; each passes its own string to LoadCfg and
	/// keeps its own dictionary.
	/// </summary>
	public JSCZCActionPriceCfg GetZCActionPriceCfg(int id)
	{
		if (!(_jSCZCActionPriceCfgDic.ContainsKey(id)))
		{
			JSCZCActionPriceCfg cfg = LoadCfg<JSCZCActionPriceCfg>("ZC_action_price", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCZCActionPriceCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCZCActionPriceCfgDic[id];
	}
	/// <summary>
	/// For action speed records, returns null when LoadCfg finds nothing for the id; the miss is
	/// retried on the next call.
	/// </summary>
	public JSCZCActionSpeedCfg GetZCActionSpeedCfg(int id)
	{
		if (!(_jSCZCActionSpeedCfgDic.ContainsKey(id)))
		{
			JSCZCActionSpeedCfg cfg = LoadCfg<JSCZCActionSpeedCfg>("ZC_action_speed", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCZCActionSpeedCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCZCActionSpeedCfgDic[id];
	}
	/// <summary>
	/// For explore-need records, caching happens inside the match check, so a failed load never
	/// fills the dictionary.
	/// </summary>
	public JSCZCExploreNeedCfg GetZCExploreNeedCfg(int id)
	{
		if (!(_jSCZCExploreNeedCfgDic.ContainsKey(id)))
		{
			JSCZCExploreNeedCfg cfg = LoadCfg<JSCZCExploreNeedCfg>("ZC_explore_need", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCZCExploreNeedCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCZCExploreNeedCfgDic[id];
	}
	/// <summary>
	/// For explore-type records, ids are not shared with the other ZC_explore getters, whose caches
	/// are separate.
	/// </summary>
	public JSCZCExploreTypeCfg GetZCExploreTypeCfg(int id)
	{
		if (!(_jSCZCExploreTypeCfgDic.ContainsKey(id)))
		{
			JSCZCExploreTypeCfg cfg = LoadCfg<JSCZCExploreTypeCfg>("ZC_explore_type", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCZCExploreTypeCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCZCExploreTypeCfgDic[id];
	}
	/// <summary>
	/// For explore-unlock records, a successful first load makes later lookups of that id pure
	/// dictionary reads.
	/// </summary>
	public JSCZCExploreUnlockCfg GetZCExploreUnlockCfg(int id)
	{
		if (!(_jSCZCExploreUnlockCfgDic.ContainsKey(id)))
		{
			JSCZCExploreUnlockCfg cfg = LoadCfg<JSCZCExploreUnlockCfg>("ZC_explore_unlock", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCZCExploreUnlockCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCZCExploreUnlockCfgDic[id];
	}
	/// <summary>
	/// For layer-name records, a wrong-id result (say 4 for 5) returns null and stores nothing.
	/// </summary>
	public JSCZCLayerNameCfg GetZCLayerNameCfg(int id)
	{
		if (!(_jSCZCLayerNameCfgDic.ContainsKey(id)))
		{
			JSCZCLayerNameCfg cfg = LoadCfg<JSCZCLayerNameCfg>("ZC_layer_name", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCZCLayerNameCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCZCLayerNameCfgDic[id];
	}
	/// <summary>
	/// For layer-value records, the ZC_layer_value string and this dictionary are used only by this
	/// getter.
	/// </summary>
	public JSCZCLayerValueCfg GetZCLayerValueCfg(int id)
	{
		if (!(_jSCZCLayerValueCfgDic.ContainsKey(id)))
		{
			JSCZCLayerValueCfg cfg = LoadCfg<JSCZCLayerValueCfg>("ZC_layer_value", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCZCLayerValueCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCZCLayerValueCfgDic[id];
	}
	/// <summary>
	/// For loyal-gift records, the record returned on the first successful load is the one every
	/// later caller gets.
	/// </summary>
	public JSCZCLoyalGiftCfg GetZCLoyalGiftCfg(int id)
	{
		if (!(_jSCZCLoyalGiftCfgDic.ContainsKey(id)))
		{
			JSCZCLoyalGiftCfg cfg = LoadCfg<JSCZCLoyalGiftCfg>("ZC_loyal_gift", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCZCLoyalGiftCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCZCLoyalGiftCfgDic[id];
	}
	/// <summary>
	/// For loyal-level records, a null load is passed through to the caller and retried on the next
	/// request.
	/// </summary>
	public JSCZCLoyalLevelCfg GetZCLoyalLevelCfg(int id)
	{
		if (!(_jSCZCLoyalLevelCfgDic.ContainsKey(id)))
		{
			JSCZCLoyalLevelCfg cfg = LoadCfg<JSCZCLoyalLevelCfg>("ZC_loyal_level", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCZCLoyalLevelCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCZCLoyalLevelCfgDic[id];
	}
	/// <summary>
	/// For monster-level records, each id is loaded at most once after it first succeeds.
	/// </summary>
	public JSCZCMonsterLvCfg GetZCMonsterLvCfg(int id)
	{
		if (!(_jSCZCMonsterLvCfgDic.ContainsKey(id)))
		{
			JSCZCMonsterLvCfg cfg = LoadCfg<JSCZCMonsterLvCfg>("ZC_monster_lv", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCZCMonsterLvCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCZCMonsterLvCfgDic[id];
	}
	/// <summary>
	/// For power-level records, the id check stops a record from being cached under an id it does
	/// not carry.
	/// </summary>
	public JSCZCPowerLevelCfg GetZCPowerLevelCfg(int id)
	{
		if (!(_jSCZCPowerLevelCfgDic.ContainsKey(id)))
		{
			JSCZCPowerLevelCfg cfg = LoadCfg<JSCZCPowerLevelCfg>("ZC_power_level", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCZCPowerLevelCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCZCPowerLevelCfgDic[id];
	}
	/// <summary>
	/// First of six ZC_soul getters, each with its own string and dictionary.
	/// </summary>
	public JSCZCSoulBaseCfg GetZCSoulBaseCfg(int id)
	{
		if (!(_jSCZCSoulBaseCfgDic.ContainsKey(id)))
		{
			JSCZCSoulBaseCfg cfg = LoadCfg<JSCZCSoulBaseCfg>("ZC_soul_base", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCZCSoulBaseCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCZCSoulBaseCfgDic[id];
	}
	/// <summary>
	/// For soul-quality records, a hit skips the LoadCfg call entirely.
	/// </summary>
	public JSCZCSoulQualityCfg GetZCSoulQualityCfg(int id)
	{
		if (!(_jSCZCSoulQualityCfgDic.ContainsKey(id)))
		{
			JSCZCSoulQualityCfg cfg = LoadCfg<JSCZCSoulQualityCfg>("ZC_soul_quality", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCZCSoulQualityCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCZCSoulQualityCfgDic[id];
	}
	/// <summary>
	/// For soul-star records, no entry is written for an id that cannot be loaded.
	/// </summary>
	public JSCZCSoulStarCfg GetZCSoulStarCfg(int id)
	{
		if (!(_jSCZCSoulStarCfgDic.ContainsKey(id)))
		{
			JSCZCSoulStarCfg cfg = LoadCfg<JSCZCSoulStarCfg>("ZC_soul_star", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCZCSoulStarCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCZCSoulStarCfgDic[id];
	}
	/// <summary>
	/// For soul-strengthen records, loading and caching follow the same match rule as every other
	/// getter here.
	/// </summary>
	public JSCZCSoulStrengthenCfg GetZCSoulStrengthenCfg(int id)
	{
		if (!(_jSCZCSoulStrengthenCfgDic.ContainsKey(id)))
		{
			JSCZCSoulStrengthenCfg cfg = LoadCfg<JSCZCSoulStrengthenCfg>("ZC_soul_strengthen", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCZCSoulStrengthenCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCZCSoulStrengthenCfgDic[id];
	}
	/// <summary>
	/// For soul-type records, ids map to records only within this getter's dictionary.
	/// </summary>
	public JSCZCSoulTypeCfg GetZCSoulTypeCfg(int id)
	{
		if (!(_jSCZCSoulTypeCfgDic.ContainsKey(id)))
		{
			JSCZCSoulTypeCfg cfg = LoadCfg<JSCZCSoulTypeCfg>("ZC_soul_type", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCZCSoulTypeCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCZCSoulTypeCfgDic[id];
	}
	/// <summary>
	/// For soul-value records, a mismatched id yields null and no stored entry.
	/// </summary>
	public JSCZCSoulValueCfg GetZCSoulValueCfg(int id)
	{
		if (!(_jSCZCSoulValueCfgDic.ContainsKey(id)))
		{
			JSCZCSoulValueCfg cfg = LoadCfg<JSCZCSoulValueCfg>("ZC_soul_value", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCZCSoulValueCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCZCSoulValueCfgDic[id];
	}
	/// <summary>
	/// ZC_vip has a separate cache from the vipDes and vip_recharge getters at the top, so equal
	/// ids there do not collide with this one.
	/// </summary>
	public JSCZCVipCfg GetZCVipCfg(int id)
	{
		if (!(_jSCZCVipCfgDic.ContainsKey(id)))
		{
			JSCZCVipCfg cfg = LoadCfg<JSCZCVipCfg>("ZC_vip", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCZCVipCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCZCVipCfgDic[id];
	}
	/// <summary>
	/// The last getter reads zidongtuitu records and returns the cached object once a matching
	/// record has been loaded.
	/// </summary>
	public JSCZidongtuituCfg GetZidongtuituCfg(int id)
	{
		if (!(_jSCZidongtuituCfgDic.ContainsKey(id)))
		{
			JSCZidongtuituCfg cfg = LoadCfg<JSCZidongtuituCfg>("zidongtuitu", id);
			if (cfg != null && cfg.id == id)
			{
				_jSCZidongtuituCfgDic.Add(id, cfg);
				return cfg;
			}
			return null;
		}
		return _jSCZidongtuituCfgDic[id];
	}
}
