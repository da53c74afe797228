/*
 * Binds the head-icon change screen's widgets to public fields so that other code can drive the
 * screen through this panel. OnAwake lets the base panel set up first, then finds each widget by a
 * fixed path below mTransform. The widgets are a BG group with the exchange, close and attribute
 * controls, two toggle groups whose toggles each own a label, a HeadIcon panel, the else_go detail
 * area and a ToggleCut pair of toggles. OnAwake fills the fields, and OnDestroy runs the base
 * teardown and then sets them back to null.
 */
using UnityEngine;

public class PlayerChangeHeadIconUIPanel : UI.PanelBase
{
  
	/// <summary>
	/// HideInInspector keeps these public fields out of the Unity Inspector, so they are not wired
	/// in the editor and take their values from OnAwake.
	/// </summary>
	[HideInInspector]
	public GameObject change_go;
	[HideInInspector]
	public UILabel usebtnshop_txt;
	[HideInInspector]
	public UIButton exchange_btn;
	[HideInInspector]
	public GameObject Button_close_go;
	[HideInInspector]
	public UIButton attrall_btn;
	[HideInInspector]
	public UIPanel Toggle1_pn;
	[HideInInspector]
	public UIToggle Toggle_All_tog;
	[HideInInspector]
	public UILabel All_font_txt;
	[HideInInspector]
	public UIToggle Toggle_Wu_tog;
	[HideInInspector]
	public UILabel Wu_font_txt;
	[HideInInspector]
	public UIToggle Toggle_Huo_tog;
	[HideInInspector]
	public UILabel Huo_font_txt;
	[HideInInspector]
	public UIToggle Toggle_Cheng_tog;
	[HideInInspector]
	public UILabel Cheng_font_txt;
	/// <summary>
	/// The second toggle group has six toggles against the four in Toggle1_pn, and each label is
	/// again looked up as a child of its toggle.
	/// </summary>
	[HideInInspector]
	public UIPanel Toggle2_pn;
	[HideInInspector]
	public UIToggle Toggle_All2_tog;
	[HideInInspector]
	public UILabel All2_font_txt;
	[HideInInspector]
	public UIToggle Toggle_Vip2_tog;
	[HideInInspector]
	public UILabel Vip2_font_txt;
	[HideInInspector]
	public UIToggle Toggle_Wu2_tog;
	[HideInInspector]
	public UILabel Wu2_font_txt;
	[HideInInspector]
	public UIToggle Toggle_Huo2_tog;
	[HideInInspector]
	public UILabel Huo2_font_txt;
	[HideInInspector]
	public UIToggle Toggle_Shi2_tog;
	[HideInInspector]
	public UILabel Shi2_font_txt;
	[HideInInspector]
	public UIToggle Toggle_Kua2_tog;
	[HideInInspector]
	public UILabel Kua2_font_txt;
	[HideInInspector]
	public UIPanel HeadIcon_pn;
	[HideInInspector]
	public GameObject HeadIcon_go;
	[HideInInspector]
	public GameObject else_go;
	[HideInInspector]
	public UISprite headback_sp;
	[HideInInspector]
	public UISprite frameeff_sp;
	[HideInInspector]
	public UISprite head_sp;
	[HideInInspector]
	public UISprite frame_sp;
	[HideInInspector]
	public UILabel name_txt;
	[HideInInspector]
	public UILabel des_txt;
	[HideInInspector]
	public UILabel time_txt;
	[HideInInspector]
	public UIButton use_btn;
	[HideInInspector]
	public UILabel usebtntxt_txt;
	[HideInInspector]
	public UIPanel Panel_att_pn;
	/// <summary>
	/// This grid sits inside Panel_att_pn, while Obj_attItem_go below hangs directly under else_go
	/// and not under this grid.
	/// </summary>
	[HideInInspector]
	public UIGrid Grid_attList_grd;
	[HideInInspector]
	public GameObject Obj_attItem_go;
	[HideInInspector]
	public UILabel attrkey_txt;
	[HideInInspector]
	public UILabel attrvalue_txt;
	[HideInInspector]
	public UIPanel ToggleCut_pn;
	[HideInInspector]
	public UIToggle head_tog;
	[HideInInspector]
	public UIToggle headframe_tog;
	/// <summary>
	/// Each Transform.Find starts again from mTransform and takes a slash path of exact child
	/// names. Moving or renaming a node in the prefab therefore affects only the line with that
	/// path, where Find returns null and the following .gameObject or GetComponent call throws a
	/// NullReferenceException.
	/// </summary>
	public override void OnAwake( GameObject viewGO )
	{
		// The base call comes first because every lookup below reads mTransform.
		base.OnAwake( viewGO );
		
		// Widgets held as GameObject, such as change_go, are taken through .gameObject. The rest
		// use GetComponent, which gives null instead of throwing when the node exists but lacks
		// that component.
		change_go =  mTransform.Find("BG/change_go").gameObject;
		usebtnshop_txt =  mTransform.Find("BG/change_go/usebtnshop_txt").GetComponent<UILabel>();
		exchange_btn =  mTransform.Find("BG/change_go/exchange_btn").GetComponent<UIButton>();
		Button_close_go =  mTransform.Find("BG/Button_close_go").gameObject;
		attrall_btn =  mTransform.Find("BG/attrall_btn").GetComponent<UIButton>();
		Toggle1_pn =  mTransform.Find("Toggle1_pn").GetComponent<UIPanel>();
		Toggle_All_tog =  mTransform.Find("Toggle1_pn/Toggle_All_tog").GetComponent<UIToggle>();
		All_font_txt =  mTransform.Find("Toggle1_pn/Toggle_All_tog/All_font_txt").GetComponent<UILabel>();
		Toggle_Wu_tog =  mTransform.Find("Toggle1_pn/Toggle_Wu_tog").GetComponent<UIToggle>();
		Wu_font_txt =  mTransform.Find("Toggle1_pn/Toggle_Wu_tog/Wu_font_txt").GetComponent<UILabel>();
		Toggle_Huo_tog =  mTransform.Find("Toggle1_pn/Toggle_Huo_tog").GetComponent<UIToggle>();
		Huo_font_txt =  mTransform.Find("Toggle1_pn/Toggle_Huo_tog/Huo_font_txt").GetComponent<UILabel>();
		Toggle_Cheng_tog =  mTransform.Find("Toggle1_pn/Toggle_Cheng_tog").GetComponent<UIToggle>();
		Cheng_font_txt =  mTransform.Find("Toggle1_pn/Toggle_Cheng_tog/Cheng_font_txt").GetComponent<UILabel>();
		Toggle2_pn =  mTransform.Find("Toggle2_pn").GetComponent<UIPanel>();
		Toggle_All2_tog =  mTransform.Find("Toggle2_pn/Toggle_All2_tog").GetComponent<UIToggle>();
		All2_font_txt =  mTransform.Find("Toggle2_pn/Toggle_All2_tog/All2_font_txt").GetComponent<UILabel>();
		Toggle_Vip2_tog =  mTransform.Find("Toggle2_pn/Toggle_Vip2_tog").GetComponent<UIToggle>();
		Vip2_font_txt =  mTransform.Find("Toggle2_pn/Toggle_Vip2_tog/Vip2_font_txt").GetComponent<UILabel>();
		Toggle_Wu2_tog =  mTransform.Find("Toggle2_pn/Toggle_Wu2_tog").GetComponent<UIToggle>();
		Wu2_font_txt =  mTransform.Find("Toggle2_pn/Toggle_Wu2_tog/Wu2_font_txt").GetComponent<UILabel>();
		Toggle_Huo2_tog =  mTransform.Find("Toggle2_pn/Toggle_Huo2_tog").GetComponent<UIToggle>();
		Huo2_font_txt =  mTransform.Find("Toggle2_pn/Toggle_Huo2_tog/Huo2_font_txt").GetComponent<UILabel>();
		Toggle_Shi2_tog =  mTransform.Find("Toggle2_pn/Toggle_Shi2_tog").GetComponent<UIToggle>();
		Shi2_font_txt =  mTransform.Find("Toggle2_pn/Toggle_Shi2_tog/Shi2_font_txt").GetComponent<UILabel>();
		Toggle_Kua2_tog =  mTransform.Find("Toggle2_pn/Toggle_Kua2_tog").GetComponent<UIToggle>();
		Kua2_font_txt =  mTransform.Find("Toggle2_pn/Toggle_Kua2_tog/Kua2_font_txt").GetComponent<UILabel>();
		HeadIcon_pn =  mTransform.Find("HeadIcon_pn").GetComponent<UIPanel>();
		HeadIcon_go =  mTransform.Find("HeadIcon_pn/HeadIcon_go").gameObject;
		// else_go groups the detail display: background, effect, head and frame sprites, the name,
		// description and time labels, the use button with its label, and the attribute panel.
		else_go =  mTransform.Find("else_go").gameObject;
		headback_sp =  mTransform.Find("else_go/headback_sp").GetComponent<UISprite>();
		frameeff_sp =  mTransform.Find("else_go/frameeff_sp").GetComponent<UISprite>();
		head_sp =  mTransform.Find("else_go/head_sp").GetComponent<UISprite>();
		frame_sp =  mTransform.Find("else_go/frame_sp").GetComponent<UISprite>();
		name_txt =  mTransform.Find("else_go/name_txt").GetComponent<UILabel>();
		des_txt =  mTransform.Find("else_go/des_txt").GetComponent<UILabel>();
		time_txt =  mTransform.Find("else_go/time_txt").GetComponent<UILabel>();
		use_btn =  mTransform.Find("else_go/use_btn").GetComponent<UIButton>();
		usebtntxt_txt =  mTransform.Find("else_go/use_btn/usebtntxt_txt").GetComponent<UILabel>();
		Panel_att_pn =  mTransform.Find("else_go/Panel_att_pn").GetComponent<UIPanel>();
		Grid_attList_grd =  mTransform.Find("else_go/Panel_att_pn/Grid_attList_grd").GetComponent<UIGrid>();
		// The key and value labels are read from inside Obj_attItem_go, so the paths must change
		// with it if that node moves.
		Obj_attItem_go =  mTransform.Find("else_go/Obj_attItem_go").gameObject;
		attrkey_txt =  mTransform.Find("else_go/Obj_attItem_go/attrkey_txt").GetComponent<UILabel>();
		attrvalue_txt =  mTransform.Find("else_go/Obj_attItem_go/attrvalue_txt").GetComponent<UILabel>();
		// ToggleCut_pn holds the two toggles head_tog and headframe_tog, each with a label child.
		ToggleCut_pn =  mTransform.Find("ToggleCut_pn").GetComponent<UIPanel>();
		head_tog =  mTransform.Find("ToggleCut_pn/head_tog").GetComponent<UIToggle>();
		All_font_txt =  mTransform.Find("ToggleCut_pn/head_tog/All_font_txt").GetComponent<UILabel>();
		headframe_tog =  mTransform.Find("ToggleCut_pn/headframe_tog").GetComponent<UIToggle>();
		Wu_font_txt =  mTransform.Find("ToggleCut_pn/headframe_tog/Wu_font_txt").GetComponent<UILabel>();
	}
	
	/// <summary>
	/// Runs the base teardown first, then nulls each field so the panel keeps no references to the
	/// view's objects after it is destroyed.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		
		change_go = null;
		usebtnshop_txt = null;
		exchange_btn = null;
		Button_close_go = null;
		attrall_btn = null;
		Toggle1_pn = null;
		Toggle_All_tog = null;
		All_font_txt = null;
		Toggle_Wu_tog = null;
		Wu_font_txt = null;
		Toggle_Huo_tog = null;
		Huo_font_txt = null;
		Toggle_Cheng_tog = null;
		Cheng_font_txt = null;
		Toggle2_pn = null;
		Toggle_All2_tog = null;
		All2_font_txt = null;
		Toggle_Vip2_tog = null;
		Vip2_font_txt = null;
		Toggle_Wu2_tog = null;
		Wu2_font_txt = null;
		Toggle_Huo2_tog = null;
		Huo2_font_txt = null;
		Toggle_Shi2_tog = null;
		Shi2_font_txt = null;
		Toggle_Kua2_tog = null;
		Kua2_font_txt = null;
		HeadIcon_pn = null;
		HeadIcon_go = null;
		else_go = null;
		headback_sp = null;
		frameeff_sp = null;
		head_sp = null;
		frame_sp = null;
		name_txt = null;
		des_txt = null;
		time_txt = null;
		use_btn = null;
		usebtntxt_txt = null;
		Panel_att_pn = null;
		Grid_attList_grd = null;
		Obj_attItem_go = null;
		attrkey_txt = null;
		attrvalue_txt = null;
		ToggleCut_pn = null;
		head_tog = null;
		All_font_txt = null;
		headframe_tog = null;
		Wu_font_txt = null;
	}
	
}
