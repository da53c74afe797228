using System.IO;
using Xunit;
using static GameRun;

// The challenge screen's peak trial, daily challenge and proving grounds, each played as ./run.sh
// does (GameRun.Play) on the shipped player. One class a mode, so that they run side by side.
static class Challenge
{
    public const string Open = "click \"UI Root/MainFace(Clone)/Obj_right_down_go/Button_challenge_go\"\nwait 2\n"
        + "click \"UI Root/ChallengeFace(Clone)/Grid_go/ChallengeItem(Clone)";
}

public class PeakTrialTests
{
    const string Fight = Challenge.Open + "/PeakTrial\"\nwait 3\nshow \"UI Root/PeakTrialFace(Clone)/data/bg\"\n"
        + "click \"UI Root/PeakTrialFace(Clone)/data/bg/Read_sp\"\nwait 6\n"
        + "click \"UI Root/PeakTrialReadyFace(Clone)/other/FightingBtn_sp\"\n";

    [Fact]
    public void TheFirstTeamFightsItsCheckpointAndTheResultShowsTheRewards()
    {
        // 16471.json: layer 1 (Bandit Ridge), one try used of three, the first team (Blade) up, none cleared.
        Social.Shows(Fight + "wait 30\nshow \"UI Root/TaixuFinishFace(Clone)/Grid_grd\"\n",
            "title_txt label=\"Bandit Ridge\"", "surplus_txt label=\"Tries left today: 2/3\"", "LabelNum label=\"5\"", "LabelNum label=\"3\"");
    }

    [Fact]
    public void WithNoTriesLeftTheFightIsRefused()
    {
        Played run = Play(Fight + "show \"UI Root/FloatText\"\nwait 30\nshow \"UI Root/TaixuFinishFace(Clone)\"\n",
            replies => File.WriteAllText(Path.Combine(replies, "16471.json"), File.ReadAllText(Path.Combine(replies, "16471.json")).Replace("\"todayTimes\":1", "\"todayTimes\":3")));
        Assert.Contains("FloatText label=\"No tries left today\"", run.Output);
        Assert.Contains("error: no active object UI Root/TaixuFinishFace(Clone)", run.Output);
        Assert.DoesNotContain("Exception", run.Log);
    }
}

public class DailyChallengeTests
{
    [Fact]
    public void TheExpTowerFightsItsFloorAndALockedStageShowsItsLevel()
    {
        const string stages = "\"UI Root/DailyDekaronInfoFace(Clone)/list_pn/Grid_grd/";
        // 10020 (in 10001.json): one of VIP 3's three tries used; 10085.json: the tower at floor 2. The double exp
        // days (activity 521) run: the floor's eight pills show as four with the double mark.
        Social.Shows(Challenge.Open + "[1]/dailyDekaron\"\nwait 3\nshow \"UI Root/DailyDekaronFace(Clone)/Obj_Gdown\"\n"
            + "click \"UI Root/DailyDekaronFace(Clone)/Obj_Gdown/Button_enter_go\"\nwait 2\nshow " + stages + "Grid_grd1\"\n"
            + "click " + stages + "Grid_grd2/Button_nandu\"\nwait 30\nshow \"UI Root/DailyFinishFace(Clone)/Grid_grd\"\n",
            "Label_count_txt label=\"2/3\"", "Label_level label=\"Opens at level 40\"", "LabelNum label=\"4\"\n      Sprite_icon sprite=\"item3\"\n      Sprit_quatily\n      LabelName label=\"\"\n      Sprite_double");
    }
}

public class ProvingGroundsTests
{
    [Fact]
    public void TheTowerRefusesASecondSweepAndThePickedHeroesFightTheStage()
    {
        const string tower = "\"UI Root/ProvingGroundsFightingFace(Clone)/data/bg/";
        // 14031.json: a run on the iron tower's second stage, already swept; 14037.json: Sage has fallen.
        Social.Shows(Challenge.Open + "[3]/ProvingGrounps\"\nwait 3\nshow " + tower + "title\"\n"
            + "click " + tower + "shaodang_sp\"\nshow \"UI Root/FloatText\"\nclick " + tower + "Read_sp\"\nwait 2\n"
            + "show \"UI Root/ProvingGroundsReadyFace(Clone)/peopleNum_txt\"\nclick \"UI Root/ProvingGroundsReadyFace(Clone)/bg/FightingBtn_sp\"\nwait 3\n"
            + "show \"UI Root/Combat_RobFace(Clone)\"\nwait 30\nshow \"UI Root/KruunuWinFace(Clone)\"\n",
            "title_txt label=\"Iron Tower\"", "FloatText label=\"No sweep left today\"", "peopleNum_txt label=\"Heroes 3/3\"",
            "PartyB_Name_txt label=\"Iron Hall guards\"", "exploit_icon_txt label=\"20\"");
    }
}

// In this process (GameRun.WithMainScreen): a bar's fill is not among what the player's show prints.
[Collection("Game")]
public class ProvingGroundsMonsterTests
{
    [Fact]
    public void AMonstersKeptAngerFillsItsEnergyBar()
    {
        const string ready = "ProvingGroundsReadyFace(Clone)/bg/monsters/MonsterItem1_go/monsterHPbg1_sp/Monstermp1_sp";
        // 14037.json changed: the guard (monster 20002) kept 70 of its hp and 20 of its anger.
        WithMainScreen(() =>
        {
            Click("MainFace(Clone)/Obj_right_down_go/Button_challenge_go");
            Assert.True(FramesUntil(() => Find("ChallengeFace(Clone)/Grid_go") != null && Find("ChallengeFace(Clone)/Grid_go").transform.childCount > 3));
            UICamera.Click(Find("ChallengeFace(Clone)/Grid_go").transform.GetChild(3).Find("ProvingGrounps").gameObject);
            // The ready button opens its screen once the run's heroes (14035) are in.
            Assert.True(FramesUntil(() => ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic.Count > 0));
            Click("ProvingGroundsFightingFace(Clone)/data/bg/Read_sp");
            Assert.True(FramesUntil(() => Find(ready) != null && Find(ready).GetComponent<UISprite>().fillAmount == 20 / 100f));
        }, replies => File.WriteAllText(Path.Combine(replies, "14037.json"), File.ReadAllText(Path.Combine(replies, "14037.json"))
            .Replace("\"monsterList\":[]", "\"monsterList\":[{\"monsterID\":20002,\"hp\":70,\"anger\":20}]")));
    }
}

// In this process (GameRun.WithMainScreen): nothing on the tower's screens sends a deploy yet.
[Collection("Game")]
public class ProvingGroundsDeployTests
{
    [Fact]
    public void TheDeployRequestNamesEachHeroAndItsReplyMarksThem()
    {
        WithMainScreen(() =>
        {
            Click("MainFace(Clone)/Obj_right_down_go/Button_challenge_go");
            Assert.True(FramesUntil(() => Find("ChallengeFace(Clone)/Grid_go") != null && Find("ChallengeFace(Clone)/Grid_go").transform.childCount > 3));
            UICamera.Click(Find("ChallengeFace(Clone)/Grid_go").transform.GetChild(3).Find("ProvingGrounps").gameObject);
            Assert.True(FramesUntil(() => ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic.Count == 4));
            MsgProvingGrounds.Instance.Req14041(new uint[] { 2, 3 });
            Assert.True(FramesUntil(() => ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[2].state == 1
                && ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[3].state == 1));
            Assert.Equal(0u, ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[1].state);
        });
    }
}
