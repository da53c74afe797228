/*
 * Shows one war-paper entry as a single label line: the paper's creation time from
 * CrossBossData.GetTodayTime in square brackets, a colon, then the paper's own text.
 */
using UnityEngine;

public class CrossBossWarPaperItem : UI.ItemBase
{
    public UILabel paperConnent_txt;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        paperConnent_txt = mTransform.Find("paperConnent_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        paperConnent_txt = null;
    }

    public void InitView(CrossBossWarPaper paper)
    {
        paperConnent_txt.text ="["+ CrossBossData.GetTodayTime(paper.creatTime) +"]:"+ paper.GetWarPaperTxt();
    }
}
