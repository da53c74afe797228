using Xunit;

// The challenge screen's rob, hall of fame and Kruunu, each played as ./run.sh does (GameRun.Play) on
// the shipped player. One class a mode, so that they run side by side.
public class ChallengeRobTests
{
    [Fact]
    public void ARobOfAMissingPieceFightsItsOwnerAndAPieceHeldIsNotRobbed()
    {
        const string piece = "click \"UI Root/RobFace(Clone)/Obj_debris_go/debris_4_go/Item4_1_sp\"\n";
        // 11051.json lists Rival and Squire; the fight's reply (11057.json) gives the shield shard.
        Social.Shows(Challenge.Open + "[1]/Rob\"\nwait 2\nshow \"UI Root/RobFace(Clone)/Obj_debris_go\"\n" + piece + "wait 2\n"
            + "show \"UI Root/RobOtherFace(Clone)/Other_list_pn\"\n"
            + "click \"UI Root/RobOtherFace(Clone)/Other_list_pn/Grid_grd/RobOtherItem(Clone)/Button_RobOnce_go\"\nwait 25\n"
            + "show \"UI Root/RobResultFace(Clone)/win_go\"\nclick \"UI Root/RobResultFace(Clone)/BackBtn_sp\"\nwait 3\n"
            + "show \"UI Root/RobFace(Clone)/Obj_debris_go/debris_4_go/Item4_1_sp\"\n" + piece + "show \"UI Root/FloatText\"\n",
            "Label_centerName_txt label=\"Jade shield\"", "Item4_4_Name_txt label=\"Shield strap\"", "Label_name_txt label=\"Squire\"", "Label_odds_txt label=\"[FF0000]Low chance[-]\"",
            "player02_txt label=\"Rival\"", "result_txt label=\"You robbed [00B4FF]Shield shard[-]\"", "Item4_01_txt label=\"1\"",
            "FloatText label=\"You already have this piece\"");
    }
}

public class HallOfFameTests
{
    [Fact]
    public void AMasterFarBelowThePlayerIsSweptAndABeatenOneRefused()
    {
        const string challenge = "click \"UI Root/HallOfFameChallengeFace(Clone)/attribute/jiangli/challenge_sp\"\n";
        // 14401.json: Rival, and Squire already beaten; the sweep's reply (14409.json) gives three rewards.
        Social.Shows(Challenge.Open + "[2]/hallOfFame\"\nwait 2\nshow \"UI Root/HallOfFameFace(Clone)/heros_go\"\n"
            + "click \"UI Root/HallOfFameFace(Clone)/heros_go/hero1_go\"\nwait 2\nshow \"UI Root/HallOfFameChallengeFace(Clone)/attribute/jiangli\"\n"
            + challenge + "wait 2\nshow \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\nclick \"UI Root/RewardsBaoXiangFace(Clone)/Ensure_go\"\nwait 1\n"
            + "click \"UI Root/HallOfFameChallengeFace(Clone)/Obj_BG/Button_close_go\"\nwait 1\nclick \"UI Root/HallOfFameFace(Clone)/heros_go/hero2_go\"\nwait 2\n"
            + challenge + "show \"UI Root/FloatText\"\n",
            "rank1_txt label=\"Rank 15\"", "name2_txt label=\"Squire\"", "challenge_txt label=\"Sweep\"", "sycs_txt label=\"Tries left 2/3\"",
            "Label_name label=\"[FFFFFF]Refine stone[-]\"", "FloatText label=\"You have already beaten this master\"");
    }
}

public class KruunuTests
{
    [Fact]
    public void TheNextFloorFightsToTheWinScreenAndAResetIsFree()
    {
        // 12001.json: floor 1 cleared with two stars; the fight's reply (12013.json) gives 2000 copper and 30 exploits
        // with a crit, whose badge shows.
        Social.Shows(Challenge.Open + "[4]/Kruunu\"\nwait 2\nshow \"UI Root/KruunuFace(Clone)\"\n"
            + "click \"UI Root/KruunuFace(Clone)/Level2_go\"\nwait 1\nshow \"UI Root/KruunnuInfo(Clone)/Data/Simple_sp\"\n"
            + "click \"UI Root/KruunnuInfo(Clone)/Data/Simple_sp/SimpleBtn_sp\"\nwait 25\nshow \"UI Root/KruunuWinFace(Clone)/Obj_GradeStar_go\"\n",
            "HightStar_txt label=\"Best stars: 5\"", "lable2_txt label=\"Floor 2\"", "ResetBtntxt_txt label=\"Free resets: 1\"",
            "Simplepower_txt label=\"3000\"", "pingfenuieff3_go", "exploit_txt label=\"30\"", "gold_txt label=\"2000\"", "BaoJi_sp sprite=\"baoji\"");
    }
}
