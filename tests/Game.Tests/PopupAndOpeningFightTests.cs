using Xunit;
using static GameRun;

// Pop-ups, each from its opener, and a new role's opening fight, played as ./run.sh does
// (GameRun.Play) on the shipped player or on a copy of its replies. One class a screen.
public class TeamReinInfoTests
{
    [Fact]
    public void TheLineUpsBonusInfoAddsUpTheReservePlaces()
    {
        // Sage stands at reserve place 5 (a copy of 10001.json): her numbers times HeroEmbattle 5's
        // bonus with the VIP gift, 800 ten-thousandths.
        Heroes.Shows("click " + Heroes.Main + "Button_team_go\"\nwait 2\nclick \"UI Root/TeamFace(Clone)/Sprite_Bg_bottom_go/Button_teamSelect_sp\"\nwait 2\n"
            + "click \"UI Root/TeamSelectFace(Clone)/Obj_battle_hero/Button_shuoming_go\"\nwait 1\nshow \"UI Root/TeamReinInfoFace(Clone)\"\n",
            Heroes.Replace("10001", "{\"location\":4,\"heroID\":4},{\"location\":5,\"heroID\":-1}", "{\"location\":4,\"heroID\":0},{\"location\":5,\"heroID\":4}"),
            "curRein01_txt label=\"HP +232\"", "curRein03_txt label=\"Attack +19\"", "ReinAddInfo_txt label=\"Your VIP gift adds to the bonus\"");
    }
}

public class PropTipsTests
{
    [Fact]
    public void ARuneHeldDownInTheBreakdownShowsItsTips()
    {
        const string rune = "\"UI Root/RuneResolveFace(Clone)/itemList_go/itemList_pn/itemList_grd/goList0[0]\"";
        Heroes.Shows(Heroes.Train + "Button_Totem_go\"\nwait 3\nclick \"UI Root/TotemFace(Clone)/runeShop_go\"\nwait 2\nclick \"UI Root/RuneShopFace(Clone)/downGo/rune_go\"\nwait 2\n"
            + "press " + rune + "\nwait 1\nshow \"UI Root/PropTipsFace(Clone)\"\nrelease " + rune + "\n", null,
            "Label_Name_txt label=\"Claw rune\"", "Label_Info_txt label=\"[E5D4B2FF]A totem rune that raises HP.\"");
    }
}

public class ActivityExchangeChoiceTests
{
    [Fact]
    public void SilkChosenForWineIsExchangedForAFineRefineStone()
    {
        const string row = "\"UI Root/HuoDongFace(Clone)/Others_go/InfoObj/Info_pn/Info_warp/HolidayActivityTaskItem/";
        const string choice = "\"UI Root/ActivityExchangeChoiceFace(Clone)/";
        Played run = Play("click \"UI Root/MainFace(Clone)/Obj_right_top1_go/Button_action_go\"\nwait 1\nscroll \"UI Root/HuoDongFace(Clone)/ToggleObj/Toggle_pn/Toggle_warp\" 5\n"
            + "click \"UI Root/HuoDongFace(Clone)/ToggleObj/Toggle_pn/Toggle_warp/ActivityToggleItem[0]\"\nwait 1\n"
            + "click " + row + "privateInfo_go/Exchange_go/ExchangeIcon01_go/IconArrow01_go\"\nwait 1\nshow " + choice + "PropTipsGo\"\n"
            + "click " + choice + "PropExchange_pn/PropExchange_warp/goList0[1]\"\nwait 1\nshow " + choice + "PropTipsGo\"\nclick " + choice + "SureBtn_go\"\nwait 1\n"
            + "click " + row + "Function_sp\"\nwait 1\nshow \"UI Root/EquipUsingPropFace(Clone)/Obj_using_num_wind_go/Label_num_txt\"\n"
            + "click \"UI Root/EquipUsingPropFace(Clone)/Obj_using_num_wind_go/Button_using_btn\"\nwait 2\n"
            + "show \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\nshow " + row + "progress_txt\"\n");
        Assert.Contains("PropTips_txt label=\"Wine:A gift that raises a hero's loyalty.\"", run.Output);
        Assert.Contains("PropTips_txt label=\"Silk:A gift that raises a hero's loyalty.\"", run.Output);
        // Three silk held, two an exchange: one exchange at most.
        Assert.Contains("Label_num_txt label=\"[30ff00]1[-]/1\"", run.Output);
        Assert.Contains("request 17063 {\"activityID\":218,\"exchangeID\":2180001,\"exchangeItemID\":[3370002],\"times\":1}", run.Server);
        Assert.Contains("Label_name label=\"[FFFFFF]Fine refine stone[-]\"", run.Output);
        Assert.Contains("progress_txt label=\"[5AFF00]Exchanged 1/5[-]\"", run.Output);
        Assert.False(run.Log.Contains("Exception"), run.Log);
    }
}

public class OpeningFightTests
{
    [Fact]
    public void ANewRoleFightsTheOpeningFightAndIsLedBackToTheMainScreensNaming()
    {
        // A copy of 10001.json for a new role: level 1 and no guide push, so the login enters checkpoint 3.
        // Guide 3001 opens the fight's interactive lock; on the win screen 3002 points at Back and saves
        // group 3, and the main screen opens the naming (guide 1).
        Played run = Play("wait 1\nshow \"UI Root/GuideFightInteractiveFace(Clone)\"\nwait 3\nclick \"UI Root/GuideFace(Clone)/Buttonpos_go/BackBtn_sp\"\nwait 4\n"
            + "show \"UI Root/CreateRoleFace(Clone)/ok_btn\"\n", replies =>
        {
            Heroes.Replace("10001", "\"lv\":30,\"exp\":500", "\"lv\":1,\"exp\":0")(replies);
            Heroes.Replace("10001", "{\"route\":\"10054\",\"body\":{\"guideProgress\":[999999]}},", "")(replies);
        });
        Assert.Contains("GuideFightInteractiveFace(Clone)\n", run.Output);
        Assert.Contains("\nok_btn\n", run.Output);
        Assert.Contains("request 10055 {\"guideID\":3}", run.Server);
        Assert.DoesNotContain("Exception", run.Log);
    }
}
