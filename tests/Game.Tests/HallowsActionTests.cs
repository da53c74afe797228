/*
 * Plays the hallows, arms court and harem screens. The first two tests each chain several screens
 * in one script, moving between them with the back button or Heroes.Train, and check every show in
 * one AssertShown call. The second harem test edits the up-star replies so a companion starts at
 * star 3. The last test compares two bare show dumps of the whole tree to check where the back
 * button leads.
 */
using Xunit;
using static GameRun;

// The hallows' forge, polish and taking off, the rune shop's ten draws, the harem's companion and
// titles and the arms court's books, played as ./run.sh does on the shipped player: each action's
// reply shows on its screen, and a refusal shows the code's own text.
public class HallowsActionHallowsTests
{
    [Fact]
    public void AForgeSpendsItsStonesAPolishChangesTheJadesHallowsComeOffAndTenRunesAreDrawn()
    {
        const string Forging = "\"UI Root/HallowsForgingFace(Clone)/";
        const string Slots = "\"UI Root/TeamFace(Clone)/Obj_heroInfo_go/hallows_go/";
        // Shown before and after the forge: 6/2 falls to 4/2, so one forge spends the two stones
        // it asks for.
        const string Stones = Forging + "RightPanel/HallowsInfo_go/ConsumEquip/Consum/ConsumEquipGroup_go/ConsumEquipGroup_go0/propNum\"\n";
        // Left open like the other prefixes, so each use adds the jade item's index and its lock
        // toggle.
        const string Jade = "click " + Forging + "RightPanel/HallowsSlim_go/SoulJadeSlimList/SoulJadeSlimList_go/SoulJadeSlimItem(Clone)";
        const string Shop = "\"UI Root/RuneShopFace(Clone)/rightGo/";
        // Locking jades 0 and 1 is refused for materials. Clicking jade 0's toggle again leaves
        // one lock, so the polish goes through and the stones drop to 1/2. The second ten-draw
        // opens the item shop, whose title is the last thing checked.
        Played run = Play(Gear.Team + "click \"UI Root/TeamFace(Clone)/hallowsOrEquipBtn_go/Button_Hallows_sp\"\nwait 1\n"
            + "click " + Slots + "hallows_go1\"\nwait 1\nshow " + Stones
            + "click " + Forging + "RightPanel/HallowsInfo_go/ConsumEquip/forging_go\"\nclick \"UI Root/DialogFace(Clone)/Btn_go/OKBtn_sp\"\nwait 3\nshow " + Stones
            + "click " + Forging + "RightPanel/CommonUI/unload_btn\"\nwait 1\nshow " + Slots + "hallows_go1\"\n"
            // Holy robe (h1, level 10) is polished: a second locked line costs a polish stone more than the three held.
            + "click " + Slots + "hallows_go0\"\nwait 1\nclick " + Forging + "LeftPanel/Button_Change_go\"\nwait 1\n"
            + Jade + "[0]/Lock_tog\"\n" + Jade + "[1]/Lock_tog\"\nshow \"UI Root/FloatText\"\n" + Jade + "[0]/Lock_tog\"\n"
            + "click " + Forging + "RightPanel/HallowsSlim_go/SlimBtn_go\"\nwait 1\nshow \"UI Root/HallowsSlimSuccessFace(Clone)/Label_NowValue_txt\"\n"
            + "show " + Forging + "RightPanel/HallowsSlim_go/ConsumSlim/ConsumSlimGroup_go/ConsumSlimGroup_go0/propNum\"\n"
            + "click " + Forging + "RightPanel/CommonUI/unload_btn\"\nwait 1\n"
            + "click \"UI Root/TeamFace(Clone)/Sprite_Bg_bottom_go/Button_unReloading_sp\"\nwait 2\nshow " + Slots + "hallows_go0\"\n"
            + "click \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\n"
            + Heroes.Train + "Button_Totem_go\"\nwait 3\nclick \"UI Root/TotemFace(Clone)/runeShop_go\"\nwait 2\n"
            + "click " + Shop + "turn2_go/turn2_go\"\nwait 3\nshow " + Shop + "right_bg/turn_txt\"\n"
            + "show \"UI Root/RewardsDrawFace(Clone)/Rewards_pn/Reward_grd/RewardItem(Clone)[9]/Label_name\"\n"
            + "click " + Shop + "turn2_go/turn2_go\"\nwait 2\nshow \"UI Root/ShopFace(Clone)/bg/title_txt\"\n");
        // hallows_go1 and hallows_go0 each show an empty name once their hallow comes off. The
        // four polished values are colored lines of a single label.
        AssertShown(run, "propNum label=\"6/2\"", "propNum label=\"4/2\"", "hallows_go1\n  Content\n    Label_name label=\"\"\n",
            "FloatText label=\"Not enough materials\"",
            "Label_NowValue_txt label=\"[00FF00FF]36[-]\\n[00FF00FF]18[-]\\n[00FF00FF]12[-]\\n[00FF00FF]330[-]\"", "propNum label=\"1/2\"",
            "turn_txt label=\"12\"", "Label_name label=\"[5AFF00]Fang rune[-]\"", "title_txt label=\"Item shop\"", "hallows_go0\n  Content\n    Label_name label=\"\"\n");
    }
}

public class HallowsActionHaremTests
{
    [Fact]
    public void ABookLevelsStarsAndComesOffTitlesOpenAndEmptyAndACompanionLevelsAndStars()
    {
        const string Info = "\"UI Root/OpenHaremBaeutyInfo(Clone)/";
        const string Titles = "\"UI Root/OpenHaremTitleMain(Clone)/";
        // Clicked twice: the first has no title seal, and the second follows the seal bought
        // through CommonProp3_go and ShopBuyFace.
        const string Consort = "click " + Titles + "Panel_Title_pn/Title_go/OrdinaryTitle01/Sprite_AddBeauty\"\nwait 1\nclick \"UI Root/DialogFace(Clone)/Btn_go/OKBtn_sp\"\n";
        const string Court = "\"UI Root/OpenArmsCourt(Clone)/";
        const string Train = "\"UI Root/OpenArmsCourtTrain(Clone)/";
        // The three parts leave each screen by the back button and enter the next through
        // Heroes.Train. The third Train_sp click, with no wait before its show, is the refused
        // star.
        Played run = Play(Heroes.Train + "Button_ArmsCourt_go\"\nwait 2\nclick " + Court + "EquipArtsBook_go/EquipArtsBook_go1\"\nwait 1\n"
            // Blade's Iron body gains a level for martial ink and a star, is short of a copy for the next star, and comes off.
            + "click " + Court + "EquipPack_go/Sprite_EquipTrain_sp\"\nwait 2\nclick " + Train + "Upgrade/Consume_go/Table_PropTable_go/Train_sp\"\nwait 1\n"
            + "show " + Train + "LevelAttributes_go/Panel_LevelAttributes_pn/Grid_LevelAttributes_grd/ArmsBooksAttItem/Label_NowIntro_txt\"\n"
            + "click " + Train + "Sprite_AdvancedButton_sp\"\nclick " + Train + "Upgrade/Consume_go/Table_PropTable_go/Train_sp\"\nwait 1\n"
            + "show " + Train + "Advanced_go/Panel_Advanced_pn/Table_AdvanceTro_go/Tabel_AdvanceNow_go/Label_OrdinaryNow_txt\"\n"
            + "click " + Train + "Upgrade/Consume_go/Table_PropTable_go/Train_sp\"\nshow \"UI Root/FloatText\"\n"
            + "click " + Train + "Sprite_Close_go\"\nwait 1\nclick " + Court + "OneUninstall_sp\"\nwait 1\nshow " + Court + "EquipArtsBook_go/EquipArtsBook_go1\"\n"
            + "click \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\n"
            // The Consort is refused without a title seal, and opens for one bought from the top bar; Lan leaves the Lady.
            + Heroes.Train + "Button_Harem_go\"\nwait 2\nclick \"UI Root/OpenHaremFace(Clone)/MainButton/Sprite_Beauty_sp\"\nwait 2\n"
            + "click \"UI Root/OpenHaremBeautyMain(Clone)/Sprite_BookCover_sp\"\nwait 2\nshow " + Titles + "Right_go/TotalAttUIAnchor_go/TotalAtt_go/Label_TotalAtt/Label_TotalAtt_txt\"\n"
            + Consort + "show \"UI Root/FloatText\"\nwait 2\nclick \"UI Root/TileFace(Clone)/Obj_right_go/CommonProp3_go/Button_CommonProp_btn\"\nwait 1\n"
            + "click \"UI Root/ShopBuyFace(Clone)/BG/Button_Buy_go\"\nwait 2\n" + Consort + "wait 1\nshow \"UI Root/FloatText\"\n"
            + "click " + Titles + "Panel_Title_pn/Title_go/OrdinaryTitle00/Sprite_AddBeauty\"\nwait 1\nclick " + Titles + "Panel_SingLeBeauty_pn/Sprit_UninstallBeauty_sp\"\nwait 1\n"
            + "show " + Titles + "Right_go/TotalAttUIAnchor_go/TotalAtt_go/Label_TotalAtt/Label_TotalAtt_txt\"\n"
            + "click \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 2\n"
            // Lan is patronized to level 4 and raised to star 3; the next star wants twenty copies.
            + "click \"UI Root/OpenHaremBeautyMain(Clone)/Sprite_Details_sp\"\nwait 2\n"
            + "click " + Info + "UpLv_go/Sprite_Patronize_sp\"\nwait 2\nshow " + Info + "UpLv_go/Label_lv_txt\"\n"
            + "click " + Info + "Button_upStar_go\"\nclick " + Info + "UpStarLv_go/Sprite_upStar_sp\"\nwait 2\n"
            + "show " + Info + "UpStarLv_go/Label_nowStarLv_txt\"\nshow " + Info + "UpStarLv_go/StarProp01_go/Label_upStarNum_txt\"\nshow " + Info + "Grid_StarLv_go\"\n"
            + "click " + Info + "UpStarLv_go/Sprite_upStar_sp\"\nshow \"UI Root/FloatText\"\n");
        // Listed by screen rather than in script order. The first Label_TotalAtt_txt is the total
        // before Lan leaves the title, and the second holds the zeros after.
        AssertShown(run, "Label_lv_txt label=\"Lv4\"", "Label_nowStarLv_txt label=\"Star 3\"", "Grid_StarLv_go2 sprite=\"star\"", "Label_upStarNum_txt label=\"[FF0000]1[-]/20\"",
            "FloatText label=\"Not enough materials\"", "Label_TotalAtt_txt label=\"Attack +16  Physical defence +8  Magic defence +8  HP +80\"",
            "FloatText label=\"Not enough seals\"", "FloatText label=\"Title opened, 1 seals spent\"",
            "Label_TotalAtt_txt label=\"Attack +0  Physical defence +0  Magic defence +0  HP +0\"",
            "Label_NowIntro_txt label=\"HP +700\"", "Label_OrdinaryNow_txt label=\"Shrugs off a blow\"", "FloatText label=\"Not enough items\"",
            "EquipArtsBook_go1\n  ArtBookBG\n");
    }

    [Fact]
    public void ACompanionAtStarThreeRisesToFourAndShowsTheFifth()
    {
        const string Info = "\"UI Root/OpenHaremBaeutyInfo(Clone)/";
        Played run = Play(Heroes.Train + "Button_Harem_go\"\nwait 2\nclick \"UI Root/OpenHaremFace(Clone)/MainButton/Sprite_Beauty_sp\"\nwait 2\n"
            + "click \"UI Root/OpenHaremBeautyMain(Clone)/Sprite_Details_sp\"\nwait 2\nclick " + Info + "Button_upStar_go\"\n"
            + "click " + Info + "UpStarLv_go/Sprite_upStar_sp\"\nwait 3\nshow \"UI Root/OpenHaremUpStarWindows(Clone)/Obj_head_go/Insicon02_inicon/Grid_star_02_grd\"\n"
            + "show " + Info + "UpStarLv_go/StarUpAtt_go\"\n", replies =>
        {
            // Reply 16801 now starts the companion at star 3 with 20 held, and 16805 answers star
            // 4, so the up-star goes from 3 to 4.
            Heroes.Replace("16801", "\"starLv\":2,\"lv\":3,\"surplusNum\":16", "\"starLv\":3,\"lv\":3,\"surplusNum\":20")(replies);
            Heroes.Replace("16805", "\"starLv\":3", "\"starLv\":4")(replies);
        });
        // Item 3 of the window's star grid is lit. The tab then shows the star 4 values as current
        // and the fifth star's as next.
        AssertShown(run, "Grid_star_02_grd3 sprite=\"star\"", "Label_NowStarAtt_txt label=\"40\\n20\\n20\\n200\"", "Label_NextAtt_txt label=\"50\\n25\\n25\\n250\"");
    }

    [Fact]
    public void BackFromACompanionsDetailsReturnsToTheListAndOnToTheMainScreen()
    {
        const string Back = "click \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 2\n";
        // A bare show dumps the whole tree under UI Root: once after the first back, and once
        // after two more.
        Played run = Play(Heroes.Train + "Button_Harem_go\"\nwait 2\nclick \"UI Root/OpenHaremFace(Clone)/MainButton/Sprite_Beauty_sp\"\nwait 2\n"
            + "click \"UI Root/OpenHaremBeautyMain(Clone)/Sprite_Details_sp\"\nwait 2\n" + Back + "show\n" + Back + Back + "show\n");
        // Marks the start of the last dump. Text before it is everything shown after the first
        // back, and text from it is the final screen. If there is no dump at all, the index is -1
        // and Substring throws.
        int last = run.Output.LastIndexOf("UI Root\n");
        // Two spaces of indent make the list a direct child of UI Root.
        AssertShown(run, "\n  OpenHaremBeautyMain(Clone)\n");
        Assert.DoesNotContain("OpenHaremBaeutyInfo(Clone)", run.Output.Substring(0, last));
        // After the two further backs the main screen is up, and no OpenHarem screen is left.
        Assert.Contains("\n  MainFace(Clone)\n", run.Output.Substring(last));
        Assert.DoesNotContain("\n  OpenHarem", run.Output.Substring(last));
    }
}
