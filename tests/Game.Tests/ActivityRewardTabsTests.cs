using Xunit;
using static GameRun;

// The activities screen's tabs of activities 504-551 (src/Tables/activity.txt), from the main
// screen's activity button, played as ./run.sh does on the shipped player. Their tabs sort by rank:
// from the top of the list (a scroll up) the reward lists, the challenges and the double days; at
// its bottom, where the screen opens, the super fund and the gift code.
static class ActivityTabs
{
    const string Face = "\"UI Root/HuoDongFace(Clone)/";
    const string List = Face + "ToggleObj/Toggle_pn/Toggle_warp\"";
    public const string Open = "click \"UI Root/MainFace(Clone)/Obj_right_top1_go/Button_action_go\"\nwait 1\n";
    public const string Top = Open + "scroll " + List + " 40\n";
    public const string Row = Face + "Others_go/InfoObj/Info_pn/Info_warp/HolidayActivityTaskItem";
    public const string Close = "click \"UI Root/RewardsBaoXiangFace(Clone)/Ensure_go\"\nwait 1\n";
    public const string Rewards = "wait 2\nshow \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\n";

    // The list moved by rows (negative down), then its Nth tab row clicked.
    public static string Tab(int scroll, int n)
    {
        return (scroll != 0 ? "scroll " + List + " " + scroll + "\n" : "") + "click " + Face + "ToggleObj/Toggle_pn/Toggle_warp/ActivityToggleItem[" + n + "]\"\nwait 1\n";
    }

    public static string Click(string path)
    {
        return "click " + Face + path + "\"\nwait 1\n";
    }
}

public class ActivityTabsRewardListTests
{
    [Fact]
    public void TheLoginGiftsAndTheVipGiftsClaimTheirRewardsAndTheLevelGiftsShowTheLevel()
    {
        // Login gifts: one day of three signed and today's gift to claim (12817); VIP gifts: VIP 3's
        // daily gift to claim and VIP 4's shut (12661); level gifts: level 20 claimed (12891).
        Played run = Play(ActivityTabs.Top + ActivityTabs.Tab(0, 1) + "show " + ActivityTabs.Row + "[1]\"\n"
            + "click " + ActivityTabs.Row + "[0]/Function_sp\"\n" + ActivityTabs.Rewards + ActivityTabs.Close
            + ActivityTabs.Tab(0, 0) + ActivityTabs.Click("vip_go/Obj_VIPLB_go/Panel_VIPLB_pn/Grid_VIPLB_go/VIPliBaoItem[0]/Btn_lingQu_sp")
            + ActivityTabs.Rewards + ActivityTabs.Close + "show \"UI Root/HuoDongFace(Clone)/vip_go/Obj_VIPLB_go/Panel_VIPLB_pn/Grid_VIPLB_go/VIPliBaoItem[1]/vipLV_txt\"\n"
            + ActivityTabs.Tab(0, 6) + "show " + ActivityTabs.Row + "[2]\"\n");
        AssertShown(run, "progress_txt label=\"[5AFF00]2/3[-]\"", "context_txt label=\"[DBC0AAFF]Day 3[-]  Day 3 gift\"",
            "Label_name label=\"[FFFFFF]Gold[-]\"", "Label_num label=\"5000\"", "Label_name label=\"[FFFFFF]Copper[-]\"",
            "progress_txt label=\"[5AFF00]30/20[-]\"", "haveFunction_sp sprite=\"yilingqutips\"", "vipLV_txt label=\"VIP 4\"");
        Assert.Contains("request 12819 {\"activityID\":506}", run.Server);
        Assert.Contains("request 12663 {\"vipLv\":3}", run.Server);
    }
}

public class ActivityTabsChallengeTests
{
    [Fact]
    public void TheTimedDiscountRefusesAPackThePlayerCannotPayAndTheArenaKingClaimsItsTask()
    {
        // The elite pack costs 500 gold of the player's 420; the recruit pack (100) is bought once
        // (13903), and the arena king's ten wins are claimed (10903).
        Played run = Play(ActivityTabs.Top + ActivityTabs.Tab(-10, 1) + "click " + ActivityTabs.Row + "[2]/Function_sp\"\nshow \"UI Root/FloatText\"\nwait 1\n"
            + "click " + ActivityTabs.Row + "[0]/Function_sp\"\n" + ActivityTabs.Rewards + ActivityTabs.Close + "show " + ActivityTabs.Row + "[2]\"\n"
            + ActivityTabs.Tab(0, 2) + "click " + ActivityTabs.Row + "[0]/Function_sp\"\n" + ActivityTabs.Rewards + "show " + ActivityTabs.Row + "[2]\"\n");
        AssertShown(run, "FloatText label=\"Not enough gold\"", "Label_name label=\"[FFFFFF]Recruit token[-]\"",
            "context_txt label=\"Recruit pack[DBC0AAFF] (1/1)[-]\"", "Label_num label=\"30\"", "context_txt label=\"Win 10 arena fights\"");
        Assert.Contains("request 13903 {\"eventID\":53001,\"id\":53001,\"aID\":530,\"times\":1}", run.Server);
        Assert.Contains("request 10903 {\"missionID\":52602,\"kind\":3}", run.Server);
    }
}

public class ActivityTabsDoubleDayTests
{
    [Fact]
    public void TheDoubleCopperGoesToTheCopperTrialAndTheDoubleDropsToTheEliteMap()
    {
        Played run = Play(ActivityTabs.Top + ActivityTabs.Tab(-12, 4) + "show " + "\"UI Root/HuoDongFace(Clone)/ShuangBeiDiaoLuo_go/sbdlContent_txt\"\n"
            + ActivityTabs.Click("ShuangBeiDiaoLuo_go/sbdlBtn_go") + "wait 1\nshow \"UI Root/DailyDekaronFace(Clone)/TextureBGcenter_tex/Label_shuoming_txt\"\n"
            + "click \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\n"
            + ActivityTabs.Tab(0, 9) + ActivityTabs.Click("ShuangBeiFuBen_go/sbfbBtn_go")
            + "show \"UI Root/SceneFace(Clone)/Panel_dikuang_pn/Sprite_dikuang_go/Button_jingying_go\"\n");
        AssertShown(run, "sbdlContent_txt label=\"The copper trial gives double copper while the event runs.\"",
            "Label_shuoming_txt label=\"Beat the guards of the copper vault for copper\"", "Button_jingying_go\n  Sprite_jingying_selete_sp");
    }
}

public class ActivityTabsFundTests
{
    [Fact]
    public void TheSuperFundClaimsTheLevelReachedAndTheGiftCodeIsRefusedEmptyAndRedeemed()
    {
        // The fund is held (12671: level 20 claimed); its level 30 claim is 12673.
        Played run = Play(ActivityTabs.Open + ActivityTabs.Tab(0, 2) + "show \"UI Root/HuoDongFace(Clone)/chengZhangJiJin_go/jiazhiHH_txt\"\n"
            + ActivityTabs.Click("chengZhangJiJin_go/Obj_CZJJ_go/Panel_CZJJ_pn/Grid_CZJJ_go/HolidayActivityTaskItem[0]/Function_sp") + ActivityTabs.Rewards + ActivityTabs.Close
            + ActivityTabs.Tab(0, 3) + "click \"UI Root/HuoDongFace(Clone)/jihuoma_go/NameInput_btn\"\nshow \"UI Root/FloatText\"\nwait 1\n"
            + "type \"UI Root/HuoDongFace(Clone)/jihuoma_go/NameInput_ip\" GIFT2026\n" + ActivityTabs.Click("jihuoma_go/NameInput_btn") + ActivityTabs.Rewards);
        AssertShown(run, "jiazhiHH_txt label=\"1280\"", "Label_num label=\"500\"", "FloatText label=\"Enter a gift code\"", "Label_num label=\"100\"");
        Assert.Contains("request 12673 {\"id\":2,\"activityID\":541}", run.Server);
        Assert.Contains("request 12909 {\"activityID\":534,\"giftCode\":\"GIFT2026\"}", run.Server);
    }
}

public class ActivityTabsOldTimedChestTests
{
    [Fact]
    public void AServerRunningTheOldTimedChestOpensItOnTheTimedChestButton()
    {
        // A copy of 10001.json that runs the old timed chest (512) in the new one's (202) place.
        Played run = Play("click \"UI Root/MainFace(Clone)/Obj_right_top2_go/Button_xianShiBaoXiang_go\"\nwait 2\nshow \"UI Root/XianShiBaoXiangFace(Clone)/JueSeMoXing_pn\"\n",
            Heroes.Replace("10001", "{\"activityID\":202,", "{\"activityID\":512,"));
        AssertShown(run, "yiCiYuanBao_txt label=\"20\"");
        Assert.Contains("request 12855 {\"activityID\":512,\"isNeedRank\":1}", run.Server);
    }
}
