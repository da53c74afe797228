/*
 * Caches configuration rows per table and fetches each one by integer id the first time it is
 * asked for. Each getter checks its own dictionary first. On a miss it asks the generic LoadCfg
 * for the named table and id. It stores the result only when the result is non-null and its id
 * field equals the requested id. Hits return the stored object without loading again. Null or
 * mismatched loads come back as null and are not cached, so a later call for that id goes back to
 * LoadCfg. Each getter touches only its own dictionary, so the getters can be called in any order.
 */
using UnityEngine;
public partial class CfgMgr
{
	/// <summary>
	/// Returns the "golden_eggs_manage" row for id, or null. Example: a first call with id 3 misses
	/// the cache and loads the row. If that row's id is 3, it is stored, and the next call with 3
	/// is served from the dictionary.
	/// </summary>
	public JSCGoldenEggsManageCfg GetGoldenEggsManageCfg (int id)
     {
		// The cache is checked before any load, so an id that is already stored is never loaded
		// again or replaced while its entry stays in the dictionary.
		if(!_jSCGoldenEggsManageCfgDic.ContainsKey(id))
		{
			 // The string names the table and is passed to LoadCfg unchanged along with the id.
			 // The result is checked for null below, so the loader may hand back nothing.
			 JSCGoldenEggsManageCfg t =LoadCfg<JSCGoldenEggsManageCfg>("golden_eggs_manage",id);
			 // A null load is not cached, so every repeated request for an absent id calls LoadCfg
			 // again.
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCGoldenEggsManageCfgDic.Add(id,t);
				 return t;
			 }
			// Reached when the loaded row's id differs from the one requested. The row is dropped,
			// and the caller gets the same null as for a missing row.
			return null;
		}
		else{
			// The indexer repeats the lookup that ContainsKey already did. It hands back the
			// stored instance, so any change a caller makes to it is seen by later callers.
			return _jSCGoldenEggsManageCfgDic[id];
		}
	}
	/// <summary>
	/// Fetches rows from the "goldvip" table through the same cache-then-load path. A second call
	/// for an id that is already stored skips LoadCfg entirely.
	/// </summary>
	public JSCGoldvipCfg GetGoldvipCfg (int id)
     {
		if(!_jSCGoldvipCfgDic.ContainsKey(id))
		{
			 JSCGoldvipCfg t =LoadCfg<JSCGoldvipCfg>("goldvip",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCGoldvipCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCGoldvipCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "gold_lottery" rows. For id 12, a load that returns null gives null now, and the next
	/// call with 12 tries the load again.
	/// </summary>
	public JSCGoldLotteryCfg GetGoldLotteryCfg (int id)
     {
		if(!_jSCGoldLotteryCfgDic.ContainsKey(id))
		{
			 JSCGoldLotteryCfg t =LoadCfg<JSCGoldLotteryCfg>("gold_lottery",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCGoldLotteryCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCGoldLotteryCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "goods" rows. Ids go to LoadCfg as given, with no range check, so 0 and negative ids
	/// reach the loader too.
	/// </summary>
	public JSCGoodsCfg GetGoodsCfg (int id)
     {
		if(!_jSCGoodsCfgDic.ContainsKey(id))
		{
			 JSCGoodsCfg t =LoadCfg<JSCGoodsCfg>("goods",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCGoodsCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCGoodsCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "goodsVip" rows. The table string keeps its mixed case exactly as written when it is
	/// passed to LoadCfg.
	/// </summary>
	public JSCGoodsVipCfg GetGoodsVipCfg (int id)
     {
		if(!_jSCGoodsVipCfgDic.ContainsKey(id))
		{
			 JSCGoodsVipCfg t =LoadCfg<JSCGoodsVipCfg>("goodsVip",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCGoodsVipCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCGoodsVipCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "goodsVipPice" rows into their own dictionary, apart from the "goodsVip" cache, so
	/// the same id can hold a different row in each.
	/// </summary>
	public JSCGoodsVipPiceCfg GetGoodsVipPiceCfg (int id)
     {
		if(!_jSCGoodsVipPiceCfgDic.ContainsKey(id))
		{
			 JSCGoodsVipPiceCfg t =LoadCfg<JSCGoodsVipPiceCfg>("goodsVipPice",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCGoodsVipPiceCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCGoodsVipPiceCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "GrowthFund" rows. If 5 is requested and the loaded row's id field is 0, the row is
	/// rejected and null is returned.
	/// </summary>
	public JSCGrowthFundCfg GetGrowthFundCfg (int id)
     {
		if(!_jSCGrowthFundCfgDic.ContainsKey(id))
		{
			 JSCGrowthFundCfg t =LoadCfg<JSCGrowthFundCfg>("GrowthFund",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCGrowthFundCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCGrowthFundCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "guide" rows. Once id 1 is cached, every later call for 1 returns that same object
	/// for as long as the entry exists.
	/// </summary>
	public JSCGuideCfg GetGuideCfg (int id)
     {
		if(!_jSCGuideCfgDic.ContainsKey(id))
		{
			 JSCGuideCfg t =LoadCfg<JSCGuideCfg>("guide",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCGuideCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCGuideCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "guide_tip" rows, cached apart from "guide" rows even when both tables use the same
	/// ids.
	/// </summary>
	public JSCGuideTipCfg GetGuideTipCfg (int id)
     {
		if(!_jSCGuideTipCfgDic.ContainsKey(id))
		{
			 JSCGuideTipCfg t =LoadCfg<JSCGuideTipCfg>("guide_tip",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCGuideTipCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCGuideTipCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "GVE_chapter" rows. A miss costs one ContainsKey plus one LoadCfg call; a hit costs
	/// ContainsKey plus the indexer.
	/// </summary>
	public JSCGVEChapterCfg GetGVEChapterCfg (int id)
     {
		if(!_jSCGVEChapterCfgDic.ContainsKey(id))
		{
			 JSCGVEChapterCfg t =LoadCfg<JSCGVEChapterCfg>("GVE_chapter",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCGVEChapterCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCGVEChapterCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "GVE_checkpoint" rows. For id 101, a matching load is stored, so a repeat request for
	/// 101 never reaches LoadCfg.
	/// </summary>
	public JSCGVECheckpointCfg GetGVECheckpointCfg (int id)
     {
		if(!_jSCGVECheckpointCfgDic.ContainsKey(id))
		{
			 JSCGVECheckpointCfg t =LoadCfg<JSCGVECheckpointCfg>("GVE_checkpoint",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCGVECheckpointCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCGVECheckpointCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "GVE_reward" rows. Callers get null both for an absent row and for a row whose id
	/// disagrees, and they cannot tell the two apart.
	/// </summary>
	public JSCGVERewardCfg GetGVERewardCfg (int id)
     {
		if(!_jSCGVERewardCfgDic.ContainsKey(id))
		{
			 JSCGVERewardCfg t =LoadCfg<JSCGVERewardCfg>("GVE_reward",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCGVERewardCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCGVERewardCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "GZ" rows. The short table key is passed to LoadCfg unchanged.
	/// </summary>
	public JSCGZCfg GetGZCfg (int id)
     {
		if(!_jSCGZCfgDic.ContainsKey(id))
		{
			 JSCGZCfg t =LoadCfg<JSCGZCfg>("GZ",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCGZCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCGZCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "GZ_level_addition" rows. A null result leaves the dictionary untouched, so its count
	/// grows only on matched loads.
	/// </summary>
	public JSCGZLevelAdditionCfg GetGZLevelAdditionCfg (int id)
     {
		if(!_jSCGZLevelAdditionCfgDic.ContainsKey(id))
		{
			 JSCGZLevelAdditionCfg t =LoadCfg<JSCGZLevelAdditionCfg>("GZ_level_addition",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCGZLevelAdditionCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCGZLevelAdditionCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "GZ_line" rows. For id 2, a loaded row whose id is 2 is cached and returned in the
	/// same call.
	/// </summary>
	public JSCGZLineCfg GetGZLineCfg (int id)
     {
		if(!_jSCGZLineCfgDic.ContainsKey(id))
		{
			 JSCGZLineCfg t =LoadCfg<JSCGZLineCfg>("GZ_line",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCGZLineCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCGZLineCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "GZ_tasklist" rows, adding a key only together with a value whose id equals that key.
	/// </summary>
	public JSCGZTasklistCfg GetGZTasklistCfg (int id)
     {
		if(!_jSCGZTasklistCfgDic.ContainsKey(id))
		{
			 JSCGZTasklistCfg t =LoadCfg<JSCGZTasklistCfg>("GZ_tasklist",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCGZTasklistCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCGZTasklistCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "GZ_unlock_task" rows. An id requested ten times while absent triggers ten LoadCfg
	/// calls, because failed loads are not remembered.
	/// </summary>
	public JSCGZUnlockTaskCfg GetGZUnlockTaskCfg (int id)
     {
		if(!_jSCGZUnlockTaskCfgDic.ContainsKey(id))
		{
			 JSCGZUnlockTaskCfg t =LoadCfg<JSCGZUnlockTaskCfg>("GZ_unlock_task",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCGZUnlockTaskCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCGZUnlockTaskCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "GZ_value_addition" rows. After the first successful load, callers receive the cached
	/// object itself rather than a fresh load.
	/// </summary>
	public JSCGZValueAdditionCfg GetGZValueAdditionCfg (int id)
     {
		if(!_jSCGZValueAdditionCfgDic.ContainsKey(id))
		{
			 JSCGZValueAdditionCfg t =LoadCfg<JSCGZValueAdditionCfg>("GZ_value_addition",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCGZValueAdditionCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCGZValueAdditionCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "HallofFame_base" rows. The key is passed with its capital letters as written.
	/// </summary>
	public JSCHallofFameBaseCfg GetHallofFameBaseCfg (int id)
     {
		if(!_jSCHallofFameBaseCfgDic.ContainsKey(id))
		{
			 JSCHallofFameBaseCfg t =LoadCfg<JSCHallofFameBaseCfg>("HallofFame_base",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHallofFameBaseCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHallofFameBaseCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "HallofFame_items" rows. For id 7 loaded as id 7, the entry (7, row) is added and the
	/// row is returned.
	/// </summary>
	public JSCHallofFameItemsCfg GetHallofFameItemsCfg (int id)
     {
		if(!_jSCHallofFameItemsCfgDic.ContainsKey(id))
		{
			 JSCHallofFameItemsCfg t =LoadCfg<JSCHallofFameItemsCfg>("HallofFame_items",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHallofFameItemsCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHallofFameItemsCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "HallofFame_nature" rows and returns null for any id the loader cannot supply with a
	/// matching row.
	/// </summary>
	public JSCHallofFameNatureCfg GetHallofFameNatureCfg (int id)
     {
		if(!_jSCHallofFameNatureCfgDic.ContainsKey(id))
		{
			 JSCHallofFameNatureCfg t =LoadCfg<JSCHallofFameNatureCfg>("HallofFame_nature",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHallofFameNatureCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHallofFameNatureCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "HallofFame_Reward" rows. The key goes to LoadCfg exactly as written, capital R
	/// included.
	/// </summary>
	public JSCHallofFameRewardCfg GetHallofFameRewardCfg (int id)
     {
		if(!_jSCHallofFameRewardCfgDic.ContainsKey(id))
		{
			 JSCHallofFameRewardCfg t =LoadCfg<JSCHallofFameRewardCfg>("HallofFame_Reward",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHallofFameRewardCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHallofFameRewardCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "heaven_weapon_awaken" rows. A mismatch, such as requesting 20 and loading 21,
	/// returns null and stores nothing.
	/// </summary>
	public JSCHeavenWeaponAwakenCfg GetHeavenWeaponAwakenCfg (int id)
     {
		if(!_jSCHeavenWeaponAwakenCfgDic.ContainsKey(id))
		{
			 JSCHeavenWeaponAwakenCfg t =LoadCfg<JSCHeavenWeaponAwakenCfg>("heaven_weapon_awaken",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeavenWeaponAwakenCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeavenWeaponAwakenCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "heaven_weapon_equip_gem" rows from a dictionary keyed by the requested id.
	/// </summary>
	public JSCHeavenWeaponEquipGemCfg GetHeavenWeaponEquipGemCfg (int id)
     {
		if(!_jSCHeavenWeaponEquipGemCfgDic.ContainsKey(id))
		{
			 JSCHeavenWeaponEquipGemCfg t =LoadCfg<JSCHeavenWeaponEquipGemCfg>("heaven_weapon_equip_gem",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeavenWeaponEquipGemCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeavenWeaponEquipGemCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "heaven_weapon_quality" rows. Hits never call LoadCfg, so a stored row stays in use
	/// even if the loader would return something else later.
	/// </summary>
	public JSCHeavenWeaponQualityCfg GetHeavenWeaponQualityCfg (int id)
     {
		if(!_jSCHeavenWeaponQualityCfgDic.ContainsKey(id))
		{
			 JSCHeavenWeaponQualityCfg t =LoadCfg<JSCHeavenWeaponQualityCfg>("heaven_weapon_quality",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeavenWeaponQualityCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeavenWeaponQualityCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "heaven_weapon_soul" rows. The first successful call for an id does the load, and
	/// every later call reads the dictionary.
	/// </summary>
	public JSCHeavenWeaponSoulCfg GetHeavenWeaponSoulCfg (int id)
     {
		if(!_jSCHeavenWeaponSoulCfgDic.ContainsKey(id))
		{
			 JSCHeavenWeaponSoulCfg t =LoadCfg<JSCHeavenWeaponSoulCfg>("heaven_weapon_soul",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeavenWeaponSoulCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeavenWeaponSoulCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "heaven_weapon_star" rows. For id 4 with no row, null comes back, and the next call
	/// for 4 loads again.
	/// </summary>
	public JSCHeavenWeaponStarCfg GetHeavenWeaponStarCfg (int id)
     {
		if(!_jSCHeavenWeaponStarCfgDic.ContainsKey(id))
		{
			 JSCHeavenWeaponStarCfg t =LoadCfg<JSCHeavenWeaponStarCfg>("heaven_weapon_star",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeavenWeaponStarCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeavenWeaponStarCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "heaven_weapon_strengthen" rows, keeping the check, load, verify, store order;
	/// storing before the id check would let a wrong row sit under the key.
	/// </summary>
	public JSCHeavenWeaponStrengthenCfg GetHeavenWeaponStrengthenCfg (int id)
     {
		if(!_jSCHeavenWeaponStrengthenCfgDic.ContainsKey(id))
		{
			 JSCHeavenWeaponStrengthenCfg t =LoadCfg<JSCHeavenWeaponStrengthenCfg>("heaven_weapon_strengthen",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeavenWeaponStrengthenCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeavenWeaponStrengthenCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "heaven_weapon_train" rows. The id check after the load is what keeps this cache
	/// consistent with its keys.
	/// </summary>
	public JSCHeavenWeaponTrainCfg GetHeavenWeaponTrainCfg (int id)
     {
		if(!_jSCHeavenWeaponTrainCfgDic.ContainsKey(id))
		{
			 JSCHeavenWeaponTrainCfg t =LoadCfg<JSCHeavenWeaponTrainCfg>("heaven_weapon_train",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeavenWeaponTrainCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeavenWeaponTrainCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "help_word" rows. Id 0 is treated like any other key and is loaded on its first
	/// request.
	/// </summary>
	public JSCHelpWordCfg GetHelpWordCfg (int id)
     {
		if(!_jSCHelpWordCfgDic.ContainsKey(id))
		{
			 JSCHelpWordCfg t =LoadCfg<JSCHelpWordCfg>("help_word",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHelpWordCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHelpWordCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "HeroEmbattle" rows, keyed exactly by the id passed in.
	/// </summary>
	public JSCHeroEmbattleCfg GetHeroEmbattleCfg (int id)
     {
		if(!_jSCHeroEmbattleCfgDic.ContainsKey(id))
		{
			 JSCHeroEmbattleCfg t =LoadCfg<JSCHeroEmbattleCfg>("HeroEmbattle",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeroEmbattleCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeroEmbattleCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "heros" rows. A hit returns straight from the dictionary without checking the stored
	/// id again; it relies on the match made when the row was added.
	/// </summary>
	public JSCHerosCfg GetHerosCfg (int id)
     {
		if(!_jSCHerosCfgDic.ContainsKey(id))
		{
			 JSCHerosCfg t =LoadCfg<JSCHerosCfg>("heros",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHerosCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHerosCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "heroWithEage" rows. The camel-case key is passed unchanged.
	/// </summary>
	public JSCHeroWithEageCfg GetHeroWithEageCfg (int id)
     {
		if(!_jSCHeroWithEageCfgDic.ContainsKey(id))
		{
			 JSCHeroWithEageCfg t =LoadCfg<JSCHeroWithEageCfg>("heroWithEage",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeroWithEageCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeroWithEageCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "hero_evolve" rows. For id 30 loaded as 30, the row is kept for every later request
	/// of 30.
	/// </summary>
	public JSCHeroEvolveCfg GetHeroEvolveCfg (int id)
     {
		if(!_jSCHeroEvolveCfgDic.ContainsKey(id))
		{
			 JSCHeroEvolveCfg t =LoadCfg<JSCHeroEvolveCfg>("hero_evolve",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeroEvolveCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeroEvolveCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "hero_evolveLevel_exchange" rows into a cache separate from the "hero_evolve" one.
	/// </summary>
	public JSCHeroEvolveLevelExchangeCfg GetHeroEvolveLevelExchangeCfg (int id)
     {
		if(!_jSCHeroEvolveLevelExchangeCfgDic.ContainsKey(id))
		{
			 JSCHeroEvolveLevelExchangeCfg t =LoadCfg<JSCHeroEvolveLevelExchangeCfg>("hero_evolveLevel_exchange",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeroEvolveLevelExchangeCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeroEvolveLevelExchangeCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "hero_star" rows. A null load returns at once without touching the dictionary.
	/// </summary>
	public JSCHeroStarCfg GetHeroStarCfg (int id)
     {
		if(!_jSCHeroStarCfgDic.ContainsKey(id))
		{
			 JSCHeroStarCfg t =LoadCfg<JSCHeroStarCfg>("hero_star",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeroStarCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeroStarCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "hero_starTrain" rows. A non-null load with a matching id is the only way a row gets
	/// cached.
	/// </summary>
	public JSCHeroStarTrainCfg GetHeroStarTrainCfg (int id)
     {
		if(!_jSCHeroStarTrainCfgDic.ContainsKey(id))
		{
			 JSCHeroStarTrainCfg t =LoadCfg<JSCHeroStarTrainCfg>("hero_starTrain",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeroStarTrainCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeroStarTrainCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "hero_starTrain_artifice" rows. Requesting 9 and receiving a row with id 9 stores it;
	/// any other outcome returns null.
	/// </summary>
	public JSCHeroStarTrainArtificeCfg GetHeroStarTrainArtificeCfg (int id)
     {
		if(!_jSCHeroStarTrainArtificeCfgDic.ContainsKey(id))
		{
			 JSCHeroStarTrainArtificeCfg t =LoadCfg<JSCHeroStarTrainArtificeCfg>("hero_starTrain_artifice",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeroStarTrainArtificeCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeroStarTrainArtificeCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "hero_starTrain_artifice_ctr" rows, cached apart from the "hero_starTrain_artifice"
	/// table.
	/// </summary>
	public JSCHeroStarTrainArtificeCtrCfg GetHeroStarTrainArtificeCtrCfg (int id)
     {
		if(!_jSCHeroStarTrainArtificeCtrCfgDic.ContainsKey(id))
		{
			 JSCHeroStarTrainArtificeCtrCfg t =LoadCfg<JSCHeroStarTrainArtificeCtrCfg>("hero_starTrain_artifice_ctr",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeroStarTrainArtificeCtrCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeroStarTrainArtificeCtrCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "hero_starTrain_level" rows. Repeated misses for the same id keep reaching LoadCfg.
	/// </summary>
	public JSCHeroStarTrainLevelCfg GetHeroStarTrainLevelCfg (int id)
     {
		if(!_jSCHeroStarTrainLevelCfgDic.ContainsKey(id))
		{
			 JSCHeroStarTrainLevelCfg t =LoadCfg<JSCHeroStarTrainLevelCfg>("hero_starTrain_level",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeroStarTrainLevelCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeroStarTrainLevelCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "hero_train" rows. The cached instance is shared by every caller asking for that id.
	/// </summary>
	public JSCHeroTrainCfg GetHeroTrainCfg (int id)
     {
		if(!_jSCHeroTrainCfgDic.ContainsKey(id))
		{
			 JSCHeroTrainCfg t =LoadCfg<JSCHeroTrainCfg>("hero_train",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeroTrainCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeroTrainCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "hero_upgrade" rows. If ids 1, 2 and 3 are requested in turn and each loads with a
	/// matching id, each is loaded once and then served from the dictionary.
	/// </summary>
	public JSCHeroUpgradeCfg GetHeroUpgradeCfg (int id)
     {
		if(!_jSCHeroUpgradeCfgDic.ContainsKey(id))
		{
			 JSCHeroUpgradeCfg t =LoadCfg<JSCHeroUpgradeCfg>("hero_upgrade",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeroUpgradeCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeroUpgradeCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "hero_zhangu" rows, passing the key as written.
	/// </summary>
	public JSCHeroZhanguCfg GetHeroZhanguCfg (int id)
     {
		if(!_jSCHeroZhanguCfgDic.ContainsKey(id))
		{
			 JSCHeroZhanguCfg t =LoadCfg<JSCHeroZhanguCfg>("hero_zhangu",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeroZhanguCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeroZhanguCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "hero_zhangu_box" rows. A loaded row whose id differs from the request is never
	/// returned to the caller.
	/// </summary>
	public JSCHeroZhanguBoxCfg GetHeroZhanguBoxCfg (int id)
     {
		if(!_jSCHeroZhanguBoxCfgDic.ContainsKey(id))
		{
			 JSCHeroZhanguBoxCfg t =LoadCfg<JSCHeroZhanguBoxCfg>("hero_zhangu_box",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeroZhanguBoxCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeroZhanguBoxCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "hero_zhangu_upstars" rows. Any non-null row returned here carries the requested id,
	/// whether it came from the load or the cache.
	/// </summary>
	public JSCHeroZhanguUpstarsCfg GetHeroZhanguUpstarsCfg (int id)
     {
		if(!_jSCHeroZhanguUpstarsCfgDic.ContainsKey(id))
		{
			 JSCHeroZhanguUpstarsCfg t =LoadCfg<JSCHeroZhanguUpstarsCfg>("hero_zhangu_upstars",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeroZhanguUpstarsCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeroZhanguUpstarsCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "hero_zhanhun" rows. A null result means no matching row was obtained on this call.
	/// </summary>
	public JSCHeroZhanhunCfg GetHeroZhanhunCfg (int id)
     {
		if(!_jSCHeroZhanhunCfgDic.ContainsKey(id))
		{
			 JSCHeroZhanhunCfg t =LoadCfg<JSCHeroZhanhunCfg>("hero_zhanhun",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeroZhanhunCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeroZhanhunCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "hero_zhanhun_manage" rows into their own dictionary, separate from the other
	/// "hero_zhanhun" caches.
	/// </summary>
	public JSCHeroZhanhunManageCfg GetHeroZhanhunManageCfg (int id)
     {
		if(!_jSCHeroZhanhunManageCfgDic.ContainsKey(id))
		{
			 JSCHeroZhanhunManageCfg t =LoadCfg<JSCHeroZhanhunManageCfg>("hero_zhanhun_manage",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeroZhanhunManageCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeroZhanhunManageCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "hero_zhanhun_upgrade" rows. If id 15 first loads as null and a later load finds it,
	/// the later call caches it, because the earlier miss was never stored.
	/// </summary>
	public JSCHeroZhanhunUpgradeCfg GetHeroZhanhunUpgradeCfg (int id)
     {
		if(!_jSCHeroZhanhunUpgradeCfgDic.ContainsKey(id))
		{
			 JSCHeroZhanhunUpgradeCfg t =LoadCfg<JSCHeroZhanhunUpgradeCfg>("hero_zhanhun_upgrade",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCHeroZhanhunUpgradeCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCHeroZhanhunUpgradeCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "initialize" rows lazily. Nothing is loaded for an id until the first request for
	/// that id.
	/// </summary>
	public JSCInitializeCfg GetInitializeCfg (int id)
     {
		if(!_jSCInitializeCfgDic.ContainsKey(id))
		{
			 JSCInitializeCfg t =LoadCfg<JSCInitializeCfg>("initialize",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCInitializeCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCInitializeCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "integral_treasure" rows, using this table's own dictionary for hits.
	/// </summary>
	public JSCIntegralTreasureCfg GetIntegralTreasureCfg (int id)
     {
		if(!_jSCIntegralTreasureCfgDic.ContainsKey(id))
		{
			 JSCIntegralTreasureCfg t =LoadCfg<JSCIntegralTreasureCfg>("integral_treasure",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCIntegralTreasureCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCIntegralTreasureCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "integral_treasure_exchange" rows, cached separately from the base
	/// "integral_treasure" table.
	/// </summary>
	public JSCIntegralTreasureExchangeCfg GetIntegralTreasureExchangeCfg (int id)
     {
		if(!_jSCIntegralTreasureExchangeCfgDic.ContainsKey(id))
		{
			 JSCIntegralTreasureExchangeCfg t =LoadCfg<JSCIntegralTreasureExchangeCfg>("integral_treasure_exchange",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCIntegralTreasureExchangeCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCIntegralTreasureExchangeCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "integral_treasure_reward" rows. For id 6 loaded as 6, later calls for 6 skip the
	/// loader.
	/// </summary>
	public JSCIntegralTreasureRewardCfg GetIntegralTreasureRewardCfg (int id)
     {
		if(!_jSCIntegralTreasureRewardCfgDic.ContainsKey(id))
		{
			 JSCIntegralTreasureRewardCfg t =LoadCfg<JSCIntegralTreasureRewardCfg>("integral_treasure_reward",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCIntegralTreasureRewardCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCIntegralTreasureRewardCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "integral_treasure_time" rows and returns null when the load is empty or its id
	/// disagrees.
	/// </summary>
	public JSCIntegralTreasureTimeCfg GetIntegralTreasureTimeCfg (int id)
     {
		if(!_jSCIntegralTreasureTimeCfgDic.ContainsKey(id))
		{
			 JSCIntegralTreasureTimeCfg t =LoadCfg<JSCIntegralTreasureTimeCfg>("integral_treasure_time",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCIntegralTreasureTimeCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCIntegralTreasureTimeCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "item" rows. For id 1001, a first call loads and stores the row on a match, and later
	/// calls read it from the dictionary.
	/// </summary>
	public JSCItemCfg GetItemCfg (int id)
     {
		if(!_jSCItemCfgDic.ContainsKey(id))
		{
			 JSCItemCfg t =LoadCfg<JSCItemCfg>("item",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCItemCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCItemCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "iwantguanyu" rows, passing the key unchanged.
	/// </summary>
	public JSCIwantguanyuCfg GetIwantguanyuCfg (int id)
     {
		if(!_jSCIwantguanyuCfgDic.ContainsKey(id))
		{
			 JSCIwantguanyuCfg t =LoadCfg<JSCIwantguanyuCfg>("iwantguanyu",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCIwantguanyuCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCIwantguanyuCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "JJCCoefficient" rows. Each distinct id costs at most one successful load.
	/// </summary>
	public JSCJJCCoefficientCfg GetJJCCoefficientCfg (int id)
     {
		if(!_jSCJJCCoefficientCfgDic.ContainsKey(id))
		{
			 JSCJJCCoefficientCfg t =LoadCfg<JSCJJCCoefficientCfg>("JJCCoefficient",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCJJCCoefficientCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCJJCCoefficientCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "JJCConsume" rows. Failed loads leave no entry, so they are retried on the next
	/// request.
	/// </summary>
	public JSCJJCConsumeCfg GetJJCConsumeCfg (int id)
     {
		if(!_jSCJJCConsumeCfgDic.ContainsKey(id))
		{
			 JSCJJCConsumeCfg t =LoadCfg<JSCJJCConsumeCfg>("JJCConsume",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCJJCConsumeCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCJJCConsumeCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "JJCIntegral" rows, keyed by the requested id.
	/// </summary>
	public JSCJJCIntegralCfg GetJJCIntegralCfg (int id)
     {
		if(!_jSCJJCIntegralCfgDic.ContainsKey(id))
		{
			 JSCJJCIntegralCfg t =LoadCfg<JSCJJCIntegralCfg>("JJCIntegral",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCJJCIntegralCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCJJCIntegralCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "JJCReward" rows, cached apart from the "JJCRewardDay" table.
	/// </summary>
	public JSCJJCRewardCfg GetJJCRewardCfg (int id)
     {
		if(!_jSCJJCRewardCfgDic.ContainsKey(id))
		{
			 JSCJJCRewardCfg t =LoadCfg<JSCJJCRewardCfg>("JJCReward",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCJJCRewardCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCJJCRewardCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "JJCRewardDay" rows. A request for 2 that loads a row with id 3 returns null.
	/// </summary>
	public JSCJJCRewardDayCfg GetJJCRewardDayCfg (int id)
     {
		if(!_jSCJJCRewardDayCfgDic.ContainsKey(id))
		{
			 JSCJJCRewardDayCfg t =LoadCfg<JSCJJCRewardDayCfg>("JJCRewardDay",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCJJCRewardDayCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCJJCRewardDayCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "juntuan_zhangu" rows, separate from the "hero_zhangu" cache even for equal ids.
	/// </summary>
	public JSCJuntuanZhanguCfg GetJuntuanZhanguCfg (int id)
     {
		if(!_jSCJuntuanZhanguCfgDic.ContainsKey(id))
		{
			 JSCJuntuanZhanguCfg t =LoadCfg<JSCJuntuanZhanguCfg>("juntuan_zhangu",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCJuntuanZhanguCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCJuntuanZhanguCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "languageswitch" rows. The stored object is returned as is on every hit.
	/// </summary>
	public JSCLanguageswitchCfg GetLanguageswitchCfg (int id)
     {
		if(!_jSCLanguageswitchCfgDic.ContainsKey(id))
		{
			 JSCLanguageswitchCfg t =LoadCfg<JSCLanguageswitchCfg>("languageswitch",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCLanguageswitchCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCLanguageswitchCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "lead_upgrade" rows. Negative ids are not filtered and go to LoadCfg like any other.
	/// </summary>
	public JSCLeadUpgradeCfg GetLeadUpgradeCfg (int id)
     {
		if(!_jSCLeadUpgradeCfgDic.ContainsKey(id))
		{
			 JSCLeadUpgradeCfg t =LoadCfg<JSCLeadUpgradeCfg>("lead_upgrade",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCLeadUpgradeCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCLeadUpgradeCfgDic[id];
		}
	}
	/// <summary>
	/// Serves "livestate" rows through the same check, load, verify, store sequence, returning null
	/// whenever no matching row is stored.
	/// </summary>
	public JSCLivestateCfg GetLivestateCfg (int id)
     {
		if(!_jSCLivestateCfgDic.ContainsKey(id))
		{
			 JSCLivestateCfg t =LoadCfg<JSCLivestateCfg>("livestate",id);
			 if(t == null){
				return null;
			 }
			 else if(t.id == id){
				 _jSCLivestateCfgDic.Add(id,t);
				 return t;
			 }
			return null;
		}
		else{
			return _jSCLivestateCfgDic[id];
		}
	}
}
