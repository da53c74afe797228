/*
 * Finds a scroll panel, its wrap-content grid and a close sprite by path in OnAwake and sets all
 * three to null in OnDestroy, keeping no other state.
 */
using UnityEngine;

public class GrabInterServiceRankUIPanel : UI.PanelBase 
{
	[HideInInspector] public UIPanel ItemScrollView_pn;
	[HideInInspector] public MUIWrapContent Grid_warp;
	[HideInInspector] public UISprite Close_sp;
   

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		ItemScrollView_pn = mTransform.Find("ItemScrollView_pn").GetComponent<UIPanel>();
		Grid_warp = mTransform.Find("ItemScrollView_pn/Grid_warp").GetComponent<MUIWrapContent>();
		Close_sp = mTransform.Find("uibg/Close_sp").GetComponent<UISprite>();
		
	}

	public override void OnDestroy() 
	{
		base.OnDestroy();
		ItemScrollView_pn = null;
		Grid_warp = null;
		Close_sp = null;
	}
}
