/*
 * Checks the activity screens of the main screen's second row inside one game that stays logged in
 * for the whole class. The MainScreen fixture runs WithMainScreen on a thread of its own and holds
 * it there until the class ends, so every test works against the same game and server. Each test
 * reaches its button through Shown, which backs out of any screen an earlier test left open. It
 * then opens the screen with Open and waits for labels that the reply fills, and Reward clicks an
 * action and returns the first reward's count. The Game collection keeps these tests from running
 * at the same time as the other classes in it.
 */
using System;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;
using static GameRun;

// The timed activities of the main screen's activity row, each from its button, with the
// shipped activity push and replies: the screen shows the activity's data and time left, and its
// main action sends its request and shows the reply. The tests share one login (MainScreen), as a
// player goes from one button to the next.
[Collection("Game")]
public class TimedActivityScreenTests : IClassFixture<TimedActivityScreenTests.MainScreen>
{
    /// <summary>Keeps a game at the main screen (the README's session), and its server, while the class's tests run.</summary>
    public class MainScreen : IDisposable
    {
        /// <summary>
        /// ready tells the constructor that the game has reached the main screen or has failed.
        /// done keeps the game's callback waiting until Dispose, which holds the session open
        /// between tests.
        /// </summary>
        readonly ManualResetEventSlim ready = new ManualResetEventSlim(), done = new ManualResetEventSlim();
        readonly Thread game;
        /// <summary>
        /// Set on the game thread when WithMainScreen throws. It is read by the constructor only
        /// after ready, so the failure surfaces on the test runner's thread.
        /// </summary>
        Exception fault;

        public MainScreen()
        {
            game = new Thread(() =>
            {
                // The callback must not return while tests run: WithMainScreen is left only once
                // done is set, at Dispose.
                try { WithMainScreen(() => { ready.Set(); done.Wait(); }); }
                catch (Exception e) { fault = e; }
                // Also reached when WithMainScreen throws before it calls back, which would
                // otherwise leave the constructor waiting for ever. On the normal path it runs
                // after Dispose, when setting ready again changes nothing.
                ready.Set();
            });
            game.Start();
            ready.Wait();
            // Without this check a failed login would let every test run against no game.
            if (fault != null) throw fault;
        }

        public void Dispose()
        {
            // done must be set before Join, since Join alone would wait for a thread that is
            // itself waiting on done.
            done.Set();
            // Waits until WithMainScreen has returned, so the next class does not start its game
            // while this one is still closing.
            game.Join();
        }
    }

    const string Row = "MainFace(Clone)/Obj_right_top2_go/";

    // A screen that the last test left open may hide the main screen: the top bar's back button returns to it.
    static bool Shown(string button)
    {
        // Tries every frame. While the button is missing and a back button exists, it clicks back
        // once per frame, so a stack of screens is left one by one. The result is FramesUntil's,
        // true once the button is found.
        return FramesUntil(() =>
        {
            if (Find(Row + button) == null && Find("TileFace(Clone)/Obj_left_go/Button_back_go") != null) UICamera.Click(Find("TileFace(Clone)/Obj_left_go/Button_back_go"));
            return Find(Row + button) != null;
        });
    }

    static void Open(string button, string face)
    {
        // Fails with the button's name when backing out never brings the button up.
        Assert.True(Shown(button), button + " is not shown");
        Click(Row + button);
        // Only waits for the screen to exist, because its labels fill later from the reply; that
        // is why each test waits again for its own labels.
        Assert.True(FramesUntil(() => Find(face) != null), face + " did not open");
    }

    /// <summary>Clicks PATH and returns the count of the first item that the rewards screen shows.</summary>
    static string Reward(string path)
    {
        // Removes any rewards screen an earlier claim left, so the wait below cannot be satisfied
        // by an old item's count.
        ALDAREX.UIMgr.ForceDestroy(PanelID.RewardsBaoXiangFace);
        Click(path);
        // The wait's result is not asserted. If no reward shows, Label returns the null the wait
        // ended on, and the caller's Assert.Equal fails with the expected count beside it.
        FramesUntil(() => Label("RewardsBaoXiangFace(Clone)/Reward_grd/RewardItem(Clone)/Label_num") != null);
        return Label("RewardsBaoXiangFace(Clone)/Reward_grd/RewardItem(Clone)/Label_num");
    }

    [Fact]
    public void CheckInGiftsShowTodaysSpendingAndCheckingInGivesTheDaysReward()
    {
        {
            string face = "OpenCheckInGiftGivFace(Clone)/";
            Open("Button_CheckInGiftGiving_go", face);
            // The spending line comes from the reply, so it is awaited. The countdown is read at
            // once after it, since the test relies on both being filled by then.
            Assert.True(FramesUntil(() => Label(face + "Label_ConsumptionNum_txt") == "Spent today: 120 gold"));
            Assert.StartsWith("2239 days", Label(face + "Label_time_txt"));
            Assert.Equal("2", Reward(face + "Grid_DayCheckIn_grd/DayCheckInItem"));
        }
    }

    [Fact]
    public void TheChargeMallShowsThePointsAndAnExchangeSpendsThem()
    {
        {
            string face = "ChargeMallFace(Clone)/";
            Open("Button_ChargeMall_go", face);
            Assert.True(FramesUntil(() => Label(face + "leftChargeIntegralNum_txt") == "450"));
            Assert.True(FramesUntil(() => Label(face + "DownTime_txt").StartsWith("2239 days")));
            Click(face + "PreviewList_grd/ChargeMallPropItemList_go/propList_grd/PropItem_go");
            Assert.True(FramesUntil(() => Find("ActivityExchangeFace(Clone)/BG/Button_Buy_btn") != null));
            Assert.Equal("5", Reward("ActivityExchangeFace(Clone)/BG/Button_Buy_btn"));
            // Read without waiting: Reward has already returned the exchange's count, and by then
            // the points have gone from 450 to 350, so 100 were spent on this exchange.
            Assert.Equal("350", Label(face + "leftChargeIntegralNum_txt"));
        }
    }

    [Fact]
    public void TheMergedServerRowOpensTheReturnGiftsAndClaimingGivesTheDaysGift()
    {
        // This button opens a panel on the main screen itself, so Open waits for that panel's path
        // instead of a new screen.
        Open("Button_MergeServerActivity_go", "MainFace(Clone)/Panel_zhedang_pn/Sprite_MergeServer_sp");
        string face = "OpenGrabInServerBack(Clone)/";
        Click("MainFace(Clone)/Panel_zhedang_pn/Sprite_MergeServer_sp/Grid_MergeServer_grd/Button_GrabInServerBack_go");
        Assert.True(FramesUntil(() => Label(face + "MainFace_go/Receive_sp/Receive_txt") == "Claim"));
        Assert.Equal("Now 300", Label(face + "MainFace_go/NowPrice_txt"));
        Assert.StartsWith("2239 days", Label(face + "Countdown/Countdown_txt"));
        Assert.Equal("1", Reward(face + "MainFace_go/Receive_sp"));
    }

    [Fact]
    public void TheMergedServerRowOpensTheDoubleArenaWithItsRateAndTimeLeftAndItsButtonTheArena()
    {
        Open("Button_MergeServerActivity_go", "MainFace(Clone)/Panel_zhedang_pn/Sprite_MergeServer_sp");
        Click("MainFace(Clone)/Panel_zhedang_pn/Sprite_MergeServer_sp/Grid_MergeServer_grd/Button_GrabInServerArea_go");
        string face = "HuoDongFace(Clone)/ShuangBeiJingjichang_go/";
        Assert.True(FramesUntil(() => Label(face + "sbjjcValue_txt") == "x2"));
        Assert.True(FramesUntil(() => Label(face + "sbjjc_txt").StartsWith("2239 days")));
        Click(face + "sbjjcBtn_go");
        // The arena's prize line carries the double rate as marked-up text after the base 1000
        // coins. The wait passes once the arena screen has opened and filled it.
        Assert.True(FramesUntil(() => Label("ArenaFace(Clone)/arena_go/MyInfoBG_sp/Prize/PrizeCoins_sp/PrizeCoinsNum_txt") == "1000[5AFF00] x 2[-]"));
    }

    [Fact]
    public void TheNewServerRankShowsTheOpenDaysRankingAndRefusesADayNotOpen()
    {
        string face = "NewServerRankFace(Clone)/";
        Open("Button_NewServerRank_go", face);
        Assert.True(FramesUntil(() => Label(face + "bg/myRankNum_txt") == "Rank 2"));
        Assert.Equal("Day one: spending ranking", Label(face + "bg/DayTitle_txt"));
        // DownTime_txt is only checked to begin with 5, so the test holds however the rest of the
        // countdown reads.
        Assert.True(FramesUntil(() => Label(face + "bg/DownTime_txt").StartsWith("5")));
        Assert.Equal("Lubu", Label(face + "Rank/Rank_pn/Rank_warp/RankItem_go/content/roleName_txt"));
        // The second day's toggle is reached by child index 1 under the warp.
        UICamera.Click(Find(face + "Tog/Toggle_pn/Toggle_warp").transform.GetChild(1).gameObject);
        // Checked with no frame in between, so the refusal must be shown by the click itself. Only
        // the end of the text is matched.
        Assert.Contains(ZMG.GlobalGOMgr.uiparent.Cast<Transform>(), t => t.name == "FloatText" && t.GetComponent<UILabel>().text.EndsWith("has not opened yet"));
    }

    [Fact]
    public void ReturnGiftsListTheDailyLoginDaysAndClaimingTheReachedDayGivesItsGifts()
    {
        string face = "OpenReturnGiftsFace(Clone)/";
        Open("Button_ReturnGifts_go", face);
        string task = face + "InfoObj/Info_pn/Info_warp/HolidayActivityTaskItem/";
        Assert.True(FramesUntil(() => Label(face + "InfoObj/CountDown_txt").StartsWith("2239 days")));
        // The progress is awaited because the rows fill after the screen opens. [5AFF00] and [-]
        // are the label's colour markup around 2/2.
        Assert.True(FramesUntil(() => Label(task + "progress_txt") == "[5AFF00]2/2[-]"));
        Assert.Equal("2", Reward(task + "Function_sp"));
    }

    [Fact]
    public void TheHolidayPackShowsTheDonationAndRankingAndABoxReachedGivesItsRewardAndADonationCounts()
    {
        string face = "OpenNewHolidayPackFace(Clone)/";
        Open("Button_NewHolidayPack_go", face);
        Assert.True(FramesUntil(() => Label(face + "Label_donateNum_txt") == "Donated: 150"));
        Assert.StartsWith("Ends in 2239 days", Label(face + "Label_time_txt"));
        Click(face + "Grid_Box_grd/BoxItem/Sprite_Box_sp");
        Assert.True(FramesUntil(() => Label("CommonBoxRewardsFace(Clone)/Button_ok_btn/Label_btn_txt") == "Claim"));
        Assert.Equal("2", Reward("CommonBoxRewardsFace(Clone)/Button_ok_btn"));
        Click(face + "donate/Sprite_One_sp");
        // One donation lifts the count from 150 to 160.
        Assert.True(FramesUntil(() => Label(face + "Label_donateNum_txt") == "Donated: 160"));
    }

    [Fact]
    public void TheLevelSaleShowsTheOpenGiftItsPriceAndTimeLeft()
    {
        string face = "LimitLvBuyingFace(Clone)/";
        Open("Button_LimitLvBuying_go", face);
        // The level is shown on the row's button itself, and is read at once since the button was
        // already there.
        Assert.Equal("1", Label(Row + "Button_LimitLvBuying_go/LV_txt"));
        Assert.True(FramesUntil(() => Label(face + "curprice_txt") == "Now 3"));
        Assert.Equal("Level 1 gift", Label(face + "activityDes_txt"));
        Assert.StartsWith("Ends in 5", Label(face + "Time_txt"));
    }

    [Fact]
    public void GoldX5ShowsBothTiersAndTheFirstBuyAsksToConfirmBothPrices()
    {
        string face = "GoldX5Face(Clone)/";
        Open("Button_GoldX5_go", face);
        Assert.True(FramesUntil(() => Label(face + "FirstBuyCfg_go/Firstprice_txt") == "300 gold"));
        Assert.Equal("1500 gold", Label(face + "SecendBuyCfg_go/Secendprice_txt"));
        Click(face + "FirstBuyCfg_go/FirstBuy_btn");
        // The confirm screen carries both prices, one on each of its buttons.
        Assert.True(FramesUntil(() => Label("GoldX5SureFace(Clone)/Obj_BG_ditu/surebtn_go/surebtntxt_txt") == "Pay 6"));
        Assert.Equal("Pay 30", Label("GoldX5SureFace(Clone)/Obj_BG_ditu/quxiaobtn_go/cancelbtntxt_txt"));
    }

    [Fact]
    public void NationalWelfareShowsThePointsAndADrawGivesItsItemAndPoints()
    {
        string face = "NationalMainFace(Clone)/UIBG/";
        Open("Button_National_go", face);
        Assert.True(FramesUntil(() => Label(face + "curIntgerDes_txt/curIntger_txt") == "120"));
        Assert.StartsWith("2239 days", Label(face + "downTimeDes_txt/downTime_txt"));
        Assert.Equal("2", Reward(face + "Button_draw_go"));
        // The draw lifts the points from 120 to 130.
        Assert.True(FramesUntil(() => Label(face + "curIntgerDes_txt/curIntger_txt") == "130"));
    }

    [Fact]
    public void NationalWelfareListsItsTasksAndATasksGoOpensItsScreen()
    {
        string task = "NationalTaskFace(Clone)/TaskList_pn/TaskList_warp/TaskItem_go(Clone)/TaskItemBg/";
        Open("Button_National_go", "NationalMainFace(Clone)/UIBG/");
        Click("NationalMainFace(Clone)/UIBG/DaliyTask_go");
        Assert.True(FramesUntil(() => Label(task + "TaskAmount_txt") == "1/3"));
        Assert.Equal("Win 3 arena fights", Label(task + "TaskDes_txt"));
        // The task's go button leaves the national screens for the arena, whose ranking label
        // shows that it has opened.
        Click(task + "stateBtn_go");
        Assert.True(FramesUntil(() => Label("ArenaFace(Clone)/arena_go/MyInfoBG_sp/Ranking/Ranking_txt") == "20"));
    }

    [Fact]
    public void TheDigShowsThePointsAndAFreeDigLandsOnItsPrize()
    {
        string face = "DigTreasureFace(Clone)/content/";
        Open("Button_DigTreasure_go", face);
        Assert.True(FramesUntil(() => Label(face + "CurIntger_txt") == "Points: 40"));
        Assert.True(FramesUntil(() => Label(face + "DownTime_txt").StartsWith("Ends in 2239 days")));
        Assert.Equal("Free dig ready", Label(face + "OneBtn/Button_DrawOne_sp/DrawOneDes_txt"));
        Assert.Equal("100", Reward(face + "OneBtn/Button_DrawOne_sp"));
        // The free dig lifts the points from 40 to 50.
        Assert.True(FramesUntil(() => Label(face + "CurIntger_txt") == "Points: 50"));
    }

    [Fact]
    public void TheSaintsTreasureShowsTheRankingAndAFreeDrawGivesTheSlotItsSpinStopsOn()
    {
        string face = "WuShengTreasureFace(Clone)/";
        Open("Button_WushengTreasure_go", face);
        Assert.True(FramesUntil(() => Label(face + "Left_go/LeftGo/MyRank_txt") == "3"));
        Assert.Equal("Luck: 120", Label(face + "CurLuckyNum_txt"));
        Assert.True(FramesUntil(() => Label(face + "Right_go/CountDown_txt").StartsWith("Time left: 2239 days")));
        Assert.Equal("1", Reward(face + "OneClickGo/OneClick_sp"));
    }

    [Fact]
    public void TheSaintsTreasureSellsItsTokensForGoldWhenATenDrawLacksThem()
    {
        string face = "WuShengTreasureFace(Clone)/";
        Open("Button_WushengTreasure_go", face);
        // The first touch asks how many buys are left, a later one opens the buy.
        Assert.True(FramesUntil(() => { Click(face + "TenClickGo/TenClick_sp"); return Find("ShopBuyFace(Clone)/BG/Button_Buy_go") != null; }));
        Assert.Equal("Saint token", Label("ShopBuyFace(Clone)/BG/name_txt"));
        Click("ShopBuyFace(Clone)/BG/Button_Buy_go");
        // Gold is read from the top bar once the buy's reply has changed it.
        Assert.True(FramesUntil(() => Label("TileFace(Clone)/Obj_right_go/PlayerGold_go/GoldLabel_txt") == "400"));
        // The screen takes no touch for 0.6 s after one: the draw's test may touch it next.
        PlayerLoop.Run(1f);
    }

    [Fact]
    public void TheGodTreasureListsThePoolAndABuyGivesTheGoodForItsGold()
    {
        string face = "OpenGodWillTreasure(Clone)/";
        string good = face + "Obj_PurchaseProps_go/Panel_PurchaseProps_pn/Grid_PurchaseProps_warp/GodWillTreasureBuyItem/";
        Open("Button_GodWillTreasures_go", face);
        Assert.True(FramesUntil(() => Label(face + "Obj_Right_go/Obj_IntegralRanking_go/Obj_MyIntegral_go/MyIntegral_txt") == "150"));
        Assert.Equal("100", Label(good + "xianjia/Label_DProceNum_txt"));
        Assert.True(FramesUntil(() => Label(face + "Obj_Look_go/Obj_HotSpot_go/TimeLabel_txt").StartsWith("2239 days")));
        Assert.Equal("10", Reward(good + "Button_buy_go"));
        // The top bar shows 320 gold once the buy's reply arrives; the good's price read above is
        // 100.
        Assert.True(FramesUntil(() => Label("TileFace(Clone)/Obj_right_go/PlayerGold_go/GoldLabel_txt") == "320"));
    }

    [Fact]
    public void TheStarQuestShowsTheStarsPrizesAndAFreeDrawGivesOne()
    {
        string face = "OpenStarQuestFace(Clone)/";
        Open("Button_StarQuest_go", face);
        Assert.True(FramesUntil(() => Label(face + "Label_Integral_txt") == "Stars drawn: 2/12"));
        Assert.Equal("【1】First star", Label(face + "Board_go/Panel_Board_pn/Label_BoardStarName_txt"));
        Assert.True(FramesUntil(() => Label(face + "Label_time_txt").StartsWith("Ends in 2239 days")));
        Assert.Equal("5", Reward(face + "PrizePool/Lottery/Sprite_One_sp"));
        // Read at once, because the count has moved from 2/12 to 3/12 by the time Reward returns.
        Assert.Equal("Stars drawn: 3/12", Label(face + "Label_Integral_txt"));
    }

    [Fact]
    public void TheMergedServerRowOpensTheMergedShopAndABuyPaysItsGold()
    {
        Open("Button_MergeServerActivity_go", "MainFace(Clone)/Panel_zhedang_pn/Sprite_MergeServer_sp");
        Click("MainFace(Clone)/Panel_zhedang_pn/Sprite_MergeServer_sp/Grid_MergeServer_grd/Button_GrabInServerShopping_go");
        string good = "ShopFace(Clone)/BG_pn/Other_go/Obj_other_go/Panel_other_pn/wrap_other_grd/0/Item1";
        Assert.True(FramesUntil(() => Label("ShopFace(Clone)/bg/title_txt") == "Merged shop"));
        Assert.Equal("Recruit token", Label(good + "/name_txt"));
        Click(good);
        Assert.True(FramesUntil(() => Find("ShopBuyFace(Clone)/BG/Button_Buy_go") != null));
        Click("ShopBuyFace(Clone)/BG/Button_Buy_go");
        // As with the other buys, only the top bar's gold after the reply is checked.
        Assert.True(FramesUntil(() => Label("TileFace(Clone)/Obj_right_go/PlayerGold_go/GoldLabel_txt") == "340"));
    }

    [Fact]
    public void TheSSSCardGiftIsHiddenBelowTenThousandGoldToppedUp()
    {
        // Waits for the row first, so a null below means the button is absent, not just covered by
        // a screen an earlier test left.
        Assert.True(Shown("Button_StarQuest_go"));
        Assert.Null(Find(Row + "Button_GiveAwaySSS_go"));
    }

    [Fact]
    public void TheLevelSpecialShowsTheFirstPackNotBoughtAndTimeLeft()
    {
        string face = "OpenLevelSpecialFace(Clone)/";
        Open("Button_LevelSpecial_go", face);
        Assert.True(FramesUntil(() => Label(face + "curprice_txt") == "Now 6"));
        Assert.Equal("First pack", Label(face + "activityDes_txt"));
        Assert.True(FramesUntil(() => Label(face + "Label_Time/Countdown_txt").StartsWith("2239 days")));
        // The level list's first item names the pack.
        Assert.Equal("Level pack 1", Label(face + "Grid_Level_grd/LevelSpecialItem_sp/Label_ItemName_txt"));
    }

    /// <summary>
    /// Runs once for each rank. Both screens share one layout under their own face, so one body
    /// checks both.
    /// </summary>
    [Theory]
    [InlineData("Button_RechargeRank_go", "OpenRechargeRankFace(Clone)/")]
    [InlineData("Button_ConsumptionRank_go", "OpenConsumptionRankFace(Clone)/")]
    public void ARankShowsThePointsAndTheRankingAndADrawGivesTheBoardsItem(string button, string face)
    {
        {
            Open(button, face);
            Assert.True(FramesUntil(() => Label(face + "Obj_RightDown_go/CenterPanel/NowRanking_txt") == "Points: 300"));
            Assert.Equal("2", Label(face + "Obj_LeftDown_go/MyRanking_txt"));
            Assert.StartsWith("Time left: 2239 days", Label(face + "Obj_LeftTop_go/TimeLabel_txt"));
            // The draw's first reward count is 3 on both boards.
            Assert.Equal("3", Reward(face + "Obj_RightDown_go/CenterPanel/oneBtn_go"));
        }
    }
}

// The SSS card gift shows only to a player who topped up 10000 gold or more: its own player.
public class GiveAwaySSSTests
{
    /// <summary>
    /// Runs its own session through Play, because the shared login's top-up total keeps the button
    /// hidden.
    /// </summary>
    [Fact]
    public void TheSSSCardGiftListsTheTopUpTiersAndAReachedTierGivesItsItems()
    {
        // Begins with the opening quote of the path, so "show " + face + a name + "\"" forms a
        // quoted path.
        const string face = "\"UI Root/OpenGiveAwaySSSMain(Clone)/";
        // The callback lifts creditGoldNum in the login reply from 300 to 10000, so this player's
        // row shows the button.
        GameRun.Played run = GameRun.Play("click \"UI Root/MainFace(Clone)/Obj_right_top2_go/Button_GiveAwaySSS_go\"\nwait 2\nshow " + face + "Label_NowRechargeNum_txt\"\n"
            + "click " + face + "Panel_RechargeTask_pn/Grid_RechargeTask_warp/GiveAwaySSSItem/Function_sp\"\nwait 2\n"
            + "show \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\nshow \"UI Root/TileFace(Clone)/Obj_right_go/PlayerGold_go\"\n",
            replies => System.IO.File.WriteAllText(System.IO.Path.Combine(replies, "10001.json"),
                System.IO.File.ReadAllText(System.IO.Path.Combine(replies, "10001.json")).Replace("\"creditGoldNum\":300", "\"creditGoldNum\":10000")));
        // Each expected line gets its own assert, and its message carries the whole output.
        foreach (string line in new[] { "label=\"Topped up: 600 gold\"", "Label_name label=\"[FFFFFF]Monk shard[-]\"", "GoldLabel_txt label=\"520\"" })
            Assert.True(run.Output.Contains(line), line + " is not shown in\n" + run.Output);
        // The script reports a step it cannot do as an output line beginning with error:, so none
        // may appear.
        Assert.DoesNotContain(run.Output.Split('\n'), l => l.StartsWith("error:"));
        Assert.False(run.Log.Contains("Exception"), run.Log);
    }
}
