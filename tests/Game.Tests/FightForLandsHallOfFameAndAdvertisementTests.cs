using Xunit;

// The fight for the lands with its finish and promotion, the hall of fame's reward and the
// advertisement pop-up, each played as ./run.sh does (GameRun.Play), one class a group so that they
// run side by side.
public class FightForLandsTests
{
    const string Face = "\"UI Root/PvpFightForFace(Clone)/";
    const string Open = Pvp.Open + "[3]/fightfor\"\nwait 2\n";
    // Wei's grand commandant (13101.json: Elm), whose tile asks for the office's holders (13103).
    const string Office = "click " + Face + "Obj_model_info_go/FFOfficeItem(Clone)[2]/Obj_tile/Button_dekaron\"\nwait 1\n";

    [Fact]
    public void OnTheShippedSaturdayTheOfficesAndRecordsShowAndTheFightIsNotOpen()
    {
        GameRun.AssertShown(GameRun.Play(Open + "show " + Face + "Obj_model_info_go\"\nshow " + Face + "Obj_fightInfo_go\"\n" + Office
            + "show \"UI Root/FloatText\"\nclick " + Face + "Obj_jump_enter_go/Button_record_go\"\nwait 1\nshow \"UI Root/PvpFFRecordFace(Clone)\"\n"),
            "Label_name label=\"Tester\"", "Label_tip label=\"Took the office of King of Wei\"", "Label_name label=\"Elm\"", "Label_name label=\"0/2\"", "Label_salary label=\"Salary: 3000\"",
            "Label_count_txt label=\"3/5\"", "FloatText label=\"The office fight is not open now\"");
    }

    [Fact]
    public void OnATuesdayAGeneralBeatsTheGrandCommandantToTheFinishAndIsPromoted()
    {
        // A copy of 10001.json: Tuesday 10:00 (the fight's hours) and the player a general of Wei. Elm's team
        // (10033.roleID=3302.json) falls; the finish (10023.customID=801.json) pays 300 salary and makes the
        // player grand commandant, so the fight screen's return shows the promotion.
        System.Action<string> tuesday = Heroes.Replace("10001", "\"roleLoginTime\":1794694400", "\"roleLoginTime\":1794304800");
        System.Action<string> general = Heroes.Replace("10001", "\"fightOfficeType\":1", "\"fightOfficeType\":4");
        GameRun.AssertShown(GameRun.Play(Open + Office + "show \"UI Root/PvpFFOfficeInfoFace(Clone)\"\n"
            + "click \"UI Root/PvpFFOfficeInfoFace(Clone)/PlayerFightItem1_go/Button_fight\"\nwait 28\n"
            + "show \"UI Root/FightforFinishFace(Clone)\"\nclick \"UI Root/FightforFinishFace(Clone)/Button_back_sp\"\nwait 3\n"
            + "show \"UI Root/FFPromotionPopupFace(Clone)\"\nclick \"UI Root/FFPromotionPopupFace(Clone)/FullMask(Clone)\"\nwait 1\n"
            + "show " + Face + "Obj_fightInfo_go\"\n", r => { tuesday(r); general(r); }),
            "Label_plus_txt label=\"Wei: Physical defence +7%\"", "Label_player02_txt label=\"Elm\"", "Label_salary_txt label=\"+300\"",
            "Sprite_office_sp sprite=\"taiwei-js\"", "Label_count_txt label=\"Wei\"", "Label_count_txt label=\"2/5\"");
    }

    [Fact]
    public void OnATuesdayARobotHolderOfTheGovernorsOfficeIsFoughtToTheFinishAndTheSecondAfterIt()
    {
        // A copy of 10001.json on a Tuesday; 13103.officeType=5.json: Iron Guard, a robot (isRealMan 0), is not looked
        // up (no 10033): the fight screen shows its name and power from the office list, and the engine fights its
        // ContestRobot row's monsters to the finish (10023); then Stone Guard's two monsters at its row's level 24.
        const string fight = "click " + Face + "Obj_model_info_go/FFOfficeItem(Clone)[4]/Obj_tile/Button_dekaron\"\nwait 1\n"
            + "click \"UI Root/PvpFFOfficeInfoFace(Clone)/PlayerFightItem{0}_go/Button_fight\"\nwait 3\nshow \"UI Root/Combat_PVPFace(Clone)/IntoSupers_B_go\"\n"
            + "wait 25\nshow \"UI Root/FightforFinishFace(Clone)/Obj_vs\"\n";
        GameRun.Played run = GameRun.Play(Open + string.Format(fight, 1) + "click \"UI Root/FightforFinishFace(Clone)/Button_back_sp\"\nwait 3\n"
            + string.Format(fight, 2), Heroes.Replace("10001", "\"roleLoginTime\":1794694400", "\"roleLoginTime\":1794304800"));
        GameRun.AssertShown(run, "PartyB_Name_txt label=\"Iron Guard\"", "PartyB_Zhanli_txt label=\"5000\"", "Sprite_icon sprite=\"monster20001\"",
            "Label_player02_txt label=\"Iron Guard\"", "Label_player02_txt label=\"Stone Guard\"");
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(run.Output, "Level_txt label=\"24\"").Count);
        Assert.Contains("request 10023 {\"customID\":801,", run.Server);
    }
}

public class HallOfFameRewardTests
{
    [Fact]
    public void AMasterWhoseHallIsFoughtGivesItsRewardsAndOneIsRerolled()
    {
        const string reward = "\"UI Root/HallOfFameRewardFace(Clone)/";
        // 14401.json: Warden, the seventh master, near the player's power (10033.roleID=3407.json: 9000), is
        // fought on checkpoint 7001; back from the win, his challenge screen opens the rewards (10023.customID=7001.json),
        // whose fourth is rerolled (14413) and all claimed (14411).
        Social.Shows(Challenge.Open + "[2]/hallOfFame\"\nwait 2\nclick \"UI Root/HallOfFameFace(Clone)/heros_go/hero7_go\"\nwait 2\n"
            + "click \"UI Root/HallOfFameChallengeFace(Clone)/attribute/jiangli/challenge_sp\"\nwait 28\n"
            + "click \"UI Root/WinFace(Clone)/Obj_Reward_go/ContinueBtn_sp\"\nwait 3\nshow " + reward + "icons\"\n"
            + "click " + reward + "Button_change_go\"\nwait 1\nshow " + reward + "icons/changeicon_inicon\"\nshow " + reward + "gold\"\n"
            + "click " + reward + "Button_ok_go\"\nwait 1\n",
            "Sprite_icon sprite=\"item6\"", "Sprite_icon sprite=\"treasure1\"", "Sprite_icon sprite=\"treasure2\"", "gold_txt label=\"20\"");
    }
}

public class AdvertisementTests
{
    const string BagAndBack = "click \"UI Root/MainFace(Clone)/Obj_left_down_go/Button_bag_go\"\nwait 1\nclick \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 2\n";

    [Fact]
    public void APlayerPastCheckpoint1008SeesTheBannerOnceBackOnTheMainScreenAndItsConfirmClosesIt()
    {
        // A copy of 10071.json's checkpoint push (10014) with 1008 passed. The naming guide shuts the
        // pop-up at the first main screen; back from the bag it shows all_config 1171's banner, which has
        // no target (no go button), and its confirm closes it for good (last_pass2_1): the second
        // return shows no pop-up.
        GameRun.Played run = GameRun.Play(BagAndBack + "show \"UI Root/AdvertisementFace(Clone)\"\n"
            + "click \"UI Root/AdvertisementFace(Clone)/Sure_btn\"\nwait 1\n" + BagAndBack + "show\n",
            Heroes.Replace("10071", "{\"customID\":1003,", "{\"customID\":1008,\"num\":0,\"state\":2,\"star\":3,\"starStatus\":7},{\"customID\":1003,"));
        GameRun.AssertShown(run, "AdvertisementFace(Clone)\n  Obj_movePos\n    Obj_move_go\n      BGItem\n  Sure_btn\n");
        Assert.DoesNotContain("Goface_btn", run.Output);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(run.Output, "AdvertisementFace"));
    }
}
