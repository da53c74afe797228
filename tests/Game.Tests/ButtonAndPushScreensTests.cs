/*
 * Each test plays one path through the game's screens as a script of click, wait, show and type
 * commands, and checks the labels and sprites the shown objects print. Most scripts go through
 * Social.Shows or Heroes.Shows, which take the script, an optional action that edits a copy of the
 * reply files, and the expected lines. A few call Play and AssertShown directly so they can also
 * check the order of requests in run.Server. ButtonAndPushScreens holds the shared script prefixes
 * and the edit helper. LoginPopupTests instead drives the game inside this test process.
 */
using CEvent;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static GameRun;

// Screens and pop-ups that open from another screen's button or from a push, each played as
// ./run.sh does (GameRun.Play) on the shipped player, or on a copy of the replies changed to the
// state that opens them. One class a group of screens, so that they run side by side.
static class ButtonAndPushScreens
{
    /// <summary>
    /// Appended to Challenge.Open, this closes that quoted path at the Rob button of the second
    /// entry ([1], counted from zero, as BagItem[9] is the tenth row) and waits two seconds for the
    /// rob screen.
    /// </summary>
    public const string Rob = Challenge.Open + "[1]/Rob\"\nwait 2\n";
    /// <summary>
    /// Leaves the quoted path open: each use appends a button name and the closing \" itself.
    /// </summary>
    public const string Top2 = "click \"UI Root/MainFace(Clone)/Obj_right_top2_go/";

    // The reply file R of the copied folder with a text removed.
    public static System.Action<string> Drop(string route, string text)
    {
        // Calls Heroes.Replace with an empty replacement, so the action deletes text from that
        // route's reply file in the copied folder. The text must match the reply exactly,
        // including any separating comma, or the reply is left as it was.
        return Heroes.Replace(route, text, "");
    }
}

/// <summary>
/// One flow covers the rob log, both truce purchases (one the player can afford and one refused),
/// and a rob against a robot.
/// </summary>
public class RobLogAndTruceTests
{
    [Fact]
    public void TheLogListsTheRobbersATruceIsBoughtAndARobotsRobShowsItsFinish()
    {
        // Left open like Top2, so each use ends the path with its own child and \".
        const string truce = "\"UI Root/RobBuyNonWarFace(Clone)/";
        // 11061.json: two robbers; 11063.json pushes a short truce and the gold it cost (all_config
        // 1023: 100); the long one costs 500 (1022), more than the player's gold. 11051.json lists
        // two robots, whose rob (11053) gives the piece at once.
        Social.Shows(ButtonAndPushScreens.Rob + "click \"UI Root/RobFace(Clone)/Obj_BG_go/Button_log_go\"\nwait 2\nshow \"UI Root/RobLogFace(Clone)\"\n"
            + "click \"UI Root/RobLogFace(Clone)/Button_close_go\"\nclick \"UI Root/RobFace(Clone)/Obj_BG_go/Button_nonWar_go\"\nwait 2\n"
            + "click \"UI Root/RobNonWarFace(Clone)/Button_buy1_go\"\nwait 1\nclick " + truce + "Button_willbuy_btn\"\nwait 1\nshow " + truce + "Label_had_txt\"\n"
            + "show \"UI Root/TileFace(Clone)/Obj_right_go/PlayerGold_go\"\nclick " + truce + "bg/Button_close_go\"\n"
            + "click \"UI Root/RobNonWarFace(Clone)/Button_buy8_go\"\nwait 1\nclick " + truce + "Button_willbuy_btn\"\nshow \"UI Root/FloatText\"\n"
            + "click " + truce + "bg/Button_close_go\"\nclick \"UI Root/RobNonWarFace(Clone)/bg/Button_close_go\"\n"
            + "click \"UI Root/RobFace(Clone)/Obj_debris_go/debris_4_go/Item4_1_sp\"\nwait 2\n"
            + "click \"UI Root/RobOtherFace(Clone)/Other_list_pn/Grid_grd/RobOtherItem(Clone)[2]/Button_RobOnce_go\"\nwait 3\nshow \"UI Root/RobFinishFace(Clone)\"\n",
            "Label_tips_txt label=\"[00B4FF]Shield rim[-] was robbed by [FF0000]Rival[-]\"", "Label_times_txt label=\"2 hours\"",
            "Label_had_txt label=\"Owned: [FFFFFF]1[-]\"", "GoldLabel_txt label=\"320\"", "FloatText label=\"Not enough gold. Recharge?\"",
            "Label_finished_txt label=\"Got [00B4FF]Shield shard[-]\"", "Label_gold_txt label=\"300\"");
    }
}

public class PlayerInfoTests
{
    [Fact]
    public void ARankRowOpensThePlayersInfoAndItsFriendRequestIsSent()
    {
        // 10033.roleID=1005.json: Cloud, second in the power ranking (10851.json).
        const string info = "\"UI Root/WanJiaXinXiFace(Clone)/MainObj_go/";
        // PowerTopItem[1] is the second ranking row, the one the 10033.roleID=1005 reply answers
        // with Cloud's info. The FloatText is read after the friend button and a one-second wait.
        Social.Shows(Social.More + "Button_leaderboards_go\"\nwait 2\nclick \"UI Root/TopInfo(Clone)/listobj/SvPower_pn/GridPower_go/PowerTopItem[1]\"\nwait 2\n"
            + "show " + info + "\"\nclick " + info + "btnJiaHaoYou_sp\"\nwait 1\nshow \"UI Root/FloatText\"\n",
            "name_txt label=\"Lv30 Cloud\"", "zhanLi_txt label=\"8800\"", "gongHui_txt label=\"Jade Hall\"", "FloatText label=\"Friend request sent\"");
    }
}

public class LuckyBigDrawTests
{
    [Fact]
    public void TheFlipThatFillsTheLuckOpensTheBigDrawWhoseCardAddsItsCopper()
    {
        // 14309.site=2.json fills the luck to 100 with ten big cards; 14311.json draws 8000 copper.
        const string cards = "\"UI Root/LuckyDrawFace(Clone)/Obj_LuckyCard_go/LuckyCardItem";
        // The first flip uses the unindexed LuckyCardItem and the second uses [1]. The big draw
        // screen is only clicked after the second flip, whose reply fills the luck. CoinsLabel_txt
        // is expected at 58000 after the big card's 8000 copper.
        Social.Shows(ButtonAndPushScreens.Top2 + "Button_luckyDraw_go\"\nwait 2\nclick \"UI Root/LuckyDrawFace(Clone)/Obj_RightInfo/StartSeek_btn\"\nwait 3\n"
            + "click " + cards + "/BG_sp\"\nwait 3\nclick " + cards + "[1]/BG_sp\"\nwait 3\nshow \"UI Root/LuckyDrawFace(Clone)/Obj_RightInfo\"\n"
            + "click \"UI Root/LuckyBigDrawFace(Clone)/LuckyBigCard_go/LuckyCardItem[3]/BG_sp\"\nwait 3\nshow \"UI Root/TileFace(Clone)/Obj_right_go/PlayerCoins_go\"\n",
            "LuckyValue_txt label=\"Luck: [00ff00]100/100[-]\"", "CoinsLabel_txt label=\"58000\"");
    }
}

public class MoneyTreeExchangeTests
{
    [Fact]
    public void AnExchangeGivesItsRewardAndCountsDownAndOneTooDearShowsItsCostInRed()
    {
        // moneytree_exchange: two rows for one tree charm, one for five; the player holds three.
        const string list = "\"UI Root/MoneytreeExchangeFace(Clone)/ExchangeList_pn/ExchangeList_pn";
        // The path prefix ends in ExchangeList_pn, so appending 0 and 1 selects the panels
        // ExchangeList_pn0 and ExchangeList_pn1. The first row is exchanged once and then reopened
        // to show its countdown. The row in panel 1 costs five charms against the three held, so
        // its cost label is red.
        Social.Shows(ButtonAndPushScreens.Top2 + "Button_MoneyTree_go\"\nwait 2\nclick \"UI Root/MoneytreeFace(Clone)/Exchange_go\"\nwait 2\n"
            + "show \"UI Root/MoneytreeExchangeFace(Clone)\"\nclick " + list + "0/Grid/MoneytreeExchangeItem/Button_go\"\nwait 1\n"
            + "click \"UI Root/ActivityExchangeFace(Clone)/BG/Button_Buy_btn\"\nwait 2\nshow \"UI Root/RewardsBaoXiangFace(Clone)\"\n"
            + "click " + list + "0/Grid/MoneytreeExchangeItem/Button_go\"\nwait 1\nshow \"UI Root/ActivityExchangeFace(Clone)/BG/tips_txt\"\n"
            + "click \"UI Root/ActivityExchangeFace(Clone)/bg/Button_close_go\"\nclick " + list + "1/Grid/MoneytreeExchangeItem/Button_go\"\nwait 1\n"
            + "show \"UI Root/ActivityExchangeFace(Clone)/BG/money_go\"\n",
            "Label label=\"One charm\"", "Label label=\"Five charms\"", "Label_name label=\"[FFFFFF]Exp pill[-]\"",
            "tips_txt label=\"[5AFF00]4 left[-]\"", "Type1_txt label=\"[ff0000]5[-]\"");
    }
}

public class NationalScreensTests
{
    /// <summary>
    /// The task screen is closed before the box is clicked, so the claim goes through the main
    /// national screen's first box (boxItem0_go).
    /// </summary>
    [Fact]
    public void TheTasksShowTheirTitlesAndAReachedBoxIsClaimed()
    {
        // 16255.json: the 100 points box (activity_festival_new_reward 30401) claimed.
        Social.Shows(ButtonAndPushScreens.Top2 + "Button_National_go\"\nwait 2\nclick \"UI Root/NationalMainFace(Clone)/UIBG/DaliyTask_go\"\nwait 2\n"
            + "show \"UI Root/NationalTaskFace(Clone)\"\nclick \"UI Root/NationalTaskFace(Clone)/bgWaiKuang/closeBtn_go\"\n"
            + "click \"UI Root/NationalMainFace(Clone)/boxList_go/boxItem0_go/boxSprite\"\nwait 2\nclick \"UI Root/NationalBoxFace(Clone)/OK_Btn_go\"\nwait 2\n"
            + "show \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\n",
            "topTile_txt label=\"Daily tasks\"", "downTile_txt label=\"Finish tasks to earn draws\"", "TaskDes_txt label=\"Log in today\"",
            "Label_name label=\"[FFFFFF]Star stone[-]\"");
    }
}

public class TeamLevelUpTests
{
    /// <summary>
    /// The 20-second wait covers the whole stage fight. Clicking the star sprite on the win screen
    /// is what leads on to the team level-up screen, whose labels show 30 before, 31 after and the
    /// new stamina cap.
    /// </summary>
    [Fact]
    public void AWinWhoseRewardRaisesTheLevelShowsTheTeamLevelUp()
    {
        // 10023.customID=1003.json: Bandit Chief's win pushes level 31 (lead_upgrade 31).
        Social.Shows("click \"UI Root/MainFace(Clone)/Obj_right_down_go/Button_level_go\"\nwait 2\n"
            + "click \"UI Root/SceneFace(Clone)/Panel_Scene_pn/Obj_move_go/Chapter 1/Bandit Chief-1003/big_sce\"\nwait 1\n"
            + "click \"UI Root/SceneInfoFace(Clone)/Button_enter_go\"\nwait 20\nclick \"UI Root/WinFace(Clone)/Obj_GradeStar_go/Sprite_click_sp\"\nwait 3\n"
            + "show \"UI Root/ZhanDuiShengJiFace(Clone)\"\n",
            "lv_txt label=\"30\"", "lvUp_txt label=\"31\"", "tiLiShangXieUp_txt label=\"90/152\"");
    }
}

public class TowerScreensTests
{
    /// <summary>
    /// Three screens open from the tower in turn: bonus info, floor box and sweep. Each pop-up
    /// except the last is closed before the next button is clicked.
    /// </summary>
    [Fact]
    public void TheTowersBonusRewardsAndSweepShowTheirScreens()
    {
        // tower 1 names its floors' boxes (towerbox 1-3); 12029.json: the sweep's copper and exp pills.
        Social.Shows(Challenge.Open + "[4]/Kruunu\"\nwait 2\nclick \"UI Root/KruunuFace(Clone)/xia_go/moreBtn_sp\"\nwait 1\n"
            + "show \"UI Root/ShuXingJiaChengFace(Clone)\"\nclick \"UI Root/ShuXingJiaChengFace(Clone)/uibg/CloseBtn_sp\"\n"
            + "click \"UI Root/KruunuFace(Clone)/Box_sp\"\nwait 1\nshow \"UI Root/KruunnuRewardInfo(Clone)\"\nclick \"UI Root/KruunnuRewardInfo(Clone)/bg/Close_sp\"\n"
            + "click \"UI Root/KruunuFace(Clone)/xia_go/AllBtn_sp\"\nwait 3\nshow \"UI Root/KruunnuRewards(Clone)\"\n",
            "content_center_txt label=\"No bonus yet\"", "content_txt label=\"Reward for floors [FC1FFF]1-3[-]\"", "value_txt label=\"9\"",
            "baoji1_txt label=\"Small bonus x1\"", "LabelNum label=\"3000\"");
    }
}

public class TowerHiddenChestTests
{
    /// <summary>
    /// Unlike the other tower test, this one needs the copied 12001 reply edited before the player
    /// starts, so it goes through Heroes.Shows with an edit action.
    /// </summary>
    [Fact]
    public void AClearedChaptersChestLeadsToTheHiddenChest()
    {
        // With the chapter's three floors cleared the tower claims its chest (12017.json); the
        // hidden chest (all_config 78) opens for 100 gold (tower_cost 1) and gives 12011.json.
        System.Action<string> cleared = replies =>
        {
            // Heroes.Replace returns an action, which is invoked at once on the same folder. The
            // match begins at the groupID, so only group 102's empty record gets a stage and two
            // stars.
            Heroes.Replace("12001", "{\"groupID\":102,\"customID\":0,\"star\":0", "{\"groupID\":102,\"customID\":40002,\"star\":2")(replies);
            // Runs after the 102 edit on the same copy. It marks group 103 the same way, so the
            // chapter counts as cleared when the tower opens.
            Heroes.Replace("12001", "{\"groupID\":103,\"customID\":0,\"star\":0", "{\"groupID\":103,\"customID\":40003,\"star\":2")(replies);
        };
        // No button opens the chest: after the four-second wait, the claimed chapter chest is
        // already on screen. Confirming it leads to the hidden chest, whose cost label must read
        // 100.
        Heroes.Shows(Challenge.Open + "[4]/Kruunu\"\nwait 4\nclick \"UI Root/RewardsBaoXiangFace(Clone)/Ensure_go\"\nwait 2\n"
            + "show \"UI Root/KruunnuHideBox(Clone)\"\nclick \"UI Root/KruunnuHideBox(Clone)/item/OpenBtn_go\"\nwait 3\n"
            + "show \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\n", cleared,
            "cost_txt label=\"100\"", "Label_name label=\"[FFFFFF]Recruit token[-]\"");
    }
}

public class ChatScreensTests
{
    /// <summary>
    /// The shout is first sent empty to get the refusal, and only then typed and sent again.
    /// </summary>
    [Fact]
    public void AnEmojiIsSentAndAWorldShoutGoesToTheMarqueeButNotEmpty()
    {
        // brow: six emojis; 11153.type=3.json: the shout, which the marquee (broadcast 1070) shows.
        const string chat = "\"UI Root/LiaoTianFace(Clone)/bg_go/huaDong_go/";
        // Opened like the other prefixes: each use appends a child and the closing quote.
        const string shout = "\"UI Root/WorldShoutFace(Clone)/";
        // The propNum_txt check, 2/1, is read before anything is sent. The marquee is checked half
        // a second after the second send, which carries the typed Hello.
        Social.Shows("click \"UI Root/ChatSmallFace(Clone)/dragScroll_go\"\nwait 2\nclick " + chat + "btnBiaoQing_sp\"\nwait 2\n"
            + "click \"UI Root/LiaoTianBiaoQingFace(Clone)/New Sprite/Obj_equip_go/Panel_equip_pn/Grid_equip_go/BiaoQingItem/！*y^(%￥&*&%￥#@1\"\nwait 2\n"
            + "show " + chat + "Obj_equip_go\"\nclick " + chat + "WorldShout_sp\"\nwait 1\nshow " + shout + "propNum_txt\"\n"
            + "click " + shout + "Button_sendWorld_go\"\nshow \"UI Root/FloatText\"\ntype " + shout + "shuRuKuang_ip\" Hello\n"
            + "click " + shout + "Button_sendWorld_go\"\nwait 0.5\nshow \"UI Root/PaoMaDengFace(Clone)\"\n",
            "MyBiaoQing sprite=\"bq_01\"", "propNum_txt label=\"2/1\"", "FloatText label=\"Type a message before sending\"",
            "neiRong_txt label=\"[F0C800FF]Tester:[-]Hello\"");
    }
}

public class OfficeScreensTests
{
    /// <summary>
    /// Two separate actions on the office screen: placing a hero in the level-up slot, then
    /// unlocking the second office cell, whose tasks the copied reply marks done.
    /// </summary>
    [Fact]
    public void AHeroIsPlacedAndAFinishedOfficeUnlocksWithItsSalaryMail()
    {
        // GZ 1 places Blade or Monk (16555.json); 16543.positionID=2.json: the captain's tasks done,
        // so it unlocks (16551.json, which mails its salary) for its cost, 1000 copper (GZ 2).
        const string office = "\"UI Root/OfficeSystemFace(Clone)/";
        // Shared by the placement and task checks, which read different children of the same
        // BasicInfo content.
        const string content = office + "RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/";
        // The expected lines include object trees as well as labels. The hero select screen shows
        // Monk and an icon under OfficeHeroSelect_go. The task cost is shown as 50K/1K, nested
        // under TaskConsumEquipGroup_go0 with the indentation the output uses. The mail pop-up is
        // shown 0.3 seconds after the unlock, and the success face two seconds after that.
        Social.Shows(Heroes.Train + "Button_OfficeSystem_go\"\nwait 3\nclick " + content + "LevelUpStatePanel_go/OfficeCondition/LoadOfficeHeroBtn_go\"\nwait 2\n"
            + "show \"UI Root/OfficeHeroSelectFace(Clone)\"\nclick \"UI Root/OfficeHeroSelectFace(Clone)/HaveHeroList_go/Panel_HaveHeroList_pn/HaveWrap_warp/Blade\"\n"
            + "click \"UI Root/OfficeHeroSelectFace(Clone)/Obj_battle_hero/SureSelectHeroBtn_go\"\nwait 2\n"
            + "show " + content + "LevelUpStatePanel_go/OfficeLevelUPHero_go\"\n"
            + "click " + office + "CenterPanel_go/CaoWeiCenterPanel_go/CaoWeiOfficeCellItemList_pn/ItemList/OfficeCellItem[1]/bg_go\"\nwait 2\n"
            + "show " + content + "TaskStatePanel_go/TaskConsumList\"\n"
            + "click " + content + "TaskStatePanel_go/TaskbeginLock_go\"\nwait 0.3\nshow \"UI Root/YouJianTanChuangFace(Clone)\"\nwait 2\n"
            + "show \"UI Root/OfficeUnLockSuccessFace(Clone)\"\n",
            "HeroName label=\"Monk\"", "OfficeHeroSelect_go\n    UI_Icon_hero(Clone)", "YouJianTanChuangFace(Clone)",
            "OfficecountryAndName_txt label=\"Wei  Wei Captain\"", "TaskConsumEquipGroup_go0\n      icon\n        UI_Icon_goods(Clone)\n          LabelNum label=\"[FFFFFFFF]50K/1K[-]\"");
    }
}

/// <summary>
/// Takes a hero out of team 1 on the peak trial line-up and checks that leaving by the back button
/// keeps the change.
/// </summary>
public class PeakTrialLineUpTests
{
    [Fact]
    public void ATeamsHeroIsTakenOutAndTheBackButtonSavesIt()
    {
        // BattleHeroGrid_go0 is the first slot of the team. After the back button, the ready
        // screen's left group must show team 1's power as 0 and team 2's as 2200, proving the
        // change was saved, not dropped.
        Social.Shows(Challenge.Open + "/PeakTrial\"\nwait 3\nclick \"UI Root/PeakTrialFace(Clone)/data/bg/Read_sp\"\nwait 6\n"
            + "click \"UI Root/PeakTrialReadyFace(Clone)/other/EmbattleBtn_sp\"\nwait 2\nshow \"UI Root/PeakTrialEmbattleFace(Clone)/Obj_battle_hero/Obj_fight\"\n"
            + "click \"UI Root/PeakTrialEmbattleFace(Clone)/Obj_battle_hero/BattleHeroGrid_go/BattleHeroGrid_go0\"\nwait 1\n"
            + "click \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 2\nshow \"UI Root/PeakTrialReadyFace(Clone)/LeftGo\"\n",
            "Damage_txt label=\"2400\"", "PowerTeam_txt label=\"Team 1\"", "LeftGroup01Power_txt label=\"0\"", "LeftGroup02Power_txt label=\"2200\"");
    }
}

public class ProvingGroundsScreensTests
{
    /// <summary>
    /// Sweeping and giving up both end on screens of their own, so they share one run.
    /// </summary>
    [Fact]
    public void AFreeSweepShowsItsFloorsAndGivingUpShowsTheRunsRewards()
    {
        // With the day's sweep unused, 14051.json sweeps two floors; 14049.json ends the run.
        const string tower = "\"UI Root/ProvingGroundsFightingFace(Clone)/data/bg/";
        // Turning isSweep from 1 to 0 in the copied 14031 reply makes the day's free sweep
        // available. The sweep list shows 900, Floor 2 is the finish screen's level, and 1500 is
        // its reward.
        Heroes.Shows(Challenge.Open + "[3]/ProvingGrounps\"\nwait 3\nclick " + tower + "shaodang_sp\"\nwait 4\n"
            + "show \"UI Root/ProvingGroundsShaoDangFace(Clone)/Other_list_pn\"\nclick \"UI Root/ProvingGroundsShaoDangFace(Clone)/Close_pn/Button_close_go\"\nwait 1\n"
            + "click " + tower + "close_sp\"\nwait 1\nclick \"UI Root/DialogFace(Clone)/Btn_go/OKBtn_sp\"\nwait 2\nshow \"UI Root/ProvingGroundsFinishFace(Clone)\"\n",
            Heroes.Replace("14031", "\"isSweep\":1", "\"isSweep\":0"),
            "LabelNum label=\"900\"", "CurrentLevel_txt label=\"Floor 2\"", "LabelNum label=\"1500\"");
    }

    /// <summary>
    /// Uses Play rather than Shows because it also checks the order of the server requests.
    /// </summary>
    [Fact]
    public void OutOfARunTheEntryShowsItsRewardsSellsATryAndStartsTheRun()
    {
        // A copy of 14031.json with no run going (battleState 0) opens the entry; a try is bought (goodsVip
        // 10009) and the fight starts the run (14033), which asks for the tower again.
        const string entry = "\"UI Root/ProvingGroundsFace(Clone)/bg_go/";
        // The edit sets battleState to 0 so the entry screen opens instead of the running tower.
        // The script ends after the fight button and two seconds, leaving time for the requests
        // that follow it.
        Played run = Play(Challenge.Open + "[3]/ProvingGrounps\"\nwait 3\nshow " + entry + "probabilitylable\"\n"
            + "click " + entry + "shengyulable/add_sp\"\nwait 1\nshow \"UI Root/DialogFace(Clone)/content_txt\"\nclick \"UI Root/DialogFace(Clone)/Btn_go/OKBtn_sp\"\nwait 2\n"
            + "click " + entry + "FightingBtn_sp\"\nwait 2\n",
            Heroes.Replace("14031", "\"battleState\":1", "\"battleState\":0"));
        // The buy dialog's text is checked before its OK is clicked; hunshi is the sprite of the
        // entry's reward icon.
        AssertShown(run, "Sprite_icon sprite=\"hunshi\"", "content_txt label=\"Buy 1 more for 50 gold?\"");
        // Any lines may come between the empty-bodied 12071 request and 14033. 14031 must be the
        // very next request after 14033, so the tower is asked for again right after the run
        // starts.
        Assert.Matches("request 12071 \\{\\}\n(.*\n)*request 14033 \\{\\}\nrequest 14031", run.Server);
    }
}

public class ArenaGiftAndBestRankTests
{
    /// <summary>
    /// One arena visit checks both the VIP gift's attribute pop-up and, after a 20-second fight and
    /// the result's back button, the best rank reward of 30 gold.
    /// </summary>
    [Fact]
    public void TheVipGiftsBonusShowsAndAWinsBestRankRewardShowsBackInTheArena()
    {
        // 10805.winID=1001.json pushes the best rank's 30 gold (10802).
        Social.Shows("click \"UI Root/MainFace(Clone)/Obj_right_down_go/Button_pvp_go\"\nwait 1\n"
            + "click \"UI Root/PvpFace(Clone)/Panel_Item_pn/Grid_go/ChallengeItem(Clone)/Arena\"\nwait 2\nclick \"UI Root/ArenaFace(Clone)/arena_go/VipGift_sp\"\nwait 1\n"
            + "show \"UI Root/VipGiftAttrFace(Clone)\"\nclick \"UI Root/VipGiftAttrFace(Clone)/Button_close_go\"\n"
            + "click \"UI Root/ArenaFace(Clone)/arena_go/scroll/OppGridScrollView_pn/OpponentGrid_go/OpponentItem/Challengebtn\"\nwait 20\n"
            + "click \"UI Root/ArenaResultFace(Clone)/win_go/BackBtn_sp\"\nwait 4\nshow \"UI Root/RankReward(Clone)\"\n",
            "Label_attDesLeft_txt label=\"Fame card: attack in its fights\\n\"", "LabelName label=\"Gold\"", "LabelNum label=\"30\"");
    }
}

public class ChoiceChestTests
{
    /// <summary>
    /// Deleting the record together with its trailing comma keeps the JSON array valid, as long as
    /// another record follows it. With that row gone, the choice chest moves up to BagItem[9]. The
    /// chooser must show Use how many2/2 for the two held.
    /// </summary>
    [Fact]
    public void AChoiceChestsPickUsesBothChests()
    {
        // The bag lists ten rows at a time: without the wheel tokens the choice chest (item 1170001,
        // two held) is the tenth. 10019.json gives the picked exp pills.
        Heroes.Shows("click \"UI Root/MainFace(Clone)/Obj_left_down_go/Button_bag_go\"\nwait 2\n"
            + "click \"UI Root/EquipFace(Clone)/Obj_prop_chip_go/Panel_prop_pn/Grid_prop_go/BagItem[9]/Button_use\"\nwait 2\n"
            + "show \"UI Root/RewardChoiceFace(Clone)\"\nclick \"UI Root/RewardChoiceFace(Clone)/Button_Sure_btn\"\nwait 2\n"
            + "show \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\n", ButtonAndPushScreens.Drop("10071", "{\"itemID\":1130208,\"num\":12},"),
            "Label_num_txt label=\"Use how many2/2\"", "LabelNum label=\"4000\"", "Label_num label=\"10\"");
    }
}

public class TimedActivityPopupTests
{
    /// <summary>
    /// Two pop-ups from different top buttons. The timed chest screen is closed before the small
    /// top-up screen opens, so both shown objects come from one run.
    /// </summary>
    [Fact]
    public void TheTimedChestsHelpAndTheSmallTopUpsChestShowTheirContents()
    {
        // The first show is the help text and the last is the second chest's contents
        // (baoXiang_2_sp), counted 50 and 5000.
        Social.Shows(ButtonAndPushScreens.Top2 + "Button_xianShiBaoXiang_go\"\nwait 2\nclick \"UI Root/XianShiBaoXiangFace(Clone)/JueSeMoXing_pn/help_sp\"\nwait 1\n"
            + "show \"UI Root/XianShiBaoXiangHelpInfo(Clone)\"\nclick \"UI Root/XianShiBaoXiangHelpInfo(Clone)/uibg/CloseBtn_sp\"\n"
            + "click \"UI Root/XianShiBaoXiangFace(Clone)/guanBiBtn_sp\"\nwait 1\n"
            + ButtonAndPushScreens.Top2 + "Button_SmallRechange_go\"\nwait 2\nclick \"UI Root/HuoDongFace(Clone)/xiaoECHongZhi_go/baoXiang_2_sp\"\nwait 1\n"
            + "show \"UI Root/JiangLiNeiRongFace(Clone)\"\n",
            "RankContent_txt label=\"Open chests for points; the points open the big chests. One chest a day is free.\"",
            "shuLiang_1_txt label=\"50\"", "shuLiang_2_txt label=\"5000\"");
    }
}

/// <summary>
/// Drives the game in this process through WithLoginScreen and WithMainScreen, not through a
/// separate player, so it belongs to the Game collection and runs alone.
/// </summary>
[Collection("Game")]
public class LoginPopupTests
{
    [Fact]
    public void TheTermsOpenFromTheirLinkAndAServerUnderMaintenanceShowsTheStopNotice()
    {
        // The server of the list is under maintenance (state 0): the first login asks for the list
        // again, the second shows the notice.
        WithLoginScreen(() =>
        {
            // The terms link is a label; Click reaches it by its path under the login face.
            Click("LoginFace(Clone)/UserAgreement_PrivacyPolicy_txt");
            // FramesUntil steps frames until the label matches, and returns false if it never does
            // within its limit.
            Assert.True(FramesUntil(() => Label("UserAgreementsFace(Clone)/Info_pn/Info_txt") == "The player and the game's maker agree: play fairly and keep your account safe."));
            // Closed first, so the login button below is not covered by the terms screen.
            Click("UserAgreementsFace(Clone)/close_sp");
            // LogIn signs in; the login button is pressed separately below.
            LogIn();
            // One frame lets the login step settle before the login button is clicked.
            PlayerLoop.Run(1);
            // The copied server list marks the recommended server state 0. Per the test's comment,
            // the first login asks for the list again, and this press is the second, which reaches
            // the notice.
            Click("LoginFace(Clone)/Button_login_btn");
            // The notice text comes from the stop bulletin screen opened for the server under
            // maintenance.
            Assert.True(FramesUntil(() => Label("StopBulletinFace(Clone)/Content_pn/ContentDes_txt") == "The server is under maintenance. Please try again later."));
            // The whole log is given as the failure message, so any exception logged during the
            // flow shows up in the test output.
            Assert.False(Log.ToString().Contains("Exception"), Log.ToString());
        }, Heroes.Replace(Path.Combine("login", "6003"), "\"isRecommend\":1,\"state\":1", "\"isRecommend\":1,\"state\":0"));
    }

    /// <summary>
    /// Sends the two account answers the login screen handles after that screen is destroyed. There
    /// is no assertion after the dispatches, so the test relies on neither of them throwing.
    /// </summary>
    [Fact]
    public void AnAccountAnswerThatComesOnceTheLoginScreenIsGoneReachesItNoMore()
    {
        // The main screen is reached only after login, so the login face has already been left.
        WithMainScreen(() =>
        {
            // Checks the precondition: the login mediator no longer holds a game object.
            Assert.Null(ALDAREX.FaceCenter.loginMdt.go);
            // Dispatched straight through ZEventCenter with a success code, as an account reply
            // would arrive.
            ZEventCenter.DispatchEvent(new ZEvent("EV_CHANGE_PASSWORD", "{\"code\":0}"));
            // A fast-login success with a username and an empty password string, sent to the same
            // gone screen.
            ZEventCenter.DispatchEvent(new ZEvent("EV_FAST_LOGIN", "{\"code\":0,\"data\":{\"username\":\"guest1\",\"password\":\"\"}}"));
        });
    }
}
