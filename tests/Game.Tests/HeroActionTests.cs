using Xunit;
using static GameRun;

// The hero info's actions (evolve, skills and their points, the war drum) with the star artifice, and
// the runes' actions with the recruit screen's prayer, each played as ./run.sh does on the shipped player.
public class HeroActionInfoTests
{
    [Fact]
    public void BladeEvolvesLearnsAndBuysSkillPointsTheDrumsLevelAndStarRiseAndTheArtificeFloatsItsSteps()
    {
        const string face = "\"UI Root/HeroInfoFace(Clone)/";
        const string drum = "click " + face + "Obj_Right/Sprite_wardrum_go/Obj_Drum_operation/Button_DrumLevel_go\"\n";
        const string right = "click " + face + "Obj_Kuangjia/Button_right_go\"\nwait 1\n";
        const string skill = face + "Obj_Right/Sprite_skill_go/Panel_skill_pn/Grid_skill_grd/Skill_item(Clone)/Button_skill_go\"\n";
        const string points = "show " + face + "Obj_Right/Sprite_skill_go/Sprite_skillPoint_sp\"\n";
        const string ok = "click \"UI Root/DialogFace(Clone)/Btn_go/OKBtn_sp\"\nwait 1\n";
        const string artifice = "\"UI Root/HeroStarArtificeFace(Clone)/";
        // The drum's hero button opens Blade's drum tab: his next level wants 15 drum stones of the 10 held.
        Played run = Play(Heroes.Train + "Button_DrumSystem_go\"\nwait 1\nclick \"UI Root/DrumSystemFace(Clone)/LeftPanel/heroDrumBtn_go\"\nwait 2\n"
            + drum + "show \"UI Root/FloatText\"\nclick " + face + "Obj_Kuangjia/Button_changeTog_go\"\nwait 1\n"
            // Blade evolves (10315): the result shows his stats before and after; his next evolve opens at level 40.
            + "click " + face + "Obj_Kuangjia/GridTag1_go/Button_jinhua_tag_sp\"\nwait 1\nclick " + face + "Obj_Right/Sprite_jinhua_go/Button_jinhua_go\"\nwait 4\n"
            + "show \"UI Root/HeroJinhuaFace(Clone)\"\nclick \"UI Root/HeroJinhuaFace(Clone)/Obj_BG/SpriteBG_sp\"\nwait 1\n"
            + "show " + face + "Obj_Right/Sprite_jinhua_go/Sprite_tile\"\n"
            // Slash: one level (10503), a held press levels it up to the points' end (10505), and the
            // next level, with no points left, offers to buy them (10501).
            + "click " + face + "Obj_Kuangjia/GridTag1_go/Button_jineng_tag_sp\"\nwait 2\nclick " + skill + "wait 1\n" + points
            + "press " + skill + "wait 1\nrelease " + skill + "show \"UI Root/DialogFace(Clone)/content_txt\"\n" + ok + points
            + "click " + skill + "show \"UI Root/DialogFace(Clone)/content_txt\"\n" + ok + points
            + "show \"UI Root/TileFace(Clone)/Obj_right_go/PlayerGold_go\"\n"
            // Archer's drum levels up (16637); Sage, at the star's last level, raises a star (16639).
            + "click " + face + "Obj_Kuangjia/Button_changeTog_go\"\nwait 1\nclick " + face + "Obj_Kuangjia/GridTag1_go/Button_warDrum_tag_sp\"\nwait 1\n"
            + right + drum + "wait 1\nshow " + face + "Obj_Right/Sprite_wardrum_go/Sprite_tile\"\n" + right + right
            + drum + "wait 1\nshow " + face + "Obj_Right/Sprite_wardrum_go/Sprite_tile\"\nclick " + face + "Obj_Kuangjia/Button_close_go\"\nwait 1\nclick \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\n"
            // The purple stars' artifice: its first node (10455), then the last of the step (10457).
            + Heroes.Train + "Button_heroStar_go\"\nwait 3\nclick \"UI Root/HeroStarTrainFace(Clone)/Panel_togList_pn/Grid_togList_grd/Button_togItem_go[1]\"\nwait 1\n"
            + "click \"UI Root/HeroStarTrainFace(Clone)/Button_artifice_go\"\nwait 2\n"
            + "click " + artifice + "Button_add_go\"\nclick " + artifice + "Button_artifice_go\"\nwait 1\nshow \"UI Root/FloatText\"\nwait 2\n"
            + "click " + artifice + "Button_add_go\"\nclick " + artifice + "Button_artifice_go\"\nwait 0.5\nshow \"UI Root/FloatText\"\nwait 2\n"
            + "show " + artifice + "Label_lv_txt\"\n");
        AssertShown(run, "FloatText label=\"Not enough materials\"", "Label_name02_txt label=\"[FC1FFF]Blade+1[-]\"",
            // The old icon shows Blade's quality before the evolve, as its label does.
            "Label_name01_txt label=\"[FC1FFF]Blade[-]\"\n      UI_Icon_hero(Clone)\n        Sprite_icon\n        Sprite_quitly sprite=\"tubiaopinzhi_zise\"",
            "Obj_att_key_list0 label=\"Attack:\"", "Obj_att_beforValue_list0 label=\"210\"", "Obj_att_backValue_list0 label=\"230\"", "Obj_att_backValue_list1 label=\"2800\"",
            "Label_jinhua_tip_txt label=\"[FF0000]Opens at hero level 40[-]\"", "Label_skillnum_txt label=\"Skill points: 9 (next in",
            "content_txt label=\"Level the skill up to Lv30 for 2800 copper?\"", "Label_skillnum_txt label=\"Skill points: 0 (next in",
            "content_txt label=\"Buy 10 skill points for 20 gold?\"", "Label_skillnum_txt label=\"Skill points: 10 (next in", "GoldLabel_txt label=\"400\"",
            "Label_warDrum_tile_txt label=\"Archer's drum: 1 stars, level 1\"", "Label_warDrum_tile_txt label=\"Sage's drum: 2 stars, level 5\"",
            "FloatText label=\"Artifice done\"", "FloatText label=\"Artifice step complete\"", "Label_lv_txt label=\"Stage 2 Lv1\"");
    }
}

public class HeroActionRuneTests
{
    [Fact]
    public void RunesAreInlaidTakenOffAndBrokenDownForDustAndThePrayerShowsItsRunes()
    {
        const string mingge = "\"UI Root/MingGeFace(Clone)/";
        const string pray = "\"UI Root/CardFace(Clone)/Obj_Pray_go/";
        // Both runes inlaid at once (10967) and taken off at once (10969); the blue runes broken down
        // (10965) raise the dust, and then none is left to inlay.
        Played run = Play(Heroes.Train + "Button_mingge_go\"\nwait 3\nclick " + mingge + "YiJieZhuangBei_sp\"\nwait 1\n"
            + "show " + mingge + "ZhongYangMianBan/mingGe_1_go\"\nclick " + mingge + "YiJieXieZai_sp\"\nwait 3\nshow " + mingge + "ZhongYangMianBan/mingGe_1_go\"\n"
            + "click " + mingge + "YiJieFenJie_sp\"\nwait 1\nclick \"UI Root/YiJieFengJieFace(Clone)/xuanZhong_go/xuanZhongBUT_2_go\"\n"
            + "click \"UI Root/YiJieFengJieFace(Clone)/fenJie_sp\"\nwait 3\nshow " + mingge + "hunShiShuLiangZhi_txt\"\n"
            + "click " + mingge + "YiJieZhuangBei_sp\"\nshow \"UI Root/FloatText\"\nclick \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\n"
            // The prayer's preview lists its runes (gacha_look 2); one free prayer (10961) and ten (10963).
            + "click " + Heroes.Main + "Button_recruit_go\"\nwait 3\nclick \"UI Root/CardFace(Clone)/Obj_Public/Obj_PublicUp_go/Toggle/qiYuan_go/Toggle_Pray_tog\"\nwait 2\n"
            + "click " + pray + "Obj_PrayUp_go/PrayPreview_go\"\nwait 2\nshow \"UI Root/PrayPriviewFace(Clone)\"\nclick \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\n"
            + "click " + pray + "Obj_PrayUp_go/PrayOne_btn\"\nwait 7\nshow \"UI Root/CardFace(Clone)/Obj_Public/CardOneIcon_go\"\n"
            + "click " + pray + "Obj_PrayDown_go/PraySure_btn\"\nwait 1\nclick " + pray + "Obj_PrayUp_go/PrayTen_btn\"\nwait 8\n"
            + "show \"UI Root/CardFace(Clone)/Obj_Public/CardIcon_go\"\nshow \"UI Root/TileFace(Clone)/Obj_right_go/PlayerGold_go\"\n");
        AssertShown(run, "shuXing label=\"[00B4FF]Tiger runeLv1[-]\"", "shuXing label=\"[00B4FF]Turtle runeLv1[-]\"", "mingGe_1_go\n  fuWen_1_sp\n    Icon\n  fuWen_2_sp\n    Icon\n",
            "hunShiShuLiangZhi_txt label=\"180\"", "FloatText label=\"No runes to inlay\"", "RuneName label=\"[00B4FF]Tiger rune[-]\"",
            "RuneName label=\"[00B4FF]Turtle rune[-]\"", "CardIconName label=\"[00B4FF]Turtle rune[-]\"", "CardIconName label=\"[5AFF00]Rune dust[-]\"",
            "GoldLabel_txt label=\"240\"");
        Assert.Contains("request 10969 {\"heroID\":1,\"locationIDArr\":[1,2]}", run.Server);
    }
}
