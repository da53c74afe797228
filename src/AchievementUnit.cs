/*
 * Tracks one achievement track: its type, current score and level, and the reward experience and
 * target score for its next level, both read from a config table chosen by kind. The constructor
 * fixes the name, level cap and gating function from the type's config row. UpdateData must be
 * called after ScoreLv changes so that addExp, ScoreMax and localState follow it.
 */
using System;
public class AchievementUnit
{
    public int Type;
    public int ScoreNow;
    public int ScoreLv;
    public int state;
    public int localState;
    public ACHIEVEMENT_KIND kind;
    public int addExp;
    public string name;
    public int ScoreMax;
    public int maxLv;
    public int fucntionID;

    public AchievementUnit(int _type)
    {
        Type = _type;
        // The kind is a direct cast of the type number, so type values must line up with
        // ACHIEVEMENT_KIND members for the switches below to match.
        kind = (ACHIEVEMENT_KIND)Type;
        JSCAchievementAllCfg allcfg = CfgMgr.Instance.GetAchievementAllCfg(Type);
        name = allcfg.name;
        maxLv = allcfg.Maxlevel;
        fucntionID = allcfg.fucntion_ID;
    }

    /// <summary>
    /// Refreshes both next-level values first, then sets localState. A closed gating function gives
    /// -1 and takes precedence over the level cap. Reaching maxLv gives -2. Anything else gives 0.
    /// A fucntionID of 0 or less skips the function check.
    /// </summary>
    public void UpdateData()
    {
        addExp = GetAddExp();
        ScoreMax = GetMax();
        if (fucntionID > 0)
        {
            if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(fucntionID))
            {
                localState = -1;
                return;
            }
        }
        if (ScoreLv >= maxLv)
        {
            localState = -2;
            return;
        }
        localState = 0;
    }

    int GetAddExp()
    {
        // The next level is clamped to BOUNS_MAX_LV: ScoreLv 5 reads row 6, while ScoreLv 199 or
        // 250 both read row 200.
        int index = UnityEngine.Mathf.Min(ScoreLv + 1, AchievementData.BOUNS_MAX_LV);
        switch (kind)
        {
            case ACHIEVEMENT_KIND.AK_GuanQia_star:
                return CfgMgr.Instance.GetAchievementFubenxingCfg(index).exp;
            case ACHIEVEMENT_KIND.AK_WuHun_Lv:
                return CfgMgr.Instance.GetAchievementWuhunCfg(index).exp;
            case ACHIEVEMENT_KIND.AK_MingRenTang:
                return CfgMgr.Instance.GetAchievementMingrentangCfg(index).exp;
            case ACHIEVEMENT_KIND.AK_ZhanHun_lv:
                return CfgMgr.Instance.GetAchievementZhanhunCfg(index).exp;
            case ACHIEVEMENT_KIND.AK_MingGe_lv:
                return CfgMgr.Instance.GetAchievementMinggeCfg(index).exp;
            case ACHIEVEMENT_KIND.AK_ShiLian:
                return CfgMgr.Instance.GetAchievementShilianzhidiCfg(index).exp;
            case ACHIEVEMENT_KIND.AK_SB_Lv:
                return CfgMgr.Instance.GetAchievementShenbinglvCfg(index).exp;
            case ACHIEVEMENT_KIND.AK_SB_JueXing:
                return CfgMgr.Instance.GetAchievementShenbingjxCfg(index).exp;
            // Kinds without a table of their own give no experience.
            default:
                return 0;
        }
    }

    /// <summary>
    /// Uses the same clamped row as GetAddExp but reads each table's target column, so addExp and
    /// ScoreMax always come from the same row.
    /// </summary>
    int GetMax()
    {
        int index = UnityEngine.Mathf.Min(this.ScoreLv + 1, AchievementData.BOUNS_MAX_LV);
        switch (kind)
        {
            case ACHIEVEMENT_KIND.AK_GuanQia_star:
                return CfgMgr.Instance.GetAchievementFubenxingCfg(index).stars;
            case ACHIEVEMENT_KIND.AK_WuHun_Lv:
                return CfgMgr.Instance.GetAchievementWuhunCfg(index).wuhun_level;
            case ACHIEVEMENT_KIND.AK_MingRenTang:
                return CfgMgr.Instance.GetAchievementMingrentangCfg(index).battle_times;
            case ACHIEVEMENT_KIND.AK_ZhanHun_lv:
                return CfgMgr.Instance.GetAchievementZhanhunCfg(index).zhanhun_level;
            case ACHIEVEMENT_KIND.AK_MingGe_lv:
                return CfgMgr.Instance.GetAchievementMinggeCfg(index).mingge_level;
            case ACHIEVEMENT_KIND.AK_ShiLian:
                return CfgMgr.Instance.GetAchievementShilianzhidiCfg(index).clearance;
            case ACHIEVEMENT_KIND.AK_SB_Lv:
                return CfgMgr.Instance.GetAchievementShenbinglvCfg(index).shenbing_level;
            case ACHIEVEMENT_KIND.AK_SB_JueXing:
                return CfgMgr.Instance.GetAchievementShenbingjxCfg(index).shenbing_juexing;
            default:
                return 0;
        }
    }
}
