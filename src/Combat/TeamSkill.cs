// Written from the callers of the first commit because the combat engine was not in it.

/// <summary>
/// A team skill: its row of the superskill table and the skill ids it casts.
/// </summary>
public class TeamSkill
{
    public JSCSuperskillCfg mpJson;
    public int[] skillIDArr;
    public int[] endSkillIDArr;
    public int[] captainEndSkillIDArr;

    public TeamSkill(JSCSuperskillCfg mpJson)
    {
        this.mpJson = mpJson;
        skillIDArr = JSUtil.GetArticle_Int(mpJson.skillid);
        endSkillIDArr = JSUtil.GetArticle_Int(mpJson.endskillid);
        captainEndSkillIDArr = JSUtil.GetArticle_Int(mpJson.captainendskillid);
    }
}
