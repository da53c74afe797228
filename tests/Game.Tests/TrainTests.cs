using UnityEngine;
using Xunit;
using static GameRun;

// The entries of the main screen's training menu: achievement, office, war drum and loyalty soul,
// each opened on the shipped player's data, with its main action sent and its reply shown.
[Collection("Game")]
public class TrainTests
{
    // Waits for the pooled rows under list, if given, before a path reaches into them (Find grows a
    // missing child on a placeholder).
    static void OpenFromTrainMenu(string button, PanelID screen, string list = null)
    {
        Click("MainFace(Clone)/Obj_left_down_go/Button_train_go");
        Click("MainFace(Clone)/Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd/" + button);
        Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(screen) && (list == null || Find(list).transform.childCount > 0)));
    }

    [Fact]
    public void AchievementsListTheProgressAndAClaimShowsTheNewLevel()
    {
        WithMainScreen(() =>
        {
            OpenFromTrainMenu("Button_achievement_go", PanelID.AchievementFace, "AchievementFace(Clone)/Obj_Left_grd");
            Assert.True(FramesUntil(() => Label("AchievementFace(Clone)/Obj_Left_grd/AchievementItem/ProgressBar_txt") == "12/20"));
            Assert.Equal("Stage stars", Label("AchievementFace(Clone)/Obj_Left_grd/AchievementItem/Info_txt"));
            Assert.Equal(8, ALDAREX.GameDataMgr.achievementData.taskList.Count);
            // The level block shows on the first open, before any claim.
            Assert.Equal("230/250", Label("AchievementFace(Clone)/Obj_Down/ProgressBarBG/ProgressBar_txt"));
            // The preview shows the rewards of the next level (5), not of the one after it.
            string reward = "AchievementFace(Clone)/Obj_Down/UpLvReward/UpLvIcon01_go";
            Assert.True(FramesUntil(() => Find(reward).transform.childCount > 0));
            Assert.Equal("5000", Label(reward + "/UI_Icon_goods(Clone)/LabelNum"));

            // The reward raises the points to the next level; the level-up then shows it.
            Click("AchievementFace(Clone)/OneKeyReward_sp");
            Assert.True(FramesUntil(() => ALDAREX.GameDataMgr.achievementData.isUpLv()));
            Click("AchievementFace(Clone)/Obj_Down/UpLv_sp");
            Assert.True(FramesUntil(() => Label("AchievementFace(Clone)/Obj_Down/Label/CurLv_txt") == "Lv5"));
        });
    }

    [Fact]
    public void TheOfficeOpensOnTheFirstOfficeAndItsLevelUpIsSent()
    {
        WithMainScreen(() =>
        {
            string title = "OfficeSystemFace(Clone)/RightPanel_pn/Obj_offset_go/BasicInfo_go/OfficeNameTitle_txt";
            string levelUp = "OfficeSystemFace(Clone)/RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LevelUpStatePanel_go/";
            OpenFromTrainMenu("Button_OfficeSystem_go", PanelID.OfficeSystemFace);
            Assert.True(FramesUntil(() => Label(title) == "Wei Guard Lv5"));
            // Its one cost of the four places (GZ_level_addition): copper.
            Assert.Equal("[FFFFFFFF]50K/1K[-]", Label(levelUp + "LevelUpConsumList/LevelUpConsumEquipGroup_go/LevelUpConsumEquipGroup_go0/icon/UI_Icon_goods(Clone)/LabelNum"));
            Assert.Null(Find(levelUp + "LevelUpConsumList/LevelUpConsumEquipGroup_go/LevelUpConsumEquipGroup_go1"));
            Click(levelUp + "LevelUpBtn_go");
            Assert.True(FramesUntil(() => Label(title) == "Wei Guard Lv6"));
            // The copper spent comes ahead of the answer, so the cost shows what is left at once.
            Assert.Equal("[FFFFFFFF]49K/1K[-]", Label(levelUp + "LevelUpConsumList/LevelUpConsumEquipGroup_go/LevelUpConsumEquipGroup_go0/icon/UI_Icon_goods(Clone)/LabelNum"));
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.OfficeLevelUpFace)));
            // The window's first column raises attack and HP: two arrows of its seven.
            string arrows = "OfficeLevelUpFace(Clone)/Content/LevelUpInfo_go/OfficeAttitudeInfo/jiantouOne_go/jiantouOne_go";
            Assert.True(FramesUntil(() => Find(arrows + "1") != null));
            Assert.Null(Find(arrows + "2"));
        });
    }

    [Fact]
    public void TheWarDrumShowsItsStarsAndRaisesOne()
    {
        WithMainScreen(() =>
        {
            string title = "DrumSystemFace(Clone)/RightPanel/titleName_txt";
            OpenFromTrainMenu("Button_DrumSystem_go", PanelID.DrumSystemFace);
            Assert.True(FramesUntil(() => Label(title) == "War drum: 3 stars"));
            Click("DrumSystemFace(Clone)/RightPanel/LevelStarBtn_go");
            Assert.True(FramesUntil(() => Label(title) == "War drum: 4 stars"));
            Assert.Equal("B_dian2", Find("DrumSystemFace(Clone)/LeftPanel/StarLevelList/ForwardTenStar_go/ForwardStarLevelList_go/ForwardStarLevelList_go3").GetComponent<UISprite>().spriteName);
        });
    }

    [Fact]
    public void TheLoyaltySoulsAreListedAndOneIsStrengthened()
    {
        WithMainScreen(() =>
        {
            string list = "LoyaltySoulBackPackFace(Clone)/Obj_loyaltySoul_go/Panel_loyaltySoul_pn/Grid_loyaltySoul_go";
            string item = list + "/LoyaltySoulEquipItem/Mian_tr/";
            OpenFromTrainMenu("Button_LoyaltySoul_go", PanelID.LoyaltySoulBackPackFace, list);
            Click("LoyaltySoulBackPackFace(Clone)/Toggle/Toggle_loyaltySoul_tog");
            Assert.Equal("[FC1FFF]Attack soul[-]", Label(item + "Label_Name"));
            Assert.Equal(2, ALDAREX.GameDataMgr.loyaltySoulData.loyaltySoulUnitList.Count);

            Click(item + "Button_go_btn");
            Assert.True(FramesUntil(() => Find("LoyaltySoulInfoFace(Clone)/Grid_tag_grd/Button_togStrength_go") != null));
            Click("LoyaltySoulInfoFace(Clone)/Grid_tag_grd/Button_togStrength_go");
            string level = "LoyaltySoulInfoFace(Clone)/Obj_Right_go/SrengthPanel_go/strength/Obj_strengthLv/Label_curStrengthLv_txt";
            Assert.Equal("Lv3", Label(level));
            // Its copper cost, and an arrow for each of its two stats of the four places.
            string strength = "LoyaltySoulInfoFace(Clone)/Obj_Right_go/SrengthPanel_go/strength/";
            Assert.Equal("[FFFFFFFF]50K/400[-]", Label(strength + "Obj_operation/Obj_StrengthConsum_go/Obj_StrengthConsum_go0/propNum"));
            Assert.NotNull(Find(strength + "Obj_att/strengthArrow_grd/strengthArrow_grd1"));
            Assert.Null(Find(strength + "Obj_att/strengthArrow_grd/strengthArrow_grd2"));
            Click("LoyaltySoulInfoFace(Clone)/Obj_Right_go/SrengthPanel_go/strength/Obj_operation/Button_strength_go");
            Assert.True(FramesUntil(() => Label(level) == "Lv4"));
            Assert.Equal("[FFFFFFFF]49.6K/500[-]", Label(strength + "Obj_operation/Obj_StrengthConsum_go/Obj_StrengthConsum_go0/propNum"));
        });
    }
}
