/*
 * Caches a close GameObject, a UIPanel and the two labels nested under it after base.OnAwake, and
 * nulls all four after base.OnDestroy.
 */
using UnityEngine;
using UI;

public class VipGiftAttrUIPanel : UI.PanelBase {
	[HideInInspector]
	public GameObject Button_close_go;
	[HideInInspector]
	public UIPanel Panel_att_pn;
	[HideInInspector]
	public UILabel Label_attDesLeft_txt;
	[HideInInspector]
	public UILabel Label_attDesRight_txt;
	
	public override void OnAwake(GameObject viewGO) {
		base.OnAwake(viewGO);
		Button_close_go = mTransform.Find("Button_close_go").gameObject;
		Panel_att_pn = mTransform.Find("Panel_att_pn").GetComponent<UIPanel>();
		// Both description labels are children of Panel_att_pn, so renaming that node changes both
		// of their paths.
		Label_attDesLeft_txt = mTransform.Find("Panel_att_pn/Label_attDesLeft_txt").GetComponent<UILabel>();
		Label_attDesRight_txt = mTransform.Find("Panel_att_pn/Label_attDesRight_txt").GetComponent<UILabel>();
	}
	public override void OnDestroy() {
		base.OnDestroy();
		Button_close_go = null;
		Panel_att_pn = null;
		Label_attDesLeft_txt = null;
		Label_attDesRight_txt = null;
	}
}
