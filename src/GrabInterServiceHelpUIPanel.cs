/*
 * Stores a scroll panel, its grid, one item's content nodes and a close sprite, all found by path
 * in OnAwake and cleared in OnDestroy.
 */
using UnityEngine;

public class GrabInterServiceHelpUIPanel : UI.PanelBase 
{
	[HideInInspector] public UIPanel GridScrollView_pn;
	[HideInInspector] public GameObject Grid_go;
	[HideInInspector] public GameObject helpItems_go;
	[HideInInspector] public UILabel Info_Conent_txt;
	[HideInInspector] public UISprite CloseBtn_sp;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		GridScrollView_pn = mTransform.Find("GridScrollView_pn").GetComponent<UIPanel>();
		Grid_go = mTransform.Find("GridScrollView_pn/Grid_go").gameObject;
		// These paths reach into a single child named item, so only that one entry is bound; other
		// entries under Grid_go are not stored.
		helpItems_go = mTransform.Find("GridScrollView_pn/Grid_go/item/helpItems_go").gameObject;
		Info_Conent_txt = mTransform.Find("GridScrollView_pn/Grid_go/item/Info_Conent_txt").GetComponent<UILabel>();
		CloseBtn_sp = mTransform.Find("uibg/CloseBtn_sp").GetComponent<UISprite>();
	}

	public override void OnDestroy() 
	{
		base.OnDestroy();
		GridScrollView_pn = null;
		Grid_go = null;
		helpItems_go = null;
		Info_Conent_txt = null;
		CloseBtn_sp = null;
	}
}
