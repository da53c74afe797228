/*
 * Looks up an icon holder, a prop block with its info panel, info label and count label, a
 * background sprite and a name label under mTransform when the panel awakes. It releases every one
 * of those references after base.OnDestroy.
 */
using UnityEngine;

public class PropBigToolTipUIPanel : UI.PanelBase
{
	[HideInInspector] public GameObject InsIcon_go;
	[HideInInspector] public GameObject Obj_Prop_go;
	[HideInInspector] public UIPanel Info_pn;
	[HideInInspector] public UILabel Info_txt;
	[HideInInspector] public UILabel Label_num_txt;
	[HideInInspector] public UISprite Sprite_Bace_sp;
	[HideInInspector] public UILabel Lable_name_txt;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		InsIcon_go = mTransform.Find("InsIcon_go").gameObject;
		Obj_Prop_go = mTransform.Find("Obj_Prop_go").gameObject;
		// Info_pn, Info_txt and Label_num_txt are all nested under Obj_Prop_go, so their paths
		// depend on that node's exact name.
		Info_pn = mTransform.Find("Obj_Prop_go/Info_pn").GetComponent<UIPanel>();
		Info_txt = mTransform.Find("Obj_Prop_go/Info_pn/Info_txt").GetComponent<UILabel>();
		Label_num_txt = mTransform.Find("Obj_Prop_go/Label_num_txt").GetComponent<UILabel>();
		Sprite_Bace_sp = mTransform.Find("Sprite_Bace_sp").GetComponent<UISprite>();
		Lable_name_txt = mTransform.Find("Lable_name_txt").GetComponent<UILabel>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		InsIcon_go = null;
		Obj_Prop_go = null;
		Info_pn = null;
		Info_txt = null;
		Label_num_txt = null;
		Sprite_Bace_sp = null;
		Lable_name_txt = null;
	}
}
