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
    const string Warp = "HuoDongFace(Clone)/Others_go/InfoObj/Info_pn/Info_warp";
    const string Task = Warp + "/HolidayActivityTaskItem/";

    public void Dispose()
    {
        ALDAREX.FaceCenter.CloseRewardsFace();
    }

    static bool Floats(string text)
    {
        return ZMG.GlobalGOMgr.uiparent.Cast<Transform>().Any(t => t.name == "FloatText" && t.GetComponent<UILabel>().text == text);
    }

    static void Rewarded()
    {
        Assert.True(FramesUntil(() => Find("RewardsBaoXiangFace(Clone)") != null));
        ALDAREX.FaceCenter.CloseRewardsFace();
    }

    /// <summary>
    /// Waits for the rows of a screen's list. A path through the screen's placeholder grows what
    /// it names, so no row is looked up before the screen has made its rows.
    /// </summary>
    static void RowsShown(string list)
    {
        Assert.True(FramesUntil(() => Find(list).transform.childCount > 0));
    }

    /// <summary>Logs in as a player whose role is already named (the guide's naming group done).</summary>
    static void WithNamedPlayer(Action play)
    {
        WithLoginScreen(() =>
        {
            Find("LoginFace(Clone)/login_go/userName/userName_txt").GetComponent<UIInput>().value = "tester1";
            Find("LoginFace(Clone)/login_go/password/password_txt").GetComponent<UIInput>().value = "secret123";
            Click("LoginFace(Clone)/login_go/login_sp");
            Assert.True(FramesUntil(() => Label("LoginFace(Clone)/Button_selete_area_btn/Label_area_txt") == "S1"));
            Click("LoginFace(Clone)/Button_login_btn");
            Assert.True(FramesUntil(() => Find(Row + "Button_KingInvestment_go") != null));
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
        });
    }

    static void TheActivityPushShowsTheButtonsAndTheAdventureIsNotOpenYet()
    {
        Assert.True(FramesUntil(() => Find(Row + "Button_LimitTimePre_go") != null));
        foreach (string b in new[] { "damaoxian", "baicaishen", "xianShiBaoXiang", "zhanLiBiPin", "jiaNianHua", "xiaofeipaihang", "luckyDraw", "openEgg",
            "KingInvestment", "RaidersTurntable", "DoubleRechange", "DeluxeSign", "SmallRechange", "HolidayActivity", "MoneyTree", "IntegralDraw", "SecretTreasure" })
            Assert.True(Find(Row + "Button_" + b + "_go") != null, b);
        Click(Row + "Button_damaoxian_go");
        Assert.True(Floats("Coming soon"));
    }

    static void TheKingFundClaimsTheDaysRebate()
    {
        Click(Row + "Button_KingInvestment_go");
        string item = "kingInvestmentFace(Clone)/Panel_Rebate_pn/Grid_Rebate_grd/RebateItem";
        Assert.True(FramesUntil(() => Label("kingInvestmentFace(Clone)/LastRebateNum_txt") == "29 days of rebates left"));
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
        Assert.Equal("[5AFF00]400/300[-]", Label(Task + "progress_txt"));
        Assert.Contains(Find(Task).transform.parent.Cast<Transform>(), t => t.Find("haveFunction_sp").gameObject.activeSelf);
        Click(Task + "Function_sp");
        Rewarded();
        ALDAREX.FaceCenter.CloseHuoDong();
    }

    static void TheDoubleTopUpClaimCountsDownItsTimes()
    {
        Click(Row + "Button_DoubleRechange_go");
        RowsShown(Warp);
        Assert.True(FramesUntil(() => Label(Task + "name_txt") == "[5AFF00]2 times left[-]"));
        Click(Task + "Function_sp");
        Assert.True(FramesUntil(() => Label(Task + "name_txt") == "[5AFF00]1 times left[-]"));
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
        Assert.True(FramesUntil(() => Label(face + "counthuodeLable/counthuode_txt") == "140"));
        Assert.Equal("VIP 3", Label(face + "vipLable_txt"));
        Click("CaiShenFace(Clone)/GetBtn_sp");
        Assert.True(Floats("Your VIP level is too low for this draw"));
        Rewarded();
        ALDAREX.FaceCenter.CloseCaiShenFace();
    }

    static void TheTimedOfferShowsABoughtGiftThatCannotBeBoughtAgain()
    {
        Click(Row + "Button_LimitTimePre_go");
        Assert.True(FramesUntil(() => Label("LimitTimePreFace(Clone)/buy_sp/Label_Buy_txt") == "Bought"));
        Assert.Equal("Now 6", Label("LimitTimePreFace(Clone)/curprice_txt"));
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
        Assert.Equal("No free draw left", Label(face + "CenterPanel/freeTime_txt"));
        Rewarded();
        ALDAREX.FaceCenter.CloseIntegralCircleDrawFace();
    }

    static void TheHolidayWelfareClaimsTheNextDay()
    {
        Click(Row + "Button_HolidayActivity_go");
        string toggles = "HolidayActivityFace(Clone)/ToggleObj/Toggle_pn/Toggle_warp";
        string task = "HolidayActivityFace(Clone)/InfoObj/Info_pn/Info_warp/HolidayActivityTaskItem/";
        RowsShown(toggles);
        RowsShown("HolidayActivityFace(Clone)/InfoObj/Info_pn/Info_warp");
        Click(toggles + "/HolidayActivityToggleItem");
        Assert.True(FramesUntil(() => Label(task + "progress_txt") == "[5AFF00]1/2[-]"));
        Assert.Equal("Holiday drop: Copper", Label("HolidayActivityFace(Clone)/InfoObj/HitProp_txt"));
        Click(task + "Function_sp");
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
        Assert.True(FramesUntil(() =>
        {
            UICamera.Click(Find("LuckyDrawFace(Clone)/Obj_LuckyCard_go/LuckyCardItem/BG_sp"));
            PlayerLoop.Frame();
            return Label(info + "RemainingNumber_txt") == "3";
        }));
        Assert.Equal("Luck: [00ff00]40/100[-]", Label(info + "LuckyValue_txt"));
        ALDAREX.FaceCenter.CloseLuckyDrawFace();
    }
}
