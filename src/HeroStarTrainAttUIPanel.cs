/*
 * Resolves a close button object and a UIPanel holding three description labels in OnAwake, then
 * nulls them in OnDestroy. The labels are found through Panel_att_pn, so that node's name must
 * stay fixed.
 */
using UnityEngine;
using UI;
public class HeroStarTrainAttUIPanel : PanelBase
{
	[HideInInspector]
	public GameObject Button_close_go;
	[HideInInspector]
	public UIPanel Panel_att_pn;
	[HideInInspector]
	public UILabel Label_attDesLeft_txt;
	[HideInInspector]
	public UILabel Label_attDesRight_txt;
	[HideInInspector]
	public UILabel Label_attDesDown_txt;
	public override void OnAwake(GameObject viewGO)
	{
		// Runs first, because the lookups below read the inherited mTransform.
		base.OnAwake(viewGO);
		Button_close_go = mTransform.Find("Button_close_go").gameObject;
		Panel_att_pn = mTransform.Find("Panel_att_pn").GetComponent<UIPanel>();
		Label_attDesLeft_txt = mTransform.Find("Panel_att_pn/Label_attDesLeft_txt").GetComponent<UILabel>();
		Label_attDesRight_txt = mTransform.Find("Panel_att_pn/Label_attDesRight_txt").GetComponent<UILabel>();
		Label_attDesDown_txt = mTransform.Find("Panel_att_pn/Label_attDesDown_txt").GetComponent<UILabel>();
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		Button_close_go = null;
		Panel_att_pn = null;
		Label_attDesLeft_txt = null;
		Label_attDesRight_txt = null;
		Label_attDesDown_txt = null;
	}
}
