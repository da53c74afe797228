/*
 * Resolves the widgets of a panel view into public fields: two item objects, two grids, three
 * buttons with the labels, sprites and effect objects under them, a slider foreground sprite and a
 * preview button. OnAwake calls the base setup and then the path lookups under mTransform;
 * OnDestroy calls the base teardown and then sets each field to null.
 */
using UnityEngine;

public class PetGainWindowPanel : UI.PanelBase
{
	[HideInInspector]
	public GameObject			Obj_boxItem_go						;//UnityEngine.GameObject
	[HideInInspector]					
	public GameObject			Obj_gainItem_go						;//UnityEngine.GameObject
	[HideInInspector]					
	public UIGrid				Grid_gainList_grd					;//UIGrid
	[HideInInspector]					
	public UIGrid				Grid_boxList_grd					;//UIGrid
	[HideInInspector]					
	public GameObject			Button_onceOpen_go					;//UnityEngine.GameObject
	[HideInInspector]					
	public UILabel				Label_openCost_txt					;//UILabel
	[HideInInspector]					
	public UISprite				Sprite_openCost_sp					;//UISprite
	[HideInInspector]					
	public GameObject			Button_onceGain_go					;//UnityEngine.GameObject
	[HideInInspector]					
	public UILabel				Label_onceGain_txt					;//UILabel
	[HideInInspector]					
	public GameObject			Effect_onceGain_go					;//UnityEngine.GameObject
	[HideInInspector]					
	public GameObject			Button_onceGain_copper_go			;//UnityEngine.GameObject
	[HideInInspector]					
	public UILabel				Label_onceGain_copper_txt			;//UILabel
	[HideInInspector]					
	public GameObject			Effect_onceGain_copper_go			;//UnityEngine.GameObject
	[HideInInspector]					
	public UISprite				Sprite_forground_sp					;//UISprite
	[HideInInspector]					
	public GameObject			Button_preview_go					;//UnityEngine.GameObject

	/// <summary>
	/// A path that does not exist makes Transform.Find return null and the chained .gameObject or
	/// GetComponent throw, so no later field in this method is assigned.
	/// </summary>
	public override void OnAwake( GameObject viewGO )
	{
		base.OnAwake( viewGO);

		// The two item objects and both grids are all direct children of the root, found by name
		// alone.
		Obj_boxItem_go 						  	= mTransform.Find("Obj_boxItem_go").gameObject;
		Obj_gainItem_go 						= mTransform.Find("Obj_gainItem_go").gameObject;
		Grid_gainList_grd 					  	= mTransform.Find("Grid_gainList_grd").GetComponent<UIGrid>();
		Grid_boxList_grd 						= mTransform.Find("Grid_boxList_grd").GetComponent<UIGrid>();
		Button_onceOpen_go 					  	= mTransform.Find("Button_onceOpen_go").gameObject;
		// The cost label and cost sprite are children of Button_onceOpen_go; moving them out of
		// that button breaks both lookups.
		Label_openCost_txt 					  	= mTransform.Find("Button_onceOpen_go/Label_openCost_txt").GetComponent<UILabel>();
		Sprite_openCost_sp 					  	= mTransform.Find("Button_onceOpen_go/Sprite_openCost_sp").GetComponent<UISprite>();
		Button_onceGain_go 					  	= mTransform.Find("Button_onceGain_go").gameObject;
		Label_onceGain_txt 					  	= mTransform.Find("Button_onceGain_go/Label_onceGain_txt").GetComponent<UILabel>();
		Effect_onceGain_go 					  	= mTransform.Find("Button_onceGain_go/Effect_onceGain_go").gameObject;
		// The copper button mirrors Button_onceGain_go, with its own label and effect child, each
		// found under that button's path.
		Button_onceGain_copper_go 				= mTransform.Find("Button_onceGain_copper_go").gameObject;
		Label_onceGain_copper_txt 				= mTransform.Find("Button_onceGain_copper_go/Label_onceGain_copper_txt").GetComponent<UILabel>();
		Effect_onceGain_copper_go 			  	= mTransform.Find("Button_onceGain_copper_go/Effect_onceGain_copper_go").gameObject;
		// Only the foreground sprite is kept; its parent Sprite_sliderBg is used as a path step.
		Sprite_forground_sp 					= mTransform.Find("Sprite_sliderBg/Sprite_forground_sp").GetComponent<UISprite>();
		Button_preview_go 					  	= mTransform.Find("Button_preview_go").gameObject;

	}

	/// <summary>
	/// Runs the base teardown first; afterwards every field reads null until OnAwake runs again.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();

		Obj_boxItem_go 						  	= null;
		Obj_gainItem_go 						= null;
		Grid_gainList_grd 					  	= null;
		Grid_boxList_grd 						= null;
		Button_onceOpen_go 					  	= null;
		Label_openCost_txt 					  	= null;
		Sprite_openCost_sp 					  	= null;
		Button_onceGain_go 					  	= null;
		Label_onceGain_txt 					  	= null;
		Effect_onceGain_go 					  	= null;
		Button_onceGain_copper_go 				= null;
		Label_onceGain_copper_txt 				= null;
		Effect_onceGain_copper_go 			  	= null;
		Sprite_forground_sp 					= null;
		Button_preview_go 					  	= null;
	}

}
