/*
 * Plays hero-screen features through GameRun.Play and checks what the player shows. The static
 * Heroes class holds the shared command prefixes and two helpers. Shows runs a command script and
 * asserts on its output and log. Replace builds an edit that rewrites one canned reply file before
 * the run. Each test class composes newline-separated commands (click, show, wait and others) from
 * these prefixes. It then passes Shows the substrings it expects, optionally with a Replace edit
 * to change a reply.
 */
using System.IO;
using Xunit;
using static GameRun;

// The hero features of the main screen, each played as ./run.sh does (GameRun.Play) on the shipped
// player: the hero list and info, team, recruit, hero star, fly-up, handbook, pets, mingge,
// formations and totem. One class a feature, so that they run side by side.
static class Heroes
{
    /// <summary>
    /// Opens a quoted object path and leaves it unclosed; callers append a button name and the
    /// closing \" plus newline.
    /// </summary>
    public const string Main = "\"UI Root/MainFace(Clone)/Obj_left_down_go/";
    /// <summary>
    /// Opens the train panel, then leaves a click on its grid unfinished, so callers append one
    /// button name and the closing quote, as Heroes.Train + "Button_Totem_go\"\n".
    /// </summary>
    public const string Train = "click \"UI Root/MainFace(Clone)/Obj_left_down_go/Button_train_go\"\nclick \"UI Root/MainFace(Clone)/Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd/";

    // Plays the commands (with the replies changed by edit) and checks that each shown line is in
    // the output, every command found its object and the engine's log holds no exception.
    public static void Shows(string commands, System.Action<string> edit, params string[] shown)
    {
        // Callers pass null for edit when no reply needs changing.
        Played run = Play(commands, edit);
        // Each expected string is checked on its own with Contains, so the order of the shown
        // arguments is not checked, and one string may hold several lines to pin their order.
        foreach (string line in shown)
            Assert.True(run.Output.Contains(line), line + " is not shown in\n" + run.Output);
        Assert.DoesNotContain(run.Output.Split('\n'), l => l.StartsWith("error:"));
        Assert.False(run.Log.Contains("Exception"), run.Log);
    }

    // The reply file R of the copied folder with a text replaced.
    public static System.Action<string> Replace(string route, string text, string by)
    {
        // The returned action takes the path of the replies folder and edits the file in place
        // before the game starts.
        return replies =>
        {
            // A route such as "10071" names the reply file 10071.json.
            string file = Path.Combine(replies, route + ".json");
            // Asserting the text first fails the test when the reply no longer holds it, instead
            // of the edit silently changing nothing.
            Assert.Contains(text, File.ReadAllText(file));
            // string.Replace rewrites every occurrence of the text, not only the first.
            File.WriteAllText(file, File.ReadAllText(file).Replace(text, by));
        };
    }
}

public class HeroListTests
{
    [Fact]
    public void TheListShowsEveryHeroAndAHerosInfoShowsItsPower()
    {
        // Ends with a slash so the following commands can append child paths under the hero face.
        const string face = "\"UI Root/HeroFace(Clone)/";
        // HeroItem without an index clicks the first hero of the full list.
        Heroes.Shows("click " + Heroes.Main + "Button_hero_go\"\nwait 1\nclick " + face + "GridTag/Button_quanbu_go\"\nwait 1\nshow " + face + "Panel_HeroList_pn\"\n"
            + "click " + face + "Panel_HeroList_pn/Grid_heroList_grd/HeroItem/Obj_offse/SpriteBG\"\nwait 2\n"
            + "click \"UI Root/HeroInfoFace(Clone)/Obj_Kuangjia/GridTag1_go/Button_xiangqingi_tag_sp\"\nwait 1\nshow \"UI Root/HeroInfoFace(Clone)\"\n", null,
            "Label_name label=\"[FC1FFF]Blade[-]\"", "Label_name label=\"[FC1FFF]Archer[-]\"", "Label_name label=\"[00B4FF]Lancer[-]\"",
            "Label_name label=\"[00B4FF]Sage[-]\"", "Label_level label=\"Lv28\"", "Label_name_txt label=\"[FC1FFF]Blade[-]\"",
            "Label_xiangqing_power_txt label=\"2400\"", "Label_xq_level_txt label=\"30\"");
    }
}

// Archer (S class, five stars) awakens from his star tab (10336: awaken 1): the awaken screen names the
// bonuses of aweak 1901 and their values, and the star tab then shows them.
public class HeroAwakenTests
{
    [Fact]
    public void TheAwakenScreenAndTheStarTabShowTheAwakeningsBonuses()
    {
        // Left open so that "operation/…" and "skill" complete two different children of the star
        // tab.
        const string tab = "\"UI Root/HeroInfoFace(Clone)/Obj_Right/Sprite_shengxing_go/Obj_shengxing_";
        // HeroItem[1] picks Archer, the list's second entry.
        Heroes.Shows("click " + Heroes.Main + "Button_hero_go\"\nwait 1\nclick \"UI Root/HeroFace(Clone)/GridTag/Button_quanbu_go\"\nwait 1\n"
            + "click \"UI Root/HeroFace(Clone)/Panel_HeroList_pn/Grid_heroList_grd/HeroItem[1]/Obj_offse/SpriteBG\"\nwait 2\n"
            + "click \"UI Root/HeroInfoFace(Clone)/Obj_Kuangjia/GridTag1_go/Button_shengxing_tag_sp\"\nwait 1\nclick " + tab + "operation/Button_shengxing_go\"\nwait 2\n"
            + "show \"UI Root/HeroAwakenFace(Clone)/UpLabelGo\"\nclick \"UI Root/HeroAwakenFace(Clone)/DownGo/Awaken_go\"\nwait 3\nshow " + tab + "skill\"\n", null,
            "\n    AttKeyGo_go3 label=\"Magic defence\"", "\n    AttValueGo_go1 label=\"+3%\"\n    AttValueGo_go2 label=\"+1%\"",
            "    AwakenLv_txt label=\"Awaken 1\"\n    AttKeyGo_go\n      AttKeyGo_go0 label=\"HP\"", "\n      AttValueGo_go3 label=\"+1%\"");
    }
}

public class TeamTests
{
    [Fact]
    public void ALineUpWithoutSageIsSavedAndAPlaceBoughtWithTooLittleGoldIsRefused()
    {
        // Left unfinished: appending "3" or "4" targets BattleHeroGrid_go3 or BattleHeroGrid_go4.
        const string grid = "\"UI Root/TeamSelectFace(Clone)/Obj_battle_hero/BattleHeroGrid_go/BattleHeroGrid_go";
        // Used twice because the back button closes the select screen after saving, so it must be
        // reopened before the fifth place is tried.
        const string select = "click \"UI Root/TeamFace(Clone)/Sprite_Bg_bottom_go/Button_teamSelect_sp\"\nwait 2\n";
        // Sage leaves her place and the back button saves the line-up (10305); the fifth place costs
        // 500 gold, and the player holds 420.
        Heroes.Shows("click " + Heroes.Main + "Button_team_go\"\nwait 2\n" + select + "click " + grid + "3\"\nwait 1\n"
            + "click \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 2\nshow \"UI Root/TeamFace(Clone)/Panel_heroList_pn/Sprite_fight_ditu_sp/Grid_fight_grd/ID_4\"\n"
            + select + "click " + grid + "4\"\nwait 1\nshow \"UI Root/DialogFace(Clone)\"\nclick \"UI Root/DialogFace(Clone)/Btn_go/OKBtn_sp\"\nwait 1\n"
            + "show \"UI Root/DialogFace(Clone)/content_txt\"\n", null,
            "ID_4 sprite=\"weixuanzhongkuangjia\"\n  LabelOpenLv label=\"\"\nDialogFace(Clone)",
            "content_txt label=\"Open this place for 500 gold?\"", "content_txt label=\"Not enough gold. Recharge?\"");
    }
}

public class RecruitTests
{
    [Fact]
    public void TenRecruitsWithFiveTokensAreRefusedAndAFreeRecruitShowsItsShards()
    {
        const string card = "\"UI Root/CardFace(Clone)/Obj_Card_go/Obj_CardUp_go/CommonCard_go/";
        // Ten recruits need 10 tokens against the 5 held (shown as 5/10 in red), so that click is
        // refused with a float text; the single recruit then uses one of the free ones (4/5 left).
        Heroes.Shows("click " + Heroes.Main + "Button_recruit_go\"\nwait 3\nshow \"UI Root/CardFace(Clone)/Obj_Card_go/Obj_CardUp_go\"\n"
            + "click " + card + "CommonCardTen_btn\"\nshow \"UI Root/FloatText\"\nclick " + card + "CommonCardOne_btn\"\nwait 4\nshow \"UI Root/CardFace(Clone)\"\n", null,
            "CommonCardTime_txt label=\"Free today: 4/5\"", "CommonCardTenCost_txt label=\"[ff0000]5[-]/10\"",
            "FloatText label=\"Not enough recruit tokens\"", "CardIconName label=\"[FFFFFF]Monk shard[-]\"", "CardIconNum label=\"5\"");
    }
}

public class HeroStarTests
{
    [Fact]
    public void TheBlueStarsLightUpWithTheTeamsFourStars()
    {
        // The show before and after the active button gives both states: Lv0 at 4/4, then Lv1 at
        // 4/8 with the attack bonus.
        Heroes.Shows(Heroes.Train + "Button_heroStar_go\"\nwait 3\nshow \"UI Root/HeroStarTrainFace(Clone)\"\n"
            + "click \"UI Root/HeroStarTrainFace(Clone)/Button_active_go\"\nwait 1\nshow \"UI Root/HeroStarTrainFace(Clone)\"\n", null,
            "Label_heroStarLv_txt label=\"Blue stars Lv0\"", "Label_exp_txt label=\"4/4\"",
            "Label_heroStarLv_txt label=\"Blue stars Lv1\"", "Label_exp_txt label=\"4/8\"", "Label_att label=\"Attack 20 (+20)\"");
    }
}

public class FlyUpTests
{
    /// <summary>
    /// Begins with a wait, so it follows directly on the click that ends with the fly-up button's
    /// closing quote.
    /// </summary>
    const string Choose = "wait 3\nclick \"UI Root/HeroFlyUpFace(Clone)/Panel_HeroList_pn/Grid_heroList_grd/HeroFlyUpItem/Obj_offse/Select_go/Button_Select_btn\"\nwait 2\n"
        + "click \"UI Root/HeroFlyUpInfoFace(Clone)/RightPanel_go/LevelUp_btn\"\nwait 2\n";

    [Fact]
    public void LancerFliesUpAndTheReturnedExpItemsAreShown()
    {
        Heroes.Shows(Heroes.Train + "Button_HeroFlyUp_go\"\n" + Choose + "show \"UI Root/HeroFlyUpQueRen(Clone)\"\n"
            + "click \"UI Root/HeroFlyUpQueRen(Clone)/LevelUp_btn\"\nwait 6\nshow \"UI Root/RewardsDrawFace(Clone)\"\nshow \"UI Root/HeroFlyUpInfoFace(Clone)/NameBG_go\"\n"
            + "show \"UI Root/HeroFlyUpInfoFace(Clone)/RightPanel_go/SkillPanel_go\"\n", null,
            "Label_name label=\"[FFFFFF]Exp potion[-]\"", "Label_name label=\"[FFFFFF]Exp pill[-]\"", "HeroName_sp sprite=\"hero6\"",
            "LabelNum label=\"4000\"", "Sprite_quitly sprite=\"bishakuangjia\"");
    }

    [Fact]
    public void WithoutTheSealShardTheFlyUpShowsTheMissingShard()
    {
        // Deleting the seal shard's entry from the 10071 reply leaves none held, so the need reads
        // 0/1.
        Heroes.Shows(Heroes.Train + "Button_HeroFlyUp_go\"\n" + Choose + "show \"UI Root/HeroFlyDetalInfoFace(Clone)\"\n",
            Heroes.Replace("10071", "{\"itemID\":3090001,\"num\":1},", ""), "needValue label=\"0/1\"");
    }
}

public class HandBookTests
{
    [Fact]
    public void AnUncollectedCardIsRefusedAndBladesCardLevelsUp()
    {
        // Trailing slash: Item1 and Item2 are appended to pick a card of the first row.
        const string items = "\"UI Root/HandBookFace(Clone)/Obj_exploit_go/Panel_exploit_pn/wrap_exploit_grd/0/";
        // Shared by both cards, so the same use button first meets the uncollected card and then
        // Blade's.
        const string use = "click \"UI Root/HandBookFace(Clone)/bg_right_go/center_attr_go/Btn_use_go\"\nwait 1\n";
        // Item2 is tried first and refused. Item1 then goes from Lv1 with 3/2 to Lv2 with 1/3, the
        // 2 needed taken from the 3 held.
        Heroes.Shows(Heroes.Train + "Button_HandBook_go\"\nwait 3\nshow \"UI Root/HandBookFace(Clone)/bg_right_go\"\n"
            + "click " + items + "Item2\"\n" + use + "show \"UI Root/FloatText\"\nclick " + items + "Item1\"\n" + use
            + "show \"UI Root/HandBookFace(Clone)/bg_right_go\"\nshow " + items + "Item2\"\n", null,
            "center_level_txt label=\"Lv1\"", "Label_shengjiExp_txt label=\"3/2\"", "FloatText label=\"This card is not collected yet\"",
            "center_level_txt label=\"Lv2\"", "Label_shengjiExp_txt label=\"1/3\"", "icon sprite=\"hero2\" color=\"0,1,1\"");
    }
}

public class PetTests
{
    [Fact]
    public void TheHawkIsFieldedWithArcher()
    {
        // ID_2 is the line-up's place whose hero gets the pet; the test asserts the Hawk's label
        // reads "With Blade".
        Heroes.Shows("click " + Heroes.Main + "Button_team_go\"\nwait 2\nclick \"UI Root/TeamFace(Clone)/Panel_heroList_pn/Sprite_fight_ditu_sp/Grid_fight_grd/ID_2\"\nwait 1\n"
            + "click \"UI Root/TeamFace(Clone)/Obj_heroInfo_go/Button_wearPet_go\"\nwait 2\nshow \"UI Root/PetSeleteWearListFace(Clone)\"\n"
            + "click \"UI Root/PetSeleteWearListFace(Clone)/Panel_list_pn/Wrap_list_warp/PetItem_go(Clone)/Obj_offse/Button_operation\"\nwait 2\n"
            + "show \"UI Root/TeamFace(Clone)/Obj_heroInfo_go/Button_wearPet_go\"\n", null,
            "Label_name label=\"[FC1FFF]Hawk[-]\"", "Label_followHero label=\"With Blade\"", "Button_wearPet_go\n  Obj_petSlot_redPoint_go\n  UI_Icon_pet(Clone)\n    Sprite_icon sprite=\"pet2\"",
            "Grid_stars0 sprite=\"star\"");
    }
}

public class MinggeTests
{
    [Fact]
    public void TheTigerRuneIsInlaidInBladesFirstSlot()
    {
        // r1 is the tiger rune's equip item; button_2_sp on its detail face inlays it.
        Heroes.Shows(Heroes.Train + "Button_mingge_go\"\nwait 3\nshow \"UI Root/MingGeFace(Clone)/mingGeShuLiangZhi_txt\"\n"
            + "click \"UI Root/MingGeFace(Clone)/Obj_equip_go/Panel_equip_pn/Grid_equip_go/MingGeItem/r1\"\nwait 1\nshow \"UI Root/MingGeShuXinFace(Clone)\"\n"
            + "click \"UI Root/MingGeShuXinFace(Clone)/button_2_sp\"\nwait 1\nshow \"UI Root/FloatText\"\nshow \"UI Root/MingGeFace(Clone)/ZhongYangMianBan/mingGe_1_go/fuWen_1_sp\"\n"
            + "show \"UI Root/HeroActiveFateFace(Clone)/Panel_item_pn\"\n", null,
            "mingGeShuLiangZhi_txt label=\"2/200\"", "mingGeName_txt label=\"[00B4FF]Tiger rune[-]\"", "zhuangTai label=\"Equip\"",
            "FloatText label=\"Rune inlaid\"", "shuXing label=\"[00B4FF]Tiger runeLv1[-]\"",
            "Grid0\n          UI_Icon_goods(Clone)");
    }
}

public class FormationTests
{
    [Fact]
    public void ALockedFormationIsRefusedAndANodeLevelsUpForItsNotes()
    {
        const string face = "\"UI Root/EmbattleFace(Clone)/";
        // Shown once before and once after the level-up, so the count can be seen to fall from 100
        // to 85 while the node goes from 0/5 to 1/5.
        const string node = "show \"UI Root/EmbattleFace(Clone)/Nodes_go/embattle100102/Icon/NodeLevel_txt\"\nshow \"UI Root/EmbattleFace(Clone)/count_Lable/count_txt\"\n";
        // The Fish scale formation is clicked first to get the level-40 refusal before any node is
        // touched.
        Heroes.Shows(Heroes.Train + "Button_bazhentu_go\"\nwait 3\n" + node
            + "click " + face + "ItemScrollView_pn/GridEmbattle_go/Fish scale/Icon_sp\"\nshow \"UI Root/FloatText\"\n"
            + "click " + face + "Nodes_go/embattle100102\"\nwait 1\nclick " + face + "SubmitBtn_sp\"\nwait 2\n" + node, null,
            "NodeLevel_txt label=\"0/5\"\ncount_txt label=\"100\"", "FloatText label=\"Opens at level 40\"",
            "NodeLevel_txt label=\"1/5\"\ncount_txt label=\"85\"");
    }

    [Fact]
    public void ANodeThatTheFormationsReplyLeavesOutTakesNoPreviewLevel()
    {
        // 10701 without node 100101: it stands at level 0, open, and a click on it does nothing.
        Heroes.Shows(Heroes.Train + "Button_bazhentu_go\"\nwait 3\nclick \"UI Root/EmbattleFace(Clone)/Nodes_go/embattle100101\"\nwait 1\n"
            + "show \"UI Root/EmbattleFace(Clone)/Nodes_go/embattle100101/Icon/NodeLevel_txt\"\n",
            Heroes.Replace("10701", "{\"embattleNodeID\":100101,\"nodeLevel\":1},", ""), "NodeLevel_txt label=\"0/5\"");
    }
}

public class TotemTests
{
    /// <summary>
    /// Starts at the button name so it is appended to Heroes.Train. It ends on the verify click
    /// with no wait, so each caller chooses how long to wait for the reply.
    /// </summary>
    const string Grow = "Button_Totem_go\"\nwait 3\nclick \"UI Root/TotemFace(Clone)/growUpbtn_go\"\nwait 1\nclick \"UI Root/TotemGrowUpFace(Clone)/growUp_go/growYp_verify_go\"\n";

    [Fact]
    public void TheWolfTotemLevelsUpForItsCopper()
    {
        // Expects the totem at +2 and 48000 copper after the level-up.
        Heroes.Shows(Heroes.Train + Grow + "wait 2\nshow \"UI Root/TotemFace(Clone)/totemname_sp\"\nshow \"UI Root/TileFace(Clone)/Obj_right_go/PlayerCoins_go\"\n", null,
            "totemName_txt label=\"[00B4FF]Wolf totem+2[-]\"", "CoinsLabel_txt label=\"48000\"");
    }

    [Fact]
    public void WithTooFewRefineStonesTheLevelUpIsRefused()
    {
        // Cutting the refine stones from 10 to 2 makes the level-up fail, so the totem stays at
        // +1.
        Heroes.Shows(Heroes.Train + Grow + "show \"UI Root/FloatText\"\nshow \"UI Root/TotemFace(Clone)/totemname_sp\"\n",
            Heroes.Replace("10071", "{\"itemID\":1110001,\"num\":10}", "{\"itemID\":1110001,\"num\":2}"),
            "FloatText label=\"Not enough materials\"", "totemName_txt label=\"[00B4FF]Wolf totem+1[-]\"");
    }

    [Fact]
    public void ClosedBeforeTheReplyTheScreenOpensAgainWithItsButtonLive()
    {
        // The first verify is sent, then the grow face is closed at once with growUp_sp before
        // waiting, and the screen is reopened and verified again.
        Played run = Play(Heroes.Train + Grow + "click \"UI Root/TotemGrowUpFace(Clone)/growUp_go/growUp_sp\"\nwait 1\n"
            + "click \"UI Root/TotemFace(Clone)/growUpbtn_go\"\nwait 1\nclick \"UI Root/TotemGrowUpFace(Clone)/growUp_go/growYp_verify_go\"\nwait 2\n");
        // Splitting on the request text gives one more piece than it has occurrences: 3 pieces
        // means exactly two 15903 requests, one for each verify.
        Assert.Equal(3, run.Server.Split("request 15903").Length);
    }
}

public class OfficeCountryTests
{
    [Fact]
    public void TheShuWuAndQunGuardsListTheHeroesTheyPlace()
    {
        string commands = Heroes.Train + "Button_OfficeSystem_go\"\nwait 3\n";
        // Each pass appends a click on one country tab and a show of its info, so the three labels
        // are printed in turn.
        foreach (string tab in new[] { "ShuHanCountry_tog", "SunWuCountry_tog", "QunXiongCountry_tog" })
            commands += "click \"UI Root/OfficeSystemFace(Clone)/LeftPanel_go/" + tab + "\"\nwait 1\nshow \"UI Root/OfficeSystemFace(Clone)/RightPanel_pn/Obj_offset_go/BasicInfo_go\"\n";
        Heroes.Shows(commands, null, "LockIntroductionThree_txt label=\"Heroes: Archer\"", "LockIntroductionThree_txt label=\"Heroes: Lancer\"",
            "LockIntroductionThree_txt label=\"Heroes: Sage\"");
    }
}
