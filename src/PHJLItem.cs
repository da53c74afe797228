/*
 * List row that shows a rank range and the Des text of a JSCActivityLimitedTimeRankCfg, tinted by
 * the row's position, and destroys its own GameObject on teardown.
 */
using UI;
using UnityEngine;

public class PHJLItem : ItemBase
{
    private UILabel m_rank;
    private UILabel m_reward;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        m_rank = mTransform.Find("Rank_txt").GetComponent<UILabel>();
        m_reward = mTransform.Find("Reward_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();
        m_rank = null;
        m_reward = null;
    }

    public void SetData(params object[] datas)
    {
        JSCActivityLimitedTimeRankCfg cfg = (JSCActivityLimitedTimeRankCfg)datas[0];
        int index = (int)datas[1];
        // When min equals max (for example 3 to 3), format 50072 gets the single value; for a
        // range such as 4 to 10, format 50068 gets both ends.
        string str = cfg.min == cfg.max ? JSUtil.FormatUIString(50072, cfg.max) : JSUtil.FormatUIString(50068, cfg.min, cfg.max);
        string str2 = string.Empty;
        // Rows 0, 1 and 2 are yellow, purple and blue, and every later row is brown.
        if (index == 0)
        {
            str = JSUtil.GetYellowTxt(str);
            str2 = JSUtil.GetYellowTxt(cfg.Des);
        }
        else if (index == 1)
        {
            str = JSUtil.GetPurpleTxt(str);
            str2 = JSUtil.GetPurpleTxt(cfg.Des);
        }
        else if (index == 2)
        {
            str = JSUtil.GetBlueTxt(str);
            str2 = JSUtil.GetBlueTxt(cfg.Des);
        }
        else
        {
            str = JSUtil.GetBrownTxt(str);
            str2 = JSUtil.GetBrownTxt(cfg.Des);
        }
        m_rank.text = str;
        m_reward.text = str2;


    }
}
