/*
 * Collects references to the widgets of a cross-city war embattle view. The view has five filter
 * toggles, a hero list panel driven by an MUIWrapContent, and a grid of three hero group blocks.
 * It also has two root-level objects whose names contain DrapLimit. OnAwake resolves every widget
 * by a fixed path below mTransform, and OnDestroy clears the fields, so other code can use them
 * only between those calls.
 */
using UnityEngine;

public class CrossCityWarEmbattleUIPanel : UI.PanelBase
{
	#region UI define
	/// <summary>
	/// The five toggles are all children of a node named Toggle, which is not itself stored. Each
	/// one is fetched as a UIToggle, so that component must be present on each.
	/// </summary>
	[HideInInspector]
	public UIToggle Toggle_quanbu_tog;
	[HideInInspector]
	public UIToggle Toggle_wei_tog;
	[HideInInspector]
	public UIToggle Toggle_shu_tog;
	[HideInInspector]
	public UIToggle Toggle_wu_tog;
	[HideInInspector]
	public UIToggle Toggle_qunxiong_tog;
	[HideInInspector]
	public UIPanel HeroList_pn;
	[HideInInspector]
	public MUIWrapContent HeroList_warp;
	[HideInInspector]
	public GameObject Check_go;
	[HideInInspector]
	public UIGrid HeroGroup_grd;
	[HideInInspector]
	public GameObject HeroGroupAll01_go;
	[HideInInspector]
	public GameObject HeroGroupDraw01_go;
	[HideInInspector]
	public UILabel HeroGroup01Power_txt;
	[HideInInspector]
	public GameObject HeroGroup01_go;
	[HideInInspector]
	public GameObject HeroGroupAll02_go;
	[HideInInspector]
	public GameObject HeroGroupDraw02_go;
	[HideInInspector]
	public UILabel HeroGroup02Power_txt;
	[HideInInspector]
	public GameObject HeroGroup02_go;
	[HideInInspector]
	public GameObject HeroGroupAll03_go;
	[HideInInspector]
	public GameObject HeroGroupDraw03_go;
	[HideInInspector]
	public UILabel HeroGroup03Power_txt;
	[HideInInspector]
	public GameObject HeroGroup03_go;
	[HideInInspector]
	public GameObject DrapLimitDownLeft_go;
	[HideInInspector]
	public GameObject DrapLimitTopRight_go;
	#endregion
	

	#region mono or interface methods
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);

		Toggle_quanbu_tog = mTransform.Find("Toggle/Toggle_quanbu_tog").GetComponent<UIToggle>();
		
		Toggle_wei_tog = mTransform.Find("Toggle/Toggle_wei_tog").GetComponent<UIToggle>();
		
		Toggle_shu_tog = mTransform.Find("Toggle/Toggle_shu_tog").GetComponent<UIToggle>();
		
		Toggle_wu_tog = mTransform.Find("Toggle/Toggle_wu_tog").GetComponent<UIToggle>();
		
		Toggle_qunxiong_tog = mTransform.Find("Toggle/Toggle_qunxiong_tog").GetComponent<UIToggle>();
		
		HeroList_pn = mTransform.Find("HeroListGo/HeroList_pn").GetComponent<UIPanel>();
		
		// The wrap content and Check_go are both children of HeroList_pn, which sits under
		// HeroListGo.
		HeroList_warp = mTransform.Find("HeroListGo/HeroList_pn/HeroList_warp").GetComponent<MUIWrapContent>();
		
		Check_go = mTransform.Find("HeroListGo/HeroList_pn/Check_go").gameObject;
		
		// The three group blocks share one subtree layout: HeroGroupAllNN_go/HeroGroupGo/NeedDepth
		// holds the Draw object and the Power label, while HeroGroupGo directly holds
		// HeroGroupNN_go. The number NN in each path matches the field suffix. For example, group
		// 02 reads its label from HeroGroupAll02_go/HeroGroupGo/NeedDepth/HeroGroup02Power_txt.
		HeroGroup_grd = mTransform.Find("HeroGroup_grd").GetComponent<UIGrid>();
		
		HeroGroupAll01_go = mTransform.Find("HeroGroup_grd/HeroGroupAll01_go").gameObject;
		
		HeroGroupDraw01_go = mTransform.Find("HeroGroup_grd/HeroGroupAll01_go/HeroGroupGo/NeedDepth/HeroGroupDraw01_go").gameObject;
		
		HeroGroup01Power_txt = mTransform.Find("HeroGroup_grd/HeroGroupAll01_go/HeroGroupGo/NeedDepth/HeroGroup01Power_txt").GetComponent<UILabel>();
		
		HeroGroup01_go = mTransform.Find("HeroGroup_grd/HeroGroupAll01_go/HeroGroupGo/HeroGroup01_go").gameObject;
		
		HeroGroupAll02_go = mTransform.Find("HeroGroup_grd/HeroGroupAll02_go").gameObject;
		
		HeroGroupDraw02_go = mTransform.Find("HeroGroup_grd/HeroGroupAll02_go/HeroGroupGo/NeedDepth/HeroGroupDraw02_go").gameObject;
		
		HeroGroup02Power_txt = mTransform.Find("HeroGroup_grd/HeroGroupAll02_go/HeroGroupGo/NeedDepth/HeroGroup02Power_txt").GetComponent<UILabel>();
		
		HeroGroup02_go = mTransform.Find("HeroGroup_grd/HeroGroupAll02_go/HeroGroupGo/HeroGroup02_go").gameObject;
		
		HeroGroupAll03_go = mTransform.Find("HeroGroup_grd/HeroGroupAll03_go").gameObject;
		
		HeroGroupDraw03_go = mTransform.Find("HeroGroup_grd/HeroGroupAll03_go/HeroGroupGo/NeedDepth/HeroGroupDraw03_go").gameObject;
		
		HeroGroup03Power_txt = mTransform.Find("HeroGroup_grd/HeroGroupAll03_go/HeroGroupGo/NeedDepth/HeroGroup03Power_txt").GetComponent<UILabel>();
		
		HeroGroup03_go = mTransform.Find("HeroGroup_grd/HeroGroupAll03_go/HeroGroupGo/HeroGroup03_go").gameObject;
		
		// These two objects are children of the root and are only stored here.
		DrapLimitDownLeft_go = mTransform.Find("DrapLimitDownLeft_go").gameObject;
		
		DrapLimitTopRight_go = mTransform.Find("DrapLimitTopRight_go").gameObject;
	}
	
	public override void OnDestroy ()
	{
		// The base teardown runs first, then each field is set to null. This drops the panel's
		// references without destroying the objects.
		base.OnDestroy ();
		Toggle_quanbu_tog = null;
		Toggle_wei_tog = null;
		Toggle_shu_tog = null;
		Toggle_wu_tog = null;
		Toggle_qunxiong_tog = null;
		HeroList_pn = null;
		HeroList_warp = null;
		Check_go = null;
		HeroGroup_grd = null;
		HeroGroupAll01_go = null;
		HeroGroupDraw01_go = null;
		HeroGroup01Power_txt = null;
		HeroGroup01_go = null;
		HeroGroupAll02_go = null;
		HeroGroupDraw02_go = null;
		HeroGroup02Power_txt = null;
		HeroGroup02_go = null;
		HeroGroupAll03_go = null;
		HeroGroupDraw03_go = null;
		HeroGroup03Power_txt = null;
		HeroGroup03_go = null;
		DrapLimitDownLeft_go = null;
		DrapLimitTopRight_go = null;
	}
	#endregion
	

	#region nonpublic method
	#endregion
	

	#region public method
	#endregion
	
}
