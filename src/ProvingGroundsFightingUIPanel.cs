/*
 * Resolves twenty-four child objects of one view in OnAwake, all under a single data root. Under
 * bg are labels, sprites, a model slot, a dialog and three box effects. The data root also holds a
 * list_pn scroll list, a mask, and a baoxiang group with two button sprites, a label and an
 * effect. OnDestroy sets each of these fields back to null after base.OnDestroy.
 */
using UnityEngine;

public class ProvingGroundsFightingUIPanel : UI.PanelBase
{
	[HideInInspector] public UILabel wuhun_txt;
	[HideInInspector] public UISprite add_sp;
	[HideInInspector] public UISprite shop_sp;
	[HideInInspector] public UISprite close_sp;
	[HideInInspector] public UISprite top_sp;
	[HideInInspector] public UISprite shaodang_sp;
	[HideInInspector] public GameObject Effect_go;
	[HideInInspector] public UILabel title_txt;
	[HideInInspector] public UISprite Read_sp;
	[HideInInspector] public GameObject model_go;
	[HideInInspector] public GameObject dialog_go;
	[HideInInspector] public UILabel dialog_txt;
	[HideInInspector] public GameObject BoxEffect_go;
	[HideInInspector] public GameObject jin_go;
	[HideInInspector] public GameObject tie_go;
	[HideInInspector] public GameObject tong_go;
	[HideInInspector] public UIPanel list_pn;
	[HideInInspector] public UIScrollBar scrollBar_scrollBar;
	[HideInInspector] public GameObject Grid_Others_go;
	[HideInInspector] public GameObject mask_go;
	[HideInInspector] public UISprite baoxiangCloseBtn_sp;
	[HideInInspector] public UISprite baoxiangOpenBtn_sp;
	[HideInInspector] public UILabel baoxiang_txt;
	[HideInInspector] public GameObject boxEffect_go;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// Every path begins with data, so renaming that root makes this first Find throw before
		// any of the twenty-four fields is set.
		wuhun_txt = mTransform.Find("data/bg/wuhun/wuhun_txt").GetComponent<UILabel>();
		add_sp = mTransform.Find("data/bg/wuhun/add_sp").GetComponent<UISprite>();
		shop_sp = mTransform.Find("data/bg/shop_sp").GetComponent<UISprite>();
		close_sp = mTransform.Find("data/bg/close_sp").GetComponent<UISprite>();
		top_sp = mTransform.Find("data/bg/top_sp").GetComponent<UISprite>();
		shaodang_sp = mTransform.Find("data/bg/shaodang_sp").GetComponent<UISprite>();
		// Effect_go is a child of shaodang_sp, so deactivating that sprite's GameObject also
		// deactivates the effect.
		Effect_go = mTransform.Find("data/bg/shaodang_sp/Effect_go").gameObject;
		title_txt = mTransform.Find("data/bg/title/title_txt").GetComponent<UILabel>();
		Read_sp = mTransform.Find("data/bg/Read_sp").GetComponent<UISprite>();
		model_go = mTransform.Find("data/bg/model_go").gameObject;
		dialog_go = mTransform.Find("data/bg/dialog_go").gameObject;
		dialog_txt = mTransform.Find("data/bg/dialog_go/dialog_txt").GetComponent<UILabel>();
		BoxEffect_go = mTransform.Find("data/bg/BoxEffect_go").gameObject;
		// jin_go, tie_go and tong_go are siblings under BoxEffect_go. They are cached separately
		// so each can be switched on or off on its own.
		jin_go = mTransform.Find("data/bg/BoxEffect_go/jin_go").gameObject;
		tie_go = mTransform.Find("data/bg/BoxEffect_go/tie_go").gameObject;
		tong_go = mTransform.Find("data/bg/BoxEffect_go/tong_go").gameObject;
		list_pn = mTransform.Find("data/list_pn").GetComponent<UIPanel>();
		// scrollBar_scrollBar and Grid_Others_go are siblings inside list_pn; neither is nested in
		// the other.
		scrollBar_scrollBar = mTransform.Find("data/list_pn/scrollBar_scrollBar").GetComponent<UIScrollBar>();
		Grid_Others_go = mTransform.Find("data/list_pn/Grid_Others_go").gameObject;
		mask_go = mTransform.Find("data/mask_go").gameObject;
		baoxiangCloseBtn_sp = mTransform.Find("data/baoxiang/baoxiangCloseBtn_sp").GetComponent<UISprite>();
		baoxiangOpenBtn_sp = mTransform.Find("data/baoxiang/baoxiangOpenBtn_sp").GetComponent<UISprite>();
		baoxiang_txt = mTransform.Find("data/baoxiang/baoxiang_txt").GetComponent<UILabel>();
		// boxEffect_go differs from BoxEffect_go only in letter case. They are distinct fields
		// pointing at different nodes: this one under baoxiang, the other under bg.
		boxEffect_go = mTransform.Find("data/baoxiang/boxEffect_go").gameObject;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		// Clearing the fields drops this panel's references to the view's objects. Any read of a
		// field after this point gets null.
		wuhun_txt = null;
		add_sp = null;
		shop_sp = null;
		close_sp = null;
		top_sp = null;
		shaodang_sp = null;
		Effect_go = null;
		title_txt = null;
		Read_sp = null;
		model_go = null;
		dialog_go = null;
		dialog_txt = null;
		BoxEffect_go = null;
		jin_go = null;
		tie_go = null;
		tong_go = null;
		list_pn = null;
		scrollBar_scrollBar = null;
		Grid_Others_go = null;
		mask_go = null;
		baoxiangCloseBtn_sp = null;
		baoxiangOpenBtn_sp = null;
		baoxiang_txt = null;
		boxEffect_go = null;
	}
}
