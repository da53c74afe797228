/*
 * Each test joins text commands (click, show, wait, type) into one script, mostly from
 * ActivityTabs' shared pieces and literal UI paths, and runs it with Play. It then checks two
 * outputs of the returned Played: the shown labels and sprites, through AssertShown, and the
 * requests sent, as "request <id> <json>" lines in run.Server. The pieces follow in the order of
 * play: a tab is opened before its rows are shown or clicked, and each claim is followed by
 * ActivityTabs.Rewards and ActivityTabs.Close before the next tab. The last test also hands Play
 * an edit that rewrites the copied replies first, so the same buttons meet other activity IDs.
 */
using Xunit;
using static GameRun;

// The activity types of the second half of the activities' list, played as ./run.sh does
// (GameRun.Play) on the shipped player or on a copy of its replies: one class a kind of page. The
// activities screen opens on the month card: its tabs from there on are shown, the last a row down.
public class ActivityTabsGiftTests
{
    [Fact]
    public void TheDrawGiftsShowTheDrawsAndTheVipSaleItsLevelsAndAClaimAndABuyGiveTheirGifts()
    {
        // Kept in a variable because the same dump is taken after tabs 4, 5 and 7; it shows the
        // shared Info_warp list, which holds whichever tab is open.
        string rows = "show \"UI Root/HuoDongFace(Clone)/Others_go/InfoObj/Info_pn/Info_warp\"\n";
        // Tabs 4 and 7 have row 0 claimed, each claim closed before the next tab, while tab 5 is
        // only dumped. The gold is shown before tab 4 is opened again and its row 1 clicked, and
        // the wait 2 gives CardFace(Clone) time to open before it is shown.
        Played run = Play(ActivityTabs.Open + ActivityTabs.Tab(0, 4) + rows + "click " + ActivityTabs.Row + "[0]/Function_sp\"\n" + ActivityTabs.Rewards + ActivityTabs.Close
            + ActivityTabs.Tab(0, 5) + rows + ActivityTabs.Tab(0, 7) + rows + "click " + ActivityTabs.Row + "[0]/Function_sp\"\n" + ActivityTabs.Rewards + ActivityTabs.Close
            + "show \"UI Root/TileFace(Clone)/Obj_right_go/PlayerGold_go\"\n" + ActivityTabs.Tab(0, 4) + "click " + ActivityTabs.Row + "[1]/Function_sp\"\nwait 2\nshow \"UI Root/CardFace(Clone)\"\n");
        // A dump prints whole lines, so each label must carry its colour codes such as [5AFF00]
        // and [-] exactly. The trailing newline in "CardFace(Clone)\n" makes that line end at the
        // node name, so nothing else may follow it on that line.
        AssertShown(run, "progress_txt label=\"[5AFF00]12/10[-]\"", "Function_txt label=\"Go\"", "Label_name label=\"[FFFFFF]Elite token[-]\"",
            "haveFunction_sp sprite=\"yilingqutips\"", "progress_txt label=\"[5AFF00]8/20[-]\"",
            "Label_VIPLV_txt label=\"[FF0000]Needs VIP 5[-]\"", "discount_txt label=\"50% off\"", "Label_name label=\"[FFFFFF]Fine refine stone[-]\"", "GoldLabel_txt label=\"320\"", "CardFace(Clone)\n");
        // Assert.Contains searches the whole server log, so these requests may come in any order
        // and among others, but each JSON body must match byte for byte, key order included.
        Assert.Contains("request 12897 {\"activityID\":648,\"type\":3,\"times\":10}", run.Server);
        Assert.Contains("request 16465 {\"activityID\":610,\"id\":21001}", run.Server);
    }
}

public class ActivityTabsRebateTests
{
    [Fact]
    public void TheRebatesShowTheTopUpsSpendingAndCoinsAndEachClaimOrExchangeGivesItsReward()
    {
        // The prefix opens with a quote and ends with a slash, so every use appends a child path
        // and the closing quote.
        const string recharge = "\"UI Root/HuoDongFace(Clone)/Recharge_go/";
        // In order: tab 8 claims row 0, and tab 9's row 0 opens the quantity pop-up, whose use
        // button confirms an exchange. Tab(-1, 9) then claims its row 0, and tab 5 claims the
        // first RechargeItem on the Recharge_go page. Last, the phase-two close button is clicked
        // and the second packet claimed. Each reward pop-up is closed, and the list is shown again
        // before the next tab.
        Played run = Play(ActivityTabs.Open + ActivityTabs.Tab(0, 8) + "click " + ActivityTabs.Row + "[0]/Function_sp\"\n" + ActivityTabs.Rewards + ActivityTabs.Close
            + "show \"UI Root/HuoDongFace(Clone)/Others_go\"\n" + ActivityTabs.Tab(0, 9) + "click " + ActivityTabs.Row + "[0]/Function_sp\"\nwait 1\n"
            + "click \"UI Root/EquipUsingPropFace(Clone)/Obj_using_num_wind_go/Button_using_btn\"\n" + ActivityTabs.Rewards + ActivityTabs.Close + "show \"UI Root/HuoDongFace(Clone)/Others_go\"\n"
            + ActivityTabs.Tab(-1, 9) + "click " + ActivityTabs.Row + "[0]/Function_sp\"\n" + ActivityTabs.Rewards + ActivityTabs.Close + "show \"UI Root/HuoDongFace(Clone)/Others_go\"\n"
            + ActivityTabs.Tab(0, 5) + "wait 1\nclick " + recharge + "Obj_Recharge_go/Panel_Recharge_pn/Grid_Recharge_go/RechargeItem[0]/Btn_lingQu_sp\"\n" + ActivityTabs.Rewards + ActivityTabs.Close
            + "show " + recharge + "Obj_Recharge_go\"\nclick " + recharge + "Btn_Phase2Close_sp\"\nwait 1\nclick " + recharge + "JieDuan2_go/HongBao2_sp\"\n" + ActivityTabs.Rewards + ActivityTabs.Close);
        // The last string spans two dump lines, the second indented four spaces, so it holds only
        // where the Gold name line directly follows a count of 30.
        AssertShown(run, "num_txt label=\"[FFD800FF]300 gold[-]  Big top-up\"", "Function_txt label=\"Top up\"", "Label_name label=\"[FFFFFF]Refine stone[-]\"",
            "progress_txt label=\"[5AFF00]Exchanged 1/5[-]\"", "Label_Common01_txt label=\"Held: 1\"", "progress_txt label=\"[5AFF00]150/500[-]\"",
            "Label_name label=\"[FFFFFF]Elite token[-]\"", "jinDu_txt label=\"[5AFF00]300/1000[-]\"", "Label_num label=\"30\"\n    Label_name label=\"[FFFFFF]Gold[-]\"");
        // One request per claim or exchange, in the order of the script, though the assertion does
        // not check order.
        foreach (string claim in new[] { "17313 {\"activityID\":621,\"goldNum\":60}", "17323 {\"activityID\":622,\"id\":22201,\"times\":1}", "17333 {\"activityID\":623,\"id\":22301}",
            "16275 {\"activityID\":652,\"id\":5202}", "16277 {\"activityID\":652}" })
            Assert.Contains("request " + claim, run.Server);
    }
}

public class ActivityTabsHolidayTests
{
    [Fact]
    public void TheHolidayTabsClaimAChallengeBuyAGiftAndExchangeWhatThePlayerHolds()
    {
        const string face = "\"UI Root/HolidayActivityFace(Clone)/";
        // The prefix stops at the opening bracket, so each use appends a tab index and "]\"".
        const string tab = "click " + face + "ToggleObj/Toggle_pn/Toggle_warp/HolidayActivityToggleItem[";
        const string row = face + "InfoObj/Info_pn/Info_warp/HolidayActivityTaskItem[";
        // Tab 1 claims row 0 and tab 2 buys row 0. Tab 3 first clicks row 2, which only raises a
        // FloatText, then exchanges row 0 through the quantity pop-up. The final show reads row
        // 0's progress after the exchange, which is where the expected "Exchanged 1/5" comes from.
        Played run = Play("click \"UI Root/MainFace(Clone)/Obj_right_top2_go/Button_HolidayActivity_go\"\nwait 2\n" + tab + "1]\"\nwait 1\nclick " + row + "0]/Function_sp\"\n" + ActivityTabs.Rewards + ActivityTabs.Close
            + tab + "2]\"\nwait 1\nclick " + row + "0]/Function_sp\"\n" + ActivityTabs.Rewards + ActivityTabs.Close + "show " + face + "InfoObj/Info_pn\"\n"
            + tab + "3]\"\nwait 1\nclick " + row + "2]/Function_sp\"\nshow \"UI Root/FloatText\"\nclick " + row + "0]/Function_sp\"\nwait 1\n"
            + "click \"UI Root/EquipUsingPropFace(Clone)/Obj_using_num_wind_go/Button_using_btn\"\n" + ActivityTabs.Rewards + ActivityTabs.Close + "show " + row + "0]/progress_txt\"\n");
        // "Not enough items" is the FloatText from tab 3's row 2; the three requests below come
        // from the other three clicks.
        AssertShown(run, "Label_name label=\"[FFFFFF]Exp potion[-]\"", "context_txt label=\"Stone bundle for 60 gold[DBC0AAFF] (1/2)[-]\"", "haveFunction_sp sprite=\"yigoumaitips\"", "discount_txt label=\"40% off\"",
            "FloatText label=\"Not enough items\"", "Label_name label=\"[FFFFFF]Fine refine stone[-]\"", "progress_txt label=\"[5AFF00]Exchanged 1/5[-]\"");
        Assert.Contains("request 10903 {\"missionID\":10201,\"kind\":3}", run.Server);
        Assert.Contains("request 15507 {\"activityID\":603,\"sellID\":10301,\"eventID\":10301}", run.Server);
        Assert.Contains("request 15511 {\"activityID\":604,\"exchangeID\":10401,\"times\":1}", run.Server);
    }
}

public class ActivityTabsReturnGiftTests
{
    [Fact]
    public void TheReturnGiftsTabsClaimTheDaysTopUpAndAChallengeAndBuyThePrivilegePack()
    {
        const string face = "\"UI Root/OpenReturnGiftsFace(Clone)/";
        const string tab = "click " + face + "ToggleObj/Toggle_pn/Toggle_warp/HolidayActivityToggleItem[";
        // Begins with a newline because each tab click built from the prefix ends at its closing
        // quote; it then claims row 0 of whichever tab was just opened.
        const string claim = "\nwait 1\nclick " + face + "InfoObj/Info_pn/Info_warp/HolidayActivityTaskItem[0]/Function_sp\"\n";
        // Tabs 1, 2 and 3 are each opened, have row 0 claimed, and have the reward closed in the
        // same way; only tab 3's list is shown at the end.
        Played run = Play("click \"UI Root/MainFace(Clone)/Obj_right_top2_go/Button_ReturnGifts_go\"\nwait 2\n" + tab + "1]\"" + claim + ActivityTabs.Rewards + ActivityTabs.Close
            + tab + "2]\"" + claim + ActivityTabs.Rewards + ActivityTabs.Close + tab + "3]\"" + claim + ActivityTabs.Rewards + ActivityTabs.Close + "show " + face + "InfoObj/Info_pn\"\n");
        // The first string spans two indented dump lines, tying the 5000 count to the Copper name
        // line below it.
        AssertShown(run, "Label_num label=\"5000\"\n    Label_name label=\"[FFFFFF]Copper[-]\"", "Label_num label=\"8000\"", "Label_name label=\"[FFFFFF]Exp potion[-]\"",
            "context_txt label=\"Privilege pack for 100 gold[DBC0AAFF] (1/1)[-]\"", "discount_txt label=\"60% off\"");
        foreach (string request in new[] { "16511 {\"activityID\":632,\"rewardID\":40201}", "10903 {\"missionID\":40301,\"kind\":3}", "16507 {\"activityID\":634,\"sellID\":40401,\"eventID\":40401}" })
            Assert.Contains("request " + request, run.Server);
    }
}

public class ActivityTabsOtherServerTests
{
    [Fact]
    public void AServerRunningTheOldGodTreasureTheCrossServerSecretTreasureAndTheOldDailyGiftShowsThemOnTheSameButtons()
    {
        // A copy of 10001.json: the server runs activities 650, 605 and 653 in place of 303, 216 and 104.
        System.Action<string> edit = replies =>
        {
            // The quote before the key and the comma after the number make each pattern match only
            // that whole ID, so 303 cannot match inside a longer number such as 3031.
            foreach (string[] swap in new[] { new[] { "303", "650" }, new[] { "216", "605" }, new[] { "104", "653" } })
                Heroes.Replace("10001", "\"activityID\":" + swap[0] + ",", "\"activityID\":" + swap[1] + ",")(replies);
        };
        const string row = "click \"UI Root/MainFace(Clone)/Obj_right_top2_go/";
        // Clicks the back button and waits one step, returning to the main screen so the next
        // top-right button can be clicked.
        const string back = "click \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\n";
        // Each screen is opened from its main-screen button, dumped once, then left with the back
        // button, so all three run from one session with the edited replies.
        Played run = Play(row + "Button_GodWillTreasures_go\"\nwait 2\nshow \"UI Root/OpenGodWillTreasure(Clone)/Obj_Right_go\"\n" + back
            + row + "Button_SecretTreasure_go\"\nwait 2\nshow \"UI Root/SecretTreasureFace(Clone)/Left_go/LeftGo/AllRankAward_txt\"\n" + back
            + "click \"UI Root/MainFace(Clone)/Obj_right_top1_go/Button_dailyGift_go\"\nwait 2\nshow \"UI Root/VipFace(Clone)/VIPIcon_pn\"\n", edit);
        AssertShown(run, "Rank_txt label=\"Ranks 2 to 10\"", "MyIntegral_txt label=\"150\"", "AllRankAward_txt label=\"Cross-server rank rewards\"",
            "Label_reward label=\"Recruit pack\"", "Label_buy_count label=\"1/1\"");
        // Only the start of each body is matched, so the swapped activityID must lead the request
        // while any later fields may vary.
        foreach (string request in new[] { "16151 {\"activityID\":650,", "15951 {\"activityID\":605,\"isRequest\":1,", "16331 {\"activityID\":653}" })
            Assert.Contains("request " + request, run.Server);
    }
}
