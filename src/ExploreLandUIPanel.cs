/*
 * Binds the references of a panel built around a face object. That object holds a map, a
 * function-button group with name and award labels, reset, bag, shop and help entries, an energy
 * display with its tip window, an explore-all entry with labels and an effect slider, a grid and
 * two effect objects. OnAwake looks each one up by path below mTransform after base.OnAwake, and
 * OnDestroy clears them all after base.OnDestroy. The public fields are how controlling code
 * reaches these objects; HideInInspector keeps them off the Inspector since code fills them.
 */
using UnityEngine;

public class ExploreLandUIPanel : UI.PanelBase
{
	[UnityEngine.HideInInspector]
	public GameObject UIEffect_go;
	[UnityEngine.HideInInspector]
	public GameObject exploreUIFace_go;
	[UnityEngine.HideInInspector]
	public GameObject NationalMap_go;
	[UnityEngine.HideInInspector]
	public GameObject Button_function_go;
	[UnityEngine.HideInInspector]
	public UILabel Explore_name_txt;
	[UnityEngine.HideInInspector]
	public UILabel Explore_award_txt;
	[UnityEngine.HideInInspector]
	public GameObject Reset_go;
	[UnityEngine.HideInInspector]
	public GameObject Bag_go;
	[UnityEngine.HideInInspector]
	public GameObject Shop_go;
	[UnityEngine.HideInInspector]
	public GameObject PlayerEnergy_go;
	[UnityEngine.HideInInspector]
	public UILabel EnergyLabel_txt;
	[UnityEngine.HideInInspector]
	public UIButton Button_addEnergy_btn;
	[UnityEngine.HideInInspector]
	public GameObject Button_help_go;
	[UnityEngine.HideInInspector]
	public GameObject Exploreall_go;
	[UnityEngine.HideInInspector]
	public UILabel ExploreBoss_txt;
	[UnityEngine.HideInInspector]
	public UILabel Explore_txt;
	[UnityEngine.HideInInspector]
	public GameObject Obj_explore_eff_go;
	[UnityEngine.HideInInspector]
	public GameObject slider_go;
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
	public GameObject Grid_Others_go;
	[UnityEngine.HideInInspector]
	public GameObject ui_tansuo_juanzhou_xiaoshi_go;
	[UnityEngine.HideInInspector]
	public GameObject CloudEffect_go;


	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// UIEffect_go is the one object resolved beside exploreUIFace_go rather than beneath it.
		// Deactivating the face node hides everything else here but leaves this effect alone.
		UIEffect_go = mTransform.Find("UIEffect_go").gameObject;
		exploreUIFace_go = mTransform.Find("exploreUIFace_go").gameObject;
		NationalMap_go = mTransform.Find("exploreUIFace_go/bg/NationalMap_go").gameObject;
		// Most controls sit under exploreUIFace_go/Button_function_go, so that prefix repeats in
		// many paths and renaming either node means editing every one of them.
		Button_function_go = mTransform.Find("exploreUIFace_go/Button_function_go").gameObject;
		Explore_name_txt = mTransform.Find("exploreUIFace_go/Button_function_go/Explore_name_txt").GetComponent<UILabel>();
		Explore_award_txt = mTransform.Find("exploreUIFace_go/Button_function_go/Explore_award_txt").GetComponent<UILabel>();
		Reset_go = mTransform.Find("exploreUIFace_go/Button_function_go/Reset_go").gameObject;
		Bag_go = mTransform.Find("exploreUIFace_go/Button_function_go/Bag_go").gameObject;
		Shop_go = mTransform.Find("exploreUIFace_go/Button_function_go/Shop_go").gameObject;
		PlayerEnergy_go = mTransform.Find("exploreUIFace_go/Button_function_go/PlayerEnergy_go").gameObject;
		EnergyLabel_txt = mTransform.Find("exploreUIFace_go/Button_function_go/PlayerEnergy_go/EnergyLabel_txt").GetComponent<UILabel>();
		Button_addEnergy_btn = mTransform.Find("exploreUIFace_go/Button_function_go/PlayerEnergy_go/Button_addEnergy_btn").GetComponent<UIButton>();
		Button_help_go = mTransform.Find("exploreUIFace_go/Button_function_go/Button_help_go").gameObject;
		Exploreall_go = mTransform.Find("exploreUIFace_go/Button_function_go/Exploreall_go").gameObject;
		ExploreBoss_txt = mTransform.Find("exploreUIFace_go/Button_function_go/Exploreall_go/ExploreBoss_txt").GetComponent<UILabel>();
		Explore_txt = mTransform.Find("exploreUIFace_go/Button_function_go/Exploreall_go/Explore_txt").GetComponent<UILabel>();
		// slider_go is nested one level below Obj_explore_eff_go. Each Find starts again from
		// mTransform, though, so neither lookup depends on the other having run.
		Obj_explore_eff_go = mTransform.Find("exploreUIFace_go/Button_function_go/Exploreall_go/Obj_explore_eff_go").gameObject;
		slider_go = mTransform.Find("exploreUIFace_go/Button_function_go/Exploreall_go/Obj_explore_eff_go/slider_go").gameObject;
		// The tip window is a sibling of PlayerEnergy_go inside Button_function_go, and its four
		// labels are reached through its Grid child.
		Obj_tip_window_go = mTransform.Find("exploreUIFace_go/Button_function_go/Obj_tip_window_go").gameObject;
		buy_count_txt = mTransform.Find("exploreUIFace_go/Button_function_go/Obj_tip_window_go/Grid/buy_count_txt").GetComponent<UILabel>();
		recovery_time_txt = mTransform.Find("exploreUIFace_go/Button_function_go/Obj_tip_window_go/Grid/recovery_time_txt").GetComponent<UILabel>();
		recovery_all_time_txt = mTransform.Find("exploreUIFace_go/Button_function_go/Obj_tip_window_go/Grid/recovery_all_time_txt").GetComponent<UILabel>();
		recovery_cd_txt = mTransform.Find("exploreUIFace_go/Button_function_go/Obj_tip_window_go/Grid/recovery_cd_txt").GetComponent<UILabel>();
		// The last three objects sit directly under exploreUIFace_go, outside the function-button
		// group.
		Grid_Others_go = mTransform.Find("exploreUIFace_go/Grid_Others_go").gameObject;
		ui_tansuo_juanzhou_xiaoshi_go = mTransform.Find("exploreUIFace_go/ui_tansuo_juanzhou_xiaoshi_go").gameObject;
		CloudEffect_go = mTransform.Find("exploreUIFace_go/CloudEffect_go").gameObject;

	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		// Every field is cleared after the base teardown, leaving null for any code that reads
		// them later.
		UIEffect_go = null;
		exploreUIFace_go = null;
		NationalMap_go = null;
		Button_function_go = null;
		Explore_name_txt = null;
		Explore_award_txt = null;
		Reset_go = null;
		Bag_go = null;
		Shop_go = null;
		PlayerEnergy_go = null;
		EnergyLabel_txt = null;
		Button_addEnergy_btn = null;
		Button_help_go = null;
		Exploreall_go = null;
		ExploreBoss_txt = null;
		Explore_txt = null;
		Obj_explore_eff_go = null;
		slider_go = null;
		Obj_tip_window_go = null;
		buy_count_txt = null;
		recovery_time_txt = null;
		recovery_all_time_txt = null;
		recovery_cd_txt = null;
		Grid_Others_go = null;
		ui_tansuo_juanzhou_xiaoshi_go = null;
		CloudEffect_go = null;

	}

}
