/// <summary>
/// Caches the widgets of a screen built under a data node. Its bg node holds a top sprite, a title
/// label, a sprite named Read_sp, two text labels and a help button. A list panel holds a scroll
/// bar and a grid object, a model object holds four numbered children, and there is a NationalMap
/// object. OnAwake finds each one by path from mTransform, and OnDestroy nulls them after the base
/// call.
/// </summary>
public class PeakTrialUIPanel : UI.PanelBase
{
	[UnityEngine.HideInInspector] public UISprite top_sp;
	[UnityEngine.HideInInspector] public UILabel title_txt;
	[UnityEngine.HideInInspector] public UISprite Read_sp;
	[UnityEngine.HideInInspector] public UILabel surplus_txt;
	[UnityEngine.HideInInspector] public UILabel des_txt;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject Button_help_go;
	[UnityEngine.HideInInspector] public UIPanel list_pn;
	[UnityEngine.HideInInspector] public UIScrollBar scrollBar_scrollBar;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject Grid_Others_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject model_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject model1_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject model2_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject model3_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject model4_go;
	[UnityEngine.HideInInspector] public UnityEngine.GameObject NationalMap_go;
	
	public override void OnAwake(UnityEngine.GameObject viewGO) 
	{
		base.OnAwake(viewGO);
		// Every path starts at data. title_txt is one level deeper than its bg siblings, under a
		// title node that is not cached.
		top_sp = mTransform.Find("data/bg/top_sp").GetComponent<UISprite>();
		title_txt = mTransform.Find("data/bg/title/title_txt").GetComponent<UILabel>();
		Read_sp = mTransform.Find("data/bg/Read_sp").GetComponent<UISprite>();
		surplus_txt = mTransform.Find("data/bg/surplus_txt").GetComponent<UILabel>();
		des_txt = mTransform.Find("data/bg/des_txt").GetComponent<UILabel>();
		Button_help_go = mTransform.Find("data/bg/Button_help_go").gameObject;
		list_pn = mTransform.Find("data/list_pn").GetComponent<UIPanel>();
		// The scroll bar and Grid_Others_go are both children of list_pn, so their paths carry its
		// name and must change with it.
		scrollBar_scrollBar = mTransform.Find("data/list_pn/scrollBar_scrollBar").GetComponent<UIScrollBar>();
		Grid_Others_go = mTransform.Find("data/list_pn/Grid_Others_go").gameObject;
		model_go = mTransform.Find("data/model_go").gameObject;
		// model1_go to model4_go are direct children of model_go and are found by fixed names, so
		// a fifth slot would need a new field, lookup and clear.
		model1_go = mTransform.Find("data/model_go/model1_go").gameObject;
		model2_go = mTransform.Find("data/model_go/model2_go").gameObject;
		model3_go = mTransform.Find("data/model_go/model3_go").gameObject;
		model4_go = mTransform.Find("data/model_go/model4_go").gameObject;
		NationalMap_go = mTransform.Find("data/NationalMap_go").gameObject;
	}

	public override void OnDestroy() 
	{
		// After base.OnDestroy, every field is reset to null, so any use of this panel after
		// destruction reads null instead of the view's objects.
		base.OnDestroy();
		top_sp = null;
		title_txt = null;
		Read_sp = null;
		surplus_txt = null;
		des_txt = null;
		Button_help_go = null;
		list_pn = null;
		scrollBar_scrollBar = null;
		Grid_Others_go = null;
		model_go = null;
		model1_go = null;
		model2_go = null;
		model3_go = null;
		model4_go = null;
		NationalMap_go = null;
	}
}
