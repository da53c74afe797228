using Xunit;

// The PvP screen's camp fight and cross-server 5v5, played as ./run.sh does on the shipped player
// (a king of Wei on a Saturday, the camp fight's fighting days). One class a mode, so that they run
// side by side.
static class Pvp
{
    public const string Open = "click \"UI Root/MainFace(Clone)/Obj_right_down_go/Button_pvp_go\"\nwait 1\n"
        + "click \"UI Root/PvpFace(Clone)/Panel_Item_pn/Grid_go/ChallengeItem(Clone)";
}

public class CampFightTests
{
    const string Main = "\"UI Root/CampFightMainFace(Clone)/";
    const string Open = Pvp.Open + "[3]/campfight\"\nwait 1\n";
    // The login's server time moved back two days (Thursday night: joining) or to Friday 11:00 (assignment).
    const string Login = "\"roleLoginTime\":1794694400";

    [Fact]
    public void AnOpponentOfTheCityIsFoughtFromTheReadyScreenToTheFinish()
    {
        const string fight = "\"UI Root/CampFightMyFightFace(Clone)/";
        // 13201.json: the player holds Luoyang with four entries left; 13235.json: Hawk and Reed to fight.
        // Hawk's team (10033.roleID=3201.json) falls, and the finish shows his points and the rewards (10023).
        // Its back returns to my fights, whose top bar's back goes to the map and on to the main screen.
        const string back = "click \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\n";
        GameRun.AssertShown(GameRun.Play(Open + "show " + Main + "Obj_citys_list/Button_luoYang\"\nclick " + Main + "Button_myFight_go\"\nwait 1\n"
            + "show " + fight + "Obj_info_down/Label_enterCount\"\nshow " + fight + "Grid_enemyList_grd\"\n"
            + "click " + fight + "Grid_enemyList_grd/Grid_enemyList_grd0/Obj_modelInfo/hero2(Clone)\"\nwait 1\n"
            + "show \"UI Root/CampFightingReady(Clone)/Obj_enemy_info\"\nclick \"UI Root/CampFightingReady(Clone)/Button_star_go\"\nwait 25\n"
            + "show \"UI Root/CampFightFinishFace(Clone)\"\nclick \"UI Root/CampFightFinishFace(Clone)/Button_back_go\"\nwait 5\n"
            + "show " + fight + "Obj_info_down/Label_enterCount\"\n" + back + "show " + Main + "Button_myFight_go\"\n" + back
            + "show \"UI Root/MainFace(Clone)/Obj_right_down_go/Button_pvp_go\"\n"),
            "Label_rank label=\"1\"", "Label_enterCount_txt label=\"4/5\"", "Label_name label=\"Hawk\"", "Label_name label=\"Reed\"",
            "Label_enemy_name_txt label=\"Hawk\"", "Label_enemy_office_txt label=\"General\"",
            "Label_integral_txt label=\"Points: 34\"", "LabelNum label=\"2000\"");
    }

    [Fact]
    public void AnOpponentWhoseTeamComesBackEmptyStillOpensTheReadyScreen()
    {
        // Hawk's team (10033) answers with no body: the ready screen names him and draws no rows.
        GameRun.AssertShown(GameRun.Play(Open + "click " + Main + "Button_myFight_go\"\nwait 1\n"
            + "click \"UI Root/CampFightMyFightFace(Clone)/Grid_enemyList_grd/Grid_enemyList_grd0/Obj_modelInfo/hero2(Clone)\"\nwait 1\n"
            + "show \"UI Root/CampFightingReady(Clone)/Obj_enemy_info\"\n",
            replies => System.IO.File.WriteAllText(System.IO.Path.Combine(replies, "10033.roleID=3201.json"), "{\"code\":0}")),
            "Label_enemy_name_txt label=\"Hawk\"");
    }

    [Fact]
    public void TheCitysTeamsTheCampsTeamsTheBonusesTheRanksAndTheRewardsOpenFromTheMap()
    {
        // A city's teams (13205) and a team's players (13207); the camp's teams (13203); a bonus bought
        // (13213) for its gold; the points ranking (13217) and the rewards of the tables.
        GameRun.AssertShown(GameRun.Play(Open + "click " + Main + "Obj_citys_list/Button_changAn\"\nwait 1\n"
            + "click \"UI Root/CampFightCityInfoFace(Clone)/Grid_team_grd/CFTeamItem(Clone)[1]\"\nwait 1\n"
            + "show \"UI Root/CampFightTeamInforFace(Clone)\"\nclick \"UI Root/CampFightTeamInforFace(Clone)/Button_close_go\"\n"
            + "click \"UI Root/CampFightCityInfoFace(Clone)/Button_close_go\"\nclick " + Main + "Button_lookTeam_go\"\nwait 1\n"
            + "show \"UI Root/CampFightLookTeamFace(Clone)\"\nclick \"UI Root/CampFightLookTeamFace(Clone)/Button_close_go\"\n"
            + "click " + Main + "Button_addAttribute_go\"\nwait 1\n"
            + "click \"UI Root/CampFightAddAttributeFace(Clone)/Grid_buyAtt_grd/Grid_buyAtt_grd1/Button_buy\"\nwait 1\n"
            + "show \"UI Root/CampFightAddAttributeFace(Clone)/Label_Attribute_tile\"\nshow \"UI Root/TileFace(Clone)/Obj_right_go/PlayerGold_go\"\n"
            + "click \"UI Root/CampFightAddAttributeFace(Clone)/Button_close_go\"\nclick " + Main + "Button_rankingList_go\"\nwait 1\n"
            + "show \"UI Root/CampFightRankingFace(Clone)/Obj_scoreRewards_go\"\nclick \"UI Root/CampFightRankingFace(Clone)/Button_close_go\"\n"
            + "click " + Main + "Button_rewards_go\"\nwait 1\nshow \"UI Root/CampFightRewardFace(Clone)/Obj_scoreRewards_go\"\n"),
            "Label_name label=\"Birch\"", "Label_city label=\"Chang'an\"", "Label_name label=\"Ash\"",
            "Label_Attribute_txt label=\"[5AFF00]Attack +5%  Defense +10%  HP +0%[-]\"", "GoldLabel_txt label=\"400\"",
            "Label_name label=\"Reed\"", "Label_ranking label=\"[5AFF00]Points 2-3[-]\"");
    }

    [Fact]
    public void TheCityRankingShowsARowForEachCountryWithAPlayerInTheCity()
    {
        const string rank = "\"UI Root/CampFightRankingFace(Clone)/";
        const string rows = "show " + rank + "Obj_cityRewards_go/Grid_cityRewards_grd\"\n";
        // 13217 with Flint, of Qun, in Chang'an: Luoyang has no Qun player, and Chang'an only him.
        GameRun.Played run = GameRun.Play(Open + "click " + Main + "Button_rankingList_go\"\nwait 1\nclick " + rank + "Grid_tog/Button_cityReward_go\"\n"
            + rows + "click " + rank + "Obj_cityRewards_go/Grid_city/Button_changan_go\"\n" + rows,
            Heroes.Replace("13217", "\"score\":30,\"city\":1", "\"score\":30,\"city\":2"));
        GameRun.AssertShown(run, "Label_name label=\"Reed\"\n    Label_power_tile\n      Label_power label=\"3000\"\n"
            + "    Label_score_tile\n      Label_score label=\"60\"\n    Label_ranking label=\"Rank 3\"\nGrid_cityRewards_grd\n"
            + "  Grid_cityRewards_grd0\n    Label_country label=\"[Qun]\"\n    Label_name label=\"Flint\"");
        Assert.DoesNotContain("Grid_cityRewards_grd1", run.Output.Substring(run.Output.IndexOf("Flint")));
    }

    [Fact]
    public void OnTheJoiningNightACityIsSignedUpAndJoined()
    {
        const string sign = "\"UI Root/CampFightSignCityFace(Clone)/";
        // The king signs Chang'an up for attack (13231); joining it (13227) puts the player on its list.
        GameRun.AssertShown(GameRun.Play(Open + "click " + Main + "Button_signCity_go\"\nwait 1\n"
            + "click " + sign + "Grid_city_list/Button_city_yecheng\"\nclick " + sign + "Grid_sign_list/Button_selete_sign_import\"\n"
            + "click " + sign + "Button_ok_go\"\nwait 1\nshow " + sign + "Grid_sign_list\"\nclick " + sign + "Button_close_go\"\n"
            + "click " + Main + "Obj_citys_list/Button_changAn\"\nwait 1\nclick \"UI Root/CampFightJoinCityFace(Clone)/Button_ok_go\"\nwait 1\n"
            + "show \"UI Root/CampFightJoinCityFace(Clone)\"\n", Heroes.Replace("10001", Login, "\"roleLoginTime\":1794532400")),
            "Button_selete_sign_import\n    Sprite_selete", "Label_playerNum_txt label=\"Players 3/30\"", "Label_ok_txt label=\"Leave\"",
            "Label_name label=\"Tester\"");
    }

    [Fact]
    public void OnTheAssignmentMorningTheKingPicksACitysTeam()
    {
        const string pick = "\"UI Root/CampFightSeleteTeamFace(Clone)/";
        // The camp's players (13207.city=0.json): Ash, idle, is sent to Chang'an.
        GameRun.AssertShown(GameRun.Play(Open + "click " + Main + "Obj_citys_list/Button_changAn\"\nwait 1\n"
            + "click " + pick + "Panel_teamList_right_pn/Wrap_team_right_warp/CFSeleteTeamPlayerItem(Clone)[0]\"\n"
            + "click " + pick + "Button_joinPar_go/Button_join_go\"\nwait 1\nshow " + pick + "Panel_teamList_left_pn\"\n"
            + "show " + pick + "Obj_left_teamInfo\"\n",
            Heroes.Replace("10001", Login, "\"roleLoginTime\":1794578400")),
            "Label_name label=\"Ash\"", "Label_personNum_txt label=\"Players 1/30\"", "Label_power_txt label=\"9000\"");
    }

    [Fact]
    public void OnADayWithoutTheCampFightTheTileSaysItIsNotOpen()
    {
        // Tuesday night: the camp fight's schedule (CampFightData.GetCampFightSysState) is closed.
        GameRun.AssertShown(GameRun.Play(Open + "show \"UI Root/FloatText\"\n", Heroes.Replace("10001", Login, "\"roleLoginTime\":1794359600")),
            "FloatText label=\"The camp fight is not open now\"");
    }
}

public class CrossArena5V5Tests
{
    const string Entry = "\"UI Root/CrossArena5V5EntryFace(Clone)/";
    const string Arena = "\"UI Root/CrossArena5V5Face(Clone)/";
    const string Open = Pvp.Open + "[2]/CrossArena5V5\"\nwait 1\n";

    [Fact]
    public void TheGroupIsListedAndAnOpponentIsFoughtToTheResult()
    {
        // 16601.json: team one is in group 101; the group (16605) holds Storm and Frost; Storm's team
        // (16609) falls and the fight's end (16611) opens the result.
        GameRun.AssertShown(GameRun.Play(Open + "show " + Entry + "CrossArena5V5First_go\"\nclick " + Entry + "SignOrFighting_sp\"\nwait 1\n"
            + "show " + Arena + "EnemyList_grd\"\nclick " + Arena + "EnemyList_grd/CrossArena5V5EnemyItem[1]/Icon_sp\"\nwait 1\n"
            + "show \"UI Root/CrossArena5V5FightingFace(Clone)/EnemyGroup\"\nclick \"UI Root/CrossArena5V5FightingFace(Clone)/CrossArenaFighting_go\"\nwait 30\n"
            + "show \"UI Root/ArenaResult_AISFace(Clone)/win_go\"\n"),
            "CrossArena5V5First_txt label=\"[S1]Tester\"", "Name_txt label=\"Frost\"", "cch_txt label=\"[S2]\"",
            "EnemyGroupName_txt label=\"Storm\"", "EnemyGroupPower_txt label=\"4100\"", "player02_txt label=\"Storm\"");
    }

    [Fact]
    public void TheRankTheHelpTheRecordAndTheSweepOpenFromTheirButtons()
    {
        // The ranking (16613), the rewards of the tables, the group's records (16615) and a sweep (16621).
        GameRun.AssertShown(GameRun.Play(Open + "click " + Entry + "Rank_go\"\nwait 1\nshow \"UI Root/CrossArena5V5RankFace(Clone)/CrossRank_pn\"\n"
            + "click \"UI Root/CrossArena5V5RankFace(Clone)/Back_go\"\nwait 1\nclick " + Entry + "Help_go\"\nwait 1\n"
            + "show \"UI Root/CrossArena5V5HelpFace(Clone)/Info_pn/InfoObj/WeekGo\"\nclick \"UI Root/CrossArena5V5HelpFace(Clone)/Button_close_go\"\n"
            + "click " + Entry + "SignOrFighting_sp\"\nwait 1\nclick " + Arena + "FightInfo_go\"\nwait 1\n"
            + "show \"UI Root/CrossArena5V5FightRecordFace(Clone)/GroupInfo_pn/GroupInfo_go/GroupInfo_go1\"\n"
            + "click \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\nclick " + Arena + "OneKeyFight_go\"\nwait 1\n"
            + "show \"UI Root/CrossArena5v5SweepFace(Clone)\"\n"),
            "Core_txt label=\"1100\"", "RewardNo label=\"First of the week\"", "RewardPropNumGo0 label=\"500\"",
            "PlayerName label=\"Storm\"", "DownStateGo2 sprite=\"tiaozhanyulange1\"", "Info_txt label=\"You beat [S2] Frost: +25 points\"");
    }

    [Fact]
    public void OnTheSignUpDaysTheLineUpSignsTheTeamUp()
    {
        const string lineUp = "\"UI Root/CrossArena5V5EmbattleFace(Clone)/";
        // 16601 in its sign-up days, the team not signed: the line-up signs it up (16603).
        GameRun.AssertShown(GameRun.Play(Open + "click " + Entry + "SignOrFighting_sp\"\nwait 1\nshow " + lineUp + "OneGroup\"\n"
            + "click " + lineUp + "GroupSign_go\"\nwait 1\nshow \"UI Root/FloatText\"\n",
            Heroes.Replace("16601", "\"canStart\":3,\"seasonID\":1,\"attackTimes\":5,\"teamGroupIDMap\":[{\"teamID\":1,\"groupID\":101}]",
                "\"canStart\":1,\"seasonID\":1,\"attackTimes\":5,\"teamGroupIDMap\":[]")),
            "OneGroupPower_txt label=\"10100\"", "FloatText label=\"Signed up\"");
    }

    [Fact]
    public void WhileTheGroupsAreMatchedTheEntrySaysSigningUpIsClosed()
    {
        GameRun.Played run = GameRun.Play(Open + "click " + Entry + "SignOrFighting_sp\"\nshow \"UI Root/FloatText\"\n",
            Heroes.Replace("16601", "\"canStart\":3", "\"canStart\":2"));
        GameRun.AssertShown(run, "FloatText label=\"Signing up is closed now\"");
    }
}
