// Written from the callers of the first commit because the combat engine was not in it.

/// <summary>
/// A skill of a fighter: its slot and its row of the skill table.
/// </summary>
public class Skill
{
    public int index;
    public int mTplID;
    public JSCSkillCfg mpJson;

    public Skill(int index, int mTplID)
    {
        this.index = index;
        this.mTplID = mTplID;
        mpJson = CfgMgr.Instance.GetSkillCfg(mTplID);
    }
}
