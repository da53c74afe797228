/*
 * Looks up one configuration row per call for a long set of row types, each keyed by an integer
 * id, and keeps every row it finds in a per-type dictionary so later calls skip loading. Every
 * getter takes the same path: check its own dictionary, and on a miss call LoadCfg with a fixed
 * table name and the id. A result is accepted only when it is non-null and its id field equals the
 * requested id; an accepted row is added to the dictionary and returned. Anything else returns
 * null and leaves the dictionary untouched, so a missing id is looked up again on each call. The
 * getters share no state with each other beyond LoadCfg, and they need no particular call order.
 */
using UnityEngine;


public partial class CfgMgr : MonoBehaviour {
	/// <summary>
	/// Returns the row for id from the "skip" table and caches it on first success; for example,
	/// calling GetSkipCfg(5) twice loads once and then reads the dictionary.
	/// </summary>
	public JSCSkipCfg GetSkipCfg(int id) {
        // ContainsKey guards the Add below, because Dictionary.Add throws on a key that is already
        // present; with this check a cached id never reaches LoadCfg.
        if (!_jSCSkipCfgDic.ContainsKey(id)) {
                // The table name is a literal passed as written. The getters below mix lower-case,
                // snake_case, camelCase and PascalCase names, so changing this string changes
                // which table LoadCfg is asked for.
                JSCSkipCfg cfg = LoadCfg<JSCSkipCfg>("skip", id);
                // Both tests must pass before caching. A null result means nothing usable was
                // loaded, and a row whose id differs from the request (say id 7 asked for, row 8
                // returned) is rejected, so the dictionary never maps a key to a row with another
                // id.
                if (cfg != null && cfg.id == id) {
                    _jSCSkipCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    // Misses are not stored, so each later call with the same id runs LoadCfg
                    // again instead of returning a remembered null.
                    return null;
                }
		} else {
				// Hit path: returns the entry stored earlier without calling LoadCfg or checking
				// the id again.
				return _jSCSkipCfgDic[id];
		}
	}
	/// <summary>
	/// Same cache-then-load path over the "SmallRecharge" table. Id 0 gets no special handling, so
	/// a row with id 0 is cached and returned like any other.
	/// </summary>
	public JSCSmallRechargeCfg GetSmallRechargeCfg(int id) {
        if (!_jSCSmallRechargeCfgDic.ContainsKey(id)) {
                JSCSmallRechargeCfg cfg = LoadCfg<JSCSmallRechargeCfg>("SmallRecharge", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSmallRechargeCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSmallRechargeCfgDic[id];
		}
	}
	/// <summary>
	/// Reads "SnatchDrop" rows. Negative ids are not rejected here; they go to LoadCfg like any
	/// other id and return null unless a row with that exact id comes back.
	/// </summary>
	public JSCSnatchDropCfg GetSnatchDropCfg(int id) {
        if (!_jSCSnatchDropCfgDic.ContainsKey(id)) {
                JSCSnatchDropCfg cfg = LoadCfg<JSCSnatchDropCfg>("SnatchDrop", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSnatchDropCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSnatchDropCfgDic[id];
		}
	}
	/// <summary>
	/// Gets the "SnatchRobot" row for id. The first successful call fills _jSCSnatchRobotCfgDic for
	/// that id, and after that the result comes only from that dictionary.
	/// </summary>
	public JSCSnatchRobotCfg GetSnatchRobotCfg(int id) {
        if (!_jSCSnatchRobotCfgDic.ContainsKey(id)) {
                JSCSnatchRobotCfg cfg = LoadCfg<JSCSnatchRobotCfg>("SnatchRobot", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSnatchRobotCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSnatchRobotCfgDic[id];
		}
	}
	/// <summary>
	/// Returns the "Sound" row. Callers must check for null, because this method returns null, not
	/// a default row, when the load gives nothing usable.
	/// </summary>
	public JSCSoundCfg GetSoundCfg(int id) {
        if (!_jSCSoundCfgDic.ContainsKey(id)) {
                JSCSoundCfg cfg = LoadCfg<JSCSoundCfg>("Sound", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSoundCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSoundCfgDic[id];
		}
	}
	/// <summary>
	/// Looks up "special_box" by id. For example, requesting ids 1 and 2 once each gives two
	/// LoadCfg calls and two dictionary entries, and any repeat of either costs only a lookup.
	/// </summary>
	public JSCSpecialBoxCfg GetSpecialBoxCfg(int id) {
        if (!_jSCSpecialBoxCfgDic.ContainsKey(id)) {
                JSCSpecialBoxCfg cfg = LoadCfg<JSCSpecialBoxCfg>("special_box", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSpecialBoxCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSpecialBoxCfgDic[id];
		}
	}
	/// <summary>
	/// Fetches from "SQ10_hammering_large_bizhong". Each SQ-prefixed getter uses its own
	/// dictionary, so equal ids in different tables never collide.
	/// </summary>
	public JSCSQ10HammeringLargeBizhongCfg GetSQ10HammeringLargeBizhongCfg(int id) {
        if (!_jSCSQ10HammeringLargeBizhongCfgDic.ContainsKey(id)) {
                JSCSQ10HammeringLargeBizhongCfg cfg = LoadCfg<JSCSQ10HammeringLargeBizhongCfg>("SQ10_hammering_large_bizhong", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSQ10HammeringLargeBizhongCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSQ10HammeringLargeBizhongCfgDic[id];
		}
	}
	/// <summary>
	/// Same pattern for "SQ11_hammering_large_rate"; the row LoadCfg produced is stored in
	/// _jSCSQ11HammeringLargeRateCfgDic under the requested id.
	/// </summary>
	public JSCSQ11HammeringLargeRateCfg GetSQ11HammeringLargeRateCfg(int id) {
        if (!_jSCSQ11HammeringLargeRateCfgDic.ContainsKey(id)) {
                JSCSQ11HammeringLargeRateCfg cfg = LoadCfg<JSCSQ11HammeringLargeRateCfg>("SQ11_hammering_large_rate", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSQ11HammeringLargeRateCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSQ11HammeringLargeRateCfgDic[id];
		}
	}
	/// <summary>
	/// Lookup for "SQ12_xilian". Because of the id check on load, a cached entry's key equals its
	/// row's id field at the time it was added.
	/// </summary>
	public JSCSQ12XilianCfg GetSQ12XilianCfg(int id) {
        if (!_jSCSQ12XilianCfgDic.ContainsKey(id)) {
                JSCSQ12XilianCfg cfg = LoadCfg<JSCSQ12XilianCfg>("SQ12_xilian", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSQ12XilianCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSQ12XilianCfgDic[id];
		}
	}
	/// <summary>
	/// Lookup for "SQ13_xilian_need". A failed id goes through LoadCfg on every call, so looping
	/// over ids 1 to 10 with 4 absent calls LoadCfg for 4 on each pass.
	/// </summary>
	public JSCSQ13XilianNeedCfg GetSQ13XilianNeedCfg(int id) {
        if (!_jSCSQ13XilianNeedCfgDic.ContainsKey(id)) {
                JSCSQ13XilianNeedCfg cfg = LoadCfg<JSCSQ13XilianNeedCfg>("SQ13_xilian_need", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSQ13XilianNeedCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSQ13XilianNeedCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "SQ14_MaxLv" rows; the mixed case in the table literal is passed on unchanged.
	/// </summary>
	public JSCSQ14MaxLvCfg GetSQ14MaxLvCfg(int id) {
        if (!_jSCSQ14MaxLvCfgDic.ContainsKey(id)) {
                JSCSQ14MaxLvCfg cfg = LoadCfg<JSCSQ14MaxLvCfg>("SQ14_MaxLv", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSQ14MaxLvCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSQ14MaxLvCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "SQ1_type_init". The row is cached only after the null and id checks, so null is
	/// never stored as a dictionary value.
	/// </summary>
	public JSCSQ1TypeInitCfg GetSQ1TypeInitCfg(int id) {
        if (!_jSCSQ1TypeInitCfgDic.ContainsKey(id)) {
                JSCSQ1TypeInitCfg cfg = LoadCfg<JSCSQ1TypeInitCfg>("SQ1_type_init", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSQ1TypeInitCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSQ1TypeInitCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "SQ2_prop_init". The hit branch indexes the dictionary directly, which cannot
	/// throw KeyNotFoundException here because ContainsKey has just found the key.
	/// </summary>
	public JSCSQ2PropInitCfg GetSQ2PropInitCfg(int id) {
        if (!_jSCSQ2PropInitCfgDic.ContainsKey(id)) {
                JSCSQ2PropInitCfg cfg = LoadCfg<JSCSQ2PropInitCfg>("SQ2_prop_init", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSQ2PropInitCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSQ2PropInitCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "SQ3_little_soul_color". A hit costs two dictionary lookups (ContainsKey, then
	/// the indexer); a miss costs one before LoadCfg is called.
	/// </summary>
	public JSCSQ3LittleSoulColorCfg GetSQ3LittleSoulColorCfg(int id) {
        if (!_jSCSQ3LittleSoulColorCfgDic.ContainsKey(id)) {
                JSCSQ3LittleSoulColorCfg cfg = LoadCfg<JSCSQ3LittleSoulColorCfg>("SQ3_little_soul_color", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSQ3LittleSoulColorCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSQ3LittleSoulColorCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "SQ4_little_crit_prop". Trace for id 12: a miss, LoadCfg returns row 12, the row
	/// is added and returned, and the next call for 12 returns the stored row.
	/// </summary>
	public JSCSQ4LittleCritPropCfg GetSQ4LittleCritPropCfg(int id) {
        if (!_jSCSQ4LittleCritPropCfgDic.ContainsKey(id)) {
                JSCSQ4LittleCritPropCfg cfg = LoadCfg<JSCSQ4LittleCritPropCfg>("SQ4_little_crit_prop", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSQ4LittleCritPropCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSQ4LittleCritPropCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "SQ5_large_crit_prop". If a request for id 5 loads a row whose id is 0, the row
	/// fails the id test and the call returns null.
	/// </summary>
	public JSCSQ5LargeCritPropCfg GetSQ5LargeCritPropCfg(int id) {
        if (!_jSCSQ5LargeCritPropCfgDic.ContainsKey(id)) {
                JSCSQ5LargeCritPropCfg cfg = LoadCfg<JSCSQ5LargeCritPropCfg>("SQ5_large_crit_prop", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSQ5LargeCritPropCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSQ5LargeCritPropCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "SQ6_image". Each key must equal its row's id when added, so two different keys
	/// in this dictionary cannot hold rows with the same id.
	/// </summary>
	public JSCSQ6ImageCfg GetSQ6ImageCfg(int id) {
        if (!_jSCSQ6ImageCfgDic.ContainsKey(id)) {
                JSCSQ6ImageCfg cfg = LoadCfg<JSCSQ6ImageCfg>("SQ6_image", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSQ6ImageCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSQ6ImageCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "SQ7_correct_k". It does no range check on id itself, leaving any bounds to
	/// LoadCfg and the id match.
	/// </summary>
	public JSCSQ7CorrectKCfg GetSQ7CorrectKCfg(int id) {
        if (!_jSCSQ7CorrectKCfgDic.ContainsKey(id)) {
                JSCSQ7CorrectKCfg cfg = LoadCfg<JSCSQ7CorrectKCfg>("SQ7_correct_k", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSQ7CorrectKCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSQ7CorrectKCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "SQ8_hammering". A new table needs this same shape with its own row type,
	/// dictionary field and table literal, all three kept in step.
	/// </summary>
	public JSCSQ8HammeringCfg GetSQ8HammeringCfg(int id) {
        if (!_jSCSQ8HammeringCfgDic.ContainsKey(id)) {
                JSCSQ8HammeringCfg cfg = LoadCfg<JSCSQ8HammeringCfg>("SQ8_hammering", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSQ8HammeringCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSQ8HammeringCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "SQ9_suit". It is separate from GetSuitCfg further down, which reads "suit" into
	/// a different dictionary and type.
	/// </summary>
	public JSCSQ9SuitCfg GetSQ9SuitCfg(int id) {
        if (!_jSCSQ9SuitCfgDic.ContainsKey(id)) {
                JSCSQ9SuitCfg cfg = LoadCfg<JSCSQ9SuitCfg>("SQ9_suit", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSQ9SuitCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSQ9SuitCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "star_treasure_config". The star_treasure getters cache separately, so loading a
	/// config row does not preload the matching rank or reward rows.
	/// </summary>
	public JSCStarTreasureConfigCfg GetStarTreasureConfigCfg(int id) {
        if (!_jSCStarTreasureConfigCfgDic.ContainsKey(id)) {
                JSCStarTreasureConfigCfg cfg = LoadCfg<JSCStarTreasureConfigCfg>("star_treasure_config", id);
                if (cfg != null && cfg.id == id) {
                    _jSCStarTreasureConfigCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCStarTreasureConfigCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "star_treasure_rank"; an id found here is cached only in
	/// _jSCStarTreasureRankCfgDic.
	/// </summary>
	public JSCStarTreasureRankCfg GetStarTreasureRankCfg(int id) {
        if (!_jSCStarTreasureRankCfgDic.ContainsKey(id)) {
                JSCStarTreasureRankCfg cfg = LoadCfg<JSCStarTreasureRankCfg>("star_treasure_rank", id);
                if (cfg != null && cfg.id == id) {
                    _jSCStarTreasureRankCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCStarTreasureRankCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "star_treasure_reward". It returns null for an unusable load, and its Add never
	/// meets a duplicate key because Add only runs after ContainsKey was false.
	/// </summary>
	public JSCStarTreasureRewardCfg GetStarTreasureRewardCfg(int id) {
        if (!_jSCStarTreasureRewardCfgDic.ContainsKey(id)) {
                JSCStarTreasureRewardCfg cfg = LoadCfg<JSCStarTreasureRewardCfg>("star_treasure_reward", id);
                if (cfg != null && cfg.id == id) {
                    _jSCStarTreasureRewardCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCStarTreasureRewardCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "statue". Each found id costs one LoadCfg call, while a missing id costs one on
	/// every request.
	/// </summary>
	public JSCStatueCfg GetStatueCfg(int id) {
        if (!_jSCStatueCfgDic.ContainsKey(id)) {
                JSCStatueCfg cfg = LoadCfg<JSCStatueCfg>("statue", id);
                if (cfg != null && cfg.id == id) {
                    _jSCStatueCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCStatueCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "Story"; the literal starts with a capital S, unlike "statue" above.
	/// </summary>
	public JSCStoryCfg GetStoryCfg(int id) {
        if (!_jSCStoryCfgDic.ContainsKey(id)) {
                JSCStoryCfg cfg = LoadCfg<JSCStoryCfg>("Story", id);
                if (cfg != null && cfg.id == id) {
                    _jSCStoryCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCStoryCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "suit", with its own table and cache, apart from the SQ9_suit ones.
	/// </summary>
	public JSCSuitCfg GetSuitCfg(int id) {
        if (!_jSCSuitCfgDic.ContainsKey(id)) {
                JSCSuitCfg cfg = LoadCfg<JSCSuitCfg>("suit", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSuitCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSuitCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "SuperGrowthFund". A null result is not remembered, so it does not stop a later
	/// call for that id from loading.
	/// </summary>
	public JSCSuperGrowthFundCfg GetSuperGrowthFundCfg(int id) {
        if (!_jSCSuperGrowthFundCfgDic.ContainsKey(id)) {
                JSCSuperGrowthFundCfg cfg = LoadCfg<JSCSuperGrowthFundCfg>("SuperGrowthFund", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSuperGrowthFundCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSuperGrowthFundCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "superskill". Nothing in these getters removes entries, so once an id is cached
	/// it is returned from the dictionary from then on.
	/// </summary>
	public JSCSuperskillCfg GetSuperskillCfg(int id) {
        if (!_jSCSuperskillCfgDic.ContainsKey(id)) {
                JSCSuperskillCfg cfg = LoadCfg<JSCSuperskillCfg>("superskill", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSuperskillCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSuperskillCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "super_daily_sign". For example, the first call with id 2 loads and caches the
	/// row, and a third call with id 2 is a plain dictionary read.
	/// </summary>
	public JSCSuperDailySignCfg GetSuperDailySignCfg(int id) {
        if (!_jSCSuperDailySignCfgDic.ContainsKey(id)) {
                JSCSuperDailySignCfg cfg = LoadCfg<JSCSuperDailySignCfg>("super_daily_sign", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSuperDailySignCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSuperDailySignCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "super_zhaomu". A row is cached only if it is non-null and its id matches;
	/// otherwise the call returns null.
	/// </summary>
	public JSCSuperZhaomuCfg GetSuperZhaomuCfg(int id) {
        if (!_jSCSuperZhaomuCfgDic.ContainsKey(id)) {
                JSCSuperZhaomuCfg cfg = LoadCfg<JSCSuperZhaomuCfg>("super_zhaomu", id);
                if (cfg != null && cfg.id == id) {
                    _jSCSuperZhaomuCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCSuperZhaomuCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "taixuTip"; the camelCase table literal is passed through unchanged.
	/// </summary>
	public JSCTaixuTipCfg GetTaixuTipCfg(int id) {
        if (!_jSCTaixuTipCfgDic.ContainsKey(id)) {
                JSCTaixuTipCfg cfg = LoadCfg<JSCTaixuTipCfg>("taixuTip", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTaixuTipCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTaixuTipCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "TextDescription", cached per id, so repeated requests for a description id that
	/// exists reach LoadCfg once.
	/// </summary>
	public JSCTextDescriptionCfg GetTextDescriptionCfg(int id) {
        if (!_jSCTextDescriptionCfgDic.ContainsKey(id)) {
                JSCTextDescriptionCfg cfg = LoadCfg<JSCTextDescriptionCfg>("TextDescription", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTextDescriptionCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTextDescriptionCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "TextString", with its own dictionary, apart from TextDescription even when the
	/// ids are equal.
	/// </summary>
	public JSCTextStringCfg GetTextStringCfg(int id) {
        if (!_jSCTextStringCfgDic.ContainsKey(id)) {
                JSCTextStringCfg cfg = LoadCfg<JSCTextStringCfg>("TextString", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTextStringCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTextStringCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "top". When the load fails the checks it returns null rather than a placeholder
	/// row.
	/// </summary>
	public JSCTopCfg GetTopCfg(int id) {
        if (!_jSCTopCfgDic.ContainsKey(id)) {
                JSCTopCfg cfg = LoadCfg<JSCTopCfg>("top", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTopCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTopCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "totalRebate". The two ids must match exactly with no offset, so a request for
	/// 100 needs a row whose id is 100.
	/// </summary>
	public JSCTotalRebateCfg GetTotalRebateCfg(int id) {
        if (!_jSCTotalRebateCfgDic.ContainsKey(id)) {
                JSCTotalRebateCfg cfg = LoadCfg<JSCTotalRebateCfg>("totalRebate", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTotalRebateCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTotalRebateCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "totem". The totem getters below use four separate tables and caches.
	/// </summary>
	public JSCTotemCfg GetTotemCfg(int id) {
        if (!_jSCTotemCfgDic.ContainsKey(id)) {
                JSCTotemCfg cfg = LoadCfg<JSCTotemCfg>("totem", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTotemCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTotemCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "totem_armory", cached apart from "totem" even when ids coincide.
	/// </summary>
	public JSCTotemArmoryCfg GetTotemArmoryCfg(int id) {
        if (!_jSCTotemArmoryCfgDic.ContainsKey(id)) {
                JSCTotemArmoryCfg cfg = LoadCfg<JSCTotemArmoryCfg>("totem_armory", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTotemArmoryCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTotemArmoryCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "totem_armory_upgrade". A miss here leaves the armory cache above untouched.
	/// </summary>
	public JSCTotemArmoryUpgradeCfg GetTotemArmoryUpgradeCfg(int id) {
        if (!_jSCTotemArmoryUpgradeCfgDic.ContainsKey(id)) {
                JSCTotemArmoryUpgradeCfg cfg = LoadCfg<JSCTotemArmoryUpgradeCfg>("totem_armory_upgrade", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTotemArmoryUpgradeCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTotemArmoryUpgradeCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "totem_upgrade"; it follows the same path and stores rows in
	/// _jSCTotemUpgradeCfgDic.
	/// </summary>
	public JSCTotemUpgradeCfg GetTotemUpgradeCfg(int id) {
        if (!_jSCTotemUpgradeCfgDic.ContainsKey(id)) {
                JSCTotemUpgradeCfg cfg = LoadCfg<JSCTotemUpgradeCfg>("totem_upgrade", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTotemUpgradeCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTotemUpgradeCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "tower". Each of the tower getters that follow reads its own table literal.
	/// </summary>
	public JSCTowerCfg GetTowerCfg(int id) {
        if (!_jSCTowerCfgDic.ContainsKey(id)) {
                JSCTowerCfg cfg = LoadCfg<JSCTowerCfg>("tower", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTowerCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTowerCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "towerbox". The literal has no underscore, unlike "tower_cost" and "tower_group"
	/// below.
	/// </summary>
	public JSCTowerboxCfg GetTowerboxCfg(int id) {
        if (!_jSCTowerboxCfgDic.ContainsKey(id)) {
                JSCTowerboxCfg cfg = LoadCfg<JSCTowerboxCfg>("towerbox", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTowerboxCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTowerboxCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "towerbuff". The hit path returns the cached row without reloading or checking
	/// the id again.
	/// </summary>
	public JSCTowerbuffCfg GetTowerbuffCfg(int id) {
        if (!_jSCTowerbuffCfgDic.ContainsKey(id)) {
                JSCTowerbuffCfg cfg = LoadCfg<JSCTowerbuffCfg>("towerbuff", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTowerbuffCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTowerbuffCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "towermultiple". An id found once is served from the dictionary on every later
	/// call.
	/// </summary>
	public JSCTowermultipleCfg GetTowermultipleCfg(int id) {
        if (!_jSCTowermultipleCfgDic.ContainsKey(id)) {
                JSCTowermultipleCfg cfg = LoadCfg<JSCTowermultipleCfg>("towermultiple", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTowermultipleCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTowermultipleCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "tower_cost". Trace for a missing id 9: ContainsKey is false, LoadCfg gives null,
	/// the call returns null, and the dictionary still lacks 9.
	/// </summary>
	public JSCTowerCostCfg GetTowerCostCfg(int id) {
        if (!_jSCTowerCostCfgDic.ContainsKey(id)) {
                JSCTowerCostCfg cfg = LoadCfg<JSCTowerCostCfg>("tower_cost", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTowerCostCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTowerCostCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "tower_group", with the same rule of caching only on success.
	/// </summary>
	public JSCTowerGroupCfg GetTowerGroupCfg(int id) {
        if (!_jSCTowerGroupCfgDic.ContainsKey(id)) {
                JSCTowerGroupCfg cfg = LoadCfg<JSCTowerGroupCfg>("tower_group", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTowerGroupCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTowerGroupCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "treasures_refine2". The digit is part of the table literal and is passed
	/// unchanged.
	/// </summary>
	public JSCTreasuresRefine2Cfg GetTreasuresRefine2Cfg(int id) {
        if (!_jSCTreasuresRefine2CfgDic.ContainsKey(id)) {
                JSCTreasuresRefine2Cfg cfg = LoadCfg<JSCTreasuresRefine2Cfg>("treasures_refine2", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTreasuresRefine2CfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTreasuresRefine2CfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "treasures_upgrade2", cached apart from the refine table.
	/// </summary>
	public JSCTreasuresUpgrade2Cfg GetTreasuresUpgrade2Cfg(int id) {
        if (!_jSCTreasuresUpgrade2CfgDic.ContainsKey(id)) {
                JSCTreasuresUpgrade2Cfg cfg = LoadCfg<JSCTreasuresUpgrade2Cfg>("treasures_upgrade2", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTreasuresUpgrade2CfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTreasuresUpgrade2CfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "trial", separate from "trialrobot" even though the names share a prefix.
	/// </summary>
	public JSCTrialCfg GetTrialCfg(int id) {
        if (!_jSCTrialCfgDic.ContainsKey(id)) {
                JSCTrialCfg cfg = LoadCfg<JSCTrialCfg>("trial", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTrialCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTrialCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "trialrobot", with one LoadCfg call per found id.
	/// </summary>
	public JSCTrialrobotCfg GetTrialrobotCfg(int id) {
        if (!_jSCTrialrobotCfgDic.ContainsKey(id)) {
                JSCTrialrobotCfg cfg = LoadCfg<JSCTrialrobotCfg>("trialrobot", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTrialrobotCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTrialrobotCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "turntable". The gold, rate and reward tables below are each loaded and cached on
	/// their own.
	/// </summary>
	public JSCTurntableCfg GetTurntableCfg(int id) {
        if (!_jSCTurntableCfgDic.ContainsKey(id)) {
                JSCTurntableCfg cfg = LoadCfg<JSCTurntableCfg>("turntable", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTurntableCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTurntableCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "turntable_gold". It returns null when the loaded row's id disagrees with the
	/// request.
	/// </summary>
	public JSCTurntableGoldCfg GetTurntableGoldCfg(int id) {
        if (!_jSCTurntableGoldCfgDic.ContainsKey(id)) {
                JSCTurntableGoldCfg cfg = LoadCfg<JSCTurntableGoldCfg>("turntable_gold", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTurntableGoldCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTurntableGoldCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "turntable_rate". Id 1, once found, is kept in _jSCTurntableRateCfgDic and
	/// returned directly after that.
	/// </summary>
	public JSCTurntableRateCfg GetTurntableRateCfg(int id) {
        if (!_jSCTurntableRateCfgDic.ContainsKey(id)) {
                JSCTurntableRateCfg cfg = LoadCfg<JSCTurntableRateCfg>("turntable_rate", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTurntableRateCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTurntableRateCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "turntable_reward", with the same rules as its turntable neighbours.
	/// </summary>
	public JSCTurntableRewardCfg GetTurntableRewardCfg(int id) {
        if (!_jSCTurntableRewardCfgDic.ContainsKey(id)) {
                JSCTurntableRewardCfg cfg = LoadCfg<JSCTurntableRewardCfg>("turntable_reward", id);
                if (cfg != null && cfg.id == id) {
                    _jSCTurntableRewardCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCTurntableRewardCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "UIEffect"; the upper-case prefix in the literal is passed as written.
	/// </summary>
	public JSCUIEffectCfg GetUIEffectCfg(int id) {
        if (!_jSCUIEffectCfgDic.ContainsKey(id)) {
                JSCUIEffectCfg cfg = LoadCfg<JSCUIEffectCfg>("UIEffect", id);
                if (cfg != null && cfg.id == id) {
                    _jSCUIEffectCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCUIEffectCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "UIinfo", with a cache kept apart from UIEffect.
	/// </summary>
	public JSCUIinfoCfg GetUIinfoCfg(int id) {
        if (!_jSCUIinfoCfgDic.ContainsKey(id)) {
                JSCUIinfoCfg cfg = LoadCfg<JSCUIinfoCfg>("UIinfo", id);
                if (cfg != null && cfg.id == id) {
                    _jSCUIinfoCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCUIinfoCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "union_config". Each union getter below holds its own dictionary, so a config row
	/// and an event row with the same id never mix.
	/// </summary>
	public JSCUnionConfigCfg GetUnionConfigCfg(int id) {
        if (!_jSCUnionConfigCfgDic.ContainsKey(id)) {
                JSCUnionConfigCfg cfg = LoadCfg<JSCUnionConfigCfg>("union_config", id);
                if (cfg != null && cfg.id == id) {
                    _jSCUnionConfigCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCUnionConfigCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "union_event". It returns null when the load is unusable.
	/// </summary>
	public JSCUnionEventCfg GetUnionEventCfg(int id) {
        if (!_jSCUnionEventCfgDic.ContainsKey(id)) {
                JSCUnionEventCfg cfg = LoadCfg<JSCUnionEventCfg>("union_event", id);
                if (cfg != null && cfg.id == id) {
                    _jSCUnionEventCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCUnionEventCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "union_flag". The row is cached on the first load that matches.
	/// </summary>
	public JSCUnionFlagCfg GetUnionFlagCfg(int id) {
        if (!_jSCUnionFlagCfgDic.ContainsKey(id)) {
                JSCUnionFlagCfg cfg = LoadCfg<JSCUnionFlagCfg>("union_flag", id);
                if (cfg != null && cfg.id == id) {
                    _jSCUnionFlagCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCUnionFlagCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "union_jibai_box". It applies the same id-mismatch check before caching.
	/// </summary>
	public JSCUnionJibaiBoxCfg GetUnionJibaiBoxCfg(int id) {
        if (!_jSCUnionJibaiBoxCfgDic.ContainsKey(id)) {
                JSCUnionJibaiBoxCfg cfg = LoadCfg<JSCUnionJibaiBoxCfg>("union_jibai_box", id);
                if (cfg != null && cfg.id == id) {
                    _jSCUnionJibaiBoxCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCUnionJibaiBoxCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "union_level_buff". For example, requesting ids 1, 2, 1 gives two LoadCfg calls
	/// if both rows exist.
	/// </summary>
	public JSCUnionLevelBuffCfg GetUnionLevelBuffCfg(int id) {
        if (!_jSCUnionLevelBuffCfgDic.ContainsKey(id)) {
                JSCUnionLevelBuffCfg cfg = LoadCfg<JSCUnionLevelBuffCfg>("union_level_buff", id);
                if (cfg != null && cfg.id == id) {
                    _jSCUnionLevelBuffCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCUnionLevelBuffCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "union_level_loot". Each repeated miss calls LoadCfg again.
	/// </summary>
	public JSCUnionLevelLootCfg GetUnionLevelLootCfg(int id) {
        if (!_jSCUnionLevelLootCfgDic.ContainsKey(id)) {
                JSCUnionLevelLootCfg cfg = LoadCfg<JSCUnionLevelLootCfg>("union_level_loot", id);
                if (cfg != null && cfg.id == id) {
                    _jSCUnionLevelLootCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCUnionLevelLootCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "union_privilege". It returns the stored row on later calls.
	/// </summary>
	public JSCUnionPrivilegeCfg GetUnionPrivilegeCfg(int id) {
        if (!_jSCUnionPrivilegeCfgDic.ContainsKey(id)) {
                JSCUnionPrivilegeCfg cfg = LoadCfg<JSCUnionPrivilegeCfg>("union_privilege", id);
                if (cfg != null && cfg.id == id) {
                    _jSCUnionPrivilegeCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCUnionPrivilegeCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "union_upgrade". It is keyed on the requested id, which equals the row's id when
	/// the row is stored.
	/// </summary>
	public JSCUnionUpgradeCfg GetUnionUpgradeCfg(int id) {
        if (!_jSCUnionUpgradeCfgDic.ContainsKey(id)) {
                JSCUnionUpgradeCfg cfg = LoadCfg<JSCUnionUpgradeCfg>("union_upgrade", id);
                if (cfg != null && cfg.id == id) {
                    _jSCUnionUpgradeCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCUnionUpgradeCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "union_worship", using the same cache-then-load path.
	/// </summary>
	public JSCUnionWorshipCfg GetUnionWorshipCfg(int id) {
        if (!_jSCUnionWorshipCfgDic.ContainsKey(id)) {
                JSCUnionWorshipCfg cfg = LoadCfg<JSCUnionWorshipCfg>("union_worship", id);
                if (cfg != null && cfg.id == id) {
                    _jSCUnionWorshipCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCUnionWorshipCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "user_agreement_privacy_policy". It returns null when the load gives no matching
	/// row.
	/// </summary>
	public JSCUserAgreementPrivacyPolicyCfg GetUserAgreementPrivacyPolicyCfg(int id) {
        if (!_jSCUserAgreementPrivacyPolicyCfgDic.ContainsKey(id)) {
                JSCUserAgreementPrivacyPolicyCfg cfg = LoadCfg<JSCUserAgreementPrivacyPolicyCfg>("user_agreement_privacy_policy", id);
                if (cfg != null && cfg.id == id) {
                    _jSCUserAgreementPrivacyPolicyCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCUserAgreementPrivacyPolicyCfgDic[id];
		}
	}
	/// <summary>
	/// Getter for "vip". Trace: GetVipCfg(3) misses, loads row 3 and caches it; a second
	/// GetVipCfg(3) returns that row from _jSCVipCfgDic.
	/// </summary>
	public JSCVipCfg GetVipCfg(int id) {
        if (!_jSCVipCfgDic.ContainsKey(id)) {
                JSCVipCfg cfg = LoadCfg<JSCVipCfg>("vip", id);
                if (cfg != null && cfg.id == id) {
                    _jSCVipCfgDic.Add(id,cfg);
                    return cfg;
                } else{
                    return null;
                }
		} else {
				return _jSCVipCfgDic[id];
		}
	}
}
