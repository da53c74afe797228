/*
 * Holds one lazily created CfgMgr that caches configuration rows per table in integer-keyed
 * dictionaries, filled on demand from JsDBMgr. Each public getter compares its dictionary's size
 * with the row count JsDBMgr reports for one table name. When the dictionary is short, the getter
 * calls LoadTab, which walks that table's keys and builds one object per missing key through
 * LoadCfg. LoadCfg splits a row's raw string on the separator set when the instance is created and
 * passes the pieces to the object's Init. Init subscribes to the scene-start-load event, whose
 * handler empties every cache so that the next getter call reloads it from JsDBMgr.
 */
using System.Collections.Generic;
using ZMG;

/// <summary>
/// 提供缓冲的功能
/// </summary>
public partial class CfgMgr
{

    /// <summary>
    /// Flag read by Instance. While it is true, the next access runs Init and resets it to false.
    /// Because it is public, outside code can set it to make the next access run Init again on the
    /// existing instance.
    /// </summary>
    public static bool isNeedInit = false;

    /// <summary>
    /// Backing field for Instance. It stays null until the first access.
    /// </summary>
    private static CfgMgr _inst;
    /// <summary>
    /// Creation and the event subscription happen on first use, not at startup. Two separate checks
    /// are used, so a set isNeedInit also triggers Init when the instance already exists, not only
    /// right after construction.
    /// </summary>
    public static CfgMgr Instance
    {
        get
        {
            if (_inst == null)
            {
                _inst = new CfgMgr();

                // The first separator entry is set here, before any row can be read. LoadCfg
                // splits every row on the separator strings, so this assignment has to come before
                // any getter call on the returned object.
                _inst.separator[0] = "`|'";
                // Forces the block below to run for the instance that was just created, so a new
                // instance is never returned without its event subscription.
                isNeedInit = true;
            }
            if (isNeedInit)
            {
                // The flag is cleared before Init is called, so it is already false while Init
                // runs.
                isNeedInit = false;
                // Passes null because Init does not read its argument.
                _inst.Init(null);
            }

            return _inst;
        }
    }

    /// <summary>
    /// Registers OnSceneStartLoad with the global event center. Without this registration the
    /// caches would keep their rows across scenes, and the getters, which only add missing keys,
    /// would never replace them.
    /// </summary>
    private void Init(object stateInfo)
    {
        //clean the cache
        CEvent.ZEventCenter.AddEventListener(SceneMgr.SCENE_START_LOAD, OnSceneStartLoad);
    }

    //缓存清理.离开场景时候清理。如果包含(SceneMgr.SCENE_START_LOAD, a); b.场景之间的数据转移等等问题，需要手动处理。
    private void OnSceneStartLoad(CEvent.ZEvent ev)
    {
        // Clear keeps each dictionary object and only removes its entries. References handed out
        // earlier by the getters therefore still point at the cache and see rows again once a
        // getter refills it. After clearing, Count is 0, so the next call for a table reporting 30
        // rows sees 0 < 30 and reloads all 30.
        _jSCAchievementCfgDic.Clear();
        _jSCAchievementAllCfgDic.Clear();
        _jSCAchievementBounsCfgDic.Clear();
        _jSCAchievementFubenxingCfgDic.Clear();
        _jSCAchievementMinggeCfgDic.Clear();
        _jSCAchievementMingrentangCfgDic.Clear();
        _jSCAchievementShenbingjxCfgDic.Clear();
        _jSCAchievementShenbinglvCfgDic.Clear();
        _jSCAchievementShilianzhidiCfgDic.Clear();
        _jSCAchievementWuhunCfgDic.Clear();
        _jSCAchievementZhanhunCfgDic.Clear();
        _jSCActivityCfgDic.Clear();
        _jSCActivitytaskCfgDic.Clear();
        _jSCActivityChallengeCfgDic.Clear();
        _jSCActivityChallengeGoodsCfgDic.Clear();
        _jSCActivityConsumeRebateCfgDic.Clear();
        _jSCActivityConsumeSignCfgDic.Clear();
        _jSCActivityConsumeSignRewardCfgDic.Clear();
        _jSCActivityCrossRankingCfgDic.Clear();
        _jSCActivityCrossRankingBonusCfgDic.Clear();
        _jSCActivityCrossRankingRewardCfgDic.Clear();
        _jSCActivityDailyGiftCfgDic.Clear();
        _jSCActivityDailyRechargeCfgDic.Clear();
        _jSCActivityDailyRightCfgDic.Clear();
        _jSCActivityDailyRightBattleCfgDic.Clear();
        _jSCActivityDoubleGoldCfgDic.Clear();
        _jSCActivityExchangeCfgDic.Clear();
        _jSCActivityFestivalCfgDic.Clear();
        _jSCActivityFestivalBoxCfgDic.Clear();
        _jSCActivityFestivalBoxRankCfgDic.Clear();
        _jSCActivityFestivalBoxRateCfgDic.Clear();
        _jSCActivityFestivalNewCfgDic.Clear();
        _jSCActivityFestivalNewRewardCfgDic.Clear();
        _jSCActivityFirstRechargeCfgDic.Clear();
        _jSCActivityFivetimesGoldCfgDic.Clear();
        _jSCActivityGachaGiftCfgDic.Clear();
        _jSCActivityHefuGiftCfgDic.Clear();
        _jSCActivityItemExchangeCfgDic.Clear();
        _jSCActivityKingSignCfgDic.Clear();
        _jSCActivityLevelGiftCfgDic.Clear();
        _jSCActivityLimitedTimeCfgDic.Clear();
        _jSCActivityLimitedTimeRankCfgDic.Clear();
        _jSCActivityLimitGiftCfgDic.Clear();
        _jSCActivityLimitGiftLvCfgDic.Clear();
        _jSCActivityLimitHerosCfgDic.Clear();
        _jSCActivityLimitHerosRankCfgDic.Clear();
        _jSCActivityLimitHerosRewardCfgDic.Clear();
        _jSCActivityRushlevelGiftCfgDic.Clear();
        _jSCActivitySuperGiftCfgDic.Clear();
        _jSCActivityVipGiftCfgDic.Clear();
        _jSCActivityYubiExchangeCfgDic.Clear();
        _jSCAllpickCfgDic.Clear();
        _jSCAllConfigCfgDic.Clear();
        _jSCApplyGiftCfgDic.Clear();
        _jSCArchievetaskCfgDic.Clear();
        _jSCAreaCfgDic.Clear();
        _jSCAssetSharedCfgDic.Clear();
        _jSCAwakenCfgDic.Clear();
        _jSCAweakCfgDic.Clear();
        _jSCBarrierGateCfgDic.Clear();
        _jSCBeauty10ChecktypeCfgDic.Clear();
        _jSCBeauty1PropCfgDic.Clear();
        _jSCBeauty2LvupCfgDic.Clear();
        _jSCBeauty3JobCfgDic.Clear();
        _jSCBeauty4RewardCfgDic.Clear();
        _jSCBeauty5EventCfgDic.Clear();
        _jSCBeauty6PlayerpropCfgDic.Clear();
        _jSCBeauty7BosspositionCfgDic.Clear();
        _jSCBeauty8StarupCfgDic.Clear();
        _jSCBeauty9NameCfgDic.Clear();
        _jSCBossCfgDic.Clear();
        _jSCBossRewardCfgDic.Clear();
        _jSCBroadcastCfgDic.Clear();
        _jSCBrowCfgDic.Clear();
        _jSCBuffCfgDic.Clear();
        _jSCCameraShotCfgDic.Clear();
        _jSCCardCfgDic.Clear();
        _jSCCardLootCfgDic.Clear();
        _jSCCardLvupCfgDic.Clear();
        _jSCCardTeamCfgDic.Clear();
        _jSCCardTypeCfgDic.Clear();
        _jSCCarnivalCfgDic.Clear();
        _jSCCarnivalAllRewardCfgDic.Clear();
        _jSCCarnivalGoodsCfgDic.Clear();
        _jSCChannelConfigCfgDic.Clear();
        _jSCChapterCfgDic.Clear();
        _jSCChapterRewardCfgDic.Clear();
        _jSCCharacterGrowthCfgDic.Clear();
        _jSCChatCfgDic.Clear();
        _jSCChatShareCfgDic.Clear();
        _jSCCheckpointCfgDic.Clear();
        _jSCCheckpointAimBoxCfgDic.Clear();
        _jSCCityCfgDic.Clear();
        _jSCCityBuffCfgDic.Clear();
        _jSCCityRewardsCfgDic.Clear();
        _jSCContestCfgDic.Clear();
        _jSCContestRobotCfgDic.Clear();
        _jSCCrossdigBonusCfgDic.Clear();
        _jSCCrossdigGuwuCfgDic.Clear();
        _jSCCrossdigKuangquCfgDic.Clear();
        _jSCCrossdigKuangqudesCfgDic.Clear();
        _jSCCrossdigMineralCfgDic.Clear();
        _jSCCrossdigMineraldesCfgDic.Clear();
        _jSCCrossPvpRevardCfgDic.Clear();
        _jSCCrosspvpBonusCfgDic.Clear();
        _jSCCrosspvpRankCfgDic.Clear();
        _jSCCrossBossCfgDic.Clear();
        _jSCCrossBossBossidCfgDic.Clear();
        _jSCCrossBossDeadtimeCfgDic.Clear();
        _jSCCrossBossDropCfgDic.Clear();
        _jSCCrossBossDropBoxCfgDic.Clear();
        _jSCCrossBossDropMinimumCfgDic.Clear();
        _jSCCrossBossGuishuCfgDic.Clear();
        _jSCCrossBossGuwuCfgDic.Clear();
        _jSCCrossBossHateCfgDic.Clear();
        _jSCCrossBossKillCfgDic.Clear();
        _jSCCrossBossReviveCfgDic.Clear();
        _jSCCrossBossRewardGerenCfgDic.Clear();
        _jSCCrossBossRewardGuishuCfgDic.Clear();
        _jSCCrossBossRewardShiliCfgDic.Clear();
        _jSCCrossBossTextCfgDic.Clear();
        _jSCCrossCityCfgDic.Clear();
        _jSCCrossCitywarRewardCfgDic.Clear();
        _jSCCrossCityDropBeautyMainCfgDic.Clear();
        _jSCCrossCityEventCfgDic.Clear();
        _jSCCrossCityEventlocationCfgDic.Clear();
        _jSCCrossCityFlowerCfgDic.Clear();
        _jSCCrossCityLocationCfgDic.Clear();
        _jSCCrossFivePlatformCfgDic.Clear();
        _jSCCrossFiveRewardGroupCfgDic.Clear();
        _jSCCrossFiveRewardRankCfgDic.Clear();
        _jSCDailytaskCfgDic.Clear();
        _jSCDailytreasureCfgDic.Clear();
        _jSCDemoStoryCfgDic.Clear();
        _jSCDemoSubtitleCfgDic.Clear();
        _jSCDepositaryCfgDic.Clear();
        _jSCDepositaryDropCfgDic.Clear();
        _jSCDepositaryExpCfgDic.Clear();
        _jSCDepositaryTypeCfgDic.Clear();
        _jSCDFSLCheckpointCfgDic.Clear();
        _jSCDrawCardCfgDic.Clear();
        _jSCEffectCfgDic.Clear();
        _jSCElementCfgDic.Clear();
        _jSCEmbattleCfgDic.Clear();
        _jSCEmbattleNodeCfgDic.Clear();
        _jSCEndlessCheckpointCfgDic.Clear();
        _jSCEnemyDropCfgDic.Clear();
        _jSCEquipSuitCfgDic.Clear();
        _jSCEquipGemCfgDic.Clear();
        _jSCEquipGemBaseCfgDic.Clear();
        _jSCEquipRefine3CfgDic.Clear();
        _jSCEquipRefineMaxCfgDic.Clear();
        _jSCEquipStarsCfgDic.Clear();
        _jSCEquipUpgrade2CfgDic.Clear();
        _jSCEscortIncomeCfgDic.Clear();
        _jSCEscortRewardsCfgDic.Clear();
        _jSCEscortTotalCfgDic.Clear();
        _jSCEventCfgDic.Clear();
        _jSCEventSortCfgDic.Clear();
        _jSCExchangeCfgDic.Clear();
        _jSCExpenseRankCfgDic.Clear();
        _jSCExpenseRankExchangeCfgDic.Clear();
        _jSCExpenseTotalCfgDic.Clear();
        _jSCExploreSceneCfgDic.Clear();
        _jSCFightforHeroStationCfgDic.Clear();
        _jSCFightingPowerCfgDic.Clear();
        _jSCFightingRankCfgDic.Clear();
        _jSCFloatTextCfgDic.Clear();
        _jSCFriendNpcCfgDic.Clear();
        _jSCFunctionCfgDic.Clear();
        _jSCGachaGiftCfgDic.Clear();
        _jSCGachaLookCfgDic.Clear();
        _jSCGiftcodeCfgDic.Clear();
        _jSCGmitemsCfgDic.Clear();
        _jSCGodHeroCfgDic.Clear();
        _jSCGoldenEggsCfgDic.Clear();
        _jSCGoldenEggsHammerCfgDic.Clear();
        _jSCGoldenEggsManageCfgDic.Clear();
        _jSCGoldvipCfgDic.Clear();
        _jSCGoldLotteryCfgDic.Clear();
        _jSCGoodsCfgDic.Clear();
        _jSCGoodsVipCfgDic.Clear();
        _jSCGoodsVipPiceCfgDic.Clear();
        _jSCGrowthFundCfgDic.Clear();
        _jSCGuideCfgDic.Clear();
        _jSCGuideTipCfgDic.Clear();
        _jSCGVEChapterCfgDic.Clear();
        _jSCGVECheckpointCfgDic.Clear();
        _jSCGVERewardCfgDic.Clear();
        _jSCGZCfgDic.Clear();
        _jSCGZLevelAdditionCfgDic.Clear();
        _jSCGZLineCfgDic.Clear();
        _jSCGZTasklistCfgDic.Clear();
        _jSCGZUnlockTaskCfgDic.Clear();
        _jSCGZValueAdditionCfgDic.Clear();
        _jSCHallofFameBaseCfgDic.Clear();
        _jSCHallofFameItemsCfgDic.Clear();
        _jSCHallofFameNatureCfgDic.Clear();
        _jSCHallofFameRewardCfgDic.Clear();
        _jSCHeavenWeaponAwakenCfgDic.Clear();
        _jSCHeavenWeaponEquipGemCfgDic.Clear();
        _jSCHeavenWeaponQualityCfgDic.Clear();
        _jSCHeavenWeaponSoulCfgDic.Clear();
        _jSCHeavenWeaponStarCfgDic.Clear();
        _jSCHeavenWeaponStrengthenCfgDic.Clear();
        _jSCHeavenWeaponTrainCfgDic.Clear();
        _jSCHelpWordCfgDic.Clear();
        _jSCHeroEmbattleCfgDic.Clear();
        _jSCHerosCfgDic.Clear();
        _jSCHeroWithEageCfgDic.Clear();
        _jSCHeroEvolveCfgDic.Clear();
        _jSCHeroEvolveLevelExchangeCfgDic.Clear();
        _jSCHeroStarCfgDic.Clear();
        _jSCHeroStarTrainCfgDic.Clear();
        _jSCHeroStarTrainArtificeCfgDic.Clear();
        _jSCHeroStarTrainArtificeCtrCfgDic.Clear();
        _jSCHeroStarTrainLevelCfgDic.Clear();
        _jSCHeroTrainCfgDic.Clear();
        _jSCHeroUpgradeCfgDic.Clear();
        _jSCHeroZhanguCfgDic.Clear();
        _jSCHeroZhanguBoxCfgDic.Clear();
        _jSCHeroZhanguUpstarsCfgDic.Clear();
        _jSCHeroZhanhunCfgDic.Clear();
        _jSCHeroZhanhunManageCfgDic.Clear();
        _jSCHeroZhanhunUpgradeCfgDic.Clear();
        _jSCInitializeCfgDic.Clear();
        _jSCIntegralTreasureCfgDic.Clear();
        _jSCIntegralTreasureExchangeCfgDic.Clear();
        _jSCIntegralTreasureRewardCfgDic.Clear();
        _jSCIntegralTreasureTimeCfgDic.Clear();
        _jSCItemCfgDic.Clear();
        _jSCIwantguanyuCfgDic.Clear();
        _jSCJJCCoefficientCfgDic.Clear();
        _jSCJJCConsumeCfgDic.Clear();
        _jSCJJCIntegralCfgDic.Clear();
        _jSCJJCRewardCfgDic.Clear();
        _jSCJJCRewardDayCfgDic.Clear();
        _jSCJuntuanZhanguCfgDic.Clear();
        _jSCLanguageswitchCfgDic.Clear();
        _jSCLeadUpgradeCfgDic.Clear();
        _jSCLivestateCfgDic.Clear();
        _jSCLoadingTipsCfgDic.Clear();
        _jSCLoopBroadcastCfgDic.Clear();
        _jSCLootCfgDic.Clear();
        _jSCLuckyMoneyCfgDic.Clear();
        _jSCLuckyMoneyNormalCfgDic.Clear();
        _jSCLuckyRateCfgDic.Clear();
        _jSCLuckyTreasureCfgDic.Clear();
        _jSCLuckyTreasureRateCfgDic.Clear();
        _jSCLuckyTreasureRewardCfgDic.Clear();
        _jSCMailCfgDic.Clear();
        _jSCMoneytreeCfgDic.Clear();
        _jSCMoneytreeExchangeCfgDic.Clear();
        _jSCMoneytreeRewardCfgDic.Clear();
        _jSCMonstersCfgDic.Clear();
        _jSCNewFunctionWarningCfgDic.Clear();
        _jSCNewServerRankingCfgDic.Clear();
        _jSCNewServerRankingConfigCfgDic.Clear();
        _jSCNewServerRankingPointCfgDic.Clear();
        _jSCNewServerTreasureCfgDic.Clear();
        _jSCNewServerTreasureConfigCfgDic.Clear();
        _jSCNewServerTreasureRewardCfgDic.Clear();
        _jSCNpcAICfgDic.Clear();
        _jSCNpcAIBehaviorCfgDic.Clear();
        _jSCNpcAIConditionCfgDic.Clear();
        _jSCOppoLevelCfgDic.Clear();
        _jSCOppoSignCfgDic.Clear();
        _jSCPersonalScoreRewardCfgDic.Clear();
        _jSCPetsCfgDic.Clear();
        _jSCPetAwakeCfgDic.Clear();
        _jSCPetAwakeTrainCfgDic.Clear();
        _jSCPetGainCfgDic.Clear();
        _jSCPetGainBoxCfgDic.Clear();
        _jSCPetSpecailAttCfgDic.Clear();
        _jSCPetTrainCfgDic.Clear();
        _jSCPetTrainCtrCfgDic.Clear();
        _jSCPetUpgradeCfgDic.Clear();
        _jSCPetUpStarCfgDic.Clear();
        _jSCPlotCfgDic.Clear();
        _jSCPlotATTCfgDic.Clear();
        _jSCPortalCfgDic.Clear();
        _jSCProfilePictureCfgDic.Clear();
        _jSCPropGetwayCfgDic.Clear();
        _jSCPVProbotCfgDic.Clear();
        _jSCRebateCfgDic.Clear();
        _jSCRebateTotalCfgDic.Clear();
        _jSCRebatePacketCfgDic.Clear();
        _jSCRebatePacketGoldCfgDic.Clear();
        _jSCRebatePacketRewardCfgDic.Clear();
        _jSCRechargeShopCfgDic.Clear();
        _jSCRecommendheroCfgDic.Clear();
        _jSCResistanceCfgDic.Clear();
        _jSCRewardCfgDic.Clear();
        _jSCRoleNameCfgDic.Clear();
        _jSCRuneCfgDic.Clear();
        _jSCRuneUpgradeCfgDic.Clear();
        _jSCSecretTreasureCfgDic.Clear();
        _jSCSecretTreasureBonusCfgDic.Clear();
        _jSCSecretTreasureRankCfgDic.Clear();
        _jSCSecretTreasureRewardCfgDic.Clear();
        _jSCSevenSignCfgDic.Clear();
        _jSCShakeCfgDic.Clear();
        _jSCShieldWordCfgDic.Clear();
        _jSCShiliLevelupCfgDic.Clear();
        _jSCShoppingCfgDic.Clear();
        _jSCSignDailyCfgDic.Clear();
        _jSCSignTotalCfgDic.Clear();
        _jSCSkillCfgDic.Clear();
        _jSCSkillUpgradeCfgDic.Clear();
        _jSCSkipCfgDic.Clear();
        _jSCSmallRechargeCfgDic.Clear();
        _jSCSnatchDropCfgDic.Clear();
        _jSCSnatchRobotCfgDic.Clear();
        _jSCSoundCfgDic.Clear();
        _jSCSpecialBoxCfgDic.Clear();
        _jSCSQ10HammeringLargeBizhongCfgDic.Clear();
        _jSCSQ11HammeringLargeRateCfgDic.Clear();
        _jSCSQ12XilianCfgDic.Clear();
        _jSCSQ13XilianNeedCfgDic.Clear();
        _jSCSQ14MaxLvCfgDic.Clear();
        _jSCSQ1TypeInitCfgDic.Clear();
        _jSCSQ2PropInitCfgDic.Clear();
        _jSCSQ3LittleSoulColorCfgDic.Clear();
        _jSCSQ4LittleCritPropCfgDic.Clear();
        _jSCSQ5LargeCritPropCfgDic.Clear();
        _jSCSQ6ImageCfgDic.Clear();
        _jSCSQ7CorrectKCfgDic.Clear();
        _jSCSQ8HammeringCfgDic.Clear();
        _jSCSQ9SuitCfgDic.Clear();
        _jSCStarTreasureConfigCfgDic.Clear();
        _jSCStarTreasureRankCfgDic.Clear();
        _jSCStarTreasureRewardCfgDic.Clear();
        _jSCStatueCfgDic.Clear();
        _jSCStoryCfgDic.Clear();
        _jSCSuitCfgDic.Clear();
        _jSCSuperGrowthFundCfgDic.Clear();
        _jSCSuperskillCfgDic.Clear();
        _jSCSuperDailySignCfgDic.Clear();
        _jSCSuperZhaomuCfgDic.Clear();
        _jSCTaixuTipCfgDic.Clear();
        _jSCTextDescriptionCfgDic.Clear();
        _jSCTextStringCfgDic.Clear();
        _jSCTopCfgDic.Clear();
        _jSCTotalRebateCfgDic.Clear();
        _jSCTotemCfgDic.Clear();
        _jSCTotemArmoryCfgDic.Clear();
        _jSCTotemArmoryUpgradeCfgDic.Clear();
        _jSCTotemUpgradeCfgDic.Clear();
        _jSCTowerCfgDic.Clear();
        _jSCTowerboxCfgDic.Clear();
        _jSCTowerbuffCfgDic.Clear();
        _jSCTowermultipleCfgDic.Clear();
        _jSCTowerCostCfgDic.Clear();
        _jSCTowerGroupCfgDic.Clear();
        _jSCTreasuresRefine2CfgDic.Clear();
        _jSCTreasuresUpgrade2CfgDic.Clear();
        _jSCTrialCfgDic.Clear();
        _jSCTrialrobotCfgDic.Clear();
        _jSCTurntableCfgDic.Clear();
        _jSCTurntableGoldCfgDic.Clear();
        _jSCTurntableRateCfgDic.Clear();
        _jSCTurntableRewardCfgDic.Clear();
        _jSCUIEffectCfgDic.Clear();
        _jSCUIinfoCfgDic.Clear();
        _jSCUnionConfigCfgDic.Clear();
        _jSCUnionEventCfgDic.Clear();
        _jSCUnionFlagCfgDic.Clear();
        _jSCUnionJibaiBoxCfgDic.Clear();
        _jSCUnionLevelBuffCfgDic.Clear();
        _jSCUnionLevelLootCfgDic.Clear();
        _jSCUnionPrivilegeCfgDic.Clear();
        _jSCUnionUpgradeCfgDic.Clear();
        _jSCUnionWorshipCfgDic.Clear();
        _jSCUserAgreementPrivacyPolicyCfgDic.Clear();
        _jSCVipCfgDic.Clear();
        _jSCVipDesCfgDic.Clear();
        _jSCVipGiftCfgDic.Clear();
        _jSCVipRechageTransCfgDic.Clear();
        _jSCVipRechargeCfgDic.Clear();
        _jSCVipRechargeActivityCfgDic.Clear();
        _jSCWildernessAdventureCfgDic.Clear();
        _jSCWildernessAdventureLotteryCfgDic.Clear();
        _jSCWildernessAdventureRateCfgDic.Clear();
        _jSCWildernessAdventureRuleCfgDic.Clear();
        _jSCWildernessAdventureTaskCfgDic.Clear();
        _jSCWildernessQuestionCfgDic.Clear();
        _jSCWinScoreRewardCfgDic.Clear();
        _jSCWuhunCfgDic.Clear();
        _jSCWushengTreasureCfgDic.Clear();
        _jSCWushengTreasureLuckypointCfgDic.Clear();
        _jSCWushengTreasureRankingCfgDic.Clear();
        _jSCWushengTreasureRewardCfgDic.Clear();
        _jSCYushiheziCfgDic.Clear();
        _jSCZCActionPriceCfgDic.Clear();
        _jSCZCActionSpeedCfgDic.Clear();
        _jSCZCExploreNeedCfgDic.Clear();
        _jSCZCExploreTypeCfgDic.Clear();
        _jSCZCExploreUnlockCfgDic.Clear();
        _jSCZCLayerNameCfgDic.Clear();
        _jSCZCLayerValueCfgDic.Clear();
        _jSCZCLoyalGiftCfgDic.Clear();
        _jSCZCLoyalLevelCfgDic.Clear();
        _jSCZCMonsterLvCfgDic.Clear();
        _jSCZCPowerLevelCfgDic.Clear();
        _jSCZCSoulBaseCfgDic.Clear();
        _jSCZCSoulQualityCfgDic.Clear();
        _jSCZCSoulStarCfgDic.Clear();
        _jSCZCSoulStrengthenCfgDic.Clear();
        _jSCZCSoulTypeCfgDic.Clear();
        _jSCZCSoulValueCfgDic.Clear();
        _jSCZCVipCfgDic.Clear();
        // Any table dictionary added to the class needs its own Clear line in this list to be
        // refreshed on scene load. A dictionary left out of the list keeps its rows across scenes.
        _jSCZidongtuituCfgDic.Clear();
    }

    /// <summary>
    /// Builds one config object from a single row. JsDBMgr.GetInfo returns the row as one string. A
    /// null or empty string yields null instead of an object, and LoadTab still stores that null
    /// under the key.
    /// </summary>
    private T LoadCfg<T>(string tabName, int id) where T : JsCfgBase, new()
    {
        string str = JsDBMgr.GetInfo(tabName, id);
        if (str == null || str.Length == 0)
        {
            return null;
        }
        // StringSplitOptions.None keeps empty fields, so every column stays at the same array
        // index even when a value is blank. For example, a row a`|'`|'c splits into three fields:
        // a, an empty string and c. Dropping the empties would shift c to index 1.
        string[] s = str.Split(separator, System.StringSplitOptions.None);

        // The object gets its data through Init rather than a constructor, because the new()
        // constraint allows only a parameterless one.
        T cfg = new T();
        cfg.Init(s);
        return cfg;
    }

    /// <summary>
    /// Fills cfgDic with every key that JsDBMgr lists for the table, loading only keys not already
    /// present. Entries already in the dictionary are kept as they are and are not reloaded, even
    /// if JsDBMgr now returns a different row for them.
    /// </summary>
    private void LoadTab<T>(string tabName, Dictionary<int, T> cfgDic) where T : JsCfgBase, new()
    {
        List<int> keys = JsDBMgr.GetKeys(tabName);
        for (int i = 0; i < keys.Count; ++i)
        {
            // This check makes a repeated call add only what is missing, and a key listed twice is
            // loaded once. Without it, Dictionary.Add would throw on a key that is already stored.
            if (!cfgDic.ContainsKey(keys[i]))
            {
                T v = LoadCfg<T>(tabName, keys[i]);
                cfgDic.Add(keys[i], v);
            }
        }
    }


    /// <summary>
    /// Loads the whole table at once rather than row by row. For example, with 0 cached entries and
    /// a reported count of 12, LoadTab adds 12 entries. The next call compares 12 with 12, skips
    /// loading and returns the same dictionary.
    /// </summary>
    public Dictionary<int, JSCAchievementCfg> GetAchievementCfgDic()
    {
        // The comparison runs on every call, so a table emptied by OnSceneStartLoad reloads here
        // the first time it is used afterwards.
        if (_jSCAchievementCfgDic.Count < JsDBMgr.GetCount("achievement"))
        {
            LoadTab("achievement", _jSCAchievementCfgDic);
        }
        // Returns the live cache itself, not a copy. Entries a caller adds or removes change what
        // every later caller sees.
        return _jSCAchievementCfgDic;
    }

    /// <summary>
    /// The string passed to GetCount and the one passed to LoadTab must be identical. One decides
    /// whether to load and the other decides which rows are loaded.
    /// </summary>
    public Dictionary<int, JSCAchievementAllCfg> GetAchievementAllCfgDic()
    {
        if (_jSCAchievementAllCfgDic.Count < JsDBMgr.GetCount("achievement_all"))
        {
            LoadTab("achievement_all", _jSCAchievementAllCfgDic);
        }
        return _jSCAchievementAllCfgDic;
    }

    /// <summary>
    /// A caller holding this dictionary across a scene load sees it empty until this getter is
    /// called again, because the handler clears the same object in place.
    /// </summary>
    public Dictionary<int, JSCAchievementBounsCfg> GetAchievementBounsCfgDic()
    {
        if (_jSCAchievementBounsCfgDic.Count < JsDBMgr.GetCount("achievement_bouns"))
        {
            LoadTab("achievement_bouns", _jSCAchievementBounsCfgDic);
        }
        return _jSCAchievementBounsCfgDic;
    }

    /// <summary>
    /// A partially filled dictionary still triggers LoadTab. For example, with 5 of 8 keys cached,
    /// 5 &lt; 8 holds and only the 3 missing keys are added.
    /// </summary>
    public Dictionary<int, JSCAchievementFubenxingCfg> GetAchievementFubenxingCfgDic()
    {
        if (_jSCAchievementFubenxingCfgDic.Count < JsDBMgr.GetCount("achievement_fubenxing"))
        {
            LoadTab("achievement_fubenxing", _jSCAchievementFubenxingCfgDic);
        }
        return _jSCAchievementFubenxingCfgDic;
    }

    /// <summary>
    /// A key whose row string is empty is stored with a null value. A lookup here can therefore
    /// return null even when ContainsKey succeeds.
    /// </summary>
    public Dictionary<int, JSCAchievementMinggeCfg> GetAchievementMinggeCfgDic()
    {
        if (_jSCAchievementMinggeCfgDic.Count < JsDBMgr.GetCount("achievement_mingge"))
        {
            LoadTab("achievement_mingge", _jSCAchievementMinggeCfgDic);
        }
        return _jSCAchievementMinggeCfgDic;
    }

    /// <summary>
    /// Null values count toward Count, so a table with empty rows still reaches its reported size
    /// and is not reloaded on every call.
    /// </summary>
    public Dictionary<int, JSCAchievementMingrentangCfg> GetAchievementMingrentangCfgDic()
    {
        if (_jSCAchievementMingrentangCfgDic.Count < JsDBMgr.GetCount("achievement_mingrentang"))
        {
            LoadTab("achievement_mingrentang", _jSCAchievementMingrentangCfgDic);
        }
        return _jSCAchievementMingrentangCfgDic;
    }

    /// <summary>
    /// Keyed by the integer row ids that JsDBMgr.GetKeys returns for this table, not by positions
    /// in the table.
    /// </summary>
    public Dictionary<int, JSCAchievementShenbingjxCfg> GetAchievementShenbingjxCfgDic()
    {
        if (_jSCAchievementShenbingjxCfgDic.Count < JsDBMgr.GetCount("achievement_shenbingjx"))
        {
            LoadTab("achievement_shenbingjx", _jSCAchievementShenbingjxCfgDic);
        }
        return _jSCAchievementShenbingjxCfgDic;
    }

    /// <summary>
    /// Nothing is parsed for this table until this getter runs. Creating the instance or calling
    /// other getters does not touch its rows.
    /// </summary>
    public Dictionary<int, JSCAchievementShenbinglvCfg> GetAchievementShenbinglvCfgDic()
    {
        if (_jSCAchievementShenbinglvCfgDic.Count < JsDBMgr.GetCount("achievement_shenbinglv"))
        {
            LoadTab("achievement_shenbinglv", _jSCAchievementShenbinglvCfgDic);
        }
        return _jSCAchievementShenbinglvCfgDic;
    }

    /// <summary>
    /// Follows the same check, load and return sequence as the getters above. Only the table name
    /// and the element type differ.
    /// </summary>
    public Dictionary<int, JSCAchievementShilianzhidiCfg> GetAchievementShilianzhidiCfgDic()
    {
        if (_jSCAchievementShilianzhidiCfgDic.Count < JsDBMgr.GetCount("achievement_shilianzhidi"))
        {
            LoadTab("achievement_shilianzhidi", _jSCAchievementShilianzhidiCfgDic);
        }
        return _jSCAchievementShilianzhidiCfgDic;
    }

    /// <summary>
    /// The element type given by the dictionary decides which class LoadCfg constructs and which
    /// Init receives the split fields.
    /// </summary>
    public Dictionary<int, JSCAchievementWuhunCfg> GetAchievementWuhunCfgDic()
    {
        if (_jSCAchievementWuhunCfgDic.Count < JsDBMgr.GetCount("achievement_wuhun"))
        {
            LoadTab("achievement_wuhun", _jSCAchievementWuhunCfgDic);
        }
        return _jSCAchievementWuhunCfgDic;
    }

    /// <summary>
    /// When the reported count is 0, the check 0 &lt; 0 fails, so LoadTab is never called and an
    /// empty dictionary is returned.
    /// </summary>
    public Dictionary<int, JSCAchievementZhanhunCfg> GetAchievementZhanhunCfgDic()
    {
        if (_jSCAchievementZhanhunCfgDic.Count < JsDBMgr.GetCount("achievement_zhanhun"))
        {
            LoadTab("achievement_zhanhun", _jSCAchievementZhanhunCfgDic);
        }
        return _jSCAchievementZhanhunCfgDic;
    }

    /// <summary>
    /// The activity rows are loaded on the first call after startup or after a scene load, and are
    /// served from the cache after that.
    /// </summary>
    public Dictionary<int, JSCActivityCfg> GetActivityCfgDic()
    {
        if (_jSCActivityCfgDic.Count < JsDBMgr.GetCount("activity"))
        {
            LoadTab("activity", _jSCActivityCfgDic);
        }
        return _jSCActivityCfgDic;
    }

    /// <summary>
    /// Loading happens inside the getter, so the first call after a scene load for a large table
    /// pays the full parsing cost.
    /// </summary>
    public Dictionary<int, JSCActivitytaskCfg> GetActivitytaskCfgDic()
    {
        if (_jSCActivitytaskCfgDic.Count < JsDBMgr.GetCount("activitytask"))
        {
            LoadTab("activitytask", _jSCActivitytaskCfgDic);
        }
        return _jSCActivitytaskCfgDic;
    }

    /// <summary>
    /// Rows come back as objects built from split strings. Any column change in the table has to
    /// match the field order the element type's Init expects.
    /// </summary>
    public Dictionary<int, JSCActivityChallengeCfg> GetActivityChallengeCfgDic()
    {
        if (_jSCActivityChallengeCfgDic.Count < JsDBMgr.GetCount("activity_challenge"))
        {
            LoadTab("activity_challenge", _jSCActivityChallengeCfgDic);
        }
        return _jSCActivityChallengeCfgDic;
    }

    /// <summary>
    /// The returned dictionary may contain null values for keys whose stored row was empty, so
    /// callers should check each value before using it.
    /// </summary>
    public Dictionary<int, JSCActivityChallengeGoodsCfg> GetActivityChallengeGoodsCfgDic()
    {
        if (_jSCActivityChallengeGoodsCfgDic.Count < JsDBMgr.GetCount("activity_challenge_goods"))
        {
            LoadTab("activity_challenge_goods", _jSCActivityChallengeGoodsCfgDic);
        }
        return _jSCActivityChallengeGoodsCfgDic;
    }

    /// <summary>
    /// As with every getter here, the result reflects the rows as of the last load. A row already
    /// cached is not re-read until the scene-start-load event clears this dictionary.
    /// </summary>
    public Dictionary<int, JSCActivityConsumeRebateCfg> GetActivityConsumeRebateCfgDic()
    {
        if (_jSCActivityConsumeRebateCfgDic.Count < JsDBMgr.GetCount("activity_consume_rebate"))
        {
            LoadTab("activity_consume_rebate", _jSCActivityConsumeRebateCfgDic);
        }
        return _jSCActivityConsumeRebateCfgDic;
    }
}
