using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static GameRun;

// The timed activities of the main screen's second button row, from the login's activity push
// to each screen's main action, against the shipped replies.
public class TimedActivityTests : IDisposable
{
    const string Row = "MainFace(Clone)/Obj_right_top2_go/";
    const string Task = "HuoDongFace(Clone)/Others_go/InfoObj/Info_pn/Info_warp/HolidayActivityTaskItem/";

    public void Dispose()
    {
        foreach (PanelID id in new[] { PanelID.kingInvestmentFace, PanelID.HuoDongFace, PanelID.RewardsBaoXiangFace })
            ALDAREX.UIMgr.ForceDestroy(id);
    }

    static bool Floats(string text)
    {
        return ZMG.GlobalGOMgr.uiparent.Cast<Transform>().Any(t => t.name == "FloatText" && t.GetComponent<UILabel>().text == text);
    }

    [Fact]
    public void TheActivityPushShowsTheButtonsAndTheAdventureIsNotOpenYet()
    {
        WithMainScreen(() =>
        {
            Assert.True(FramesUntil(() => Find(Row + "Button_SecretTreasure_go") != null));
            foreach (string b in new[] { "damaoxian", "baicaishen", "xianShiBaoXiang", "zhanLiBiPin", "jiaNianHua", "xiaofeipaihang", "luckyDraw", "openEgg",
                "KingInvestment", "RaidersTurntable", "DoubleRechange", "DeluxeSign", "SmallRechange", "HolidayActivity", "MoneyTree", "IntegralDraw" })
                Assert.True(Find(Row + "Button_" + b + "_go") != null, b);
            Click(Row + "Button_damaoxian_go");
            Assert.True(Floats("Coming soon"));
        });
    }

    [Fact]
    public void TheKingFundClaimsTheDaysRebate()
    {
        WithMainScreen(() =>
        {
            Click(Row + "Button_KingInvestment_go");
            string item = "kingInvestmentFace(Clone)/Panel_Rebate_pn/Grid_Rebate_grd/RebateItem";
            Assert.True(FramesUntil(() => Find(item + "/LiuguangSprite") != null));
            Assert.Equal("29 days of rebates left", Label("kingInvestmentFace(Clone)/LastRebateNum_txt"));
            Click(item);
            Assert.True(FramesUntil(() => Find("RewardsBaoXiangFace(Clone)") != null));
            Assert.True(FramesUntil(() => Find(item + "/LiuguangSprite") == null && Find(item + "/State") != null));
        });
    }

    [Fact]
    public void TheDeluxeSignInClaimsAReachedStepAndKeepsTheClaimedOneClaimed()
    {
        WithMainScreen(() =>
        {
            Click(Row + "Button_DeluxeSign_go");
            Assert.True(FramesUntil(() => Label(Task + "Function_sp/Function_txt") == "Claim"));
            Assert.Equal("[5AFF00]400/300[-]", Label(Task + "progress_txt"));
            Assert.Contains(Find(Task).transform.parent.Cast<Transform>(), t => t.Find("haveFunction_sp") != null && t.Find("haveFunction_sp").gameObject.activeSelf);
            Click(Task + "Function_sp");
            Assert.True(FramesUntil(() => Find("RewardsBaoXiangFace(Clone)") != null));
        });
    }

    [Fact]
    public void TheDoubleTopUpClaimCountsDownItsTimes()
    {
        WithMainScreen(() =>
        {
            Click(Row + "Button_DoubleRechange_go");
            Assert.True(FramesUntil(() => Label(Task + "name_txt") == "[5AFF00]2 times left[-]"));
            Click(Task + "Function_sp");
            Assert.True(FramesUntil(() => Label(Task + "name_txt") == "[5AFF00]1 times left[-]"));
            Assert.Equal("Top up", Label(Task + "Function_sp/Function_txt"));
            Assert.NotNull(Find("RewardsBaoXiangFace(Clone)"));
        });
    }

    [Fact]
    public void TheSmallTopUpClaimsTodaysGift()
    {
        WithMainScreen(() =>
        {
            Click(Row + "Button_SmallRechange_go");
            Assert.True(FramesUntil(() => Label("HuoDongFace(Clone)/xiaoECHongZhi_go/chongZhiXinXi_txt") == "Gift ready to claim"));
            Assert.Equal("6", Label("HuoDongFace(Clone)/xiaoECHongZhi_go/AgainRechange_go/chongZhiYuanBao_txt"));
            Click("HuoDongFace(Clone)/xiaoECHongZhi_go/XECZ_Btn_lingQu_sp");
            Assert.True(FramesUntil(() => Find("RewardsBaoXiangFace(Clone)") != null));
        });
    }
}
