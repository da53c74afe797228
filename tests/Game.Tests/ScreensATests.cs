using System.IO;
using Xunit;
using static GameRun;

// The other screens and pop-ups (first half of group D), each group played as ./run.sh does
// (GameRun.Play) on the shipped player, one class a group so that they run side by side.
static class ScreensA
{
    public const string Level = "click \"UI Root/MainFace(Clone)/Obj_right_down_go/Button_level_go\"\nwait 2\n";
    public const string Pvp = "click \"UI Root/MainFace(Clone)/Obj_right_down_go/Button_pvp_go\"\nwait 1\nclick \"UI Root/PvpFace(Clone)/Panel_Item_pn/Grid_go/";
    public const string CrossArena = "\"UI Root/ArenaInterServiceFace(Clone)/btnParent/";
}

public class PlayerInfoScreensTests
{
    [Fact]
    public void TheHelpersArticleIsLikedAndAnEmptySuggestionIsRefusedBeforeOneIsSent()
    {
        const string helper = "\"UI Root/GameHelperFace(Clone)/";
        const string suggest = "\"UI Root/GameSuggestFace(Clone)/";
        Social.Shows(@"click ""UI Root/TileFace(Clone)/Obj_left_go/PlayerHead_go/PlayerIcon_go""
wait 1
click ""UI Root/PlayerFace(Clone)/Button_gameHelper_go""
wait 2
click " + helper + @"Panel_person_pn/Button_parise_go""
wait 1
show " + helper + @"Panel_person_pn""
show " + helper + @"Obj_praise""
click " + helper + @"Panel_person_pn/Button_close_go""
click ""UI Root/PlayerFace(Clone)/Button_suggest_go""
wait 1
click " + suggest + @"Button_send_go""
show ""UI Root/FloatText""
type " + suggest + @"Panel_content_ip"" The map is slow
click " + suggest + @"Button_send_go""
wait 1
show ""UI Root/FloatText[1]""
",
            "Label_parise_state_txt label=\"Liked\"", "Label_parise_txt label=\"13\"",
            "FloatText label=\"Write something first\"", "FloatText label=\"Sent. Thank you!\"");
    }
}

public class CheckpointScreensTests
{
    [Fact]
    public void TheChestThePushMapAndASweepsMysteryShopAndBossTip()
    {
        const string map = "\"UI Root/SceneFace(Clone)/Panel_dikuang_pn/";
        // Chapter 1's first chest (3 stars of the player's 5) is claimed (10025); the push map runs
        // the newest checkpoint (16293, finished by a push) and its rewards are claimed (16295); a
        // sweep of Bandit Camp (10027.customID=1001.json) meets the merchant and a boss.
        Social.Shows(ScreensA.Level + "click " + map + @"Obj_reward_go/Obj_reward_box_go/Sce_box_item/Sprite_box""
wait 1
show ""UI Root/BoxRewardsFace(Clone)/Sprite_star_sp""
click ""UI Root/BoxRewardsFace(Clone)/Button_ok_go""
wait 2
show " + map + @"Obj_reward_go/Obj_reward_box_go/Sce_box_item""
click " + map + @"Button_push_aim_go""
wait 1
show ""UI Root/ScePushMapFace(Clone)/SceSweepReward_go""
click ""UI Root/ScePushMapFace(Clone)/SceSweepReward_go/Button_right_go""
wait 2
show ""UI Root/TileFace(Clone)/Obj_right_go/PlayerStrength_go""
click " + map + @"Button_push_aim_go""
wait 1
show ""UI Root/ScePushMapAwardFace(Clone)/Panel_sweep_pn""
click ""UI Root/ScePushMapAwardFace(Clone)/Panel_sweep_pn/SceSweepReward_go/Button_ok_go""
wait 1
click ""UI Root/SceneFace(Clone)/Panel_Scene_pn/Obj_move_go/Chapter 1/Bandit Camp-1001/big_sce""
wait 1
click ""UI Root/SceneInfoFace(Clone)/Obj_sweep/Button_sweep_one_go""
wait 2
show ""UI Root/BossTriggerTipFace(Clone)""
click ""UI Root/OpenMysteryShopFace(Clone)/Button_open_go""
wait 2
click ""UI Root/ShopFace(Clone)/BG_pn/Other_go/Obj_other_go/Panel_other_pn/wrap_other_grd/0/Item1""
wait 1
click ""UI Root/ShopBuyFace(Clone)/BG/Button_Buy_go""
wait 1
show ""UI Root/ShopFace(Clone)""
",
            "Label_stars_txt label=\"5/3\"", "Sprite_box sprite=\"zjbx02\"", "Label_costAction_txt label=\"6\"", "consume_time_txt label=\"00:01:30\"",
            "StrengthLable_txt label=\"74/150\"", "Label_copper label=\"600\"", "Button_goto_go",
            "title_txt label=\"Mystery shop\"", "name_txt label=\"Recruit token\"", "zuan_txt label=\"370\"");
    }
}

public class ShakeAndGmTests
{
    [Fact]
    public void F1ShakesForAChestAndTheMiddleButtonOpensTheGmConsole()
    {
        Social.Shows(@"key F1
wait 1
show ""UI Root/ShakeFace(Clone)/Grid_grd""
click ""UI Root/ShakeFace(Clone)/Grid_grd/Grid_grd1""
wait 2
show ""UI Root/ShakeRewardShowFace(Clone)/Obj_targe_go""
mouse 2
wait 1
type ""UI Root/GM(Clone)/input_txt"" addgold 100
click ""UI Root/GM(Clone)/ok_btn""
wait 1
show ""UI Root/GM(Clone)""
",
            "Grid_grd1 sprite=\"baoxiang05\"", "Label_reward_num_txt label=\"x4\"", "Label_tip01_txt label=\"A lucky shake: the reward is doubled\"",
            "info_txt label=\"addgold 100\\n\"");
    }
}

public class ArenaScreensTests
{
    [Fact]
    public void ThePointsRewardsClaimTheThirdMarkAndAQuickChallengeShowsItsResult()
    {
        const string arena = "\"UI Root/ArenaFace(Clone)/arena_go/";
        // 10801.json: 120 points; 10811.json: marks 1 and 2 claimed; a lower rank's quick fight is 10819.
        Social.Shows(ScreensA.Pvp + "ChallengeItem(Clone)/Arena\"\nwait 2\nclick " + arena + @"MyInfoBG_sp/BtnGrid/JiFenReward_sp""
wait 1
show ""UI Root/JiFenReward(Clone)/Title""
click ""UI Root/JiFenReward(Clone)/DiBanBG_pn/GetAllBtn_sp""
wait 2
show ""UI Root/TileFace(Clone)/Obj_right_go/PlayerCoins_go""
click " + arena + @"scroll/OppGridScrollView_pn/OpponentGrid_go/OpponentItem[3]/KSChallengebtn""
wait 1
show ""UI Root/ArenaFinishFace(Clone)/Other_list_pn""
",
            "jifennum_txt label=\"120\"", "CoinsLabel_txt label=\"55000\"", "name_txt label=\"Page\"", "value_txt label=\"+2\"");
    }
}

public class CrossArenaScreensTests
{
    [Fact]
    public void TheLineUpHelpTiersFightLogAndPointsOfTheCrossServerArena()
    {
        Social.Shows(Challenge.Open + "[2]/ArenaInterService\"\nwait 2\nclick " + ScreensA.CrossArena + @"EmbattleBtn_sp""
wait 2
click ""UI Root/ArenaInterServiceEmbattleFace(Clone)/battle_hero2_go/item/item2""
click ""UI Root/TileFace(Clone)/Obj_left_go/Button_back_go""
wait 2
click " + ScreensA.CrossArena + @"PromotionInfoBtn_sp""
wait 1
show ""UI Root/ArenaInterServiceHelpInfoFace(Clone)/GridScrollView_pn""
click ""UI Root/ArenaInterServiceHelpInfoFace(Clone)/uibg/CloseBtn_sp""
click ""UI Root/ArenaInterServiceFace(Clone)/my/rankicon_sp""
wait 1
show ""UI Root/ArenaInterServicePromotionInfoFace(Clone)/item7""
click ""UI Root/ArenaInterServicePromotionInfoFace(Clone)/uibg/Close_sp""
click " + ScreensA.CrossArena + @"BattleInfo_sp""
wait 1
click ""UI Root/ArenaInterServiceBattleInfoPnlFace(Clone)/BattleGridScrollView_pn/BattleGrid_warp/AISBattleItem/CheckInfobtn""
wait 1
show ""UI Root/ArenaInterServiceHurtInfoPnlFace(Clone)/playerbg""
",
            "Rank_txt label=\"[82C2F0FF]2-10[-]\"", "name7_txt label=\"Legend\"", "player02_win_txt label=\"Falcon\"", "player01_Power_txt label=\"Power 4000\"");
    }
}
