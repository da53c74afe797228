/*
 * Plays the screens and pop-ups inside the features, one class per group: player info, checkpoint
 * chest and push map, shake and GM console, arena points, cross-server arena, hall of fame and
 * friend boss, fight records, timed events, bag and train, cross-city war, escort and drum. Most
 * scripts go to Social.Shows with the fragments they expect. Where a server reply must differ,
 * Play takes a callback that rewrites files in the replies folder before the run, and AssertShown
 * checks the result. Paths from FeatureScreens, Pvp.Open, Challenge.Open and Heroes.Train are
 * finished by each script with a suffix and a closing quote.
 */
using System.IO;
using Xunit;
using static GameRun;

// Screens and pop-ups that open inside the features, each group played as ./run.sh does
// (GameRun.Play) on the shipped player, one class a group so that they run side by side.
static class FeatureScreens
{
    /// <summary>
    /// Opens the chapter map from the main screen and waits 2 before the next command.
    /// </summary>
    public const string Level = "click \"UI Root/MainFace(Clone)/Obj_right_down_go/Button_level_go\"\nwait 2\n";
    /// <summary>
    /// The path is left open after its trailing slash: users append a button name and the closing
    /// quote, as in EmbattleBtn_sp".
    /// </summary>
    public const string CrossArena = "\"UI Root/ArenaInterServiceFace(Clone)/btnParent/";
}

public class PlayerInfoScreensTests
{
    /// <summary>
    /// Send is clicked twice. The first click, with the input empty, raises the refusal float text.
    /// After a line is typed, the second click raises another float text, read as FloatText[1], the
    /// second of that name.
    /// </summary>
    [Fact]
    public void TheHelpersArticleIsLikedAndAnEmptySuggestionIsRefusedBeforeOneIsSent()
    {
        const string helper = "\"UI Root/GameHelperFace(Clone)/";
        const string suggest = "\"UI Root/GameSuggestFace(Clone)/";
        // The type line puts the words after the quoted path, The map is slow, into the
        // Panel_content_ip input.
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
    /// <summary>
    /// The chest label 5/3 sets the player's 5 stars against the chest's 3. The push aim button is
    /// clicked twice: first it opens ScePushMapFace, whose right button runs the checkpoint; the
    /// second time it opens ScePushMapAwardFace, whose rewards are claimed. Strength reads 74/150
    /// in between.
    /// </summary>
    [Fact]
    public void TheChestThePushMapAndASweepsMysteryShopAndBossTip()
    {
        // The map prefix opens a quote that each use closes after its own path.
        const string map = "\"UI Root/SceneFace(Clone)/Panel_dikuang_pn/";
        // Chapter 1's first chest (3 stars of the player's 5) is claimed (10025); the push map runs
        // the newest checkpoint (16293, finished by a push) and its rewards are claimed (16295); a
        // sweep of Bandit Camp (10027.customID=1001.json) meets the merchant and a boss.
        Social.Shows(FeatureScreens.Level + "click " + map + @"Obj_reward_go/Obj_reward_box_go/Sce_box_item/Sprite_box""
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
        // Key F1 opens the shake face, and choosing Grid_grd1 shows x4 with the doubled-reward
        // tip. mouse 2 opens the GM face, where addgold 100 is typed and sent. Its info_txt must
        // echo the command followed by a backslash and an n in the expected text.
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
    /// <summary>
    /// Claim-all on the points rewards must leave 55000 coins. The quick challenge targets
    /// OpponentItem[3], the fourth row since indexes start at [0], and its result must list Page
    /// with +2.
    /// </summary>
    [Fact]
    public void ThePointsRewardsClaimTheThirdMarkAndAQuickChallengeShowsItsResult()
    {
        const string arena = "\"UI Root/ArenaFace(Clone)/arena_go/";
        // 10801.json: 120 points; 10811.json: marks 1 and 2 claimed; a lower rank's quick fight is 10819.
        Social.Shows(Pvp.Open + "/Arena\"\nwait 2\nclick " + arena + @"MyInfoBG_sp/BtnGrid/JiFenReward_sp""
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

    [Fact]
    public void AQuickChallengeThatDropsNothingShowsItsResult()
    {
        // The callback replaces the one-item drop list in the 10819 reply with an empty array. The
        // result face must still list Page and +2 with no item. If that exact array text were
        // absent, Replace would leave the reply unchanged.
        Played run = Play(Pvp.Open + "/Arena\"\nwait 2\nclick \"UI Root/ArenaFace(Clone)/arena_go/scroll/OppGridScrollView_pn/OpponentGrid_go/OpponentItem[3]/KSChallengebtn\"\nwait 1\n"
            + "show \"UI Root/ArenaFinishFace(Clone)/Other_list_pn\"\n",
            replies => File.WriteAllText(Path.Combine(replies, "10819.json"), File.ReadAllText(Path.Combine(replies, "10819.json")).Replace("[{\"itemID\":1140001,\"itemNum\":1}]", "[]")));
        AssertShown(run, "name_txt label=\"Page\"", "value_txt label=\"+2\"");
    }
}

public class CrossArenaScreensTests
{
    [Fact]
    public void TheLineUpHelpTiersFightLogAndPointsOfTheCrossServerArena()
    {
        // Opens the cross-server arena at entry [2] and changes slot item2 of the line-up. It then
        // reads the help tiers, promotion row item7 under the rank icon, and the hurt info of the
        // first fight in the battle log, in that order, closing each face before the next.
        Social.Shows(Challenge.Open + "[2]/ArenaInterService\"\nwait 2\nclick " + FeatureScreens.CrossArena + @"EmbattleBtn_sp""
wait 2
click ""UI Root/ArenaInterServiceEmbattleFace(Clone)/battle_hero2_go/item/item2""
click ""UI Root/TileFace(Clone)/Obj_left_go/Button_back_go""
wait 2
click " + FeatureScreens.CrossArena + @"PromotionInfoBtn_sp""
wait 1
show ""UI Root/ArenaInterServiceHelpInfoFace(Clone)/GridScrollView_pn""
click ""UI Root/ArenaInterServiceHelpInfoFace(Clone)/uibg/CloseBtn_sp""
click ""UI Root/ArenaInterServiceFace(Clone)/my/rankicon_sp""
wait 1
show ""UI Root/ArenaInterServicePromotionInfoFace(Clone)/item7""
click ""UI Root/ArenaInterServicePromotionInfoFace(Clone)/uibg/Close_sp""
click " + FeatureScreens.CrossArena + @"BattleInfo_sp""
wait 1
click ""UI Root/ArenaInterServiceBattleInfoPnlFace(Clone)/BattleGridScrollView_pn/BattleGrid_warp/AISBattleItem/CheckInfobtn""
wait 1
show ""UI Root/ArenaInterServiceHurtInfoPnlFace(Clone)/playerbg""
",
            "Rank_txt label=\"[82C2F0FF]2-10[-]\"", "name7_txt label=\"Legend\"", "player02_win_txt label=\"Falcon\"", "player01_Power_txt label=\"Power 4000\"");
    }
}

public class ChallengeScreensTests
{
    /// <summary>
    /// Picks the second soul and shows the right-hand panel with its sprite and level. It then
    /// backs out to the challenge list, where ChallengeItem(Clone)[4] holds friend_boss, and sweeps
    /// that boss; the sweep face must show 800 damage and 34.2% hp.
    /// </summary>
    [Fact]
    public void AHallOfFameSoulIsPickedAndTheFriendBossIsSwept()
    {
        // The prefix opens a quote that each use closes after its own path.
        const string souls = "\"UI Root/HallOfFamePropInfoFace(Clone)/";
        // 14403.json: three souls, the tiger worn; 12507.json: the sweep's damage.
        Social.Shows(Challenge.Open + "[2]/hallOfFame\"\nwait 2\nclick \"UI Root/HallOfFameFace(Clone)/bg_go/goods_sp\"\nwait 1\n"
            + "click " + souls + @"skilllist_pn/ItemGrid_go/HOFSkillsItem/skill2""
wait 1
show " + souls + @"rightbg""
click " + souls + @"bg/Button_close_go""
wait 1
click ""UI Root/TileFace(Clone)/Obj_left_go/Button_back_go""
wait 1
click ""UI Root/ChallengeFace(Clone)/Grid_go/ChallengeItem(Clone)[4]/friend_boss""
wait 1
click ""UI Root/FriendBossFace(Clone)/Panel_boss_pn/Button_sweep_go""
wait 2
show ""UI Root/FriendBossSweepFace(Clone)/Panel_sweep_pn""
",
            "skill1_sp sprite=\"hof_tiger\"", "skill2_sp sprite=\"hof_eagle\"", "skillLv2_txt label=\"Lv1\"", "Label_hurt label=\"800\"", "Label_hp label=\"34.2%\"");
    }
}

public class FightRecordScreensTests
{
    [Fact]
    public void AKruunuWinShowsEachHerosDamage()
    {
        // The 25-second wait covers the fight before the damage button on KruunuWinFace is
        // clicked. Expecting rows 0 and 3 means the list must hold at least four hero rows.
        Social.Shows(Challenge.Open + "[4]/Kruunu\"\nwait 2\nclick \"UI Root/KruunuFace(Clone)/Level2_go\"\nwait 1\n"
            + "click \"UI Root/KruunnuInfo(Clone)/Data/Simple_sp/SimpleBtn_sp\"\nwait 25\nclick \"UI Root/KruunuWinFace(Clone)/Button_hurt_go\"\nwait 1\n"
            + "show \"UI Root/HurtRecordFace(Clone)/Grid_hero_list\"\n",
            "Grid_hero_list0", "Label_lv label=\"Lv27\"", "Grid_hero_list3");
    }

    [Fact]
    public void ARobsResultShowsBothSidesDamage()
    {
        // Robs the first shard's holder at entry [1] and waits 25 for the fight. The statistics
        // button then shows both sides: Tester won and Rival lost with Power 1000.
        Social.Shows(Challenge.Open + "[1]/Rob\"\nwait 2\nclick \"UI Root/RobFace(Clone)/Obj_debris_go/debris_4_go/Item4_1_sp\"\nwait 2\n"
            + "click \"UI Root/RobOtherFace(Clone)/Other_list_pn/Grid_grd/RobOtherItem(Clone)/Button_RobOnce_go\"\nwait 25\n"
            + "click \"UI Root/RobResultFace(Clone)/TatisticsBtn_sp\"\nwait 1\nshow \"UI Root/HurtInfo(Clone)/playerbg\"\n",
            "player01_win_txt label=\"Tester\"", "player02_lose_txt label=\"Rival\"", "player02_Power_txt label=\"Power 1000\"");
    }
}

public class TimedScreensTests
{
    /// <summary>
    /// The gold row shows 5000 in red because the player's 2 points fall short, so that buy is
    /// cancelled. The exp pill at down4 is bought, and 2 points less its cost of 1 leaves the total
    /// of 1 expected. On the lucky draw, the preview is read, a seek and a card flip run, and a
    /// second seek is followed after only 0.4 by the float tips, which carry two lines.
    /// </summary>
    [Fact]
    public void TheIntegralDrawsChestAndExchangeAndTheLuckyDrawsPreviewAndTips()
    {
        // These three prefixes each open a quote that every use closes after its own path.
        const string draw = "\"UI Root/IntegralCircleDrawFace(Clone)/RightIntegralPanel/";
        const string row = "\"UI Root/MainFace(Clone)/Obj_right_top2_go/";
        const string lucky = "\"UI Root/LuckyDrawFace(Clone)/";
        // The 10-point chest is claimed (15309); gold costs 5000 points, which the player's 2 don't
        // pay, so its exchange is shut; an exp pill costs 1 (15307).
        Social.Shows("click " + row + "Button_IntegralDraw_go\"\nwait 2\nclick " + draw + @"ItemList_go/ItemPanel_pn/Grid_item_go/IntegralBoxItem[0]/IntegralBox_go""
wait 1
click ""UI Root/IntegralBoxReward(Clone)/Button_ok_sp""
wait 2
show ""UI Root/RewardsBaoXiangFace(Clone)/Reward_grd""
click ""UI Root/RewardsBaoXiangFace(Clone)/Ensure_go""
click " + draw + @"TotalIntegral/Exchange_go""
wait 2
click ""UI Root/IntegralExchangeFace(Clone)/Obj_Bg/GridBg_go/down1_go""
wait 1
show ""UI Root/ExchangeBuyFace(Clone)/BG/money_go""
click ""UI Root/ExchangeBuyFace(Clone)/BG/Button_Cancel_go""
wait 1
click ""UI Root/IntegralExchangeFace(Clone)/Obj_Bg/GridBg_go/down4_go""
wait 1
click ""UI Root/ExchangeBuyFace(Clone)/BG/Button_Buy_go""
wait 1
show ""UI Root/IntegralExchangeFace(Clone)/Obj_Bg/Sprite""
click ""UI Root/IntegralExchangeFace(Clone)/CloseSp_go""
click ""UI Root/TileFace(Clone)/Obj_left_go/Button_back_go""
wait 1
click " + row + @"Button_luckyDraw_go""
wait 2
click " + lucky + @"Obj_LeftInfo/PropPreview_go""
wait 1
show ""UI Root/CommonPreviewFace(Clone)/Panel_Common_pn""
click ""UI Root/TileFace(Clone)/Obj_left_go/Button_back_go""
wait 1
click " + lucky + @"Obj_RightInfo/StartSeek_btn""
wait 3
click " + lucky + @"Obj_LuckyCard_go/LuckyCardItem/BG_sp""
wait 3
click " + lucky + @"Obj_RightInfo/StartSeek_btn""
wait 0.4
show ""UI Root/CommonFloatTipsFace(Clone)""
",
            "Label_name label=\"[FFFFFF]Gold[-]\"", "Type1_txt label=\"[ff0000]5000[-]\"", "totalValue_txt label=\"1\"",
            "LevelTips_txt label=\"Red items\"", "TipsInfo_txt label=\"Orange prize on the next flip\\nRed prize on the next flip\"");
    }

    [Fact]
    public void TheWheelsRefreshIsChosenAndTheCarnivalsGoalWaitsForItsEnd()
    {
        const string row = "\"UI Root/MainFace(Clone)/Obj_right_top2_go/";
        // The refresh-type face offers the premium refresh on its right button. The carnival's
        // progress of 30/100 shows as 30%. Its countdown is matched only through 23:59, since the
        // seconds keep changing.
        Social.Shows("click " + row + @"Button_RaidersTurntable_go""
wait 2
click ""UI Root/RaidersTurntableFace(Clone)/RefreshType_go""
wait 1
show ""UI Root/CommonSelectTypeFace(Clone)""
click ""UI Root/CommonSelectTypeFace(Clone)/RightBtnGo/RightBtn_sp""
click ""UI Root/TileFace(Clone)/Obj_left_go/Button_back_go""
wait 1
click " + row + @"Button_jiaNianHua_go""
wait 2
click ""UI Root/DynamicActivitiesFace(Clone)/Btn_qmbjl_sp""
wait 2
show ""UI Root/DynamicActivitiesHelpFace(Clone)/neiRong_pn""
",
            "RightBtnInfo_txt label=\"Premium refresh\"", "dangQianJinDu_txt label=\"30/100\"", "yiDaJinDu_txt label=\"Carnival progress 30%\"",
            "daoJiShi_txt label=\"2 days 23:59");
    }
}

public class BagAndTrainScreensTests
{
    [Fact]
    public void ASwordShardShowsItsSwordTheHandbookItsNewCardTheFormationsItsAttributesAndChatItsSettings()
    {
        // This path is complete with both quotes and is used whole by the click.
        const string chip = "\"UI Root/EquipFace(Clone)/Obj_equip_chip_go/Panel_equip_chip_pn/Grid_equip_chip_go/EquipChipItem/Icon/UI_Icon_goods(Clone)/Sprite_icon\"";
        // Clicking Button_world_sp must leave world Off while union stays On. The script then
        // checks the shard count 6/10 in the chip info, the card the handbook grants (Lancer), and
        // a 5% HP line in the formations' attributes.
        Social.Shows(@"click ""UI Root/ChatSmallFace(Clone)/dragScroll_go""
wait 2
click ""UI Root/LiaoTianFace(Clone)/bg_go/huaDong_go/ChatSetBtn_go""
wait 1
click ""UI Root/ChatSetFace(Clone)/Button_world_sp""
show ""UI Root/ChatSetFace(Clone)""
click ""UI Root/ChatSetFace(Clone)/Button_close_go""
click ""UI Root/LiaoTianFace(Clone)/bg_go/huaDong_go/btnGuanBi_sp""
wait 1
click ""UI Root/MainFace(Clone)/Obj_left_down_go/Button_bag_go""
wait 1
click ""UI Root/EquipFace(Clone)/Toggle/Toggle_equip_chip_tog""
wait 1
click " + chip + @"
wait 1
show ""UI Root/EquipChipInfoFace(Clone)""
click ""UI Root/EquipChipInfoFace(Clone)/Panel_bjkuang_pn/Button_close_btn""
click ""UI Root/TileFace(Clone)/Obj_left_go/Button_back_go""
wait 1
" + Heroes.Train + @"Button_HandBook_go""
wait 3
show ""UI Root/HandBookActiveFace(Clone)/Reward_grd""
click ""UI Root/HandBookActiveFace(Clone)/Ensure_go""
click ""UI Root/TileFace(Clone)/Obj_left_go/Button_back_go""
wait 1
" + Heroes.Train + @"Button_bazhentu_go""
wait 2
click ""UI Root/EmbattleFace(Clone)/AttributeInfoBtn_sp""
wait 1
show ""UI Root/AttributeInfoFace(Clone)/ItemScrollView_pn""
",
            "Label_world_txt label=\"Off\"", "Label_union_txt label=\"On\"", "Label_ChipNum_txt label=\"6/10\"", "Label_refine02_value_txt label=\"+20\"",
            "name label=\"Lancer\"", "content_left_txt label=\"HP:[FFFFFF]5[-]%\\n\"");
    }
}

public class CrossCityScreensTests
{
    [Fact]
    public void TheUnionsRankTheRankRewardsAndTheLineUpOfARob()
    {
        // The prefix opens a quote that each use closes after its own path.
        const string map = "\"UI Root/CrossCityWarFace(Clone)/";
        // Reads the union rank and the reward-rank tab, then opens the first city, goList0, and
        // its capture fight. The line-up face is shown to read two group powers, and the fighting
        // face is shown again after backing out to find the opponent's name.
        Social.Shows("click \"UI Root/MainFace(Clone)/Obj_right_top1_go/Button_haremBeauty_go\"\nwait 2\nclick " + map + @"UpGo_pn/RightDown_go/Rank_sp""
wait 2
show ""UI Root/CrossCityWarRankFace(Clone)/GuildRank_go""
click ""UI Root/CrossCityWarRankFace(Clone)/ToggleGo/RewardRank_tog""
wait 1
show ""UI Root/CrossCityWarRankFace(Clone)/RewardRank_go""
click ""UI Root/CrossCityWarRankFace(Clone)/Back_go""
wait 1
click " + map + @"MainCity_pn/Scale_go/City_go/goList0/City_sp""
wait 2
click ""UI Root/CrossCityWarInfoFace(Clone)/Capture_sp""
wait 2
click ""UI Root/CrossCityWarFightingFace(Clone)/EmbattleBtn_sp""
wait 2
show ""UI Root/CrossCityWarEmbattleFace(Clone)/HeroGroup_grd""
click ""UI Root/TileFace(Clone)/Obj_left_go/Button_back_go""
wait 2
show ""UI Root/CrossCityWarFightingFace(Clone)/RightGo/OpponentName_txt""
",
            "GuildName_txt label=\"Iron Wolves\"", "GuildBoom_txt label=\"Prosperity 3100\"", "LabelNum label=\"50000\"",
            "HeroGroup01Power_txt label=\"4300\"", "HeroGroup03Power_txt label=\"2100\"", "OpponentName_txt label=\"Rose\"");
    }
}

public class EscortScreensTests
{
    [Fact]
    public void AnEmptyCartIsRefusedAndACartOfCopperIsSent()
    {
        const string send = "\"UI Root/BiaocheTransportFace(Clone)/";
        // Unlike send, this path is closed, so press and release can use it whole.
        const string copper = send + "Panel_props_pn/Grid_props_grd/Obj_propItem_go/Button_add\"";
        // Choosing the fifth quality, Obj_quatilyItem_go[4], and starting with no goods must raise
        // the refusal float text. A press and release on the add button loads one copper good,
        // which the dialog reports as 1 of 5 kinds. Its OK sends the cart, after which the title
        // bar must show 49000 coins and 400 gold.
        Social.Shows(Pvp.Open + "[1]/biaoche\"\nwait 2\nclick \"UI Root/BiaocheMainFace(Clone)/Button_start_go\"\nwait 2\n"
            + "click " + send + @"Grid_biaocheQuatily_grd/Obj_quatilyItem_go[4]""
wait 1
click " + send + @"Button_start_go""
show ""UI Root/FloatText""
press " + copper + @"
release " + copper + @"
show " + send + @"Obj_info""
click " + send + @"Button_start_go""
wait 1
show ""UI Root/DialogFace(Clone)/content_txt""
click ""UI Root/DialogFace(Clone)/Btn_go/OKBtn_sp""
wait 2
show ""UI Root/TileFace(Clone)/Obj_right_go""
",
            "Label_time_txt label=\"30:00\"", "FloatText label=\"Load some goods first\"",
            "content_txt label=\"You can load 5 kinds of goods and loaded 1. Escort anyway?\"", "CoinsLabel_txt label=\"49000\"", "GoldLabel_txt label=\"400\"");
    }
}

public class DrumScreensTests
{
    [Fact]
    public void ADrumNotYetActiveOffersItsBuyAndAPaidTopUpActivatesIt()
    {
        // A player whose drum is not active (16631), and a top-up the server reports paid (16632).
        Played run = Play(Heroes.Train + @"Button_DrumSystem_go""
wait 2
show ""UI Root/DrumBuyFace(Clone)""
click ""UI Root/DrumBuyFace(Clone)/activeDrumBtn_go""
wait 3
show ""UI Root/ActiveDrumSuccessFace(Clone)""
", replies =>
        {
            // The 16631 reply is overwritten whole, so drumState and drumLv read 0 and DrumBuyFace
            // opens.
            File.WriteAllText(Path.Combine(replies, "16631.json"), "{\"code\":0,\"body\":{\"drumState\":0,\"drumLv\":0,\"drumSwitch\":1}}");
            // The reply written for 11101 has an empty body and carries the 16632 push inside it,
            // with drumState 1 and drumLv 1. ActiveDrumSuccessFace is expected after the 3-second
            // wait.
            File.WriteAllText(Path.Combine(replies, "11101.json"), "{\"code\":0,\"body\":{},\"push\":[{\"route\":\"16632\",\"body\":{\"drumState\":1,\"drumLv\":1}}]}");
        });
        AssertShown(run, "price_txt label=\"30 yuan\"", "attitudeName label=\"Attack\"", "ActiveDrumSuccessFace(Clone)");
    }
}
