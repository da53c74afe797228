public partial class CfgMgr
{
    /// <summary>
    /// 分割符对象
    /// </summary>
    private string[] separator = new string[] { @"|" };
	/// <summary>
	/// Each field from here to the end of the class holds one configuration table. It maps an int
	/// key to one row object of that table's own JSC…Cfg type. The field initializer builds the
	/// table, so every CfgMgr instance starts with all 412 of them present, empty and with a Count
	/// of 0. Two CfgMgr instances never share rows. The key is matched by exact integer value, and
	/// zero and negative numbers are valid keys like any other.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCAchievementCfg> _jSCAchievementCfgDic = new System.Collections.Generic.Dictionary<int, JSCAchievementCfg>();
	/// <summary>
	/// The tables are private, so only code inside CfgMgr, in this file or another part of the
	/// partial class, can fill or read them. Within this file the initializers run top to bottom,
	/// before any constructor body. C# leaves the order between initializers in different parts of
	/// a partial class unspecified, so none of these initializers may depend on a field declared in
	/// another part.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCAchievementAllCfg> _jSCAchievementAllCfgDic = new System.Collections.Generic.Dictionary<int, JSCAchievementAllCfg>();
	/// <summary>
	/// A lookup through the indexer with a key the table does not hold throws KeyNotFoundException.
	/// TryGetValue returns false instead, and ContainsKey only tests. For example, reading key 5
	/// from a table loaded with keys 1 to 4 throws with the indexer and gives false with
	/// TryGetValue.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCAchievementBounsCfg> _jSCAchievementBounsCfgDic = new System.Collections.Generic.Dictionary<int, JSCAchievementBounsCfg>();
	/// <summary>
	/// Add with a key the table already holds throws ArgumentException. Setting the same key
	/// through the indexer replaces the row without any error. So if two rows carry id 42, Add
	/// stops at the second row, while an indexer write keeps only the row written last.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCAchievementFubenxingCfg> _jSCAchievementFubenxingCfgDic = new System.Collections.Generic.Dictionary<int, JSCAchievementFubenxingCfg>();
	/// <summary>
	/// The Count of a table cannot tell apart a table that was never filled from one that was
	/// filled from an empty source. Both read 0, so a check for "loaded" needs more than Count.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCAchievementMinggeCfg> _jSCAchievementMinggeCfgDic = new System.Collections.Generic.Dictionary<int, JSCAchievementMinggeCfg>();
	/// <summary>
	/// Enumerating a Dictionary gives no promised order, by key or by insertion. Code that walks a
	/// table to list rows in id order must sort the keys itself. Adding or removing an entry during
	/// a foreach over the same table throws InvalidOperationException.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCAchievementMingrentangCfg> _jSCAchievementMingrentangCfgDic = new System.Collections.Generic.Dictionary<int, JSCAchievementMingrentangCfg>();
	/// <summary>
	/// The fields are not readonly. Assigning a new Dictionary to one of them changes what every
	/// later read in this instance sees. A reference copied out before the assignment keeps
	/// pointing at the old table and its old rows.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCAchievementShenbingjxCfg> _jSCAchievementShenbingjxCfgDic = new System.Collections.Generic.Dictionary<int, JSCAchievementShenbingjxCfg>();
	/// <summary>
	/// If the row type is a reference type, the table can hold null as a value. In that case,
	/// finding a key does not by itself guarantee a usable row object.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCAchievementShenbinglvCfg> _jSCAchievementShenbinglvCfgDic = new System.Collections.Generic.Dictionary<int, JSCAchievementShenbinglvCfg>();
	/// <summary>
	/// A Dictionary can be read from several threads at once only while no thread changes it.
	/// Filling or clearing a table while another thread looks up rows in it can give wrong results
	/// or throw.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCAchievementShilianzhidiCfg> _jSCAchievementShilianzhidiCfgDic = new System.Collections.Generic.Dictionary<int, JSCAchievementShilianzhidiCfg>();
	/// <summary>
	/// Clear empties a table but keeps the same instance. Code holding a reference to it then sees
	/// the table become empty, which is unlike swapping in a new Dictionary.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCAchievementWuhunCfg> _jSCAchievementWuhunCfgDic = new System.Collections.Generic.Dictionary<int, JSCAchievementWuhunCfg>();
	/// <summary>
	/// The eleven tables with types starting JSCAchievement are separate maps. A key loaded into
	/// one of them never appears in another, even when the same number is used in both.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCAchievementZhanhunCfg> _jSCAchievementZhanhunCfgDic = new System.Collections.Generic.Dictionary<int, JSCAchievementZhanhunCfg>();
	/// <summary>
	/// The forty tables from here down to JSCActivityYubiExchangeCfg all have types starting
	/// JSCActivity. Each still keys its own rows independently of the others.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCActivityCfg> _jSCActivityCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityCfg>();
	/// <summary>
	/// JSCActivitytaskCfg, with a lowercase t, is a different type and table from any
	/// JSCActivity…Task name. C# identifiers are case-sensitive, so the casing must match exactly
	/// wherever this field or type is used.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCActivitytaskCfg> _jSCActivitytaskCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivitytaskCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityChallengeCfg> _jSCActivityChallengeCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityChallengeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityChallengeGoodsCfg> _jSCActivityChallengeGoodsCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityChallengeGoodsCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityConsumeRebateCfg> _jSCActivityConsumeRebateCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityConsumeRebateCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityConsumeSignCfg> _jSCActivityConsumeSignCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityConsumeSignCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityConsumeSignRewardCfg> _jSCActivityConsumeSignRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityConsumeSignRewardCfg>();
	/// <summary>
	/// The three JSCActivityCrossRanking tables, plain, Bonus and Reward, each hold their own rows
	/// under their own keys. A row found in one says nothing about the others.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCActivityCrossRankingCfg> _jSCActivityCrossRankingCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityCrossRankingCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityCrossRankingBonusCfg> _jSCActivityCrossRankingBonusCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityCrossRankingBonusCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityCrossRankingRewardCfg> _jSCActivityCrossRankingRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityCrossRankingRewardCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityDailyGiftCfg> _jSCActivityDailyGiftCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityDailyGiftCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityDailyRechargeCfg> _jSCActivityDailyRechargeCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityDailyRechargeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityDailyRightCfg> _jSCActivityDailyRightCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityDailyRightCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityDailyRightBattleCfg> _jSCActivityDailyRightBattleCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityDailyRightBattleCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityDoubleGoldCfg> _jSCActivityDoubleGoldCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityDoubleGoldCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityExchangeCfg> _jSCActivityExchangeCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityExchangeCfg>();
	/// <summary>
	/// The six JSCActivityFestival tables are independent of each other. Filling the Box table does
	/// not fill the BoxRank or BoxRate tables.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCActivityFestivalCfg> _jSCActivityFestivalCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityFestivalCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityFestivalBoxCfg> _jSCActivityFestivalBoxCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityFestivalBoxCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityFestivalBoxRankCfg> _jSCActivityFestivalBoxRankCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityFestivalBoxRankCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityFestivalBoxRateCfg> _jSCActivityFestivalBoxRateCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityFestivalBoxRateCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityFestivalNewCfg> _jSCActivityFestivalNewCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityFestivalNewCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityFestivalNewRewardCfg> _jSCActivityFestivalNewRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityFestivalNewRewardCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityFirstRechargeCfg> _jSCActivityFirstRechargeCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityFirstRechargeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityFivetimesGoldCfg> _jSCActivityFivetimesGoldCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityFivetimesGoldCfg>();
	/// <summary>
	/// This table is separate from _jSCGachaGiftCfgDic further down, because the two row types
	/// differ. A key present in one may be missing from the other.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCActivityGachaGiftCfg> _jSCActivityGachaGiftCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityGachaGiftCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityHefuGiftCfg> _jSCActivityHefuGiftCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityHefuGiftCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityItemExchangeCfg> _jSCActivityItemExchangeCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityItemExchangeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityKingSignCfg> _jSCActivityKingSignCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityKingSignCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityLevelGiftCfg> _jSCActivityLevelGiftCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityLevelGiftCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityLimitedTimeCfg> _jSCActivityLimitedTimeCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityLimitedTimeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityLimitedTimeRankCfg> _jSCActivityLimitedTimeRankCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityLimitedTimeRankCfg>();
	/// <summary>
	/// The JSCActivityLimitGift and JSCActivityLimitGiftLv tables differ only by the Lv suffix, but
	/// they are distinct types and distinct maps.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCActivityLimitGiftCfg> _jSCActivityLimitGiftCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityLimitGiftCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityLimitGiftLvCfg> _jSCActivityLimitGiftLvCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityLimitGiftLvCfg>();
	/// <summary>
	/// The three JSCActivityLimitHeros tables, plain, Rank and Reward, are separate maps with
	/// separate key spaces.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCActivityLimitHerosCfg> _jSCActivityLimitHerosCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityLimitHerosCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityLimitHerosRankCfg> _jSCActivityLimitHerosRankCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityLimitHerosRankCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityLimitHerosRewardCfg> _jSCActivityLimitHerosRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityLimitHerosRewardCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityRushlevelGiftCfg> _jSCActivityRushlevelGiftCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityRushlevelGiftCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivitySuperGiftCfg> _jSCActivitySuperGiftCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivitySuperGiftCfg>();
	/// <summary>
	/// This table and _jSCVipGiftCfgDic further down hold different row types in separate maps.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCActivityVipGiftCfg> _jSCActivityVipGiftCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityVipGiftCfg>();
	private System.Collections.Generic.Dictionary<int, JSCActivityYubiExchangeCfg> _jSCActivityYubiExchangeCfgDic = new System.Collections.Generic.Dictionary<int, JSCActivityYubiExchangeCfg>();
	/// <summary>
	/// The fields follow a single pattern: _jSC, then the row type name without its JSC prefix,
	/// then Dic. Following this pattern lets a new table's field name be read straight from its
	/// type.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCAllpickCfg> _jSCAllpickCfgDic = new System.Collections.Generic.Dictionary<int, JSCAllpickCfg>();
	/// <summary>
	/// JSCAllConfigCfg rows live only in this table, apart from every other configuration map in
	/// the class.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCAllConfigCfg> _jSCAllConfigCfgDic = new System.Collections.Generic.Dictionary<int, JSCAllConfigCfg>();
	private System.Collections.Generic.Dictionary<int, JSCApplyGiftCfg> _jSCApplyGiftCfgDic = new System.Collections.Generic.Dictionary<int, JSCApplyGiftCfg>();
	private System.Collections.Generic.Dictionary<int, JSCArchievetaskCfg> _jSCArchievetaskCfgDic = new System.Collections.Generic.Dictionary<int, JSCArchievetaskCfg>();
	private System.Collections.Generic.Dictionary<int, JSCAreaCfg> _jSCAreaCfgDic = new System.Collections.Generic.Dictionary<int, JSCAreaCfg>();
	/// <summary>
	/// Like every other table here, this one costs one empty Dictionary object per CfgMgr instance
	/// even when nothing is ever loaded into it.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCAssetSharedCfg> _jSCAssetSharedCfgDic = new System.Collections.Generic.Dictionary<int, JSCAssetSharedCfg>();
	/// <summary>
	/// This table and _jSCAweakCfgDic on the next line hold different row types, JSCAwakenCfg and
	/// JSCAweakCfg. Swapping one field name for the other would not compile, because the value
	/// types do not match.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCAwakenCfg> _jSCAwakenCfgDic = new System.Collections.Generic.Dictionary<int, JSCAwakenCfg>();
	private System.Collections.Generic.Dictionary<int, JSCAweakCfg> _jSCAweakCfgDic = new System.Collections.Generic.Dictionary<int, JSCAweakCfg>();
	private System.Collections.Generic.Dictionary<int, JSCBarrierGateCfg> _jSCBarrierGateCfgDic = new System.Collections.Generic.Dictionary<int, JSCBarrierGateCfg>();
	/// <summary>
	/// The ten JSCBeauty tables are declared in text order, so Beauty10 comes before Beauty1.
	/// Declaration order has no effect on lookups or on what each table holds.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCBeauty10ChecktypeCfg> _jSCBeauty10ChecktypeCfgDic = new System.Collections.Generic.Dictionary<int, JSCBeauty10ChecktypeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCBeauty1PropCfg> _jSCBeauty1PropCfgDic = new System.Collections.Generic.Dictionary<int, JSCBeauty1PropCfg>();
	private System.Collections.Generic.Dictionary<int, JSCBeauty2LvupCfg> _jSCBeauty2LvupCfgDic = new System.Collections.Generic.Dictionary<int, JSCBeauty2LvupCfg>();
	private System.Collections.Generic.Dictionary<int, JSCBeauty3JobCfg> _jSCBeauty3JobCfgDic = new System.Collections.Generic.Dictionary<int, JSCBeauty3JobCfg>();
	private System.Collections.Generic.Dictionary<int, JSCBeauty4RewardCfg> _jSCBeauty4RewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCBeauty4RewardCfg>();
	private System.Collections.Generic.Dictionary<int, JSCBeauty5EventCfg> _jSCBeauty5EventCfgDic = new System.Collections.Generic.Dictionary<int, JSCBeauty5EventCfg>();
	private System.Collections.Generic.Dictionary<int, JSCBeauty6PlayerpropCfg> _jSCBeauty6PlayerpropCfgDic = new System.Collections.Generic.Dictionary<int, JSCBeauty6PlayerpropCfg>();
	private System.Collections.Generic.Dictionary<int, JSCBeauty7BosspositionCfg> _jSCBeauty7BosspositionCfgDic = new System.Collections.Generic.Dictionary<int, JSCBeauty7BosspositionCfg>();
	private System.Collections.Generic.Dictionary<int, JSCBeauty8StarupCfg> _jSCBeauty8StarupCfgDic = new System.Collections.Generic.Dictionary<int, JSCBeauty8StarupCfg>();
	private System.Collections.Generic.Dictionary<int, JSCBeauty9NameCfg> _jSCBeauty9NameCfgDic = new System.Collections.Generic.Dictionary<int, JSCBeauty9NameCfg>();
	/// <summary>
	/// The boss tables, JSCBossCfg and JSCBossRewardCfg, are separate from the fifteen JSCCrossBoss
	/// tables below. A key in one of them does not appear in the others.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCBossCfg> _jSCBossCfgDic = new System.Collections.Generic.Dictionary<int, JSCBossCfg>();
	private System.Collections.Generic.Dictionary<int, JSCBossRewardCfg> _jSCBossRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCBossRewardCfg>();
	private System.Collections.Generic.Dictionary<int, JSCBroadcastCfg> _jSCBroadcastCfgDic = new System.Collections.Generic.Dictionary<int, JSCBroadcastCfg>();
	private System.Collections.Generic.Dictionary<int, JSCBrowCfg> _jSCBrowCfgDic = new System.Collections.Generic.Dictionary<int, JSCBrowCfg>();
	private System.Collections.Generic.Dictionary<int, JSCBuffCfg> _jSCBuffCfgDic = new System.Collections.Generic.Dictionary<int, JSCBuffCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCameraShotCfg> _jSCCameraShotCfgDic = new System.Collections.Generic.Dictionary<int, JSCCameraShotCfg>();
	/// <summary>
	/// The five tables with types starting JSCCard each key their own rows. The same int can name
	/// unrelated rows in, for example, the Card and CardLvup tables.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCCardCfg> _jSCCardCfgDic = new System.Collections.Generic.Dictionary<int, JSCCardCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCardLootCfg> _jSCCardLootCfgDic = new System.Collections.Generic.Dictionary<int, JSCCardLootCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCardLvupCfg> _jSCCardLvupCfgDic = new System.Collections.Generic.Dictionary<int, JSCCardLvupCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCardTeamCfg> _jSCCardTeamCfgDic = new System.Collections.Generic.Dictionary<int, JSCCardTeamCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCardTypeCfg> _jSCCardTypeCfgDic = new System.Collections.Generic.Dictionary<int, JSCCardTypeCfg>();
	/// <summary>
	/// The three JSCCarnival tables, plain, AllReward and Goods, are filled and read independently.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCCarnivalCfg> _jSCCarnivalCfgDic = new System.Collections.Generic.Dictionary<int, JSCCarnivalCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCarnivalAllRewardCfg> _jSCCarnivalAllRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCCarnivalAllRewardCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCarnivalGoodsCfg> _jSCCarnivalGoodsCfgDic = new System.Collections.Generic.Dictionary<int, JSCCarnivalGoodsCfg>();
	private System.Collections.Generic.Dictionary<int, JSCChannelConfigCfg> _jSCChannelConfigCfgDic = new System.Collections.Generic.Dictionary<int, JSCChannelConfigCfg>();
	/// <summary>
	/// The chapter and checkpoint tables that follow, including the JSCGVE and JSCDFSL and
	/// JSCEndless ones further down, are all separate maps even where their type names overlap.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCChapterCfg> _jSCChapterCfgDic = new System.Collections.Generic.Dictionary<int, JSCChapterCfg>();
	private System.Collections.Generic.Dictionary<int, JSCChapterRewardCfg> _jSCChapterRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCChapterRewardCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCharacterGrowthCfg> _jSCCharacterGrowthCfgDic = new System.Collections.Generic.Dictionary<int, JSCCharacterGrowthCfg>();
	private System.Collections.Generic.Dictionary<int, JSCChatCfg> _jSCChatCfgDic = new System.Collections.Generic.Dictionary<int, JSCChatCfg>();
	private System.Collections.Generic.Dictionary<int, JSCChatShareCfg> _jSCChatShareCfgDic = new System.Collections.Generic.Dictionary<int, JSCChatShareCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCheckpointCfg> _jSCCheckpointCfgDic = new System.Collections.Generic.Dictionary<int, JSCCheckpointCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCheckpointAimBoxCfg> _jSCCheckpointAimBoxCfgDic = new System.Collections.Generic.Dictionary<int, JSCCheckpointAimBoxCfg>();
	/// <summary>
	/// The three JSCCity tables are separate from the seven JSCCrossCity tables further down.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCCityCfg> _jSCCityCfgDic = new System.Collections.Generic.Dictionary<int, JSCCityCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCityBuffCfg> _jSCCityBuffCfgDic = new System.Collections.Generic.Dictionary<int, JSCCityBuffCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCityRewardsCfg> _jSCCityRewardsCfgDic = new System.Collections.Generic.Dictionary<int, JSCCityRewardsCfg>();
	private System.Collections.Generic.Dictionary<int, JSCContestCfg> _jSCContestCfgDic = new System.Collections.Generic.Dictionary<int, JSCContestCfg>();
	private System.Collections.Generic.Dictionary<int, JSCContestRobotCfg> _jSCContestRobotCfgDic = new System.Collections.Generic.Dictionary<int, JSCContestRobotCfg>();
	/// <summary>
	/// The six tables with types starting JSCCrossdig come in pairs such as Kuangqu and Kuangqudes,
	/// or Mineral and Mineraldes. Each type in a pair has its own table.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCCrossdigBonusCfg> _jSCCrossdigBonusCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossdigBonusCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossdigGuwuCfg> _jSCCrossdigGuwuCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossdigGuwuCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossdigKuangquCfg> _jSCCrossdigKuangquCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossdigKuangquCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossdigKuangqudesCfg> _jSCCrossdigKuangqudesCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossdigKuangqudesCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossdigMineralCfg> _jSCCrossdigMineralCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossdigMineralCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossdigMineraldesCfg> _jSCCrossdigMineraldesCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossdigMineraldesCfg>();
	/// <summary>
	/// JSCCrossPvpRevardCfg here and JSCCrosspvpBonusCfg and JSCCrosspvpRankCfg below differ in the
	/// casing of Pvp. Because identifiers are case-sensitive, each name must be spelled exactly as
	/// declared.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCCrossPvpRevardCfg> _jSCCrossPvpRevardCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossPvpRevardCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrosspvpBonusCfg> _jSCCrosspvpBonusCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrosspvpBonusCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrosspvpRankCfg> _jSCCrosspvpRankCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrosspvpRankCfg>();
	/// <summary>
	/// The fifteen tables from here down to JSCCrossBossTextCfg all have types starting
	/// JSCCrossBoss. The three Drop tables, plain, Box and Minimum, are separate maps, and so are
	/// the three RewardGeren, RewardGuishu and RewardShili tables.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCCrossBossCfg> _jSCCrossBossCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossBossCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossBossBossidCfg> _jSCCrossBossBossidCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossBossBossidCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossBossDeadtimeCfg> _jSCCrossBossDeadtimeCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossBossDeadtimeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossBossDropCfg> _jSCCrossBossDropCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossBossDropCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossBossDropBoxCfg> _jSCCrossBossDropBoxCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossBossDropBoxCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossBossDropMinimumCfg> _jSCCrossBossDropMinimumCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossBossDropMinimumCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossBossGuishuCfg> _jSCCrossBossGuishuCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossBossGuishuCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossBossGuwuCfg> _jSCCrossBossGuwuCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossBossGuwuCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossBossHateCfg> _jSCCrossBossHateCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossBossHateCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossBossKillCfg> _jSCCrossBossKillCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossBossKillCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossBossReviveCfg> _jSCCrossBossReviveCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossBossReviveCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossBossRewardGerenCfg> _jSCCrossBossRewardGerenCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossBossRewardGerenCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossBossRewardGuishuCfg> _jSCCrossBossRewardGuishuCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossBossRewardGuishuCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossBossRewardShiliCfg> _jSCCrossBossRewardShiliCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossBossRewardShiliCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossBossTextCfg> _jSCCrossBossTextCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossBossTextCfg>();
	/// <summary>
	/// The seven JSCCrossCity tables, including JSCCrossCitywarRewardCfg with its lowercase w, are
	/// separate maps with their own keys.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCCrossCityCfg> _jSCCrossCityCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossCityCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossCitywarRewardCfg> _jSCCrossCitywarRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossCitywarRewardCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossCityDropBeautyMainCfg> _jSCCrossCityDropBeautyMainCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossCityDropBeautyMainCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossCityEventCfg> _jSCCrossCityEventCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossCityEventCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossCityEventlocationCfg> _jSCCrossCityEventlocationCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossCityEventlocationCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossCityFlowerCfg> _jSCCrossCityFlowerCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossCityFlowerCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossCityLocationCfg> _jSCCrossCityLocationCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossCityLocationCfg>();
	/// <summary>
	/// The three JSCCrossFive tables are independent of one another and of the other cross tables
	/// above.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCCrossFivePlatformCfg> _jSCCrossFivePlatformCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossFivePlatformCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossFiveRewardGroupCfg> _jSCCrossFiveRewardGroupCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossFiveRewardGroupCfg>();
	private System.Collections.Generic.Dictionary<int, JSCCrossFiveRewardRankCfg> _jSCCrossFiveRewardRankCfgDic = new System.Collections.Generic.Dictionary<int, JSCCrossFiveRewardRankCfg>();
	private System.Collections.Generic.Dictionary<int, JSCDailytaskCfg> _jSCDailytaskCfgDic = new System.Collections.Generic.Dictionary<int, JSCDailytaskCfg>();
	private System.Collections.Generic.Dictionary<int, JSCDailytreasureCfg> _jSCDailytreasureCfgDic = new System.Collections.Generic.Dictionary<int, JSCDailytreasureCfg>();
	private System.Collections.Generic.Dictionary<int, JSCDemoStoryCfg> _jSCDemoStoryCfgDic = new System.Collections.Generic.Dictionary<int, JSCDemoStoryCfg>();
	private System.Collections.Generic.Dictionary<int, JSCDemoSubtitleCfg> _jSCDemoSubtitleCfgDic = new System.Collections.Generic.Dictionary<int, JSCDemoSubtitleCfg>();
	/// <summary>
	/// The four JSCDepositary tables, plain, Drop, Exp and Type, each hold only rows of their own
	/// type.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCDepositaryCfg> _jSCDepositaryCfgDic = new System.Collections.Generic.Dictionary<int, JSCDepositaryCfg>();
	private System.Collections.Generic.Dictionary<int, JSCDepositaryDropCfg> _jSCDepositaryDropCfgDic = new System.Collections.Generic.Dictionary<int, JSCDepositaryDropCfg>();
	private System.Collections.Generic.Dictionary<int, JSCDepositaryExpCfg> _jSCDepositaryExpCfgDic = new System.Collections.Generic.Dictionary<int, JSCDepositaryExpCfg>();
	private System.Collections.Generic.Dictionary<int, JSCDepositaryTypeCfg> _jSCDepositaryTypeCfgDic = new System.Collections.Generic.Dictionary<int, JSCDepositaryTypeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCDFSLCheckpointCfg> _jSCDFSLCheckpointCfgDic = new System.Collections.Generic.Dictionary<int, JSCDFSLCheckpointCfg>();
	/// <summary>
	/// JSCDrawCardCfg rows are kept apart from the five JSCCard tables above. A key found here
	/// implies nothing about those tables.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCDrawCardCfg> _jSCDrawCardCfgDic = new System.Collections.Generic.Dictionary<int, JSCDrawCardCfg>();
	private System.Collections.Generic.Dictionary<int, JSCEffectCfg> _jSCEffectCfgDic = new System.Collections.Generic.Dictionary<int, JSCEffectCfg>();
	private System.Collections.Generic.Dictionary<int, JSCElementCfg> _jSCElementCfgDic = new System.Collections.Generic.Dictionary<int, JSCElementCfg>();
	private System.Collections.Generic.Dictionary<int, JSCEmbattleCfg> _jSCEmbattleCfgDic = new System.Collections.Generic.Dictionary<int, JSCEmbattleCfg>();
	private System.Collections.Generic.Dictionary<int, JSCEmbattleNodeCfg> _jSCEmbattleNodeCfgDic = new System.Collections.Generic.Dictionary<int, JSCEmbattleNodeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCEndlessCheckpointCfg> _jSCEndlessCheckpointCfgDic = new System.Collections.Generic.Dictionary<int, JSCEndlessCheckpointCfg>();
	private System.Collections.Generic.Dictionary<int, JSCEnemyDropCfg> _jSCEnemyDropCfgDic = new System.Collections.Generic.Dictionary<int, JSCEnemyDropCfg>();
	/// <summary>
	/// The seven tables with types starting JSCEquip each keep their own rows. The digits in
	/// JSCEquipRefine3Cfg and JSCEquipUpgrade2Cfg are part of the type names.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCEquipSuitCfg> _jSCEquipSuitCfgDic = new System.Collections.Generic.Dictionary<int, JSCEquipSuitCfg>();
	private System.Collections.Generic.Dictionary<int, JSCEquipGemCfg> _jSCEquipGemCfgDic = new System.Collections.Generic.Dictionary<int, JSCEquipGemCfg>();
	private System.Collections.Generic.Dictionary<int, JSCEquipGemBaseCfg> _jSCEquipGemBaseCfgDic = new System.Collections.Generic.Dictionary<int, JSCEquipGemBaseCfg>();
	private System.Collections.Generic.Dictionary<int, JSCEquipRefine3Cfg> _jSCEquipRefine3CfgDic = new System.Collections.Generic.Dictionary<int, JSCEquipRefine3Cfg>();
	private System.Collections.Generic.Dictionary<int, JSCEquipRefineMaxCfg> _jSCEquipRefineMaxCfgDic = new System.Collections.Generic.Dictionary<int, JSCEquipRefineMaxCfg>();
	private System.Collections.Generic.Dictionary<int, JSCEquipStarsCfg> _jSCEquipStarsCfgDic = new System.Collections.Generic.Dictionary<int, JSCEquipStarsCfg>();
	private System.Collections.Generic.Dictionary<int, JSCEquipUpgrade2Cfg> _jSCEquipUpgrade2CfgDic = new System.Collections.Generic.Dictionary<int, JSCEquipUpgrade2Cfg>();
	/// <summary>
	/// The three JSCEscort tables are separate maps. Loading one does not touch the others.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCEscortIncomeCfg> _jSCEscortIncomeCfgDic = new System.Collections.Generic.Dictionary<int, JSCEscortIncomeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCEscortRewardsCfg> _jSCEscortRewardsCfgDic = new System.Collections.Generic.Dictionary<int, JSCEscortRewardsCfg>();
	private System.Collections.Generic.Dictionary<int, JSCEscortTotalCfg> _jSCEscortTotalCfgDic = new System.Collections.Generic.Dictionary<int, JSCEscortTotalCfg>();
	private System.Collections.Generic.Dictionary<int, JSCEventCfg> _jSCEventCfgDic = new System.Collections.Generic.Dictionary<int, JSCEventCfg>();
	private System.Collections.Generic.Dictionary<int, JSCEventSortCfg> _jSCEventSortCfgDic = new System.Collections.Generic.Dictionary<int, JSCEventSortCfg>();
	/// <summary>
	/// JSCExchangeCfg is a different type and table from JSCActivityExchangeCfg,
	/// JSCActivityItemExchangeCfg and JSCExpenseRankExchangeCfg, so the same key can name different
	/// rows in each.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCExchangeCfg> _jSCExchangeCfgDic = new System.Collections.Generic.Dictionary<int, JSCExchangeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCExpenseRankCfg> _jSCExpenseRankCfgDic = new System.Collections.Generic.Dictionary<int, JSCExpenseRankCfg>();
	private System.Collections.Generic.Dictionary<int, JSCExpenseRankExchangeCfg> _jSCExpenseRankExchangeCfgDic = new System.Collections.Generic.Dictionary<int, JSCExpenseRankExchangeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCExpenseTotalCfg> _jSCExpenseTotalCfgDic = new System.Collections.Generic.Dictionary<int, JSCExpenseTotalCfg>();
	private System.Collections.Generic.Dictionary<int, JSCExploreSceneCfg> _jSCExploreSceneCfgDic = new System.Collections.Generic.Dictionary<int, JSCExploreSceneCfg>();
	private System.Collections.Generic.Dictionary<int, JSCFightforHeroStationCfg> _jSCFightforHeroStationCfgDic = new System.Collections.Generic.Dictionary<int, JSCFightforHeroStationCfg>();
	private System.Collections.Generic.Dictionary<int, JSCFightingPowerCfg> _jSCFightingPowerCfgDic = new System.Collections.Generic.Dictionary<int, JSCFightingPowerCfg>();
	private System.Collections.Generic.Dictionary<int, JSCFightingRankCfg> _jSCFightingRankCfgDic = new System.Collections.Generic.Dictionary<int, JSCFightingRankCfg>();
	private System.Collections.Generic.Dictionary<int, JSCFloatTextCfg> _jSCFloatTextCfgDic = new System.Collections.Generic.Dictionary<int, JSCFloatTextCfg>();
	private System.Collections.Generic.Dictionary<int, JSCFriendNpcCfg> _jSCFriendNpcCfgDic = new System.Collections.Generic.Dictionary<int, JSCFriendNpcCfg>();
	/// <summary>
	/// Each row type gets exactly one table in this class, so code that needs JSCFunctionCfg rows
	/// reads this field and no other.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCFunctionCfg> _jSCFunctionCfgDic = new System.Collections.Generic.Dictionary<int, JSCFunctionCfg>();
	private System.Collections.Generic.Dictionary<int, JSCGachaGiftCfg> _jSCGachaGiftCfgDic = new System.Collections.Generic.Dictionary<int, JSCGachaGiftCfg>();
	private System.Collections.Generic.Dictionary<int, JSCGachaLookCfg> _jSCGachaLookCfgDic = new System.Collections.Generic.Dictionary<int, JSCGachaLookCfg>();
	private System.Collections.Generic.Dictionary<int, JSCGiftcodeCfg> _jSCGiftcodeCfgDic = new System.Collections.Generic.Dictionary<int, JSCGiftcodeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCGmitemsCfg> _jSCGmitemsCfgDic = new System.Collections.Generic.Dictionary<int, JSCGmitemsCfg>();
	private System.Collections.Generic.Dictionary<int, JSCGodHeroCfg> _jSCGodHeroCfgDic = new System.Collections.Generic.Dictionary<int, JSCGodHeroCfg>();
	/// <summary>
	/// The three JSCGoldenEggs tables, plain, Hammer and Manage, key their rows independently.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCGoldenEggsCfg> _jSCGoldenEggsCfgDic = new System.Collections.Generic.Dictionary<int, JSCGoldenEggsCfg>();
	private System.Collections.Generic.Dictionary<int, JSCGoldenEggsHammerCfg> _jSCGoldenEggsHammerCfgDic = new System.Collections.Generic.Dictionary<int, JSCGoldenEggsHammerCfg>();
	private System.Collections.Generic.Dictionary<int, JSCGoldenEggsManageCfg> _jSCGoldenEggsManageCfgDic = new System.Collections.Generic.Dictionary<int, JSCGoldenEggsManageCfg>();
	private System.Collections.Generic.Dictionary<int, JSCGoldvipCfg> _jSCGoldvipCfgDic = new System.Collections.Generic.Dictionary<int, JSCGoldvipCfg>();
	private System.Collections.Generic.Dictionary<int, JSCGoldLotteryCfg> _jSCGoldLotteryCfgDic = new System.Collections.Generic.Dictionary<int, JSCGoldLotteryCfg>();
	/// <summary>
	/// JSCGoodsCfg, JSCGoodsVipCfg and JSCGoodsVipPiceCfg each have their own table. A key in the
	/// Goods table does not imply a row in either Vip table.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCGoodsCfg> _jSCGoodsCfgDic = new System.Collections.Generic.Dictionary<int, JSCGoodsCfg>();
	private System.Collections.Generic.Dictionary<int, JSCGoodsVipCfg> _jSCGoodsVipCfgDic = new System.Collections.Generic.Dictionary<int, JSCGoodsVipCfg>();
	private System.Collections.Generic.Dictionary<int, JSCGoodsVipPiceCfg> _jSCGoodsVipPiceCfgDic = new System.Collections.Generic.Dictionary<int, JSCGoodsVipPiceCfg>();
	private System.Collections.Generic.Dictionary<int, JSCGrowthFundCfg> _jSCGrowthFundCfgDic = new System.Collections.Generic.Dictionary<int, JSCGrowthFundCfg>();
	private System.Collections.Generic.Dictionary<int, JSCGuideCfg> _jSCGuideCfgDic = new System.Collections.Generic.Dictionary<int, JSCGuideCfg>();
	private System.Collections.Generic.Dictionary<int, JSCGuideTipCfg> _jSCGuideTipCfgDic = new System.Collections.Generic.Dictionary<int, JSCGuideTipCfg>();
	/// <summary>
	/// The three JSCGVE tables are separate from the plain Chapter and Checkpoint tables declared
	/// earlier.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCGVEChapterCfg> _jSCGVEChapterCfgDic = new System.Collections.Generic.Dictionary<int, JSCGVEChapterCfg>();
	private System.Collections.Generic.Dictionary<int, JSCGVECheckpointCfg> _jSCGVECheckpointCfgDic = new System.Collections.Generic.Dictionary<int, JSCGVECheckpointCfg>();
	private System.Collections.Generic.Dictionary<int, JSCGVERewardCfg> _jSCGVERewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCGVERewardCfg>();
	/// <summary>
	/// The six tables with types starting JSCGZ each keep their own rows under their own int keys.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCGZCfg> _jSCGZCfgDic = new System.Collections.Generic.Dictionary<int, JSCGZCfg>();
	private System.Collections.Generic.Dictionary<int, JSCGZLevelAdditionCfg> _jSCGZLevelAdditionCfgDic = new System.Collections.Generic.Dictionary<int, JSCGZLevelAdditionCfg>();
	private System.Collections.Generic.Dictionary<int, JSCGZLineCfg> _jSCGZLineCfgDic = new System.Collections.Generic.Dictionary<int, JSCGZLineCfg>();
	private System.Collections.Generic.Dictionary<int, JSCGZTasklistCfg> _jSCGZTasklistCfgDic = new System.Collections.Generic.Dictionary<int, JSCGZTasklistCfg>();
	private System.Collections.Generic.Dictionary<int, JSCGZUnlockTaskCfg> _jSCGZUnlockTaskCfgDic = new System.Collections.Generic.Dictionary<int, JSCGZUnlockTaskCfg>();
	private System.Collections.Generic.Dictionary<int, JSCGZValueAdditionCfg> _jSCGZValueAdditionCfgDic = new System.Collections.Generic.Dictionary<int, JSCGZValueAdditionCfg>();
	/// <summary>
	/// The four JSCHallofFame tables, Base, Items, Nature and Reward, are separate maps.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCHallofFameBaseCfg> _jSCHallofFameBaseCfgDic = new System.Collections.Generic.Dictionary<int, JSCHallofFameBaseCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHallofFameItemsCfg> _jSCHallofFameItemsCfgDic = new System.Collections.Generic.Dictionary<int, JSCHallofFameItemsCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHallofFameNatureCfg> _jSCHallofFameNatureCfgDic = new System.Collections.Generic.Dictionary<int, JSCHallofFameNatureCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHallofFameRewardCfg> _jSCHallofFameRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCHallofFameRewardCfg>();
	/// <summary>
	/// The seven JSCHeavenWeapon tables are separate from the JSCEquipGem, JSCAwaken and
	/// JSCHeroStar tables, despite the overlap in their type names.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCHeavenWeaponAwakenCfg> _jSCHeavenWeaponAwakenCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeavenWeaponAwakenCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHeavenWeaponEquipGemCfg> _jSCHeavenWeaponEquipGemCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeavenWeaponEquipGemCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHeavenWeaponQualityCfg> _jSCHeavenWeaponQualityCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeavenWeaponQualityCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHeavenWeaponSoulCfg> _jSCHeavenWeaponSoulCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeavenWeaponSoulCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHeavenWeaponStarCfg> _jSCHeavenWeaponStarCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeavenWeaponStarCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHeavenWeaponStrengthenCfg> _jSCHeavenWeaponStrengthenCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeavenWeaponStrengthenCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHeavenWeaponTrainCfg> _jSCHeavenWeaponTrainCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeavenWeaponTrainCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHelpWordCfg> _jSCHelpWordCfgDic = new System.Collections.Generic.Dictionary<int, JSCHelpWordCfg>();
	/// <summary>
	/// The eighteen tables from here down to JSCHeroZhanhunUpgradeCfg all have types starting
	/// JSCHero, including JSCHerosCfg and JSCHeroWithEageCfg. Each table maps keys only to rows of
	/// its own type.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCHeroEmbattleCfg> _jSCHeroEmbattleCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeroEmbattleCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHerosCfg> _jSCHerosCfgDic = new System.Collections.Generic.Dictionary<int, JSCHerosCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHeroWithEageCfg> _jSCHeroWithEageCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeroWithEageCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHeroEvolveCfg> _jSCHeroEvolveCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeroEvolveCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHeroEvolveLevelExchangeCfg> _jSCHeroEvolveLevelExchangeCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeroEvolveLevelExchangeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHeroStarCfg> _jSCHeroStarCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeroStarCfg>();
	/// <summary>
	/// The four JSCHeroStarTrain tables, plain, Artifice, ArtificeCtr and Level, are separate maps.
	/// This table is also distinct from JSCHeroStarCfg above.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCHeroStarTrainCfg> _jSCHeroStarTrainCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeroStarTrainCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHeroStarTrainArtificeCfg> _jSCHeroStarTrainArtificeCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeroStarTrainArtificeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHeroStarTrainArtificeCtrCfg> _jSCHeroStarTrainArtificeCtrCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeroStarTrainArtificeCtrCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHeroStarTrainLevelCfg> _jSCHeroStarTrainLevelCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeroStarTrainLevelCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHeroTrainCfg> _jSCHeroTrainCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeroTrainCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHeroUpgradeCfg> _jSCHeroUpgradeCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeroUpgradeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHeroZhanguCfg> _jSCHeroZhanguCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeroZhanguCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHeroZhanguBoxCfg> _jSCHeroZhanguBoxCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeroZhanguBoxCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHeroZhanguUpstarsCfg> _jSCHeroZhanguUpstarsCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeroZhanguUpstarsCfg>();
	/// <summary>
	/// The three JSCHeroZhanhun tables are separate from JSCAchievementZhanhunCfg near the top,
	/// even though both type names contain Zhanhun.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCHeroZhanhunCfg> _jSCHeroZhanhunCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeroZhanhunCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHeroZhanhunManageCfg> _jSCHeroZhanhunManageCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeroZhanhunManageCfg>();
	private System.Collections.Generic.Dictionary<int, JSCHeroZhanhunUpgradeCfg> _jSCHeroZhanhunUpgradeCfgDic = new System.Collections.Generic.Dictionary<int, JSCHeroZhanhunUpgradeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCInitializeCfg> _jSCInitializeCfgDic = new System.Collections.Generic.Dictionary<int, JSCInitializeCfg>();
	/// <summary>
	/// The four JSCIntegralTreasure tables, plain, Exchange, Reward and Time, each key their own
	/// rows.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCIntegralTreasureCfg> _jSCIntegralTreasureCfgDic = new System.Collections.Generic.Dictionary<int, JSCIntegralTreasureCfg>();
	private System.Collections.Generic.Dictionary<int, JSCIntegralTreasureExchangeCfg> _jSCIntegralTreasureExchangeCfgDic = new System.Collections.Generic.Dictionary<int, JSCIntegralTreasureExchangeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCIntegralTreasureRewardCfg> _jSCIntegralTreasureRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCIntegralTreasureRewardCfg>();
	private System.Collections.Generic.Dictionary<int, JSCIntegralTreasureTimeCfg> _jSCIntegralTreasureTimeCfgDic = new System.Collections.Generic.Dictionary<int, JSCIntegralTreasureTimeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCItemCfg> _jSCItemCfgDic = new System.Collections.Generic.Dictionary<int, JSCItemCfg>();
	private System.Collections.Generic.Dictionary<int, JSCIwantguanyuCfg> _jSCIwantguanyuCfgDic = new System.Collections.Generic.Dictionary<int, JSCIwantguanyuCfg>();
	/// <summary>
	/// The five tables with types starting JSCJJC, Coefficient, Consume, Integral, Reward and
	/// RewardDay, are independent maps.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCJJCCoefficientCfg> _jSCJJCCoefficientCfgDic = new System.Collections.Generic.Dictionary<int, JSCJJCCoefficientCfg>();
	private System.Collections.Generic.Dictionary<int, JSCJJCConsumeCfg> _jSCJJCConsumeCfgDic = new System.Collections.Generic.Dictionary<int, JSCJJCConsumeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCJJCIntegralCfg> _jSCJJCIntegralCfgDic = new System.Collections.Generic.Dictionary<int, JSCJJCIntegralCfg>();
	private System.Collections.Generic.Dictionary<int, JSCJJCRewardCfg> _jSCJJCRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCJJCRewardCfg>();
	private System.Collections.Generic.Dictionary<int, JSCJJCRewardDayCfg> _jSCJJCRewardDayCfgDic = new System.Collections.Generic.Dictionary<int, JSCJJCRewardDayCfg>();
	private System.Collections.Generic.Dictionary<int, JSCJuntuanZhanguCfg> _jSCJuntuanZhanguCfgDic = new System.Collections.Generic.Dictionary<int, JSCJuntuanZhanguCfg>();
	private System.Collections.Generic.Dictionary<int, JSCLanguageswitchCfg> _jSCLanguageswitchCfgDic = new System.Collections.Generic.Dictionary<int, JSCLanguageswitchCfg>();
	private System.Collections.Generic.Dictionary<int, JSCLeadUpgradeCfg> _jSCLeadUpgradeCfgDic = new System.Collections.Generic.Dictionary<int, JSCLeadUpgradeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCLivestateCfg> _jSCLivestateCfgDic = new System.Collections.Generic.Dictionary<int, JSCLivestateCfg>();
	private System.Collections.Generic.Dictionary<int, JSCLoadingTipsCfg> _jSCLoadingTipsCfgDic = new System.Collections.Generic.Dictionary<int, JSCLoadingTipsCfg>();
	private System.Collections.Generic.Dictionary<int, JSCLoopBroadcastCfg> _jSCLoopBroadcastCfgDic = new System.Collections.Generic.Dictionary<int, JSCLoopBroadcastCfg>();
	/// <summary>
	/// JSCLootCfg is separate from JSCCardLootCfg and JSCUnionLevelLootCfg. A key's row in one
	/// table says nothing about the others.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCLootCfg> _jSCLootCfgDic = new System.Collections.Generic.Dictionary<int, JSCLootCfg>();
	/// <summary>
	/// The six tables from JSCLuckyMoney down to JSCLuckyTreasureReward each hold rows of one type
	/// only.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCLuckyMoneyCfg> _jSCLuckyMoneyCfgDic = new System.Collections.Generic.Dictionary<int, JSCLuckyMoneyCfg>();
	private System.Collections.Generic.Dictionary<int, JSCLuckyMoneyNormalCfg> _jSCLuckyMoneyNormalCfgDic = new System.Collections.Generic.Dictionary<int, JSCLuckyMoneyNormalCfg>();
	private System.Collections.Generic.Dictionary<int, JSCLuckyRateCfg> _jSCLuckyRateCfgDic = new System.Collections.Generic.Dictionary<int, JSCLuckyRateCfg>();
	private System.Collections.Generic.Dictionary<int, JSCLuckyTreasureCfg> _jSCLuckyTreasureCfgDic = new System.Collections.Generic.Dictionary<int, JSCLuckyTreasureCfg>();
	private System.Collections.Generic.Dictionary<int, JSCLuckyTreasureRateCfg> _jSCLuckyTreasureRateCfgDic = new System.Collections.Generic.Dictionary<int, JSCLuckyTreasureRateCfg>();
	private System.Collections.Generic.Dictionary<int, JSCLuckyTreasureRewardCfg> _jSCLuckyTreasureRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCLuckyTreasureRewardCfg>();
	private System.Collections.Generic.Dictionary<int, JSCMailCfg> _jSCMailCfgDic = new System.Collections.Generic.Dictionary<int, JSCMailCfg>();
	/// <summary>
	/// The three JSCMoneytree tables, plain, Exchange and Reward, are filled and read separately.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCMoneytreeCfg> _jSCMoneytreeCfgDic = new System.Collections.Generic.Dictionary<int, JSCMoneytreeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCMoneytreeExchangeCfg> _jSCMoneytreeExchangeCfgDic = new System.Collections.Generic.Dictionary<int, JSCMoneytreeExchangeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCMoneytreeRewardCfg> _jSCMoneytreeRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCMoneytreeRewardCfg>();
	private System.Collections.Generic.Dictionary<int, JSCMonstersCfg> _jSCMonstersCfgDic = new System.Collections.Generic.Dictionary<int, JSCMonstersCfg>();
	private System.Collections.Generic.Dictionary<int, JSCNewFunctionWarningCfg> _jSCNewFunctionWarningCfgDic = new System.Collections.Generic.Dictionary<int, JSCNewFunctionWarningCfg>();
	/// <summary>
	/// The six JSCNewServer tables split into a Ranking group and a Treasure group, each with
	/// plain, Config and a third table. All six are separate maps.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCNewServerRankingCfg> _jSCNewServerRankingCfgDic = new System.Collections.Generic.Dictionary<int, JSCNewServerRankingCfg>();
	private System.Collections.Generic.Dictionary<int, JSCNewServerRankingConfigCfg> _jSCNewServerRankingConfigCfgDic = new System.Collections.Generic.Dictionary<int, JSCNewServerRankingConfigCfg>();
	private System.Collections.Generic.Dictionary<int, JSCNewServerRankingPointCfg> _jSCNewServerRankingPointCfgDic = new System.Collections.Generic.Dictionary<int, JSCNewServerRankingPointCfg>();
	private System.Collections.Generic.Dictionary<int, JSCNewServerTreasureCfg> _jSCNewServerTreasureCfgDic = new System.Collections.Generic.Dictionary<int, JSCNewServerTreasureCfg>();
	private System.Collections.Generic.Dictionary<int, JSCNewServerTreasureConfigCfg> _jSCNewServerTreasureConfigCfgDic = new System.Collections.Generic.Dictionary<int, JSCNewServerTreasureConfigCfg>();
	private System.Collections.Generic.Dictionary<int, JSCNewServerTreasureRewardCfg> _jSCNewServerTreasureRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCNewServerTreasureRewardCfg>();
	/// <summary>
	/// The three JSCNpcAI tables, plain, Behavior and Condition, are distinct maps with their own
	/// key spaces.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCNpcAICfg> _jSCNpcAICfgDic = new System.Collections.Generic.Dictionary<int, JSCNpcAICfg>();
	private System.Collections.Generic.Dictionary<int, JSCNpcAIBehaviorCfg> _jSCNpcAIBehaviorCfgDic = new System.Collections.Generic.Dictionary<int, JSCNpcAIBehaviorCfg>();
	private System.Collections.Generic.Dictionary<int, JSCNpcAIConditionCfg> _jSCNpcAIConditionCfgDic = new System.Collections.Generic.Dictionary<int, JSCNpcAIConditionCfg>();
	private System.Collections.Generic.Dictionary<int, JSCOppoLevelCfg> _jSCOppoLevelCfgDic = new System.Collections.Generic.Dictionary<int, JSCOppoLevelCfg>();
	private System.Collections.Generic.Dictionary<int, JSCOppoSignCfg> _jSCOppoSignCfgDic = new System.Collections.Generic.Dictionary<int, JSCOppoSignCfg>();
	private System.Collections.Generic.Dictionary<int, JSCPersonalScoreRewardCfg> _jSCPersonalScoreRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCPersonalScoreRewardCfg>();
	/// <summary>
	/// The ten tables from JSCPetsCfg to JSCPetUpStarCfg all have types starting JSCPet. Names such
	/// as PetTrain and PetTrainCtr differ by a suffix but are separate types and tables.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCPetsCfg> _jSCPetsCfgDic = new System.Collections.Generic.Dictionary<int, JSCPetsCfg>();
	private System.Collections.Generic.Dictionary<int, JSCPetAwakeCfg> _jSCPetAwakeCfgDic = new System.Collections.Generic.Dictionary<int, JSCPetAwakeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCPetAwakeTrainCfg> _jSCPetAwakeTrainCfgDic = new System.Collections.Generic.Dictionary<int, JSCPetAwakeTrainCfg>();
	private System.Collections.Generic.Dictionary<int, JSCPetGainCfg> _jSCPetGainCfgDic = new System.Collections.Generic.Dictionary<int, JSCPetGainCfg>();
	private System.Collections.Generic.Dictionary<int, JSCPetGainBoxCfg> _jSCPetGainBoxCfgDic = new System.Collections.Generic.Dictionary<int, JSCPetGainBoxCfg>();
	private System.Collections.Generic.Dictionary<int, JSCPetSpecailAttCfg> _jSCPetSpecailAttCfgDic = new System.Collections.Generic.Dictionary<int, JSCPetSpecailAttCfg>();
	private System.Collections.Generic.Dictionary<int, JSCPetTrainCfg> _jSCPetTrainCfgDic = new System.Collections.Generic.Dictionary<int, JSCPetTrainCfg>();
	private System.Collections.Generic.Dictionary<int, JSCPetTrainCtrCfg> _jSCPetTrainCtrCfgDic = new System.Collections.Generic.Dictionary<int, JSCPetTrainCtrCfg>();
	private System.Collections.Generic.Dictionary<int, JSCPetUpgradeCfg> _jSCPetUpgradeCfgDic = new System.Collections.Generic.Dictionary<int, JSCPetUpgradeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCPetUpStarCfg> _jSCPetUpStarCfgDic = new System.Collections.Generic.Dictionary<int, JSCPetUpStarCfg>();
	/// <summary>
	/// JSCPlotCfg and JSCPlotATTCfg each have their own table. The ATT suffix makes a different
	/// type.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCPlotCfg> _jSCPlotCfgDic = new System.Collections.Generic.Dictionary<int, JSCPlotCfg>();
	private System.Collections.Generic.Dictionary<int, JSCPlotATTCfg> _jSCPlotATTCfgDic = new System.Collections.Generic.Dictionary<int, JSCPlotATTCfg>();
	private System.Collections.Generic.Dictionary<int, JSCPortalCfg> _jSCPortalCfgDic = new System.Collections.Generic.Dictionary<int, JSCPortalCfg>();
	private System.Collections.Generic.Dictionary<int, JSCProfilePictureCfg> _jSCProfilePictureCfgDic = new System.Collections.Generic.Dictionary<int, JSCProfilePictureCfg>();
	private System.Collections.Generic.Dictionary<int, JSCPropGetwayCfg> _jSCPropGetwayCfgDic = new System.Collections.Generic.Dictionary<int, JSCPropGetwayCfg>();
	private System.Collections.Generic.Dictionary<int, JSCPVProbotCfg> _jSCPVProbotCfgDic = new System.Collections.Generic.Dictionary<int, JSCPVProbotCfg>();
	/// <summary>
	/// The five JSCRebate tables are separate from JSCTotalRebateCfg further down.
	/// JSCRebateTotalCfg here and JSCTotalRebateCfg there are two different types, each with its
	/// own field.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCRebateCfg> _jSCRebateCfgDic = new System.Collections.Generic.Dictionary<int, JSCRebateCfg>();
	private System.Collections.Generic.Dictionary<int, JSCRebateTotalCfg> _jSCRebateTotalCfgDic = new System.Collections.Generic.Dictionary<int, JSCRebateTotalCfg>();
	private System.Collections.Generic.Dictionary<int, JSCRebatePacketCfg> _jSCRebatePacketCfgDic = new System.Collections.Generic.Dictionary<int, JSCRebatePacketCfg>();
	private System.Collections.Generic.Dictionary<int, JSCRebatePacketGoldCfg> _jSCRebatePacketGoldCfgDic = new System.Collections.Generic.Dictionary<int, JSCRebatePacketGoldCfg>();
	private System.Collections.Generic.Dictionary<int, JSCRebatePacketRewardCfg> _jSCRebatePacketRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCRebatePacketRewardCfg>();
	private System.Collections.Generic.Dictionary<int, JSCRechargeShopCfg> _jSCRechargeShopCfgDic = new System.Collections.Generic.Dictionary<int, JSCRechargeShopCfg>();
	private System.Collections.Generic.Dictionary<int, JSCRecommendheroCfg> _jSCRecommendheroCfgDic = new System.Collections.Generic.Dictionary<int, JSCRecommendheroCfg>();
	private System.Collections.Generic.Dictionary<int, JSCResistanceCfg> _jSCResistanceCfgDic = new System.Collections.Generic.Dictionary<int, JSCResistanceCfg>();
	/// <summary>
	/// JSCRewardCfg rows sit only in this table, apart from the many …RewardCfg tables elsewhere
	/// whose types merely end in Reward.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCRewardCfg> _jSCRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCRewardCfg>();
	private System.Collections.Generic.Dictionary<int, JSCRoleNameCfg> _jSCRoleNameCfgDic = new System.Collections.Generic.Dictionary<int, JSCRoleNameCfg>();
	private System.Collections.Generic.Dictionary<int, JSCRuneCfg> _jSCRuneCfgDic = new System.Collections.Generic.Dictionary<int, JSCRuneCfg>();
	private System.Collections.Generic.Dictionary<int, JSCRuneUpgradeCfg> _jSCRuneUpgradeCfgDic = new System.Collections.Generic.Dictionary<int, JSCRuneUpgradeCfg>();
	/// <summary>
	/// The four JSCSecretTreasure tables, plain, Bonus, Rank and Reward, are separate maps.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCSecretTreasureCfg> _jSCSecretTreasureCfgDic = new System.Collections.Generic.Dictionary<int, JSCSecretTreasureCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSecretTreasureBonusCfg> _jSCSecretTreasureBonusCfgDic = new System.Collections.Generic.Dictionary<int, JSCSecretTreasureBonusCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSecretTreasureRankCfg> _jSCSecretTreasureRankCfgDic = new System.Collections.Generic.Dictionary<int, JSCSecretTreasureRankCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSecretTreasureRewardCfg> _jSCSecretTreasureRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCSecretTreasureRewardCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSevenSignCfg> _jSCSevenSignCfgDic = new System.Collections.Generic.Dictionary<int, JSCSevenSignCfg>();
	private System.Collections.Generic.Dictionary<int, JSCShakeCfg> _jSCShakeCfgDic = new System.Collections.Generic.Dictionary<int, JSCShakeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCShieldWordCfg> _jSCShieldWordCfgDic = new System.Collections.Generic.Dictionary<int, JSCShieldWordCfg>();
	private System.Collections.Generic.Dictionary<int, JSCShiliLevelupCfg> _jSCShiliLevelupCfgDic = new System.Collections.Generic.Dictionary<int, JSCShiliLevelupCfg>();
	private System.Collections.Generic.Dictionary<int, JSCShoppingCfg> _jSCShoppingCfgDic = new System.Collections.Generic.Dictionary<int, JSCShoppingCfg>();
	/// <summary>
	/// JSCSignDailyCfg and JSCSignTotalCfg are separate from JSCSevenSignCfg, JSCSuperDailySignCfg
	/// and the activity sign tables.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCSignDailyCfg> _jSCSignDailyCfgDic = new System.Collections.Generic.Dictionary<int, JSCSignDailyCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSignTotalCfg> _jSCSignTotalCfgDic = new System.Collections.Generic.Dictionary<int, JSCSignTotalCfg>();
	/// <summary>
	/// JSCSkillCfg and JSCSkillUpgradeCfg each have their own table, separate from JSCSuperskillCfg
	/// below.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCSkillCfg> _jSCSkillCfgDic = new System.Collections.Generic.Dictionary<int, JSCSkillCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSkillUpgradeCfg> _jSCSkillUpgradeCfgDic = new System.Collections.Generic.Dictionary<int, JSCSkillUpgradeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSkipCfg> _jSCSkipCfgDic = new System.Collections.Generic.Dictionary<int, JSCSkipCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSmallRechargeCfg> _jSCSmallRechargeCfgDic = new System.Collections.Generic.Dictionary<int, JSCSmallRechargeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSnatchDropCfg> _jSCSnatchDropCfgDic = new System.Collections.Generic.Dictionary<int, JSCSnatchDropCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSnatchRobotCfg> _jSCSnatchRobotCfgDic = new System.Collections.Generic.Dictionary<int, JSCSnatchRobotCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSoundCfg> _jSCSoundCfgDic = new System.Collections.Generic.Dictionary<int, JSCSoundCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSpecialBoxCfg> _jSCSpecialBoxCfgDic = new System.Collections.Generic.Dictionary<int, JSCSpecialBoxCfg>();
	/// <summary>
	/// The fourteen tables with types starting JSCSQ are declared in text order, so SQ10 through
	/// SQ14 come before SQ1. Declaration order has no effect on lookups.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCSQ10HammeringLargeBizhongCfg> _jSCSQ10HammeringLargeBizhongCfgDic = new System.Collections.Generic.Dictionary<int, JSCSQ10HammeringLargeBizhongCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSQ11HammeringLargeRateCfg> _jSCSQ11HammeringLargeRateCfgDic = new System.Collections.Generic.Dictionary<int, JSCSQ11HammeringLargeRateCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSQ12XilianCfg> _jSCSQ12XilianCfgDic = new System.Collections.Generic.Dictionary<int, JSCSQ12XilianCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSQ13XilianNeedCfg> _jSCSQ13XilianNeedCfgDic = new System.Collections.Generic.Dictionary<int, JSCSQ13XilianNeedCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSQ14MaxLvCfg> _jSCSQ14MaxLvCfgDic = new System.Collections.Generic.Dictionary<int, JSCSQ14MaxLvCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSQ1TypeInitCfg> _jSCSQ1TypeInitCfgDic = new System.Collections.Generic.Dictionary<int, JSCSQ1TypeInitCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSQ2PropInitCfg> _jSCSQ2PropInitCfgDic = new System.Collections.Generic.Dictionary<int, JSCSQ2PropInitCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSQ3LittleSoulColorCfg> _jSCSQ3LittleSoulColorCfgDic = new System.Collections.Generic.Dictionary<int, JSCSQ3LittleSoulColorCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSQ4LittleCritPropCfg> _jSCSQ4LittleCritPropCfgDic = new System.Collections.Generic.Dictionary<int, JSCSQ4LittleCritPropCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSQ5LargeCritPropCfg> _jSCSQ5LargeCritPropCfgDic = new System.Collections.Generic.Dictionary<int, JSCSQ5LargeCritPropCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSQ6ImageCfg> _jSCSQ6ImageCfgDic = new System.Collections.Generic.Dictionary<int, JSCSQ6ImageCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSQ7CorrectKCfg> _jSCSQ7CorrectKCfgDic = new System.Collections.Generic.Dictionary<int, JSCSQ7CorrectKCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSQ8HammeringCfg> _jSCSQ8HammeringCfgDic = new System.Collections.Generic.Dictionary<int, JSCSQ8HammeringCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSQ9SuitCfg> _jSCSQ9SuitCfgDic = new System.Collections.Generic.Dictionary<int, JSCSQ9SuitCfg>();
	/// <summary>
	/// The three JSCStarTreasure tables, Config, Rank and Reward, are independent maps.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCStarTreasureConfigCfg> _jSCStarTreasureConfigCfgDic = new System.Collections.Generic.Dictionary<int, JSCStarTreasureConfigCfg>();
	private System.Collections.Generic.Dictionary<int, JSCStarTreasureRankCfg> _jSCStarTreasureRankCfgDic = new System.Collections.Generic.Dictionary<int, JSCStarTreasureRankCfg>();
	private System.Collections.Generic.Dictionary<int, JSCStarTreasureRewardCfg> _jSCStarTreasureRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCStarTreasureRewardCfg>();
	private System.Collections.Generic.Dictionary<int, JSCStatueCfg> _jSCStatueCfgDic = new System.Collections.Generic.Dictionary<int, JSCStatueCfg>();
	private System.Collections.Generic.Dictionary<int, JSCStoryCfg> _jSCStoryCfgDic = new System.Collections.Generic.Dictionary<int, JSCStoryCfg>();
	/// <summary>
	/// JSCSuitCfg here, JSCEquipSuitCfg and JSCSQ9SuitCfg are three different types, each with its
	/// own table.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCSuitCfg> _jSCSuitCfgDic = new System.Collections.Generic.Dictionary<int, JSCSuitCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSuperGrowthFundCfg> _jSCSuperGrowthFundCfgDic = new System.Collections.Generic.Dictionary<int, JSCSuperGrowthFundCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSuperskillCfg> _jSCSuperskillCfgDic = new System.Collections.Generic.Dictionary<int, JSCSuperskillCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSuperDailySignCfg> _jSCSuperDailySignCfgDic = new System.Collections.Generic.Dictionary<int, JSCSuperDailySignCfg>();
	private System.Collections.Generic.Dictionary<int, JSCSuperZhaomuCfg> _jSCSuperZhaomuCfgDic = new System.Collections.Generic.Dictionary<int, JSCSuperZhaomuCfg>();
	private System.Collections.Generic.Dictionary<int, JSCTaixuTipCfg> _jSCTaixuTipCfgDic = new System.Collections.Generic.Dictionary<int, JSCTaixuTipCfg>();
	private System.Collections.Generic.Dictionary<int, JSCTextDescriptionCfg> _jSCTextDescriptionCfgDic = new System.Collections.Generic.Dictionary<int, JSCTextDescriptionCfg>();
	private System.Collections.Generic.Dictionary<int, JSCTextStringCfg> _jSCTextStringCfgDic = new System.Collections.Generic.Dictionary<int, JSCTextStringCfg>();
	private System.Collections.Generic.Dictionary<int, JSCTopCfg> _jSCTopCfgDic = new System.Collections.Generic.Dictionary<int, JSCTopCfg>();
	private System.Collections.Generic.Dictionary<int, JSCTotalRebateCfg> _jSCTotalRebateCfgDic = new System.Collections.Generic.Dictionary<int, JSCTotalRebateCfg>();
	/// <summary>
	/// The four JSCTotem tables, plain, Armory, ArmoryUpgrade and Upgrade, each keep their own
	/// rows.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCTotemCfg> _jSCTotemCfgDic = new System.Collections.Generic.Dictionary<int, JSCTotemCfg>();
	private System.Collections.Generic.Dictionary<int, JSCTotemArmoryCfg> _jSCTotemArmoryCfgDic = new System.Collections.Generic.Dictionary<int, JSCTotemArmoryCfg>();
	private System.Collections.Generic.Dictionary<int, JSCTotemArmoryUpgradeCfg> _jSCTotemArmoryUpgradeCfgDic = new System.Collections.Generic.Dictionary<int, JSCTotemArmoryUpgradeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCTotemUpgradeCfg> _jSCTotemUpgradeCfgDic = new System.Collections.Generic.Dictionary<int, JSCTotemUpgradeCfg>();
	/// <summary>
	/// The six JSCTower tables mix casing, as in Towerbox, Towerbuff and Towermultiple against
	/// TowerCost and TowerGroup. Each name is a separate type and field, and must be spelled
	/// exactly.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCTowerCfg> _jSCTowerCfgDic = new System.Collections.Generic.Dictionary<int, JSCTowerCfg>();
	private System.Collections.Generic.Dictionary<int, JSCTowerboxCfg> _jSCTowerboxCfgDic = new System.Collections.Generic.Dictionary<int, JSCTowerboxCfg>();
	private System.Collections.Generic.Dictionary<int, JSCTowerbuffCfg> _jSCTowerbuffCfgDic = new System.Collections.Generic.Dictionary<int, JSCTowerbuffCfg>();
	private System.Collections.Generic.Dictionary<int, JSCTowermultipleCfg> _jSCTowermultipleCfgDic = new System.Collections.Generic.Dictionary<int, JSCTowermultipleCfg>();
	private System.Collections.Generic.Dictionary<int, JSCTowerCostCfg> _jSCTowerCostCfgDic = new System.Collections.Generic.Dictionary<int, JSCTowerCostCfg>();
	private System.Collections.Generic.Dictionary<int, JSCTowerGroupCfg> _jSCTowerGroupCfgDic = new System.Collections.Generic.Dictionary<int, JSCTowerGroupCfg>();
	/// <summary>
	/// JSCTreasuresRefine2Cfg and JSCTreasuresUpgrade2Cfg include the digit as part of the type
	/// name, and each has its own table.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCTreasuresRefine2Cfg> _jSCTreasuresRefine2CfgDic = new System.Collections.Generic.Dictionary<int, JSCTreasuresRefine2Cfg>();
	private System.Collections.Generic.Dictionary<int, JSCTreasuresUpgrade2Cfg> _jSCTreasuresUpgrade2CfgDic = new System.Collections.Generic.Dictionary<int, JSCTreasuresUpgrade2Cfg>();
	/// <summary>
	/// JSCTrialCfg and JSCTrialrobotCfg are separate maps. The robot tables JSCContestRobotCfg,
	/// JSCSnatchRobotCfg and JSCPVProbotCfg are separate as well.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCTrialCfg> _jSCTrialCfgDic = new System.Collections.Generic.Dictionary<int, JSCTrialCfg>();
	private System.Collections.Generic.Dictionary<int, JSCTrialrobotCfg> _jSCTrialrobotCfgDic = new System.Collections.Generic.Dictionary<int, JSCTrialrobotCfg>();
	/// <summary>
	/// The four JSCTurntable tables, plain, Gold, Rate and Reward, each key their own rows.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCTurntableCfg> _jSCTurntableCfgDic = new System.Collections.Generic.Dictionary<int, JSCTurntableCfg>();
	private System.Collections.Generic.Dictionary<int, JSCTurntableGoldCfg> _jSCTurntableGoldCfgDic = new System.Collections.Generic.Dictionary<int, JSCTurntableGoldCfg>();
	private System.Collections.Generic.Dictionary<int, JSCTurntableRateCfg> _jSCTurntableRateCfgDic = new System.Collections.Generic.Dictionary<int, JSCTurntableRateCfg>();
	private System.Collections.Generic.Dictionary<int, JSCTurntableRewardCfg> _jSCTurntableRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCTurntableRewardCfg>();
	private System.Collections.Generic.Dictionary<int, JSCUIEffectCfg> _jSCUIEffectCfgDic = new System.Collections.Generic.Dictionary<int, JSCUIEffectCfg>();
	private System.Collections.Generic.Dictionary<int, JSCUIinfoCfg> _jSCUIinfoCfgDic = new System.Collections.Generic.Dictionary<int, JSCUIinfoCfg>();
	/// <summary>
	/// The nine JSCUnion tables from here to JSCUnionWorshipCfg are independent maps, each holding
	/// rows of one type only.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCUnionConfigCfg> _jSCUnionConfigCfgDic = new System.Collections.Generic.Dictionary<int, JSCUnionConfigCfg>();
	private System.Collections.Generic.Dictionary<int, JSCUnionEventCfg> _jSCUnionEventCfgDic = new System.Collections.Generic.Dictionary<int, JSCUnionEventCfg>();
	private System.Collections.Generic.Dictionary<int, JSCUnionFlagCfg> _jSCUnionFlagCfgDic = new System.Collections.Generic.Dictionary<int, JSCUnionFlagCfg>();
	private System.Collections.Generic.Dictionary<int, JSCUnionJibaiBoxCfg> _jSCUnionJibaiBoxCfgDic = new System.Collections.Generic.Dictionary<int, JSCUnionJibaiBoxCfg>();
	private System.Collections.Generic.Dictionary<int, JSCUnionLevelBuffCfg> _jSCUnionLevelBuffCfgDic = new System.Collections.Generic.Dictionary<int, JSCUnionLevelBuffCfg>();
	private System.Collections.Generic.Dictionary<int, JSCUnionLevelLootCfg> _jSCUnionLevelLootCfgDic = new System.Collections.Generic.Dictionary<int, JSCUnionLevelLootCfg>();
	private System.Collections.Generic.Dictionary<int, JSCUnionPrivilegeCfg> _jSCUnionPrivilegeCfgDic = new System.Collections.Generic.Dictionary<int, JSCUnionPrivilegeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCUnionUpgradeCfg> _jSCUnionUpgradeCfgDic = new System.Collections.Generic.Dictionary<int, JSCUnionUpgradeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCUnionWorshipCfg> _jSCUnionWorshipCfgDic = new System.Collections.Generic.Dictionary<int, JSCUnionWorshipCfg>();
	private System.Collections.Generic.Dictionary<int, JSCUserAgreementPrivacyPolicyCfg> _jSCUserAgreementPrivacyPolicyCfgDic = new System.Collections.Generic.Dictionary<int, JSCUserAgreementPrivacyPolicyCfg>();
	/// <summary>
	/// The six tables from JSCVipCfg to JSCVipRechargeActivityCfg all start with JSCVip.
	/// JSCVipRechageTransCfg and JSCVipRechargeCfg are spelled differently and are two distinct
	/// types.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCVipCfg> _jSCVipCfgDic = new System.Collections.Generic.Dictionary<int, JSCVipCfg>();
	private System.Collections.Generic.Dictionary<int, JSCVipDesCfg> _jSCVipDesCfgDic = new System.Collections.Generic.Dictionary<int, JSCVipDesCfg>();
	private System.Collections.Generic.Dictionary<int, JSCVipGiftCfg> _jSCVipGiftCfgDic = new System.Collections.Generic.Dictionary<int, JSCVipGiftCfg>();
	private System.Collections.Generic.Dictionary<int, JSCVipRechageTransCfg> _jSCVipRechageTransCfgDic = new System.Collections.Generic.Dictionary<int, JSCVipRechageTransCfg>();
	private System.Collections.Generic.Dictionary<int, JSCVipRechargeCfg> _jSCVipRechargeCfgDic = new System.Collections.Generic.Dictionary<int, JSCVipRechargeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCVipRechargeActivityCfg> _jSCVipRechargeActivityCfgDic = new System.Collections.Generic.Dictionary<int, JSCVipRechargeActivityCfg>();
	/// <summary>
	/// The six JSCWilderness tables, five Adventure tables and one Question table, are separate
	/// maps.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCWildernessAdventureCfg> _jSCWildernessAdventureCfgDic = new System.Collections.Generic.Dictionary<int, JSCWildernessAdventureCfg>();
	private System.Collections.Generic.Dictionary<int, JSCWildernessAdventureLotteryCfg> _jSCWildernessAdventureLotteryCfgDic = new System.Collections.Generic.Dictionary<int, JSCWildernessAdventureLotteryCfg>();
	private System.Collections.Generic.Dictionary<int, JSCWildernessAdventureRateCfg> _jSCWildernessAdventureRateCfgDic = new System.Collections.Generic.Dictionary<int, JSCWildernessAdventureRateCfg>();
	private System.Collections.Generic.Dictionary<int, JSCWildernessAdventureRuleCfg> _jSCWildernessAdventureRuleCfgDic = new System.Collections.Generic.Dictionary<int, JSCWildernessAdventureRuleCfg>();
	private System.Collections.Generic.Dictionary<int, JSCWildernessAdventureTaskCfg> _jSCWildernessAdventureTaskCfgDic = new System.Collections.Generic.Dictionary<int, JSCWildernessAdventureTaskCfg>();
	private System.Collections.Generic.Dictionary<int, JSCWildernessQuestionCfg> _jSCWildernessQuestionCfgDic = new System.Collections.Generic.Dictionary<int, JSCWildernessQuestionCfg>();
	private System.Collections.Generic.Dictionary<int, JSCWinScoreRewardCfg> _jSCWinScoreRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCWinScoreRewardCfg>();
	/// <summary>
	/// JSCWuhunCfg is a separate type and table from JSCAchievementWuhunCfg near the top.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCWuhunCfg> _jSCWuhunCfgDic = new System.Collections.Generic.Dictionary<int, JSCWuhunCfg>();
	/// <summary>
	/// The four JSCWushengTreasure tables, plain, Luckypoint, Ranking and Reward, key their rows
	/// independently.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCWushengTreasureCfg> _jSCWushengTreasureCfgDic = new System.Collections.Generic.Dictionary<int, JSCWushengTreasureCfg>();
	private System.Collections.Generic.Dictionary<int, JSCWushengTreasureLuckypointCfg> _jSCWushengTreasureLuckypointCfgDic = new System.Collections.Generic.Dictionary<int, JSCWushengTreasureLuckypointCfg>();
	private System.Collections.Generic.Dictionary<int, JSCWushengTreasureRankingCfg> _jSCWushengTreasureRankingCfgDic = new System.Collections.Generic.Dictionary<int, JSCWushengTreasureRankingCfg>();
	private System.Collections.Generic.Dictionary<int, JSCWushengTreasureRewardCfg> _jSCWushengTreasureRewardCfgDic = new System.Collections.Generic.Dictionary<int, JSCWushengTreasureRewardCfg>();
	private System.Collections.Generic.Dictionary<int, JSCYushiheziCfg> _jSCYushiheziCfgDic = new System.Collections.Generic.Dictionary<int, JSCYushiheziCfg>();
	/// <summary>
	/// The eighteen tables from here to JSCZCVipCfg all have types starting JSCZC. This includes
	/// six JSCZCSoul tables, Base, Quality, Star, Strengthen, Type and Value, and JSCZCVipCfg is
	/// separate from JSCVipCfg.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCZCActionPriceCfg> _jSCZCActionPriceCfgDic = new System.Collections.Generic.Dictionary<int, JSCZCActionPriceCfg>();
	private System.Collections.Generic.Dictionary<int, JSCZCActionSpeedCfg> _jSCZCActionSpeedCfgDic = new System.Collections.Generic.Dictionary<int, JSCZCActionSpeedCfg>();
	private System.Collections.Generic.Dictionary<int, JSCZCExploreNeedCfg> _jSCZCExploreNeedCfgDic = new System.Collections.Generic.Dictionary<int, JSCZCExploreNeedCfg>();
	private System.Collections.Generic.Dictionary<int, JSCZCExploreTypeCfg> _jSCZCExploreTypeCfgDic = new System.Collections.Generic.Dictionary<int, JSCZCExploreTypeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCZCExploreUnlockCfg> _jSCZCExploreUnlockCfgDic = new System.Collections.Generic.Dictionary<int, JSCZCExploreUnlockCfg>();
	private System.Collections.Generic.Dictionary<int, JSCZCLayerNameCfg> _jSCZCLayerNameCfgDic = new System.Collections.Generic.Dictionary<int, JSCZCLayerNameCfg>();
	private System.Collections.Generic.Dictionary<int, JSCZCLayerValueCfg> _jSCZCLayerValueCfgDic = new System.Collections.Generic.Dictionary<int, JSCZCLayerValueCfg>();
	private System.Collections.Generic.Dictionary<int, JSCZCLoyalGiftCfg> _jSCZCLoyalGiftCfgDic = new System.Collections.Generic.Dictionary<int, JSCZCLoyalGiftCfg>();
	private System.Collections.Generic.Dictionary<int, JSCZCLoyalLevelCfg> _jSCZCLoyalLevelCfgDic = new System.Collections.Generic.Dictionary<int, JSCZCLoyalLevelCfg>();
	private System.Collections.Generic.Dictionary<int, JSCZCMonsterLvCfg> _jSCZCMonsterLvCfgDic = new System.Collections.Generic.Dictionary<int, JSCZCMonsterLvCfg>();
	private System.Collections.Generic.Dictionary<int, JSCZCPowerLevelCfg> _jSCZCPowerLevelCfgDic = new System.Collections.Generic.Dictionary<int, JSCZCPowerLevelCfg>();
	private System.Collections.Generic.Dictionary<int, JSCZCSoulBaseCfg> _jSCZCSoulBaseCfgDic = new System.Collections.Generic.Dictionary<int, JSCZCSoulBaseCfg>();
	private System.Collections.Generic.Dictionary<int, JSCZCSoulQualityCfg> _jSCZCSoulQualityCfgDic = new System.Collections.Generic.Dictionary<int, JSCZCSoulQualityCfg>();
	private System.Collections.Generic.Dictionary<int, JSCZCSoulStarCfg> _jSCZCSoulStarCfgDic = new System.Collections.Generic.Dictionary<int, JSCZCSoulStarCfg>();
	private System.Collections.Generic.Dictionary<int, JSCZCSoulStrengthenCfg> _jSCZCSoulStrengthenCfgDic = new System.Collections.Generic.Dictionary<int, JSCZCSoulStrengthenCfg>();
	private System.Collections.Generic.Dictionary<int, JSCZCSoulTypeCfg> _jSCZCSoulTypeCfgDic = new System.Collections.Generic.Dictionary<int, JSCZCSoulTypeCfg>();
	private System.Collections.Generic.Dictionary<int, JSCZCSoulValueCfg> _jSCZCSoulValueCfgDic = new System.Collections.Generic.Dictionary<int, JSCZCSoulValueCfg>();
	private System.Collections.Generic.Dictionary<int, JSCZCVipCfg> _jSCZCVipCfgDic = new System.Collections.Generic.Dictionary<int, JSCZCVipCfg>();
	/// <summary>
	/// This last table, like the other 411, starts empty with each new CfgMgr instance and holds
	/// only what code elsewhere in the class puts into it.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, JSCZidongtuituCfg> _jSCZidongtuituCfgDic = new System.Collections.Generic.Dictionary<int, JSCZidongtuituCfg>();
	
}
