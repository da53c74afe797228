using Xunit;
using static GameRun;

// The cross-city war's actions, played as ./run.sh does on the shipped player: one class a group, so
// that they run side by side.
static class CityWarAction
{
    public const string Map = "click " + Social.Main + "Obj_right_top1_go/Button_haremBeauty_go\"\nwait 2\n";
    public const string City = "\"UI Root/CrossCityWarFace(Clone)/MainCity_pn/Scale_go/City_go/goList0";
    public const string Info = "\"UI Root/CrossCityWarInfoFace(Clone)/";
    public const string Boss = "\"UI Root/OpenHaremSnatchBeauty(Clone)/Obj_Ranking_go/";
    public const string Ok = "click \"UI Root/DialogFace(Clone)/Btn_go/OKBtn_sp\"\nwait 2\n";
}

public class CityWarActionTests
{
    [Fact]
    public void AnEmptyCityIsTakenAndTheBossShowsItsRanksSellsAnAttackAndIsFought()
    {
        // Pine Ford is empty: its take (15877) puts the team in it, so no hero is left for a rob of
        // Rose's city. The boss (16825) ranks the player second (Beauty4_reward 2-3), one attack is
        // bought (16831, all_config 1623's one price), and its fight (beauty10_checktype's
        // checkpoint) ends on the boss's win screen.
        Played run = Play(CityWarAction.Map + "show \"UI Root/CrossCityWarFace(Clone)/MainCity_pn/Scale_go/Mountain_go\"\n"
            + "click " + CityWarAction.City + "/City_sp\"\nwait 2\nshow " + CityWarAction.Info + "EarningsGO\"\nclick " + CityWarAction.Info + "Close_sp\"\nwait 1\n"
            + "click " + CityWarAction.City + "[2]/City_sp\"\nwait 2\nclick " + CityWarAction.Info + "Capture_sp\"\nwait 5\n"
            + "click \"UI Root/CrossCityWarFightingFace(Clone)/FightingBtn_sp\"\nwait 3\nclick " + CityWarAction.Info + "Close_sp\"\nwait 1\n"
            + "show \"UI Root/CrossCityWarFace(Clone)/UpGo_pn/MycityInfo_go\"\n"
            + "click " + CityWarAction.City + "/City_sp\"\nwait 2\nclick " + CityWarAction.Info + "Capture_sp\"\nshow \"UI Root/FloatText\"\n"
            + "click " + CityWarAction.Info + "Close_sp\"\nwait 1\n"
            + "click \"UI Root/CrossCityWarFace(Clone)/MainCity_pn/Scale_go/HeroModel_go/goList4(Clone)/BoxOnClick_go\"\nwait 2\n"
            + "show " + CityWarAction.Boss + "\"\nclick " + CityWarAction.Boss + "HurtReward/Sprite_buyFrequency_sp\"\nwait 1\n" + CityWarAction.Ok
            + "show " + CityWarAction.Boss + "HurtReward/EnterNum_txt\"\nclick " + CityWarAction.Boss + "HurtReward/Sprite_buyFrequency_sp\"\n"
            + "show \"UI Root/FloatText\"\nwait 2\nclick " + CityWarAction.Boss + "Enter_sp\"\nwait 20\nshow \"UI Root/OpenHaremBossWinUI(Clone)\"\n");
        AssertShown(run, "BG_sp sprite=\"shan1\"", "Label_FlowersNum_txt label=\"Flowers an hour: 5\"",
            "Label_BeautyProbability_txt label=\"30% chance of Lan\"", "MyCity02_txt label=\"Pine Ford",
            "FloatText label=\"Place at least three heroes first\"", "FirstName_txt label=\"Rose\"", "LabelNum label=\"100\"",
            "EnterNum_txt label=\"Attacks left: 4/5\"", "FloatText label=\"No more attacks to buy\"", "Label_hurt_txt");
    }
}

public class CityWarActionOwnCityTests
{
    [Fact]
    public void TheOwnCityIsExtendedFoggedReorderedAndGivenUpTheMapsChestClaimedAndA5v5PlayersTeamShown()
    {
        const string lineUp = "\"UI Root/CrossCityWarEmbattleFace(Clone)/HeroGroup_grd/HeroGroupAll02_go/HeroGroupGo/NeedDepth/HeroGroupDraw02_go\"\n";
        // Stone Hill is the player's (15873, 15875.cityID=2): its time (15885), its fog (15891, then
        // refused), its teams swapped (15883) and its give-up (15887); the map's chest (15895) gives
        // gold (15897); Frost's info on the 5v5 ranking (16617, a mixID of four parts) shows her team.
        Played run = Play(CityWarAction.Map + "show \"UI Root/CrossCityWarFace(Clone)/UpGo_pn/BuffList_go\"\n"
            + "click \"UI Root/CrossCityWarFace(Clone)/MainCity_pn/Scale_go/BigMapBuff_go/goList3/UIEffect\"\nwait 2\n"
            + "show \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\nclick \"UI Root/RewardsBaoXiangFace(Clone)/Ensure_go\"\nwait 1\n"
            + "click " + CityWarAction.City + "[1]/City_sp\"\nwait 2\nshow " + CityWarAction.Info + "OwnerGo/OwnerFightNum_txt\"\n"
            + "click " + CityWarAction.Info + "Adjustment_sp\"\nwait 2\nshow " + CityWarAction.Info + "Adjustment_sp/Adjustment_txt\"\n"
            + "click " + CityWarAction.Info + "BuyFog_sp\"\nwait 1\n" + CityWarAction.Ok + "click " + CityWarAction.Info + "BuyFog_sp\"\nshow \"UI Root/FloatText\"\n"
            + "click " + CityWarAction.Info + "OwnerGo/FightAdjustment_go\"\nwait 2\npress " + lineUp + "wait 1\nrelease " + lineUp
            + "show \"UI Root/CrossCityWarEmbattleFace(Clone)/HeroGroup_grd/HeroGroupAll01_go/HeroGroupGo/NeedDepth/HeroGroup01Power_txt\"\n"
            + "click \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 2\n"
            + "click " + CityWarAction.City + "[1]/City_sp\"\nwait 2\nclick " + CityWarAction.Info + "GiveUp_txt\"\nwait 1\n" + CityWarAction.Ok
            + "show \"UI Root/CrossCityWarFace(Clone)/UpGo_pn/MycityInfo_go\"\nclick \"UI Root/CrossCityWarFace(Clone)/UpGo_pn/RightDown_go/Back_sp\"\nwait 1\n"
            + Pvp.Open + "[2]/CrossArena5V5\"\nwait 1\nclick \"UI Root/CrossArena5V5EntryFace(Clone)/Rank_go\"\nwait 1\n"
            + "click \"UI Root/CrossArena5V5RankFace(Clone)/CrossRank_pn/CrossRank_warp/CrossArena5V5RankItem[2]/CheckInfo_sp\"\nwait 2\n"
            + "show \"UI Root/TeamFace(Clone)/Panel_Info_pn/Obj_att_offset_go/BasicInfo_go\"\n");
        AssertShown(run, "BuffNum label=\"3\"", "Label_num label=\"50\"", "OwnerFightNum_txt label=\"6200\"",
            "Adjustment_txt label=\"Extend by 2 hours for 40 gold\"", "FloatText label=\"The city has fog already\"",
            "HeroGroup01Power_txt label=\"2100\"", "MyCity01_txt label=\"None\"", "zhanli_txt label=\"700\"");
        Assert.Contains("request 15883 {\"cityID\":2", run.Server);
    }
}
