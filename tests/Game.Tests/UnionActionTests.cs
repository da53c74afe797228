using Xunit;
using static GameRun;

// The union's, the tower's and the office's actions, the worship chests and the contest robots, each
// played as ./run.sh does (GameRun.Play) on the shipped player or on a copy of a reply. One class a
// group, so that they run side by side.
public class UnionActionTests
{
    [Fact]
    public void AfterLeavingAnApplicationWaitsAQuickJoinEntersAndTheHallsActionsShowTheirResults()
    {
        const string list = "\"UI Root/ShiLiFace(Clone)/jiaRuShiLi_pn/";
        const string dice = "\"UI Root/YaoshaiziFace(Clone)/";
        const string mine = "\"UI Root/YongYouShiLiFace(Clone)/jieMian_go/";
        // A copy of 10001.json without a union (the state after a leave): Jade Hall asks for approval
        // (12185.unionID=2002.json) and the quick join (12197.json) enters Red Banner. Its hall gives the
        // day's gift (12257), the dice roll two sixes (12219), a reroll one more (12221) and the claim
        // pays iwantguanyu 3 (12223); the news (12251, union_event) and a building raised (12265).
        AssertShown(Play(Union.Open + "click " + list + "Obj_equip_go/Panel_equip_pn/Grid_equip_go/ShiLiItem[1]/bt/jiaRu_sp\"\nwait 1\n"
            + "show " + list + "Obj_equip_go\"\nclick " + list + "But_kuaiSuJiaRu_sp\"\nwait 2\nshow " + Union.Hall + "shang_go\"\n"
            + "click " + Union.Hall + "you_go/Btn_meiRiLingQu_sp\"\nwait 2\nshow \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\n"
            + "click \"UI Root/RewardsBaoXiangFace(Clone)/Ensure_go\"\nclick " + Union.Hall + "Btn_shiLiHuoDong_sp\"\nwait 1\n"
            + "click \"UI Root/ShiLiHuoDongFace(Clone)/woYaoGuanYu_go\"\nwait 2\nclick " + dice + "Button_yaoshaizi_btn\"\nwait 4\n"
            + "show " + dice + "Obj_left\"\nclick " + dice + "Obj_down_go/Button_zhuanyun_btn\"\nwait 3\nshow " + dice + "Obj_center_go\"\n"
            + "click " + dice + "Obj_down_go/Button_ok_btn\"\nwait 2\nshow \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\n"
            + "click \"UI Root/RewardsBaoXiangFace(Clone)/Ensure_go\"\nclick \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\n"
            + "click " + Union.Hall + "Btn_shiLi_sp\"\nwait 2\nclick " + mine + "yeQie_grd/Bt_dongTai_sp\"\nwait 1\nshow " + mine + "dongTai_go\"\n"
            + "click " + mine + "yeQie_grd/Bt_jianShe_sp\"\nclick " + mine + "Build_go/Obj_Build_go/build_pn/Grid_build_go/ScienceItem/btn_go\"\nwait 1\n"
            + "show " + mine + "Build_go\"\n",
            Heroes.Replace("10001", "\"unionID\":2003,\"unionName\":\"Red Banner\"", "\"unionID\":0,\"unionName\":\"\"")),
            "shengQing_sp", "name_txt label=\"Red Banner\"", "Label_num label=\"2000\"", "Label_times_txt label=\"1/2\"",
            "Sprite_shaizi sprite=\"6\"", "Label_num label=\"5000\"", "Birch joined the union on", "level_txt label=\"Lv2\"",
            "totalBuildNum_txt label=\"100\"");
    }
}

public class UnionActionWorshipChestTests
{
    [Fact]
    public void AReachedChestIsClaimedAndAnUnreachedOneRefuses()
    {
        const string box = "click \"UI Root/ShiLiJiBaiFace(Clone)/baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem";
        // 12245.json: 30 activity, so the first chest (20) is reached and the second (40) is not; the
        // claim (12249.json) pushes the chest taken.
        Played run = Play(Union.Open + "click " + Union.Hall + "Btn_shiLiJiBai_sp\"\nwait 2\n" + box + "1_go\"\nwait 1\n"
            + "click \"UI Root/BoxRewardsFace(Clone)/Button_ok_go\"\nwait 2\nshow \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\n"
            + "click \"UI Root/RewardsBaoXiangFace(Clone)/Ensure_go\"\nshow \"UI Root/ShiLiJiBaiFace(Clone)/baoXiang/BaoXiangPanel/Obj_reward_box/BaoXiangItem1_go\"\n"
            + box + "2_go\"\nwait 1\nclick \"UI Root/BoxRewardsFace(Clone)/Button_ok_go\"\nwait 2\nshow \"UI Root/BoxRewardsFace(Clone)/Label_Activeness_txt\"\n");
        AssertShown(run, "Label_name label=\"[FFFFFF]Contribution[-]\"", "Btn_baoXiang_sp sprite=\"baoxiangdakai\"", "Label_Activeness_txt label=\"Activity: 30/40\"");
        Assert.Contains("request 12249 {\"boxID\":3001}", run.Server);
        Assert.DoesNotContain("request 12249 {\"boxID\":3002}", run.Server);
    }
}

public class UnionActionTowerTests
{
    [Fact]
    public void AFloorIsSweptAResetIsFreeAndTheSweepsBuffIsBoughtWithItsStars()
    {
        const string buff = "\"UI Root/KruunnuBuffInfo(Clone)/BuffData/";
        // 12001.json: floor 2's middle level three-starred, so it sweeps (12021.json); VIP 3 resets once
        // for free (vip's tower_free); the sweep of all (12029.json) leaves a buff pick, listed by
        // 12009.json (towerbuff): Stone wall costs more than the two stars, Iron body is bought (12025.json).
        AssertShown(Play(Challenge.Open + "[4]/Kruunu\"\nwait 2\nclick \"UI Root/KruunuFace(Clone)/Level2_go\"\nwait 1\n"
            + "click \"UI Root/KruunnuInfo(Clone)/Data/Ordinary_sp/OrdinarySDBtn_sp\"\nwait 2\nshow \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\n"
            + "click \"UI Root/RewardsBaoXiangFace(Clone)/Ensure_go\"\nwait 1\nclick \"UI Root/KruunuFace(Clone)/xia_go/ResetingBtn_sp\"\nwait 1\n"
            + "click \"UI Root/DialogFace(Clone)/Btn_go/OKBtn_sp\"\nwait 1\nshow \"UI Root/FloatText\"\nwait 2\n"
            + "click \"UI Root/KruunuFace(Clone)/xia_go/AllBtn_sp\"\nwait 3\nclick \"UI Root/KruunnuRewards(Clone)/Ensure_go\"\nwait 2\n"
            + "show " + buff + "Grid_go\"\nclick " + buff + "Grid_go/3\"\nshow \"UI Root/FloatText\"\nclick " + buff + "Grid_go/2\"\n"
            + "click " + buff + "TitleBG/FinishBtn_sp\"\nwait 2\nshow \"UI Root/KruunuFace(Clone)/xia_go\"\n"),
            "Label_name label=\"[FFFFFF]Exploit[-]\"", "FloatText label=\"The tower was reset\"", "name1_txt label=\"Stone wall\"",
            "FloatText label=\"Not enough stars\"", "AttrInfo_txt label=\"[74635DFF]HP[-] [5AFF00]+5%  [-]\"", "ResetBtntxt_txt label=\"Free resets: 1\"");
    }
}

public class UnionActionOfficeTests
{
    [Fact]
    public void AnUnlockBegunOpensItsTaskForGoldRefusesToFinishAndIsCancelled()
    {
        const string office = "\"UI Root/OfficeSystemFace(Clone)/RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/";
        // Shu Guard begins its unlock (16545.positionID=11.json: GZ_unlock_task 1101 waits an hour);
        // the task opens for gold (16547.isMoney=1.json), the unlock refuses with a task left and is cancelled (16557).
        AssertShown(Play(Heroes.Train + "Button_OfficeSystem_go\"\nwait 3\nclick \"UI Root/OfficeSystemFace(Clone)/LeftPanel_go/ShuHanCountry_tog\"\nwait 1\n"
            + "click " + office + "LockStatePanel_go/beginLock_go\"\nwait 1\nclick \"UI Root/DialogFace(Clone)/Btn_go/OKBtn_sp\"\nwait 2\n"
            + "click " + office + "TaskStatePanel_go/TaskList_pn/Grid_Task_go/OfficeTaskItem/Countdown_go/openTaskBtn_go\"\nwait 2\n"
            + "click \"UI Root/DialogFace(Clone)/Btn_go/OKBtn_sp\"\nwait 2\nshow " + office + "TaskStatePanel_go/TaskList_pn\"\n"
            + "click " + office + "TaskStatePanel_go/TaskbeginLock_go\"\nshow \"UI Root/FloatText\"\n"
            + "click " + office + "TaskStatePanel_go/TaskCancelLock_go\"\nwait 1\nclick \"UI Root/DialogFace(Clone)/Btn_go/OKBtn_sp\"\nwait 2\n"
            + "show " + office + "LockStatePanel_go\"\nshow \"UI Root/TileFace(Clone)/Obj_right_go/PlayerGold_go\"\n"),
            "TaskName_txt label=\"Muster recruits\"", "TaskNeedNum_txt label=\"5/2\"", "CountDown_txt label=\"Locked\"",
            "FloatText label=\"The tasks are not finished\"", "beginLock_go", "GoldLabel_txt label=\"410\"");
    }
}

public class UnionActionRobotTests
{
    [Fact]
    public void TheGovernorsOfficeListsItsRobots()
    {
        // A copy of 10001.json on a Tuesday (the office fights' days); 13103.officeType=5.json: two
        // robots (ContestRobot 1 and 2) hold Wei's governor office.
        AssertShown(Play(Pvp.Open + "[3]/fightfor\"\nwait 2\n"
            + "click \"UI Root/PvpFightForFace(Clone)/Obj_model_info_go/FFOfficeItem(Clone)[4]/Obj_tile/Button_dekaron\"\nwait 1\n"
            + "show \"UI Root/PvpFFOfficeInfoFace(Clone)\"\n",
            Heroes.Replace("10001", "\"roleLoginTime\":1794694400", "\"roleLoginTime\":1794304800")),
            "Label_name label=\"Iron Guard\"", "Label_name label=\"Stone Guard\"", "Label_fighting label=\"4800\"");
    }
}
