/*
 * Holds references for a panel with enter, sweep and embattle buttons, a set of text labels, three
 * UIGrid containers, an energy display with a tip window of counters, and a 3D display sprite.
 * OnAwake fills every field from a fixed path below mTransform once the base class has woken.
 * OnDestroy runs the base teardown and then sets each field to null. Other code reads and drives
 * these public fields; they are hidden from the Inspector because the lookups fill them.
 */
using UnityEngine;

public class ExploreLandInfoUIPanel : UI.PanelBase
{
	[UnityEngine.HideInInspector]
	public GameObject NationalMap_go;
	[UnityEngine.HideInInspector]
	public GameObject Button_enter_go;
	[UnityEngine.HideInInspector]
	public GameObject Button_sweep_go;
	[UnityEngine.HideInInspector]
	public GameObject button_embattle_go;
	[UnityEngine.HideInInspector]
	public GameObject Obj_tip_window_go;
	[UnityEngine.HideInInspector]
	public UILabel buy_count_txt;
	[UnityEngine.HideInInspector]
	public UILabel recovery_time_txt;
	[UnityEngine.HideInInspector]
	public UILabel recovery_all_time_txt;
	[UnityEngine.HideInInspector]
	public UILabel recovery_cd_txt;
	[UnityEngine.HideInInspector]
	public GameObject PlayerEnergy_go;
	[UnityEngine.HideInInspector]
	public UILabel EnergyLabel_txt;
	[UnityEngine.HideInInspector]
	public UIButton Button_addEnergy_btn;
	[UnityEngine.HideInInspector]
	public UILabel Label_check_name_txt;
	[UnityEngine.HideInInspector]
	public UILabel Label_checkPoint_name_txt;
	[UnityEngine.HideInInspector]
	public UILabel Label_fight_tuijian_txt;
	[UnityEngine.HideInInspector]
	public UILabel Label_fight_txt;
	[UnityEngine.HideInInspector]
	public UILabel Label_nandu_txt;
	[UnityEngine.HideInInspector]
	public UILabel Label_explore_txt;
	[UnityEngine.HideInInspector]
	public UILabel Label_action_txt;
	[UnityEngine.HideInInspector]
	public UIGrid Grid_heroZhenrong_grd;
	[UnityEngine.HideInInspector]
	public UIGrid Grid_enemyZhenrong_grd;
	[UnityEngine.HideInInspector]
	public UIGrid Grid_reward_grd;
	[UnityEngine.HideInInspector]
	public UIFBXDisplaySprite Hero3D_fbx;


	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// The map sits under Obj_Bg, while the buttons, energy display and tip window all sit
		// under Button. These paths break together if either parent is renamed.
		NationalMap_go = mTransform.Find("Obj_Bg/NationalMap_go").gameObject;
		Button_enter_go = mTransform.Find("Button/Button_enter_go").gameObject;
		Button_sweep_go = mTransform.Find("Button/Button_sweep_go").gameObject;
		button_embattle_go = mTransform.Find("Button/button_embattle_go").gameObject;
		// Here the tip window and energy display are children of the Button node, whereas in the
		// other explore panels they hang directly under the root. One hierarchy cannot satisfy
		// both sets of paths.
		Obj_tip_window_go = mTransform.Find("Button/Obj_tip_window_go").gameObject;
		buy_count_txt = mTransform.Find("Button/Obj_tip_window_go/Grid/buy_count_txt").GetComponent<UILabel>();
		recovery_time_txt = mTransform.Find("Button/Obj_tip_window_go/Grid/recovery_time_txt").GetComponent<UILabel>();
		recovery_all_time_txt = mTransform.Find("Button/Obj_tip_window_go/Grid/recovery_all_time_txt").GetComponent<UILabel>();
		recovery_cd_txt = mTransform.Find("Button/Obj_tip_window_go/Grid/recovery_cd_txt").GetComponent<UILabel>();
		PlayerEnergy_go = mTransform.Find("Button/PlayerEnergy_go").gameObject;
		EnergyLabel_txt = mTransform.Find("Button/PlayerEnergy_go/EnergyLabel_txt").GetComponent<UILabel>();
		Button_addEnergy_btn = mTransform.Find("Button/PlayerEnergy_go/Button_addEnergy_btn").GetComponent<UIButton>();
		Label_check_name_txt = mTransform.Find("Label/Label_check_name_txt").GetComponent<UILabel>();
		Label_checkPoint_name_txt = mTransform.Find("Label/Label_checkPoint_name_txt").GetComponent<UILabel>();
		// Some value labels sit one level below a wrapper of the same stem, as in
		// Label_fight_tuijian/Label_fight_tuijian_txt, while others are direct children of Label.
		// The path must include the wrapper where one exists.
		Label_fight_tuijian_txt = mTransform.Find("Label/Label_fight_tuijian/Label_fight_tuijian_txt").GetComponent<UILabel>();
		Label_fight_txt = mTransform.Find("Label/Label_fight/Label_fight_txt").GetComponent<UILabel>();
		Label_nandu_txt = mTransform.Find("Label/Label_nandu_txt").GetComponent<UILabel>();
		Label_explore_txt = mTransform.Find("Label/Label_explore/Label_explore_txt").GetComponent<UILabel>();
		Label_action_txt = mTransform.Find("Label/Label_action/Label_action_txt").GetComponent<UILabel>();
		// The three grids and the 3D display are direct children of the root. GetComponent yields
		// null instead of throwing when the object has no such component, so a type mismatch
		// surfaces only at first use.
		Grid_heroZhenrong_grd = mTransform.Find("Grid_heroZhenrong_grd").GetComponent<UIGrid>();
		Grid_enemyZhenrong_grd = mTransform.Find("Grid_enemyZhenrong_grd").GetComponent<UIGrid>();
		Grid_reward_grd = mTransform.Find("Grid_reward_grd").GetComponent<UIGrid>();
		Hero3D_fbx = mTransform.Find("Hero3D_fbx").GetComponent<UIFBXDisplaySprite>();

	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		// Nulling happens after base.OnDestroy, so the base class teardown still sees live
		// references.
		NationalMap_go = null;
		Button_enter_go = null;
		Button_sweep_go = null;
		button_embattle_go = null;
		Obj_tip_window_go = null;
		buy_count_txt = null;
		recovery_time_txt = null;
		recovery_all_time_txt = null;
		recovery_cd_txt = null;
		PlayerEnergy_go = null;
		EnergyLabel_txt = null;
		Button_addEnergy_btn = null;
		Label_check_name_txt = null;
		Label_checkPoint_name_txt = null;
		Label_fight_tuijian_txt = null;
		Label_fight_txt = null;
		Label_nandu_txt = null;
		Label_explore_txt = null;
		Label_action_txt = null;
		Grid_heroZhenrong_grd = null;
		Grid_enemyZhenrong_grd = null;
		Grid_reward_grd = null;
		Hero3D_fbx = null;

	}

}
