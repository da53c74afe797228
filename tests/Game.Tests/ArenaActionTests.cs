/*
 * Each test builds one script of click, wait, show, scroll and type lines and runs it with
 * GameRun's Play, imported statically. Some tests first rewrite a reply file in the replies folder
 * through Play's callback, which is why File and Path are needed. The text of the shown nodes is
 * then checked with AssertShown, and the requests sent are checked by searching the Played
 * result's Server log. The tests share no state: each run starts from the reply files plus any
 * edit its own callback makes.
 */
using System.IO;
using Xunit;
using static GameRun;

// The actions of the arena, the rankings, tasks, mail, the sweeps and the checkpoint map's boxes
// whose requests had no reply, played as ./run.sh does (GameRun.Play) on the shipped player. One
// class a screen group, so that they run side by side.
public class ArenaActionRankingTests
{
    /// <summary>
    /// One script walks from the arena through the rankings, the union, the fight log and the
    /// cross-server rank. Each wait sits between a click and the next step that reads or clicks the
    /// screen that click opens. The show lines name the subtrees whose text AssertShown searches
    /// afterwards, so a path that changes must change in both places.
    /// </summary>
    [Fact]
    public void TheArenaShowsItsRulesRankingAndReplayAndTheRanksAUnionAndACrossServerPlayer()
    {
        // TextDescription 1: the rules; 10853.json: Rose, the robots of PVProbot 90001 and 90002, Rival and the
        // player; the union ranking's Jade Hall (12255.unionID=2002.json); the fight log (the 10806 push of
        // 10813.json; its replay: ArenaReplayTests); the cross-server rank's reward (10871: 100 gold) and
        // Duke's team (10867.roleID=2002.json).
        Played run = Play(@"click ""UI Root/MainFace(Clone)/Obj_right_down_go/Button_pvp_go""
wait 1
click ""UI Root/PvpFace(Clone)/Panel_Item_pn/Grid_go/ChallengeItem(Clone)/Arena""
wait 2
click ""UI Root/ArenaFace(Clone)/arena_go/MyInfoBG_sp/Ranking/Infor_sp""
wait 1
show ""UI Root/HelpInfo(Clone)/GridScrollView_pn""
click ""UI Root/HelpInfo(Clone)/uibg/CloseBtn_sp""
click ""UI Root/ArenaFace(Clone)/arena_go/MyInfoBG_sp/BtnGrid/BattleRank_sp""
wait 2
show ""UI Root/TopInfo(Clone)/listobj/SvArena_pn""
click ""UI Root/TopInfo(Clone)/TabScrollView_pn/TabGrid_go/TabTopItem[5]""
wait 1
click ""UI Root/TopInfo(Clone)/listobj/SvUnion_pn/GridUnion_go/UnionTopItem[1]""
wait 1
show ""UI Root/TopUnionInfo(Clone)""
click ""UI Root/TopUnionInfo(Clone)/Sprite_Bace_sp""
click ""UI Root/TileFace(Clone)/Obj_left_go/Button_back_go""
wait 1
click ""UI Root/ArenaFace(Clone)/arena_go/MyInfoBG_sp/BtnGrid/BattleInfo_sp""
wait 1
show ""UI Root/BattleInfoPnl(Clone)/BattleGridScrollView_pn""
click ""UI Root/BattleInfoPnl(Clone)/uibg/Close_sp""
click ""UI Root/TileFace(Clone)/Obj_left_go/Button_back_go""
wait 1
click ""UI Root/TileFace(Clone)/Obj_left_go/Button_back_go""
wait 1
click ""UI Root/MainFace(Clone)/Obj_left_go/Button_more_go""
wait 1
click ""UI Root/MainFace(Clone)/Panel_zhedang_pn/Sprite_more_sp/Grid_more_grd/Button_CrossRank_go""
wait 2
click ""UI Root/CrossRankFace(Clone)/ObjPublic/Reward_go""
wait 2
show ""UI Root/RewardsBaoXiangFace(Clone)/Reward_grd""
click ""UI Root/RewardsBaoXiangFace(Clone)/Ensure_go""
click ""UI Root/CrossRankFace(Clone)/ObjPublic/InfoOrBack_go""
wait 1
click ""UI Root/CrossRankFace(Clone)/CrossRankAll_go/CrossRankList_pn/CrossRankList_warp/CrossRankItem[1]/Check_sp""
wait 2
show ""UI Root/TeamFace(Clone)/Obj_heroInfo_go/Obj_HeroShow""
");
        // Each string is a piece of one shown line: a node name followed by its label or sprite.
        // The first one stops before its closing quote, so it matches a rules label that goes on
        // after those words.
        AssertShown(run, "Info_Conent_txt label=\"Challenge a player ranked above you", "name label=\"Rose\"",
            "name label=\"Bandit band\"", "powerLable label=\"Power 1500\"", "Sprite_icon sprite=\"monster20002\"", "name label=\"Brute band\"",
            "UnionName_txt label=\"Jade Hall\"", "Peopson_txt label=\"9/25\"", "Name label=\"Stone\"",
            "Label_name label=\"[FFFFFF]Gold[-]\"", "Label_num label=\"100\"", "HeroName_txt label=\"[FC1FFF]Hunter[-]\"",
            "Grid_go2 sprite=\"star\"");
    }
}

/// <summary>
/// Kept in its own class because its callback edits 10813.json, which the ranking test reads
/// unedited.
/// </summary>
public class ArenaActionBattleLogTests
{
    /// <summary>
    /// The callback cuts 10813.json at its first ",\"push\"" and closes the object again, so
    /// {"code":0,"body":{...},"push":{...}} becomes {"code":0,"body":{...}}, and the screen has
    /// only the reply's body to list.
    /// </summary>
    [Fact]
    public void TheFightLogShowsTheRecordsOfTheReplyWithoutAPush()
    {
        // 10813.json without its 10806 push: the reply's own records, Stone and Rose.
        Played run = Play(Pvp.Open + "/Arena\"\nwait 2\nclick \"UI Root/ArenaFace(Clone)/arena_go/MyInfoBG_sp/BtnGrid/BattleInfo_sp\"\nwait 1\n"
            + "show \"UI Root/BattleInfoPnl(Clone)/BattleGridScrollView_pn\"\n",
            replies => File.WriteAllText(Path.Combine(replies, "10813.json"), File.ReadAllText(Path.Combine(replies, "10813.json")).Split(",\"push\"")[0] + "}"));
        // Both names must appear, so the fight log has to list every record of the reply body, not
        // only its first.
        AssertShown(run, "Name label=\"Stone\"", "Name label=\"Rose\"");
    }
}

/// <summary>
/// Separate because its callback rewrites 10819.json, the quick challenge reply.
/// </summary>
public class ArenaActionQuickFightTests
{
    /// <summary>
    /// Replace deletes that exact item list text, so the reply reaches the finish screen with no
    /// itemList key at all. If the text in the file differs, nothing is removed and the test runs
    /// against the full reply.
    /// </summary>
    [Fact]
    public void AQuickChallengeWhoseReplyHoldsNoItemListShowsItsResult()
    {
        // 10819.json without its item list.
        Played run = Play(Pvp.Open + "/Arena\"\nwait 2\nclick \"UI Root/ArenaFace(Clone)/arena_go/scroll/OppGridScrollView_pn/OpponentGrid_go/OpponentItem[3]/KSChallengebtn\"\nwait 1\n"
            + "show \"UI Root/ArenaFinishFace(Clone)/Other_list_pn\"\n",
            replies => File.WriteAllText(Path.Combine(replies, "10819.json"), File.ReadAllText(Path.Combine(replies, "10819.json")).Replace(",\"itemList\":[{\"itemID\":1140001,\"itemNum\":1}]", "")));
        // The result rows still come from the rest of the reply, here one row named Page with a
        // value of +2.
        AssertShown(run, "name_txt label=\"Page\"", "value_txt label=\"+2\"");
    }
}

/// <summary>
/// Both tests here replace a cross-rank reply with a minimal body, and both expect the rank to be
/// asked for again.
/// </summary>
public class ArenaActionCrossRankWorshipTests
{
    [Fact]
    public void AWorshipWhoseReplyHoldsNoItemsOpensTheRewardsAndAsksTheRankAgain()
    {
        // Holds the opening quote and the screen's path prefix; each use adds a child path and the
        // closing quote.
        const string face = "\"UI Root/CrossRankFace(Clone)/";
        // 10869.json without its item list.
        Played run = Play("click \"UI Root/MainFace(Clone)/Obj_left_go/Button_more_go\"\nwait 1\n"
            + "click \"UI Root/MainFace(Clone)/Panel_zhedang_pn/Sprite_more_sp/Grid_more_grd/Button_CrossRank_go\"\nwait 2\nclick " + face + "ObjPublic/InfoOrBack_go\"\nwait 1\n"
            + "click " + face + "CrossRankAll_go/CrossRankList_pn/CrossRankList_warp/CrossRankItem[1]/BG_sp\"\nclick " + face + "ObjPublic/Worship_sp\"\nwait 2\n"
            + "show \"UI Root/RewardsBaoXiangFace(Clone)/Ensure_go\"\n",
            replies => File.WriteAllText(Path.Combine(replies, "10869.json"), "{\"code\":0,\"body\":{\"worshipTimes\":2}}"));
        // Ensure_go only exists once the rewards window has opened, which it must do even though
        // the body holds only worshipTimes.
        AssertShown(run, "Ensure_go");
        // Cutting the log at the 10869 request means 10865 has to be sent after the worship. An
        // earlier 10865 doesn't count. If 10869 was never sent, IndexOf returns -1 and Substring
        // throws, so the test fails there. The trailing space keeps a longer code that starts with
        // 10865 from matching.
        Assert.Contains("request 10865 ", run.Server.Substring(run.Server.IndexOf("request 10869 ")));
    }

    /// <summary>
    /// Same check as the worship test, but for the reward claim, with a body of {}.
    /// </summary>
    [Fact]
    public void AClaimWhoseReplyIsEmptyOpensTheRewardsAndAsksTheRankAgain()
    {
        // 10871.json with an empty body: a claim that gives no items.
        Played run = Play("click \"UI Root/MainFace(Clone)/Obj_left_go/Button_more_go\"\nwait 1\n"
            + "click \"UI Root/MainFace(Clone)/Panel_zhedang_pn/Sprite_more_sp/Grid_more_grd/Button_CrossRank_go\"\nwait 2\n"
            + "click \"UI Root/CrossRankFace(Clone)/ObjPublic/Reward_go\"\nwait 2\nshow \"UI Root/RewardsBaoXiangFace(Clone)/Ensure_go\"\n",
            replies => File.WriteAllText(Path.Combine(replies, "10871.json"), "{\"code\":0,\"body\":{}}"));
        AssertShown(run, "Ensure_go");
        // As with the worship, the 10865 request must follow 10871 in the log.
        Assert.Contains("request 10865 ", run.Server.Substring(run.Server.IndexOf("request 10871 ")));
    }
}

/// <summary>
/// Only shown text is checked here; the server log isn't searched.
/// </summary>
public class ArenaActionTaskMailTests
{
    /// <summary>
    /// The back click between the two screens returns to the main screen, so the email button can
    /// be reached. Both reward windows are shown before their Ensure_go click, so each reward list
    /// is captured separately.
    /// </summary>
    [Fact]
    public void TheTasksOneKeyClaimAndTheMailsClaimOfAllShowTheirRewards()
    {
        // 10907.json: Three recruits claimed (copper, activeness, a recruit token); 12107.json: both mails'
        // attachments, and the list asked again (12101.json: both read, nothing attached).
        AssertShown(Play(@"click ""UI Root/MainFace(Clone)/Obj_left_go/Button_task_go""
wait 2
click ""UI Root/TaskFace(Clone)/OneKey_pn/oneKey_go""
wait 2
show ""UI Root/RewardsBaoXiangFace(Clone)/Reward_grd""
click ""UI Root/RewardsBaoXiangFace(Clone)/Ensure_go""
click ""UI Root/TileFace(Clone)/Obj_left_go/Button_back_go""
wait 1
click ""UI Root/MainFace(Clone)/Obj_left_go/Button_email_go""
wait 2
click ""UI Root/YouJianFace(Clone)/Btn_yiJianLingQu_sp""
wait 2
show ""UI Root/RewardsBaoXiangFace(Clone)/Reward_grd""
show ""UI Root/YouJianFace(Clone)/Obj_equip_go""
"),
            "Label_name label=\"[FFFFFF]Activeness[-]\"", "Label_name label=\"[FFFFFF]Recruit token[-]\"", "Label_name label=\"[FFFFFF]Exp pill[-]\"",
            "zhuangTai_sp sprite=\"yidubiaoshi\"");
    }
}

/// <summary>
/// A single script chains three screens, so each one is left with back clicks before the main
/// screen's next button is clicked.
/// </summary>
public class ArenaActionSweepTests
{
    /// <summary>
    /// The first sweep-ten click on the Elite 1 checkpoint finds no entries, so it raises the reset
    /// dialog. OK pays the reset, the counter then reads 3/3, and the second sweep-ten click runs
    /// the sweep, shown as "Sweep 3".
    /// </summary>
    [Fact]
    public void ThePrayerTheCrossServerArenaAndAnEliteCheckpointAreSweptAndTheEliteEntriesReset()
    {
        // The prayer (10971: two runes, copper); the cross-server arena's sweep (15019: Falcon holds, Otter and
        // Raven fall); Elite 1's Bandit Camp has no entries left (10071.json), so its sweep asks for the resets
        // (12065), resets them for 20 gold (12063) and sweeps three runs (10027.customID=2001.json).
        AssertShown(Play(@"click ""UI Root/MainFace(Clone)/Obj_left_down_go/Button_sweep_go""
wait 2
click ""UI Root/QuickSweepFace(Clone)/ToggleObj/Toggle_pn/Toggle_warp/QuickSweepToggleItem[1]""
wait 2
click ""UI Root/QuickSweepFace(Clone)/InfoObj/Info_pn/Info_warp/QuickSweepCheckItem[1]/Function_sp""
wait 2
show ""UI Root/RewardsBaoXiangFace(Clone)/Reward_grd""
click ""UI Root/RewardsBaoXiangFace(Clone)/Ensure_go""
click ""UI Root/TileFace(Clone)/Obj_left_go/Button_back_go""
wait 1
click ""UI Root/MainFace(Clone)/Obj_right_down_go/Button_challenge_go""
wait 2
click ""UI Root/ChallengeFace(Clone)/Grid_go/ChallengeItem(Clone)[2]/ArenaInterService""
wait 2
click ""UI Root/ArenaInterServiceFace(Clone)/QuickSweepBtn_sp""
wait 3
show ""UI Root/ArenaInterServiceFace(Clone)/item1_go/succeed1_sp""
show ""UI Root/RewardsBaoXiangFace(Clone)/RewardStr_txt""
wait 1
click ""UI Root/RewardsBaoXiangFace(Clone)/Ensure_go""
click ""UI Root/TileFace(Clone)/Obj_left_go/Button_back_go""
wait 1
click ""UI Root/TileFace(Clone)/Obj_left_go/Button_back_go""
wait 1
click ""UI Root/TileFace(Clone)/Obj_left_go/Button_back_go""
wait 1
click ""UI Root/MainFace(Clone)/Obj_right_down_go/Button_level_go""
wait 2
click ""UI Root/SceneFace(Clone)/Panel_dikuang_pn/Sprite_dikuang_go/Button_jingying_go""
wait 2
click ""UI Root/SceneFace(Clone)/Panel_Scene_pn/Obj_move_go/Elite 1/Bandit Camp-2001/big_sce""
wait 1
click ""UI Root/SceneInfoFace(Clone)/Obj_sweep/Button_sweep_ten_go""
wait 2
show ""UI Root/DialogFace(Clone)/content_txt""
click ""UI Root/DialogFace(Clone)/Btn_go/OKBtn_sp""
wait 2
show ""UI Root/SceneInfoFace(Clone)/Obj_sweep/Label_surp_count_go""
click ""UI Root/SceneInfoFace(Clone)/Obj_sweep/Button_sweep_ten_go""
wait 3
show ""UI Root/SceSweepFace(Clone)/Panel_sweep_pn/Grid_item_grd""
"),
            "Label_name label=\"[00B4FF]Tiger rune[-]\"", "Label_name label=\"[00B4FF]Turtle rune[-]\"", "succeed1_sp sprite=\"shibai\"",
            "RewardStr_txt label=\"2 wins, honour +40, score now 1590\"", "content_txt label=\"Reset the entries for 20 gold? Resets left today: 2\"",
            "Label_surp_count_txt label=\"3/3\"", "Label_tile_txt label=\"Sweep 3\"");
    }
}

/// <summary>
/// Tower rows of the quick-sweep screen, checked by their index in the list.
/// </summary>
public class ArenaActionEndlessTests
{
    /// <summary>
    /// Row 0 is swept to the end of its tries. Row 2 is then clicked after its tries are used up,
    /// and it must answer with "Left: 0" and a float text instead of a sweep.
    /// </summary>
    [Fact]
    public void TheTowersAreListedWithTheirEndlessLevelsAndTheCopperTowerIsSweptToItsLastTry()
    {
        // skip 2 and 3: the copper and exp towers (407, 427, cleared in 10071.json) at the levels of
        // 10087.json; the copper sweep (10027.customID=407.json) runs its three tries (10020 pushed).
        const string row = "\"UI Root/QuickSweepFace(Clone)/InfoObj/Info_pn/Info_warp/QuickSweepCheckItem";
        // The verbatim script is spliced with row, which carries the opening quote. Each @"..."
        // piece therefore starts with the index and a doubled quote, and that doubled quote closes
        // the path.
        AssertShown(Play(@"click ""UI Root/MainFace(Clone)/Obj_left_down_go/Button_sweep_go""
wait 3
show " + row + @"[1]""
click " + row + @"[0]/FunctionSweep_sp""
wait 3
show ""UI Root/SceSweepFace(Clone)/Panel_sweep_pn/Grid_item_grd""
click ""UI Root/SceSweepFace(Clone)/BJ_pn/Button_close_go""
wait 2
show " + row + @"[2]""
click " + row + @"[2]/FunctionSweep_sp""
show ""UI Root/FloatText""
"),
            "des2sweep_txt label=\"Up to God Lv2\"", "Label_tile_txt label=\"Sweep 3\"", "Label_copper label=\"3000\"",
            "des2sweep_txt label=\"Up to God Lv3\"", "FunctionSweeptimes_txt label=\"Left: 0\"", "FloatText label=\"No sweeps left today\"");
    }
}

/// <summary>
/// The map test covers the hidden ranking tabs, the chapter 1 boxes and the boss tip reached from a
/// sweep.
/// </summary>
public class ArenaActionMapTests
{
    /// <summary>
    /// Tabs 2, 3 and 7 of the leaderboard open the level, elite and peak trial rankings.
    /// PassBox-1031 is shown again after its rewards close, and the expected zjbx06 sprite is read
    /// from it. The sweep's boss tip leads to the friend boss screen, where boss4 must be present.
    /// </summary>
    [Fact]
    public void TheHiddenRankingsAndTheMapsBoxesOpenAndTheBossTipGoesToTheFriendBoss()
    {
        // The level, elite and peak trial tabs (top 201, 301, 701: 10855, 10857, 10877); Bandit Fort's chest
        // (special_box 1031, uiType 1: 10057) and chapter 1's aim (chapter_reward 1); a sweep of Bandit Camp
        // wakes a boss (10027.customID=1001.json) whose tip goes to the friend boss from the main city (100).
        AssertShown(Play(@"click ""UI Root/MainFace(Clone)/Obj_left_go/Button_more_go""
wait 1
click ""UI Root/MainFace(Clone)/Panel_zhedang_pn/Sprite_more_sp/Grid_more_grd/Button_leaderboards_go""
wait 2
click ""UI Root/TopInfo(Clone)/TabScrollView_pn/TabGrid_go/TabTopItem[2]""
wait 1
show ""UI Root/TopInfo(Clone)/TitleBG_pn""
click ""UI Root/TopInfo(Clone)/TabScrollView_pn/TabGrid_go/TabTopItem[3]""
wait 1
show ""UI Root/TopInfo(Clone)/listobj/SvCheckPoint_pn""
click ""UI Root/TopInfo(Clone)/TabScrollView_pn/TabGrid_go/TabTopItem[7]""
wait 1
show ""UI Root/TopInfo(Clone)/listobjPeakTrial""
click ""UI Root/TileFace(Clone)/Obj_left_go/Button_back_go""
wait 1
click ""UI Root/MainFace(Clone)/Obj_right_down_go/Button_level_go""
wait 2
click ""UI Root/SceneFace(Clone)/Panel_Scene_pn/Obj_move_go/Chapter 1/PassBox-1031/Sprite_box""
wait 1
click ""UI Root/BoxRewardsFace(Clone)/Button_ok_go""
wait 2
show ""UI Root/RewardsBaoXiangFace(Clone)/Reward_grd""
wait 1
click ""UI Root/RewardsBaoXiangFace(Clone)/Ensure_go""
show ""UI Root/SceneFace(Clone)/Panel_Scene_pn/Obj_move_go/Chapter 1/PassBox-1031""
click ""UI Root/SceneFace(Clone)/Panel_dikuang_pn/Button_check_aim_go""
wait 1
show ""UI Root/SceAimBoxFace(Clone)/Panel_tager_pn""
click ""UI Root/SceneFace(Clone)/Panel_Scene_pn/Obj_move_go/Chapter 1/Bandit Camp-1001/big_sce""
wait 1
click ""UI Root/SceneInfoFace(Clone)/Obj_sweep/Button_sweep_one_go""
wait 2
click ""UI Root/BossTriggerTipFace(Clone)/Button_goto_go""
wait 3
show ""UI Root/FriendBossFace(Clone)/Panel_list_pn/Grid_grd/boss4""
"),
            "TitleName_txt label=\"Level ranking\"", "powerLable label=\"Stars 24\"", "powerLable label=\"Floor 2\"",
            "Label_name label=\"[FFFFFF]Recruit token[-]\"", "Sprite_box sprite=\"zjbx06\"", "Label_slider label=\"2/3\"",
            "Label_termDes label=\"Clear every checkpoint of chapter 1\"", "Label_name_txt label=\"Wolf Lord\"");
    }
}
