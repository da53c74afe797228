using System.IO;
using System.Text.RegularExpressions;
using Xunit;
using static GameRun;

// The fights' faults seen by use, played as ./run.sh does on the shipped player (or a copy of its
// replies changed): one class a point, so that they run side by side.
public class FriendBossReportTests
{
    [Fact]
    public void TheBossResultShowsTheDamageThatTheFinishReportCarries()
    {
        // 12505.json: Wolf Lord has 2000 hp of 3500 left, which the team's fight takes.
        Played run = Play(Challenge.Open + "[4]/friend_boss\"\nwait 1\nclick \"UI Root/FriendBossFace(Clone)/Panel_boss_pn/Button_enter_go\"\n"
            + "wait 20\nshow \"UI Root/BossFinishFace(Clone)/Obj_hurt_sum\"\n");
        AssertShown(run, "Label_hurt_txt label=\"2000\"", "Label_preHurt_txt label=\"(57.14%)\"");
        Assert.Contains("\"bossID\":\"boss1\",\"lostHp\":2000", run.Server);
    }
}

public class ProvingGroundsHpTests
{
    [Fact]
    public void AFightStartsFromTheKeptHpAndReportsWhatIsLeft()
    {
        // Blade kept half its hp (14037.json changed from 100); the fight's report (14043) holds less than that,
        // and the others' hp as the fight left it.
        Played run = Play(Challenge.Open + "[3]/ProvingGrounps\"\nwait 3\nclick \"UI Root/ProvingGroundsFightingFace(Clone)/data/bg/Read_sp\"\nwait 2\n"
            + "click \"UI Root/ProvingGroundsReadyFace(Clone)/bg/FightingBtn_sp\"\nwait 30\n",
            replies => File.WriteAllText(Path.Combine(replies, "14037.json"), File.ReadAllText(Path.Combine(replies, "14037.json"))
                .Replace("\"heroID\":1,\"loc\":1,\"state\":0,\"hp\":100", "\"heroID\":1,\"loc\":1,\"state\":0,\"hp\":50")));
        Match report = Regex.Match(run.Server, "request 14043 \\{\"heroList\":\\[\\{\"heroID\":1,\"hp\":(\\d+).*\"heroID\":3,\"hp\":60");
        Assert.True(report.Success, run.Server);
        Assert.InRange(int.Parse(report.Groups[1].Value), 1, 49);
        Assert.DoesNotContain("Exception", run.Log);
    }
}

public class CrossServerArenaChangeTests
{
    [Fact]
    public void TheChangeShowsNewOpponentsAndTheirFightRuns()
    {
        const string face = "\"UI Root/ArenaInterServiceFace(Clone)/";
        // 15003.json: Heron, Lynx and Badger in place of 15001.json's three.
        AssertShown(Play(Challenge.Open + "[2]/ArenaInterService\"\nwait 2\nclick " + face + "ChangeBtn_sp\"\nwait 2\nshow " + face + "item1_go\"\n"
            + "click " + face + "item1_go\"\nwait 1\nclick \"UI Root/ArenaInterServiceFightingFace(Clone)/FightingBtn_sp\"\nwait 30\n"
            + "show \"UI Root/ArenaResult_AISFace(Clone)\"\n"),
            "name1_txt label=\"Heron\"", "player02_txt label=\"Heron\"");
    }
}

public class DailyChallengeVipTests
{
    [Fact]
    public void AVip2PlayerEntersTheDailyChallenge()
    {
        // The player at VIP 2 (10001.json changed) has two tries, one used (10020).
        AssertShown(Play(Challenge.Open + "[1]/dailyDekaron\"\nwait 3\nshow \"UI Root/DailyDekaronFace(Clone)/Obj_Gdown/Label_count_txt\"\n"
            + "click \"UI Root/DailyDekaronFace(Clone)/Obj_Gdown/Button_enter_go\"\nwait 2\nshow \"UI Root/DailyDekaronInfoFace(Clone)/list_pn/Grid_grd/Grid_grd0\"\n",
            replies => File.WriteAllText(Path.Combine(replies, "10001.json"), File.ReadAllText(Path.Combine(replies, "10001.json")).Replace("\"vipLv\":3", "\"vipLv\":2"))),
            "Label_count_txt label=\"1/2\"", "Grid_grd0\n");
    }
}

public class CrossBossBattleTests
{
    [Fact]
    public void AtItsStartTheBattleScreenOpensAndTheBossAndAPlayerAreFought()
    {
        const string main = "\"UI Root/CrossBossMainFace(Clone)/";
        // The boss starts five seconds after the login's server time (16301.json changed); the attack's reply
        // (16315) brings the points to 130, the rob of Otter (16311) wins 20.
        Played run = Play("click " + Social.Main + "Obj_right_top1_go/Button_crossboss_go\"\nwait 6\n"
            + "click \"UI Root/CrossBossReadyFace(Clone)/CommonUI/Button_Att_go\"\nwait 2\nshow " + main + "CommonUI/monsterGo\"\n"
            + "click " + main + "CommonUI/Button_Att_go\"\nwait 1\nshow " + main + "MainUI_go/MainTile_go/playerTitle_go\"\n"
            + "click " + main + "MainUI_go/MainPlayer_pn/PlayerInfoList_go/playerItem_go(Clone)[2]/ItemBG_go/Item_go/GRTog_go/Button_Plunder_go\"\n"
            + "wait 8\nshow \"UI Root/CrossBossBattleResultsFace(Clone)\"\n",
            replies => File.WriteAllText(Path.Combine(replies, "16301.json"), File.ReadAllText(Path.Combine(replies, "16301.json")).Replace("1794694640", "1794694405")));
        AssertShown(run, "monsterName_txt label=\"Demon King[-]\"", "playerIntgerNum_txt label=\"Points 130\"",
            "otherName_txt label=\"Otter\"", "score_txt label=\"Points +20\"");
    }

    [Fact]
    public void ThePlayersAreListedByRankWhateverTheOrderTheyCameIn()
    {
        // 16309.json with the ranks of Falcon and Otter swapped: Otter comes last but ranks first.
        Played run = Play("click " + Social.Main + "Obj_right_top1_go/Button_crossboss_go\"\nwait 6\n"
            + "click \"UI Root/CrossBossReadyFace(Clone)/CommonUI/Button_Att_go\"\nwait 2\n"
            + "show \"UI Root/CrossBossMainFace(Clone)/MainUI_go/MainPlayer_pn/PlayerInfoList_go\"\n",
            replies =>
            {
                File.WriteAllText(Path.Combine(replies, "16301.json"), File.ReadAllText(Path.Combine(replies, "16301.json")).Replace("1794694640", "1794694405"));
                File.WriteAllText(Path.Combine(replies, "16309.json"), File.ReadAllText(Path.Combine(replies, "16309.json"))
                    .Replace("\"rank\":1", "\"rank\":0").Replace("\"rank\":3", "\"rank\":1").Replace("\"rank\":0", "\"rank\":3"));
            });
        AssertShown(run, "ItemRank_txt label=\"2\"\n        RoleName_txt label=\"Tester\"", "ItemRank_txt label=\"3\"\n        RoleName_txt label=\"Falcon\"");
    }
}

public class CityWarRobBuyTests
{
    [Fact]
    public void ABoughtRobShowsInTheRobsLeft()
    {
        const string info = "\"UI Root/CrossCityWarInfoFace(Clone)/SurplusNum_txt";
        // 15893.json: one extra rob, 20 gold.
        AssertShown(Play("click " + Social.Main + "Obj_right_top1_go/Button_haremBeauty_go\"\nwait 2\n"
            + "click \"UI Root/CrossCityWarFace(Clone)/MainCity_pn/Scale_go/City_go/goList0/City_sp\"\nwait 2\n"
            + "click " + info + "/BuyRobNum_go\"\nwait 1\nclick \"UI Root/DialogFace(Clone)/Btn_go/OKBtn_sp\"\nwait 2\nshow " + info + "\"\n"),
            "SurplusNum_txt label=\"Robs left: 5\"");
    }
}
