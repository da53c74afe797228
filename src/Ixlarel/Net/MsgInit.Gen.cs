/*
 * Starts every message class in one fixed sequence by calling Init on each class's Instance. The
 * single public method Initialize carries no state of its own. Its calls run one after another on
 * the calling thread, and the order of the lines is the order of the calls.
 */
namespace Ixlarel.Net
{
    using Ixlarel.Net;

    /// <summary>
    /// Nothing here records whether Initialize has already run, so calling it a second time runs
    /// every Init again.
    /// </summary>
    public static class MsgInit
    {
        /// <summary>
        /// 初始化消息处理
        /// </summary>
        public static void Initialize()
        {
            // No call is wrapped in a try block. An exception thrown by any Init ends Initialize
            // at that line, and every Init listed after it is left unrun.
            MsgProp.Instance.Init();
            MsgLogin.Instance.Init();
            MsgHero.Instance.Init();
            MsgEquip.Instance.Init();
            MsgLevel.Instance.Init();
            MsgArena.Instance.Init();
            MsgArenaInterService.Instance.Init();
            MsgGrabInterService.Instance.Init();
            MsgKruunu.Instance.Init();
            MsgEmbattle.Instance.Init();
            MsgTask.Instance.Init();
            MsgPlayerHead.Instance.Init();
            MsgPushMap.Instance.Init();
            MsgTop.Instance.Init();
            MsgRecovery.Instance.Init();
            MsgRob.Instance.Init();
            MsgMingGe.Instance.Init();
            MsgLiaoTian.Instance.Init();
            MsgShop.Instance.Init();
            MsgShiLi.Instance.Init();
            MsgBuddy.Instance.Init();
            MsgYaoshaizi.Instance.Init();
            MsgVip.Instance.Init();
            MsgHandBook.Instance.Init();
            MsgCard.Instance.Init();
            MsgShiLiHongBao.Instance.Init();
            MsgQianDao.Instance.Init();
            MsgGuide.Instance.Init();
            MsgYouJian.Instance.Init();
            MsgBoss.Instance.Init();
            MsgDynamicActivities.Instance.Init();
            MsgFightfor.Instance.Init();
            MsgTaskManagement.Instance.Init();
            MsgCampFight.Instance.Init();
            MsgZhanLiBiPin.Instance.Init();
            MsgXianShiBaoXiang.Instance.Init();
            MsgCaiShen.Instance.Init();
            MsgShake.Instance.Init();
            MsgProvingGrounds.Instance.Init();
            MsgHallOfFame.Instance.Init();
            MsgGameHelper.Instance.Init();
            MsgGameSuggest.Instance.Init();
            MsgRecommendTeam.Instance.Init();
            MsgGodEquip.Instance.Init();
            MsgHeroStarTrain.Instance.Init();
            MsgBiaoche.Instance.Init();
            MsgLuckyDraw.Instance.Init();
            MsgOpenEgg.Instance.Init();
            MsgKingInvestment.Instance.Init();
            MsgRaidersTurntable.Instance.Init();
            MsgIntegralCircleDraw.Instance.Init();
            MsgActivity.Instance.Init();
            MsgPet.Instance.Init();
            MsgAchievement.Instance.Init();
            MsgLimitGift.Instance.Init();
            MsgGoldBody.Instance.Init();
            MsgCrossCityWar.Instance.Init();
            MsgCrossRank.Instance.Init();
            MsgCrossArena5V5.Instance.Init();
            MsgTotem.Instance.Init();
            MsgWuShengTreasure.Instance.Init();
            MsgLimitLvGift.Instance.Init();
            MsgGoldX5.Instance.Init();
            MsgHeroFlyUp.Instance.Init();
            MsgSecretTreasure.Instance.Init();
            MsgPetAdventure.Instance.Init();
            MsgGodWillTreasure.Instance.Init();
            MsgNational.Instance.Init();
            MsgRedEnvelopes.Instance.Init();
            MsgCrossBoss.Instance.Init();
            MsgRechargeRank.Instance.Init();
            MsgGrabInServerBack.Instance.Init();
            MsgGve.Instance.Init();
            MsgHallows.Instance.Init();
            MsgLoyaltySoul.Instance.Init();
            MsgLevelSpecial.Instance.Init();
            MsgNewHolidayPack.Instance.Init();
            MsgPeakTrial.Instance.Init();
            MsgExploreLand.Instance.Init();
            MsgQuickSweep.Instance.Init();
            MsgCheckInGiftGiving.Instance.Init();
            MsgOfficeSystem.Instance.Init();
            MsgDrumSystem.Instance.Init();
            MsgDigTreasure.Instance.Init();
            MsgNewServerRank.Instance.Init();
            MsgChargeMall.Instance.Init();
            MsgGiveAwaySSS.Instance.Init();
            MsgHarem.Instance.Init();
            MsgNewFirstRecharge.Instance.Init();
            MsgStarQuest.Instance.Init();
            MsgArmsCourt.Instance.Init();
            // A class added at the end of this list starts only after all of the classes above it
            // have returned from Init.
            MsgMisc.Instance.Init();
        }
    }
}
