/*
 * Binds the many widgets of the main scene map screen to public fields. One part is a scrolling
 * scene panel with chapter effects. The other is a frame panel holding mode tabs, page arrows,
 * goal buttons, a star reward bar with boxes, an entry counter and a grid of event buttons.
 * OnAwake finds each widget by its path below mTransform once the base setup has run. OnDestroy,
 * after the base teardown, sets the fields back to null so this panel keeps no scene objects
 * reachable. Code that reads these fields gets live references only between the two calls.
 */
using System;
using UnityEngine;
using UI;

/// <summary>
/// 场景界面
/// </summary>
public class SceneUIPanel : PanelBase
{

	#region Attribute
	/// <summary>
	/// The two UIPanel fields split the screen into separate NGUI panels. Panel_Scene_pn parents
	/// the scrolling map content, and Panel_dikuang_pn parents every frame widget listed after it.
	/// </summary>
	[HideInInspector]
	public UIPanel Panel_Scene_pn;
	[HideInInspector]
	public GameObject Obj_item_go;
	[HideInInspector]
	public GameObject Button_mscroll_go;
	[HideInInspector]
	public GameObject Obj_move_go;
	/// <summary>
	/// These three effect objects are held as separate references, one per child of
	/// Panel_Scene_pn/Obj_Effect.
	/// </summary>
	[HideInInspector]
	public GameObject ui_zhangjie_huangsha_go;
	[HideInInspector]
	public GameObject ui_zhangjie_huoyan_go;
	[HideInInspector]
	public GameObject ui_zhangjie_xue_go;
	[HideInInspector]
	public UIPanel Panel_dikuang_pn;
	[HideInInspector]
	public GameObject Obj_double_go;
	[HideInInspector]
	public UISprite Sprite_chapter_name_sp;
	[HideInInspector]
	public GameObject Sprite_dikuang_go;
	/// <summary>
	/// Each mode tab has its own selection sprite as a child, so the tabs come as button and sprite
	/// pairs for putong, jingying and mingjiangce.
	/// </summary>
	[HideInInspector]
	public GameObject Button_putong_go;
	[HideInInspector]
	public UISprite Sprite_putong_selete_sp;
	[HideInInspector]
	public GameObject Button_jingying_go;
	[HideInInspector]
	public UISprite Sprite_jingying_selete_sp;
	[HideInInspector]
	public GameObject Button_mingjiangce_go;
	[HideInInspector]
	public UISprite Sprite_mingjiang_selete_sp;
	/// <summary>
	/// Each arrow button carries a notify sprite as a child, which appears or hides with its parent
	/// button.
	/// </summary>
	[HideInInspector]
	public GameObject Button_right_go;
	[HideInInspector]
	public UISprite Sprite_rightNotify_sp;
	[HideInInspector]
	public GameObject Button_left_go;
	[HideInInspector]
	public UISprite Sprite_leftNotify_sp;
	/// <summary>
	/// The check goal button is the only goal button with its own sprite, a label and a notify
	/// sprite. The view goal button resolves just a notify sprite, and the push goal button a
	/// notify sprite plus a time label.
	/// </summary>
	[HideInInspector]
	public GameObject Button_check_aim_go;
	[HideInInspector]
	public UISprite Sprite_check_aim_sp;
	[HideInInspector]
	public UILabel Label_check_aim_txt;
	[HideInInspector]
	public UISprite Sprite_CheckAimNotify_sp;
	[HideInInspector]
	public GameObject Button_view_aim_go;
	[HideInInspector]
	public UISprite Sprite_ViewAimNotify_sp;
	[HideInInspector]
	public GameObject Button_team_go;
	/// <summary>
	/// Obj_reward_go groups the star total label, the foreground sprite and the box holder, so
	/// hiding it removes the whole reward bar.
	/// </summary>
	[HideInInspector]
	public GameObject Obj_reward_go;
	[HideInInspector]
	public UISprite Sprite_foreground_sp;
	[HideInInspector]
	public UILabel Label_sumStars_txt;
	[HideInInspector]
	public GameObject Obj_reward_box_go;
	/// <summary>
	/// Sprite_box holds a BoxCollider component, not a sprite, and Obj_ps holds a ParticleSystem.
	/// Both are found inside Sce_box_item objects under Obj_reward_box_go.
	/// </summary>
	[HideInInspector]
	public BoxCollider Sprite_box;
	[HideInInspector]
	public ParticleSystem Obj_ps;
	/// <summary>
	/// The entry counter is a holder plus its label, and the label hides whenever the holder is
	/// deactivated.
	/// </summary>
	[HideInInspector]
	public GameObject Obj_enter_count_go;
	[HideInInspector]
	public UILabel Label_enter_count_txt;
	/// <summary>
	/// Grid_list_grd is an NGUI UIGrid. The friend boss, level gift and pet buttons found below are
	/// its children, so the grid lays out their positions.
	/// </summary>
	[HideInInspector]
	public UIGrid Grid_list_grd;
	[HideInInspector]
	public GameObject Button_friendBoss_go;
	/// <summary>
	/// The level gift button and the pet button have matching parts: a level label, a time label, a
	/// new-tip object and a description label. The pet button adds PetPoint_go.
	/// </summary>
	[HideInInspector]
	public GameObject Button_LimitLvGift_go;
	[HideInInspector]
	public UILabel LimitLv_txt;
	[HideInInspector]
	public UILabel LimitLvDeTime_txt;
	[HideInInspector]
	public GameObject LimitNewTips_go;
	[HideInInspector]
	public UILabel LimitLvDes_txt;
	[HideInInspector]
	public GameObject Button_PetAdventure_go;
	[HideInInspector]
	public UILabel PetLimitLv_txt;
	[HideInInspector]
	public UILabel PetDeTime_txt;
	[HideInInspector]
	public GameObject PetNewTips_go;
	[HideInInspector]
	public UILabel PetDes_txt;
	[HideInInspector]
	public GameObject PetPoint_go;
	[HideInInspector]
	public GameObject Button_push_aim_go;
	[HideInInspector]
	public UISprite Sprite_PushAimNotify_sp;
	[HideInInspector]
	public UILabel PushMapTime_txt;
	#endregion


	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// Lookups use '/'-separated paths relative to mTransform. Transform.Find returns null on a
		// miss, so a renamed child throws at .gameObject or GetComponent, and every field after it
		// stays unset.
		Panel_Scene_pn = mTransform.Find("Panel_Scene_pn").GetComponent<UIPanel>();
		Obj_item_go = mTransform.Find("Panel_Scene_pn/Obj_item_go").gameObject;
		Button_mscroll_go = mTransform.Find("Panel_Scene_pn/Button_mscroll_go").gameObject;
		Obj_move_go = mTransform.Find("Panel_Scene_pn/Obj_move_go").gameObject;
		ui_zhangjie_huangsha_go = mTransform.Find("Panel_Scene_pn/Obj_Effect/ui_zhangjie_huangsha_go").gameObject;
		ui_zhangjie_huoyan_go = mTransform.Find("Panel_Scene_pn/Obj_Effect/ui_zhangjie_huoyan_go").gameObject;
		ui_zhangjie_xue_go = mTransform.Find("Panel_Scene_pn/Obj_Effect/ui_zhangjie_xue_go").gameObject;
		// The frame panel is found at the root beside Panel_Scene_pn, not inside it, so its
		// widgets are not part of the scrolling scene hierarchy.
		Panel_dikuang_pn = mTransform.Find("Panel_dikuang_pn").GetComponent<UIPanel>();
		Obj_double_go = mTransform.Find("Panel_dikuang_pn/Obj_double_go").gameObject;
		Sprite_chapter_name_sp = mTransform.Find("Panel_dikuang_pn/Sprite_chapter_name_sp").GetComponent<UISprite>();
		Sprite_dikuang_go = mTransform.Find("Panel_dikuang_pn/Sprite_dikuang_go").gameObject;
		// The tab buttons sit two levels down under Panel_dikuang_pn/Sprite_dikuang_go, so hiding
		// Sprite_dikuang_go also hides all three tabs and their selection sprites.
		Button_putong_go = mTransform.Find("Panel_dikuang_pn/Sprite_dikuang_go/Button_putong_go").gameObject;
		Sprite_putong_selete_sp = mTransform.Find("Panel_dikuang_pn/Sprite_dikuang_go/Button_putong_go/Sprite_putong_selete_sp").GetComponent<UISprite>();
		Button_jingying_go = mTransform.Find("Panel_dikuang_pn/Sprite_dikuang_go/Button_jingying_go").gameObject;
		Sprite_jingying_selete_sp = mTransform.Find("Panel_dikuang_pn/Sprite_dikuang_go/Button_jingying_go/Sprite_jingying_selete_sp").GetComponent<UISprite>();
		Button_mingjiangce_go = mTransform.Find("Panel_dikuang_pn/Sprite_dikuang_go/Button_mingjiangce_go").gameObject;
		Sprite_mingjiang_selete_sp = mTransform.Find("Panel_dikuang_pn/Sprite_dikuang_go/Button_mingjiangce_go/Sprite_mingjiang_selete_sp").GetComponent<UISprite>();
		Button_right_go = mTransform.Find("Panel_dikuang_pn/Button_right_go").gameObject;
		Sprite_rightNotify_sp = mTransform.Find("Panel_dikuang_pn/Button_right_go/Sprite_rightNotify_sp").GetComponent<UISprite>();
		Button_left_go = mTransform.Find("Panel_dikuang_pn/Button_left_go").gameObject;
		Sprite_leftNotify_sp = mTransform.Find("Panel_dikuang_pn/Button_left_go/Sprite_leftNotify_sp").GetComponent<UISprite>();
		Button_check_aim_go = mTransform.Find("Panel_dikuang_pn/Button_check_aim_go").gameObject;
		Sprite_check_aim_sp = mTransform.Find("Panel_dikuang_pn/Button_check_aim_go/Sprite_check_aim_sp").GetComponent<UISprite>();
		Label_check_aim_txt = mTransform.Find("Panel_dikuang_pn/Button_check_aim_go/Label_check_aim_txt").GetComponent<UILabel>();
		Sprite_CheckAimNotify_sp = mTransform.Find("Panel_dikuang_pn/Button_check_aim_go/Sprite_CheckAimNotify_sp").GetComponent<UISprite>();
		Button_view_aim_go = mTransform.Find("Panel_dikuang_pn/Button_view_aim_go").gameObject;
		Sprite_ViewAimNotify_sp = mTransform.Find("Panel_dikuang_pn/Button_view_aim_go/Sprite_ViewAimNotify_sp").GetComponent<UISprite>();
		Button_team_go = mTransform.Find("Panel_dikuang_pn/Button_team_go").gameObject;
		Obj_reward_go = mTransform.Find("Panel_dikuang_pn/Obj_reward_go").gameObject;
		Sprite_foreground_sp = mTransform.Find("Panel_dikuang_pn/Obj_reward_go/Sprite_foreground_sp").GetComponent<UISprite>();
		Label_sumStars_txt = mTransform.Find("Panel_dikuang_pn/Obj_reward_go/Label_sumStars_txt").GetComponent<UILabel>();
		Obj_reward_box_go = mTransform.Find("Panel_dikuang_pn/Obj_reward_go/Obj_reward_box_go").gameObject;
		Sprite_box = mTransform.Find("Panel_dikuang_pn/Obj_reward_go/Obj_reward_box_go/Sce_box_item/Sprite_box").GetComponent<BoxCollider>();
		Obj_ps = mTransform.Find("Panel_dikuang_pn/Obj_reward_go/Obj_reward_box_go/Sce_box_item/Obj_ps").GetComponent<ParticleSystem>();
		Sprite_box = mTransform.Find("Panel_dikuang_pn/Obj_reward_go/Obj_reward_box_go/Sce_box_item (1)/Sprite_box").GetComponent<BoxCollider>();
		Obj_ps = mTransform.Find("Panel_dikuang_pn/Obj_reward_go/Obj_reward_box_go/Sce_box_item (1)/Obj_ps").GetComponent<ParticleSystem>();
		Sprite_box = mTransform.Find("Panel_dikuang_pn/Obj_reward_go/Obj_reward_box_go/Sce_box_item (2)/Sprite_box").GetComponent<BoxCollider>();
		Obj_ps = mTransform.Find("Panel_dikuang_pn/Obj_reward_go/Obj_reward_box_go/Sce_box_item (2)/Obj_ps").GetComponent<ParticleSystem>();
		Obj_enter_count_go = mTransform.Find("Panel_dikuang_pn/Obj_enter_count_go").gameObject;
		Label_enter_count_txt = mTransform.Find("Panel_dikuang_pn/Obj_enter_count_go/Label_enter_count_txt").GetComponent<UILabel>();
		Grid_list_grd = mTransform.Find("Panel_dikuang_pn/Grid_list_grd").GetComponent<UIGrid>();
		// These paths must match the grid's child names exactly, because Find matches by name. A
		// child renamed in the prefab makes OnAwake throw here.
		Button_friendBoss_go = mTransform.Find("Panel_dikuang_pn/Grid_list_grd/Button_friendBoss_go").gameObject;
		Button_LimitLvGift_go = mTransform.Find("Panel_dikuang_pn/Grid_list_grd/Button_LimitLvGift_go").gameObject;
		LimitLv_txt = mTransform.Find("Panel_dikuang_pn/Grid_list_grd/Button_LimitLvGift_go/LimitLv_txt").GetComponent<UILabel>();
		LimitLvDeTime_txt = mTransform.Find("Panel_dikuang_pn/Grid_list_grd/Button_LimitLvGift_go/LimitLvDeTime_txt").GetComponent<UILabel>();
		LimitNewTips_go = mTransform.Find("Panel_dikuang_pn/Grid_list_grd/Button_LimitLvGift_go/LimitNewTips_go").gameObject;
		LimitLvDes_txt = mTransform.Find("Panel_dikuang_pn/Grid_list_grd/Button_LimitLvGift_go/LimitLvDes_txt").GetComponent<UILabel>();
		Button_PetAdventure_go = mTransform.Find("Panel_dikuang_pn/Grid_list_grd/Button_PetAdventure_go").gameObject;
		PetLimitLv_txt = mTransform.Find("Panel_dikuang_pn/Grid_list_grd/Button_PetAdventure_go/PetLimitLv_txt").GetComponent<UILabel>();
		PetDeTime_txt = mTransform.Find("Panel_dikuang_pn/Grid_list_grd/Button_PetAdventure_go/PetDeTime_txt").GetComponent<UILabel>();
		PetNewTips_go = mTransform.Find("Panel_dikuang_pn/Grid_list_grd/Button_PetAdventure_go/PetNewTips_go").gameObject;
		PetDes_txt = mTransform.Find("Panel_dikuang_pn/Grid_list_grd/Button_PetAdventure_go/PetDes_txt").GetComponent<UILabel>();
		PetPoint_go = mTransform.Find("Panel_dikuang_pn/Grid_list_grd/Button_PetAdventure_go/PetPoint_go").gameObject;
		Button_push_aim_go = mTransform.Find("Panel_dikuang_pn/Button_push_aim_go").gameObject;
		Sprite_PushAimNotify_sp = mTransform.Find("Panel_dikuang_pn/Button_push_aim_go/Sprite_PushAimNotify_sp").GetComponent<UISprite>();
		PushMapTime_txt = mTransform.Find("Panel_dikuang_pn/Button_push_aim_go/PushMapTime_txt").GetComponent<UILabel>();
	}


	/// <summary>
	/// The base teardown runs first, then each reference is dropped. Setting a field to null
	/// destroys nothing in the scene; it only releases this panel's reference.
	/// </summary>
	public override void OnDestroy()
	{
	base.OnDestroy();
		Panel_Scene_pn = null;
		Obj_item_go = null;
		Button_mscroll_go = null;
		Obj_move_go = null;
		ui_zhangjie_huangsha_go = null;
		ui_zhangjie_huoyan_go = null;
		ui_zhangjie_xue_go = null;
		Panel_dikuang_pn = null;
		Obj_double_go = null;
		Sprite_chapter_name_sp = null;
		Sprite_dikuang_go = null;
		Button_putong_go = null;
		Sprite_putong_selete_sp = null;
		Button_jingying_go = null;
		Sprite_jingying_selete_sp = null;
		Button_mingjiangce_go = null;
		Sprite_mingjiang_selete_sp = null;
		Button_right_go = null;
		Sprite_rightNotify_sp = null;
		Button_left_go = null;
		Sprite_leftNotify_sp = null;
		Button_check_aim_go = null;
		Sprite_check_aim_sp = null;
		Label_check_aim_txt = null;
		Sprite_CheckAimNotify_sp = null;
		Button_view_aim_go = null;
		Sprite_ViewAimNotify_sp = null;
		Button_team_go = null;
		Obj_reward_go = null;
		Sprite_foreground_sp = null;
		Label_sumStars_txt = null;
		Obj_reward_box_go = null;
		Sprite_box = null;
		Obj_ps = null;
		Sprite_box = null;
		Obj_ps = null;
		Sprite_box = null;
		Obj_ps = null;
		Obj_enter_count_go = null;
		Label_enter_count_txt = null;
		Grid_list_grd = null;
		Button_friendBoss_go = null;
		Button_LimitLvGift_go = null;
		LimitLv_txt = null;
		LimitLvDeTime_txt = null;
		LimitNewTips_go = null;
		LimitLvDes_txt = null;
		Button_PetAdventure_go = null;
		PetLimitLv_txt = null;
		PetDeTime_txt = null;
		PetNewTips_go = null;
		PetDes_txt = null;
		PetPoint_go = null;
		Button_push_aim_go = null;
		Sprite_PushAimNotify_sp = null;
		PushMapTime_txt = null;
	}

}
