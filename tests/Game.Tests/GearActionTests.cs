/*
 * Plays scripted sessions through GameRun.Play and checks the shown text with AssertShown. A
 * script is made of click and show lines, each with a quoted path under UI Root, plus wait lines
 * that give the game time before the next step. The paths use (Clone) for instantiated screens and
 * a bracketed index for repeated items. Where the account needs another state, Play also gets an
 * edit built from Heroes.Replace, which names a reply by its number, a text to find in it and its
 * replacement. Paths are built from shared prefix constants so each long script stays readable.
 */
using Xunit;
using static GameRun;

// The equipment screens' actions, each played as ./run.sh does on the shipped player: the rob screen
// composes a second Tiger seal, which the first one's refine eats; the treasure strengthen feeds the
// ingots; the sword's up-star, a second one refused, and its refine; the boots worn from the picker and
// all taken off; then the gems of the sword and of the god weapon, and the god weapon's strengthen and refine.
public class GearActionStrengthenTests
{
    [Fact]
    public void TheSealIsComposedAndRefinedTheSwordStarredAndTheBootsWornAndTakenOff()
    {
        // Each prefix opens a quoted path and leaves it open, so every use appends the rest of the
        // path and a closing quote.
        const string Streng = "\"UI Root/EquipStrengthenFace(Clone)/";
        const string Treasure = Streng + "Obj_rightInfo/Obj_baowuRefine_go/";
        // The slot number is appended to the name: 3 is the slot the picker fills with the boots,
        // and 0 is the sword's.
        const string Slot = "\"UI Root/TeamFace(Clone)/Obj_heroInfo_go/Obj_Equipment_go/Obj_Equipment_go";
        // Used twice after the compose to leave the rob screens for the main screen, whose bag
        // button comes next.
        const string Back = "click \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\n";
        // The compose must come first: the refine then has the second seal to eat, and the second
        // refine click finds none left. Clicks meant to be refused are followed at once by a show
        // of FloatText, with no wait between them.
        Played run = Play(Challenge.Open + "[1]/Rob\"\nwait 2\n"
            + "click \"UI Root/RobFace(Clone)/ScrollView_sp/RobScrollView_pn/GridItem_grd/RobBaowuItem(Clone)[1]\"\nwait 1\n"
            + "click \"UI Root/RobFace(Clone)/Obj_BG_go/xia_go/Button_Compose_go\"\nwait 3\nshow \"UI Root/RewardsBaoXiangFace(Clone)/RewardStr_txt\"\n"
            + "click \"UI Root/RewardsBaoXiangFace(Clone)/Ensure_go\"\nwait 1\n" + Back + Back
            + "click \"UI Root/MainFace(Clone)/Obj_left_down_go/Button_bag_go\"\nwait 1\nclick \"UI Root/EquipFace(Clone)/Toggle/Toggle_baowu_tog\"\nwait 1\n"
            + "click \"UI Root/EquipFace(Clone)/Obj_baowu_go/Panel_baowu_pn/Grid_baowu_go/EquipItem/Mian_tr/Button_go_btn\"\nwait 1\n"
            + "click " + Streng + "Toggle_refine_tog\"\nwait 1\nclick " + Treasure + "Button_bw_refine_btn\"\nwait 1\n"
            + "show " + Treasure + "Label_bwRefinelevel01_txt\"\nwait 2\nclick " + Treasure + "Button_bw_refine_btn\"\nshow \"UI Root/FloatText\"\n"
            + "click " + Streng + "Toggle_strengthen_tog\"\nwait 1\nclick " + Streng + "Obj_rightInfo/Obj_baowuStreng_go/Button_bw_add_btn\"\n"
            + "click " + Streng + "Obj_rightInfo/Obj_baowuStreng_go/Button_bw_streng_btn\"\nwait 1\n"
            + "show " + Streng + "Obj_rightInfo/Obj_baowuStreng_go/Label_bwStreng_txt\"\nclick " + Streng + "Button_Close_btn\"\nwait 1\n" + Back
            + Gear.Team + "click " + Slot + "3\"\nwait 1\n"
            + "click \"UI Root/EquipSeleteFace(Clone)/Obj_equip_go/Panel_equip_pn/Grid_equip_go/EquipItem/Mian_tr/Button_wear_btn\"\nwait 2\n"
            + "show " + Slot + "3/Label_name\"\nclick " + Slot + "0\"\nwait 1\nclick \"UI Root/EquipInfoFace(Clone)/Button/Button_streng_btn\"\nwait 1\n"
            + "click " + Streng + "Toggle_upstars_tog\"\nwait 1\nclick " + Streng + "Obj_rightInfo/Obj_upstars_go/Button_upstars_btn\"\nwait 2\n"
            + "show " + Streng + "Obj_leftInfo/OthersLeftInfo_go/Obj_attribute\"\nclick " + Streng + "Obj_rightInfo/Obj_upstars_go/Button_upstars_btn\"\n"
            + "show \"UI Root/FloatText\"\nclick " + Streng + "Toggle_refine_tog\"\nwait 1\nclick " + Streng + "Obj_rightInfo/Obj_refine_go/Button_refineone_btn\"\nwait 1\n"
            + "show " + Streng + "Obj_leftInfo/OthersLeftInfo_go/Obj_attribute/Label_strengLevel_txt\"\nclick " + Streng + "Button_Close_btn\"\nwait 1\n"
            + "click \"UI Root/TeamFace(Clone)/Sprite_Bg_bottom_go/Button_unReloading_sp\"\nwait 2\nshow " + Slot + "0/Label_name\"\n"
            + "click \"UI Root/TeamFace(Clone)/Sprite_Bg_bottom_go/Button_unReloading_sp\"\nshow \"UI Root/FloatText\"\n");
        // Each expected text is a piece of the show dumps: a node name with its label or sprite in
        // quotes, and deeper nodes indented two more spaces. 1/5 is the sword's star level after
        // one up-star, and 1/50 is the level label the refine tab shows afterwards.
        AssertShown(run, "RewardStr_txt label=\"Composed 1 [00B4FF]Tiger seal[-]\"", "Label_bwRefinelevel01_txt label=\"Lv1\"",
            "FloatText label=\"Not enough treasures of this kind\"", "Label_bwStreng_txt label=\"Lv2\"", "Label_name label=\"[5AFF00]Boots[-]\"",
            "Label_streng_txt label=\"Star level\"\n  Label_strengLevel_txt label=\"1/5\"", "FloatText label=\"Not enough equipment to star up\"",
            "Label_strengLevel_txt label=\"1/50\"", "Label_name label=\"\"", "FloatText label=\"No equipment worn\"");
    }
}

// The Tiger seal a level short of its top refine (5) and strengthen (10): the refine (10013) reaches
// the top, which a second refine is refused; the ingots' strengthen (10011) reaches its top too.
public class GearActionTreasureLevelTests
{
    [Fact]
    public void ASealRefinesAndStrengthensToItsTopLevels()
    {
        const string Streng = "\"UI Root/EquipStrengthenFace(Clone)/";
        // Ends just before the strengthen level's value, so each use supplies the level and the
        // fields after it.
        const string Seal = "\"equipID\":\"eq6\",\"itemID\":3080001,\"strengthenLevel\":";
        // The edits run one after another on the same replies, and Play receives them as a single
        // delegate.
        System.Action<string> edit = replies =>
        {
            // Turns one seal into two. The text found begins inside eq6's object, so its opening
            // brace now opens eq8's object. That object is closed with },{ before eq6 restarts at
            // strengthen 9 and refine 4 and keeps its remaining fields.
            Heroes.Replace("10071", Seal + "1,\"refineLevel\":0", "\"equipID\":\"eq8\",\"itemID\":3080001,\"strengthenLevel\":1,\"refineLevel\":0,\"refineValue\":0,"
                + "\"state\":0,\"heroID\":0,\"strengthenValue\":0,\"usedCopper\":0,\"starLevel\":0,\"gem\":[]},{" + Seal + "9,\"refineLevel\":4")(replies);
            Heroes.Replace("10071", "{\"itemID\":1110001,\"num\":10}", "{\"itemID\":1110001,\"num\":40}")(replies);
            Heroes.Replace("10071", "{\"itemID\":3080111,\"num\":2}", "{\"itemID\":3080111,\"num\":2},{\"itemID\":3080131,\"num\":1}")(replies);
            // The refine reply raises refine 4 to 5, the top, and leaves strengthen at 9. The
            // strengthen reply then gives 10 with refine still at 5, so the screen reads 10/10.
            Heroes.Replace("10013", "\"strengthenLevel\":1,\"refineLevel\":1", "\"strengthenLevel\":9,\"refineLevel\":5")(replies);
            Heroes.Replace("10011", "\"strengthenLevel\":2,\"refineLevel\":0", "\"strengthenLevel\":10,\"refineLevel\":5")(replies);
        };
        // The second refine click has no wait before its show, so the top-level refusal must
        // appear in that same step.
        Played run = Play("click \"UI Root/MainFace(Clone)/Obj_left_down_go/Button_bag_go\"\nwait 1\nclick \"UI Root/EquipFace(Clone)/Toggle/Toggle_baowu_tog\"\nwait 1\n"
            + "click \"UI Root/EquipFace(Clone)/Obj_baowu_go/Panel_baowu_pn/Grid_baowu_go/EquipItem/Mian_tr/Button_go_btn\"\nwait 1\n"
            + "click " + Streng + "Toggle_refine_tog\"\nwait 1\nclick " + Streng + "Obj_rightInfo/Obj_baowuRefine_go/Button_bw_refine_btn\"\nwait 2\n"
            + "show " + Streng + "Obj_rightInfo/Obj_baowuRefine_go/Label_bwRefinelevel02_txt\"\nwait 2\n"
            + "click " + Streng + "Obj_rightInfo/Obj_baowuRefine_go/Button_bw_refine_btn\"\nshow \"UI Root/FloatText\"\n"
            + "click " + Streng + "Toggle_strengthen_tog\"\nwait 1\nclick " + Streng + "Obj_rightInfo/Obj_baowuStreng_go/Button_bw_add_btn\"\nwait 1\n"
            + "click " + Streng + "Obj_rightInfo/Obj_baowuStreng_go/Button_bw_streng_btn\"\nwait 2\n"
            + "show " + Streng + "Obj_leftInfo/OthersLeftInfo_go/Obj_attribute/Label_strengLevel_txt\"\n", edit);
        AssertShown(run, "Label_bwRefinelevel02_txt label=\"MAX\"", "FloatText label=\"The treasure is at its top level\"",
            "Label_strengLevel_txt label=\"10/10\"");
    }
}

public class GearActionGodWeaponTests
{
    [Fact]
    public void TheSwordsGemsAndTheGodWeaponsGemsGoInAndOutAndTheWeaponIsStrengthenedAndRefined()
    {
        const string Gems = "\"UI Root/EquipStrengthenFace(Clone)/Obj_leftInfo/GemstoneLeftInfo_go/";
        const string God = "\"UI Root/GodEquipFace(Clone)/";
        // Tabs of GodEquipFace are picked by index on Grid_tag_grd: [1] strengthen, [4] refine
        // (one refine, then the hundred), and [5] gems in and out.
        Played run = Play(Gear.Team + "click \"UI Root/TeamFace(Clone)/Obj_heroInfo_go/Obj_Equipment_go/Obj_Equipment_go0\"\nwait 1\n"
            + "click \"UI Root/EquipInfoFace(Clone)/Button/Button_streng_btn\"\nwait 1\nclick \"UI Root/EquipStrengthenFace(Clone)/Toggle_gemstone_tog\"\nwait 1\n"
            + "click \"UI Root/EquipStrengthenFace(Clone)/Obj_rightInfo/Obj_Gemstone_go/OnekeyGemstone_btn\"\nwait 2\n"
            + "show " + Gems + "GemstonePos_go/GemstonePos_go0/GemstoneGrooveSprite/UI_Icon_goods(Clone)/LabelName\"\n"
            + "click " + Gems + "OneClickUninstall_btn\"\nwait 2\nshow " + Gems + "GemstonePos_go/GemstonePos_go0\"\n"
            + "click \"UI Root/EquipStrengthenFace(Clone)/Button_Close_btn\"\nwait 1\n"
            + "click \"UI Root/TeamFace(Clone)/Obj_heroInfo_go/GodEquip_go/GodEquip_sp\"\nwait 1\n"
            + "click " + God + "Grid_tag_grd/Button_togItem_go[1]\"\nwait 1\nclick " + God + "Obj_Strength_go/StrengthOne_btn\"\nwait 2\n"
            + "show " + God + "Obj_Strength_go/StrengthLv_txt\"\nclick " + God + "Grid_tag_grd/Button_togItem_go[4]\"\nwait 1\n"
            + "click " + God + "Obj_Refine_go/RefineOne_btn\"\nwait 2\nshow " + God + "Obj_Refine_go/RefineAtt_pn/0/AddValue\"\n"
            + "click " + God + "Obj_Refine_go/RefineHundred_btn\"\nwait 2\nshow " + God + "Obj_Refine_go/RefineAtt_pn/0/Value\"\n"
            + "click " + God + "Grid_tag_grd/Button_togItem_go[5]\"\nwait 1\nclick " + God + "Obj_Mosaic_go/Obj_rightInfo/OnekeyGems_btn\"\nwait 2\n"
            + "show " + God + "Obj_Mosaic_go/Obj_leftInfo/GemsPos_go/Gems04\"\nclick " + God + "Obj_Mosaic_go/Obj_leftInfo/OneClickUninstall_btn\"\nwait 2\n"
            + "show " + God + "Obj_Mosaic_go/Obj_leftInfo/GemsPos_go/Gems01\"\n");
        // The second text runs from the emptied first gem place straight into the StrengthLv_txt
        // dump, so that place holds only an empty groove label. One refine shows +5, and the
        // hundred refine leaves 25/250.
        AssertShown(run, "LabelName label=\"[5AFF00]Attack gem Lv2[-]\"", "GemstonePos_go0\n  GemstoneGrooveLabel label=\"\"\nStrengthLv_txt",
            "StrengthLv_txt label=\"Lv6\"", "AddValue label=\"[00ff00]+5[-]\"", "Value label=\"25/250\"", "LabelName label=\"[5AFF00]Life gem Lv1[-]\"",
            "Gems01\n  GemsSprite_sp sprite=\"gongji\"");
    }
}

// Blade's god weapon (10303) with a special gem (level 3) in its sixth place, the last of its tab: the gem
// master level counts it with the two gems of level 1.
public class GearActionGodGemMasterTests
{
    [Fact]
    public void TheGemMasterLevelCountsTheGemOfTheLastPlace()
    {
        const string God = "\"UI Root/GodEquipFace(Clone)/";
        // With a single edit, Heroes.Replace's result is passed straight to Play, where other
        // tests wrap several edits in a lambda.
        Played run = Play(Gear.Team + "click \"UI Root/TeamFace(Clone)/Obj_heroInfo_go/GodEquip_go/GodEquip_sp\"\nwait 1\n"
            + "click " + God + "Grid_tag_grd/Button_togItem_go[5]\"\nwait 1\nshow " + God + "Obj_Mosaic_go/Obj_leftInfo/GemMasterLv_txt\"\n",
            Heroes.Replace("10303", "{\"posID\":2,\"gemID\":3290201}", "{\"posID\":2,\"gemID\":3290201},{\"posID\":6,\"gemID\":3290501}"));
        AssertShown(run, "GemMasterLv_txt label=\"Gem master Lv5\"");
    }
}

// Sage's Dragon sword (item level 4, three awakenings) at +19: its info lists the awakenings, the first lit;
// its strengthen to +20 floats the second, which the info then shows lit.
public class GearActionAwakenTests
{
    [Fact]
    public void SagesDragonSwordShowsItsAwakeningsAndItsStrengthenLightsTheSecond()
    {
        // Shown once before and once after the strengthen, so the two dumps differ only where the
        // strengthen lit an awakening.
        const string Info = "show \"UI Root/EquipInfoFace(Clone)/Obj_rightInfo/Panel_info_pn/Obj_Awaken_go\"\n";
        // ID_4 in the fight grid selects the hero before the first equipment slot opens. The
        // single strengthen click takes the sword from +19 to +20.
        Played run = Play(Gear.Team + "click \"UI Root/TeamFace(Clone)/Panel_heroList_pn/Sprite_fight_ditu_sp/Grid_fight_grd/ID_4\"\nwait 1\n"
            + "click \"UI Root/TeamFace(Clone)/Obj_heroInfo_go/Obj_Equipment_go/Obj_Equipment_go0\"\nwait 1\n" + Info
            + "click \"UI Root/EquipInfoFace(Clone)/Button/Button_streng_btn\"\nwait 1\n"
            + "click \"UI Root/EquipStrengthenFace(Clone)/Obj_rightInfo/Obj_strengthen_go/Button_one_btn\"\nwait 1\nshow \"UI Root/FloatText\"\n"
            + "click \"UI Root/EquipStrengthenFace(Clone)/Button_Close_btn\"\nwait 1\n" + Info);
        // [00ff00] marks a lit level and [7C6C64] an unlit one. Before the strengthen only Lv1 is
        // green; after it, Lv1 and Lv2 are.
        AssertShown(run, "Label_AwakenLevel_txt label=\"[00ff00]Lv1[-]\\n[7C6C64]Lv2[-]\\n[7C6C64]Lv3[-]\\n\"",
            "[00ff00]Attack+30[-]\\n[EDDCBB] (strengthen Lv20)[-][7C6C64]HP+300[-]", "FloatText label=\"0 0 1 Attack+12\\n Lv2: HP+300\"",
            "Label_AwakenLevel_txt label=\"[00ff00]Lv1[-]\\n[00ff00]Lv2[-]\\n[7C6C64]Lv3[-]\\n\"");
    }
}

// Blade's star tab trades a universal shard for a Blade shard (10029, exchange 3001); without universal
// shards the exchange offers 0/0 and sends nothing.
public class GearActionExchangeTests
{
    /// <summary>
    /// Shared by both runs, so the only difference between them is the edit given to the second.
    /// </summary>
    const string Exchange = "click " + Heroes.Main + "Button_hero_go\"\nwait 1\nclick \"UI Root/HeroFace(Clone)/GridTag/Button_quanbu_go\"\nwait 1\n"
        + "click \"UI Root/HeroFace(Clone)/Panel_HeroList_pn/Grid_heroList_grd/HeroItem/Obj_offse/SpriteBG\"\nwait 2\n"
        + "click \"UI Root/HeroInfoFace(Clone)/Obj_Kuangjia/GridTag1_go/Button_shengxing_tag_sp\"\nwait 1\n"
        + "click \"UI Root/HeroInfoFace(Clone)/Obj_Right/Sprite_shengxing_go/Obj_shengxing_operation/Button_exchange_go\"\nwait 1\n"
        + "click \"UI Root/ExchangeFace(Clone)/Obj_to_chip_go/Button_change_go\"\nwait 3\nshow \"UI Root/ExchangeFace(Clone)/Obj_to_chip_go\"\n"
        + "click \"UI Root/ExchangeFace(Clone)/Obj_to_chip_go/Button_close_chip_go\"\nwait 1\n"
        + "show \"UI Root/HeroInfoFace(Clone)/Obj_Right/Sprite_shengxing_go/Obj_shengxing_operation/Sprite_shengxing_chipNum\"\n";

    [Fact]
    public void AUniversalShardBecomesABladeShardAndNoneLeftIsRefused()
    {
        // The change button turns one universal shard into a Blade shard. The Blade chip count
        // goes from 5/30 to 6/30, as the refused run's unchanged 5/30 confirms.
        Played run = Play(Exchange);
        AssertShown(run, "Label_num_txt label=\"1/9\"\n  Ins_left_inicon\n    Effect_left\n      suipian_zhuanhuan1_ps\n    UI_Icon_goods(Clone)\n      LabelNum label=\"9\"",
            "LabelNum label=\"6\"\n      Sprite_icon02 sprite=\"hero1\"", "Label_shengxing_num01_txt label=\"[FF0000]6/30[-]\"");
        // Removes the 2031008 entry together with its leading comma, so the item list around it
        // stays well formed.
        Played refused = Play(Exchange, Heroes.Replace("10071", ",{\"itemID\":2031008,\"num\":10}", ""));
        AssertShown(refused, "Label_num_txt label=\"0/0\"", "Label_shengxing_num01_txt label=\"[FF0000]5/30[-]\"");
        // Server records the requests sent, and the refusal must stop before request 10029 goes
        // out.
        Assert.DoesNotContain("request 10029", refused.Server);
    }
}
