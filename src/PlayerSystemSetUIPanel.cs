/*
 * Binds the system settings screen's controls to fields, keeping each button as its GameObject
 * together with the UILabel inside it. The low, medium and high buttons also each hold a sprite
 * next to their label. OnAwake finds every node by its path below mTransform after the base setup,
 * and OnDestroy drops all the references after the base teardown.
 */
using UnityEngine;

public class PlayerSystemSetUIPanel : UI.PanelBase
{
  
	/// <summary>
	/// Every button in this panel is held as a GameObject and not as a UIButton, so callers get the
	/// node itself and must fetch any component from it.
	/// </summary>
	[HideInInspector]
	public GameObject Button_close_go;
	[HideInInspector]
	public GameObject Button_low_go;
	/// <summary>
	/// The low, medium and high groups share one shape, a button node holding one sprite and one
	/// label, and their paths follow the same pattern.
	/// </summary>
	[HideInInspector]
	public UISprite Sprite_low_selete_sp;
	[HideInInspector]
	public UILabel Label_low_txt;
	[HideInInspector]
	public GameObject Button_medium_go;
	[HideInInspector]
	public UISprite Sprite_medium_selete_sp;
	[HideInInspector]
	public UILabel Label_medium_txt;
	[HideInInspector]
	public GameObject Button_high_go;
	[HideInInspector]
	public UISprite Sprite_high_selete_sp;
	[HideInInspector]
	public UILabel Label_high_txt;
	/// <summary>
	/// From here on each button has only a label child and no sprite.
	/// </summary>
	[HideInInspector]
	public GameObject Button_sound_go;
	[HideInInspector]
	public UILabel Label_sound_txt;
	[HideInInspector]
	public GameObject Button_Power_go;
	[HideInInspector]
	public UILabel Label_Power_txt;
	[HideInInspector]
	public GameObject Button_GetPower_go;
	[HideInInspector]
	public UILabel Label_GetPower_txt;
	[HideInInspector]
	public GameObject Button_music_go;
	[HideInInspector]
	public UILabel Label_music_txt;
	[HideInInspector]
	public GameObject Button_Energy_go;
	[HideInInspector]
	public UILabel Label_Energy_txt;
	[HideInInspector]
	public GameObject Button_XiTongQiangHongBao_go;
	[HideInInspector]
	public UILabel Label_XiTongQiangHongBao_txt;
	[HideInInspector]
	public GameObject Button_GveInvation_go;
	[HideInInspector]
	public UILabel Label_GveInvation_txt;
	/// <summary>
	/// Each lookup starts from mTransform, so the order of these lines does not change what they
	/// find. A missing or renamed node makes Find return null, and the .gameObject or GetComponent
	/// call on that result throws.
	/// </summary>
	public override void OnAwake( GameObject viewGO )
	{
		// The base setup runs before the lookups because they all go through mTransform.
		base.OnAwake( viewGO );
		
		Button_close_go =  mTransform.Find("Button_close_go").gameObject;
		Button_low_go =  mTransform.Find("Button_low_go").gameObject;
		Sprite_low_selete_sp =  mTransform.Find("Button_low_go/Sprite_low_selete_sp").GetComponent<UISprite>();
		Label_low_txt =  mTransform.Find("Button_low_go/Label_low_txt").GetComponent<UILabel>();
		Button_medium_go =  mTransform.Find("Button_medium_go").gameObject;
		Sprite_medium_selete_sp =  mTransform.Find("Button_medium_go/Sprite_medium_selete_sp").GetComponent<UISprite>();
		Label_medium_txt =  mTransform.Find("Button_medium_go/Label_medium_txt").GetComponent<UILabel>();
		Button_high_go =  mTransform.Find("Button_high_go").gameObject;
		Sprite_high_selete_sp =  mTransform.Find("Button_high_go/Sprite_high_selete_sp").GetComponent<UISprite>();
		Label_high_txt =  mTransform.Find("Button_high_go/Label_high_txt").GetComponent<UILabel>();
		Button_sound_go =  mTransform.Find("Button_sound_go").gameObject;
		Label_sound_txt =  mTransform.Find("Button_sound_go/Label_sound_txt").GetComponent<UILabel>();
		Button_Power_go =  mTransform.Find("Button_Power_go").gameObject;
		Label_Power_txt =  mTransform.Find("Button_Power_go/Label_Power_txt").GetComponent<UILabel>();
		Button_GetPower_go =  mTransform.Find("Button_GetPower_go").gameObject;
		Label_GetPower_txt =  mTransform.Find("Button_GetPower_go/Label_GetPower_txt").GetComponent<UILabel>();
		Button_music_go =  mTransform.Find("Button_music_go").gameObject;
		Label_music_txt =  mTransform.Find("Button_music_go/Label_music_txt").GetComponent<UILabel>();
		Button_Energy_go =  mTransform.Find("Button_Energy_go").gameObject;
		Label_Energy_txt =  mTransform.Find("Button_Energy_go/Label_Energy_txt").GetComponent<UILabel>();
		Button_XiTongQiangHongBao_go =  mTransform.Find("Button_XiTongQiangHongBao_go").gameObject;
		Label_XiTongQiangHongBao_txt =  mTransform.Find("Button_XiTongQiangHongBao_go/Label_XiTongQiangHongBao_txt").GetComponent<UILabel>();
		Button_GveInvation_go =  mTransform.Find("Button_GveInvation_go").gameObject;
		Label_GveInvation_txt =  mTransform.Find("Button_GveInvation_go/Label_GveInvation_txt").GetComponent<UILabel>();
	}
	
	/// <summary>
	/// The base teardown runs first, then each field is set to null so the panel holds no
	/// references to the destroyed view.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		
		Button_close_go = null;
		Button_low_go = null;
		Sprite_low_selete_sp = null;
		Label_low_txt = null;
		Button_medium_go = null;
		Sprite_medium_selete_sp = null;
		Label_medium_txt = null;
		Button_high_go = null;
		Sprite_high_selete_sp = null;
		Label_high_txt = null;
		Button_sound_go = null;
		Label_sound_txt = null;
		Button_Power_go = null;
		Label_Power_txt = null;
		Button_GetPower_go = null;
		Label_GetPower_txt = null;
		Button_music_go = null;
		Label_music_txt = null;
		Button_Energy_go = null;
		Label_Energy_txt = null;
		Button_XiTongQiangHongBao_go = null;
		Label_XiTongQiangHongBao_txt = null;
		Button_GveInvation_go = null;
		Label_GveInvation_txt = null;
	}
	
}
