/*
 * Drives whole game sessions through GameRun.Play scripts and checks the text those sessions
 * print. Each test builds one script from click, wait, show, press and release lines, with the
 * constants below supplying the repeated paths and steps. An optional callback edits the reply
 * files before the game starts. Play returns a Played whose Output holds what the show lines
 * printed, whose Server records the requests and whose Log is the game's log, and the tests match
 * fragments of these. Each test starts its own run with its own reply edits, so the tests share no
 * state.
 */
using System.IO;
using Xunit;
using static GameRun;

// The timed activities' actions of the main screen's second button row, played as ./run.sh does
// (GameRun.Play): each action's reply shows its result on its screen.
public class TimedActionTests
{
    /// <summary>
    /// Opens a click command on a button of the main screen's second row and leaves the path and
    /// its quote open: appending "Button_StarQuest_go\"\n" yields the whole line click "UI
    /// Root/MainFace(Clone)/Obj_right_top2_go/Button_StarQuest_go".
    /// </summary>
    const string Row = "click \"UI Root/MainFace(Clone)/Obj_right_top2_go/";
    /// <summary>
    /// Leaves the open screen through the top bar's back button and gives it a second. The cheap
    /// pack uses it twice, once for its own screen and once for the holiday pack it was opened
    /// from.
    /// </summary>
    const string Back = "click \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\n";
    /// <summary>
    /// Confirms the rewards screen that a claim or buy opened, before the script touches the screen
    /// beneath it.
    /// </summary>
    const string Ensure = "click \"UI Root/RewardsBaoXiangFace(Clone)/Ensure_go\"\n";
    /// <summary>
    /// Prints the rewards screen's grid, where each item appears as lines such as Label_name and
    /// Label_num that the asserts match.
    /// </summary>
    const string Rewards = "show \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\n";
    /// <summary>
    /// Prints the one item of the ten-draw screen's grid that the script addresses as [9], after a
    /// ten dig or a ten draw.
    /// </summary>
    const string Draws = "show \"UI Root/RewardsDrawFace(Clone)/Rewards_pn/Reward_grd/RewardItem(Clone)[9]\"\n";

    /// <summary>
    /// The script is one session, so each activity must start from the main screen: every block
    /// ends with Back or a close click before the next Row line. The two touches on
    /// Sprite_OpenTen_sp follow each other with no wait, so the second falls inside the refusal,
    /// and the FloatText is printed before the next wait.
    /// </summary>
    [Fact]
    public void EachActionOfTheShippedPlayersTimedActivitiesShowsItsReply()
    {
        // The god-will treasure's first box is reached (16155), the cheap pack's ten (16481) refuses
        // a second touch within a second, the star quest's ten draws clear the first star and go on
        // to the second (17095), where fewer than ten prizes are left; today's sign-in reaches the
        // 25 days of the cumulative gift (12603); the lucky draw refreshes (14305), buys a stone
        // (14313) and draws again (14303); the ten digs and draws (15955, 17055) follow a buy of ten.
        Played run = Play(Row + "Button_GodWillTreasures_go\"\nwait 2\n"
            + "click \"UI Root/OpenGodWillTreasure(Clone)/Obj_Look_go/Obj_IntegralBar_go/StateProgress01_go\"\nwait 1\n"
            + "click \"UI Root/CommonBoxRewardsFace(Clone)/Button_ok_btn\"\nwait 2\n" + Rewards
            + "show \"UI Root/OpenGodWillTreasure(Clone)/Obj_Look_go/Obj_IntegralBar_go/StateProgress01_go\"\n" + Ensure + Back
            + Row + "Button_NewHolidayPack_go\"\nwait 2\nclick \"UI Root/OpenNewHolidayPackFace(Clone)/Sprite_CheapPack_sp\"\nwait 1\n"
            + "click \"UI Root/OpenCheapPackFace(Clone)/Sprite_OpenTen_sp\"\nclick \"UI Root/OpenCheapPackFace(Clone)/Sprite_OpenTen_sp\"\n"
            + "show \"UI Root/FloatText\"\nwait 2\n" + Rewards + Ensure + Back + Back
            + Row + "Button_StarQuest_go\"\nwait 2\nclick \"UI Root/OpenStarQuestFace(Clone)/PrizePool/Lottery/Sprite_Ten_sp\"\nwait 2\n"
            + "click \"UI Root/RewardsDrawFace(Clone)/Ensure_go\"\nclick \"UI Root/OpenCheckInGiDiaLogFace(Clone)/OKBtn_sp\"\nwait 2\n"
            + "show \"UI Root/OpenStarQuestFace(Clone)/Board_go/Panel_Board_pn/Label_BoardStarName_txt\"\n"
            + "click \"UI Root/OpenStarQuestFace(Clone)/PrizePool/Lottery/Sprite_Ten_sp\"\nshow \"UI Root/FloatText\"\n" + Back
            + "click \"UI Root/MainFace(Clone)/Obj_right_top1_go/Button_sign_go\"\nwait 2\n"
            + "click \"UI Root/QianDaoFace(Clone)/Obj_equip_go/Panel_equip_pn/Grid_equip_go/QianDaoItem[13]\"\nwait 2\n" + Ensure
            + "click \"UI Root/QianDaoFace(Clone)/leiJiLeiBao/Btn_lingQu_sp\"\nwait 2\n" + Rewards
            + "show \"UI Root/QianDaoFace(Clone)/leiJiLeiBao/leiJiQianDao_txt\"\n" + Ensure + "click \"UI Root/QianDaoFace(Clone)/Btn_guanBi_sp\"\nwait 1\n"
            + Row + "Button_luckyDraw_go\"\nwait 2\nclick \"UI Root/LuckyDrawFace(Clone)/Obj_RightInfo/RefreshNum_btn\"\nwait 2\n"
            + "show \"UI Root/LuckyDrawFace(Clone)/Obj_LuckyCard_go/LuckyCardItem/BG_sp/Icon_go\"\n"
            + "click \"UI Root/LuckyDrawFace(Clone)/Obj_LeftInfo/AddProp_btn\"\nwait 1\nclick \"UI Root/ShopBuyFace(Clone)/BG/Button_Buy_go\"\nwait 1\n"
            + "show \"UI Root/LuckyDrawFace(Clone)/Obj_LeftInfo/CurHaveLabel_txt\"\nclick \"UI Root/LuckyDrawFace(Clone)/Obj_RightInfo/StartSeek_btn\"\nwait 2\n"
            + "click \"UI Root/LuckyDrawFace(Clone)/Obj_LuckyCard_go/LuckyCardItem/BG_sp\"\nwait 3\n"
            + "click \"UI Root/LuckyDrawFace(Clone)/Obj_RightInfo/StartSeek_btn\"\nwait 3\n"
            + "show \"UI Root/LuckyDrawFace(Clone)/Obj_RightInfo/RemainingNumber_txt\"\n" + Back
            + Row + "Button_SecretTreasure_go\"\nwait 2\nclick \"UI Root/SecretTreasureFace(Clone)/TenClickGo/TenClick_sp\"\nwait 1\n"
            + "click \"UI Root/SecretTreasureFace(Clone)/TenClickGo/TenClick_sp\"\nwait 1\npress \"UI Root/ShopBuyFace(Clone)/most_go/Button_Addten_go\"\n"
            + "release \"UI Root/ShopBuyFace(Clone)/most_go/Button_Addten_go\"\nclick \"UI Root/ShopBuyFace(Clone)/BG/Button_Buy_go\"\nwait 1\n"
            + "click \"UI Root/SecretTreasureFace(Clone)/TenClickGo/TenClick_sp\"\nwait 2\n" + Draws
            + "click \"UI Root/RewardsDrawFace(Clone)/Ensure_go\"\n" + Back
            + Row + "Button_WushengTreasure_go\"\nwait 2\nclick \"UI Root/WuShengTreasureFace(Clone)/ToggleGo/SuperToggle_tog\"\nwait 1\n"
            + "click \"UI Root/WuShengTreasureFace(Clone)/Right_go/CurPropNumGo/PropAdd_sp\"\nwait 1\n"
            + "click \"UI Root/WuShengTreasureFace(Clone)/Right_go/CurPropNumGo/PropAdd_sp\"\nwait 1\n"
            + "click \"UI Root/ShopBuyFace(Clone)/most_go/Button_Addone_go\"\nclick \"UI Root/ShopBuyFace(Clone)/BG/Button_Buy_go\"\nwait 1\n"
            + "click \"UI Root/WuShengTreasureFace(Clone)/ToggleGo/NormalToggle_tog\"\nwait 1\n"
            + "click \"UI Root/WuShengTreasureFace(Clone)/TenClickGo/TenClick_sp\"\nwait 8\n" + Draws);
        // Each string must appear somewhere in the output of the show lines above, as an object's
        // name followed by its label or sprite. The list runs in the script's order, from the
        // god-will treasure's prize to the ten digs' and draws' counts.
        AssertShown(run, "Label_name label=\"[FFFFFF]Exp pill[-]\"", "StateProgress01_go sprite=\"zjbx02\"",
            "FloatText label=\"Too fast, try again\"", "Label_name label=\"[FFFFFF]Silver star stone[-]\"",
            "Label_BoardStarName_txt label=\"【2】Second star\"", "FloatText label=\"Fewer than ten prizes are left in this star\"",
            "Label_num label=\"20000\"", "leiJiQianDao_txt label=\"25/30\"",
            "LabelNum label=\"3000\"", "CurHaveLabel_txt label=\"1\"", "RemainingNumber_txt label=\"4\"",
            "Label_num label=\"200\"", "Label_num label=\"50\"");
    }

    /// <summary>
    /// The callback edits the reply folder before the game starts, rewriting the login reply's gold
    /// from 420 to 95. Replace changes only that exact text, so the edit depends on the login reply
    /// holding "gold":420.
    /// </summary>
    [Fact]
    public void TheTenCheapPacksAreBoughtWithTheGoldOfTheirShownPrice()
    {
        // 95 gold: the ten packs' price (all_config 1321) is 90, ten single prices (1320) would be 100.
        Played run = Play(Row + "Button_NewHolidayPack_go\"\nwait 2\nclick \"UI Root/OpenNewHolidayPackFace(Clone)/Sprite_CheapPack_sp\"\nwait 1\n"
            + "click \"UI Root/OpenCheapPackFace(Clone)/Sprite_OpenTen_sp\"\nwait 2\n" + Rewards,
            replies => File.WriteAllText(Path.Combine(replies, "10001.json"), File.ReadAllText(Path.Combine(replies, "10001.json")).Replace("\"gold\":420", "\"gold\":95")));
        // The newline and the four spaces tie the two lines together: the count 10 must be printed
        // directly above the name, within the same reward item.
        AssertShown(run, "Label_num label=\"10\"\n    Label_name label=\"[FFFFFF]Silver star stone[-]\"");
    }

    [Fact]
    public void TheCarnivalsSaleAndGoalAndTheCheckInsMakeUpAndClaimShowTheirReplies()
    {
        // The carnival's second day sells a recruit token (CarnivalGoods, 12707), and with its end
        // reached (a copy of 12703.json) its goal is claimed (12705); on the third day of the check-in
        // gifts (a copy of 16521.json) the missed second day is made up (16525) and the two days'
        // reward claimed (16527).
        Played run = Play(Row + "Button_jiaNianHua_go\"\nwait 2\nclick \"UI Root/DynamicActivitiesFace(Clone)/xiaoYeQian_go/btn_4_sp\"\nwait 1\n"
            + "show \"UI Root/DynamicActivitiesFace(Clone)/Obj_Shop_go/Icon/ShopName_txt\"\n"
            + "click \"UI Root/DynamicActivitiesFace(Clone)/Obj_Shop_go/Buy_btn\"\nwait 2\n"
            + "show \"UI Root/DynamicActivitiesFace(Clone)/Obj_Shop_go/DisBuy_sp\"\nshow \"UI Root/TileFace(Clone)/Obj_right_go/PlayerGold_go/GoldLabel_txt\"\n"
            + Ensure + "click \"UI Root/DynamicActivitiesFace(Clone)/Btn_qmbjl_sp\"\nwait 2\n"
            + "click \"UI Root/DynamicActivitiesHelpFace(Clone)/neiRong_pn/neiRong/btn_lingQu_sp\"\nwait 2\n" + Rewards + Ensure
            + "click \"UI Root/DynamicActivitiesHelpFace(Clone)/btn_close_sp\"\nclick \"UI Root/DynamicActivitiesFace(Clone)/btn_close_sp\"\nwait 1\n"
            + Row + "Button_CheckInGiftGiving_go\"\nwait 2\nclick \"UI Root/OpenCheckInGiftGivFace(Clone)/Grid_DayCheckIn_grd/DayCheckInItem[1]\"\nwait 1\n"
            + "show \"UI Root/OpenCheckInGiDiaLogFace(Clone)/Label_yuanbao_txt\"\nclick \"UI Root/OpenCheckInGiDiaLogFace(Clone)/OKBtn_sp\"\nwait 2\n"
            + Rewards + Ensure + "click \"UI Root/OpenCheckInGiftGivFace(Clone)/Grid_GrandCheckIn_warp/GrandCheckInItem/Sprite_Receive_sp\"\nwait 2\n" + Rewards,
            replies =>
            {
                // Heroes.Replace returns an action on a reply folder, and it is called here at
                // once with the same folder. That way this edit and the check-in file below are
                // made in one callback. It changes rewardTime from 259200 to 0.
                Heroes.Replace("12703", "\"rewardTime\":259200", "\"rewardTime\":0")(replies);
                // Overwrites the check-in reply whole. curDay is 3, and in signInList day 2 alone
                // has state 3; the click on DayCheckInItem[1] makes that day up. rewardList gives
                // its two entries rewardState 1 and 0.
                File.WriteAllText(Path.Combine(replies, "16521.json"), "{\"code\":0,\"body\":{\"todayConsume\":120,\"signInDays\":2,\"curDay\":3,"
                    + "\"signInList\":[{\"day\":1,\"state\":2,\"id\":31101},{\"day\":2,\"state\":3,\"id\":31102},{\"day\":3,\"state\":2,\"id\":31103}],"
                    + "\"rewardList\":[{\"id\":31101,\"rewardState\":1},{\"id\":31102,\"rewardState\":0}]}}");
            });
        // GoldLabel_txt is printed right after the buy's wait, so 320 is the gold left once the
        // buy's reply is in.
        AssertShown(run, "ShopName_txt label=\"Recruit token\"", "DisBuy_sp", "GoldLabel_txt label=\"320\"",
            "Label_name label=\"[FFFFFF]Gold[-]\"", "Label_yuanbao_txt label=\"Make up this day for 50 gold?\"",
            "Label_name label=\"[FFFFFF]Silver star stone[-]\"", "Label_num label=\"5\"", "Label_name label=\"[FFFFFF]Star stone[-]\"");
        // Some results show only in the server's record. The trailing space keeps "request 12707 "
        // from matching a longer request number such as 127070.
        Assert.Contains("request 12707 ", run.Server);
        Assert.Contains("request 16527 ", run.Server);
    }
}
