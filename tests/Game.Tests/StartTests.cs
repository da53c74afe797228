using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static GameRun;

// The way a new player goes, from the start component to the main screen, against the server
// stand-in on this machine with the reply folder that the README's run uses.
[Collection("Game")]
public class StartTests : IDisposable
{
    public void Dispose()
    {
        ALDAREX.UIMgr.ForceDestroy(PanelID.CreateRoleFace);
    }

    [Fact]
    public void ANewPlayerLogsInNamesTheRoleAndReachesTheMainScreen()
    {
        // The replies hold no role name (the name is the role id) and no guide progress of the
        // naming group, so the main screen opens the naming screen, where Login names the role.
        // Then the main screen's delayed requests and its heroes' idle turns (every 5 s) run too,
        // and the guide leaves the screen to the player.
        Played run = Play(@"show ""UI Root/TileFace(Clone)""
wait 6
click ""UI Root/MainFace(Clone)/Obj_left_down_go/Button_bag_go""
wait 1
show ""UI Root/EquipFace(Clone)/Toggle""
show ""UI Root/CreateRoleFace(Clone)""
");
        // The top bar shows the player of the replies (10002 and the handbook's power of 16351).
        foreach (string shown in new[] { "PlayerNameLabel_txt label=\"Tester\"", "PlayerLVLabel_txt label=\"Lv30[-]\"", "VIP_sp sprite=\"vip3\"",
            "Label_power_txt label=\"8600\"", "StrengthLable_txt label=\"80/150\"", "EnergyLabel_txt label=\"40/80\"",
            "CoinsLabel_txt label=\"50000\"", "GoldLabel_txt label=\"420\"", "Toggle_Prop_tog toggle=on" })
            Assert.Contains(shown, run.Output);
        // Every command found its object but the naming screen's, closed once the role was named.
        Assert.Equal("error: no active object UI Root/CreateRoleFace(Clone)", Assert.Single(run.Output.Split('\n'), l => l.StartsWith("error:")));
        Assert.False(run.Log.Contains("Exception"), run.Log);
    }

    [Fact]
    public void TheStartsRequestsOfSeveralStepsGoOnAfterTheMainScreenOpens()
    {
        // Units that end after the queue raised its end still send their next steps: the fourth
        // activity type of 12895 and the second rank of 16371.
        Played run = Play("wait 3\n");
        Assert.Contains("request 12895 {\"activityID\":619,\"type\":4}", run.Server);
        Assert.Contains("request 16371 {\"activityID\":306}", run.Server);
    }

    [Fact]
    public void AnEmptyAccountIsRefusedAndTheLoginFormStays()
    {
        WithLoginScreen(() =>
        {
            Find("LoginFace(Clone)/login_go/userName/userName_txt").GetComponent<UIInput>().value = "";
            Click("LoginFace(Clone)/login_go/login_sp");
            Assert.Contains(ZMG.GlobalGOMgr.uiparent.Cast<Transform>(), t => t.name == "FloatText" && t.GetComponent<UILabel>().text == "Your accounts is incorrectly formatted");
            Assert.NotNull(Find("LoginFace(Clone)/login_go/login_sp"));
        });
    }

    [Fact]
    public void AnAccountWhosePasswordHoldsASemicolonIsReadBackAtTheNextStart()
    {
        WithLoginScreen(() =>
        {
            Find("LoginFace(Clone)/login_go/userName/userName_txt").GetComponent<UIInput>().value = "tester1";
            Find("LoginFace(Clone)/login_go/password/password_txt").GetComponent<UIInput>().value = "secret;123";
            Click("LoginFace(Clone)/login_go/login_sp");
            Assert.True(FramesUntil(() => Label("LoginFace(Clone)/Button_selete_area_btn/Label_area_txt") == "S1"));
            // A start reads the kept accounts when it makes the login data.
            Assert.Equal("secret;123", new LoginData()._accounList.Find(a => a.username == "tester1").password);
        });
    }
}
