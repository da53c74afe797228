using System.IO;
using Xunit;

// The GVE team raid (the challenge screen's GVE tile) and the explore land (a daily task's go), played as
// ./run.sh does on the shipped player. One class a mode, so that they run side by side.
public class GveTests
{
    const string Entrance = Challenge.Open + "[0]/GVE\"\nwait 2\n";
    const string Room = "\"UI Root/GveRoomFace(Clone)/";
    const string Places = "\"UI Root/GveFightingRoomFace(Clone)/AllScene_go/GveSceneItem_go";
    const string Create = Entrance + "click \"UI Root/GveEntranceFace(Clone)/CreatTeam_go/CreatTeamBox_go\"\nwait 2\n"
        + "click \"UI Root/GveCreatTeamFace(Clone)/CreatTeam_go\"\nwait 1\nclick \"UI Root/SureAgainFace(Clone)/Tips_go/sureBtn_go\"\nwait 2\n";

    [Fact]
    public void ATeamIsCreatedStartedAndFoughtPlaceByPlaceToTheChapterWin()
    {
        // 16407.json: the team, the player alone; 16417.json: Rose joins, ready; 16419.json: the chapter starts
        // with Rose at the Fire Hall; the Gate Guards' win (16427.customID=10101.json) opens the Demon Lord, whose
        // win ends the chapter (16427.customID=10103.json) and gives its boxes.
        Social.Shows(Create + "click " + Room + "BeginFighting_go\"\nshow \"UI Root/FloatText\"\n"
            + "click " + Room + "TeamList_go/zhezhao_pn/Info_go/InfoWarp_warp/GvePlayerItem_go[1]/InvationFriend_go\"\nwait 2\n"
            + "click \"UI Root/GveInvitationFriendFace(Clone)/Obj_BuddyList_go/Panel_BuddyList_pn/MUI_BuddyList_warp/BuddyItem_go/Away_sp\"\nwait 2\n"
            + "click " + Room + "BeginFighting_go\"\nwait 3\nclick " + Places + "[0]/BoxCollder_go\"\nwait 10\n"
            + "click \"UI Root/TaixuFinishFace(Clone)/Button_back_go\"\nwait 3\nshow " + Places + "[2]\"\n"
            + "click " + Places + "[2]/BoxCollder_go\"\nwait 30\nclick \"UI Root/TaixuFinishFace(Clone)/Button_back_go\"\nwait 8\n"
            + "click \"UI Root/GveTweenFace(Clone)/Customs_go/rewardList_grd/boxParent_go/boxItem_go/boxCollider_go\"\nwait 2\n"
            + "show \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\n",
            "FloatText label=\"A team needs two players or more\"", "beforeTipsContent_txt label=\"[5AFF00]Clear 2 places first: 2/2[-]\"",
            "Label_name label=\"[FFFFFF]Exp pill[-]\"", "Label_num label=\"5\"");
    }

    [Fact]
    public void TeamsAreAskedToJoinAndARequestToJoinIsAgreed()
    {
        // 16411.json: Lake's and Stone's teams; 16406 (in 16407.json): Lake and Pine ask to join, and Lake, agreed
        // (16421.isAgree=1.json), stands in the team.
        Social.Shows(Entrance + "click \"UI Root/GveEntranceFace(Clone)/FindTeam_go/FindTeamBox_go\"\nwait 3\n"
            + "show \"UI Root/GveReqJionTeamFace(Clone)/Info\"\n"
            + "click \"UI Root/GveReqJionTeamFace(Clone)/Info/InfoPanel_pn/Obj_move_go/Move0_go/JoinItem_go/JoinBtn_go\"\nwait 1\n"
            + "show \"UI Root/FloatText\"\nclick \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\n"
            + Create.Substring(Entrance.Length) + "click " + Room + "Audit_go\"\nwait 2\n"
            + "click \"UI Root/GveAuditUI(Clone)/PanelInfo_pn/Info_warp/AuditItem_go/OkBtn_go\"\nwait 2\n"
            + "show \"UI Root/GveAuditUI(Clone)/PanelInfo_pn\"\nshow " + Room + "TeamList_go/zhezhao_pn/Info_go/InfoWarp_warp\"\n",
            "leaderName_txt label=\"Stone\"", "selectNeedPower_txt label=\"Power 8000\"", "FloatText label=\"Request sent\"",
            "RoleName_txt label=\"Pine\"", "noLeaderName_txt label=\"Lake\"");
    }

    [Fact]
    public void TheSweepPickerSweepsACleanedDifficultyAndRefusesAnother()
    {
        // 16403.json: Easy cleared this week; 16441.json: the sweep's rewards.
        const string item = "\"UI Root/QuickSweepGveSelFace(Clone)/Info_pn/Info_warp/QuickSweepGveSelItem";
        Social.Shows(Challenge.Open + "[0]/GVE/Info/sweep_sp\"\nwait 2\nshow " + item + "[1]\"\nclick " + item + "[1]/Function_sp\"\n"
            + "show \"UI Root/FloatText\"\nclick " + item + "[0]/Function_sp\"\nwait 2\nshow \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\n",
            "state_txt label=\"Not cleared\"", "FloatText label=\"Clear this difficulty first\"", "Label_name label=\"[FFFFFF]Refine stone[-]\"");
    }

    [Fact]
    public void TheTeamRaidClosedThisWeekSaysSo()
    {
        GameRun.Played run = GameRun.Play(Challenge.Open + "[0]/GVE\"\nwait 1\nshow \"UI Root/FloatText\"\nshow \"UI Root/ChallengeFace(Clone)/Grid_go\"\n",
            replies => File.WriteAllText(Path.Combine(replies, "16435.json"), "{\"code\":0,\"body\":{\"isOpen\":0}}"));
        GameRun.AssertShown(run, "Reward_txt label=\"Not open this week\"", "FloatText label=\"The team raid is closed this week\"");
    }
}

public class ExploreLandTests
{
    const string Land = "click " + Social.Main + "Obj_left_go/Button_task_go\"\nwait 2\n"
        + "click \"UI Root/TaskFace(Clone)/Obj_DailyTask_go/DailyTask_pn/DailyTask_go/TaskItem[2]/Button_GoWay_Btn\"\nwait 3\n";
    const string Map = "\"UI Root/ExploreLandFace(Clone)/exploreUIFace_go/";

    [Fact]
    public void APlaceIsExploredAndFoughtAndTheBossClearsTheFloor()
    {
        // 16851.first.json: the week's summary, once; 16853.json: the fog of place 5 hides a bandit band, whose
        // fight ends in 16857.json's rewards; the boss (16857.type=999.json) clears the floor.
        Social.Shows(Land + "show \"UI Root/ExploreLandGiftFace(Clone)\"\nclick \"UI Root/ExploreLandGiftFace(Clone)/Ensure_go\"\nwait 1\n"
            + "click " + Map + "Grid_Others_go/Grid_Others_go4\"\nwait 1\nclick " + Map + "Grid_Others_go/Grid_Others_go4\"\nwait 2\n"
            + "show \"UI Root/ExploreLandInfoFace(Clone)/Label\"\nclick \"UI Root/ExploreLandInfoFace(Clone)/Button/Button_enter_go\"\nwait 10\n"
            + "show \"UI Root/TaixuFinishFace(Clone)/Grid_grd\"\nclick \"UI Root/TaixuFinishFace(Clone)/Button_back_go\"\nwait 4\n"
            + "click " + Map + "Button_function_go/Exploreall_go\"\nwait 2\nclick \"UI Root/ExploreLandInfoFace(Clone)/Button/Button_enter_go\"\nwait 20\n"
            + "click \"UI Root/TaixuFinishFace(Clone)/Button_back_go\"\nwait 4\nshow \"UI Root/ExploreLandUpFace(Clone)\"\n",
            "ShowMultiple_txt label=\"Rewards x1.5\"", "Label_nandu_txt label=\"( Bandit band )\"", "LabelNum label=\"2\"",
            "RewardStr_txt label=\"Floor 3 cleared\"");
    }

    [Fact]
    public void TheThiefTheShrineAndABuyOfActions()
    {
        // The thief (place 3) runs off; the shrine (place 4) gives 16857.json's rewards; 16861.json: actions bought.
        Social.Shows(Land + "click \"UI Root/ExploreLandGiftFace(Clone)/Ensure_go\"\nwait 1\nclick " + Map + "Grid_Others_go/Grid_Others_go2\"\nwait 2\n"
            + "show \"UI Root/ExploreLandThiefFace(Clone)/BG\"\nclick \"UI Root/ExploreLandThiefFace(Clone)/LayoutBtnList_go/Button_run_go\"\nwait 1\n"
            + "click " + Map + "Grid_Others_go/Grid_Others_go3\"\nwait 2\nclick \"UI Root/ExploreLandEventFace(Clone)/LayoutBtnList_go/Button_Event1_go\"\nwait 2\n"
            + "show \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\nclick " + Map + "Button_function_go/PlayerEnergy_go/Button_addEnergy_btn\"\nwait 2\n"
            + "click \"UI Root/ExploreLandActionFace(Clone)/Button_buy_go\"\nwait 2\nshow " + Map + "Button_function_go/PlayerEnergy_go\"\n",
            "title_txt label=\"A thief\"", "Label_name label=\"[FFFFFF]Exp pill[-]\"", "EnergyLabel_txt label=\"50/30\"");
    }

    [Fact]
    public void TheBossWaitsUntilTheFloorIsExplored()
    {
        GameRun.Played run = GameRun.Play(Land + "click \"UI Root/ExploreLandGiftFace(Clone)/Ensure_go\"\nwait 1\n"
            + "click " + Map + "Button_function_go/Exploreall_go\"\nshow \"UI Root/FloatText\"\n",
            replies => File.WriteAllText(Path.Combine(replies, "16851.json"), File.ReadAllText(Path.Combine(replies, "16851.json")).Replace("\"explorePoint\":100", "\"explorePoint\":40")));
        GameRun.AssertShown(run, "FloatText label=\"Explore this floor fully first\"");
    }
}
