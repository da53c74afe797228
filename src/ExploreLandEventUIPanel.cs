/*
 * Wires up a panel with three choice buttons and their labels, a title, an energy display with an
 * add button, a tip window of counters, a 3D display sprite and two counter labels. OnAwake
 * resolves each reference from a fixed child path under mTransform once the base class has woken.
 * OnDestroy clears them all after the base teardown. The fields are public so controlling code can
 * set text and toggle objects, but hidden from the Inspector because code fills them.
 */
using UnityEngine;

public class ExploreLandEventUIPanel : UI.PanelBase
{

	[UnityEngine.HideInInspector]
	public GameObject LayoutBtnList_go;
	[UnityEngine.HideInInspector]
	public GameObject Button_Event1_go;
	[UnityEngine.HideInInspector]
	public UILabel event1_txt;
	[UnityEngine.HideInInspector]
	public GameObject Button_Event2_go;
	[UnityEngine.HideInInspector]
	public UILabel event2_txt;
	[UnityEngine.HideInInspector]
	public GameObject Button_Event3_go;
	[UnityEngine.HideInInspector]
	public UILabel event3_txt;
	[UnityEngine.HideInInspector]
	public GameObject NationalMap_go;
	[UnityEngine.HideInInspector]
	public UILabel title_txt;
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
	[UnityEngine.HideInInspector]
	public UILabel Label_action_txt;
	[UnityEngine.HideInInspector]
	public UILabel Label_explore_txt;


	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// Paths mirror the prefab hierarchy. Each button is looked up under LayoutBtnList_go and
		// each label under its own button, so moving a button in the prefab means changing both of
		// its paths here.
		LayoutBtnList_go = mTransform.Find("LayoutBtnList_go").gameObject;
		Button_Event1_go = mTransform.Find("LayoutBtnList_go/Button_Event1_go").gameObject;
		event1_txt = mTransform.Find("LayoutBtnList_go/Button_Event1_go/event1_txt").GetComponent<UILabel>();
		Button_Event2_go = mTransform.Find("LayoutBtnList_go/Button_Event2_go").gameObject;
		event2_txt = mTransform.Find("LayoutBtnList_go/Button_Event2_go/event2_txt").GetComponent<UILabel>();
		Button_Event3_go = mTransform.Find("LayoutBtnList_go/Button_Event3_go").gameObject;
		event3_txt = mTransform.Find("LayoutBtnList_go/Button_Event3_go/event3_txt").GetComponent<UILabel>();
		// The map and title live under BG, a node that gets no field of its own. If BG is missing,
		// Find returns null and this line throws.
		NationalMap_go = mTransform.Find("BG/NationalMap_go").gameObject;
		title_txt = mTransform.Find("BG/Sprite/title_txt").GetComponent<UILabel>();
		Obj_tip_window_go = mTransform.Find("Obj_tip_window_go").gameObject;
		buy_count_txt = mTransform.Find("Obj_tip_window_go/Grid/buy_count_txt").GetComponent<UILabel>();
		recovery_time_txt = mTransform.Find("Obj_tip_window_go/Grid/recovery_time_txt").GetComponent<UILabel>();
		recovery_all_time_txt = mTransform.Find("Obj_tip_window_go/Grid/recovery_all_time_txt").GetComponent<UILabel>();
		recovery_cd_txt = mTransform.Find("Obj_tip_window_go/Grid/recovery_cd_txt").GetComponent<UILabel>();
		PlayerEnergy_go = mTransform.Find("PlayerEnergy_go").gameObject;
		EnergyLabel_txt = mTransform.Find("PlayerEnergy_go/EnergyLabel_txt").GetComponent<UILabel>();
		Button_addEnergy_btn = mTransform.Find("PlayerEnergy_go/Button_addEnergy_btn").GetComponent<UIButton>();
		// GetComponent returns null rather than throwing when the object exists but lacks the
		// component. A wrong component type therefore shows up only when the field is first used.
		Hero3D_fbx = mTransform.Find("Hero3D_fbx").GetComponent<UIFBXDisplaySprite>();
		Label_action_txt = mTransform.Find("Label/Label_action/Label_action_txt").GetComponent<UILabel>();
		Label_explore_txt = mTransform.Find("Label/Label_explore/Label_explore_txt").GetComponent<UILabel>();

	}

	public override void OnDestroy()
	{
		// The base teardown runs while the fields are still set; only after it are they cleared.
		base.OnDestroy();
		LayoutBtnList_go = null;
		Button_Event1_go = null;
		event1_txt = null;
		Button_Event2_go = null;
		event2_txt = null;
		Button_Event3_go = null;
		event3_txt = null;
		NationalMap_go = null;
		title_txt = null;
		Obj_tip_window_go = null;
		buy_count_txt = null;
		recovery_time_txt = null;
		recovery_all_time_txt = null;
		recovery_cd_txt = null;
		PlayerEnergy_go = null;
		EnergyLabel_txt = null;
		Button_addEnergy_btn = null;
		Hero3D_fbx = null;
		Label_action_txt = null;
		Label_explore_txt = null;

	}

}
