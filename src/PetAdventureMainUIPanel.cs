/*
 * Resolves the widgets of a panel view into public fields so other code can read them without
 * searching the hierarchy. OnAwake calls the base setup first, then walks fixed relative paths
 * under mTransform, taking either the GameObject itself or one component from it. OnDestroy calls
 * the base teardown and then sets every field back to null. Each path string is tied to the prefab
 * layout: renaming or moving a node breaks the lookup of that field.
 */
using UnityEngine;

public class PetAdventureMainUIPanel : UI.PanelBase
{
	[HideInInspector]
	public GameObject			Obj_move_go							;//UnityEngine.GameObject
	[HideInInspector]					
	public GameObject			Button_mscroll_go					;//UnityEngine.GameObject
	[HideInInspector]					
	public GameObject			HelpInfo_go							;//UnityEngine.GameObject
	[HideInInspector]					
	public GameObject			Button_Select_go					;//UnityEngine.GameObject
	[HideInInspector]					
	public UILabel				Select_txt							;//UILabel
	[HideInInspector]					
	public GameObject			Button_left_go						;//UnityEngine.GameObject
	[HideInInspector]					
	public GameObject			Sprite_leftBox_go					;//UnityEngine.GameObject
	[HideInInspector]					
	public UISprite				Sprite_leftNotify_sp				;//UISprite
	[HideInInspector]					
	public GameObject			Button_right_go						;//UnityEngine.GameObject
	[HideInInspector]					
	public UISprite				Sprite_rightNotify_sp				;//UISprite
	[HideInInspector]					
	public GameObject			Sprite_rightBox_go					;//UnityEngine.GameObject
	[HideInInspector]					
	public UILabel				SceneDes_txt						;//UILabel
	[HideInInspector]					
	public UILabel				SceneInfo_txt						;//UILabel
	[HideInInspector]					
	public GameObject			CanGetPropList_go					;//UnityEngine.GameObject
	[HideInInspector]					
	public UIPanel				CanGetPropList_pn					;//UIPanel
	[HideInInspector]					
	public MUIWrapContent		Grid_RewardList_warp				;//MUIWrapContent
	[HideInInspector]					
	public GameObject			propicon01_go						;//UnityEngine.GameObject
	[HideInInspector]					
	public GameObject			propicon02_go						;//UnityEngine.GameObject
	[HideInInspector]					
	public GameObject			propicon03_go						;//UnityEngine.GameObject
	[HideInInspector]					
	public GameObject			propicon04_go						;//UnityEngine.GameObject
	[HideInInspector]					
	public GameObject			propicon05_go						;//UnityEngine.GameObject
	[HideInInspector]					
	public GameObject			propicon06_go						;//UnityEngine.GameObject
	[HideInInspector]					
	public UILabel				CanGetProp_txt						;//UILabel
	[HideInInspector]					
	public GameObject			PetAdvMapItem_go					;//UnityEngine.GameObject
	[HideInInspector]					
	public UISprite				MapItemBg_sp						;//UISprite
	[HideInInspector]					
	public GameObject			Sprite_rightNotify_go				;//UnityEngine.GameObject
	[HideInInspector]					
	public GameObject			spEff_go							;//UnityEngine.GameObject
	[HideInInspector]					
	public UILabel				Adving_txt							;//UILabel

	/// <summary>
	/// Every lookup must find its node: Transform.Find returns null for a missing path, and the
	/// following .gameObject or GetComponent call then throws, stopping the lookups after it. A
	/// node that is found but lacks the requested component leaves its field null instead.
	/// </summary>
	public override void OnAwake( GameObject viewGO )
	{
		base.OnAwake( viewGO);

		Obj_move_go 						  	= mTransform.Find("Obj_move_go").gameObject;
		Button_mscroll_go 						= mTransform.Find("Button_mscroll_go").gameObject;
		// Only HelpInfo_go is kept; its parent MapBG is used as a path step and is not stored.
		HelpInfo_go 						  	= mTransform.Find("MapBG/HelpInfo_go").gameObject;
		Button_Select_go 						= mTransform.Find("Button_Select_go").gameObject;
		// Select_txt, and below it the two side buttons' box and notify children, are found
		// through their button's path, so they resolve only while nested under that button.
		Select_txt 							  	= mTransform.Find("Button_Select_go/Select_txt").GetComponent<UILabel>();
		Button_left_go 						  	= mTransform.Find("Button_left_go").gameObject;
		Sprite_leftBox_go 						= mTransform.Find("Button_left_go/Sprite_leftBox_go").gameObject;
		Sprite_leftNotify_sp 					= mTransform.Find("Button_left_go/Sprite_leftNotify_sp").GetComponent<UISprite>();
		Button_right_go 						= mTransform.Find("Button_right_go").gameObject;
		Sprite_rightNotify_sp 					= mTransform.Find("Button_right_go/Sprite_rightNotify_sp").GetComponent<UISprite>();
		Sprite_rightBox_go 						= mTransform.Find("Button_right_go/Sprite_rightBox_go").gameObject;
		SceneDes_txt 						  	= mTransform.Find("SceneDes_txt").GetComponent<UILabel>();
		// SceneInfo_txt is a child of the SceneDes_txt label, not a sibling of it.
		SceneInfo_txt 						  	= mTransform.Find("SceneDes_txt/SceneInfo_txt").GetComponent<UILabel>();
		CanGetPropList_go 						= mTransform.Find("CanGetPropList_go").gameObject;
		// The panel and wrap content sit under the intermediate node Empty_ChangeRotion90, which
		// is not stored; Grid_RewardList_warp takes the MUIWrapContent component from a child of
		// CanGetPropList_pn.
		CanGetPropList_pn 						= mTransform.Find("CanGetPropList_go/Empty_ChangeRotion90/CanGetPropList_pn").GetComponent<UIPanel>();
		Grid_RewardList_warp 					= mTransform.Find("CanGetPropList_go/Empty_ChangeRotion90/CanGetPropList_pn/Grid_RewardList_warp").GetComponent<MUIWrapContent>();
		// Six fixed icon children are fetched by name from inside the wrap content; the count
		// comes from these six fields, not from the node's child count, so extra children are
		// ignored and a missing one throws.
		propicon01_go 						  	= mTransform.Find("CanGetPropList_go/Empty_ChangeRotion90/CanGetPropList_pn/Grid_RewardList_warp/propicon01_go").gameObject;
		propicon02_go 						  	= mTransform.Find("CanGetPropList_go/Empty_ChangeRotion90/CanGetPropList_pn/Grid_RewardList_warp/propicon02_go").gameObject;
		propicon03_go 						  	= mTransform.Find("CanGetPropList_go/Empty_ChangeRotion90/CanGetPropList_pn/Grid_RewardList_warp/propicon03_go").gameObject;
		propicon04_go 						  	= mTransform.Find("CanGetPropList_go/Empty_ChangeRotion90/CanGetPropList_pn/Grid_RewardList_warp/propicon04_go").gameObject;
		propicon05_go 						  	= mTransform.Find("CanGetPropList_go/Empty_ChangeRotion90/CanGetPropList_pn/Grid_RewardList_warp/propicon05_go").gameObject;
		propicon06_go 						  	= mTransform.Find("CanGetPropList_go/Empty_ChangeRotion90/CanGetPropList_pn/Grid_RewardList_warp/propicon06_go").gameObject;
		// CanGetProp_txt is a direct child of CanGetPropList_go, outside the Empty_ChangeRotion90
		// branch.
		CanGetProp_txt 						  	= mTransform.Find("CanGetPropList_go/CanGetProp_txt").GetComponent<UILabel>();
		PetAdvMapItem_go 						= mTransform.Find("PetAdvMapItem_go").gameObject;
		MapItemBg_sp 							= mTransform.Find("PetAdvMapItem_go/MapItemBg_sp").GetComponent<UISprite>();
		// Sprite_rightNotify_go is a different node from Sprite_rightNotify_sp: this one lives
		// under MapItemBg_sp in the map item, the other under Button_right_go.
		Sprite_rightNotify_go 					= mTransform.Find("PetAdvMapItem_go/MapItemBg_sp/Sprite_rightNotify_go").gameObject;
		spEff_go 							  	= mTransform.Find("PetAdvMapItem_go/MapItemBg_sp/spEff_go").gameObject;
		Adving_txt 							  	= mTransform.Find("PetAdvMapItem_go/MapItemBg_sp/Adving_txt").GetComponent<UILabel>();

	}

	/// <summary>
	/// Runs the base teardown before clearing; after it every field here is null, so any reader
	/// must wait for OnAwake to run again.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();

		Obj_move_go 						  	= null;
		Button_mscroll_go 						= null;
		HelpInfo_go 						  	= null;
		Button_Select_go 						= null;
		Select_txt 							  	= null;
		Button_left_go 						  	= null;
		Sprite_leftBox_go 						= null;
		Sprite_leftNotify_sp 					= null;
		Button_right_go 						= null;
		Sprite_rightNotify_sp 					= null;
		Sprite_rightBox_go 						= null;
		SceneDes_txt 						  	= null;
		SceneInfo_txt 						  	= null;
		CanGetPropList_go 						= null;
		CanGetPropList_pn 						= null;
		Grid_RewardList_warp 					= null;
		propicon01_go 						  	= null;
		propicon02_go 						  	= null;
		propicon03_go 						  	= null;
		propicon04_go 						  	= null;
		propicon05_go 						  	= null;
		propicon06_go 						  	= null;
		CanGetProp_txt 						  	= null;
		PetAdvMapItem_go 						= null;
		MapItemBg_sp 							= null;
		Sprite_rightNotify_go 					= null;
		spEff_go 							  	= null;
		Adving_txt 							  	= null;
	}

}
