/*
 * Wires a dialog's title, two info labels, an Obj_Gold_go group holding Label_Ingots_txt, an item
 * grid inside its own panel, and close, cancel and confirm buttons to public fields in OnAwake. It
 * nulls the same fields in OnDestroy.
 */
using UnityEngine;

public class PreviewUIPanel : UI.PanelBase
{
	[HideInInspector] public UILabel title_txt;
	[HideInInspector] public UIButton Button_Close_btn;
	[HideInInspector] public UILabel Label_upInfo_txt;
	[HideInInspector] public UILabel Label_downInfo_txt;
	[HideInInspector] public GameObject Obj_Gold_go;
	[HideInInspector] public UILabel Label_Ingots_txt;
	[HideInInspector] public UIPanel Panel_PreviewItem_pn;
	[HideInInspector] public UIGrid Grid_propItem_grd;
	[HideInInspector] public UIButton Button_Cancel_btn;
	[HideInInspector] public UIButton Button_Sure_btn;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// The title label lives under a BiaotiBG node that is not cached itself. That node's name
		// must still match for this path to resolve.
		title_txt = mTransform.Find("BiaotiBG/title_txt").GetComponent<UILabel>();
		Button_Close_btn = mTransform.Find("Button_Close_btn").GetComponent<UIButton>();
		Label_upInfo_txt = mTransform.Find("Obj_Lable/Label_upInfo_txt").GetComponent<UILabel>();
		Label_downInfo_txt = mTransform.Find("Obj_Lable/Label_downInfo_txt").GetComponent<UILabel>();
		// Obj_Gold_go is held as a GameObject rather than a component, so the whole group,
		// including the ingot label below it, can be activated or hidden as a unit.
		Obj_Gold_go = mTransform.Find("Obj_Lable/Obj_Gold_go").gameObject;
		Label_Ingots_txt = mTransform.Find("Obj_Lable/Obj_Gold_go/Label_Ingots_txt").GetComponent<UILabel>();
		Panel_PreviewItem_pn = mTransform.Find("Panel_PreviewItem_pn").GetComponent<UIPanel>();
		// The grid and its enclosing Panel_PreviewItem_pn are both cached, so each can be reached
		// without a second lookup.
		Grid_propItem_grd = mTransform.Find("Panel_PreviewItem_pn/Grid_propItem_grd").GetComponent<UIGrid>();
		Button_Cancel_btn = mTransform.Find("Button_Cancel_btn").GetComponent<UIButton>();
		Button_Sure_btn = mTransform.Find("Button_Sure_btn").GetComponent<UIButton>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		title_txt = null;
		Button_Close_btn = null;
		Label_upInfo_txt = null;
		Label_downInfo_txt = null;
		Obj_Gold_go = null;
		Label_Ingots_txt = null;
		Panel_PreviewItem_pn = null;
		Grid_propItem_grd = null;
		Button_Cancel_btn = null;
		Button_Sure_btn = null;
	}
}
