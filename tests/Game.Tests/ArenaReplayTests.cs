using Xunit;
using static GameRun;

// The arena's fight (10803 before the checkpoint, the recording uploaded with 10815) and the replay of
// a recorded fight, played by the engine from the fight's log (its second record, `10817.videoID=v2.json`: Tester
// against Rose) to both sides' damage, and from the chat's video link (10817.json: Tester against Stone) until its
// pause button leaves it, each back to the screen it came from. One class a way in, so that they run side by side.

public class ArenaReplayLogTests
{
    [Fact]
    public void ALogsReplayPlaysAndReturnsToTheArenaWhoseChallengeSends10803AndUploadsItsRecording()
    {
        const string arena = "\"UI Root/ArenaFace(Clone)/arena_go/";
        Played run = Play(Pvp.Open + "/Arena\"\nwait 2\nclick " + arena + "MyInfoBG_sp/BtnGrid/BattleInfo_sp\"\nwait 1\n"
            + "click \"UI Root/BattleInfoPnl(Clone)/BattleGridScrollView_pn/BattleGrid_go/BattleItem(Clone)[1]/ReplayInfobtn\"\n"
            + "wait 3\nshow \"UI Root/Combat_PVPFace(Clone)/IntoSupers_B_go\"\nwait 15\nshow \"UI Root/HurtInfo(Clone)/playerbg\"\n"
            + "click \"UI Root/HurtInfo(Clone)/BackBtn_sp\"\nwait 3\nshow " + arena + "MyInfoBG_sp/BtnGrid\"\n"
            + "click " + arena + "scroll/OppGridScrollView_pn/OpponentGrid_go/OpponentItem/Challengebtn\"\nwait 3\n"
            + "show \"UI Root/Combat_PVPFace(Clone)/IntoSupers_B_go/PartyB_Name_txt\"\nwait 15\n"
            + "show \"UI Root/ArenaResultFace(Clone)/win_go/player02_txt\"\n");
        AssertShown(run, "PartyB_Name_txt label=\"Rose\"", "PartyB_Zhanli_txt label=\"7800\"", "player01_win_txt label=\"Tester\"",
            "player02_lose_txt label=\"Rose\"", "BattleInfo_txt label=\"Fight log\"", "PartyB_Name_txt label=\"Rival\"", "player02_txt label=\"Rival\"");
        int fight = run.Server.IndexOf("request 10803 {\"rivalID\":2001,\"rivalRank\":15,\"myRank\":20}");
        Assert.True(fight > run.Server.IndexOf("request 10817 {\"videoID\":\"v2\"}"), run.Server);
        Assert.True(run.Server.IndexOf("request 10021 ", fight) > fight, run.Server);
        Assert.Contains("request 10815 {\"videoText\":\"H4sI", run.Server);
    }
}

public class ArenaReplayChatTests
{
    [Fact]
    public void TheChatsVideoLinkPlaysTheReplayWhosePauseLeavesItForTheChat()
    {
        Played run = Play("click \"UI Root/ChatSmallFace(Clone)/dragScroll_go\"\nwait 2\nclick \"UI Root/LiaoTianFace(Clone)/bg_go/huaDong_go/"
            + "Obj_equip_go/Panel_equip_pn/Grid_equip_go/ChatContentItem/Other_go/OtherContent/OtherContent_txt\"\nwait 3\n"
            + "show \"UI Root/Combat_PVPFace(Clone)\"\nclick \"UI Root/Combat_PVPFace(Clone)/gameSpeed_sp/PauseBtn_sp\"\nwait 1\n"
            + "show \"UI Root/DialogFace(Clone)\"\nclick \"UI Root/DialogFace(Clone)/Btn_go/CancelBtn_sp\"\nwait 3\nshow \"UI Root\"\n");
        AssertShown(run, "PartyA_Name_txt label=\"Tester\"", "PartyA_Zhanli_txt label=\"8600\"", "PartyB_Name_txt label=\"Stone\"", "content_txt label=\"Leave the replay?\"",
            "CancelLabel_txt label=\"Leave\"", "OtherContent_txt label=\"[url=8$@&v1]Watch my arena fight with Tester[/url]\"");
        Assert.DoesNotContain("Combat_PVPFace", run.Output.Substring(run.Output.LastIndexOf("UI Root")));
        Assert.Contains("request 10817 {\"videoID\":\"v1\"}", run.Server);
    }
}
