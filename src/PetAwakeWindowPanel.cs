/*
 * Resolves the pieces of a panel view into public fields: single widgets by fixed path, and six
 * lists filled with every child of a named parent node. OnAwake calls the base setup first, then
 * performs the lookups; OnDestroy calls the base teardown, sets the single fields to null and
 * empties the lists. The list instances are kept across this cycle, so references other code holds
 * to them stay the same objects.
 */
using UnityEngine;
using System.Collections.Generic;

public class PetAwakeWindowPanel : UI.PanelBase
{
	[HideInInspector]
	public UISprite				Sprite_font_sp						;//UISprite
	[HideInInspector]					
	public GameObject			Effect_go							;//UnityEngine.GameObject
	[HideInInspector]					
	public UIFBXDisplaySprite	FBXDisplay_fbx						;//UIFBXDisplaySprite
	[HideInInspector]					
	public UISprite				SpriteBG_sp							;//UISprite
	[HideInInspector]					
	public GameObject			Obj_head_go							;//UnityEngine.GameObject
	[HideInInspector]					
	public UIWidget				Insicon01_inicon					;//UIWidget
	[HideInInspector]					
	public UILabel				Label_LastAwakenLv_txt				;//UILabel
	[HideInInspector]					
	public UIWidget				Insicon02_inicon					;//UIWidget
	[HideInInspector]					
	public UILabel				Label_NowAwakenLv_txt				;//UILabel
	[HideInInspector]					
	public GameObject			Effect_head_go						;//UnityEngine.GameObject
	/// <summary>
	/// Each list is created at declaration and only filled by OnAwake; entry i is the parent's i-th
	/// child in sibling order, so the hierarchy order decides which entry matches which.
	/// </summary>
	[HideInInspector]
	public List< GameObject > 	Obj_att_key_list 					= new List<GameObject>();	//UnityEngine.gameObject
	[HideInInspector]
	public List< GameObject > 	Obj_att_beforValue_list 			= new List<GameObject>();
	[HideInInspector]
	public List< GameObject > 	Obj_att_backValue_list 				= new List<GameObject>();
	[HideInInspector]
	public List< GameObject > 	Obj_att_add_value_list 				= new List<GameObject>();
	[HideInInspector]
	public List< GameObject > 	Obj_lrArrow_list 					= new List<GameObject>();
	[HideInInspector]
	public List< GameObject > 	Obj_upArrow_list 					= new List<GameObject>();
	[HideInInspector]					
	public GameObject			Effect_skill_go						;//UnityEngine.GameObject
	[HideInInspector]					
	public GameObject			Obj_open_skill_go					;//UnityEngine.GameObject
	[HideInInspector]					
	public UILabel				Label_skill_name_txt				;//UILabel

	public override void OnAwake( GameObject viewGO )
	{
		base.OnAwake( viewGO);

		// A missing path makes Transform.Find return null and the chained .gameObject or
		// GetComponent throw, ending OnAwake at that line; a missing component leaves its field
		// null.
		Sprite_font_sp 						  	= mTransform.Find("Sprite_font_sp").GetComponent<UISprite>();
		Effect_go 							  	= mTransform.Find("Sprite_font_sp/Effect_go").gameObject;
		FBXDisplay_fbx 						  	= mTransform.Find("FBXDisplay_fbx").GetComponent<UIFBXDisplaySprite>();
		SpriteBG_sp 						  	= mTransform.Find("Obj_BG/SpriteBG_sp").GetComponent<UISprite>();
		Obj_head_go 						  	= mTransform.Find("Obj_head_go").gameObject;
		Insicon01_inicon 						= mTransform.Find("Obj_head_go/Insicon01_inicon").GetComponent<UIWidget>();
		Label_LastAwakenLv_txt 				  	= mTransform.Find("Obj_head_go/Insicon01_inicon/Label_LastAwakenLv_txt").GetComponent<UILabel>();
		Insicon02_inicon 						= mTransform.Find("Obj_head_go/Insicon02_inicon").GetComponent<UIWidget>();
		Label_NowAwakenLv_txt 				  	= mTransform.Find("Obj_head_go/Insicon02_inicon/Label_NowAwakenLv_txt").GetComponent<UILabel>();
		// Effect_head_go is found under Insicon02_inicon, so it belongs to the second icon, not
		// the first.
		Effect_head_go 						  	= mTransform.Find("Obj_head_go/Insicon02_inicon/Effect_head_go").gameObject;
		// Copies all children of Obj_att_key_list in order: a parent with three children yields
		// entries for GetChild(0), (1) and (2); with none the list stays empty. Add appends, so
		// entries from an earlier OnAwake remain unless OnDestroy cleared them.
		Transform _parent_Obj_att_key_list				 		= mTransform.Find("Obj_att_key_list");
		for( int i = 0;i<_parent_Obj_att_key_list.childCount; ++i)
		{
			Obj_att_key_list.Add( _parent_Obj_att_key_list.GetChild(i).gameObject );
		}
		Transform _parent_Obj_att_beforValue_list		 		= mTransform.Find("Obj_att_beforValue_list");
		for( int i = 0;i<_parent_Obj_att_beforValue_list.childCount; ++i)
		{
			Obj_att_beforValue_list.Add( _parent_Obj_att_beforValue_list.GetChild(i).gameObject );
		}
		Transform _parent_Obj_att_backValue_list		 		= mTransform.Find("Obj_att_backValue_list");
		for( int i = 0;i<_parent_Obj_att_backValue_list.childCount; ++i)
		{
			Obj_att_backValue_list.Add( _parent_Obj_att_backValue_list.GetChild(i).gameObject );
		}
		// This parent and the Obj_upArrow_list parent are nested one level down, under
		// Obj_att_add_value and Obj_upArrow, neither of which is stored.
		Transform _parent_Obj_att_add_value_list		 		= mTransform.Find("Obj_att_add_value/Obj_att_add_value_list");
		for( int i = 0;i<_parent_Obj_att_add_value_list.childCount; ++i)
		{
			Obj_att_add_value_list.Add( _parent_Obj_att_add_value_list.GetChild(i).gameObject );
		}
		Transform _parent_Obj_lrArrow_list					 		= mTransform.Find("Obj_lrArrow_list");
		for( int i = 0;i<_parent_Obj_lrArrow_list.childCount; ++i)
		{
			Obj_lrArrow_list.Add( _parent_Obj_lrArrow_list.GetChild(i).gameObject );
		}
		Transform _parent_Obj_upArrow_list					 		= mTransform.Find("Obj_upArrow/Obj_upArrow_list");
		for( int i = 0;i<_parent_Obj_upArrow_list.childCount; ++i)
		{
			Obj_upArrow_list.Add( _parent_Obj_upArrow_list.GetChild(i).gameObject );
		}
		Effect_skill_go 					  	= mTransform.Find("Effect_skill_go").gameObject;
		Obj_open_skill_go 					  	= mTransform.Find("Obj_open_skill_go").gameObject;
		// The skill name label is a child of Obj_open_skill_go and is found through that path.
		Label_skill_name_txt 					= mTransform.Find("Obj_open_skill_go/Label_skill_name_txt").GetComponent<UILabel>();

	}

	public override void OnDestroy()
	{
		base.OnDestroy();

		Sprite_font_sp 						  	= null;
		Effect_go 							  	= null;
		FBXDisplay_fbx 						  	= null;
		SpriteBG_sp 						  	= null;
		Obj_head_go 						  	= null;
		Insicon01_inicon 						= null;
		Label_LastAwakenLv_txt 				  	= null;
		Insicon02_inicon 						= null;
		Label_NowAwakenLv_txt 				  	= null;
		Effect_head_go 						  	= null;
		// Lists are cleared rather than set to null, so they still exist for the next OnAwake to
		// refill from empty.
		Obj_att_key_list.Clear();
		Obj_att_beforValue_list.Clear();
		Obj_att_backValue_list.Clear();
		Obj_att_add_value_list.Clear();
		Obj_lrArrow_list.Clear();
		Obj_upArrow_list.Clear();
		Effect_skill_go 						= null;
		Obj_open_skill_go 					  	= null;
		Label_skill_name_txt 					= null;
	}

}
