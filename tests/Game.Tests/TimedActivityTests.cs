/*
 * Plays the second row's activities in order within one game whose player is already named. It
 * checks each screen's labels before and after its main action. The single test logs in through
 * WithNamedPlayer, which first edits the login reply's guide progress, and then calls one static
 * step per activity. Each step opens its screen from the row, closes any rewards screen with
 * Rewarded and closes its own screen, so the next step finds the main screen. Buys, Floats and
 * RowsShown are the shared waits for buys, float texts and list rows. The steps share the server's
 * state, so their order matters.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static GameRun;

// The timed activities of the main screen's second button row, from the login's activity push
// to each screen's main action, against the shipped replies. A process names its role once, so
// the screens share one login: each check opens its screen from the main screen and closes it.
[Collection("Game")]
public class TimedActivityTests : IDisposable
{
    const string Row = "MainFace(Clone)/Obj_right_top2_go/";
    /// <summary>
    /// The list of activity rows that several activities show inside the same HuoDongFace screen;
    /// Task is the path to its first row.
    /// </summary>
    const string Warp = "HuoDongFace(Clone)/Others_go/InfoObj/Info_pn/Info_warp";
    const string Task = Warp + "/HolidayActivityTaskItem/";

    /// <summary>
    /// xUnit calls Dispose after the test, so a rewards screen left by a failed step is closed.
    /// </summary>
    public void Dispose()
    {
        ALDAREX.FaceCenter.CloseRewardsFace();
    }

    static bool Floats(string text)
    {
        // Looks only at the float texts present under the UI root in this frame, and matches the
        // whole text.
        return ZMG.GlobalGOMgr.uiparent.Cast<Transform>().Any(t => t.name == "FloatText" && t.GetComponent<UILabel>().text == text);
    }

    static void Rewarded()
    {
        // Waits for the rewards screen the last action opened, then closes it so that a later
        // step's wait does not find it.
        Assert.True(FramesUntil(() => Find("RewardsBaoXiangFace(Clone)") != null));
        ALDAREX.FaceCenter.CloseRewardsFace();
    }

    /// <summary>
    /// Waits for the rows of a screen's list. A path through the screen's placeholder grows what
    /// it names, so no row is looked up before the screen has made its rows.
    /// </summary>
    static void RowsShown(string list)
    {
        // Find(list) must name an existing object, since its transform is read on every frame.
        Assert.True(FramesUntil(() => Find(list).transform.childCount > 0));
    }

    /// <summary>
    /// Buys one of the good that the open buy screen offers: an activity's good is of the hidden
    /// shop's type, bought without a shop's group, and the reply's text shows.
    /// </summary>
    static void Buys(string good)
    {
        Assert.True(FramesUntil(() => Label("ShopBuyFace(Clone)/BG/name_txt") == good));
        // A Bought float left from an earlier buy would satisfy the last wait before this buy's
        // reply came. Waiting for it to go makes that wait see this buy's own float.
        Assert.True(FramesUntil(() => !Floats("Bought")));
        Click("ShopBuyFace(Clone)/BG/Button_Buy_go");
        Assert.True(FramesUntil(() => Floats("Bought")));
    }

    /// <summary>Logs in as a player whose role is already named (the guide's naming group done).</summary>
    static void WithNamedPlayer(Action play)
    {
        // The callback edits the login reply before the game starts, adding 999997 to
        // guideProgress.
        WithLoginScreen(() =>
        {
            LogIn();
            // An earlier game of this process leaves its screens under the UI root: this game's main
            // screen is the one the screen manager holds open.
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.MainFace) && Find(Row + "Button_KingInvestment_go") != null));
            play();
        }, replies =>
        {
            string login = System.IO.Path.Combine(replies, "10001.json");
            System.IO.File.WriteAllText(login, System.IO.File.ReadAllText(login).Replace("\"guideProgress\":[999999]", "\"guideProgress\":[999999,999997]"));
        });
    }

    [Fact]
    public void EachTimedActivityOpensFromItsButtonAndItsMainActionShowsTheReply()
    {
        // The steps run in this order within one login, each leaving the main screen as it found
        // it. A step fails on its own assert, with the state that the earlier steps left.
        WithNamedPlayer(() =>
        {
            TheActivityPushShowsTheButtonsAndTheAdventureIsNotOpenYet();
            TheKingFundClaimsTheDaysRebate();
            TheDeluxeSignInClaimsAReachedStepAndKeepsTheClaimedOneClaimed();
            TheDoubleTopUpClaimCountsDownItsTimes();
            TheSmallTopUpClaimsTodaysGift();
            TheWealthGodDrawAddsTheGoldAndTheNextDrawNeedsAHigherVip();
            TheTimedOfferShowsABoughtGiftThatCannotBeBoughtAgain();
            ThePointDrawUsesTheFreeDrawAndAddsAPoint();
            TheHolidayWelfareClaimsTheNextDay();
            TheLuckyDrawStartsAndFlipsACard();
            TheEggSmashSmashesTheFreeEggAndOpensTheChestItReaches();
            ThePowerRaceRanksThePlayerMarksTheRankRewardHeHoldsAndShowsItsHero();
            TheSpendingRankCountsDownAndTradesSecretKeysUntilTooFewAreLeft();
            TheTimedChestDrawsAndOpensAReachedChestOnce();
            TheTreasureWheelSpinsFreeAndRefreshesASlot();
            TheMoneyTreeShakesFreeThenCostsACharm();
            TheSecretTreasureDigsFreeAndOffersMapsForTenDigs();
            TheCarnivalClaimsADoneTaskAndShowsAClaimedOne();
            // The whole session's log must hold no exception, including any thrown during steps
            // whose asserts passed.
            Assert.False(Log.ToString().Contains("Exception"), Log.ToString());
        });
    }

    static void TheActivityPushShowsTheButtonsAndTheAdventureIsNotOpenYet()
    {
        // The timed offer's button is the sign that the activity push has arrived. The other
        // buttons are then checked without waiting, each assert naming its button.
        Assert.True(FramesUntil(() => Find(Row + "Button_LimitTimePre_go") != null));
        foreach (string b in new[] { "damaoxian", "baicaishen", "xianShiBaoXiang", "zhanLiBiPin", "jiaNianHua", "xiaofeipaihang", "luckyDraw", "openEgg",
            "KingInvestment", "RaidersTurntable", "DoubleRechange", "DeluxeSign", "SmallRechange", "HolidayActivity", "MoneyTree", "IntegralDraw", "SecretTreasure" })
            Assert.True(Find(Row + "Button_" + b + "_go") != null, b);
        Click(Row + "Button_damaoxian_go");
        // Checked at once, because the adventure's button answers with a float text of its own and
        // opens no screen.
        Assert.True(Floats("Coming soon"));
    }

    static void TheKingFundClaimsTheDaysRebate()
    {
        Click(Row + "Button_KingInvestment_go");
        string item = "kingInvestmentFace(Clone)/Panel_Rebate_pn/Grid_Rebate_grd/RebateItem";
        Assert.True(FramesUntil(() => Label("kingInvestmentFace(Clone)/LastRebateNum_txt") == "29 days of rebates left"));
        // The glow marks the rebate as claimable. After the claim the glow goes and the State mark
        // shows.
        Assert.NotNull(Find(item + "/LiuguangSprite"));
        Click(item);
        Assert.True(FramesUntil(() => Find(item + "/LiuguangSprite") == null && Find(item + "/State") != null));
        Rewarded();
        ALDAREX.FaceCenter.CloseKingInvestmentFace();
    }

    static void TheDeluxeSignInClaimsAReachedStepAndKeepsTheClaimedOneClaimed()
    {
        Click(Row + "Button_DeluxeSign_go");
        RowsShown(Warp);
        Assert.True(FramesUntil(() => Label(Task + "Function_sp/Function_txt") == "Claim"));
        // The step's progress, 400 against 300, is read at once, since it is filled together with
        // the Claim label above.
        Assert.Equal("[5AFF00]400/300[-]", Label(Task + "progress_txt"));
        // Some row in the same list must already show its haveFunction_sp: the step that stays
        // claimed.
        Assert.Contains(Find(Task).transform.parent.Cast<Transform>(), t => t.Find("haveFunction_sp").gameObject.activeSelf);
        Click(Task + "Function_sp");
        Rewarded();
        ALDAREX.FaceCenter.CloseHuoDong();
    }

    static void TheDoubleTopUpClaimCountsDownItsTimes()
    {
        Click(Row + "Button_DoubleRechange_go");
        RowsShown(Warp);
        // Both rows have two times left; the reply puts the claimable one first.
        Assert.True(FramesUntil(() => Label(Task + "name_txt") == "[5AFF00]2 times left[-]" && Label(Task + "Function_sp/Function_txt") == "Claim"));
        Click(Task + "Function_sp");
        Assert.True(FramesUntil(() => Label(Task + "name_txt") == "[5AFF00]1 times left[-]"));
        // After the claim the row counts down to one, and its button turns to Top up.
        Assert.Equal("Top up", Label(Task + "Function_sp/Function_txt"));
        Rewarded();
        ALDAREX.FaceCenter.CloseHuoDong();
    }

    static void TheSmallTopUpClaimsTodaysGift()
    {
        Click(Row + "Button_SmallRechange_go");
        Assert.True(FramesUntil(() => Label("HuoDongFace(Clone)/xiaoECHongZhi_go/chongZhiXinXi_txt") == "Gift ready to claim"));
        Assert.Equal("6", Label("HuoDongFace(Clone)/xiaoECHongZhi_go/AgainRechange_go/chongZhiYuanBao_txt"));
        Click("HuoDongFace(Clone)/xiaoECHongZhi_go/XECZ_Btn_lingQu_sp");
        Rewarded();
        ALDAREX.FaceCenter.CloseHuoDong();
    }

    static void TheWealthGodDrawAddsTheGoldAndTheNextDrawNeedsAHigherVip()
    {
        Click(Row + "Button_baicaishen_go");
        string face = "CaiShenFace(Clone)/caishen_go/";
        Assert.True(FramesUntil(() => Label(face + "countLable_txt") == "Draws left: 1"));
        Assert.Equal("40", Label(face + "counthuodeLable/counthuode_txt"));
        Click("CaiShenFace(Clone)/GetBtn_sp");
        // The draw adds 100 (from 40 to 140), and the screen then names the VIP level the next
        // draw needs.
        Assert.True(FramesUntil(() => Label(face + "counthuodeLable/counthuode_txt") == "140"));
        Assert.Equal("VIP 5", Label(face + "vipLable_txt"));
        Click("CaiShenFace(Clone)/GetBtn_sp");
        // The refusal is checked at once after the second touch, with no frame between.
        Assert.True(Floats("Your VIP level is too low for this draw"));
        Rewarded();
        ALDAREX.FaceCenter.CloseCaiShenFace();
    }

    static void TheTimedOfferShowsABoughtGiftThatCannotBeBoughtAgain()
    {
        Click(Row + "Button_LimitTimePre_go");
        Assert.True(FramesUntil(() => Label("LimitTimePreFace(Clone)/buy_sp/Label_Buy_txt") == "Bought"));
        Assert.Equal("Now 6", Label("LimitTimePreFace(Clone)/curprice_txt"));
        // A bought gift's button has its collider off, so it takes no touch.
        Assert.False(Find("LimitTimePreFace(Clone)/buy_sp").GetComponent<BoxCollider>().enabled);
        ALDAREX.FaceCenter.CloseLimitTimePreOnClickFace();
    }

    static void ThePointDrawUsesTheFreeDrawAndAddsAPoint()
    {
        Click(Row + "Button_IntegralDraw_go");
        string face = "IntegralCircleDrawFace(Clone)/";
        Assert.True(FramesUntil(() => Label(face + "RightIntegralPanel/TotalIntegral/totalCount_txt") == "12"));
        Assert.Equal("Free draw ready", Label(face + "CenterPanel/freeTime_txt"));
        Click(face + "CenterPanel/onceBtn_go");
        Assert.True(FramesUntil(() => Label(face + "RightIntegralPanel/TotalIntegral/totalCount_txt") == "13"));
        // After the one free draw the total is 13 and the free draw is gone.
        Assert.Equal("No free draw left", Label(face + "CenterPanel/freeTime_txt"));
        Rewarded();
        // The screen refuses to close while its draw spins.
        Assert.True(FramesUntil(() => { ALDAREX.FaceCenter.CloseIntegralCircleDrawFace(); return !ALDAREX.UIMgr.isOpenFace(PanelID.IntegralCircleDrawFace); }));
    }

    static void TheHolidayWelfareClaimsTheNextDay()
    {
        Click(Row + "Button_HolidayActivity_go");
        string toggles = "HolidayActivityFace(Clone)/ToggleObj/Toggle_pn/Toggle_warp";
        string task = "HolidayActivityFace(Clone)/InfoObj/Info_pn/Info_warp/HolidayActivityTaskItem/";
        // Both lists are awaited before the first toggle is clicked, so the click lands on a row
        // that has been made.
        RowsShown(toggles);
        RowsShown("HolidayActivityFace(Clone)/InfoObj/Info_pn/Info_warp");
        Click(toggles + "/HolidayActivityToggleItem");
        Assert.True(FramesUntil(() => Label(task + "progress_txt") == "[5AFF00]1/2[-]"));
        Assert.Equal("Holiday drop: Copper", Label("HolidayActivityFace(Clone)/InfoObj/HitProp_txt"));
        Click(task + "Function_sp");
        // The claim moves the row's progress from 1/2 to 2/3.
        Assert.True(FramesUntil(() => Label(task + "progress_txt") == "[5AFF00]2/3[-]"));
        Rewarded();
        ALDAREX.FaceCenter.CloseHolidayActivityFace();
    }

    static void TheLuckyDrawStartsAndFlipsACard()
    {
        Click(Row + "Button_luckyDraw_go");
        string info = "LuckyDrawFace(Clone)/Obj_RightInfo/";
        Assert.True(FramesUntil(() => Label(info + "LuckyValue_txt") == "Luck: [00ff00]30/100[-]"));
        Click(info + "StartSeek_btn");
        Assert.True(FramesUntil(() => Label(info + "StartSeek_btn/StartSeek_txt") == "Again"));
        RowsShown("LuckyDrawFace(Clone)/Obj_LuckyCard_go");
        // Touches the first card on every frame, letting an extra frame pass after each touch,
        // until the draws left read 3.
        Assert.True(FramesUntil(() =>
        {
            UICamera.Click(Find("LuckyDrawFace(Clone)/Obj_LuckyCard_go/LuckyCardItem/BG_sp"));
            PlayerLoop.Frame();
            return Label(info + "RemainingNumber_txt") == "3";
        }));
        // Flipping a card adds 10 luck, from 30 to 40.
        Assert.Equal("Luck: [00ff00]40/100[-]", Label(info + "LuckyValue_txt"));
        // The stones' good is of the lucky draw's own type, bought through the draw's request.
        Click("LuckyDrawFace(Clone)/Obj_LeftInfo/AddProp_btn");
        Assert.True(FramesUntil(() => Label("ShopBuyFace(Clone)/BG/name_txt") == "Lucky stone"));
        // The buy is not awaited here and has no Bought wait; the screen is closed straight after
        // the touch.
        Click("ShopBuyFace(Clone)/BG/Button_Buy_go");
        ALDAREX.FaceCenter.CloseLuckyDrawFace();
    }

    static void TheEggSmashSmashesTheFreeEggAndOpensTheChestItReaches()
    {
        Click(Row + "Button_openEgg_go");
        string face = "OpenEggMainFace(Clone)/";
        string chest = face + "Obj_rewardsBox/Obj_box_list/Obj_box_list0/Obj_boxItem_go";
        Assert.True(FramesUntil(() => Label(face + "Grid_egg_grd/Obj_eggItem_go/Label_freeTimes") == "Free x1"));
        // The first chest's sprite is dabaoxiang001 before the smash and dabaoxiang001kai once the
        // chest is opened.
        Assert.Equal("dabaoxiang001", Find(chest + "/obj_offset/Sprite_rewardBox").GetComponent<UISprite>().spriteName);
        Click(face + "Grid_egg_grd/Obj_eggItem_go");
        Rewarded();
        // Six hammers spent reach the first chest (five): it glows until it is opened.
        Assert.True(FramesUntil(() => Find(chest + "/ui_effect_lock") != null));
        Click(chest);
        Rewarded();
        // Waits for the chest's sprite object to exist again after the claim, before reading its
        // name.
        Assert.True(FramesUntil(() => Find(chest + "/obj_offset/Sprite_rewardBox") != null));
        Assert.Equal("dabaoxiang001kai", Find(chest + "/obj_offset/Sprite_rewardBox").GetComponent<UISprite>().spriteName);
        // The chest gave two hammers, one short of an egg: a touch on it offers hammers.
        Assert.Equal("2", Label(face + "Obj_hammerNum/Label_hammerNum_txt"));
        // Half a second of game time passes before the second egg is touched.
        PlayerLoop.Run(0.5f);
        // The second egg is reached by its index under the egg grid; the first egg was the free
        // one.
        UICamera.Click(Find(face + "Grid_egg_grd").transform.GetChild(1).gameObject);
        Buys("Hammer");
        ALDAREX.FaceCenter.CloseEggMainUIFace();
    }

    static void ThePowerRaceRanksThePlayerMarksTheRankRewardHeHoldsAndShowsItsHero()
    {
        Click(Row + "Button_zhanLiBiPin_go");
        string face = "ZhanLiBiPinFace(Clone)/";
        Assert.True(FramesUntil(() => Label(face + "geRenXinXi_go/paiMing_txt") == "3"));
        Assert.Equal("Stone", Label(face + "huoDongPaiMing_go/Obj_HDPM_go/Panel_HDPM_pn/Grid_HDPM_go/HuoDongPaiMingItem/name_txt"));
        Click(face + "yeQian/huoDongJiangLi_sp");
        Transform rows = Find(face + "huoDongJiangLi_go/Obj_HDJL_go/Panel_HDJL_pn/Grid_HDJL_go").transform;
        Func<Transform, bool> held = r => r.gameObject.activeSelf && r.Find("keLing_txt").gameObject.activeSelf;
        // The reward rows fill after the tab is clicked. A row counts as held when it is active
        // and its keLing_txt shows.
        Assert.True(FramesUntil(() => rows.Cast<Transform>().Any(held)));
        // Exactly one row may be held, and its rank sprite must be no3icon, matching the rank 3
        // read above.
        Assert.Equal("no3icon", Assert.Single(rows.Cast<Transform>(), r => held(r)).Find("Rank_sp").GetComponent<UISprite>().spriteName);
        Click(face + "yeQian/guanYuJieShao_sp");
        // Read at once after the tab's click.
        Assert.Equal("Warlord", Label(face + "guanYuJieShao_go/NameBG/HeroName_txt"));
        ALDAREX.FaceCenter.CloseZhanLiBiPinFace();
    }

    static void TheSpendingRankCountsDownAndTradesSecretKeysUntilTooFewAreLeft()
    {
        Click(Row + "Button_xiaofeipaihang_go");
        string expense = "HuoDongFace(Clone)/expense_go/";
        string task = expense + "EncryptedExchange_go/Obj_EncryptedExchange_go/Panel_EncryptedExchange_pn/Grid_EncryptedExchange_go/HolidayActivityTaskItem/";
        Assert.True(FramesUntil(() => Label(expense + "WeekTop_go/Down/myrankLable/week_myrank_txt") == "2"));
        // The spending rank's countdown begins with 2314 days, not the 2239 days of the other
        // activities.
        Assert.True(FramesUntil(() => Label(expense + "TimeLable/Time_txt").StartsWith("2314 days")));
        Click(expense + "Btn_EncryptedExchange_sp");
        Assert.True(FramesUntil(() => Label(expense + "EncryptedExchange_go/Down/EncryptedExchangeNum_txt") == "6"));
        Assert.Equal("Exchange", Label(task + "Function_sp/Function_txt"));
        Click(task + "Function_sp");
        // The trade's result is read from the player's item data rather than from a label: one of
        // item 1130007 after the first trade.
        Assert.True(FramesUntil(() => ALDAREX.GameDataMgr.propData.GetPropUnitCount(1130007) == 1));
        Click(task + "Function_sp");
        // The second trade is refused at once with a float text, since the keys are now too few.
        Assert.True(Floats("Not enough secret keys"));
        Rewarded();
        ALDAREX.FaceCenter.CloseHuoDong();
    }

    static void TheTimedChestDrawsAndOpensAReachedChestOnce()
    {
        Click(Row + "Button_xianShiBaoXiang_go");
        string face = "XianShiBaoXiangFace(Clone)/";
        Assert.True(FramesUntil(() => Label(face + "jiFeng_txt") == "120"));
        Assert.Equal("Your free chest is ready", Label(face + "context_txt"));
        // The chest opens once the countdown has run a second.
        Assert.True(FramesUntil(() => Label(face + "shiJian_txt") != ""));
        Click(face + "JueSeMoXing_pn/Btn_kaiXiangYiCi_sp");
        Assert.True(FramesUntil(() => Label("XianShiBaoXiangCardFace(Clone)/Obj_Card_go/Obj_CardDown_go/CardAgainOneCost_txt") == "20"));
        // The draw's screen refuses to close while its cards turn, then returns to the chests.
        Assert.True(FramesUntil(() => { ALDAREX.FaceCenter.CloseXianShiBaoXiangCardFace(); return Find(face + "baoXiang/baoXiang_2_sp") != null; }));
        Click(face + "baoXiang/baoXiang_2_sp");
        Assert.True(FramesUntil(() => Label("XianShiBaoXiangBoxRewards(Clone)/Button_ok_sp/Label_btn_txt") == "Claim"));
        Click("XianShiBaoXiangBoxRewards(Clone)/Button_ok_sp");
        Rewarded();
        // After the claim the box's sprite is baoxiang_dakai. Touching the box again shows Claimed
        // with the button disabled.
        Assert.Equal("baoxiang_dakai", Find(face + "baoXiang/baoXiang_2_sp").GetComponent<UISprite>().spriteName);
        Click(face + "baoXiang/baoXiang_2_sp");
        Assert.True(FramesUntil(() => Label("XianShiBaoXiangBoxRewards(Clone)/Button_ok_sp/Label_btn_txt") == "Claimed"));
        Assert.False(Find("XianShiBaoXiangBoxRewards(Clone)/Button_ok_sp").GetComponent<UIButton>().isEnabled);
        ALDAREX.FaceCenter.CloseXianShiBaoXiangBoxRewardFace();
        ALDAREX.FaceCenter.CloseXianShiBaoXiangFace();
    }

    static void TheTreasureWheelSpinsFreeAndRefreshesASlot()
    {
        Click(Row + "Button_RaidersTurntable_go");
        string face = "RaidersTurntableFace(Clone)/";
        Assert.True(FramesUntil(() => Label(face + "Obj_Turntable/LuckyValue/LuckyValue_txt") == "30/100"));
        Assert.Equal("Free refreshes: 1", Label(face + "Obj_Turntable/Sprite_waiquan/OneRefresh_btn/OneRefresh_txt"));
        Click(face + "TurnTen/buy02_sp");
        // The ten-spin buy offers wheel tokens, and Buys waits for their Bought float before the
        // refresh is touched.
        Buys("Wheel token");
        Click(face + "Obj_Turntable/Sprite_waiquan/OneRefresh_btn");
        // The free refresh is used, so the button drops its free count and reads Refresh.
        Assert.True(FramesUntil(() => Label(face + "Obj_Turntable/Sprite_waiquan/OneRefresh_btn/OneRefresh_txt") == "Refresh"));
        Click(face + "TurnOne/TurnOne_sp");
        // The spin's result shows in the notice panel, not on the rewards screen.
        Assert.True(FramesUntil(() => Label(face + "ObjNotice/Notice_pn/Notice_txt") == "Won 2000 Copper and 20 gold"));
        ALDAREX.FaceCenter.CloseRaidersTurntableFace();
    }

    static void TheMoneyTreeShakesFreeThenCostsACharm()
    {
        Click(Row + "Button_MoneyTree_go");
        string face = "MoneytreeFace(Clone)/";
        Assert.True(FramesUntil(() => Label(face + "RewardBoxObj/totalGetPropNum_txt") == "250"));
        // Before the free shake there is no cost sprite. After the shake, CostOne_sp shows
        // [00ff00]3[-]/1.
        Assert.Null(Find(face + "CostOne_sp"));
        Click(face + "ActionOne_go");
        // The free shake adds 10 to the total, from 250 to 260.
        Assert.True(FramesUntil(() => Label(face + "RewardBoxObj/totalGetPropNum_txt") == "260"));
        Assert.Equal("[00ff00]3[-]/1", Label(face + "CostOne_sp/CostOne_txt"));
        Assert.Equal("Shook out 3000 copper", Label(face + "MoneytreeInfo_pn/MoneytreeInfo_txt"));
        Rewarded();
        Click(face + "CostOne_sp/BuyOne_go");
        Buys("Tree charm");
        // The tree refuses to close while it shakes.
        Assert.True(FramesUntil(() => { ALDAREX.FaceCenter.CloseMoneytreeFace(); return !ALDAREX.UIMgr.isOpenFace(PanelID.MoneytreeFace); }));
    }

    static void TheSecretTreasureDigsFreeAndOffersMapsForTenDigs()
    {
        Click(Row + "Button_SecretTreasure_go");
        string face = "SecretTreasureFace(Clone)/";
        Assert.True(FramesUntil(() => Label(face + "Left_go/LeftGo/MyCore_txt") == "340"));
        Assert.Equal("Free dig ready", Label(face + "OneClickGo/OneFree_txt"));
        Click(face + "OneClickGo/OneClick_sp");
        Rewarded();
        // The dig buttons take no second touch within 0.3 s.
        PlayerLoop.Run(0.5f);
        // After the free dig, the ten dig finds no maps and opens the buy.
        Click(face + "TenClickGo/TenClick_sp");
        Buys("Treasure map");
        ALDAREX.FaceCenter.CloseSecretTreasureFace();
    }

    static void TheCarnivalClaimsADoneTaskAndShowsAClaimedOne()
    {
        Click(Row + "Button_jiaNianHua_go");
        string face = "DynamicActivitiesFace(Clone)/";
        // The grid's Transform is taken once and its children are read on each call, so rows
        // filled later are still seen. task returns the active row whose yaoQiu_txt has the given
        // text, or null.
        Transform rows = Find(face + "Obj_equip_go/Panel_equip_pn/Grid_equip_go").transform;
        Func<string, Transform> task = text => rows.Cast<Transform>().FirstOrDefault(r => r.gameObject.activeSelf && r.Find("yaoQiu_txt").GetComponent<UILabel>().text == text);
        Transform days = Find(face + "SvBtn_pn/GridBtn_go").transform;
        // The day buttons are found by their label, not by their position.
        Func<Transform> dayOne = () => days.Cast<Transform>().FirstOrDefault(d => d.Find("lable").GetComponent<UILabel>().text == "Day 1");
        Assert.True(FramesUntil(() => dayOne() != null));
        // dayOne is looked up again for the click, after the wait above proved that it exists.
        UICamera.Click(dayOne().gameObject);
        Assert.True(FramesUntil(() => task("Reach level 30") != null));
        Assert.Equal("30/30", task("Reach level 30").Find("wanChengDu_txt").GetComponent<UILabel>().text);
        UICamera.Click(task("Reach level 30").Find("btn_lingQu_sp").gameObject);
        Rewarded();
        // btn_2_sp switches the list. The arena task's row is awaited, and then its
        // btn_yiLingQu_sp must be active.
        Click(face + "xiaoYeQian_go/btn_2_sp");
        Assert.True(FramesUntil(() => task("Win 3 arena fights") != null));
        Assert.True(task("Win 3 arena fights").Find("btn_yiLingQu_sp").gameObject.activeSelf);
        ALDAREX.FaceCenter.CloseDynamicActivitiesFace();
    }
}

// The half-month fest of the second button row, run by the player in a process of its own.
public class HalfMonthFestTests
{
    // A server runs one activity of the carnival's type at a time: the replies run the carnival (2);
    // one that runs the half-month fest (21) instead shows its button, which opens the same screen.
    [Fact]
    public void TheHalfMonthFestTakesTheCarnivalsPlaceAndOpensItsTasks()
    {
        // Each line of the verbatim string is one script command, and its doubled quotes stand for
        // the quotes around each path.
        Played run = Play(@"show ""UI Root/MainFace(Clone)/Obj_right_top2_go/Button_jiaNianHua_go""
click ""UI Root/MainFace(Clone)/Obj_right_top2_go/Button_banyueqingdian_go""
wait 3
click ""UI Root/DynamicActivitiesFace(Clone)/SvBtn_pn/GridBtn_go/Btn_sp""
wait 1
show ""UI Root/DynamicActivitiesFace(Clone)""
", replies =>
        {
            string login = System.IO.Path.Combine(replies, "10001.json");
            // Replaces every "activityID":2, with 21. The comma keeps an id such as 25 from
            // matching.
            System.IO.File.WriteAllText(login, System.IO.File.ReadAllText(login).Replace("\"activityID\":2,", "\"activityID\":21,"));
        });
        // The missing carnival button is an expected error line, and the script goes on to the
        // fest's button.
        Assert.Contains("error: no active object UI Root/MainFace(Clone)/Obj_right_top2_go/Button_jiaNianHua_go", run.Output);
        Assert.Contains("Btn_qmbjl_sp sprite=\"byqdbt\"", run.Output);
        // The fest's screen lists the same level task as the carnival's screen does.
        Assert.Contains("yaoQiu_txt label=\"Reach level 30\"", run.Output);
        Assert.False(run.Log.Contains("Exception"), run.Log);
    }
}
