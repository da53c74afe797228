/*
 * Resolves four objects of a panel view by path under mTransform after the base OnAwake runs, and
 * sets them all back to null after the base OnDestroy, so they read null until OnAwake runs again.
 */
using UnityEngine;

public class PetAdvSureUIPanel : UI.PanelBase
{
	[HideInInspector]
	public UIPanel				PanelInfo_pn						;//UIPanel
	[HideInInspector]					
	public UIGrid				Grid_Info_grd						;//UIGrid
	[HideInInspector]					
	public UILabel				SelectTimeDes_txt					;//UILabel
	[HideInInspector]					
	public GameObject			AdvSelectTimeItem_go				;//UnityEngine.GameObject

	public override void OnAwake( GameObject viewGO )
	{
		base.OnAwake( viewGO);

		PanelInfo_pn 						  	= mTransform.Find("PanelInfo_pn").GetComponent<UIPanel>();
		// The path runs through PanelInfo_pn, so the grid must stay a child of that panel.
		Grid_Info_grd 						  	= mTransform.Find("PanelInfo_pn/Grid_Info_grd").GetComponent<UIGrid>();
		SelectTimeDes_txt 					  	= mTransform.Find("SelectTimeDes_txt").GetComponent<UILabel>();
		AdvSelectTimeItem_go 					= mTransform.Find("AdvSelectTimeItem_go").gameObject;

	}

	public override void OnDestroy()
	{
		base.OnDestroy();

		PanelInfo_pn 						  	= null;
		Grid_Info_grd 						  	= null;
		SelectTimeDes_txt 					  	= null;
		AdvSelectTimeItem_go 					= null;
	}

}
