/*
 * Plays the equipment features from a fresh player and checks the shown labels with AssertShown:
 * the bag's equip tab and a strengthen, salvage, the sword upgrade and the gold body. Train opens
 * the train panel and leaves a button path open for each test to finish. Coins shows the title
 * bar's coin count once the action has run.
 */
using Xunit;
using static GameRun;

// Equipment, salvage, equipment upgrade and gold body, each played as ./run.sh does from a new
// player: the screen opens on the shipped player's data, its main action is sent and the reply shows.
public class EquipmentTests
{
    /// <summary>
    /// The second line is left unterminated: callers append a button name, the closing quote and a
    /// newline, as in Button_equipUpgrade_go".
    /// </summary>
    const string Train = "click \"UI Root/MainFace(Clone)/Obj_left_down_go/Button_train_go\"\n"
        + "click \"UI Root/MainFace(Clone)/Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd/";
    const string Coins = "show \"UI Root/TileFace(Clone)/Obj_right_go/PlayerCoins_go\"\n";

    [Fact]
    public void TheEquipTabListsEquipmentItsInfoOpensAndAStrengthenShowsTheNewLevel()
    {
        const string Equip = "UI Root/EquipFace(Clone)/Obj_equip_go/Panel_equip_pn/Grid_equip_go/EquipItem[1]/Mian_tr";
        // This is shown before and after the one-click strengthen, so the output holds both 12/60
        // and 13/60.
        const string Level = "show \"UI Root/EquipStrengthenFace(Clone)/Obj_leftInfo/OthersLeftInfo_go/Obj_attribute/Label_strengLevel_txt\"\n";
        // A verbatim string keeps every space and line break, so each script command starts at the
        // margin on its own line, and "" stands for one quote.
        Played run = Play(@"click ""UI Root/MainFace(Clone)/Obj_left_down_go/Button_bag_go""
wait 1
click ""UI Root/EquipFace(Clone)/Toggle/Toggle_equip_tog""
wait 1
show """ + Equip + @"""
click """ + Equip + @"/Icon/UI_Icon_equip(Clone)/Sprite_icon""
wait 1
show ""UI Root/EquipInfoFace(Clone)/Obj_leftInfo/Label_name_txt""
show ""UI Root/EquipInfoFace(Clone)/Obj_rightInfo/Panel_info_pn/Obj_taozhuang_go/Label_tz_tile_txt""
click ""UI Root/EquipInfoFace(Clone)/Button/Button_streng_btn""
wait 1
" + Level + @"click ""UI Root/EquipStrengthenFace(Clone)/Obj_rightInfo/Obj_strengthen_go/Button_one_btn""
wait 1
" + Level + Coins);
        // The "120\\n" fragment expects a backslash and an n after the value, not a line break.
        // The coin count must read 48800 after the strengthen.
        AssertShown(run, "Label_Name label=\"[5AFF00]Sword[-]\"", "Label_level label=\"Lv12\"", "Label_attribute_value label=\"120\\n\"",
            "Label_name_txt label=\"[5AFF00]Sword[-]\"", "Label_strengLevel_txt label=\"12/60\"", "Label_strengLevel_txt label=\"13/60\"",
            "CoinsLabel_txt label=\"48800\"", "Label_tz_tile_txt label=\"[31FD00]2 pieces of the set[-]");
    }

    [Fact]
    public void SalvageRefusesAnEmptyChoiceAndSalvagesTheChosenEquipment()
    {
        const string Slots = "UI Root/RecoveryFace(Clone)/Obj_Recovery_go/Obj_EquipRe_go/";
        // The first salvage click comes before anything is chosen, and it must raise the float
        // text below. Get All and Sure then choose the equipment, and RecoveryItem02 is shown to
        // find equip4 in it.
        Played run = Play(@"click ""UI Root/MainFace(Clone)/Obj_left_down_go/Button_dustbin_go""
wait 1
click """ + Slots + @"butXia_go/Button_EquipRe_btn""
show ""UI Root/FloatText""
click """ + Slots + @"Obj_EquipReItem_go/RecoveryItem01_go/AddBtn""
wait 1
click ""UI Root/RecoverySelectFace(Clone)/Obj_Equip_go/Button_GetAll_btn""
click ""UI Root/RecoverySelectFace(Clone)/Obj_Equip_go/Button_sure_btn""
wait 0.5
show """ + Slots + @"Obj_EquipReItem_go/RecoveryItem02_go""
click """ + Slots + @"butXia_go/Button_EquipRe_btn""
wait 1
click ""UI Root/PreviewFace(Clone)/Button_Sure_btn""
wait 3
show ""UI Root/RewardsBaoXiangFace(Clone)/Reward_grd""
" + Coins);
        AssertShown(run, "FloatText label=\"Choose equipment to salvage\"", "Sprite_icon sprite=\"equip4\"", "CoinsLabel_txt label=\"50400\"",
            "Label_name label=\"[FFFFFF]Copper[-]\"");
    }

    [Fact]
    public void TheEquipmentUpgradeShowsTheRecipeAndUpgradesTheSword()
    {
        Played run = Play(Train + @"Button_equipUpgrade_go""
wait 1
show ""UI Root/EquipUpgradeFace(Clone)""
click ""UI Root/EquipUpgradeFace(Clone)/Button/Upgrade_go""
wait 3
show ""UI Root/RewardsBaoXiangFace(Clone)/Reward_grd""
" + Coins);
        // The coin count must read 40000 once the upgrade has run.
        AssertShown(run, "BeforeAttName_txt label=\"[5AFF00]Sword[-]\"", "AfterAttName_txt label=\"[00B4FF]Steel sword[-]\"",
            "costProp01_txt label=\"10/[00ff00]5[-]\"", "Label_name label=\"[00B4FF]Steel sword[-]\"", "CoinsLabel_txt label=\"40000\"");
    }

    [Fact]
    public void TheGoldBodyShowsTheHallsAndBuysAStatue()
    {
        // The script passes through four faces: the hall list, a room, the buy face and the
        // confirm face. Buy row 0 is shown again after the confirm to find its useing_go marker.
        // Then the liQuan add button leads to the shop's buy of a Statue pass.
        Played run = Play(Train + @"Button_goldbody_go""
wait 1
show ""UI Root/GoldBodyMainFace(Clone)/Panel_GoldBody_pn/Obj_move_go/Obj_item0_go(Clone)/Obj_BgItem_go(Clone)""
click ""UI Root/GoldBodyMainFace(Clone)/Panel_GoldBody_pn/Obj_move_go/Obj_item0_go(Clone)/Obj_BgItem_go(Clone)/roomBg_go""
wait 1
show ""UI Root/GoldBodyRommFace(Clone)/Panel_GoldBody_pn/Obj_move_go/rotation_go""
click ""UI Root/GoldBodyRommFace(Clone)/Panel_GoldBody_pn/Obj_move_go/rotation_go/modogo_go(Clone)""
wait 1
click ""UI Root/GoldBodyBuyFace(Clone)/Panel_GoldBody_pn/YouCeInfo/PanelYouCeInfo_pn/Buy_grd/0/BuyBtn_go""
wait 1
show ""UI Root/GoldBodySureFace(Clone)/Obj_BG_ditu/PanelTips_pn""
click ""UI Root/GoldBodySureFace(Clone)/Obj_BG_ditu/surebtn_go""
wait 1
show ""UI Root/GoldBodyBuyFace(Clone)/Panel_GoldBody_pn/YouCeInfo/PanelYouCeInfo_pn/Buy_grd/0""
click ""UI Root/GoldBodyBuyFace(Clone)/Panel_GoldBody_pn/Obj_BG_ditu/liQuan_go/addliQuan_go""
wait 1
show ""UI Root/ShopBuyFace(Clone)/BG/name_txt""
click ""UI Root/ShopBuyFace(Clone)/BG/Button_Buy_go""
wait 1
show ""UI Root/FloatText""
" + Coins);
        AssertShown(run, "roomName_txt label=\"Hall of valor\"", "heroName_txt label=\"Blade\"", "heroName_txt label=\"Archer\"",
            "tipstxt_txt label=\"Buy the Bronze Plain statue and set it up?\"", "useing_go", "CoinsLabel_txt label=\"45000\"",
            "name_txt label=\"Statue pass\"", "FloatText label=\"Bought\"");
    }
}
