/*
 * Plays each feature from a script of clicks, waits and show commands, then checks the printed
 * interface for label, sprite and colour fragments. The features are the chapter map and a
 * checkpoint fight, the famous-general info, the sweep, the challenge list, the arena and the
 * cross-server boss. Most tests hand the script and its expected fragments to Social.Shows. The
 * arena tests call Play and read its Output and Log themselves; one of them first rewrites a
 * canned reply file through the callback that Play accepts.
 */
using System.IO;
using Xunit;
using static GameRun;

// The checkpoint map, the sweep, the challenge modes, the arena and the cross-server boss, each
// played as ./run.sh does (GameRun.Play) on the shipped player. One class a feature, so that they
// run side by side.
public class CheckpointMapTests
{
    /// <summary>
    /// The total 5/9 is Bandit Camp's 3 stars plus Bandit Fort's 2, out of three checkpoints worth
    /// 3 each. The dim colour sits on Obj_stars_list2, the third entry counting from 0. Fragments
    /// that span several lines keep their newlines and indentation, so they match only where those
    /// lines appear in that order and nesting.
    /// </summary>
    [Fact]
    public void TheMapShowsTheStarsAndAPickedCheckpointFightsToTheWinScreen()
    {
        // The prefix opens a quoted path and leaves it open: every use appends a checkpoint's
        // name, a sprite and the closing \" itself.
        const string chapter = "\"UI Root/SceneFace(Clone)/Panel_Scene_pn/Obj_move_go/Chapter 1/";
        // 10071.json pushes the progress (10014): Bandit Camp 3 stars, Bandit Fort 2 (starStatus 3: its third star dim), Bandit Chief new.
        Social.Shows("click " + Social.Main + "Obj_right_down_go/Button_level_go\"\nwait 2\n"
            + "show \"UI Root/SceneFace(Clone)/Panel_dikuang_pn/Obj_reward_go/Label_sumStars_txt\"\n"
            + "show " + chapter + "Bandit Fort-1002/big_sce\"\nclick " + chapter + "Bandit Fort-1002/big_sce\"\nwait 1\n"
            + "show \"UI Root/SceneInfoFace(Clone)/Obj_Bg/Obj_stars_list\"\nclick \"UI Root/SceneInfoFace(Clone)/Button_close_go\"\nwait 1\n"
            + "click " + chapter + "Bandit Camp-1001/big_sce\"\nwait 1\n"
            + "show \"UI Root/SceneInfoFace(Clone)\"\nclick \"UI Root/SceneInfoFace(Clone)/Button_enter_go\"\nwait 10\n"
            + "show \"UI Root/WinFace(Clone)/Obj_Reward_go/WinHeroIcon1_go\"\n",
            "Label_sumStars_txt label=\"5/9\"", "  Sprite_star2\n  Label_name label=\"Bandit Fort\"", "  Obj_stars_list1\n  Obj_stars_list2 color=\"0,1,1\"\n",
            "Label_check_name_txt label=\"Chapter 1\"", "Label_checkPoint_name_txt label=\"Bandit Camp\"",
            "Label_pass_gold_txt label=\"100\"", "AddExp1_txt label=\"+10\"",
            // Bandit Camp's two enemies and four drops: its rewardArr, then the holiday pack's and the holiday's drops.
            "Grid_enemyZhenrong_grd1\n      UI_Icon_npc(Clone)\n        Sprite_icon sprite=\"monster20002\"",
            "Grid_reward_grd0\n      UI_Icon_goods(Clone)\n        LabelNum label=\"\"\n        Sprite_icon sprite=\"item3\"",
            "Grid_reward_grd3\n      UI_Icon_goods(Clone)\n        LabelNum label=\"\"\n        Sprite_icon sprite=\"copper\"");
    }

    /// <summary>
    /// The whole SceMingjiangceFace is shown once, so the first-clear count and sprite, the clear
    /// rewards and the reward grid are all read from one dump.
    /// </summary>
    [Fact]
    public void AFamousGeneralsInfoShowsItsFirstClearDropAndRewards()
    {
        // checkpoint 3001's first clear gives five universal shards.
        Social.Shows("click " + Social.Main + "Obj_right_down_go/Button_level_go\"\nwait 2\n"
            + "click \"UI Root/SceneFace(Clone)/Panel_dikuang_pn/Sprite_dikuang_go/Button_mingjiangce_go\"\nwait 2\n"
            + "click \"UI Root/SceneFace(Clone)/Panel_Scene_pn/Obj_move_go/Famous 1/Wolf King-3001/mingjiang_sce\"\nwait 2\n"
            + "show \"UI Root/SceMingjiangceFace(Clone)\"\n",
            "Label_shoucitongguan_txt label=\"5\"\n      Sprite_shoucitongguan_sp sprite=\"shard\"",
            "Label_tongguan_copper_txt label=\"300\"", "Label_tongguan_exp_txt label=\"30\"",
            "Grid_reward_grd1\n        UI_Icon_goods(Clone)\n          LabelNum label=\"\"\n          Sprite_icon sprite=\"item6\"");
    }
}

public class SweepTests
{
    /// <summary>
    /// Three things are shown in order: the row before it is swept, the sweep face's item grid, and
    /// the title bar's strength afterwards, which must read 68/150.
    /// </summary>
    [Fact]
    public void TheHardestFamousCheckpointClearedIsSweptAndListsWhatEachRunGave()
    {
        // The third row, after the copper and exp trials' towers (more runs left, skip 2 and 3).
        const string item = "\"UI Root/QuickSweepFace(Clone)/InfoObj/Info_pn/Info_warp/QuickSweepCheckItem[2]";
        // Two of three famous runs left (10049.json); the sweep's reply (10027.json) gives two runs.
        Social.Shows("click " + Social.Main + "Obj_left_down_go/Button_sweep_go\"\nwait 3\nshow " + item + "\"\n"
            + "click " + item + "/FunctionSweep_sp\"\nwait 3\nshow \"UI Root/SceSweepFace(Clone)/Panel_sweep_pn/Grid_item_grd\"\n"
            + "show \"UI Root/TileFace(Clone)/Obj_right_go/PlayerStrength_go\"\n",
            "des2sweep_txt label=\"Sweeps Tiger King\"", "FunctionSweeptimes_txt label=\"Left: 2\"",
            "Label_tile_txt label=\"Sweep 2\"", "Label_copper label=\"400\"", "LabelNum label=\"4\"", "StrengthLable_txt label=\"68/150\"");
    }
}

public class ChallengeTests
{
    [Fact]
    public void TheChallengeScreenListsItsModesWithTheirRewards()
    {
        // The whole Grid_go is shown once, so every mode's sprite and reward text are expected
        // from that single dump.
        Social.Shows("click " + Social.Main + "Obj_right_down_go/Button_challenge_go\"\nwait 2\nshow \"UI Root/ChallengeFace(Clone)/Grid_go\"\n",
            "Rob sprite=\"duobao\"", "Reward_txt label=\"Treasure shards\"", "Arena sprite=\"jingjichang\"",
            "Reward_txt label=\"Prestige\"", "Kruunu sprite=\"guoguanzhanjiang\"", "Reward_txt label=\"Soul crystals\"");
    }
}

public class ArenaTests
{
    /// <summary>
    /// Both arena tests use this prefix: it opens the PvP face and then its Arena entry. Challenge
    /// clicks the challenge button of the OpponentItem path written without an index.
    /// </summary>
    const string Open = "click " + Social.Main + "Obj_right_down_go/Button_pvp_go\"\nwait 1\n"
        + "click \"UI Root/PvpFace(Clone)/Panel_Item_pn/Grid_go/ChallengeItem(Clone)/Arena\"\nwait 2\n";
    const string Challenge = "click \"UI Root/ArenaFace(Clone)/arena_go/scroll/OppGridScrollView_pn/OpponentGrid_go/OpponentItem/Challengebtn\"\nwait 3\n";

    [Fact]
    public void TheArenaListsThePlayersByRankAndAChallengeStartsTheFight()
    {
        // The opponent scroll is shown before the challenge, so the rank order can be read from
        // the output; the fight face's party-B name is shown after it.
        Played run = Play(Open + "show \"UI Root/ArenaFace(Clone)/arena_go/scroll\"\n" + Challenge
            + "show \"UI Root/Combat_PVPFace(Clone)/IntoSupers_B_go/PartyB_Name_txt\"\n");
        // These are the names in the order the list must show them. Tester's row carries the
        // [FFFF00] tag where the others carry [5AFF00].
        string[] ranks = { "Name label=\"[5AFF00]Rival[-]\"", "Name label=\"[5AFF00]Squire[-]\"", "Name label=\"[FFFF00]Tester[-]\"", "Name label=\"[5AFF00]Page[-]\"" };
        // Each pass checks that name i-1 is present and comes before name i; for i=1, Rival must
        // precede Squire. A missing later name gives IndexOf -1, which is never greater than the
        // earlier index, so that case fails too. The whole output becomes the failure message.
        for (int i = 1; i < ranks.Length; i++)
            Assert.True(run.Output.IndexOf(ranks[i - 1]) >= 0 && run.Output.IndexOf(ranks[i - 1]) < run.Output.IndexOf(ranks[i]), run.Output);
        Assert.Contains("PartyB_Name_txt label=\"Rival\"", run.Output);
        // The log must hold no exception for the test to pass, even when every fragment was found.
        Assert.DoesNotContain("Exception", run.Log);
    }

    [Fact]
    public void AChallengeWithTooLittleEnergyShowsWhereToGetIt()
    {
        // Before the run, the callback rewrites the canned 10001 reply in the replies folder so
        // that vigour reads 5 instead of 40. If the exact text "vigour":40 were absent, Replace
        // would leave the file unchanged.
        Played run = Play(Open + Challenge + "show \"UI Root/PropGetwayFace(Clone)\"\nshow \"UI Root/Combat_PVPFace(Clone)\"\n",
            replies => File.WriteAllText(Path.Combine(replies, "10001.json"), File.ReadAllText(Path.Combine(replies, "10001.json")).Replace("\"vigour\":40", "\"vigour\":5")));
        Assert.Contains("Label_name_txt label=\"[FFFFFF]Energy[-]\"", run.Output);
        Assert.Contains("Label_num_txt label=\"5\"", run.Output);
        // The combat face must not open: the show command prints this error line because no such
        // object is active.
        Assert.Contains("error: no active object UI Root/Combat_PVPFace(Clone)", run.Output);
        Assert.DoesNotContain("Exception", run.Log);
    }
}

public class CrossBossTests
{
    [Fact]
    public void TheBossScreenOpensWithItsCountdownAndTexts()
    {
        // The countdown fragments stop at the tens of seconds. Four minutes after login, less the
        // seconds the script has already spent, reads 03:5 followed by a digit that depends on
        // timing; the attack countdown is matched the same way.
        const string ready = "\"UI Root/CrossBossReadyFace(Clone)/CommonUI";
        // The boss opens four minutes after the login's server time (16301.json).
        Social.Shows("show " + Social.Main + "Obj_right_top1_go/Button_crossboss_go\"\nclick " + Social.Main + "Obj_right_top1_go/Button_crossboss_go\"\nwait 2\n"
            + "show " + ready + "\"\n",
            "crossbossTime_txt label=\"03:5", "HelpTimes_txt label=\"Helps left: 2/3\"", "FightNum_txt label=\"8600\"",
            "monsterName_txt label=\"Demon King[-]\"", "AttCD_txt label=\"00:03:5");
    }
}
