/*
 * Caches the controls of one window node, Obj_using_num_wind_go. Its children include a tips
 * label, close, use, min and max buttons, name, count and usage labels, an icon GameObject, and a
 * bar GameObject with a fill sprite. Every one of the thirteen lookups starts from that window
 * node, so moving it breaks them all at once. base.OnAwake runs first, and OnDestroy nulls each
 * field after base.OnDestroy.
 */
using UnityEngine;
using UI;

public class UsingPropUIPanel : UI.PanelBase {
	[HideInInspector]
	public GameObject Obj_using_num_wind_go;
	[HideInInspector]
	public UILabel Tips_txt;
	[HideInInspector]
	public UIButton Button_close_btn;
	[HideInInspector]
	public GameObject InsIcon_go;
	[HideInInspector]
	public UILabel Label_name_txt;
	[HideInInspector]
	public UILabel Label_num_txt;
	[HideInInspector]
	public UILabel Label_FunctionUse_txt;
	[HideInInspector]
	public UIButton Button_using_btn;
	[HideInInspector]
	public UILabel functionbutton_txt;
	[HideInInspector]
	public UIButton Button_min_btn;
	[HideInInspector]
	public UIButton Button_max_btn;
	[HideInInspector]
	public GameObject Bar_seleteNum_go;
	[HideInInspector]
	public UISprite fillBar_sp;
	
	public override void OnAwake(GameObject viewGO) {
		base.OnAwake(viewGO);
		Obj_using_num_wind_go = mTransform.Find("Obj_using_num_wind_go").gameObject;
		// Tips_txt sits under an intermediate BG node that has no field of its own.
		Tips_txt = mTransform.Find("Obj_using_num_wind_go/BG/Tips_txt").GetComponent<UILabel>();
		Button_close_btn = mTransform.Find("Obj_using_num_wind_go/Button_close_btn").GetComponent<UIButton>();
		InsIcon_go = mTransform.Find("Obj_using_num_wind_go/InsIcon_go").gameObject;
		Label_name_txt = mTransform.Find("Obj_using_num_wind_go/Label_name_txt").GetComponent<UILabel>();
		Label_num_txt = mTransform.Find("Obj_using_num_wind_go/Label_num_txt").GetComponent<UILabel>();
		Label_FunctionUse_txt = mTransform.Find("Obj_using_num_wind_go/Label_FunctionUse_txt").GetComponent<UILabel>();
		Button_using_btn = mTransform.Find("Obj_using_num_wind_go/Button_using_btn").GetComponent<UIButton>();
		// functionbutton_txt is nested inside Button_using_btn, so the use button's label is
		// reached through this separate field.
		functionbutton_txt = mTransform.Find("Obj_using_num_wind_go/Button_using_btn/functionbutton_txt").GetComponent<UILabel>();
		Button_min_btn = mTransform.Find("Obj_using_num_wind_go/Button_min_btn").GetComponent<UIButton>();
		Button_max_btn = mTransform.Find("Obj_using_num_wind_go/Button_max_btn").GetComponent<UIButton>();
		Bar_seleteNum_go = mTransform.Find("Obj_using_num_wind_go/Bar_seleteNum_go").gameObject;
		// fillBar_sp is a child of Bar_seleteNum_go. The bar is cached as a GameObject and only
		// its fill as a UISprite.
		fillBar_sp = mTransform.Find("Obj_using_num_wind_go/Bar_seleteNum_go/fillBar_sp").GetComponent<UISprite>();
	}
	public override void OnDestroy() {
		base.OnDestroy();
		Obj_using_num_wind_go = null;
		Tips_txt = null;
		Button_close_btn = null;
		InsIcon_go = null;
		Label_name_txt = null;
		Label_num_txt = null;
		Label_FunctionUse_txt = null;
		Button_using_btn = null;
		functionbutton_txt = null;
		Button_min_btn = null;
		Button_max_btn = null;
		Bar_seleteNum_go = null;
		fillBar_sp = null;
	}
}
