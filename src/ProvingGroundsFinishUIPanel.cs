/*
 * Looks up a background object, level and ChuangGuan labels, and a scroll view panel with its
 * grid, icon widget and scroll bar by path when the panel awakes. It clears the same fields on
 * destroy.
 */
using UnityEngine;

public class ProvingGroundsFinishUIPanel : UI.PanelBase
{
	[HideInInspector] public GameObject bg_go;
	[HideInInspector] public UILabel CurrentLevel_txt;
	[HideInInspector] public UILabel ChuangGuan_txt;
	[HideInInspector] public UIPanel GridScrollView_pn;
	[HideInInspector] public GameObject Grid_go;
	[HideInInspector] public UIWidget Icon_inicon;
	[HideInInspector] public UIScrollBar scrollBar_scrollBar;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		bg_go = mTransform.Find("bg/bg_go").gameObject;
		// Only the leaf labels are cached. Their parents, CurrentLevel and ChuangGuanLable, must
		// still exist under these exact names for the lookups to resolve.
		CurrentLevel_txt = mTransform.Find("CurrentLevel/CurrentLevel_txt").GetComponent<UILabel>();
		ChuangGuan_txt = mTransform.Find("ChuangGuanLable/ChuangGuan_txt").GetComponent<UILabel>();
		GridScrollView_pn = mTransform.Find("GridScrollView_pn").GetComponent<UIPanel>();
		Grid_go = mTransform.Find("GridScrollView_pn/Grid_go").gameObject;
		// Icon_inicon sits directly under GridScrollView_pn beside Grid_go, not inside the grid.
		Icon_inicon = mTransform.Find("GridScrollView_pn/Icon_inicon").GetComponent<UIWidget>();
		scrollBar_scrollBar = mTransform.Find("GridScrollView_pn/scrollBar_scrollBar").GetComponent<UIScrollBar>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		bg_go = null;
		CurrentLevel_txt = null;
		ChuangGuan_txt = null;
		GridScrollView_pn = null;
		Grid_go = null;
		Icon_inicon = null;
		scrollBar_scrollBar = null;
	}
}
