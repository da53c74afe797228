/*
 * Collects references for a scrolling list view: a single item template with its content label, a
 * panel holding an MUIWrapContent list, and a close button and title under the uibg node. OnAwake
 * resolves them by path, and OnDestroy sets them back to null.
 */
using UnityEngine;

public class CrossBossWarPaperUIPanel : UI.PanelBase
{
	#region UI define
	[HideInInspector]
	public GameObject WarPaperItem_go;
	[HideInInspector]
	public UILabel paperConnent_txt;
	[HideInInspector]
	public UIPanel ItemList_pn;
	[HideInInspector]
	public MUIWrapContent ItemList_warp;
	[HideInInspector]
	public GameObject Button_close_go;
	[HideInInspector]
	public UILabel Title_txt;
	#endregion
	

	#region mono or interface methods
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);

		WarPaperItem_go = mTransform.Find("WarPaperItem_go").gameObject;
		
		paperConnent_txt = mTransform.Find("WarPaperItem_go/paperConnent_txt").GetComponent<UILabel>();
		
		ItemList_pn = mTransform.Find("ItemList_pn").GetComponent<UIPanel>();
		
		// The wrap content is looked up as a child of ItemList_pn, so the two must keep that
		// parent-child relationship in the prefab.
		ItemList_warp = mTransform.Find("ItemList_pn/ItemList_warp").GetComponent<MUIWrapContent>();
		
		Button_close_go = mTransform.Find("uibg/Button_close_go").gameObject;
		
		Title_txt = mTransform.Find("uibg/Title_txt").GetComponent<UILabel>();
	}
	
	public override void OnDestroy ()
	{
		base.OnDestroy ();
		WarPaperItem_go = null;
		paperConnent_txt = null;
		ItemList_pn = null;
		ItemList_warp = null;
		Button_close_go = null;
		Title_txt = null;
	}
	#endregion
	

	#region nonpublic method
	#endregion
	

	#region public method
	#endregion
	
}
