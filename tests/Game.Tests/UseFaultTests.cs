/*
 * Plays one short script per class through GameRun.Play. It checks what the game prints for each
 * shown path and, where a button sends a request, the request line logged in Played.Server.
 * Scripts are built from the prefixes Social.Main, Heroes.Train, Gear.Team and Recovery.Open plus
 * local path constants, each opening a quote that the caller closes. Some tests pass changed 10001
 * data as Play's second argument to reach a state the shipped player lacks, such as too little
 * copper.
 */
using Xunit;
using static GameRun;

// Faults seen by use, played as ./run.sh does on the shipped player: one class a point, so that they
// run side by side.
public class WayBackTests
{
    [Fact]
    public void BackFromTheVipScreenReturnsToTheScreenItWasOpenedFrom()
    {
        // Used after both the VIP click and the first-recharge buy. Each show that follows finds
        // its label only if back returned to the screen opened just before.
        const string back = "click \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\n";
        AssertShown(Play("click \"UI Root/TileFace(Clone)/Obj_left_go/PlayerHead_go/PlayerIcon_go\"\nwait 1\n"
            + "click \"UI Root/PlayerFace(Clone)/Button_lookVip_go\"\nwait 1\n" + back + "show \"UI Root/PlayerFace(Clone)/Label_name_txt\"\n"
            + "click \"UI Root/PlayerFace(Clone)/Button_close_go\"\nwait 1\nclick " + Social.Main + "Obj_right_top1_go/Button_firstRecharge_go\"\nwait 1\n"
            + "click \"UI Root/OpenNewFirstRecharge(Clone)/buy_sp\"\nwait 1\n" + back + "show \"UI Root/OpenNewFirstRecharge(Clone)/oldprice_txt\"\n"),
            "Label_name_txt label=\"Tester\"", "oldprice_txt label=\"Recharge 60, day 1\"");
    }
}

public class ActivityTabTests
{
    [Fact]
    public void TheTabsAreTheActivitiesWithAPageAndTheOthersKeepTheirButtons()
    {
        // The money-tree button is printed from the main screen first. The activity face is then
        // opened and its toggle list scrolled by 4 before ToggleObj is printed.
        Played run = Play("show " + Social.Main + "Obj_right_top2_go/Button_MoneyTree_go\"\n"
            + "click " + Social.Main + "Obj_right_top1_go/Button_action_go\"\nwait 1\nscroll \"UI Root/HuoDongFace(Clone)/ToggleObj/Toggle_pn/Toggle_warp\" 4\n"
            + "show \"UI Root/HuoDongFace(Clone)/ToggleObj\"\n");
        // The trailing line break means the button name must be followed directly by the end of
        // its printed line.
        AssertShown(run, "Button_MoneyTree_go\n", "font_txt label=\"Small top-up\"", "font_txt label=\"Month card\"");
        // These activities keep their own main-screen buttons, so no tab may carry their names.
        // The check runs over the whole output, including the main-screen show.
        foreach (string own in new[] { "Holiday", "Money tree", "King fund", "Super gift" })
            Assert.DoesNotContain("font_txt label=\"" + own + "\"", run.Output);
    }
}

public class PlateTests
{
    /// <summary>
    /// The fight is given 25 seconds before its finish face is closed. The plates are then read
    /// from MainUI under the camera, not from UI Root.
    /// </summary>
    [Fact]
    public void AfterAFightTheMainCitysPlatesShowTheHeroesLevels()
    {
        // An escort rob (14105.json's third cart) and its fight; the escort's screen opens again over the main city.
        AssertShown(Play("click " + Social.Main + "Obj_right_down_go/Button_pvp_go\"\nwait 1\n"
            + "click \"UI Root/PvpFace(Clone)/Panel_Item_pn/Grid_go/ChallengeItem(Clone)[1]/biaoche\"\nwait 2\n"
            + "click \"UI Root/BiaocheMainFace(Clone)/Texture_go/Obj_cartItem3d_go\"\nwait 1\nclick \"UI Root/BiaocheRobFace(Clone)/Button_rob_go\"\nwait 25\n"
            + "click \"UI Root/BiaocheFinishFace(Clone)/Button_close_go\"\nwait 4\nshow \"UI Root/Camera/MainUI(Clone)\"\n"),
            "Label_lvAndName label=\"Lv30 [FC1FFF]Blade[-]\"", "Label_lvAndName label=\"Lv27 [00B4FF]Sage[-]\"",
            "Grid_star4 sprite=\"xingji_xingxing\"");
    }
}

public class GodTreasureHeroTests
{
    [Fact]
    public void TheGodTreasuresLookOpensItsHerosChipInfo()
    {
        // The preview button sits under the look panel's hot spot. The hero chip face it opens
        // must name Monk.
        AssertShown(Play("click " + Social.Main + "Obj_right_top2_go/Button_GodWillTreasures_go\"\nwait 1\n"
            + "click \"UI Root/OpenGodWillTreasure(Clone)/Obj_Look_go/Obj_HotSpot_go/YuLan_btn\"\nwait 1\n"
            + "show \"UI Root/HeroChipInfoFace(Clone)\"\n"), "Label_name_txt label=\"Monk\"");
    }
}

// The recovery screen (the bag's breakdown), from the main screen.
static class Recovery
{
    /// <summary>
    /// Opens the recovery screen from the dustbin button on the main screen. Other tests replay it
    /// whenever they need that screen again.
    /// </summary>
    public const string Open = "click " + Social.Main + "Obj_left_down_go/Button_dustbin_go\"\nwait 1\n";
}

public class LoyaltySoulRecoveryTests
{
    [Fact]
    public void TheLoyaltySoulBreakdownOpensOnItsFiveSlotsAndBreaksDownThePickedSoul()
    {
        const string face = "\"UI Root/RecoveryFace(Clone)/Obj_Recovery_go/Obj_LoyaltyPropsRe_go/";
        // Slot 0's add button opens the selector, whose first item is ticked and confirmed. The
        // breakdown and its preview are then accepted, and four seconds pass before the reward
        // grid is printed.
        Played run = Play(Heroes.Train + "Button_LoyaltySoul_go\"\nwait 1\n"
            + "click \"UI Root/LoyaltySoulBackPackFace(Clone)/Obj_loyaltySoul_go/Button_loyaltySoulRecovery_btn\"\nwait 1\n"
            + "click " + face + "Obj_LoyaltyPropsReItem_go/Obj_LoyaltyPropsReItem_go0/AddBtn\"\nwait 1\n"
            + "click \"UI Root/RecoverySelectFace(Clone)/ObjPn_Equip_go/Panel_LoyaltySoul_pn/MUI_LoyaltyPropsRe_warp/LoyaltyPropsReItem/Sprite_gouxuan\"\n"
            + "click \"UI Root/RecoverySelectFace(Clone)/Obj_Equip_go/Button_sure_btn\"\nwait 1\n"
            + "click " + face + "Down/Button_LoyaltyPropsRe_btn\"\nwait 1\nclick \"UI Root/PreviewFace(Clone)/Button_Sure_btn\"\nwait 4\n"
            + "show \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\n");
        AssertShown(run, "Label_num label=\"5\"", "Label_name label=\"[FFFFFF]Soul stone[-]\"");
        // The picked soul goes out as s2 in request 16913. The check compares logged text, so key
        // order and spacing must match exactly.
        Assert.Contains("request 16913 {\"loyaltySoulID\":[\"s2\"]}", run.Server);
    }
}

public class RecoveryShopTests
{
    [Fact]
    public void EachRecoveryTabsShopButtonOpensItsShopWithItsGoods()
    {
        const string recovery = "\"UI Root/RecoveryFace(Clone)/";
        // Opens the current tab's shop, prints it and backs out. Recovery.Open is played before
        // each use, so every shop is reached from a freshly opened recovery screen.
        const string shop = "click " + recovery + "ShopBtn_btn\"\nwait 1\nshow \"UI Root/ShopFace(Clone)\"\nclick \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\n";
        // The first pass uses the tab the screen opens on and gives the exploit shop. The next two
        // passes pick the pet and god-equipment tabs, and each pair of expected strings is a shop
        // title and one of its goods.
        AssertShown(Play(Recovery.Open + shop + Recovery.Open + "click " + recovery + "ToggleObj_pn/Toggle_grd/Toggle_petResolve_tog\"\nwait 1\n" + shop
            + Recovery.Open + "click " + recovery + "ToggleObj_pn/Toggle_grd/Toggle_GodEquip_tog\"\nwait 1\n" + shop),
            "title_txt label=\"Exploit shop\"", "name_txt label=\"Refine stone\"", "title_txt label=\"Pet shop\"", "name_txt label=\"Wolf shard\"",
            "title_txt label=\"God arms shop\"", "name_txt label=\"Dragon blade\"");
    }
}

public class HeroDrumTabTests
{
    [Fact]
    public void TheWarDrumTabOfEachHeroShowsItsQualitysLevels()
    {
        // Blade, Archer and Lancer are of qualities 3, 5 and 2 (heros' quatilyforshow), each a group of hero_zhangu.
        const string tab = "wait 2\nshow \"UI Root/HeroInfoFace(Clone)/Obj_Right/Sprite_wardrum_go\"\n";
        // Moves to the next hero with the right arrow, so the script prints the tab for Blade,
        // then Archer, then Lancer.
        const string next = "click \"UI Root/HeroInfoFace(Clone)/Obj_Kuangjia/Button_right_go\"\n" + tab;
        // In the expected label, "\\n" is a backslash followed by n in the printed text,
        // separating the four values.
        AssertShown(Play(Heroes.Train + "Button_DrumSystem_go\"\nwait 1\nclick \"UI Root/DrumSystemFace(Clone)/LeftPanel/heroDrumBtn_go\"\n" + tab + next + next),
            "Blade's drum: 1 stars, level 2", "Label_Drum_curAtt_txt label=\"15\\n150\\n0\\n0\"", "attitudeInfo label=\"Attack +25\"",
            "Lancer's drum: 1 stars, level 0", "LabelNum label=\"[FF0000FF]10/15[-]\"");
    }
}

public class HallowsRecoveryTests
{
    [Fact]
    public void TheHallowsBreakdownPreviewsItsReturnsAndBreaksDownThePickedHallow()
    {
        const string face = "\"UI Root/RecoveryFace(Clone)/Obj_Recovery_go/Obj_HallowsRe_go/Down/";
        // The auto-add button fills the slots without the selector. The preview panel is printed
        // before it is accepted.
        Played run = Play(Recovery.Open
            + "click \"UI Root/RecoveryFace(Clone)/ToggleObj_pn/Toggle_grd/Toggle_Hallows_tog\"\nwait 1\n"
            + "click " + face + "Button_HallowsaddAuto_btn\"\nwait 1\nclick " + face + "Button_HallowsRe_btn\"\nwait 1\n"
            + "show \"UI Root/PreviewFace(Clone)/Panel_PreviewItem_pn\"\nclick \"UI Root/PreviewFace(Clone)/Button_Sure_btn\"\nwait 4\n"
            + "show \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\n");
        AssertShown(run, "Num label=\"250\"", "Label_name label=\"[00B4FF]Forge stone[-]\"");
        // h7 is the hallow the auto-add chose, and request 16393 must carry exactly that list.
        Assert.Contains("request 16393 {\"hallowsIDs\":[\"h7\"]}", run.Server);
    }
}

public class ArmsBookRecoveryTests
{
    [Fact]
    public void TheArmsBookBreakdownBreaksDownThePickedBookForBookPages()
    {
        const string face = "\"UI Root/RecoveryFace(Clone)/";
        // Left open at its end: appending De_tog gives Toggle_ArmsBookDe_tog, and appending Re_tog
        // gives Toggle_ArmsBookRe_tog.
        const string tab = "click " + face + "ToggleObj_pn/Toggle_grd/Toggle_ArmsBook";
        const string slots = face + "Obj_Recovery_go/Obj_ArsmsBookDe_go/";
        // The book is picked with its operation button rather than a tick. After the rewards, the
        // Re tab is opened to print its own add button.
        Played run = Play(Recovery.Open + tab + "De_tog\"\nwait 1\n"
            + "click " + slots + "Obj_ArmsBookDeItem_go/Obj_ArmsBookDeItem_go0/AddBtn\"\nwait 1\n"
            + "click \"UI Root/RecoverySelectFace(Clone)/ObjPn_Equip_go/Panel_ArmsBookDe_pn/MUI_ArmsBookDe_warp/ArmsBookDeItem/Obj_offse/Button_operation\"\n"
            + "click \"UI Root/RecoverySelectFace(Clone)/Obj_Equip_go/Button_sure_btn\"\nwait 1\n"
            + "click " + slots + "Down/Button_ArmsBookDe_btn\"\nwait 1\nshow \"UI Root/PreviewFace(Clone)/Panel_PreviewItem_pn\"\n"
            + "click \"UI Root/PreviewFace(Clone)/Button_Sure_btn\"\nwait 4\nshow \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\n"
            + tab + "Re_tog\"\nwait 1\nshow " + face + "Obj_Recovery_go/Obj_ArmsBookRe_go\"\n");
        AssertShown(run, "Sprite_icon sprite=\"page\"", "Label_name label=\"[FFFFFF]Book page[-]\"", "ArmsBookRe_AddBtn_btn");
        // The picked book b2 goes out under the key id.
        Assert.Contains("request 17083 {\"id\":[\"b2\"]}", run.Server);
    }
}

public class UnionRankingTests
{
    /// <summary>
    /// Opens the union screen from Social.Main with a one-second wait instead of Union.Open, and
    /// reads the ranking from the TopInfo face.
    /// </summary>
    [Fact]
    public void TheUnionScreensRankingButtonOpensTheUnionRankingWithItsRows()
    {
        // The ranking opens on the union ranking (top 501) and its rows come from 10859.json, the player's union fourth.
        AssertShown(Play("click " + Social.Main + "Obj_left_down_go/Button_union_go\"\nwait 1\n"
            + "click \"UI Root/ShiLiJieZhuFace(Clone)/zuo_go/Btn_paiHangBang_sp\"\nwait 1\nshow \"UI Root/TopInfo(Clone)\"\n"),
            "TitleName_txt label=\"Union ranking\"", "Ranking_txt label=\"4\"", "name label=\"Iron Wolves\"", "powerLable label=\"Leader: Tester\"");
    }
}

public class IntegralDrawTenTests
{
    [Fact]
    public void TheTenDrawsShowTheirTenItemsAndThePoints()
    {
        const string face = "\"UI Root/IntegralCircleDrawFace(Clone)/";
        // Six seconds are left for the ten draws before the reward grid and the point total are
        // printed.
        Played run = Play("click " + Social.Main + "Obj_right_top2_go/Button_IntegralDraw_go\"\nwait 1\nclick " + face + "CenterPanel/tenBtn_go\"\nwait 6\n"
            + "show \"UI Root/RewardsDrawFace(Clone)/Rewards_pn/Reward_grd\"\nshow " + face + "RightIntegralPanel/TotalIntegral\"\n");
        AssertShown(run, "Label_num label=\"8000\"", "Label_name label=\"[FFFFFF]Copper[-]\"", "totalCount_txt label=\"22\"");
        // Splitting on RewardItem(Clone) gives one more piece than there are matches, so ten items
        // give eleven pieces and a count of 10. Every match anywhere in the output counts, not
        // only those in the grid.
        Assert.Equal(10, run.Output.Split("RewardItem(Clone)").Length - 1);
        // The ten button sends the draw's activityID 215 in request 15305.
        Assert.Contains("request 15305 {\"activityID\":215}", run.Server);
    }
}

public class TeamStrengthenAllTests
{
    [Fact]
    public void TheOneKeyStrengthenRaisesTheWornEquipmentAndSpendsItsCopper()
    {
        // 10037.json: eq1 and eq2 pushed at +26 and +24 ahead of the answer, 49000 copper spent.
        Played run = Play(Gear.Team
            + "click \"UI Root/TeamFace(Clone)/Sprite_Bg_bottom_go/Button_strengthen_sp\"\nwait 1\n"
            + "click \"UI Root/DialogFace(Clone)/Btn_go/OKBtn_sp\"\nwait 0.3\nshow\n");
        // The coin label's 1000 is the 50000 copper that PetGainTests replaces in 10001, less the
        // 49000 spent. The bare show comes only 0.3 seconds after OK.
        AssertShown(run, "Label_level label=\"Lv26\"", "Label_level label=\"Lv24\"", "CoinsLabel_txt label=\"1000\"", "Attack up 70", "Costs 49000 copper");
        // Only the hero's ID goes out; the equipment to raise is not named in the request.
        Assert.Contains("request 10037 {\"heroID\":1}", run.Server);
    }
}

public class PetGainTests
{
    /// <summary>
    /// Opens the pet screen's gain window and clicks its first gain item. Both tests start here and
    /// differ only in their data and in what they print.
    /// </summary>
    const string Gain = Heroes.Train + "Button_pet_go\"\nwait 1\nclick \"UI Root/PetsFace(Clone)/Button_gain_go\"\nwait 1\n"
        + "click \"UI Root/CardFace(Clone)/PetGainWindow(Clone)/Grid_gainList_grd/Obj_gainItem_go(Clone)[0]/SpriteImage\"\n";

    [Fact]
    public void TheForestGainShowsItsShardsAndCountsTowardTheBoxes()
    {
        // The forest is open (10071.json's 15606 push); its gain (15609.json) brings two wolf shards and a hawk shard.
        Played run = Play(Gain + "wait 0.5\nshow \"UI Root/LuckyDrawRewardFace(Clone)\"\nshow \"UI Root/CardFace(Clone)/PetGainWindow(Clone)/Grid_boxList_grd\"\n");
        AssertShown(run, "Name_txt label=\"[FFFFFF]Wolf shard[-]\"", "Num_txt label=\"2\"", "Label_term label=\"10/10\"");
        // Clicking the first gain item sends 15609 with gainType 1 and costType 1.
        Assert.Contains("request 15609 {\"gainType\":1,\"costType\":1}", run.Server);
    }

    [Fact]
    public void WithoutTheCopperTheGainOffersTheExchange()
    {
        // Dropping copper from 50000 to 500 makes the gain unaffordable, so a dialog offers the
        // exchange instead.
        Played run = Play(Gain + "wait 1\nshow \"UI Root/DialogFace(Clone)/content_txt\"\n", Heroes.Replace("10001", "\"copper\":50000", "\"copper\":500"));
        AssertShown(run, "content_txt label=\"Not enough copper. Exchange gold for copper?\"");
        // Matched on the prefix alone, so no 15609 request of any body may be logged.
        Assert.DoesNotContain("request 15609", run.Server);
    }
}

public class HeroSoulTabsTests
{
    [Fact]
    public void TheWarSoulAndSoulNodeTabsShowTheHerosSoulsAndLevelThemUp()
    {
        // Blade's soul nodes are those of his heromajor (hero_zhanhun_manage 1), Iron soul at level 1 in his 10303 reply;
        // his war soul is at level 0 (wuhun 0 and 1), and a soul pill fills it by 30 (10309).
        const string face = "\"UI Root/HeroInfoFace(Clone)/";
        // Ends after Button_, so appending zhanhun_tag_sp or wuhun_tag_sp names the soul-node tab
        // or the war-soul tab.
        const string tabs = "click " + face + "Obj_Kuangjia/GridTag1_go/Button_";
        // Has no trailing slash, so each use adds its own.
        const string node = "\"UI Root/HeroZhanhunFace(Clone)";
        // The node is levelled with Button_ok_go, its info is printed, and the node face is
        // closed. Only then is the war-soul tab opened and its button pressed once.
        Played run = Play(Gear.Team
            + "click \"UI Root/TeamFace(Clone)/Sprite_Bg_bottom_go/Button_LoyaltySoul_sp\"\nwait 1\n" + tabs + "zhanhun_tag_sp\"\nwait 1\n"
            + "show " + face + "Obj_Right/Sprite_zhanhun_go\"\nclick " + face + "Obj_Right/Sprite_zhanhun_go/HeroZhanhuiTog(Clone)/Panel_zhanhunList/Iron soul\"\nwait 1\n"
            + "click " + node + "/Button_ok_go\"\nwait 2\nshow " + node + "/Obj_info\"\nclick " + node + "/Button_close_go\"\nwait 1\n"
            + tabs + "wuhun_tag_sp\"\nwait 1\nclick " + face + "Obj_Right/Sprite_wuhun_go/Obj_wuhun_value/Button_wuhun_go\"\nwait 2\n"
            + "show " + face + "Obj_Right/Sprite_wuhun_go\"\n");
        // Lv2/3 is Iron soul's level 1 plus one level-up. 30/100 is the level-0 war soul's empty
        // fill plus one pill of 30.
        AssertShown(run, "Label_att_key label=\"HP\"", "Label_name label=\"Opens at 40\"", "Label_lv_txt label=\"Lv2/3\"",
            "Label_whValue2_txt label=\"2.50%\\n3.00%\\n1.50%\\n1.50%\"", "Label_whCount_txt label=\"30/100\"");
        // The node levelled, zhanhunID 1, goes out together with heroID 1.
        Assert.Contains("request 10471 {\"heroID\":1,\"zhanhunID\":1}", run.Server);
    }
}
