public partial class CfgMgr 
{ 
	public JSCLoadingTipsCfg GetLoadingTipsCfg(int id)
	{
		if(!_jSCLoadingTipsCfgDic.ContainsKey(id))
		{
			JSCLoadingTipsCfg t =LoadCfg<JSCLoadingTipsCfg>("loading_tips", id);
			if(t!=null && t.id == id)
			{
				// Add would throw if the key were already present. The ContainsKey check that
				// opens this branch is what keeps the key absent at this point.
				_jSCLoadingTipsCfgDic.Add(id, t);
				return t;
			}
			// Returning null without caching means a later call retries the same id, so callers
			// must handle null on every call, not just the first.
			return null;
		}
		// On the cached path the stored instance itself is returned, so any change a caller makes
		// to it is seen by every later caller asking for this id.
		return _jSCLoadingTipsCfgDic[id];
	}

	/// <summary>
	/// Same lazy pattern over the "loopBroadcast" table and _jSCLoopBroadcastCfgDic. Once an id is
	/// cached, later calls skip LoadCfg entirely.
	/// </summary>
	public JSCLoopBroadcastCfg GetLoopBroadcastCfg(int id)
	{
		if(!_jSCLoopBroadcastCfgDic.ContainsKey(id))
		{
			JSCLoopBroadcastCfg t =LoadCfg<JSCLoopBroadcastCfg>("loopBroadcast", id);
			// Example: GetLoopBroadcastCfg(3) loads once. If the row's id is 3 it is stored, and a
			// second call for 3 only reads the dictionary.
			if(t!=null && t.id == id)
			{
				_jSCLoopBroadcastCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCLoopBroadcastCfgDic[id];
	}

	/// <summary>
	/// Loot rows come from the "loot" table. A null result means LoadCfg returned nothing, or
	/// returned a row whose id differs from the one asked for.
	/// </summary>
	public JSCLootCfg GetLootCfg(int id)
	{
		if(!_jSCLootCfgDic.ContainsKey(id))
		{
			JSCLootCfg t =LoadCfg<JSCLootCfg>("loot", id);
			if(t!=null && t.id == id)
			{
				_jSCLootCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCLootCfgDic[id];
	}

	/// <summary>
	/// Backed by "lucky_money". The cache key is the requested id, which the id check below
	/// guarantees equals the stored row's id.
	/// </summary>
	public JSCLuckyMoneyCfg GetLuckyMoneyCfg(int id)
	{
		if(!_jSCLuckyMoneyCfgDic.ContainsKey(id))
		{
			JSCLuckyMoneyCfg t =LoadCfg<JSCLuckyMoneyCfg>("lucky_money", id);
			if(t!=null && t.id == id)
			{
				_jSCLuckyMoneyCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCLuckyMoneyCfgDic[id];
	}

	/// <summary>
	/// Reads "lucky_money_normal" into its own dictionary, separate from the lucky_money cache, so
	/// the same id can map to different rows in each.
	/// </summary>
	public JSCLuckyMoneyNormalCfg GetLuckyMoneyNormalCfg(int id)
	{
		if(!_jSCLuckyMoneyNormalCfgDic.ContainsKey(id))
		{
			JSCLuckyMoneyNormalCfg t =LoadCfg<JSCLuckyMoneyNormalCfg>("lucky_money_normal", id);
			if(t!=null && t.id == id)
			{
				_jSCLuckyMoneyNormalCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCLuckyMoneyNormalCfgDic[id];
	}

	/// <summary>
	/// Rows from "lucky_rate" are cached by id. A failed lookup leaves _jSCLuckyRateCfgDic
	/// unchanged.
	/// </summary>
	public JSCLuckyRateCfg GetLuckyRateCfg(int id)
	{
		if(!_jSCLuckyRateCfgDic.ContainsKey(id))
		{
			JSCLuckyRateCfg t =LoadCfg<JSCLuckyRateCfg>("lucky_rate", id);
			if(t!=null && t.id == id)
			{
				_jSCLuckyRateCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCLuckyRateCfgDic[id];
	}

	/// <summary>
	/// Resolves "lucky_treasure" rows lazily. Every successful first call adds exactly one
	/// dictionary entry.
	/// </summary>
	public JSCLuckyTreasureCfg GetLuckyTreasureCfg(int id)
	{
		if(!_jSCLuckyTreasureCfgDic.ContainsKey(id))
		{
			JSCLuckyTreasureCfg t =LoadCfg<JSCLuckyTreasureCfg>("lucky_treasure", id);
			if(t!=null && t.id == id)
			{
				_jSCLuckyTreasureCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCLuckyTreasureCfgDic[id];
	}

	/// <summary>
	/// Caches "lucky_treasure_rate" rows. Repeated requests for an id that never loads call LoadCfg
	/// every time, because nothing is stored for it.
	/// </summary>
	public JSCLuckyTreasureRateCfg GetLuckyTreasureRateCfg(int id)
	{
		if(!_jSCLuckyTreasureRateCfgDic.ContainsKey(id))
		{
			JSCLuckyTreasureRateCfg t =LoadCfg<JSCLuckyTreasureRateCfg>("lucky_treasure_rate", id);
			if(t!=null && t.id == id)
			{
				_jSCLuckyTreasureRateCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCLuckyTreasureRateCfgDic[id];
	}

	/// <summary>
	/// Looks up "lucky_treasure_reward" by id, loading on a miss and storing only a row whose id
	/// matches the request.
	/// </summary>
	public JSCLuckyTreasureRewardCfg GetLuckyTreasureRewardCfg(int id)
	{
		if(!_jSCLuckyTreasureRewardCfgDic.ContainsKey(id))
		{
			JSCLuckyTreasureRewardCfg t =LoadCfg<JSCLuckyTreasureRewardCfg>("lucky_treasure_reward", id);
			if(t!=null && t.id == id)
			{
				_jSCLuckyTreasureRewardCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCLuckyTreasureRewardCfgDic[id];
	}

	/// <summary>
	/// Mail rows are read from the "mail" table. After the first successful call for an id, the
	/// dictionary answers alone.
	/// </summary>
	public JSCMailCfg GetMailCfg(int id)
	{
		if(!_jSCMailCfgDic.ContainsKey(id))
		{
			JSCMailCfg t =LoadCfg<JSCMailCfg>("mail", id);
			// Example: requesting 100 and getting back a row with id 100 stores it. Getting back a
			// row with id 0 returns null and stores nothing.
			if(t!=null && t.id == id)
			{
				_jSCMailCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCMailCfgDic[id];
	}

	/// <summary>
	/// Backed by "moneytree". The id check keeps the cache from holding a row under a key that
	/// differs from its own id.
	/// </summary>
	public JSCMoneytreeCfg GetMoneytreeCfg(int id)
	{
		if(!_jSCMoneytreeCfgDic.ContainsKey(id))
		{
			JSCMoneytreeCfg t =LoadCfg<JSCMoneytreeCfg>("moneytree", id);
			if(t!=null && t.id == id)
			{
				_jSCMoneytreeCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCMoneytreeCfgDic[id];
	}

	/// <summary>
	/// Same load-once-then-cache flow for "moneytree_exchange", kept apart from the moneytree and
	/// moneytree_reward caches.
	/// </summary>
	public JSCMoneytreeExchangeCfg GetMoneytreeExchangeCfg(int id)
	{
		if(!_jSCMoneytreeExchangeCfgDic.ContainsKey(id))
		{
			JSCMoneytreeExchangeCfg t =LoadCfg<JSCMoneytreeExchangeCfg>("moneytree_exchange", id);
			if(t!=null && t.id == id)
			{
				_jSCMoneytreeExchangeCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCMoneytreeExchangeCfgDic[id];
	}

	/// <summary>
	/// "moneytree_reward" rows are returned from _jSCMoneytreeRewardCfgDic when present; otherwise
	/// they are loaded and validated first.
	/// </summary>
	public JSCMoneytreeRewardCfg GetMoneytreeRewardCfg(int id)
	{
		if(!_jSCMoneytreeRewardCfgDic.ContainsKey(id))
		{
			JSCMoneytreeRewardCfg t =LoadCfg<JSCMoneytreeRewardCfg>("moneytree_reward", id);
			if(t!=null && t.id == id)
			{
				_jSCMoneytreeRewardCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCMoneytreeRewardCfgDic[id];
	}

	/// <summary>
	/// Loads "monsters" rows on demand. A returned instance is shared with all later callers for
	/// that id.
	/// </summary>
	public JSCMonstersCfg GetMonstersCfg(int id)
	{
		if(!_jSCMonstersCfgDic.ContainsKey(id))
		{
			JSCMonstersCfg t =LoadCfg<JSCMonstersCfg>("monsters", id);
			// Only a non-null row whose id equals the argument reaches the cache. The null check
			// also prevents reading t.id on a null reference.
			if(t!=null && t.id == id)
			{
				_jSCMonstersCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCMonstersCfgDic[id];
	}

	/// <summary>
	/// Reads "new_function_warning" through LoadCfg on a miss. A null return is never cached, so
	/// the next call tries again.
	/// </summary>
	public JSCNewFunctionWarningCfg GetNewFunctionWarningCfg(int id)
	{
		if(!_jSCNewFunctionWarningCfgDic.ContainsKey(id))
		{
			JSCNewFunctionWarningCfg t =LoadCfg<JSCNewFunctionWarningCfg>("new_function_warning", id);
			if(t!=null && t.id == id)
			{
				_jSCNewFunctionWarningCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCNewFunctionWarningCfgDic[id];
	}

	/// <summary>
	/// Cache for the "new_server_ranking" table, filled one id at a time as callers ask.
	/// </summary>
	public JSCNewServerRankingCfg GetNewServerRankingCfg(int id)
	{
		if(!_jSCNewServerRankingCfgDic.ContainsKey(id))
		{
			JSCNewServerRankingCfg t =LoadCfg<JSCNewServerRankingCfg>("new_server_ranking", id);
			if(t!=null && t.id == id)
			{
				_jSCNewServerRankingCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCNewServerRankingCfgDic[id];
	}

	/// <summary>
	/// "new_server_ranking_config" has its own dictionary, so its ids do not collide with those of
	/// new_server_ranking.
	/// </summary>
	public JSCNewServerRankingConfigCfg GetNewServerRankingConfigCfg(int id)
	{
		if(!_jSCNewServerRankingConfigCfgDic.ContainsKey(id))
		{
			JSCNewServerRankingConfigCfg t =LoadCfg<JSCNewServerRankingConfigCfg>("new_server_ranking_config", id);
			if(t!=null && t.id == id)
			{
				_jSCNewServerRankingConfigCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCNewServerRankingConfigCfgDic[id];
	}

	/// <summary>
	/// Lazily fetches "new_server_ranking_point" rows and keeps them for the rest of the
	/// dictionary's life.
	/// </summary>
	public JSCNewServerRankingPointCfg GetNewServerRankingPointCfg(int id)
	{
		if(!_jSCNewServerRankingPointCfgDic.ContainsKey(id))
		{
			JSCNewServerRankingPointCfg t =LoadCfg<JSCNewServerRankingPointCfg>("new_server_ranking_point", id);
			if(t!=null && t.id == id)
			{
				_jSCNewServerRankingPointCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCNewServerRankingPointCfgDic[id];
	}

	/// <summary>
	/// Backed by "new_server_treasure". A miss costs one LoadCfg call, and a hit costs two
	/// dictionary lookups: ContainsKey, then the indexer.
	/// </summary>
	public JSCNewServerTreasureCfg GetNewServerTreasureCfg(int id)
	{
		if(!_jSCNewServerTreasureCfgDic.ContainsKey(id))
		{
			JSCNewServerTreasureCfg t =LoadCfg<JSCNewServerTreasureCfg>("new_server_treasure", id);
			if(t!=null && t.id == id)
			{
				_jSCNewServerTreasureCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCNewServerTreasureCfgDic[id];
	}

	/// <summary>
	/// Same pattern for "new_server_treasure_config". The result is null unless the loaded row
	/// reports the requested id.
	/// </summary>
	public JSCNewServerTreasureConfigCfg GetNewServerTreasureConfigCfg(int id)
	{
		if(!_jSCNewServerTreasureConfigCfgDic.ContainsKey(id))
		{
			JSCNewServerTreasureConfigCfg t =LoadCfg<JSCNewServerTreasureConfigCfg>("new_server_treasure_config", id);
			if(t!=null && t.id == id)
			{
				_jSCNewServerTreasureConfigCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCNewServerTreasureConfigCfgDic[id];
	}

	/// <summary>
	/// Reads "new_server_treasure_reward". Example: a first call for 2 loads and stores the row,
	/// and a second call for 2 reads it from the dictionary.
	/// </summary>
	public JSCNewServerTreasureRewardCfg GetNewServerTreasureRewardCfg(int id)
	{
		if(!_jSCNewServerTreasureRewardCfgDic.ContainsKey(id))
		{
			JSCNewServerTreasureRewardCfg t =LoadCfg<JSCNewServerTreasureRewardCfg>("new_server_treasure_reward", id);
			if(t!=null && t.id == id)
			{
				_jSCNewServerTreasureRewardCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCNewServerTreasureRewardCfgDic[id];
	}

	/// <summary>
	/// Loads rows of "npcAI" by id, with the table name passed exactly as written here.
	/// </summary>
	public JSCNpcAICfg GetNpcAICfg(int id)
	{
		if(!_jSCNpcAICfgDic.ContainsKey(id))
		{
			JSCNpcAICfg t =LoadCfg<JSCNpcAICfg>("npcAI", id);
			if(t!=null && t.id == id)
			{
				_jSCNpcAICfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCNpcAICfgDic[id];
	}

	/// <summary>
	/// "npcAIBehavior" rows are cached in _jSCNpcAIBehaviorCfgDic after the first successful load.
	/// </summary>
	public JSCNpcAIBehaviorCfg GetNpcAIBehaviorCfg(int id)
	{
		if(!_jSCNpcAIBehaviorCfgDic.ContainsKey(id))
		{
			JSCNpcAIBehaviorCfg t =LoadCfg<JSCNpcAIBehaviorCfg>("npcAIBehavior", id);
			if(t!=null && t.id == id)
			{
				_jSCNpcAIBehaviorCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCNpcAIBehaviorCfgDic[id];
	}

	/// <summary>
	/// Loads "npcAICondition" rows on demand. Rejected or missing rows return null and are retried
	/// on later calls.
	/// </summary>
	public JSCNpcAIConditionCfg GetNpcAIConditionCfg(int id)
	{
		if(!_jSCNpcAIConditionCfgDic.ContainsKey(id))
		{
			JSCNpcAIConditionCfg t =LoadCfg<JSCNpcAIConditionCfg>("npcAICondition", id);
			if(t!=null && t.id == id)
			{
				_jSCNpcAIConditionCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCNpcAIConditionCfgDic[id];
	}

	/// <summary>
	/// Backed by "oppo_level". The cached row is the exact object LoadCfg produced on the first
	/// successful call.
	/// </summary>
	public JSCOppoLevelCfg GetOppoLevelCfg(int id)
	{
		if(!_jSCOppoLevelCfgDic.ContainsKey(id))
		{
			JSCOppoLevelCfg t =LoadCfg<JSCOppoLevelCfg>("oppo_level", id);
			if(t!=null && t.id == id)
			{
				_jSCOppoLevelCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCOppoLevelCfgDic[id];
	}

	/// <summary>
	/// Reads "oppo_sign" lazily. The dictionary never holds a null value, because null is filtered
	/// before Add.
	/// </summary>
	public JSCOppoSignCfg GetOppoSignCfg(int id)
	{
		if(!_jSCOppoSignCfgDic.ContainsKey(id))
		{
			JSCOppoSignCfg t =LoadCfg<JSCOppoSignCfg>("oppo_sign", id);
			if(t!=null && t.id == id)
			{
				_jSCOppoSignCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCOppoSignCfgDic[id];
	}

	/// <summary>
	/// The table name "PersonalScoreReward" is handed to LoadCfg verbatim, including its
	/// capitalisation.
	/// </summary>
	public JSCPersonalScoreRewardCfg GetPersonalScoreRewardCfg(int id)
	{
		if(!_jSCPersonalScoreRewardCfgDic.ContainsKey(id))
		{
			JSCPersonalScoreRewardCfg t =LoadCfg<JSCPersonalScoreRewardCfg>("PersonalScoreReward", id);
			if(t!=null && t.id == id)
			{
				_jSCPersonalScoreRewardCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCPersonalScoreRewardCfgDic[id];
	}

	/// <summary>
	/// Reads the "Pets" table on a miss and caches a row only when its id matches the one
	/// requested.
	/// </summary>
	public JSCPetsCfg GetPetsCfg(int id)
	{
		if(!_jSCPetsCfgDic.ContainsKey(id))
		{
			JSCPetsCfg t =LoadCfg<JSCPetsCfg>("Pets", id);
			if(t!=null && t.id == id)
			{
				_jSCPetsCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCPetsCfgDic[id];
	}

	/// <summary>
	/// "Pet_awake" rows are cached per id. Each id is added at most once, guarded by the
	/// ContainsKey check.
	/// </summary>
	public JSCPetAwakeCfg GetPetAwakeCfg(int id)
	{
		if(!_jSCPetAwakeCfgDic.ContainsKey(id))
		{
			JSCPetAwakeCfg t =LoadCfg<JSCPetAwakeCfg>("Pet_awake", id);
			if(t!=null && t.id == id)
			{
				_jSCPetAwakeCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCPetAwakeCfgDic[id];
	}

	/// <summary>
	/// Same lazy cache for "Pet_awake_train", kept separate from the Pet_awake cache.
	/// </summary>
	public JSCPetAwakeTrainCfg GetPetAwakeTrainCfg(int id)
	{
		if(!_jSCPetAwakeTrainCfgDic.ContainsKey(id))
		{
			JSCPetAwakeTrainCfg t =LoadCfg<JSCPetAwakeTrainCfg>("Pet_awake_train", id);
			if(t!=null && t.id == id)
			{
				_jSCPetAwakeTrainCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCPetAwakeTrainCfgDic[id];
	}

	/// <summary>
	/// Loads "Pet_gain" rows. A failed first call does not block a later one, since nothing is
	/// recorded for it.
	/// </summary>
	public JSCPetGainCfg GetPetGainCfg(int id)
	{
		if(!_jSCPetGainCfgDic.ContainsKey(id))
		{
			JSCPetGainCfg t =LoadCfg<JSCPetGainCfg>("Pet_gain", id);
			if(t!=null && t.id == id)
			{
				_jSCPetGainCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCPetGainCfgDic[id];
	}

	/// <summary>
	/// Backed by "Pet_gain_box". Results are shared instances held in _jSCPetGainBoxCfgDic.
	/// </summary>
	public JSCPetGainBoxCfg GetPetGainBoxCfg(int id)
	{
		if(!_jSCPetGainBoxCfgDic.ContainsKey(id))
		{
			JSCPetGainBoxCfg t =LoadCfg<JSCPetGainBoxCfg>("Pet_gain_box", id);
			if(t!=null && t.id == id)
			{
				_jSCPetGainBoxCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCPetGainBoxCfgDic[id];
	}

	/// <summary>
	/// The table name "Pet_specail_att" is passed to LoadCfg exactly as spelled here, and the
	/// result is cached by id.
	/// </summary>
	public JSCPetSpecailAttCfg GetPetSpecailAttCfg(int id)
	{
		if(!_jSCPetSpecailAttCfgDic.ContainsKey(id))
		{
			JSCPetSpecailAttCfg t =LoadCfg<JSCPetSpecailAttCfg>("Pet_specail_att", id);
			if(t!=null && t.id == id)
			{
				_jSCPetSpecailAttCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCPetSpecailAttCfgDic[id];
	}

	/// <summary>
	/// Reads "Pet_train" on demand. A row whose id differs from the argument is discarded and null
	/// is returned.
	/// </summary>
	public JSCPetTrainCfg GetPetTrainCfg(int id)
	{
		if(!_jSCPetTrainCfgDic.ContainsKey(id))
		{
			JSCPetTrainCfg t =LoadCfg<JSCPetTrainCfg>("Pet_train", id);
			if(t!=null && t.id == id)
			{
				_jSCPetTrainCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCPetTrainCfgDic[id];
	}

	/// <summary>
	/// "Pet_train_ctr" lookups go to the dictionary first and to LoadCfg only on a miss.
	/// </summary>
	public JSCPetTrainCtrCfg GetPetTrainCtrCfg(int id)
	{
		if(!_jSCPetTrainCtrCfgDic.ContainsKey(id))
		{
			JSCPetTrainCtrCfg t =LoadCfg<JSCPetTrainCtrCfg>("Pet_train_ctr", id);
			if(t!=null && t.id == id)
			{
				_jSCPetTrainCtrCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCPetTrainCtrCfgDic[id];
	}

	/// <summary>
	/// Caches "Pet_upgrade" rows. Example: an id that LoadCfg cannot resolve returns null on every
	/// call and leaves the cache unchanged.
	/// </summary>
	public JSCPetUpgradeCfg GetPetUpgradeCfg(int id)
	{
		if(!_jSCPetUpgradeCfgDic.ContainsKey(id))
		{
			JSCPetUpgradeCfg t =LoadCfg<JSCPetUpgradeCfg>("Pet_upgrade", id);
			if(t!=null && t.id == id)
			{
				_jSCPetUpgradeCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCPetUpgradeCfgDic[id];
	}

	/// <summary>
	/// Loads "Pet_upStar" rows lazily under the requested id.
	/// </summary>
	public JSCPetUpStarCfg GetPetUpStarCfg(int id)
	{
		if(!_jSCPetUpStarCfgDic.ContainsKey(id))
		{
			JSCPetUpStarCfg t =LoadCfg<JSCPetUpStarCfg>("Pet_upStar", id);
			if(t!=null && t.id == id)
			{
				_jSCPetUpStarCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCPetUpStarCfgDic[id];
	}

	/// <summary>
	/// Plot rows come from "plot". After the first valid load, later calls never touch LoadCfg
	/// again for that id.
	/// </summary>
	public JSCPlotCfg GetPlotCfg(int id)
	{
		if(!_jSCPlotCfgDic.ContainsKey(id))
		{
			JSCPlotCfg t =LoadCfg<JSCPlotCfg>("plot", id);
			if(t!=null && t.id == id)
			{
				_jSCPlotCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCPlotCfgDic[id];
	}

	/// <summary>
	/// Reads "plot_ATT", a table separate from "plot" with its own dictionary and its own id space.
	/// </summary>
	public JSCPlotATTCfg GetPlotATTCfg(int id)
	{
		if(!_jSCPlotATTCfgDic.ContainsKey(id))
		{
			JSCPlotATTCfg t =LoadCfg<JSCPlotATTCfg>("plot_ATT", id);
			if(t!=null && t.id == id)
			{
				_jSCPlotATTCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCPlotATTCfgDic[id];
	}

	/// <summary>
	/// Backed by "portal". Null means no row with this id was produced, and the miss is retried on
	/// the next call.
	/// </summary>
	public JSCPortalCfg GetPortalCfg(int id)
	{
		if(!_jSCPortalCfgDic.ContainsKey(id))
		{
			JSCPortalCfg t =LoadCfg<JSCPortalCfg>("portal", id);
			if(t!=null && t.id == id)
			{
				_jSCPortalCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCPortalCfgDic[id];
	}

	/// <summary>
	/// Loads "profile_picture" rows on first use and returns the cached instance afterwards.
	/// </summary>
	public JSCProfilePictureCfg GetProfilePictureCfg(int id)
	{
		if(!_jSCProfilePictureCfgDic.ContainsKey(id))
		{
			JSCProfilePictureCfg t =LoadCfg<JSCProfilePictureCfg>("profile_picture", id);
			if(t!=null && t.id == id)
			{
				_jSCProfilePictureCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCProfilePictureCfgDic[id];
	}

	/// <summary>
	/// Caches "propGetway" rows. The null check comes before the id comparison so that t.id is
	/// never read from null.
	/// </summary>
	public JSCPropGetwayCfg GetPropGetwayCfg(int id)
	{
		if(!_jSCPropGetwayCfgDic.ContainsKey(id))
		{
			JSCPropGetwayCfg t =LoadCfg<JSCPropGetwayCfg>("propGetway", id);
			if(t!=null && t.id == id)
			{
				_jSCPropGetwayCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCPropGetwayCfgDic[id];
	}

	/// <summary>
	/// Reads the "PVProbot" table by id and keeps each validated row for later calls.
	/// </summary>
	public JSCPVProbotCfg GetPVProbotCfg(int id)
	{
		if(!_jSCPVProbotCfgDic.ContainsKey(id))
		{
			JSCPVProbotCfg t =LoadCfg<JSCPVProbotCfg>("PVProbot", id);
			if(t!=null && t.id == id)
			{
				_jSCPVProbotCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCPVProbotCfgDic[id];
	}

	/// <summary>
	/// "Rebate" rows are loaded once per valid id, and the returned object is shared by all
	/// callers.
	/// </summary>
	public JSCRebateCfg GetRebateCfg(int id)
	{
		if(!_jSCRebateCfgDic.ContainsKey(id))
		{
			JSCRebateCfg t =LoadCfg<JSCRebateCfg>("Rebate", id);
			if(t!=null && t.id == id)
			{
				_jSCRebateCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCRebateCfgDic[id];
	}

	/// <summary>
	/// Same pattern for "RebateTotal", cached apart from Rebate.
	/// </summary>
	public JSCRebateTotalCfg GetRebateTotalCfg(int id)
	{
		if(!_jSCRebateTotalCfgDic.ContainsKey(id))
		{
			JSCRebateTotalCfg t =LoadCfg<JSCRebateTotalCfg>("RebateTotal", id);
			if(t!=null && t.id == id)
			{
				_jSCRebateTotalCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCRebateTotalCfgDic[id];
	}

	/// <summary>
	/// Backed by "rebate_packet". Note the lowercase table name, unlike "Rebate" and "RebateTotal"
	/// above.
	/// </summary>
	public JSCRebatePacketCfg GetRebatePacketCfg(int id)
	{
		if(!_jSCRebatePacketCfgDic.ContainsKey(id))
		{
			JSCRebatePacketCfg t =LoadCfg<JSCRebatePacketCfg>("rebate_packet", id);
			if(t!=null && t.id == id)
			{
				_jSCRebatePacketCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCRebatePacketCfgDic[id];
	}

	/// <summary>
	/// Loads "rebate_packet_gold" lazily. An id mismatch yields null with no cache entry.
	/// </summary>
	public JSCRebatePacketGoldCfg GetRebatePacketGoldCfg(int id)
	{
		if(!_jSCRebatePacketGoldCfgDic.ContainsKey(id))
		{
			JSCRebatePacketGoldCfg t =LoadCfg<JSCRebatePacketGoldCfg>("rebate_packet_gold", id);
			if(t!=null && t.id == id)
			{
				_jSCRebatePacketGoldCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCRebatePacketGoldCfgDic[id];
	}

	/// <summary>
	/// Reads "rebate_packet_reward" into _jSCRebatePacketRewardCfgDic on the first successful
	/// request.
	/// </summary>
	public JSCRebatePacketRewardCfg GetRebatePacketRewardCfg(int id)
	{
		if(!_jSCRebatePacketRewardCfgDic.ContainsKey(id))
		{
			JSCRebatePacketRewardCfg t =LoadCfg<JSCRebatePacketRewardCfg>("rebate_packet_reward", id);
			if(t!=null && t.id == id)
			{
				_jSCRebatePacketRewardCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCRebatePacketRewardCfgDic[id];
	}

	/// <summary>
	/// Caches "recharge_shop" rows by id. A repeat call for a cached id returns the identical
	/// instance.
	/// </summary>
	public JSCRechargeShopCfg GetRechargeShopCfg(int id)
	{
		if(!_jSCRechargeShopCfgDic.ContainsKey(id))
		{
			JSCRechargeShopCfg t =LoadCfg<JSCRechargeShopCfg>("recharge_shop", id);
			if(t!=null && t.id == id)
			{
				_jSCRechargeShopCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCRechargeShopCfgDic[id];
	}

	/// <summary>
	/// Loads "Recommendhero" rows on demand, with the table name passed unchanged.
	/// </summary>
	public JSCRecommendheroCfg GetRecommendheroCfg(int id)
	{
		if(!_jSCRecommendheroCfgDic.ContainsKey(id))
		{
			JSCRecommendheroCfg t =LoadCfg<JSCRecommendheroCfg>("Recommendhero", id);
			if(t!=null && t.id == id)
			{
				_jSCRecommendheroCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCRecommendheroCfgDic[id];
	}

	/// <summary>
	/// Backed by "resistance". Only rows that pass the non-null and matching-id test are stored.
	/// </summary>
	public JSCResistanceCfg GetResistanceCfg(int id)
	{
		if(!_jSCResistanceCfgDic.ContainsKey(id))
		{
			JSCResistanceCfg t =LoadCfg<JSCResistanceCfg>("resistance", id);
			if(t!=null && t.id == id)
			{
				_jSCResistanceCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCResistanceCfgDic[id];
	}

	/// <summary>
	/// Reward rows from "reward" are cached. Example: GetRewardCfg(8) twice calls LoadCfg once if
	/// the first call succeeds.
	/// </summary>
	public JSCRewardCfg GetRewardCfg(int id)
	{
		if(!_jSCRewardCfgDic.ContainsKey(id))
		{
			JSCRewardCfg t =LoadCfg<JSCRewardCfg>("reward", id);
			if(t!=null && t.id == id)
			{
				_jSCRewardCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCRewardCfgDic[id];
	}

	/// <summary>
	/// Reads "roleName" lazily. Missing ids produce null each time without touching the dictionary.
	/// </summary>
	public JSCRoleNameCfg GetRoleNameCfg(int id)
	{
		if(!_jSCRoleNameCfgDic.ContainsKey(id))
		{
			JSCRoleNameCfg t =LoadCfg<JSCRoleNameCfg>("roleName", id);
			if(t!=null && t.id == id)
			{
				_jSCRoleNameCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCRoleNameCfgDic[id];
	}

	/// <summary>
	/// Loads "rune" rows once per id and serves them from _jSCRuneCfgDic afterwards.
	/// </summary>
	public JSCRuneCfg GetRuneCfg(int id)
	{
		if(!_jSCRuneCfgDic.ContainsKey(id))
		{
			JSCRuneCfg t =LoadCfg<JSCRuneCfg>("rune", id);
			if(t!=null && t.id == id)
			{
				_jSCRuneCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCRuneCfgDic[id];
	}

	/// <summary>
	/// "rune_upgrade" has its own cache, separate from rune, so the two tables never share entries.
	/// </summary>
	public JSCRuneUpgradeCfg GetRuneUpgradeCfg(int id)
	{
		if(!_jSCRuneUpgradeCfgDic.ContainsKey(id))
		{
			JSCRuneUpgradeCfg t =LoadCfg<JSCRuneUpgradeCfg>("rune_upgrade", id);
			if(t!=null && t.id == id)
			{
				_jSCRuneUpgradeCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCRuneUpgradeCfgDic[id];
	}

	/// <summary>
	/// Backed by "secret_treasure", following the same check, load, validate and store sequence.
	/// </summary>
	public JSCSecretTreasureCfg GetSecretTreasureCfg(int id)
	{
		if(!_jSCSecretTreasureCfgDic.ContainsKey(id))
		{
			JSCSecretTreasureCfg t =LoadCfg<JSCSecretTreasureCfg>("secret_treasure", id);
			if(t!=null && t.id == id)
			{
				_jSCSecretTreasureCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCSecretTreasureCfgDic[id];
	}

	/// <summary>
	/// Reads "secret_treasure_bonus". The stored key always equals the cached row's id.
	/// </summary>
	public JSCSecretTreasureBonusCfg GetSecretTreasureBonusCfg(int id)
	{
		if(!_jSCSecretTreasureBonusCfgDic.ContainsKey(id))
		{
			JSCSecretTreasureBonusCfg t =LoadCfg<JSCSecretTreasureBonusCfg>("secret_treasure_bonus", id);
			if(t!=null && t.id == id)
			{
				_jSCSecretTreasureBonusCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCSecretTreasureBonusCfgDic[id];
	}

	/// <summary>
	/// Caches "secret_treasure_rank" rows. A failed load returns null and is retried on the next
	/// call.
	/// </summary>
	public JSCSecretTreasureRankCfg GetSecretTreasureRankCfg(int id)
	{
		if(!_jSCSecretTreasureRankCfgDic.ContainsKey(id))
		{
			JSCSecretTreasureRankCfg t =LoadCfg<JSCSecretTreasureRankCfg>("secret_treasure_rank", id);
			if(t!=null && t.id == id)
			{
				_jSCSecretTreasureRankCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCSecretTreasureRankCfgDic[id];
	}

	/// <summary>
	/// Loads "secret_treasure_reward" on a miss and keeps the validated row for later callers.
	/// </summary>
	public JSCSecretTreasureRewardCfg GetSecretTreasureRewardCfg(int id)
	{
		if(!_jSCSecretTreasureRewardCfgDic.ContainsKey(id))
		{
			JSCSecretTreasureRewardCfg t =LoadCfg<JSCSecretTreasureRewardCfg>("secret_treasure_reward", id);
			if(t!=null && t.id == id)
			{
				_jSCSecretTreasureRewardCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCSecretTreasureRewardCfgDic[id];
	}

	/// <summary>
	/// The "SevenSign" table is read through LoadCfg only when the id is not yet cached.
	/// </summary>
	public JSCSevenSignCfg GetSevenSignCfg(int id)
	{
		if(!_jSCSevenSignCfgDic.ContainsKey(id))
		{
			JSCSevenSignCfg t =LoadCfg<JSCSevenSignCfg>("SevenSign", id);
			if(t!=null && t.id == id)
			{
				_jSCSevenSignCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCSevenSignCfgDic[id];
	}

	/// <summary>
	/// Backed by "shake". The returned row is shared, so mutating it affects later lookups.
	/// </summary>
	public JSCShakeCfg GetShakeCfg(int id)
	{
		if(!_jSCShakeCfgDic.ContainsKey(id))
		{
			JSCShakeCfg t =LoadCfg<JSCShakeCfg>("shake", id);
			if(t!=null && t.id == id)
			{
				_jSCShakeCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCShakeCfgDic[id];
	}

	/// <summary>
	/// Loads "ShieldWord" rows one id at a time. The cache grows only as ids are requested.
	/// </summary>
	public JSCShieldWordCfg GetShieldWordCfg(int id)
	{
		if(!_jSCShieldWordCfgDic.ContainsKey(id))
		{
			JSCShieldWordCfg t =LoadCfg<JSCShieldWordCfg>("ShieldWord", id);
			if(t!=null && t.id == id)
			{
				_jSCShieldWordCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCShieldWordCfgDic[id];
	}

	/// <summary>
	/// Reads the "shili_levelup" table by id and caches rows whose id matches.
	/// </summary>
	public JSCShiliLevelupCfg GetShiliLevelupCfg(int id)
	{
		if(!_jSCShiliLevelupCfgDic.ContainsKey(id))
		{
			JSCShiliLevelupCfg t =LoadCfg<JSCShiliLevelupCfg>("shili_levelup", id);
			if(t!=null && t.id == id)
			{
				_jSCShiliLevelupCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCShiliLevelupCfgDic[id];
	}

	/// <summary>
	/// Caches "shopping" rows, with a null result whenever LoadCfg yields nothing usable.
	/// </summary>
	public JSCShoppingCfg GetShoppingCfg(int id)
	{
		if(!_jSCShoppingCfgDic.ContainsKey(id))
		{
			JSCShoppingCfg t =LoadCfg<JSCShoppingCfg>("shopping", id);
			if(t!=null && t.id == id)
			{
				_jSCShoppingCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCShoppingCfgDic[id];
	}

	/// <summary>
	/// "SignDaily" rows are loaded lazily and stored in _jSCSignDailyCfgDic.
	/// </summary>
	public JSCSignDailyCfg GetSignDailyCfg(int id)
	{
		if(!_jSCSignDailyCfgDic.ContainsKey(id))
		{
			JSCSignDailyCfg t =LoadCfg<JSCSignDailyCfg>("SignDaily", id);
			if(t!=null && t.id == id)
			{
				_jSCSignDailyCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCSignDailyCfgDic[id];
	}

	/// <summary>
	/// Same pattern for "SignTotal", which is cached separately from SignDaily.
	/// </summary>
	public JSCSignTotalCfg GetSignTotalCfg(int id)
	{
		if(!_jSCSignTotalCfgDic.ContainsKey(id))
		{
			JSCSignTotalCfg t =LoadCfg<JSCSignTotalCfg>("SignTotal", id);
			if(t!=null && t.id == id)
			{
				_jSCSignTotalCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCSignTotalCfgDic[id];
	}

	/// <summary>
	/// Loads "skill" rows on first request. Example: GetSkillCfg(1001) stores the row only if its
	/// id is 1001.
	/// </summary>
	public JSCSkillCfg GetSkillCfg(int id)
	{
		if(!_jSCSkillCfgDic.ContainsKey(id))
		{
			JSCSkillCfg t =LoadCfg<JSCSkillCfg>("skill", id);
			if(t!=null && t.id == id)
			{
				_jSCSkillCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCSkillCfgDic[id];
	}

	/// <summary>
	/// Reads "skill_upgrade" lazily into its own dictionary. Unresolved ids return null and are
	/// retried on every call.
	/// </summary>
	public JSCSkillUpgradeCfg GetSkillUpgradeCfg(int id)
	{
		if(!_jSCSkillUpgradeCfgDic.ContainsKey(id))
		{
			JSCSkillUpgradeCfg t =LoadCfg<JSCSkillUpgradeCfg>("skill_upgrade", id);
			if(t!=null && t.id == id)
			{
				_jSCSkillUpgradeCfgDic.Add(id, t);
				return t;
			}
			return null;
		}
		return _jSCSkillUpgradeCfgDic[id];
	}

} 
