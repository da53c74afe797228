/*
 * Gathers references for a panel with a fight button and a run button, each with its label, plus a
 * title, two counter labels, an energy display, a tip window of counters and a 3D display sprite.
 * OnAwake walks fixed child paths below mTransform after the base class wakes. OnDestroy clears
 * every field once the base teardown has run. The field set largely matches the event panel, but
 * here the title sits directly under BG instead of BG/Sprite.
 */
using UnityEngine;

public class ExploreLandThiefUIPanel : UI.PanelBase
{
	[UnityEngine.HideInInspector]
	public GameObject LayoutBtnList_go;
	[UnityEngine.HideInInspector]
	public GameObject Button_fight_go;
	[UnityEngine.HideInInspector]
	public UILabel fight_txt;
	[UnityEngine.HideInInspector]
	public GameObject Button_run_go;
	[UnityEngine.HideInInspector]
	public UILabel run_txt;
	[UnityEngine.HideInInspector]
	public GameObject NationalMap_go;
	[UnityEngine.HideInInspector]
	public UILabel title_txt;
	[UnityEngine.HideInInspector]
	public UILabel Label_action_txt;
	[UnityEngine.HideInInspector]
	public UILabel Label_explore_txt;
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
	public UIFBXDisplaySprite Hero3D_fbx;


	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		LayoutBtnList_go = mTransform.Find("LayoutBtnList_go").gameObject;
		// Each button's label is looked up under that button, so the button's path appears in two
		// strings and a rename must update both.
		Button_fight_go = mTransform.Find("LayoutBtnList_go/Button_fight_go").gameObject;
		fight_txt = mTransform.Find("LayoutBtnList_go/Button_fight_go/fight_txt").GetComponent<UILabel>();
		Button_run_go = mTransform.Find("LayoutBtnList_go/Button_run_go").gameObject;
		run_txt = mTransform.Find("LayoutBtnList_go/Button_run_go/run_txt").GetComponent<UILabel>();
		NationalMap_go = mTransform.Find("BG/NationalMap_go").gameObject;
		title_txt = mTransform.Find("BG/title_txt").GetComponent<UILabel>();
		// Each counter label sits inside its own wrapper node, as in
		// Label/Label_action/Label_action_txt, the same layout the event and info panels use.
		Label_action_txt = mTransform.Find("Label/Label_action/Label_action_txt").GetComponent<UILabel>();
		Label_explore_txt = mTransform.Find("Label/Label_explore/Label_explore_txt").GetComponent<UILabel>();
		Obj_tip_window_go = mTransform.Find("Obj_tip_window_go").gameObject;
		buy_count_txt = mTransform.Find("Obj_tip_window_go/Grid/buy_count_txt").GetComponent<UILabel>();
		recovery_time_txt = mTransform.Find("Obj_tip_window_go/Grid/recovery_time_txt").GetComponent<UILabel>();
		recovery_all_time_txt = mTransform.Find("Obj_tip_window_go/Grid/recovery_all_time_txt").GetComponent<UILabel>();
		recovery_cd_txt = mTransform.Find("Obj_tip_window_go/Grid/recovery_cd_txt").GetComponent<UILabel>();
		PlayerEnergy_go = mTransform.Find("PlayerEnergy_go").gameObject;
		EnergyLabel_txt = mTransform.Find("PlayerEnergy_go/EnergyLabel_txt").GetComponent<UILabel>();
		Button_addEnergy_btn = mTransform.Find("PlayerEnergy_go/Button_addEnergy_btn").GetComponent<UIButton>();
		// GetComponent gives null instead of throwing when the object exists without a
		// UIFBXDisplaySprite, so that fault appears only when the field is used.
		Hero3D_fbx = mTransform.Find("Hero3D_fbx").GetComponent<UIFBXDisplaySprite>();

	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		// After this block, code that still holds the panel must treat each field as null.
		LayoutBtnList_go = null;
		Button_fight_go = null;
		fight_txt = null;
		Button_run_go = null;
		run_txt = null;
		NationalMap_go = null;
		title_txt = null;
		Label_action_txt = null;
		Label_explore_txt = null;
		Obj_tip_window_go = null;
		buy_count_txt = null;
		recovery_time_txt = null;
		recovery_all_time_txt = null;
		recovery_cd_txt = null;
		PlayerEnergy_go = null;
		EnergyLabel_txt = null;
		Button_addEnergy_btn = null;
		Hero3D_fbx = null;

	}

}
