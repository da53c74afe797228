/*
 * Builds text scripts of click, wait, type and show commands for the pet and recovery screens and
 * plays each through GameRun.Play. Play returns the shown output and the server's request log.
 * Tests check the output with AssertShown and check the log for the exact requests the screens
 * sent. PetActionSteps supplies path prefixes and step strings that the tests join. Each test sits
 * in its own class with no shared collection, so xUnit may run them in parallel.
 */
using Xunit;
using static GameRun;

// The pets' actions (the pet list's pet info, the pet gain's chests, the team's pet slot, the pet
// adventure's preview) and the recovery screen's rebirths and salvage, played as ./run.sh does.
static class PetActionSteps
{
    /// <summary>
    /// Each prefix opens a quoted object path and ends in a slash; the caller appends the child
    /// path and the closing quote.
    /// </summary>
    public const string Info = "\"UI Root/PetUpgrowFace(Clone)/";
    public const string Recovery = "\"UI Root/RecoveryFace(Clone)/";
    public const string Select = "\"UI Root/RecoverySelectFace(Clone)/";
    /// <summary>
    /// Back is a whole command with its wait, so it can be joined between steps as it is.
    /// </summary>
    public const string Back = "click \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\n";

    // The pet list's Nth pet (the wolf following Blade, the hawk, the tiger, the spare wolf), on its tab T.
    public static string Pet(int n, int tab)
    {
        // Heroes.Train opens the path that Button_pet_go completes. The waits are 2 after a screen
        // opens and 1 after a tab switch. For example, Pet(2, 0) clicks PetItem_go(Clone)[2], the
        // tiger, then Button_togItem_go[0]. The request log names that pet pet3, so petN is the
        // item at index N-1.
        return Heroes.Train + "Button_pet_go\"\nwait 2\nclick \"UI Root/PetsFace(Clone)/Panel_petList_pn/Wrap_petList_warp/PetItem_go(Clone)["
            + n + "]/Obj_offse/SpriteBG\"\nwait 2\nclick " + Info + "Grid_tag_grd/Button_togItem_go[" + tab + "]\"\nwait 1\n";
    }

    // A recovery tab's add button, the pick of the first in the list, the tab's button and the preview's OK.
    public static string Rebirth(string tab, string add, string pick, string button)
    {
        // The steps run in the order the screen needs: tab, add button, pick in the selection
        // screen, the tab's action button, then the preview's confirm. After the longest wait, the
        // reward grid is shown into the output and Ensure_go closes the reward screen before the
        // next call's tab click.
        return "click " + Recovery + "ToggleObj_pn/Toggle_grd/Toggle_" + tab + "_tog\"\nwait 1\nclick " + Recovery + "Obj_Recovery_go/" + add + "\"\nwait 1\n"
            + "click " + Select + pick + "\"\nwait 1\nclick " + Recovery + "Obj_Recovery_go/" + button + "\"\nwait 1\n"
            + "click \"UI Root/PreviewFace(Clone)/Button_Sure_btn\"\nwait 5\nshow \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\n"
            + "click \"UI Root/RewardsBaoXiangFace(Clone)/Ensure_go\"\nwait 1\n";
    }
}

public class PetActionGrowthTests
{
    [Fact]
    public void TheWolfsStarIsRefusedAndItTrainsAndBreachesAndTheHawkStarsUp()
    {
        // A prefix ending in Button_, completed by train_go, onceTrain_go or breach_go plus the
        // closing quote.
        const string train = "click " + PetActionSteps.Info + "Obj_Right_go/Pet_upTrain_tog(Clone)/Obj_breach/Button_";
        // A complete click line with no wait; the caller follows it with a show or a wait.
        const string star = "click " + PetActionSteps.Info + "Obj_Right_go/Pet_upStar_tog(Clone)/Obj_operation/Button_upStar_go\"\n";
        // The wolf holds 8 of the 10 shards its star costs; the hawk 20. A training (15619) and a hundred (15631) fill
        // the stage's totals (Pet_train_ctr 1), so the breach (15621) shows.
        Played run = Play(PetActionSteps.Pet(0, 2) + star + "show \"UI Root/FloatText\"\n" + "click " + PetActionSteps.Info + "Grid_tag_grd/Button_togItem_go[3]\"\nwait 1\n"
            + train + "train_go\"\nwait 1\nshow \"UI Root/FloatText\"\n" + train + "onceTrain_go\"\nwait 1\n" + train + "breach_go\"\nwait 2\n"
            + "show " + PetActionSteps.Info + "Obj_Left_go\"\nshow " + PetActionSteps.Info + "Obj_Right_go/Pet_upTrain_tog(Clone)/Obj_att\"\n"
            + "click " + PetActionSteps.Info + "Panel_close_pn/Button_close_go\"\nwait 1\n"
            + "click \"UI Root/PetsFace(Clone)/Panel_petList_pn/Wrap_petList_warp/PetItem_go(Clone)[1]/Obj_offse/SpriteBG\"\nwait 2\n"
            + "click " + PetActionSteps.Info + "Grid_tag_grd/Button_togItem_go[2]\"\nwait 1\n" + star + "wait 2\nshow \"UI Root/PetUpStarFace(Clone)/Obj_open_skill_go\"\nshow \"UI Root/PetUpStarFace(Clone)/Obj_head_go\"\n"
            + "show " + PetActionSteps.Info + "Obj_Right_go/Pet_upStar_tog(Clone)/Obj_starLv\"\n");
        // The first float is the wolf's refused star and the second the training's gains. The
        // later labels come from the shows after the breach and after the hawk's star.
        AssertShown(run, "FloatText label=\"Not enough materials\"", "FloatText label=\"[5AFF00]+12[-] [5AFF00]+120[-] [5AFF00]+6[-] [5AFF00]+6[-]\"",
            "Label_name_txt label=\"[FFC600]Wolf+1[-]\"", "Label_trainLv_txt label=\"Training Lv1\"", "Label_attL_value_txt label=\"30\\n300\"",
            "Label_skill_name_txt label=\"【Sharp eyes】\"", "Label_curLv_txt label=\"2 stars\"",
            "Grid_star_list0\n", "Grid_star_02_grd1\n");
        // The star is refused before any request, so the log holds no 15617 request naming pet1,
        // the wolf.
        Assert.DoesNotContain("request 15617 {\"petID\":\"pet1\"", run.Server);
    }
}

public class PetActionAwakeningTests
{
    [Fact]
    public void TheTigerShowsItsTraitsAwakensAndItsTrainingBreaksThrough()
    {
        // Prefix for the awakening tab's buttons, completed by Awakening_go or training_go.
        const string awaken = "click " + PetActionSteps.Info + "Obj_Right_go/Pet_Awakening_tog(Clone)/Obj_operation/Button_";
        // Also used alone at the end, with a quote added, to show the whole training screen.
        const string training = "\"UI Root/OpenPetTrainingFace(Clone)/";
        // The tiger (intelligence 5) opens the awakening tab; the spare wolf is its training's material, worth 10
        // (all_config 1307), which fills level 1 (Pet_awake_train), so the break through shows.
        Played run = Play(PetActionSteps.Pet(2, 0) + "show " + PetActionSteps.Info + "Obj_Right_go/Pet_infor_tog(Clone)/Panel_list_pn\"\n"
            + "click " + PetActionSteps.Info + "Grid_tag_grd/Button_togItem_go[4]\"\nwait 1\n" + awaken + "Awakening_go\"\nwait 2\n"
            + "show \"UI Root/OpenPetAwakeWindows(Clone)/Obj_head_go\"\n" + awaken + "training_go\"\nwait 2\n"
            + "click " + training + "Training_go/Button_add_go\"\nwait 1\nclick " + training + "Training_go/Button_artifice_go\"\nwait 2\n"
            + "show " + training + "progressBar\"\nclick " + training + "breakthrough_go/Button_breakThrough_go\"\nwait 2\nshow " + training + "\"\n");
        // The labels mix the tiger's info tab, the awakening window and the training screen, in
        // the order their shows ran.
        AssertShown(run, "Label_name label=\"【Tiger's might】\"", "Grid_star2 sprite=\"star\"", "Label_Awakename label=\"【Fury】\"", "Label_Awaketerm_tip1 label=\"Awakening Lv3\"",
            "Label_NowAwakenLv_txt label=\"Awakening Lv1\"", "Label_chipNum_txt label=\"10/10\"", "Label_tile_txt label=\"Training Lv2\"",
            "Label_SkillName_txt label=\"Maul\"", "Label_InjuryAdd_txt label=\"Damage +1%\"");
        // The training request names the tiger, pet3, and lists the spare wolf, pet4, as its
        // material.
        Assert.Contains("request 15627 {\"petID\":\"pet3\",\"usePetIDs\":[\"pet4\"]}", run.Server);
    }
}

public class PetActionGainTests
{
    [Fact]
    public void TheAdventureShowsItsRewardsTheWolfIsUnloadedAndTheTenthGainsChestIsClaimed()
    {
        // Left without its closing quote, so it serves both as a prefix for the first chest and,
        // with a quote added, as the whole grid to show.
        const string boxes = "\"UI Root/CardFace(Clone)/PetGainWindow(Clone)/Grid_boxList_grd";
        // The path runs through three screens, each left with the back button. First is the
        // adventure preview, then the team's pet slot, where the worn wolf is unloaded. Last is
        // the pet list's gain window, where the first gain item and its first chest are opened.
        Played run = Play("click \"UI Root/MainFace(Clone)/Obj_right_top1_go/Button_petadv_go\"\nwait 2\n"
            + "show \"UI Root/PetAdventureMainFace(Clone)/CanGetPropList_go\"\n" + PetActionSteps.Back + Gear.Team
            + "click \"UI Root/TeamFace(Clone)/Obj_heroInfo_go/Button_wearPet_go\"\nwait 2\nclick " + PetActionSteps.Info + "Obj_Left_go/Button_unload_go\"\nwait 2\n"
            + "show \"UI Root/TeamFace(Clone)/Obj_heroInfo_go/Button_wearPet_go\"\n" + PetActionSteps.Back
            + Heroes.Train + "Button_pet_go\"\nwait 2\nclick \"UI Root/PetsFace(Clone)/Button_gain_go\"\nwait 1\n"
            + "click \"UI Root/CardFace(Clone)/PetGainWindow(Clone)/Grid_gainList_grd/Obj_gainItem_go(Clone)[0]/SpriteImage\"\nwait 1\n"
            + "click " + boxes + "/Obj_boxItem_go(Clone)[0]\"\nwait 1\nclick \"UI Root/BoxRewardsFace(Clone)/Button_ok_go\"\nwait 2\nshow " + boxes + "\"\n");
        // Expected lines span several output lines. The spaces after each newline are the tree
        // depth of the show output, two per level, so each child must sit directly under its
        // parent.
        AssertShown(run, "propicon02_go\n          UI_Icon_goods(Clone)\n            LabelNum label=\"\"\n            Sprite_icon sprite=\"item4\"",
            "Button_wearPet_go\n  Obj_petSlot_redPoint_go\n", "Sprite_rewardBox sprite=\"dabaoxiang001kai\"\n    Label_term label=\"10/10\"");
        // Only the chest claim is checked in the log; the unload and the adventure are judged by
        // what they show.
        Assert.Contains("request 15611 {\"progressID\":1}", run.Server);
    }
}

public class PetActionRecoveryTests
{
    [Fact]
    public void EachRebirthAndTheGodArmsSalvageShowWhatTheyGiveBack()
    {
        // Copies of the replies put the rest in reach: Lancer out of the team, the Tiger seal at +2, the steel sword
        // upgraded and at +2 (10065, 10007.equipID=eq7.json), Lan without a title.
        System.Action<string> edit = replies =>
        {
            // Each Replace call returns an action that is run at once on the copied reply
            // directory. Every search string starts with the entry's own ID, so only that entry
            // changes.
            Heroes.Replace("10301", "{\"heroID\":3,\"name\":\"Lancer\",\"state\":4", "{\"heroID\":3,\"name\":\"Lancer\",\"state\":3")(replies);
            Heroes.Replace("10071", "\"equipID\":\"eq6\",\"itemID\":3080001,\"strengthenLevel\":1", "\"equipID\":\"eq6\",\"itemID\":3080001,\"strengthenLevel\":2")(replies);
            // This swaps the whole entry, both ID and item, not just its level.
            Heroes.Replace("10071", "\"equipID\":\"eq5\",\"itemID\":3060001,\"strengthenLevel\":1", "\"equipID\":\"eq7\",\"itemID\":3060005,\"strengthenLevel\":2")(replies);
            Heroes.Replace("16801", "\"nobilityID\":1", "\"nobilityID\":0")(replies);
        };
        // Shared start of the selection lists' paths, joined to each tab's list below.
        const string item = "ObjPn_Item_go/Panel_";
        // The first click on the pet rebirth button comes before any pet is chosen, which gives
        // the refusal float; then six tabs run through Rebirth. EquipReborn picks from a list
        // under the Treasure path. The god arms salvage takes its own steps: a tick and a confirm
        // in the selection screen, a shorter wait after the preview, and the Box_go click.
        Played run = Play("click " + Social.Main + "Obj_left_down_go/Button_dustbin_go\"\nwait 1\n"
            + "click " + PetActionSteps.Recovery + "ToggleObj_pn/Toggle_grd/Toggle_petBeReborn_tog\"\nwait 1\n"
            + "click " + PetActionSteps.Recovery + "Obj_Recovery_go/Obj_PetBeReborn_go/Button_petBeReborn_btn\"\nshow \"UI Root/FloatText\"\n"
            + PetActionSteps.Rebirth("petBeReborn", "Obj_PetBeReborn_go/Obj_petBeRebornItem_go/PetBeReborn_AddBtn_btn",
                item + "PetBeReborn_pn/MUI_PetBeReborn_warp/PetBeRebornItem/Obj_offse/Button_operation", "Obj_PetBeReborn_go/Button_petBeReborn_btn")
            + PetActionSteps.Rebirth("Hero", "Obj_HeroRe_go/Hero_RecoveryItem/Hero_AddBtn_btn", item + "HeroItem_pn/MUI_HeroItem_warp/HeroReItem/Button_Select",
                "Obj_HeroRe_go/Button_HeroRe_btn")
            + PetActionSteps.Rebirth("Treasure", "Obj_TreasureRe_go/Treasure_RecoveryItem/Treasure_AddBtn_btn",
                item + "TreasureItem_pn/MUI_TreasureItem_warp/TreasureReItem/Button_Select", "Obj_TreasureRe_go/Button_TreasureRe_btn")
            + PetActionSteps.Rebirth("EquipReborn", "Obj_EquipReborn_go/EquipReborn_RecoveryItem/EquipReborn_AddBtn_btn",
                item + "TreasureItem_pn/MUI_TreasureItem_warp/TreasureReItem/Button_Select", "Obj_EquipReborn_go/Button_EquipReborn_btn")
            + PetActionSteps.Rebirth("Beauty", "Obj_BeautyReborn_go/Beauty_RecoveryItem_go/BeautyReborn_AddBtn_btn",
                item + "BeautyReborn_pn/MUI_BeautyReborn_warp/HaremReBeautyItem/Obj_offse/Button_operation_go", "Obj_BeautyReborn_go/Button_BeautyRe_btn")
            + PetActionSteps.Rebirth("LoyaltyPropsReborn", "Obj_LoyaltySoulReborn_go/LoyaltySoulReborn_RecoveryItem/LoyaltySoulReborn_AddBtn_btn",
                item + "LoyaltySoulReborn_pn/MUI_LoyaltySoulReBornItem_warp/LoyaltySoulReBornItem/Button_Select", "Obj_LoyaltySoulReborn_go/Button_LoyaltySoulReborn_btn")
            + "click " + PetActionSteps.Recovery + "ToggleObj_pn/Toggle_grd/Toggle_GodEquip_tog\"\nwait 1\n"
            + "click " + PetActionSteps.Recovery + "Obj_Recovery_go/Obj_GodEquipRe_go/Obj_GodEquipReItem_go/Obj_GodEquipReItem_go0/AddBtn\"\nwait 1\n"
            + "click " + PetActionSteps.Select + "ObjPn_Equip_go/Panel_GodEquip_pn/MUI_GodEquip_warp/GodEquipReItem/Sprite_gouxuan\"\n"
            + "click " + PetActionSteps.Select + "Obj_Equip_go/Button_sure_btn\"\nwait 1\n"
            + "click " + PetActionSteps.Recovery + "Obj_Recovery_go/Obj_GodEquipRe_go/Down/Button_GodEquipRe_btn\"\nwait 1\n"
            + "click \"UI Root/PreviewFace(Clone)/Button_Sure_btn\"\nwait 1\nclick " + PetActionSteps.Recovery + "Box_go\"\nwait 1\n"
            + "show \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\nshow " + PetActionSteps.Recovery + "Obj_Recovery_go/Obj_GodEquipRe_go/Down\"\n"
            + "show \"UI Root/TileFace(Clone)/Obj_right_go/PlayerGold_go\"\n", edit);
        // The lines are each tab's given-back items in turn, then the salvage's renown and the
        // gold left in the top bar.
        AssertShown(run, "FloatText label=\"Choose a pet for rebirth first\"", "Label_num label=\"10\"\n    Label_name label=\"[FFFFFF]Pet food[-]\"",
            "Label_num label=\"4000\"", "Label_num label=\"1300\"", "Label_name label=\"[FFFFFF]Fine refine stone[-]\"",
            "Companion essence[-]\"", "Label_num label=\"2\"\n    Label_name label=\"[FFFFFF]Soul stone[-]\"",
            "Label_name label=\"[FFFFFF]God essence[-]\"", "Label_GodrenownNum_txt label=\"50\"", "GoldLabel_txt label=\"320\"");
        // Every action must reach the server as its request. The loyalty soul entry is only a
        // prefix, so any ID matches.
        foreach (string request in new[] { "15607 {\"petID\":\"pet2\"}", "10043 {\"heroID\":3}", "10041 {\"equipID\":\"eq6\"}", "10063 {\"equipID\":\"eq7\"}",
            "16809 {\"id\":\"b1\"}", "16915 {\"loyaltySoulID\":", "10411 {\"heavenIDs\":[3190002]}" })
            Assert.Contains("request " + request, run.Server);
    }
}
