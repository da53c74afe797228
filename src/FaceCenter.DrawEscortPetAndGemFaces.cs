/*
 * Opens and closes many game panels, each backed by its own mediator field on FaceCenter that is
 * created the first time it is needed. An Open method checks whether its field is null and, if so,
 * creates the mediator, storing it and passing it to ALDAREX.UIMgr.Register in one expression. It
 * then hands the mediator's uiData to ALDAREX.UIMgr.Open. Methods that take arguments pass them to
 * SetData or a similar setter just before that Open call. Close methods call ALDAREX.UIMgr.Close
 * only when the field is non-null and never clear the field, so the next Open skips Register and
 * reuses the same instance; OpenShakeFace and OpenActivityExchangeFace add their own steps.
 */
using System.Collections.Generic;
using UI;

public partial class FaceCenter
{
    #region 秘宝相关
    /// <summary>
    /// Sets the pattern the other openers follow: register lazily, then open through the manager
    /// using the mediator's uiData.
    /// </summary>
    public void OpenSecretTreasureFace()
    {
        // The assignment inside the Register argument stores the new mediator and passes that same
        // object to Register, so the field and the registered instance cannot drift apart.
        if (secretTreasureFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(secretTreasureFaceMdt = new SecretTreasureFaceMdt());
        }
        // Open is called on every call, including repeat calls; unlike OpenShakeFace, there is no
        // isOpen check here.
        ALDAREX.UIMgr.Open(secretTreasureFaceMdt.uiData);
    }

    public void CloseSecretTreasureFace()
    {
        // A close before any open finds the field null and does nothing. The field stays set after
        // closing, so reopening goes straight to Open without a second Register.
        if (secretTreasureFaceMdt != null)
            ALDAREX.UIMgr.Close(secretTreasureFaceMdt.uiData);
    }
    #endregion

    #region 自动购买面板
    public void OpenAutoShopFace()
    {
        // Each panel uses its own field, so this shop mediator is registered independently of
        // every other panel in this class.
        if (autoShopFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(autoShopFaceMdt = new AutoShopFaceMdt());
        }
        ALDAREX.UIMgr.Open(autoShopFaceMdt.uiData);
    }

    public void CloseAutoShopFace()
    {
        // Uses the same uiData object that was given to Open, because it reads it from the stored
        // mediator.
        if (autoShopFaceMdt != null)
            ALDAREX.UIMgr.Close(autoShopFaceMdt.uiData);
    }
    #endregion

    #region 广告面板
    public void OpenAdvertisementFace()
    {
        // The first call creates and registers the mediator; later calls reuse it as long as the
        // field is not reset.
        if (advertisementFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(advertisementFaceMdt = new AdvertisementFaceMdt());
        }
        ALDAREX.UIMgr.Open(advertisementFaceMdt.uiData);
    }

    public void CloseAdvertisementFace()
    {
        if (advertisementFaceMdt != null)
            ALDAREX.UIMgr.Close(advertisementFaceMdt.uiData);
    }
    #endregion


    #region 摇一摇
    /// <summary>
    /// 打开摇一摇
    /// </summary>
    public bool OpenShakeFace()
    {
        // Four early exits return false. This first one refuses while a guide is running, before
        // any mediator is created.
        if (ALDAREX.GuideMgr.IsGuide)
            return false;
        // Only the scene named "MainUI" gets past this point; any other value of curSceneName
        // returns false.
        if (ZMG.SceneMgr.curSceneName != "MainUI")
            return false;
        // Availability is asked of the shared shake data on each call; the result is not kept
        // here.
        if (!ALDAREX.GameDataMgr.shakeData.CanShake())
            return false;
        // Registration happens after the three guards, so a call that fails a guard never creates
        // the mediator. It happens before the isOpen test, so that test always has an instance to
        // read.
        if (shakeFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(shakeFaceMdt = new ShakeFaceMdt());
        }
        // A repeat call while the panel is open returns false instead of opening it again, which
        // lets callers tell a fresh open from a refusal.
        if (shakeFaceMdt.isOpen)
            return false;
        // Reached only when all four checks pass.
        ALDAREX.UIMgr.Open(shakeFaceMdt.uiData);
        // True means this call issued the Open request; every other path returns false without
        // calling Open.
        return true;
    }

    /// <summary>
    /// 关闭摇一摇
    /// </summary>
    public void CloseShakeFace()
    {
        // Unlike opening, closing has no guide or scene checks. It only needs the mediator to
        // exist.
        if (shakeFaceMdt != null)
            ALDAREX.UIMgr.Close(shakeFaceMdt.uiData);
    }
    #endregion

    /// <summary>
    /// 打开摇一摇奖励展示
    /// </summary>
    public void OpenShakeRewardShowFace(uint doubleReward, uint itemId, uint itemNum)
    {
        // This opener has no guards. It registers on first use, like the simple panels.
        if (shakeRewardShowFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(shakeRewardShowFaceMdt = new ShakeRewardShowFaceMdt());
        }
        // The three values are given to the mediator before Open. Each call passes its own values,
        // so a second call with itemNum 10 after one with itemNum 5 hands over 10.
        shakeRewardShowFaceMdt.SetData(doubleReward, itemId, itemNum);
        ALDAREX.UIMgr.Open(shakeRewardShowFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭摇一摇奖励展示
    /// </summary>
    public void CloseShakeRewardShowFace()
    {
        // The reward display has its own field, separate from shakeFaceMdt, so closing one of them
        // does not touch the other.
        if (shakeRewardShowFaceMdt != null)
            ALDAREX.UIMgr.Close(shakeRewardShowFaceMdt.uiData);
    }

    #region 游戏小助手
    public void OpenGameHelperFace()
    {
        if (gameHelperMdt == null)
        {
            // Creates and registers the helper mediator on first use only.
            ALDAREX.UIMgr.Register(gameHelperMdt = new GameHelperFaceMdt());
        }
        ALDAREX.UIMgr.Open(gameHelperMdt.uiData);
    }

    public void CloseGameHelperFace()
    {
        if (gameHelperMdt != null)
            ALDAREX.UIMgr.Close(gameHelperMdt.uiData);
    }
    #endregion


    #region 游戏改进建议
    public void OpenGameSuggestFace()
    {
        if (gameSuggestMdt == null)
        {
            // Same lazy registration, using the gameSuggestMdt field that the close method below
            // also reads.
            ALDAREX.UIMgr.Register(gameSuggestMdt = new GameSuggestFaceMdt());
        }
        ALDAREX.UIMgr.Open(gameSuggestMdt.uiData);
    }

    public void CloseGameSuggestFace()
    {
        if (gameSuggestMdt != null)
            ALDAREX.UIMgr.Close(gameSuggestMdt.uiData);
    }
    #endregion


    #region 神装
    /// <summary>
    /// 打开神装界面
    /// </summary>
    public void OpenGodEquipFace()
    {
        if (godEquipFaceMdt == null)
        {
            // The god-equip panel and the awaken-info panel further down use separate fields, so
            // each one registers and opens on its own.
            ALDAREX.UIMgr.Register(godEquipFaceMdt = new GodEquipFaceMdt());
        }
        ALDAREX.UIMgr.Open(godEquipFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭神装界面
    /// </summary>
    public void CloseGodEquipFace()
    {
        if (godEquipFaceMdt != null)
            ALDAREX.UIMgr.Close(godEquipFaceMdt.uiData);
    }
    #endregion

    /// <summary>
    /// 打开促成
    /// </summary>
    public void OpenHeroStarTrainFace(uint heroStarId = 1)
    {
        // With no argument, heroStarId is 1, so the mediator always gets an id before Open.
        if (heroStarTrainMdt == null)
        {
            ALDAREX.UIMgr.Register(heroStarTrainMdt = new HeroStarTrainFaceMdt());
        }
        // SetData comes after the null check, so the id always reaches the instance stored in
        // heroStarTrainMdt.
        heroStarTrainMdt.SetData(heroStarId);
        ALDAREX.UIMgr.Open(heroStarTrainMdt.uiData);
    }

    /// <summary>
    /// 关闭促成
    /// </summary>
    public void CloseHeroStarTrainFace()
    {
        if (heroStarTrainMdt != null)
            ALDAREX.UIMgr.Close(heroStarTrainMdt.uiData);
    }

    /// <summary>
    /// 打开促成属性界面
    /// </summary>
    public void OpenHeroStarArtificeFace(HeroStarTrainUnit data)
    {
        // The HeroStarTrainUnit is passed on without a null check.
        if (heroStarArtificeMdt == null)
        {
            ALDAREX.UIMgr.Register(heroStarArtificeMdt = new HeroStarArtificeFaceMdt());
        }
        // Set before Open, so the mediator already holds this unit when the manager is asked to
        // open it.
        heroStarArtificeMdt.SetData(data);
        ALDAREX.UIMgr.Open(heroStarArtificeMdt.uiData);
    }

    /// <summary>
    /// 关闭促成属性界面
    /// </summary>
    public void CloseHeroStarArtificeFace()
    {
        if (heroStarArtificeMdt != null)
            ALDAREX.UIMgr.Close(heroStarArtificeMdt.uiData);
    }

    /// <summary>
    /// 打开明星达人界面
    /// </summary>
    public void OpenHeroStarTrainAttFace()
    {
        // Has no parameters, unlike the two neighbouring hero-star openers, so nothing is set
        // before Open.
        if (heroStarTrainAttMdt == null)
        {
            ALDAREX.UIMgr.Register(heroStarTrainAttMdt = new HeroStarTrainAttFaceMdt());
        }
        ALDAREX.UIMgr.Open(heroStarTrainAttMdt.uiData);
    }

    /// <summary>
    /// 关闭明星达人界面
    /// </summary>
    public void CloseHeroStarTrainAttFace()
    {
        if (heroStarTrainAttMdt != null)
            ALDAREX.UIMgr.Close(heroStarTrainAttMdt.uiData);
    }

    #region Vip等级属性界面
    public void OpenVipGiftAttFace()
    {
        if (vipGiftAttrMdt == null)
        {
            // The field is named vipGiftAttrMdt, while the methods use "Att"; both methods read
            // this same field.
            ALDAREX.UIMgr.Register(vipGiftAttrMdt = new VipGiftAttrMdt());
        }
        ALDAREX.UIMgr.Open(vipGiftAttrMdt.uiData);
    }

    public void CloseVipGiftAttFace()
    {
        if (vipGiftAttrMdt != null)
            ALDAREX.UIMgr.Close(vipGiftAttrMdt.uiData);
    }
    #endregion

    /// <summary>
    /// 打开神装觉醒信息界面
    /// </summary>
    public void OpenGodEquipAwakenInfoFace()
    {
        if (godEquipAwakenInfoMdt == null)
        {
            // Lazily registered, like the god-equip panel, but through its own
            // godEquipAwakenInfoMdt field.
            ALDAREX.UIMgr.Register(godEquipAwakenInfoMdt = new GodEquipAwakenInfoMdt());
        }
        ALDAREX.UIMgr.Open(godEquipAwakenInfoMdt.uiData);
    }

    /// <summary>
    /// 关闭神装觉醒信息界面
    /// </summary>
    public void CloseGodEquipAwakenInfoFace()
    {
        if (godEquipAwakenInfoMdt != null)
            ALDAREX.UIMgr.Close(godEquipAwakenInfoMdt.uiData);
    }

    #region 幸运锻造
    /// <summary>
    /// 打开幸运锻造
    /// </summary>
    public void OpenLuckyDrawFace()
    {
        if (luckyDrawFaceMdt == null)
        {
            // The lucky-draw panel, the big-draw panel and the draw-reward panel each have their
            // own field, so opening one never opens or closes the others here.
            ALDAREX.UIMgr.Register(luckyDrawFaceMdt = new LuckyDrawFaceMdt());
        }
        ALDAREX.UIMgr.Open(luckyDrawFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭幸运锻造
    /// </summary>
    public void CloseLuckyDrawFace()
    {
        if (luckyDrawFaceMdt != null)
            ALDAREX.UIMgr.Close(luckyDrawFaceMdt.uiData);
    }
    #endregion


    #region 幸运锻造大师
    /// <summary>
    /// 打开幸运锻造大师
    /// </summary>
    public void OpenLuckyBigDrawFace()
    {
        if (luckyBigDrawFaceMdt == null)
        {
            // Registers its own mediator on first use; it shares no state with luckyDrawFaceMdt.
            ALDAREX.UIMgr.Register(luckyBigDrawFaceMdt = new LuckyBigDrawFaceMdt());
        }
        ALDAREX.UIMgr.Open(luckyBigDrawFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭幸运锻造大师
    /// </summary>
    public void CloseLuckyBigDrawFace()
    {
        if (luckyBigDrawFaceMdt != null)
            ALDAREX.UIMgr.Close(luckyBigDrawFaceMdt.uiData);
    }
    #endregion


    #region 幸运锻造奖励界面
    public void OpenLuckyDrawRewardFace()
    {
        if (luckyDrawRewardFaceMdt == null)
        {
            // Takes no reward data of its own, so nothing is set before Open.
            ALDAREX.UIMgr.Register(luckyDrawRewardFaceMdt = new LuckyDrawRewardFaceMdt());
        }
        ALDAREX.UIMgr.Open(luckyDrawRewardFaceMdt.uiData);
    }

    public void CloseLuckyDrawRewardFace()
    {
        if (luckyDrawRewardFaceMdt != null)
            ALDAREX.UIMgr.Close(luckyDrawRewardFaceMdt.uiData);
    }
    #endregion


    #region 镖车模块
    /// <summary>
    /// All three parameters are optional, and the declared defaults are forwarded unchanged, so
    /// SetData runs on every open, even a bare call.
    /// </summary>
    public void OpenBiaocheMainFace(bool isOpenRobFace = false, string cartID = "", uint isCross = 0)
    {
        if (biaocheMainMdt == null)
        {
            ALDAREX.UIMgr.Register(biaocheMainMdt = new BiaocheMainFaceMdt());
        }
        // isCross is a uint rather than a bool and is passed through as-is; this method checks no
        // range.
        biaocheMainMdt.SetData(isOpenRobFace, cartID, isCross);
        ALDAREX.UIMgr.Open(biaocheMainMdt.uiData);
    }

    /// <summary>
    /// Closes only the main panel; the other panels in this region keep their own open state
    /// through their own fields.
    /// </summary>
    public void CloseBiaocheMainFace()
    {
        if (biaocheMainMdt != null)
            ALDAREX.UIMgr.Close(biaocheMainMdt.uiData);
    }

    /// <summary>
    /// 打开个人信息界面
    /// </summary>
    public void OpenBiaocheMyInfoFace()
    {
        // The field is spelled biaocheMyInofMdt; the close method below reads the same field, so
        // both must keep that name.
        if (biaocheMyInofMdt == null)
        {
            ALDAREX.UIMgr.Register(biaocheMyInofMdt = new BiaocheMyInfoFaceMdt());
        }
        ALDAREX.UIMgr.Open(biaocheMyInofMdt.uiData);
    }

    /// <summary>
    /// 关闭个人信息界面
    /// </summary>
    public void CloseBiaocheMyInfoFace()
    {
        if (biaocheMyInofMdt != null)
            ALDAREX.UIMgr.Close(biaocheMyInofMdt.uiData);
    }

    /// <summary>
    /// 打开抢镖界面
    /// </summary>
    public void OpenBiaocheRobFace(string cartId)
    {
        if (biaocheRobMdt == null)
        {
            ALDAREX.UIMgr.Register(biaocheRobMdt = new BiaocheRobFaceMdt());
        }
        // The cart id reaches the mediator before Open. Opening for another cart calls SetData
        // again on the same instance instead of creating a new one.
        biaocheRobMdt.SetData(cartId);
        ALDAREX.UIMgr.Open(biaocheRobMdt.uiData);
    }

    /// <summary>
    /// 关闭抢镖界面
    /// </summary>
    public void CloseBiaocheRobFace()
    {
        if (biaocheRobMdt != null)
            ALDAREX.UIMgr.Close(biaocheRobMdt.uiData);
    }

    /// <summary>
    /// 打开押镖成功界面
    /// </summary>
    public void OpenBiaocheTransportFace()
    {
        // Has no parameters, so the mediator opens with whatever state it already holds.
        if (biaocheTransportMdt == null)
        {
            ALDAREX.UIMgr.Register(biaocheTransportMdt = new BiaocheTransportFaceMdt());
        }
        ALDAREX.UIMgr.Open(biaocheTransportMdt.uiData);
    }

    /// <summary>
    /// 关闭押镖成功界面
    /// </summary>
    public void CloseBiaocheTransportFace()
    {
        if (biaocheTransportMdt != null)
            ALDAREX.UIMgr.Close(biaocheTransportMdt.uiData);
    }

    /// <summary>
    /// 打开镖车奖励界面
    /// </summary>
    /// <param name="propList">Prop list.</param>
    public void OpenBiaocheRewardsFace(List<Items> propList)
    {
        if (biaocheRewardsMdt == null)
        {
            ALDAREX.UIMgr.Register(biaocheRewardsMdt = new BiaocheRewardsFaceMdt());
        }
        // The reward list is forwarded as given; this method adds no null or empty check.
        biaocheRewardsMdt.SetData(propList);
        ALDAREX.UIMgr.Open(biaocheRewardsMdt.uiData);
    }

    /// <summary>
    /// 关闭镖车奖励界面
    /// </summary>
    public void CloseBiaocheRewardsFace()
    {
        if (biaocheRewardsMdt != null)
            ALDAREX.UIMgr.Close(biaocheRewardsMdt.uiData);
    }

    /// <summary>
    /// type is an int forwarded to SetData with no range check.
    /// </summary>
    public void OpenBiaocheFinishFace(int type)
    {
        if (biaocheFinishMdt == null)
        {
            ALDAREX.UIMgr.Register(biaocheFinishMdt = new BiaocheFinishFaceMdt());
        }
        // Set before Open, so each call's type is given to the mediator before the manager opens
        // it.
        biaocheFinishMdt.SetData(type);
        ALDAREX.UIMgr.Open(biaocheFinishMdt.uiData);
    }

    public void CloseBiaocheFinishFace()
    {
        if (biaocheFinishMdt != null)
            ALDAREX.UIMgr.Close(biaocheFinishMdt.uiData);
    }
    #endregion


    #region 卡牌助阵界面
    public void OpenCardPreviewFace()
    {
        if (cardPreviewFaceMdt == null)
        {
            // Creates and registers the card preview mediator on first use.
            ALDAREX.UIMgr.Register(cardPreviewFaceMdt = new CardPreviewFaceMdt());
        }
        ALDAREX.UIMgr.Open(cardPreviewFaceMdt.uiData);
    }

    public void CloseCardPreviewFace()
    {
        if (cardPreviewFaceMdt != null)
            ALDAREX.UIMgr.Close(cardPreviewFaceMdt.uiData);
    }
    #endregion


    /// <summary>
    /// 打开龙神祝福预览界面
    /// </summary>
    public void OpenPrayPreviewFace()
    {
        if (prayPreviewFaceMdt == null)
        {
            // Same lazy register-then-open steps as the other preview panels, through
            // prayPreviewFaceMdt.
            ALDAREX.UIMgr.Register(prayPreviewFaceMdt = new PrayPreviewFaceMdt());
        }
        ALDAREX.UIMgr.Open(prayPreviewFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭龙神祝福预览界面
    /// </summary>
    public void ClosePrayPreviewFace()
    {
        if (prayPreviewFaceMdt != null)
            ALDAREX.UIMgr.Close(prayPreviewFaceMdt.uiData);
    }

    #region 皇金投资
    /// <summary>
    /// 打开皇金投资界面
    /// </summary>
    public void OpenKingInvestmentFace()
    {
        if (kingInvestmentFaceMdt == null)
        {
            // Registered once per stored instance; the close method below does nothing until this
            // has run.
            ALDAREX.UIMgr.Register(kingInvestmentFaceMdt = new KingInvestmentFaceMdt());
        }
        ALDAREX.UIMgr.Open(kingInvestmentFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭皇金投资界面
    /// </summary>
    public void CloseKingInvestmentFace()
    {
        if (kingInvestmentFaceMdt != null)
            ALDAREX.UIMgr.Close(kingInvestmentFaceMdt.uiData);
    }
    #endregion


    #region 我要开蛋主界面
    /// <summary>
    /// 打开我要开蛋主界面
    /// </summary>
    public void OpenEggMainUIFace()
    {
        if (openEggMainMdt == null)
        {
            // The mediator type is OpenEggMainMdtFace, which breaks the usual ...FaceMdt order,
            // and it is stored in openEggMainMdt.
            ALDAREX.UIMgr.Register(openEggMainMdt = new OpenEggMainMdtFace());
        }
        ALDAREX.UIMgr.Open(openEggMainMdt.uiData);
    }

    /// <summary>
    /// 关闭我要开蛋主界面
    /// </summary>
    public void CloseEggMainUIFace()
    {
        if (openEggMainMdt != null)
            ALDAREX.UIMgr.Close(openEggMainMdt.uiData);
    }
    #endregion


    #region 资源选择界面
    /// <summary>
    /// 打开资源选择列表
    /// </summary>
    public void OpenEggSeleteRewardsTypeFace()
    {
        if (openEggSeleteTypeMdt == null)
        {
            // The resource selection list uses openEggSeleteTypeMdt, which is separate from the
            // egg main panel, so the two open and close independently.
            ALDAREX.UIMgr.Register(openEggSeleteTypeMdt = new OpenEggSeleteTypeMdtFace());
        }
        ALDAREX.UIMgr.Open(openEggSeleteTypeMdt.uiData);
    }
    /// <summary>
    /// 关闭资源选择列表
    /// </summary>
    public void CloseEggSeleteRewardsTypeFace()
    {
        if (openEggSeleteTypeMdt != null)
            ALDAREX.UIMgr.Close(openEggSeleteTypeMdt.uiData);
    }
    #endregion


    #region 武将战魂界面
    /// <summary>
    /// Both ids are uint and go to SetData together.
    /// </summary>
    public void OpenHeroZhanhunFace(uint heroId, uint zhanhunId)
    {
        if (heroZhanhunMdt == null)
        {
            // The field holds a HeroZhanhunWindow rather than a ...FaceMdt type, but it is used
            // the same way through Register, SetData and uiData.
            ALDAREX.UIMgr.Register(heroZhanhunMdt = new HeroZhanhunWindow());
        }
        // Set before Open, so switching to another hero or zhanhun id just resets the data on the
        // existing instance.
        heroZhanhunMdt.SetData(heroId, zhanhunId);
        ALDAREX.UIMgr.Open(heroZhanhunMdt.uiData);
    }

    public void CloseHeroZhanhunFace()
    {
        if (heroZhanhunMdt != null)
            ALDAREX.UIMgr.Close(heroZhanhunMdt.uiData);
    }
    #endregion


    #region 夺宝转盘界面
    /// <summary>
    /// 打开夺宝转盘界面
    /// </summary>
    public void OpenRaidersTurntableFace()
    {
        if (raidersTurntableFaceMdt == null)
        {
            // Lazily registered like the other draw panels, through its own
            // raidersTurntableFaceMdt field.
            ALDAREX.UIMgr.Register(raidersTurntableFaceMdt = new RaidersTurntableFaceMdt());
        }
        ALDAREX.UIMgr.Open(raidersTurntableFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭夺宝转盘界面
    /// </summary>
    public void CloseRaidersTurntableFace()
    {
        if (raidersTurntableFaceMdt != null)
            ALDAREX.UIMgr.Close(raidersTurntableFaceMdt.uiData);
    }
    #endregion


    #region 积分抽奖界面
    /// <summary>
    /// 打开积分抽奖界面
    /// </summary>
    public void OpenIntegralCircleDrawFace()
    {
        if (integralCircleDrawMdt == null)
        {
            // The circle draw and the exchange panel below keep separate fields even though they
            // share the integral theme.
            ALDAREX.UIMgr.Register(integralCircleDrawMdt = new IntegralCircleDrawFaceMdt());
        }
        ALDAREX.UIMgr.Open(integralCircleDrawMdt.uiData);
    }

    /// <summary>
    /// 关闭积分抽奖界面
    /// </summary>
    public void CloseIntegralCircleDrawFace()
    {
        if (integralCircleDrawMdt != null)
            ALDAREX.UIMgr.Close(integralCircleDrawMdt.uiData);
    }
    #endregion


    #region 积分兑换界面
    /// <summary>
    /// 打开积分兑换界面
    /// </summary>
    public void OpenIntegralExchangeFace()
    {
        if (integralExchangeMdt == null)
        {
            ALDAREX.UIMgr.Register(integralExchangeMdt = new IntegralExchangeFaceMdt());
        }
        ALDAREX.UIMgr.Open(integralExchangeMdt.uiData);
    }

    /// <summary>
    /// 关闭积分兑换界面
    /// </summary>
    public void CloseIntegralExchangeFace()
    {
        if (integralExchangeMdt != null)
            ALDAREX.UIMgr.Close(integralExchangeMdt.uiData);
    }

    /// <summary>
    /// 打开兑换道具购买界面
    /// </summary>
    public void OpenExchangeBuyFace(IntegralExchangeItem data)
    {
        // The exchange-buy panel is separate from integralExchangeMdt, so it can be opened for an
        // item while the exchange list has its own open state.
        if (exchangeBuyMdt == null)
        {
            ALDAREX.UIMgr.Register(exchangeBuyMdt = new ExchangeBuyFaceMdt());
        }
        // The IntegralExchangeItem is forwarded without a null check.
        exchangeBuyMdt.SetData(data);
        ALDAREX.UIMgr.Open(exchangeBuyMdt.uiData);
    }

    /// <summary>
    /// 关闭兑换道具购买界面
    /// </summary>
    public void CloseExchangeBuyFace()
    {
        if (exchangeBuyMdt != null)
            ALDAREX.UIMgr.Close(exchangeBuyMdt.uiData);
    }

    /// <summary>
    /// 打开积分宝箱奖励界面
    /// </summary>
    public void OpenIntegralBoxRewardFace(params object[] data)
    {
        // data is a params array. Calling with no arguments gives SetData an empty array, not
        // null, and calling with (a, b) gives it a two-element array.
        if (integralBoxRewardMdt == null)
        {
            ALDAREX.UIMgr.Register(integralBoxRewardMdt = new IntegralBoxRewardMdt());
        }
        // The whole array is passed as one argument; this method reads none of its elements.
        integralBoxRewardMdt.SetData(data);
        ALDAREX.UIMgr.Open(integralBoxRewardMdt.uiData);
    }

    /// <summary>
    /// 关闭积分宝箱奖励界面
    /// </summary>
    public void CloseIntegralBoxRewardFace()
    {
        if (integralBoxRewardMdt != null)
            ALDAREX.UIMgr.Close(integralBoxRewardMdt.uiData);
    }
    #endregion


    #region 领奖界面
    public void OpenRewardsDrawFace()
    {
        if (rewardsDrawFaceMdt == null)
        {
            // Creates and registers the rewards-draw mediator on first use.
            ALDAREX.UIMgr.Register(rewardsDrawFaceMdt = new RewardsDrawFaceMdt());
        }
        ALDAREX.UIMgr.Open(rewardsDrawFaceMdt.uiData);
    }

    public void CloseRewardsDrawFace()
    {
        if (rewardsDrawFaceMdt != null)
            ALDAREX.UIMgr.Close(rewardsDrawFaceMdt.uiData);
    }
    #endregion



    #region 宝石界面
    public void OpenGemstoneInfoFace()
    {
        if (gemstoneInfoFaceMdt == null)
        {
            // This gemstone info panel is separate from the compose panel below and from
            // equipGemMasterFaceMdt later, despite the shared region title.
            ALDAREX.UIMgr.Register(gemstoneInfoFaceMdt = new GemstoneInfoFaceMdt());
        }
        ALDAREX.UIMgr.Open(gemstoneInfoFaceMdt.uiData);
    }

    public void CloseGemstoneInfoFace()
    {
        if (gemstoneInfoFaceMdt != null)
            ALDAREX.UIMgr.Close(gemstoneInfoFaceMdt.uiData);
    }
    #endregion


    #region 宝石合成界面
    public void OpenGemstoneComposeFace()
    {
        if (gemstoneComposeFaceMdt == null)
        {
            // Lazily registered through gemstoneComposeFaceMdt; closing the info panel does not
            // affect it.
            ALDAREX.UIMgr.Register(gemstoneComposeFaceMdt = new GemstoneComposeFaceMdt());
        }
        ALDAREX.UIMgr.Open(gemstoneComposeFaceMdt.uiData);
    }

    public void CloseGemstoneComposeFace()
    {
        if (gemstoneComposeFaceMdt != null)
            ALDAREX.UIMgr.Close(gemstoneComposeFaceMdt.uiData);
    }
    #endregion


    #region 节日活动
    public void OpenHolidayActivityFace()
    {
        if (holidayActivityFaceMdt == null)
        {
            // The holiday activity panel takes no parameters, so Open runs with the mediator's
            // existing state.
            ALDAREX.UIMgr.Register(holidayActivityFaceMdt = new HolidayActivityFaceMdt());
        }
        ALDAREX.UIMgr.Open(holidayActivityFaceMdt.uiData);
    }

    public void CloseHolidayActivityFace()
    {
        if (holidayActivityFaceMdt != null)
            ALDAREX.UIMgr.Close(holidayActivityFaceMdt.uiData);
    }
    #endregion


    /// <summary>
    /// 打开战场拍照界面
    /// </summary>
    public void OpenCameraShotFace()
    {
        if (cameraShotFaceMdt == null)
        {
            // Created and registered on first use, like every panel here that takes no data.
            ALDAREX.UIMgr.Register(cameraShotFaceMdt = new CameraShotFaceMdt());
        }
        ALDAREX.UIMgr.Open(cameraShotFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭战场拍照界面
    /// </summary>
    public void CloseCameraShotFace()
    {
        if (cameraShotFaceMdt != null)
            ALDAREX.UIMgr.Close(cameraShotFaceMdt.uiData);
    }


    #region 宠物
    #region 宠物列表界面
    /// <summary>
    /// 打开宠物列表界面
    /// </summary>
    /// <param name="tog">(宠物列表界面)的选中宠物的Tog</param>
    public void OpenPetListFace(int tog)
    {
        if (petListMdt == null)
        {
            // Registered once and then reused for every tog value.
            ALDAREX.UIMgr.Register(petListMdt = new PetListFaceMdt());
        }
        // tog is an int passed straight to SetData before Open; this method checks no range.
        petListMdt.SetData(tog);
        ALDAREX.UIMgr.Open(petListMdt.uiData);
    }

    public void ClosePetListFace()
    {
        if (petListMdt != null)
            ALDAREX.UIMgr.Close(petListMdt.uiData);
    }
    #endregion

    #region 宠物选择穿戴列表界面
    public void OpenPetSeleteWearListFace(List<PetUnit> petList)
    {
        if (petSeleteWearListMdt == null)
        {
            ALDAREX.UIMgr.Register(petSeleteWearListMdt = new PetSeleteWearListFaceMdt());
        }
        // The pet list is forwarded without a null or empty check.
        petSeleteWearListMdt.SetData(petList);
        ALDAREX.UIMgr.Open(petSeleteWearListMdt.uiData);
    }

    public void ClosePetSeleteWearListFace()
    {
        if (petSeleteWearListMdt != null)
            ALDAREX.UIMgr.Close(petSeleteWearListMdt.uiData);
    }
    #endregion

    #region 宠物升级界面
    /// <summary>
    /// Registers the mediator if needed and sets the pet id without opening the panel. It shares
    /// petUpgrowMdt with OpenPetUpgrowFace, so whichever runs first does the registration.
    /// </summary>
    public void SetPetUpgrowFaceParam(string petId)
    {
        if (petUpgrowMdt == null)
        {
            ALDAREX.UIMgr.Register(petUpgrowMdt = new PetUpgrowFaceMdt());
        }
        // This path calls SetDataPetId with the id alone, while the open method below calls
        // SetDataPet with the toggle and type as well.
        petUpgrowMdt.SetDataPetId(petId);
    }
    /// <summary>
    /// type defaults to 0 and is forwarded with petId and tog to SetDataPet before Open.
    /// </summary>
    public void OpenPetUpgrowFace(string petId, PetUpgrowFaceMdt.PetToggle tog, int type = 0)
    {
        if (petUpgrowMdt == null)
        {
            ALDAREX.UIMgr.Register(petUpgrowMdt = new PetUpgrowFaceMdt());
        }
        petUpgrowMdt.SetDataPet(petId, tog, type);
        ALDAREX.UIMgr.Open(petUpgrowMdt.uiData);
    }

    public void ClosePetUpgrowFace()
    {
        // Closing keeps petUpgrowMdt, so a later SetPetUpgrowFaceParam or OpenPetUpgrowFace reuses
        // the same mediator.
        if (petUpgrowMdt != null)
            ALDAREX.UIMgr.Close(petUpgrowMdt.uiData);
    }

    #endregion

    #region 宠物升星界面
    public void OpenPetUpstarWindowFace(PetUnit petUt)
    {
        if (petUpstarWindowMdt == null)
        {
            // The field holds a PetUpStarWindow, used like the other mediators through Register,
            // SetData and uiData.
            ALDAREX.UIMgr.Register(petUpstarWindowMdt = new PetUpStarWindow());
        }
        petUpstarWindowMdt.SetData(petUt);
        ALDAREX.UIMgr.Open(petUpstarWindowMdt.uiData);
    }

    public void ClosePetUpstarWindowFace()
    {
        if (petUpstarWindowMdt != null)
            ALDAREX.UIMgr.Close(petUpstarWindowMdt.uiData);
    }

    #endregion
    #region 宠物合成界面
    /// <summary>
    /// One of two overloads that feed the same petComposeMdt: this one takes a JSCPetsCfg and the
    /// next one a PetUnit. A bare null argument does not compile because both parameter types are
    /// reference types.
    /// </summary>
    public void OpenPetComposeFace(JSCPetsCfg cfg)
    {
        if (petComposeMdt == null)
        {
            ALDAREX.UIMgr.Register(petComposeMdt = new PetComposeFaceMdt());
        }
        // The setter here is named SetDate; the argument goes to it before Open.
        petComposeMdt.SetDate(cfg);
        ALDAREX.UIMgr.Open(petComposeMdt.uiData);
    }
    /// <summary>
    /// Same registration and open steps as the config overload, but it passes a PetUnit to SetDate.
    /// </summary>
    public void OpenPetComposeFace(PetUnit petUt)
    {
        if (petComposeMdt == null)
        {
            ALDAREX.UIMgr.Register(petComposeMdt = new PetComposeFaceMdt());
        }
        petComposeMdt.SetDate(petUt);
        ALDAREX.UIMgr.Open(petComposeMdt.uiData);
    }

    public void ClosePetComposeFace()
    {
        // One close method serves both overloads, since they share petComposeMdt.
        if (petComposeMdt != null)
            ALDAREX.UIMgr.Close(petComposeMdt.uiData);
    }

    #endregion
    #region 宠物查看信息界面
    public void OpenPetLookInfoFace(JSCPetsCfg cfg, int tog)
    {
        if (petLookInfoMdt == null)
        {
            ALDAREX.UIMgr.Register(petLookInfoMdt = new PetLookInfoFaceMdt());
        }
        // cfg and tog go together to SetData before Open.
        petLookInfoMdt.SetData(cfg, tog);
        ALDAREX.UIMgr.Open(petLookInfoMdt.uiData);
    }

    /// <summary>
    /// The close method is spelled ClosePetLookInofFace, while the open method uses "Info"; callers
    /// must use these names as they are.
    /// </summary>
    public void ClosePetLookInofFace()
    {
        if (petLookInfoMdt != null)
            ALDAREX.UIMgr.Close(petLookInfoMdt.uiData);
    }
    #endregion
    #region 宠物预览界面
    public void OpenPetPreviewFace()
    {
        if (petPreviewMdt == null)
        {
            // Takes no parameters, so no setter runs before Open.
            ALDAREX.UIMgr.Register(petPreviewMdt = new PetPreviewFaceMdt());
        }
        ALDAREX.UIMgr.Open(petPreviewMdt.uiData);
    }

    public void ClosePetPreviewFace()
    {
        if (petPreviewMdt != null)
            ALDAREX.UIMgr.Close(petPreviewMdt.uiData);
    }
    #endregion
    #endregion

    #region 摇钱树
    public void OpenMoneytreeFace()
    {
        if (moneyTreeFaceMdt == null)
        {
            // The money tree panel and its exchange panel use separate fields, so each registers
            // and closes on its own.
            ALDAREX.UIMgr.Register(moneyTreeFaceMdt = new MoneyTreeFaceMdt());
        }
        ALDAREX.UIMgr.Open(moneyTreeFaceMdt.uiData);
    }
    public void CloseMoneytreeFace()
    {
        if (moneyTreeFaceMdt != null)
            ALDAREX.UIMgr.Close(moneyTreeFaceMdt.uiData);
    }

    public void OpenMoneytreeExchangeFace()
    {
        if (moneytreeExchangeMdt == null)
        {
            // Registered through moneytreeExchangeMdt on first open; the close method below does
            // nothing before that.
            ALDAREX.UIMgr.Register(moneytreeExchangeMdt = new MoneytreeExchangeFaceMdt());
        }
        ALDAREX.UIMgr.Open(moneytreeExchangeMdt.uiData);
    }
    public void CloseMoneytreeExchangeFace()
    {
        if (moneytreeExchangeMdt != null)
            ALDAREX.UIMgr.Close(moneytreeExchangeMdt.uiData);
    }
    #endregion

    public void OpenActivityExchangeFace(ActivityExchangeUnit unit)
    {
        // The unit goes into the shared ALDAREX.GameDataMgr.activityData.curExchangeUnit instead
        // of the mediator. It is written before registration and Open, so the value is in place
        // before the open request.
        ALDAREX.GameDataMgr.activityData.curExchangeUnit = unit;
        if (activityExchangeFaceMdt == null)
        {
            // Registration follows the data write, so even the very first open sees
            // curExchangeUnit already set.
            ALDAREX.UIMgr.Register(activityExchangeFaceMdt = new ActivityExchangeFaceMdt());
        }
        ALDAREX.UIMgr.Open(activityExchangeFaceMdt.uiData);
    }

    public void CloseActivityExchangeFace()
    {
        // Closing does not reset curExchangeUnit, so the last unit stays in the shared activity
        // data after the panel closes.
        if (activityExchangeFaceMdt != null)
            ALDAREX.UIMgr.Close(activityExchangeFaceMdt.uiData);
    }

    #region 宝石界面
    /// <summary>
    /// Shares its region title with the gemstone info panel but uses its own equipGemMasterFaceMdt
    /// field, so the two register, open and close independently.
    /// </summary>
    public void OpenEquipGemMasterFace()
    {
        if (equipGemMasterFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(equipGemMasterFaceMdt = new EquipGemMasterFaceMdt());
        }
        ALDAREX.UIMgr.Open(equipGemMasterFaceMdt.uiData);
    }

    public void CloseEquipGemMasterFace()
    {
        if (equipGemMasterFaceMdt != null)
            ALDAREX.UIMgr.Close(equipGemMasterFaceMdt.uiData);
    }
    #endregion

    #region 成就界面
    public void OpenAchievementFace()
    {
        if (achievementFaceMdt == null)
        {
            // Creates and registers the achievement mediator on first use.
            ALDAREX.UIMgr.Register(achievementFaceMdt = new AchievementFaceMdt());
        }
        ALDAREX.UIMgr.Open(achievementFaceMdt.uiData);
    }

    public void CloseAchievementFace()
    {
        if (achievementFaceMdt != null)
            ALDAREX.UIMgr.Close(achievementFaceMdt.uiData);
    }
    #endregion

    #region 装备升级界面
    public void OpenEquipUpgradeFace()
    {
        if (equipUpgradeFaceMdt == null)
        {
            // Lazily registered, like the other parameterless panels.
            ALDAREX.UIMgr.Register(equipUpgradeFaceMdt = new EquipUpgradeFaceMdt());
        }
        ALDAREX.UIMgr.Open(equipUpgradeFaceMdt.uiData);
    }

    public void CloseEquipUpgradeFace()
    {
        if (equipUpgradeFaceMdt != null)
            ALDAREX.UIMgr.Close(equipUpgradeFaceMdt.uiData);
    }
    #endregion

    #region 宝石镶嵌界面
    public void OpenGemMapFace()
    {
        if (gemMapFaceMdt == null)
        {
            // The gem map and the click panel below use separate fields; opening this one does not
            // open the other.
            ALDAREX.UIMgr.Register(gemMapFaceMdt = new GemMapFaceMdt());
        }
        ALDAREX.UIMgr.Open(gemMapFaceMdt.uiData);
    }

    public void CloseGemMapFace()
    {
        if (gemMapFaceMdt != null)
            ALDAREX.UIMgr.Close(gemMapFaceMdt.uiData);
    }


    #endregion

    #region
    /// <summary>
    /// 宝石镶嵌的右边界面
    /// </summary>
    public void OpenGemMapOnClickFace()
    {
        // Registered and opened independently of gemMapFaceMdt; callers that need both panels must
        // call both openers.
        if (gemMapOnClickFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(gemMapOnClickFaceMdt = new GemMapOnClickFaceMdt());
        }
        ALDAREX.UIMgr.Open(gemMapOnClickFaceMdt.uiData);
    }

    public void CloseGemMapOnClickFace()
    {
        if (gemMapOnClickFaceMdt != null)
            ALDAREX.UIMgr.Close(gemMapOnClickFaceMdt.uiData);
    }
    #endregion

    #region 限时特卖界面
    /// <summary>
    /// 限时特卖界面
    /// </summary>
    public void OpenLimitTimePreOnClickFace()
    {
        if (limitTimePreFaceMdt == null)
        {
            // The field is limitTimePreFaceMdt, while the methods are named ...OnClickFace; both
            // methods read the same field.
            ALDAREX.UIMgr.Register(limitTimePreFaceMdt = new LimitTimePreFaceMdt());
        }
        ALDAREX.UIMgr.Open(limitTimePreFaceMdt.uiData);
    }

    public void CloseLimitTimePreOnClickFace()
    {
        if (limitTimePreFaceMdt != null)
            ALDAREX.UIMgr.Close(limitTimePreFaceMdt.uiData);
    }
    #endregion

    #region 武将界面
    //武将觉醒界面
    public void OpenHeroAwakenFace()
    {
        if (heroAwakenFaceMdt == null)
        {
            // Creates and registers the hero awaken mediator on first use.
            ALDAREX.UIMgr.Register(heroAwakenFaceMdt = new HeroAwakenFaceMdt());
        }
        ALDAREX.UIMgr.Open(heroAwakenFaceMdt.uiData);
    }

    public void CloseHeroAwakenFace()
    {
        if (heroAwakenFaceMdt != null)
            ALDAREX.UIMgr.Close(heroAwakenFaceMdt.uiData);
    }
    #endregion

    #region 图腾界面
    /// <summary>
    /// 图腾界面
    /// </summary>
    public void OpenTotemFace()
    {
        if (totemFaceMdt == null)
        {
            // The totem panel, the three rune panels and the grow-up panel each have their own
            // field, so every one of them registers separately.
            ALDAREX.UIMgr.Register(totemFaceMdt = new TotemFaceMdt());
        }
        ALDAREX.UIMgr.Open(totemFaceMdt.uiData);
    }

    public void CloseTotemFace()
    {
        if (totemFaceMdt != null)
            ALDAREX.UIMgr.Close(totemFaceMdt.uiData);
    }
    /// <summary>
    /// index defaults to 0. item, runeItem and index go to SetData together before Open, with no
    /// null checks.
    /// </summary>
    public void OpenRuneLevelUpFace(Totem_Item item, Rune_Item runeItem, int index = 0)
    {
        if (runeLevelUpMdt == null)
        {
            ALDAREX.UIMgr.Register(runeLevelUpMdt = new RuneLevelUpFaceMdt());
        }
        runeLevelUpMdt.SetData(item, runeItem, index);
        ALDAREX.UIMgr.Open(runeLevelUpMdt.uiData);
    }
    public void CloseRuneLevelUpFace()
    {
        if (runeLevelUpMdt != null)
            ALDAREX.UIMgr.Close(runeLevelUpMdt.uiData);
    }
    public void OpenRuneShopFace()
    {
        if (runeShopMdt == null)
        {
            // The rune shop takes no parameters, so Open runs with the mediator's existing state.
            ALDAREX.UIMgr.Register(runeShopMdt = new RuneShopFaceMdt());
        }
        ALDAREX.UIMgr.Open(runeShopMdt.uiData);
    }
    public void CloseRuneShopFace()
    {
        if (runeShopMdt != null)
            ALDAREX.UIMgr.Close(runeShopMdt.uiData);
    }
    public void OpenRuneResolveFace()
    {
        if (runeResolveMdt == null)
        {
            // Lazily registered through runeResolveMdt; the close method below does nothing until
            // this has run.
            ALDAREX.UIMgr.Register(runeResolveMdt = new RuneResolveFaceMdt());
        }
        ALDAREX.UIMgr.Open(runeResolveMdt.uiData);
    }
    public void CloseRuneResolveFace()
    {
        if (runeResolveMdt != null)
            ALDAREX.UIMgr.Close(runeResolveMdt.uiData);
    }
    /// <summary>
    /// 图腾成长界面
    /// </summary>
    public void OpenTotemGrowUpFace(int id, int level)
    {
        // id and level are ints forwarded to SetData before Open; this method checks no range.
        if (totemGrowUpMdt == null)
        {
            ALDAREX.UIMgr.Register(totemGrowUpMdt = new TotemGrowUpFaceMdt());
        }
        totemGrowUpMdt.SetData(id, level);
        ALDAREX.UIMgr.Open(totemGrowUpMdt.uiData);
    }

    public void CloseTotemGrowUpFace()
    {
        if (totemGrowUpMdt != null)
            ALDAREX.UIMgr.Close(totemGrowUpMdt.uiData);
    }

    #endregion

    #region 跨服城战
    public void OpenCrossCityWarFace()
    {
        if (crossCityWarFaceMdt == null)
        {
            // The last panel in this class; it registers on first open and is reused afterwards.
            ALDAREX.UIMgr.Register(crossCityWarFaceMdt = new CrossCityWarFaceMdt());
        }
        ALDAREX.UIMgr.Open(crossCityWarFaceMdt.uiData);
    }

    public void CloseCrossCityWarFace()
    {
        // Does nothing if the cross-city war panel was never opened, because the field is still
        // null.
        if (crossCityWarFaceMdt != null)
            ALDAREX.UIMgr.Close(crossCityWarFaceMdt.uiData);
    }
    #endregion
}
