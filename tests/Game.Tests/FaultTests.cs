using System.Linq;
using Xunit;
using static GameRun;

// Faults seen by use, each played as ./run.sh does (GameRun.Play) on the shipped player: a disabled
// button's click, grids whose prefab holds the slots, the spending rank's board and the check-in
// gifts' cumulative list. One class a job, so that they run side by side.
static class Fault
{
    /// <summary>
    /// The prefix opens a quote and ends with a slash: callers append the rest of the path and
    /// close the quote, as in Main + "Obj_left_go/Button_email_go\"".
    /// </summary>
    public const string Main = "\"UI Root/MainFace(Clone)/";

    /// <summary>
    /// Unlike GameRun.AssertShown, this does not reject "error:" lines in the output, so a test can
    /// assert on the error that a show of a missing object prints.
    /// </summary>
    public static string Played(string commands)
    {
        Played run = Play(commands);
        Assert.False(run.Log.Contains("Exception"), run.Log);
        return run.Output;
    }

    public static int Count(string output, string text)
    {
        // Trim drops the tree's indentation, so a node counts at any depth; matching the whole
        // line means a node printed with attributes after its name is not counted as the bare
        // name.
        return output.Split('\n').Count(l => l.Trim() == text);
    }
}

public class DisabledButtonTests
{
    [Fact]
    public void AClaimedMailsGreyedButtonSendsNoSecondClaim()
    {
        // The path ends with its closing quote and a newline, so the same string serves as the
        // target of both click and show.
        const string read = "\"UI Root/YouJianChaKanFace(Clone)/Btn_lingQu_sp\"\n";
        // The script opens the mail list, opens the first mail, claims it, dismisses the rewards
        // screen, then prints and clicks the greyed claim button again before asking for the
        // rewards screen.
        string output = Fault.Played("click " + Fault.Main + "Obj_left_go/Button_email_go\"\nwait 2\n"
            + "click \"UI Root/YouJianFace(Clone)/Obj_equip_go/Panel_equip_pn/Grid_equip_go/YouJianItem\"\nwait 1\n"
            + "click " + read + "wait 2\nclick \"UI Root/RewardsBaoXiangFace(Clone)/Ensure_go\"\nwait 1\n"
            + "show " + read + "click " + read + "wait 2\nshow \"UI Root/RewardsBaoXiangFace(Clone)\"\n");
        Assert.Contains("Btn_lingQu_txt label=\"Claimed\"", output);
        // A second claim (12105) would open the rewards screen again.
        Assert.Contains("error: no active object UI Root/RewardsBaoXiangFace(Clone)", output);
    }
}

public class SlotTests
{
    [Fact]
    public void TheDailyGiftsPackOpensOnAClick()
    {
        string output = Fault.Played("click " + Fault.Main + "Obj_right_top1_go/Button_dailyGift_go\"\nwait 2\n"
            + "click \"UI Root/VipFace(Clone)/VIPIcon_pn/VIPIcon_go/VipCardItem\"\nwait 2\nshow \"UI Root/VipPopFace(Clone)\"\n");
        // Exactly one node named VipPopFace(Clone) means the pop-up opened, and opened once.
        Assert.Equal(1, Fault.Count(output, "VipPopFace(Clone)"));
    }

    [Fact]
    public void TheVipScreenShowsTheLevelsGifts()
    {
        string output = Fault.Played("click " + Fault.Main + "Obj_right_top1_go/Button_vipPackage_go\"\nwait 2\n"
            + "show \"UI Root/VipFace(Clone)/Obj_privilege_go/Obj_rewards/Grid_reward_grd\"\n");
        // VIP 3's gifts: 5, 20 and 20.
        Assert.Equal(3, Fault.Count(output, "UI_Icon_goods(Clone)"));
        Assert.Contains("LabelNum label=\"5\"", output);
    }

    [Fact]
    public void TheWinScreenShowsTheFinishRepliesItems()
    {
        // 10023.json: a holiday gift and four star stones, which show as two while the double drops (activity 525) run.
        const string win = "\"UI Root/WinFace(Clone)/";
        string output = Fault.Played("click " + Fault.Main + "Obj_right_down_go/Button_level_go\"\nwait 2\n"
            + "click \"UI Root/SceneFace(Clone)/Panel_Scene_pn/Obj_move_go/Chapter 1/Bandit Camp-1001/big_sce\"\nwait 1\n"
            + "click \"UI Root/SceneInfoFace(Clone)/Button_enter_go\"\nwait 10\nclick " + win + "Obj_GradeStar_go/Sprite_click_sp\"\nwait 3\n"
            + "show " + win + "Obj_Reward_go/Trophies_go\"\n");
        Assert.Contains("LabelNum label=\"1\"", output);
        Assert.Contains("LabelNum label=\"2\"", output);
    }
}

public class RankBoardTests
{
    [Fact]
    public void TheSpendingRanksBoardShowsItsSixteenItems()
    {
        string output = Fault.Played("click " + Fault.Main + "Obj_right_top2_go/Button_ConsumptionRank_go\"\nwait 3\n"
            + "show \"UI Root/OpenConsumptionRankFace(Clone)/Obj_RightDown_go/itemPanel/itemTable_go\"\n");
        // Each gift on the board is one UI_Icon_goods(Clone) node under the item table, so 16
        // nodes means 16 items.
        Assert.Equal(16, Fault.Count(output, "UI_Icon_goods(Clone)"));
    }
}

public class CheckInGiftTests
{
    [Fact]
    public void TheCheckInGiftsListEachCumulativeRewardOnce()
    {
        string output = Fault.Played("click " + Fault.Main + "Obj_right_top2_go/Button_CheckInGiftGiving_go\"\nwait 3\n"
            + "show \"UI Root/OpenCheckInGiftGivFace(Clone)/Grid_GrandCheckIn_warp\"\n");
        // A count of exactly one per day label requires that the list shows each cumulative reward
        // once.
        Assert.Equal(1, Fault.Count(output, "Label_Introduction_txt label=\"Sign in 2 days\""));
        Assert.Equal(1, Fault.Count(output, "Label_Introduction_txt label=\"Sign in 3 days\""));
    }
}
