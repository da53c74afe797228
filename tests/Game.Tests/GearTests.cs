/*
 * Holds the constants the equipment scripts share and plays the god weapon, hallows and gem
 * screens. Gear.Team opens the team screen and starts most scripts in this and the other gear and
 * hallows files. Gear.Ring is the compose ring dump that both the god gem compose and the
 * equipment gem compose must show. Each test plays one script and checks all of its show output in
 * one AssertShown call.
 */
using Xunit;
using static GameRun;

// God equipment, hallows and gems, each played as ./run.sh does on the shipped player (Blade's and
// Archer's god weapons, Blade's six hallows, the gems of the bag): the screen opens from its button,
// its main action is sent and the reply shows, and one refusal shows the code's own text.
static class Gear
{
    /// <summary>
    /// The wait 2 gives the team screen time to open before the script clicks inside it.
    /// </summary>
    public const string Team = "click \"UI Root/MainFace(Clone)/Obj_left_down_go/Button_team_go\"\nwait 2\n";
    // The compose ring's three attack gems (equip_gem levelup_cost) of its six places.
    public const string Ring = "IconOthers_go2\n    ComposeEffect\n    UI_Icon_goods(Clone)\n      LabelNum label=\"\"\n      Sprite_icon04 sprite=\"gem1\"";
}

public class GodEquipmentTests
{
    [Fact]
    public void AnAwakenAndAnAdvanceShowTheReplyAndAnAdvanceShortOfStarsIsRefused()
    {
        const string Face = "\"UI Root/GodEquipFace(Clone)/";
        // Clicked twice: the first advance succeeds, and after its window is closed the second is
        // refused for too few stars.
        const string Advance = "click \"UI Root/OpenGodEquipAdvancedFace(Clone)/Advanced/Button_Advanced_go\"\n";
        // Tabs of GodEquipFace are picked by index: [2] awaken, [3] up star and advance, and [5]
        // gems, where the compose picks bag item [5].
        Played run = Play(Gear.Team + "click \"UI Root/TeamFace(Clone)/Obj_heroInfo_go/GodEquip_go/GodEquip_sp\"\nwait 1\n"
            + "click " + Face + "Grid_tag_grd/Button_togItem_go[2]\"\nclick " + Face + "Obj_Awaken_go/Awaken_btn\"\nwait 2\n"
            + "show \"UI Root/GodEquipAwakenInfoFace(Clone)\"\nclick \"UI Root/GodEquipAwakenInfoFace(Clone)/bg_go\"\n"
            + "click " + Face + "Grid_tag_grd/Button_togItem_go[3]\"\nclick " + Face + "Obj_UpStar_go/UpStar/Button_Advanced_go\"\nwait 1\n"
            + Advance + "wait 2\nshow \"UI Root/OpenGodEquipAdvancedFace(Clone)/AttShow\"\n"
            + "click \"UI Root/OpenGodAdvanceWindowFace(Clone)/FullMask(Clone)\"\nwait 1\n" + Advance + "show \"UI Root/FloatText\"\n"
            + "click " + Face + "Grid_tag_grd/Button_togItem_go[5]\"\nwait 1\nclick " + Face + "Obj_Mosaic_go/Obj_rightInfo/ComposeGems_btn\"\nwait 2\n"
            + "click \"UI Root/OpenGodGemsSynthesisFace(Clone)/GemstoneBag/GemstoneBag_pn/Wrap_Gemstone_go/GodGemsItem[5]\"\nwait 1\n"
            + "show \"UI Root/OpenGodGemsSynthesisFace(Clone)/IconOthers_go\"\n"
            + "click \"UI Root/OpenGodGemsSynthesisFace(Clone)/FullMask(Clone)\"\n");
        // Ends with the same Ring text as GemTests, so both compose screens must fill the ring the
        // same way.
        AssertShown(run, "AwakenInfo_txt label=\"Awakened twice: attack +160\"", "Cur_Atk_txt label=\"160\"",
            "AdvancedAtt_txt label=\"30\\n15\\n15\\n300\\n\"", "Label_nowLV_txt label=\"Advance Lv1\"",
            "FloatText label=\"The weapon needs more stars to advance\"", Gear.Ring);
    }
}

public class HallowsTests
{
    [Fact]
    public void AForgeRaisesTheHallowAndTheMasterOfAHeroWithoutHallowsIsRefused()
    {
        const string Forging = "\"UI Root/HallowsForgingFace(Clone)/";
        // One forge raises the holy blade from Lv6 to Lv7. The script then switches to the hero at
        // ID_2, who wears no hallows, so the master button is refused.
        Played run = Play(Gear.Team + "click \"UI Root/TeamFace(Clone)/hallowsOrEquipBtn_go/Button_Hallows_sp\"\nwait 1\n"
            + "click \"UI Root/TeamFace(Clone)/Obj_heroInfo_go/hallows_go/hallows_go1\"\nwait 1\n"
            + "show " + Forging + "RightPanel/CommonUI/hallowsNameAndLevel_txt\"\n"
            + "click " + Forging + "RightPanel/HallowsInfo_go/ConsumEquip/forging_go\"\nclick \"UI Root/DialogFace(Clone)/Btn_go/OKBtn_sp\"\nwait 1\n"
            + "show " + Forging + "RightPanel/CommonUI/hallowsNameAndLevel_txt\"\n"
            + "click \"UI Root/TeamFace(Clone)/Panel_heroList_pn/Sprite_fight_ditu_sp/Grid_fight_grd/ID_2\"\nwait 1\n"
            + "click \"UI Root/TeamFace(Clone)/Sprite_Bg_bottom_go/Button_HallowsForgingMaster_sp\"\nshow \"UI Root/FloatText\"\n");
        AssertShown(run, "hallowsNameAndLevel_txt label=\"Holy blade Lv6\"", "hallowsNameAndLevel_txt label=\"Holy blade Lv7\"",
            "FloatText label=\"Wear a relic in every slot first\"");
    }
}

public class GemTests
{
    [Fact]
    public void AGemIsInlaidAndComposedAndACompositionShortOfGemsIsRefused()
    {
        const string Bag = "\"UI Root/EquipStrengthenFace(Clone)/Obj_rightInfo/Obj_Gemstone_go/";
        const string Compose = "\"UI Root/GemstoneComposeoFace(Clone)/";
        const string Gems = "GemstoneBag/GemstoneBag_pn/Wrap_Gemstone_go/GemstoneItem";
        // The first compose picks item [3] and is refused at once. Item [5] then composes and item
        // [4] is shown afterwards. Finally bag item [0] is inlaid through GemstoneInfoFace, and
        // clicking its place offers Take off.
        Played run = Play(Gear.Team + "click \"UI Root/TeamFace(Clone)/Obj_heroInfo_go/Obj_Equipment_go/Obj_Equipment_go0\"\nwait 1\n"
            + "click \"UI Root/EquipInfoFace(Clone)/Button/Button_streng_btn\"\nwait 1\nclick \"UI Root/EquipStrengthenFace(Clone)/Toggle_gemstone_tog\"\nwait 1\n"
            + "click " + Bag + "ComposeGemstone_btn\"\nwait 1\nclick " + Compose + Gems + "[3]\"\nclick " + Compose + "Compose_btn\"\nshow \"UI Root/FloatText\"\n"
            + "click " + Compose + Gems + "[5]\"\nwait 1\nshow " + Compose + "IconOthers_go\"\nclick " + Compose + "Compose_btn\"\nwait 1\nshow " + Compose + Gems + "[4]\"\n"
            + "click " + Compose + "FullMask(Clone)\"\nwait 1\n"
            + "click " + Bag + "GemstoneBag_pn/Wrap_Gemstone_go/GemstoneItem[0]\"\nwait 1\nclick \"UI Root/GemstoneInfoFace(Clone)/Function_btn\"\nwait 1\n"
            + "show \"UI Root/EquipStrengthenFace(Clone)/Obj_leftInfo/GemstoneLeftInfo_go/GemstonePos_go/GemstonePos_go0\"\n"
            + "click \"UI Root/EquipStrengthenFace(Clone)/Obj_leftInfo/GemstoneLeftInfo_go/GemstonePos_go/GemstonePos_go0\"\nwait 1\nshow \"UI Root/GemstoneInfoFace(Clone)/Function_btn\"\n");
        AssertShown(run, "FloatText label=\"Not enough gems to compose\"", "LabelNum label=\"2\"", "LabelName label=\"[5AFF00]Life gem Lv1[-]\"", "Function_txt label=\"Take off\"",
            Gear.Ring);
        // No IconOthers_go3 appears anywhere in the output, so the ring's gems end at
        // IconOthers_go2, as Ring expects.
        Assert.DoesNotContain("IconOthers_go3", run.Output);
    }
}
