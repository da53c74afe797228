using System.IO;
using System.Text.RegularExpressions;
using Xunit;
using static GameRun;

// The tables by level and star, a lost fight's finish and the new player's guide, each played as
// ./run.sh does with the shipped replies changed to the case.
public class LevelTableTests
{
    static void Edit(string replies, string file, string from, string to)
    {
        string path = Path.Combine(replies, file);
        File.WriteAllText(path, File.ReadAllText(path).Replace(from, to));
    }

    [Fact]
    public void APlayerAndAHeroBetweenTheShippedLevelsShowTheirStaminaCapAndLevel()
    {
        Played run = Play(@"show ""UI Root/TileFace(Clone)/Obj_right_go/PlayerStrength_go/StrengthLable_txt""
click ""UI Root/MainFace(Clone)/Obj_left_down_go/Button_team_go""
wait 2
show ""UI Root/TeamFace(Clone)/Panel_heroList_pn/Sprite_fight_ditu_sp/Grid_fight_grd/ID_1/UI_Icon_hero(Clone)/Level_txt""
", replies =>
        {
            Edit(replies, "10001.json", "\"lv\":30", "\"lv\":13");
            foreach (string file in new[] { "10301.json", "10329.json", "10303.json" })
                Edit(replies, file, "\"name\":\"Blade\",\"state\":4,\"lv\":30", "\"name\":\"Blade\",\"state\":4,\"lv\":24");
        });
        AssertShown(run, "StrengthLable_txt label=\"80/121\"", "Level_txt label=\"24\"");
    }

    [Fact]
    public void ALostCheckpointShowsTheLoseScreenAlone()
    {
        Played run = Play(@"click ""UI Root/MainFace(Clone)/Obj_right_down_go/Button_level_go""
wait 2
click ""UI Root/SceneFace(Clone)/Panel_Scene_pn/Obj_move_go/Chapter 1/Bandit Camp-1001/big_sce""
wait 1
click ""UI Root/SceneInfoFace(Clone)/Button_enter_go""
wait 30
show ""UI Root/LoseFace(Clone)/Button_back_btn""
show ""UI Root/WinFace(Clone)""
", replies =>
        {
            // The shipped heroes with their attack and hp cut to a tenth.
            string file = Path.Combine(replies, "10329.json");
            File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), "\"(attack|hp)\":(\\d+)", m => "\"" + m.Groups[1].Value + "\":" + int.Parse(m.Groups[2].Value) / 10));
        });
        Assert.Contains("Button_back_btn", run.Output);
        Assert.Contains("error: no active object UI Root/WinFace(Clone)", run.Output);
        Assert.False(run.Log.Contains("Exception"), run.Log);
    }

    [Fact]
    public void ANewPlayersGuideLeadsThroughItsStepsAndSendsItsProgress()
    {
        const string Tip = "show \"UI Root/GuideFace(Clone)/GuideTip(Clone)/Label_file\"\n";
        const string Step = "click \"UI Root/GuideFace(Clone)/Buttonpos_go/";
        Played run = Play(Tip + Step + "Button_team_go\"\nwait 2\n" + Tip + Step + "Button_back_go\"\nwait 2\n" + Tip + Step + "Button_level_go\"\nwait 2\n"
            // The last step opens the checkpoint map, whose back button leads to the main screen again.
            + "show \"UI Root/SceneFace(Clone)/Panel_dikuang_pn\"\nclick \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\n"
            + "show \"UI Root/TileFace(Clone)/Obj_right_go/PlayerCoins_go/CoinsLabel_txt\"\nshow \"UI Root/MainFace(Clone)/Obj_right_down_go/Button_level_go\"\n", replies =>
        {
            Edit(replies, "10001.json", "\"guideProgress\":[999999]", "\"guideProgress\":[]");
            // The group's progress, as the server takes it, answered with copper that the top bar shows.
            File.WriteAllText(Path.Combine(replies, "10055.guideID=999999.json"), "{\"code\":0,\"body\":{},\"push\":[{\"route\":\"10004\",\"body\":{\"key\":\"copper\",\"value\":12345}}]}");
        });
        int team = run.Output.IndexOf("Your team fights for you"), back = run.Output.IndexOf("Tap Back"), levels = run.Output.IndexOf("Tap Levels");
        Assert.True(team >= 0 && team < back && back < levels, run.Output);
        AssertShown(run, "CoinsLabel_txt label=\"12345\"", "Button_level_go");
    }
}
