/*
 * Opens and closes many game UI panels, each driven by one mediator object held in its own
 * FaceCenter field and passed to ALDAREX.UIMgr. Each Open method checks its field and, only when
 * it is null, builds the mediator and registers it with UIMgr.Register. Every Open then hands the
 * mediator's uiData to UIMgr.Open, so later calls reuse the same registered instance. Some Open
 * methods first copy caller arguments onto the mediator or call a SetData-style method, always
 * after any registration and before UIMgr.Open. Close methods act only when the field is non-null,
 * and they never reset it, so a closed mediator stays registered for the next Open.
 */
using System;
using UI;

public partial class FaceCenter
{
    /// <summary>
    /// 开启跨服战详细信息面板
    /// </summary>
    public void OpenCrossCityWarInfoFace()
    {
        // The null test makes creation lazy: the mediator is built and registered only on the
        // first open, so a second call skips straight to opening the same instance.
        if (crossCityWarInfoFaceMdt == null)
        {
            // The assignment inside the argument stores the new mediator in the field before
            // Register runs, and Register receives that same instance.
            ALDAREX.UIMgr.Register(crossCityWarInfoFaceMdt = new CrossCityWarInfoFaceMdt());
        }
        // Runs on every call, including the first one. UIMgr.Open is given the mediator's uiData,
        // not the mediator itself; the close method passes the same uiData.
        ALDAREX.UIMgr.Open(crossCityWarInfoFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭跨服战详细信息面板
    /// </summary>
    public void CloseCrossCityWarInfoFace()
    {
        // Closing a panel that was never opened finds a null field and does nothing. The field is
        // not cleared, so reopening later skips creation and reuses this mediator.
        if (crossCityWarInfoFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(crossCityWarInfoFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 开启跨服战排行信息面板
    /// </summary>
    public void OpenCrossCityWarRankFace()
    {
        // Same lazy register-then-open sequence as the detail panel, but with a separate field, so
        // the rank panel and detail panel are independent instances.
        if (crossCityWarRankFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(crossCityWarRankFaceMdt = new CrossCityWarRankFaceMdt());
        }

        ALDAREX.UIMgr.Open(crossCityWarRankFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭跨服战排行信息面板
    /// </summary>
    public void CloseCrossCityWarRankFace()
    {
        // Guarded like every close here: it sends uiData to UIMgr.Close only if the rank mediator
        // has been created.
        if (crossCityWarRankFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(crossCityWarRankFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 跨服战战斗面板
    /// </summary>
    public void OpenCrossCityWarFightingFace()
    {
        // The fighting panel follows the identical pattern; no data is set, so it opens with
        // whatever state its mediator already holds.
        if (crossCityWarFightingFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(crossCityWarFightingFaceMdt = new CrossCityWarFightingFaceMdt());
        }

        ALDAREX.UIMgr.Open(crossCityWarFightingFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭跨服战战斗面板
    /// </summary>
    public void CloseCrossCityWarFightingFace()
    {
        if (crossCityWarFightingFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(crossCityWarFightingFaceMdt.uiData);
        }
    }

    /// <summary>
    /// No summary here, but the method follows the same pattern, keeping its mediator in
    /// crossCityWarEmbattleFaceMdt, the field its close method checks.
    /// </summary>
    public void OpenCrossCityWarEmbattleFace()
    {
        if (crossCityWarEmbattleFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(crossCityWarEmbattleFaceMdt = new CrossCityWarEmbattleFaceMdt());
        }

        ALDAREX.UIMgr.Open(crossCityWarEmbattleFaceMdt.uiData);
    }

    public void CloseCrossCityWarEmbattleFace()
    {
        if (crossCityWarEmbattleFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(crossCityWarEmbattleFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 跨服排行信息面板
    /// </summary>
    public void OpenCrossRankFace()
    {
        // Uses crossRankFaceMdt, a field separate from crossCityWarRankFaceMdt, so the two rank
        // panels are created, registered and closed independently.
        if (crossRankFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(crossRankFaceMdt = new CrossRankFaceMdt());
        }

        ALDAREX.UIMgr.Open(crossRankFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭跨服排行信息面板
    /// </summary>
    public void CloseCrossRankFace()
    {
        if (crossRankFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(crossRankFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 跨服竞技场5v5面板
    /// </summary>
    public void OpenCrossArena5V5Face()
    {
        // The 5v5 arena panels from here through the sweep panel (main, rank, embattle, entry,
        // fighting, fight record, help, sweep) each keep their own mediator field, so opening one
        // never creates or closes another.
        if (crossArena5V5FaceMdt == null)
        {
            ALDAREX.UIMgr.Register(crossArena5V5FaceMdt = new CrossArena5V5FaceMdt());
        }

        ALDAREX.UIMgr.Open(crossArena5V5FaceMdt.uiData);
    }

    /// <summary>
    /// 关闭跨服战竞技场5v5面板
    /// </summary>
    public void CloseCrossArena5V5Face()
    {
        if (crossArena5V5FaceMdt != null)
        {
            ALDAREX.UIMgr.Close(crossArena5V5FaceMdt.uiData);
        }
    }


    /// <summary>
    /// 跨服竞技场5v5排行信息面板
    /// </summary>
    public void OpenCrossArena5V5RankFace()
    {
        // Creating the rank mediator does not depend on the main 5v5 panel having been opened;
        // each field is checked on its own.
        if (crossArena5V5RankFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(crossArena5V5RankFaceMdt = new CrossArena5V5RankFaceMdt());
        }

        ALDAREX.UIMgr.Open(crossArena5V5RankFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭跨服竞技场5v5排行信息面板
    /// </summary>
    public void CloseCrossArena5V5RankFace()
    {
        if (crossArena5V5RankFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(crossArena5V5RankFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 跨服竞技场5v5出战面板
    /// </summary>
    public void OpenCrossArena5V5EmbattleFace()
    {
        if (crossArena5V5EmbattleFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(crossArena5V5EmbattleFaceMdt = new CrossArena5V5EmbattleFaceMdt());
        }

        ALDAREX.UIMgr.Open(crossArena5V5EmbattleFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭跨服战竞技场5v5出战面板
    /// </summary>
    public void CloseCrossArena5V5EmbattleFace()
    {
        if (crossArena5V5EmbattleFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(crossArena5V5EmbattleFaceMdt.uiData);
        }
    }

    /// <summary>
    ///开启跨服战竞技场5v5玩家入口信息面板
    /// </summary>
    public void OpenCrossArena5V5EntryFace()
    {
        // The entry panel gets no caller data; it is registered on first use and then opened
        // directly.
        if (crossArena5V5EntryFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(crossArena5V5EntryFaceMdt = new CrossArena5V5EntryFaceMdt());
        }
        ALDAREX.UIMgr.Open(crossArena5V5EntryFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭跨服战竞技场5v5玩家入口信息面板
    /// </summary>
    public void CloseCrossArena5V5EntryFace()
    {
        if (crossArena5V5EntryFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(crossArena5V5EntryFaceMdt.uiData);
        }
    }


    /// <summary>
    /// Has no summary, but it uses the same lazy pattern, keeping its mediator in
    /// crossArena5V5FightingFaceMdt.
    /// </summary>
    public void OpenCrossArena5V5FightingFace()
    {
        if (crossArena5V5FightingFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(crossArena5V5FightingFaceMdt=new CrossArena5V5FightingFaceMdt());
        }

        ALDAREX.UIMgr.Open(crossArena5V5FightingFaceMdt.uiData);
    }

    public void CloseCrossArena5V5FightingFace()
    {
        if (crossArena5V5FightingFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(crossArena5V5FightingFaceMdt.uiData);
        }
    }


    /// <summary>
    /// 战报
    /// </summary>
    public void OpenCrossArena5V5FightRecordFace()
    {
        // The fight record mediator is created on first open and kept afterwards, so repeated
        // opens do not register it again.
        if (crossArena5V5FightRecordFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(crossArena5V5FightRecordFaceMdt=new CrossArena5V5FightRecordFaceMdt());
        }

        ALDAREX.UIMgr.Open(crossArena5V5FightRecordFaceMdt.uiData);
    }

    public void CloseCrossArena5V5FightRecordFace()
    {
        if (crossArena5V5FightRecordFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(crossArena5V5FightRecordFaceMdt.uiData);
        }
    }


    /// <summary>
    /// 打开跨服战竞技场5v5规则界面
    /// </summary>
    public void OpenCrossArena5V5HelpFace()
    {
        // The help panel keeps the same order: register once if the field is null, then open on
        // each call.
        if (crossArena5V5HelpFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(crossArena5V5HelpFaceMdt = new CrossArena5V5HelpFaceMdt());
        }
        ALDAREX.UIMgr.Open(crossArena5V5HelpFaceMdt.uiData);

    }

    /// <summary>
    /// 关闭跨服战竞技场5v5规则界面
    /// </summary>
    public void CloseCrossArena5V5HelpFace()
    {
        if (crossArena5V5HelpFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(crossArena5V5HelpFaceMdt.uiData);
        }
    }

    /// <summary>
    /// The sweep panel pair has no summaries; both methods use crossArena5V5SweepFaceMdt.
    /// </summary>
    public void OpenCrossArena5V5SweepFace()
    {
        if (crossArena5V5SweepFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(crossArena5V5SweepFaceMdt = new CrossArena5V5SweepFaceMdt());
        }
        ALDAREX.UIMgr.Open(crossArena5V5SweepFaceMdt.uiData);
    }

    public void CloseCrossArena5V5SweepFace()
    {
        if (crossArena5V5SweepFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(crossArena5V5SweepFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 修无生法宝信息界面
    /// </summary>
    public void OpenWuShengTreasureFace()
    {
        // The treasure panel is opened without arguments, so nothing on its mediator is changed
        // before UIMgr.Open.
        if (wuShengTreasureFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(wuShengTreasureFaceMdt=new WuShengTreasureFaceMdt());
        }

        ALDAREX.UIMgr.Open(wuShengTreasureFaceMdt.uiData);
    }

    public void CloseWuShengTreasureFace()
    {
        if (wuShengTreasureFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(wuShengTreasureFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 打开抉择面板
    /// </summary>
    public void OpenActivityExchangeChoiceFace()
    {
        // The choice panel uses the same guard; a second open while it is already open still calls
        // UIMgr.Open with the same uiData.
        if (activityExchangeChoiceFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(activityExchangeChoiceFaceMdt = new ActivityExchangeChoiceFaceMdt());
        }

        ALDAREX.UIMgr.Open(activityExchangeChoiceFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭抉择面板
    /// </summary>
    public void CloseActivityExchangeChoiceFace()
    {
        if (activityExchangeChoiceFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(activityExchangeChoiceFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 打开宝箱奖励面板
    /// </summary>
    public void OpenCommonBoxRewardsFace()
    {
        // The common panels below (box rewards, float tips, preview, select type) are opened
        // without data, so any content they show must already be on their mediators.
        if (commonBoxRewardsFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(commonBoxRewardsFaceMdt = new CommonBoxRewardsFaceMdt());
        }

        ALDAREX.UIMgr.Open(commonBoxRewardsFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭宝箱奖励面板
    /// </summary>
    public void CloseCommonBoxRewardsFace()
    {
        if (commonBoxRewardsFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(commonBoxRewardsFaceMdt.uiData);
        }
    }


    /// <summary>
    /// 开启浮动面板tips
    /// </summary>
    public void OpenCommonFloatTipsFace()
    {
        // The float tips mediator is kept after its first creation, so each later open reuses it.
        if (commonFloatTipsFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(commonFloatTipsFaceMdt = new CommonFloatTipsFaceMdt());
        }

        ALDAREX.UIMgr.Open(commonFloatTipsFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭浮动面板tips
    /// </summary>
    public void CloseCommonFloatTipsFace()
    {
        if (commonFloatTipsFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(commonFloatTipsFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 打开预览界面
    /// </summary>
    public void OpenCommonPreviewFace()
    {
        if (commonPreviewFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(commonPreviewFaceMdt = new CommonPreviewFaceMdt());
        }

        ALDAREX.UIMgr.Open(commonPreviewFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭预览界面
    /// </summary>
    public void CloseCommonPreviewFace()
    {
        if (commonPreviewFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(commonPreviewFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 打开选择界面
    /// </summary>
    public void OpenCommonSelectTypeFace()
    {
        // The select-type panel follows the plain pattern with no caller data.
        if (commonSelectTypeFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(commonSelectTypeFaceMdt = new CommonSelectTypeFaceMdt());
        }

        ALDAREX.UIMgr.Open(commonSelectTypeFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭选择界面
    /// </summary>
    public void CloseCommonSelectTypeFace()
    {
        if (commonSelectTypeFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(commonSelectTypeFaceMdt.uiData);
        }
    }



    /// <summary>
    /// 打开金身主界面
    /// </summary>
    public void OpenGoldBodyMainFace()
    {
        // The gold body main panel takes no arguments, unlike the room, info, buy and confirm
        // panels below, which copy data onto their mediators first.
        if (goldBodyMainFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(goldBodyMainFaceMdt = new GoldBodyMainFaceMdt());
        }

        ALDAREX.UIMgr.Open(goldBodyMainFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭金身主界面
    /// </summary>
    public void CloseGoldBodyMainFace()
    {
        if (goldBodyMainFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(goldBodyMainFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 打开神将群像界面
    /// </summary>
    public void OpenGoldBodyRoomFace(int RoomID)
    {
        // On every call the room id overwrites the previous one. For example, Open(3) after
        // Open(1) leaves curRoomID at 3 before UIMgr.Open runs.
        if (goldBodyRoomFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(goldBodyRoomFaceMdt = new GoldBodyRoomFaceMdt());
        }

        // Set after any registration and before opening, so the id is already in place when
        // UIMgr.Open is called. RoomID is not range-checked here.
        goldBodyRoomFaceMdt.curRoomID = RoomID;
        ALDAREX.UIMgr.Open(goldBodyRoomFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭神将群像界面
    /// </summary>
    public void CloseGoldBodyRoomFace()
    {
        if (goldBodyRoomFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(goldBodyRoomFaceMdt.uiData);
        }
    }

    /// <summary>
    /// This pair drives the goldBodyHeroInfoFaceMdt field; the close method below checks that same
    /// field.
    /// </summary>
    public void OpenGoldBodyRoleInfoFace(GoldenBodyData data)
    {
        if (goldBodyHeroInfoFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(goldBodyHeroInfoFaceMdt = new GoldBodyHeroInfoFaceMdt());
        }

        // Each call replaces the mediator's data with the caller's value, and null is not checked
        // here.
        goldBodyHeroInfoFaceMdt.data = data;
        ALDAREX.UIMgr.Open(goldBodyHeroInfoFaceMdt.uiData);
    }


    public void CloseGoldBodyRoleInfoFace()
    {
        if (goldBodyHeroInfoFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(goldBodyHeroInfoFaceMdt.uiData);
        }
    }

    /// <summary>
    /// The buy panel stores its argument in the mediator's unit field rather than in a field named
    /// data.
    /// </summary>
    public void OpenGoldBodyBuyFace(GoldenBodyData data)
    {
        if (goldBodyBuyFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(goldBodyBuyFaceMdt = new GoldBodyBuyFaceMdt());
        }
        // Assigned on every open, so the panel sees the unit from the latest call even when the
        // mediator already existed.
        goldBodyBuyFaceMdt.unit = data;
        ALDAREX.UIMgr.Open(goldBodyBuyFaceMdt.uiData);
    }

    public void CloseGoldBodyBuyFace()
    {
        if (goldBodyBuyFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(goldBodyBuyFaceMdt.uiData);
        }
    }

    /// <summary>
    /// The confirm panel receives three GoldenBodyData values: data goes into unit, while equipUnit
    /// and maxUnit go into fields of the same names. All three are set before opening, and none is
    /// null-checked.
    /// </summary>
    public void OpenGoldBodySureFace(GoldenBodyData data, GoldenBodyData equipUnit, GoldenBodyData maxUnit)
    {
        if (goldBodySureFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(goldBodySureFaceMdt=new GoldBodySureFaceMdt());
        }

        goldBodySureFaceMdt.unit = data;
        goldBodySureFaceMdt.equipUnit = equipUnit;
        goldBodySureFaceMdt.maxUnit = maxUnit;
        ALDAREX.UIMgr.Open(goldBodySureFaceMdt.uiData);
    }

    public void CloseGoldBodySureFace()
    {
        if (goldBodySureFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(goldBodySureFaceMdt.uiData);
        }
    }

    /// <summary>
    /// The limited-level buying panel uses the plain lazy pattern with no data.
    /// </summary>
    public void OpenLimitLvBuyingFace()
    {
        if (limitLvBuyingFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(limitLvBuyingFaceMdt=new LimitLvBuyingFaceMdt());
        }

        ALDAREX.UIMgr.Open(limitLvBuyingFaceMdt.uiData);
    }

    public void CloseLimitLvBuyingFace()
    {
        if (limitLvBuyingFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(limitLvBuyingFaceMdt.uiData);
        }
    }


    /// <summary>
    /// 打开金身X5界面
    /// </summary>
    public void OpenGoldX5Face()
    {
        // The X5 panel and its confirm panel below have separate fields, so closing one leaves the
        // other untouched.
        if (goldX5FaceMdt==null)
        {
            ALDAREX.UIMgr.Register(goldX5FaceMdt=new GoldX5FaceMdt());
        }

        ALDAREX.UIMgr.Open(goldX5FaceMdt.uiData);
    }

    public void CloseGoldX5Face()
    {
        if (goldX5FaceMdt != null)
        {
            ALDAREX.UIMgr.Close(goldX5FaceMdt.uiData);
        }
    }


    /// <summary>
    /// 金身兑换确定界面
    /// </summary>
    public void OpenGoldX5SureFace()
    {
        // The X5 exchange confirm panel is opened with no arguments, so whatever it confirms must
        // already be on its mediator.
        if (goldX5SureFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(goldX5SureFaceMdt=new GoldX5SureFaceMdt());
        }

        ALDAREX.UIMgr.Open(goldX5SureFaceMdt.uiData);
    }

    public void CloseGoldX5SureFace()
    {
        if (goldX5SureFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(goldX5SureFaceMdt.uiData);
        }
    }



    /// <summary>
    /// 滚动广播界面
    /// </summary>
    public void OpenStopBulletinFace(string tile, string content, NGUIText.Alignment Type = NGUIText.Alignment.Center)
    {
        // Title, content and alignment reach the mediator only through SetData on each open. Type
        // defaults to NGUIText.Alignment.Center when it is omitted.
        if (stopBulletinFaceMdt== null)
        {
            ALDAREX.UIMgr.Register(stopBulletinFaceMdt=new StopBulletinFaceMdt());
        }

        // Called after any registration and before UIMgr.Open, so a reused mediator is given the
        // new text before it is opened again.
        stopBulletinFaceMdt.SetData(tile,content,Type);
        ALDAREX.UIMgr.Open(stopBulletinFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭滚动广播界面
    /// </summary>
    public void CloseStopBulletinFace()
    {
        if (stopBulletinFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(stopBulletinFaceMdt.uiData);
        }
    }


    /// <summary>
    /// 宠物冒险主界面
    /// </summary>
    public void OpenPetAdventureMainFace()
    {
        // The pet adventure main panel follows the plain pattern; the dispatch confirm, pet list
        // and log panels below each have their own field.
        if (petAdventureMainFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(petAdventureMainFaceMdt=new PetAdventureMainFaceMdt());
        }

        ALDAREX.UIMgr.Open(petAdventureMainFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭宠物冒险主界面
    /// </summary>
    public void ClosePetAdventureMainFace()
    {
        if (petAdventureMainFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(petAdventureMainFaceMdt.uiData);
        }
    }



    /// <summary>
    /// 打开宠物派遣确定界面
    /// </summary>
    public void OpenPetAdvSureFace(PetUnit pu)
    {
        // selectPu is overwritten on every open, so the confirm panel holds the pet passed by the
        // most recent call.
        if (petAdvSureFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(petAdvSureFaceMdt=new PetAdvSureFaceMdt());
        }

        petAdvSureFaceMdt.selectPu = pu;
        ALDAREX.UIMgr.Open(petAdvSureFaceMdt.uiData);
    }


    /// <summary>
    /// 关闭宠物派遣确定界面
    /// </summary>
    public void ClosePetAdvSureFace()
    {
        if (petAdvSureFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(petAdvSureFaceMdt.uiData);
        }
    }


    /// <summary>
    /// 打开宠物列表界面
    /// </summary>
    public void OpenSelectPetFace()
    {
        // Its close counterpart is named CloseSelectPet; both methods use selectPetFaceMdt.
        if (selectPetFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(selectPetFaceMdt = new SelectPetFaceMdt());
        }

        ALDAREX.UIMgr.Open(selectPetFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭宠物列表界面
    /// </summary>
    public void CloseSelectPet()
    {
        if (selectPetFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(selectPetFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 打开冒险日志界面
    /// </summary>
    public void OpenPetLogFace()
    {
        // The adventure log panel uses the same lazy creation with no data.
        if (petLogFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(petLogFaceMdt = new PetLogFaceMdt());
        }

        ALDAREX.UIMgr.Open(petLogFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭冒险日志界面
    /// </summary>
    public void ClosePetLogFace()
    {
        if (petLogFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(petLogFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 神兵飞升确认界面
    /// </summary>
    public void OpenHeroFlyUpQueRenFace(HeroUnit hero)
    {
        if (heroFlyQueRenFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(heroFlyQueRenFaceMdt=new HeroFlyQueRenFaceMdt());
        }

        // The hero is wrapped in a one-element object array, so SetData receives it at index 0.
        heroFlyQueRenFaceMdt.SetData(new  object[] { hero });
        ALDAREX.UIMgr.Open(heroFlyQueRenFaceMdt.uiData);
    }

    public void CloseHeroFlyUpQueRenFace()
    {
        if (heroFlyQueRenFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(heroFlyQueRenFaceMdt.uiData);
        }
    }

    public void OpenHeroFlyDetalInfoFace(HeroUnit hero)
    {
        if (heroFlyDetalInfoFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(heroFlyDetalInfoFaceMdt=new HeroFlyDetalInfoFaceMdt());
        }

        // Same one-element array form as the confirm panel: the hero sits at index 0 of what
        // SetData receives.
        heroFlyDetalInfoFaceMdt.SetData(new object[] { hero });
        ALDAREX.UIMgr.Open(heroFlyDetalInfoFaceMdt.uiData);
    }

    /// <summary>
    /// The close method's name ends in FaceMdt, but it only checks and closes
    /// heroFlyDetalInfoFaceMdt.
    /// </summary>
    public void CloseHeroFlyDetalInfoFaceMdt()
    {
        if (heroFlyDetalInfoFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(heroFlyDetalInfoFaceMdt.uiData);
        }
    }

    /// <summary>
    /// The plural method names pair with the godWillTreasureFaceMdt field.
    /// </summary>
    public void OpenGodWillTreasuresFace()
    {
        if (godWillTreasureFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(godWillTreasureFaceMdt=new GodWillTreasureFaceMdt());
        }

        ALDAREX.UIMgr.Open(godWillTreasureFaceMdt.uiData);
    }

    public void CloseGodWillTreasuresFace()
    {
        if (godWillTreasureFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(godWillTreasureFaceMdt.uiData);
        }
    }

    /// <summary>
    /// Opens the mediator held in godWillTaskFaceMdt, the same field that CloseGodWillTaskFace
    /// checks.
    /// </summary>
    public void OpenGodWillTeskFace()
    {
        if (godWillTaskFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(godWillTaskFaceMdt=new GodWillTaskFaceMdt());
        }

        ALDAREX.UIMgr.Open(godWillTaskFaceMdt.uiData);
    }

    public void CloseGodWillTaskFace()
    {
        if (godWillTaskFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(godWillTaskFaceMdt.uiData);
        }
    }

    /// <summary>
    /// The national main panel takes no data; the task and box panels below pass arguments to their
    /// mediators before opening.
    /// </summary>
    public void OpenNationalMainFace()
    {
        if (nationalMainFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(nationalMainFaceMdt=new NationalMainFaceMdt());
        }

        ALDAREX.UIMgr.Open(nationalMainFaceMdt.uiData);
    }

    public void CloseNationalMainFace()
    {
        if (nationalMainFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(nationalMainFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 国战任务
    /// </summary>
    public void OpenNationalTaskFace(ActitityType actType,int topTile, int downTile)
    {
        if (nationalTaskFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(nationalTaskFaceMdt = new NationalTaskFaceMdt());
        }
        // actType, topTile and downTile are forwarded in the same order to SetTaskData before the
        // panel opens.
        nationalTaskFaceMdt.SetTaskData(actType,topTile, downTile);
        ALDAREX.UIMgr.Open(nationalTaskFaceMdt.uiData);
    }

    public void CloseNationalTaskFace()
    {
        if (nationalTaskFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(nationalTaskFaceMdt.uiData);
        }
    }

    public void OpenNationalBoxFace(BoxUnitBase boxBase)
    {
        if (nationalBoxFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(nationalBoxFaceMdt=new NationalBoxFaceMdt());
        }

        // boxBase is handed to SetData on every open, after any first-time registration.
        nationalBoxFaceMdt.SetData(boxBase);
        ALDAREX.UIMgr.Open(nationalBoxFaceMdt.uiData);

    }

    public void CloseNationalBoxFace()
    {
        if (nationalBoxFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(nationalBoxFaceMdt.uiData);
        }
    }

    /// <summary>
    /// type defaults to 0 and is sent to SetData on every open, so a call without arguments passes
    /// 0 rather than the value from the previous call.
    /// </summary>
    public void OpenRedEnvelopesFace(int type = 0)
    {
        if (redEnvelopesFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(redEnvelopesFaceMdt = new RedEnvelopesFaceMdt());
        }

        redEnvelopesFaceMdt.SetData(type);
        ALDAREX.UIMgr.Open(redEnvelopesFaceMdt.uiData);
    }

    public void CloseRedEnvelopesFace()
    {
        if (redEnvelopesFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(redEnvelopesFaceMdt.uiData);
        }
    }


    /// <summary>
    /// The receive panel has no data step; it only registers on first use and opens.
    /// </summary>
    public void OpenReceiveFace()
    {
        if (receiveFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(receiveFaceMdt = new ReceiveFaceMdt());
        }

        ALDAREX.UIMgr.Open(receiveFaceMdt.uiData);
    }

    public void CloseReceiveFace()
    {
        if (receiveFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(receiveFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 跨服BOSS面板
    /// </summary>
    public void OpenCrossBossMainFace()
    {
        // The cross-server boss panels from here through the rank panel each keep a separate
        // mediator field.
        if (crossBossMainFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(crossBossMainFaceMdt=new CrossBossMainFaceMdt());
        }

        ALDAREX.UIMgr.Open(crossBossMainFaceMdt.uiData);
    }

    public void CloseCrossBossMainFace()
    {
        if (crossBossMainFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(crossBossMainFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 跨服BOSS分享机关面板 
    /// </summary>
    public void OpenCrossBattleFace()
    {
        // The method names drop the word Boss that this field keeps; the pair uses
        // crossBossBattleFaceMdt.
        if (crossBossBattleFaceMdt== null)
        {
            ALDAREX.UIMgr.Register(crossBossBattleFaceMdt = new CrossBossBattleFaceMdt());
        }

        ALDAREX.UIMgr.Open(crossBossBattleFaceMdt.uiData);
    }

    public void CloseCrossBattleFace()
    {
        if (crossBossBattleFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(crossBossBattleFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 跨服boss奋勇
    /// </summary>
    public void OpenCrossInspireFace()
    {
        // The inspire pair works on crossBossInspireFaceMdt.
        if (crossBossInspireFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(crossBossInspireFaceMdt = new CrossBossInspireFaceMdt());
        }

        ALDAREX.UIMgr.Open(crossBossInspireFaceMdt.uiData);
    }

    public void CloseCrossInspireFace()
    {
        if (crossBossInspireFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(crossBossInspireFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 跨服boss战报
    /// </summary>
    public void OpenCrossWarPaperFace()
    {
        // The war report pair works on crossBossWarPaperFaceMdt.
        if (crossBossWarPaperFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(crossBossWarPaperFaceMdt = new CrossBossWarPaperFaceMdt());
        }

        ALDAREX.UIMgr.Open(crossBossWarPaperFaceMdt.uiData);
    }

    public void CloseCrossWarPaperFace()
    {
        if (crossBossWarPaperFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(crossBossWarPaperFaceMdt.uiData);
        }
    }


    /// <summary>
    /// 跨服boss战斗结果
    /// </summary>
    public void OpenCrossBattleResultsFace()
    {
        // The battle results mediator is created lazily like the others, and no result data is
        // passed in here.
        if (crossBossBattleResultsFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(crossBossBattleResultsFaceMdt = new CrossBossBattleResultsFaceMdt());
        }

        ALDAREX.UIMgr.Open(crossBossBattleResultsFaceMdt.uiData);
    }

    public void CloseCrossBattleResultsFace()
    {
        if (crossBossBattleResultsFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(crossBossBattleResultsFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 跨服boss直播界面
    /// </summary>
    public void OpenCrossLiveFace()
    {
        // The live panel pair uses crossBossLiveFaceMdt.
        if (crossBossLiveFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(crossBossLiveFaceMdt = new CrossBossLiveFaceMdt());
        }

        ALDAREX.UIMgr.Open(crossBossLiveFaceMdt.uiData);
    }

    public void CloseCrossLiveFace()
    {
        if (crossBossLiveFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(crossBossLiveFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 跨服boss预备界面
    /// </summary>
    public void OpenCrossReadyFace()
    {
        // The ready panel pair uses crossBossReadyFaceMdt.
        if (crossBossReadyFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(crossBossReadyFaceMdt = new CrossBossReadyFaceMdt());
        }

        ALDAREX.UIMgr.Open(crossBossReadyFaceMdt.uiData);
    }

    public void CloseCrossReadyFace()
    {
        if (crossBossReadyFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(crossBossReadyFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 跨服boss排行
    /// </summary>
    public void OpenCrossBossRankFace()
    {
        if (crossBossRankFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(crossBossRankFaceMdt = new CrossBossRankFaceMdt());
        }

        ALDAREX.UIMgr.Open(crossBossRankFaceMdt.uiData);
    }

    public void CloseCrossBossRankFace()
    {
        if (crossBossRankFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(crossBossRankFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 打开再次确认提示框
    /// </summary>
    public void OpenSureAgainFace(string tile, string content, string sureBtnDes, string dontBtnDes, System.Action[] backCalls = null, bool isLeftSureBtn = false)
    {
        if (sureAgainFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(sureAgainFaceMdt = new SureAgainFaceMdt());
        }

        // ReSetData takes isLeftSureBtn before backCalls, which is the reverse of this method's
        // parameter order. For example, OpenSureAgainFace(t, c, ok, no) passes isLeftSureBtn false
        // and backCalls null.
        sureAgainFaceMdt.ReSetData( tile, content, sureBtnDes, dontBtnDes, isLeftSureBtn, backCalls);
        ALDAREX.UIMgr.Open(sureAgainFaceMdt.uiData);
    }

    public void CloseSureAgainFace()
    {
        if (sureAgainFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(sureAgainFaceMdt.uiData);
        }
    }

    /// <summary>
    /// The recharge and consumption rank panels have separate fields, so each registers its own
    /// mediator on first open.
    /// </summary>
    public void OpenRechargeRankFace()
    {
        if (rechargeRankFaceMdt==null)
        {
            ALDAREX.UIMgr.Register(rechargeRankFaceMdt=new RechargeRankFaceMdt());
        }

        ALDAREX.UIMgr.Open(rechargeRankFaceMdt.uiData);
    }

    public void CloseRechargeRankFace()
    {
        if (rechargeRankFaceMdt!=null)
        {
            ALDAREX.UIMgr.Close(rechargeRankFaceMdt.uiData);
        }
    }
    public void OpenConsumptionRankFace()
    {
        if (consumptionRankFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(consumptionRankFaceMdt = new ConsumptionRankFaceMdt());
        }

        ALDAREX.UIMgr.Open(consumptionRankFaceMdt.uiData);
    }

    public void CloseConsumptionRankFace()
    {
        if (consumptionRankFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(consumptionRankFaceMdt.uiData);
        }
    }


    /// <summary>
    /// 开启全服抢购活动界面
    /// </summary>
    public void OpenGrabInServerBackFace()
    {
        // The field name has no Face suffix; both methods of this pair use grabInServerBackMdt.
        if (grabInServerBackMdt == null)
        {
            ALDAREX.UIMgr.Register(grabInServerBackMdt = new GrabInServerBackMdt());
        }

        ALDAREX.UIMgr.Open(grabInServerBackMdt.uiData);
    }
    /// <summary>
    /// 关闭全服抢购活动界面
    /// </summary>
    public void CloseGrabInServerBackFace()
    {
        if (grabInServerBackMdt != null)
        {
            ALDAREX.UIMgr.Close(grabInServerBackMdt.uiData);
        }
    }

    /// <summary>
    /// 打开图鉴界面
    /// </summary>
    public void OpenHandBook(HandBookToggle type = HandBookToggle.Push)
    {
        // Writes the selected toggle to the shared handBookData before the mediator is created or
        // opened, so that state is updated even on the first call. type defaults to
        // HandBookToggle.Push.
        ALDAREX.GameDataMgr.handBookData.curSeleteToggle = type;
        if (handBookFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(handBookFaceMdt = new HandBookFaceMdt());
        }
        // The same toggle is also passed to the mediator as a one-element object array at index 0.
        handBookFaceMdt.SetData(new object[] { type });
        ALDAREX.UIMgr.Open(handBookFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭图鉴界面
    /// </summary>
    public void CloseHandBook()
    {
        if (handBookFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(handBookFaceMdt.uiData);
        }
    }



    /// <summary>
    /// 打开鸿钧锻造主界面
    /// </summary>
    public void OpenHallowsForgingFace()
    {
        // The four forging-related panels below (forging, jade info, master, success) each keep
        // their own mediator field and follow the same lazy pattern.
        if (hallowsForgingFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(hallowsForgingFaceMdt = new HallowsForgingFaceMdt());
        }

        ALDAREX.UIMgr.Open(hallowsForgingFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭鸿钧锻造主界面
    /// </summary>
    public void CloseHallowsForgingFace()
    {
        if (hallowsForgingFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(hallowsForgingFaceMdt.uiData);
        }
    }


    /// <summary>
    /// 打开碎片石锻造主界面
    /// </summary>
    public void OpenSoulJadeInfoFace()
    {
        // The jade info panel is opened without data, so it shows whatever its mediator already
        // holds.
        if (soulJadeInfoFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(soulJadeInfoFaceMdt = new SoulJadeInfoFaceMdt());
        }

        ALDAREX.UIMgr.Open(soulJadeInfoFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭碎片石锻造主界面
    /// </summary>
    public void CloseSoulJadeInfoFace()
    {
        if (soulJadeInfoFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(soulJadeInfoFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 打开鸿钧大师界面
    /// </summary>
    public void OpenHallowsForgingMasterFace()
    {
        // The master panel is registered independently of the main forging panel, so it can be
        // opened first.
        if (hallowsForgingMasterFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(hallowsForgingMasterFaceMdt = new HallowsForgingMasterFaceMdt());
        }

        ALDAREX.UIMgr.Open(hallowsForgingMasterFaceMdt.uiData);
    }

    /// <summary>
    /// 关闭鸿钧大师界面
    /// </summary>
    public void CloseHallowsForgingMasterFace()
    {
        if (hallowsForgingMasterFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(hallowsForgingMasterFaceMdt.uiData);
        }
    }

    /// <summary>
    /// 打开鸿钧锻造成功界面
    /// </summary>
    public void OpenForgingHallowsSuccessFace()
    {
        // The success panel takes no result data here.
        if (forgingHallowsSuccessFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(forgingHallowsSuccessFaceMdt = new ForgingHallowsSuccessFaceMdt());
        }

        ALDAREX.UIMgr.Open(forgingHallowsSuccessFaceMdt.uiData);
    }


    /// <summary>
    /// 关闭鸿钧锻造成功界面
    /// </summary>
    public void CloseForgingHallowsSuccessFace()
    {
        // As with every close here, the field stays non-null after closing, so reopening the
        // success panel reuses the same registered mediator.
        if (forgingHallowsSuccessFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(forgingHallowsSuccessFaceMdt.uiData);
        }
    }

}
