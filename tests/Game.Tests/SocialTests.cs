/*
 * Checks the main screen's social features through text scripts. Each test joins path constants
 * into click, wait, type and show commands and hands them, with the expected lines, to
 * Social.Shows. Shows plays the script once through GameRun.Play and judges only its output and
 * log. A test therefore passes on what the screens show after the server's replies, not on game
 * data.
 */
using Xunit;
using static GameRun;

// The social features of the main screen, each played as ./run.sh does (GameRun.Play) on the
// shipped player: tasks, mail, friends, chat, leaderboards and red envelopes. One class a
// feature, so that they run side by side.
static class Social
{
    /// <summary>
    /// Opens a quoted path under the main screen; callers finish the path and its quote.
    /// </summary>
    public const string Main = "\"UI Root/MainFace(Clone)/";
    /// <summary>
    /// Opens the more menu and leaves a click path open for the menu's button. For example, More
    /// plus Button_friend_go and a quote clicks the friends button one second after the menu opens.
    /// </summary>
    public const string More = "click \"UI Root/MainFace(Clone)/Obj_left_go/Button_more_go\"\nwait 1\nclick \"UI Root/MainFace(Clone)/Panel_zhedang_pn/Sprite_more_sp/Grid_more_grd/";

    // Plays the commands and checks that each shown line is in the output, every command found its
    // object and the engine's log holds no exception.
    public static void Shows(string commands, params string[] shown)
    {
        Played run = Play(commands);
        foreach (string line in shown)
            Assert.True(run.Output.Contains(line), line + " is not shown in\n" + run.Output);
        // Only lines that start with "error:" count, so the word appearing inside a label does not
        // fail the test.
        Assert.DoesNotContain(run.Output.Split('\n'), l => l.StartsWith("error:"));
        // The whole log is the failure message.
        Assert.False(run.Log.Contains("Exception"), run.Log);
    }
}

public class TaskTests
{
    [Fact]
    public void TasksListAndAClaimShowsTheRewardAndTheCopper()
    {
        // Left without its closing quote, so it is shown whole and also used as the prefix of the
        // first TaskItem.
        const string list = "\"UI Root/TaskFace(Clone)/Obj_DailyTask_go/DailyTask_pn/DailyTask_go";
        // The claimable task sorts first; its claim (10903) adds its copper and item.
        Social.Shows("click " + Social.Main + "Obj_left_go/Button_task_go\"\nwait 2\nshow " + list + "\"\nclick " + list + "/TaskItem\"\nwait 2\n"
            + "show \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\nshow \"UI Root/TileFace(Clone)/Obj_right_go/PlayerCoins_go\"\n",
            "Label_Name_txt label=\"Three recruits\"", "Label_Name_txt label=\"Three battles\"", "Label_count_txt label=\"1/3\"",
            "Label_name label=\"[FFFFFF]Recruit token[-]\"", "Label_num label=\"2000\"", "CoinsLabel_txt label=\"52000\"");
    }

    [Fact]
    public void AChestNotReachedIsPreviewedAndOneReachedIsOpened()
    {
        // Prefix of the chest slots, where the appended digit picks one: 1 is the 60 chest, 0 the
        // 30 chest and 4 the one needing 150.
        const string boxes = "\"UI Root/TaskFace(Clone)/Obj_DailyTask_go/Obj_dailyBox/Obj_DailyBox_go/Obj_DailyBox_go";
        // Activeness 20 previews the 60 chest; the one-key claim (10907) gives 30, and the 30 chest opens (10905).
        Social.Shows("click " + Social.Main + "Obj_left_go/Button_task_go\"\nwait 2\nclick " + boxes + "1/obj_Box/Sprite_Box\"\nwait 1\n"
            + "show \"UI Root/BoxRewardsFace(Clone)\"\nclick \"UI Root/BoxRewardsFace(Clone)/Button_ok_go\"\nclick \"UI Root/TaskFace(Clone)/OneKey_pn/oneKey_go\"\nwait 2\n"
            + "click \"UI Root/RewardsBaoXiangFace(Clone)/Ensure_go\"\nwait 1\nclick " + boxes + "0/obj_Box/Sprite_Box\"\nwait 2\n"
            + "show \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\nshow " + boxes + "0\"\nshow " + boxes + "4\"\n",
            "Label_Activeness_txt label=\"Activity: 20/60\"", "LabelNum label=\"2\"", "Label_name label=\"[FFFFFF]Stamina[-]\"",
            "Sprite_Box sprite=\"baoxiang_dakai\"", "Lable_BoxInfo label=\"Needs 150 activity\"");
    }
}

public class MailTests
{
    [Fact]
    public void AMailOpensAndItsAttachmentsAreClaimedLeavingOneUnread()
    {
        const string button = Social.Main + "Obj_left_go/Button_email_go\"";
        // The mail button is shown before and after the claim, so both unread counts, 2 and then
        // 1, are in the output.
        Social.Shows("show " + button + "\nclick " + button + "\nwait 2\nshow \"UI Root/YouJianFace(Clone)\"\n"
            + "click \"UI Root/YouJianFace(Clone)/Obj_equip_go/Panel_equip_pn/Grid_equip_go/YouJianItem\"\nwait 1\n"
            + "show \"UI Root/YouJianChaKanFace(Clone)\"\nclick \"UI Root/YouJianChaKanFace(Clone)/Btn_lingQu_sp\"\nwait 2\n"
            + "show \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\nshow " + button + "\nshow \"UI Root/TileFace(Clone)/Obj_right_go/PlayerCoins_go\"\n",
            "Obj_emailReadPoint_go label=\"2\"", "biaoTi_txt label=\"Thanks\"", "faJianRen_txt label=\"Rose\"",
            "neiRong_txt label=\"A gift for a new hero.\"", "LabelNum label=\"1000\"",
            "Label_name label=\"[FFFFFF]Stamina[-]\"", "Obj_emailReadPoint_go label=\"1\"", "CoinsLabel_txt label=\"51000\"");
    }
}

public class FriendTests
{
    [Fact]
    public void FriendsListAnEmptyNameIsRefusedAndANameIsAsked()
    {
        const string add = "\"UI Root/AddBuddyFace(Clone)/";
        // Sure is clicked once with the input empty, which gives the refusal float, and again
        // after typing a name. The whole UI Root is shown to catch the sent float before the
        // waiting list tab opens.
        Social.Shows(Social.More + "Button_friend_go\"\nwait 2\nshow \"UI Root/BuddyFace(Clone)/Obj_BuddyList_go\"\n"
            + "click \"UI Root/BuddyFace(Clone)/Obj_BuddyList_go/Button/AddBuddy_btn\"\nwait 1\nclick " + add + "ButtonSure_btn\"\nshow \"UI Root/FloatText\"\n"
            + "type " + add + "NameInput_ip\" River\nclick " + add + "ButtonSure_btn\"\nwait 1\nshow \"UI Root\"\n"
            + "click \"UI Root/BuddyFace(Clone)/Toggle/Toggle_WaitingList_tog\"\nwait 1\nshow \"UI Root/BuddyFace(Clone)/Obj_WaitingList_go\"\n",
            "BuddyName_txt label=\"Rose\"", "BUddyState_txt label=\"Online\"", "BuddyName_txt label=\"Stone\"", "BUddyState_txt label=\"1 days ago \"",
            "BuddyNum_txt label=\"2/50\"", "FloatText label=\"Enter the name of the player to add\"", "FloatText label=\"Friend request sent\"",
            "BuddyName_txt label=\"Lake\"", "BuddyName_txt label=\"Pine\"");
    }
}

public class ChatTests
{
    [Fact]
    public void ChatOpensAndASentMessageJoinsThePushedOnes()
    {
        const string chat = "\"UI Root/LiaoTianFace(Clone)/bg_go/huaDong_go/";
        // The typed message is sent, then the whole message list is shown, holding the pushed
        // messages and the sent one.
        Social.Shows("click \"UI Root/ChatSmallFace(Clone)/dragScroll_go\"\nwait 2\ntype " + chat + "wenzi_go/shuRuKuang_ip\" Hello everyone\n"
            + "click " + chat + "btnFaSong_btn\"\nwait 2\nshow " + chat + "Obj_equip_go\"\n",
            "OtherContent_txt label=\"Who joins the union war tonight?\"", "OtherContent_txt label=\"Count me in.\"", "MeContent_txt label=\"Hello everyone\"",
            // A sender with no head or frame shows the default head.
            "OtherPlayerIcon_go\n              UI_Icon_player(Clone)\n                Sprite_icon sprite=\"head_1101\"");
    }
}

public class LeaderboardTests
{
    [Fact]
    public void ThePowerRankingShowsTheRanksAndThePlayersOwn()
    {
        // One show of the ranking screen holds every checked line: the player's rank and power and
        // the listed names.
        Social.Shows(Social.More + "Button_leaderboards_go\"\nwait 2\nshow \"UI Root/TopInfo(Clone)\"\n",
            "Ranking_txt label=\"3\"", "RankContext_txt label=\"My power: 8600\"", "Rank sprite=\"no1icon\"",
            "name label=\"Stone\"", "name label=\"Cloud\"", "name label=\"Tester\"");
    }
}

public class RedEnvelopeTests
{
    [Fact]
    public void AnEnvelopeIsGrabbedAndItsCopperShown()
    {
        const string grid = "\"UI Root/OpenRedEnvelopesFace(Clone)/Obj_RedEnvelopesGrab_go/Panel_RedEnvelopesPropsG_pn/Grid_RedEnvelopesPropsG_warp";
        // The receive screen and the top bar are shown after the grab, so both the grabbed 800 and
        // the new copper total appear.
        Social.Shows(Social.More + "Button_RedEnvelopes_go\"\nwait 2\nshow " + grid + "\"\nclick " + grid + "/RedEnvelopesItem\"\nwait 2\n"
            + "show \"UI Root/OpenReceiveFace(Clone)\"\nshow \"UI Root/TileFace(Clone)/Obj_right_go/PlayerCoins_go\"\n",
            "Name_txt label=\"Rose\"", "VIPRed_txt label=\"Big copper envelope\"", "ReceiveNum_txt label=\"800\"",
            "ReceiveName_txt label=\"Rose\"", "CoinsLabel_txt label=\"50800\"");
    }
}
