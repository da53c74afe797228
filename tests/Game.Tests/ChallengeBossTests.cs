using Xunit;

// The challenge screen's friend boss, GVE and cross-server arena, played as ./run.sh does on the
// shipped player. One class a mode, so that they run side by side.
static class Challenge
{
    public const string Open = "click " + Social.Main + "Obj_right_down_go/Button_challenge_go\"\nwait 1\n"
        + "click \"UI Root/ChallengeFace(Clone)/Grid_go/ChallengeItem(Clone)";
}

public class GveTests
{
    [Fact]
    public void TheTeamRaidClosedThisWeekSaysSo()
    {
        // 16435.json: the raid is not open.
        Social.Shows(Challenge.Open + "[0]/GVE\"\nwait 1\nshow \"UI Root/FloatText\"\nshow \"UI Root/ChallengeFace(Clone)/Grid_go\"\n",
            "Reward_txt label=\"Not open this week\"", "FloatText label=\"The team raid is closed this week\"");
    }
}
