using Xunit;

// The challenge screen's friend boss and cross-server arena, played as ./run.sh does on the
// shipped player. One class a mode, so that they run side by side.
public class FriendBossTests
{
    [Fact]
    public void ABossRewardIsClaimedTheNextIsRefusedAndTheLiveBossIsFoughtToItsResult()
    {
        const string face = "\"UI Root/FriendBossFace(Clone)/";
        // 12505.json: Wolf Lord to fight, two killed bosses to claim, two of three rewards taken today.
        Social.Shows(Challenge.Open + "[4]/friend_boss\"\nwait 1\nshow " + face + "Panel_list_pn/Grid_grd/boss1\"\n"
            + "click " + face + "Panel_list_pn/Grid_grd/boss2/Button_reward_go\"\nwait 2\n"
            + "show \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\nshow " + face + "Obj_rewardShow/Label_rewardCount_txt\"\n"
            + "click " + face + "Panel_list_pn/Grid_grd/boss3/Button_reward_go\"\nshow \"UI Root/FloatText\"\n"
            + "click " + face + "Panel_boss_pn/Button_enter_go\"\nwait 1\nshow \"UI Root/DialogFace(Clone)/content_txt\"\n"
            + "click \"UI Root/DialogFace(Clone)/Btn_go/OKBtn_sp\"\nwait 20\nshow \"UI Root/BossFinishFace(Clone)/Obj_exp_go\"\n",
            "Label_name_txt label=\"Wolf Lord\"", "Label_hp_txt label=\"57.1%\"", "Label_name label=\"[FFFFFF]Exp pill[-]\"",
            "Label_rewardCount_txt label=\"3/3\"", "FloatText label=\"No boss rewards left today\"",
            "content_txt label=\"Today's boss rewards are used up. Fight anyway?\"", "Label_add_exp_txt label=\"Exp +10\"");
    }
}

public class CrossServerArenaTests
{
    [Fact]
    public void TheOpponentsAreListedAndAChallengeIsFoughtRoundByRoundToItsResult()
    {
        const string face = "\"UI Root/ArenaInterServiceFace(Clone)/";
        // 15001.json: three opponents and five tries left, so none can be bought; Falcon's two teams
        // fall to the player's (15007.json), and the report (15005) gives the new score and honor.
        Social.Shows(Challenge.Open + "[2]/ArenaInterService\"\nwait 2\nshow " + face + "item2_go\"\n"
            + "click " + face + "addTimes_go\"\nshow \"UI Root/FloatText\"\nclick " + face + "item1_go\"\nwait 1\n"
            + "click \"UI Root/ArenaInterServiceFightingFace(Clone)/FightingBtn_sp\"\nwait 30\n"
            + "show \"UI Root/ArenaResult_AISFace(Clone)\"\n",
            "name2_txt label=\"Otter\"", "FloatText label=\"Tries are full; no need to buy\"",
            "score_txt label=\"Score 1530\"", "honor_txt label=\"Honor +20\"", "player02_txt label=\"Falcon\"");
    }
}
