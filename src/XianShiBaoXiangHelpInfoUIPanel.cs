/*
 * Looks up four children of a help view on wake and nulls all four on destroy: a close sprite and
 * a title label under uibg, plus a UIPanel named ScrollView_pn and the label inside it.
 */
using UnityEngine;

public class XianShiBaoXiangHelpInfoUIPanel : UI.PanelBase 
{
	
	[HideInInspector]
	public UISprite CloseBtn_sp;
	[HideInInspector]
	public UILabel Title_txt;
	[HideInInspector]
	public UIPanel ScrollView_pn;
	[HideInInspector]
	public UILabel RankContent_txt;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
		CloseBtn_sp = mTransform.Find("uibg/CloseBtn_sp").GetComponent<UISprite>();
		Title_txt = mTransform.Find("uibg/Title_txt").GetComponent<UILabel>();
		ScrollView_pn = mTransform.Find("ScrollView_pn").GetComponent<UIPanel>();
		RankContent_txt = mTransform.Find("ScrollView_pn/RankContent_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
		CloseBtn_sp = null;
		Title_txt = null;
		ScrollView_pn = null;
		RankContent_txt = null;
    }
}
