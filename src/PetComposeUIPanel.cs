/*
 * Resolves the widgets of a panel view into public fields: two particle systems, a model display
 * sprite, and the name, quality, background and talent widgets nested under it, plus a close
 * button and a background object. OnAwake calls the base setup and then the path lookups;
 * OnDestroy calls the base teardown and then sets each field to null.
 */
using UnityEngine;

public class PetComposeUIPanel : UI.PanelBase
{
	[HideInInspector]
	public ParticleSystem		chouka_ps							;//UnityEngine.ParticleSystem
	[HideInInspector]					
	public ParticleSystem		jiuguan_chouka_ss_ps				;//UnityEngine.ParticleSystem
	[HideInInspector]					
	public UIFBXDisplaySprite	Fbx_pet_fbx							;//UIFBXDisplaySprite
	[HideInInspector]					
	public GameObject			Obj_petInfo_go						;//UnityEngine.GameObject
	[HideInInspector]					
	public UISprite				Sprite_petName_sp					;//UISprite
	[HideInInspector]					
	public UISprite				Spriet_petQuality01_sp				;//UISprite
	[HideInInspector]					
	public UISprite				Sprite_petQuality02_sp				;//UISprite
	[HideInInspector]					
	public UISprite				Sprite_Bg_sp						;//UISprite
	[HideInInspector]					
	public UISprite				Sprite_Bg2_sp						;//UISprite
	[HideInInspector]					
	public UILabel				Label_talent_name_txt				;//UILabel
	[HideInInspector]					
	public UILabel				Label_talent_des_txt				;//UILabel
	[HideInInspector]					
	public GameObject			Button_close_go						;//UnityEngine.GameObject
	[HideInInspector]					
	public GameObject			Texture_BG_go						;//UnityEngine.GameObject

	public override void OnAwake( GameObject viewGO )
	{
		base.OnAwake( viewGO);

		// Both particle systems are found under a UIEffect node that is not stored; a field is
		// left null if its node has no ParticleSystem.
		chouka_ps 							  	= mTransform.Find("UIEffect/chouka_ps").GetComponent<ParticleSystem>();
		jiuguan_chouka_ss_ps 					= mTransform.Find("UIEffect/jiuguan_chouka_ss_ps").GetComponent<ParticleSystem>();
		Fbx_pet_fbx 						  	= mTransform.Find("Fbx_pet_fbx").GetComponent<UIFBXDisplaySprite>();
		// Every info widget below is reached through Fbx_pet_fbx/Obj_petInfo_go, so the info block
		// must stay a child of the model display node.
		Obj_petInfo_go 						  	= mTransform.Find("Fbx_pet_fbx/Obj_petInfo_go").gameObject;
		Sprite_petName_sp 						= mTransform.Find("Fbx_pet_fbx/Obj_petInfo_go/Sprite_petNameBG/Sprite_petName_sp").GetComponent<UISprite>();
		Spriet_petQuality01_sp 				  	= mTransform.Find("Fbx_pet_fbx/Obj_petInfo_go/Obj_petQuality/Label_petQuality/Spriet_petQuality01_sp").GetComponent<UISprite>();
		// Sprite_petQuality02_sp is a child of Spriet_petQuality01_sp, so its path includes
		// Spriet_petQuality01_sp as one step.
		Sprite_petQuality02_sp 				  	= mTransform.Find("Fbx_pet_fbx/Obj_petInfo_go/Obj_petQuality/Label_petQuality/Spriet_petQuality01_sp/Sprite_petQuality02_sp").GetComponent<UISprite>();
		Sprite_Bg_sp 						  	= mTransform.Find("Fbx_pet_fbx/Obj_petInfo_go/Obj_petTalent/Sprite_Bg_sp").GetComponent<UISprite>();
		// Likewise Sprite_Bg2_sp sits inside Sprite_Bg_sp, while both talent labels are siblings
		// of Sprite_Bg_sp under Obj_petTalent.
		Sprite_Bg2_sp 						  	= mTransform.Find("Fbx_pet_fbx/Obj_petInfo_go/Obj_petTalent/Sprite_Bg_sp/Sprite_Bg2_sp").GetComponent<UISprite>();
		Label_talent_name_txt 					= mTransform.Find("Fbx_pet_fbx/Obj_petInfo_go/Obj_petTalent/Label_talent_name_txt").GetComponent<UILabel>();
		Label_talent_des_txt 				  	= mTransform.Find("Fbx_pet_fbx/Obj_petInfo_go/Obj_petTalent/Label_talent_des_txt").GetComponent<UILabel>();
		Button_close_go 						= mTransform.Find("Button_close_go").gameObject;
		Texture_BG_go 						  	= mTransform.Find("Texture_BG_go").gameObject;

	}

	/// <summary>
	/// After the base teardown all thirteen fields are nulled; they stay null until OnAwake runs
	/// again.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();

		chouka_ps 							  	= null;
		jiuguan_chouka_ss_ps 					= null;
		Fbx_pet_fbx 						  	= null;
		Obj_petInfo_go 						  	= null;
		Sprite_petName_sp 						= null;
		Spriet_petQuality01_sp 				  	= null;
		Sprite_petQuality02_sp 				  	= null;
		Sprite_Bg_sp 						  	= null;
		Sprite_Bg2_sp 						  	= null;
		Label_talent_name_txt 					= null;
		Label_talent_des_txt 				  	= null;
		Button_close_go 						= null;
		Texture_BG_go 						  	= null;
	}

}
