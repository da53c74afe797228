using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;
using static GameRun;

// Fights as the player has them: from the request a checkpoint's or the arena's fight button sends,
// through the fight scene and the engine, to the result screen; the outcome comes from the numbers
// of the heroes in the replies and of the monsters in the tables.
[Collection("Game")]
public class CombatTests
{
    // As WithMainScreen, up to the main screen after the login; a fight leaves the naming screen,
    // which a new player's guide may open, to the scene it loads.
    static void AtMainScreen(Action play, Action<string> edit = null)
    {
        WithLoginScreen(() =>
        {
            LogIn();
            Assert.True(FramesUntil(() => !ALDAREX.UIMgr.isOpenFace(PanelID.LoginFace) && ALDAREX.UIMgr.isOpenFace(PanelID.MainFace) && !ZMG.SceneMgr.isloading));
            play();
        }, edit);
    }

    // The shipped heroes (10329.json) with their attack and hp cut to a tenth.
    static void WeakerTeam(string replies)
    {
        string file = Path.Combine(replies, "10329.json");
        File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), "\"(attack|hp)\":(\\d+)", m => "\"" + m.Groups[1].Value + "\":" + int.Parse(m.Groups[2].Value) / 10));
    }

    [Fact]
    public void TheTeamBeatsTheCheckpointsMonstersAndTheWinScreenShowsTheReply()
    {
        AtMainScreen(() =>
        {
            int start = Log.ToString().Length;
            // The call that the checkpoint screen's fight button makes (SceneInfoFaceMdt).
            ALDAREX.LevelMgr.EnterCheckPoint(1001);
            Assert.True(FramesUntil(() => Find("WinFace(Clone)/Obj_GradeStar_go/Sprite_click_sp") != null), Log.ToString().Substring(start));
            // A tap counts up the copper that the finish reply (10023.json) gives.
            Click("WinFace(Clone)/Obj_GradeStar_go/Sprite_click_sp");
            Assert.True(FramesUntil(() => Label("WinFace(Clone)/Obj_Reward_go/TeamExp_go/Coins/CoinsLabel_txt") == "100"));
            Assert.DoesNotContain("Exception", Log.ToString().Substring(start));
        });
    }

    [Fact]
    public void AWeakerTeamLosesTheCheckpointFight()
    {
        AtMainScreen(() =>
        {
            int start = Log.ToString().Length;
            ALDAREX.LevelMgr.EnterCheckPoint(1001);
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.LoseFace)), Log.ToString().Substring(start));
        }, WeakerTeam);
    }

    // An arena challenge as OpponentItem makes it: the opponent's data (10033), then the arena's checkpoint.
    static void ChallengeTheRival()
    {
        bool answered = false;
        CEvent.EventFunc<CEvent.ZEvent> onAnswer = e => answered = true;
        CEvent.ZEventCenter.AddEventListener("GET_OTHEE_PLAYER_DATA", onAnswer);
        MsgHero.Instance.ReqCheckPlayerInfo(2001);
        Assert.True(FramesUntil(() => answered));
        CEvent.ZEventCenter.RemoveEventListener("GET_OTHEE_PLAYER_DATA", onAnswer);
        ALDAREX.LevelMgr.EnterCheckPoint(4001);
    }

    [Fact]
    public void TheTeamBeatsTheArenaRival()
    {
        AtMainScreen(() =>
        {
            int start = Log.ToString().Length;
            ChallengeTheRival();
            Assert.True(FramesUntil(() => Find("ArenaResultFace(Clone)/win_go") != null), Log.ToString().Substring(start));
            // The fight screen's portraits take each side's buffs from its own heroes' data.
            Assert.DoesNotContain("Exception", Log.ToString().Substring(start));
        });
    }

    // A rob of an escort cart as its screen starts it: the owner's team (10033), the escort's checkpoint with the
    // cart (10021), the fight, the escort result with each of the team's damage in whole points, and back.
    [Fact]
    public void TheTeamRobsACartAndReturnsToTheEscort()
    {
        AtMainScreen(() =>
        {
            int start = Log.ToString().Length;
            // The PvP page's escort tile asks for the servers, whose reply pushes the rob counts (14113), and opens the escort.
            MsgBiaoche.Instance.ReqServerList();
            Assert.True(FramesUntil(() => ALDAREX.GameDataMgr.biaocheData.RobTimes > 0));
            ALDAREX.FaceCenter.OpenBiaocheMainFace();
            Assert.True(FramesUntil(() => Find("BiaocheMainFace(Clone)/Texture_go") != null && Find("BiaocheMainFace(Clone)/Texture_go").transform.childCount == 5));
            Click("BiaocheMainFace(Clone)/Texture_go/Obj_cartItem3d_go");
            Assert.True(FramesUntil(() => Find("BiaocheRobFace(Clone)/Button_rob_go") != null));
            Click("BiaocheRobFace(Clone)/Button_rob_go");
            Assert.True(FramesUntil(() => Find("BiaocheFinishFace(Clone)/Button_close_go") != null), Log.ToString().Substring(start));
            Assert.Matches("^[1-9][0-9]*$", Label("BiaocheFinishFace(Clone)/Grid_hero_list/Grid_hero_list0/Label_hurt"));
            Click("BiaocheFinishFace(Clone)/Button_close_go");
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.BiaocheMainFace) && !ZMG.SceneMgr.isloading));
            Assert.DoesNotContain("Exception", Log.ToString().Substring(start));
        });
    }

    [Fact]
    public void AWeakerTeamLosesToTheArenaRival()
    {
        AtMainScreen(() =>
        {
            int start = Log.ToString().Length;
            ChallengeTheRival();
            Assert.True(FramesUntil(() => Find("ArenaResultFace(Clone)/lose_go") != null), Log.ToString().Substring(start));
        }, WeakerTeam);
    }
}
