// Auto Generated * please do not modified it!
using UnityEngine;
/// <summary>
/// Caches widgets for a panel split into LeftPanel and RightPanel. The right side holds two sibling
/// groups, HallowsInfo_go and HallowsSlim_go, plus CommonUI widgets outside either group. A help
/// button sits at the root.
/// </summary>
public class HallowsForgingUIPanel : UI.PanelBase
{
	[HideInInspector]
	public UILabel hallowsName_txt;
	[HideInInspector]
	public UILabel player_power_txt;
	[HideInInspector]
	public GameObject SoulJadeList_go;
	[HideInInspector]
	public GameObject Hallowsp_go;
	/// <summary>
	/// Both UI_juese_shengqiduanzao objects share the parent LeftPanel/ui_duanzao, which has no
	/// field.
	/// </summary>
	[HideInInspector]
	public GameObject UI_juese_shengqiduanzao_biankuang_go;
	[HideInInspector]
	public GameObject UI_juese_shengqiduanzao_duanzao_go;
	[HideInInspector]
	public GameObject Button_Change_go;
	/// <summary>
	/// TitleName_txt hangs directly off RightPanel, outside both HallowsInfo_go and HallowsSlim_go.
	/// </summary>
	[HideInInspector]
	public UILabel TitleName_txt;
	/// <summary>
	/// HallowsInfo_go is an ancestor of every field from HallowsIntroduction_txt through
	/// SkipAnimation_tog, so deactivating it in Unity deactivates all of them at once.
	/// </summary>
	[HideInInspector]
	public GameObject HallowsInfo_go;
	[HideInInspector]
	public UILabel HallowsIntroduction_txt;
	[HideInInspector]
	public UILabel equipAttributeValueOne_txt;
	[HideInInspector]
	public UILabel equipAttributeValueTwo_txt;
	[HideInInspector]
	public UIButton source_btn;
	[HideInInspector]
	public UILabel suitAttributeValueCur_txt;
	[HideInInspector]
	public UILabel suitAttributeValueAfter_txt;
	[HideInInspector]
	public UILabel consumGoldValue_txt;
	/// <summary>
	/// forging_go sits under ConsumEquip and is itself the parent of Notify_forgingHallows_ny, so
	/// that NotifyP is found one level below it.
	/// </summary>
	[HideInInspector]
	public GameObject forging_go;
	[HideInInspector]
	public NotifyP Notify_forgingHallows_ny;
	[HideInInspector]
	public UILabel successRate_txt;
	[HideInInspector]
	public GameObject txtGroup_go;
	[HideInInspector]
	public UILabel HallowsFullLevelTip_txt;
	/// <summary>
	/// Within ConsumEquip/Consum, txtGroup_go and HallowsFullLevelTip_txt sit under a bg node.
	/// ConsumEquipGroup_go, the two stone and scroll groups, and StoneBg_go are direct children of
	/// Consum.
	/// </summary>
	[HideInInspector]
	public GameObject ConsumEquipGroup_go;
	/// <summary>
	/// protectStoneGroup_go wraps ConsumEquip4, which holds protectStone_go, its toggle and
	/// stoneNum_txt. enhancedScrollGroup_go wraps ConsumEquip5 with the same shape but no count
	/// label.
	/// </summary>
	[HideInInspector]
	public GameObject protectStoneGroup_go;
	[HideInInspector]
	public GameObject protectStone_go;
	[HideInInspector]
	public UIToggle protectStoneSelect_tog;
	[HideInInspector]
	public UILabel stoneNum_txt;
	[HideInInspector]
	public GameObject enhancedScrollGroup_go;
	[HideInInspector]
	public GameObject enhancedScroll_go;
	[HideInInspector]
	public UIToggle enhancedScrollSelect_tog;
	[HideInInspector]
	public GameObject StoneBg_go;
	/// <summary>
	/// SkipAnimation_tog sits directly under HallowsInfo_go, not inside ConsumEquip.
	/// </summary>
	[HideInInspector]
	public UIToggle SkipAnimation_tog;
	/// <summary>
	/// HallowsSlim_go is a sibling of HallowsInfo_go under RightPanel. Its list, cost group, cost
	/// label, SlimBtn_go and Fixed_go all live below it.
	/// </summary>
	[HideInInspector]
	public GameObject HallowsSlim_go;
	[HideInInspector]
	public GameObject SoulJadeSlimList_go;
	[HideInInspector]
	public GameObject ConsumSlimGroup_go;
	[HideInInspector]
	public UILabel consumYuanBaoValue_txt;
	[HideInInspector]
	public GameObject SlimBtn_go;
	/// <summary>
	/// Like the forging one, Notify_slimHallows_ny is found one level under its button object, here
	/// SlimBtn_go.
	/// </summary>
	[HideInInspector]
	public NotifyP Notify_slimHallows_ny;
	/// <summary>
	/// Fixed_go is the parent of SlimSureBtn_go and SlimCancelBtn_go.
	/// </summary>
	[HideInInspector]
	public GameObject Fixed_go;
	[HideInInspector]
	public GameObject SlimSureBtn_go;
	[HideInInspector]
	public GameObject SlimCancelBtn_go;
	/// <summary>
	/// hallowIcon_go, hallowsNameAndLevel_txt, replace_btn and unload_btn sit under
	/// RightPanel/CommonUI, outside both HallowsInfo_go and HallowsSlim_go.
	/// </summary>
	[HideInInspector]
	public GameObject hallowIcon_go;
	[HideInInspector]
	public UILabel hallowsNameAndLevel_txt;
	[HideInInspector]
	public UIButton replace_btn;
	[HideInInspector]
	public UIButton unload_btn;
	/// <summary>
	/// Button_help_btn is found directly under the panel root.
	/// </summary>
	[HideInInspector]
	public UIButton Button_help_btn;
	/// <summary>
	/// Every path is relative to mTransform and can run deep. For example,
	/// RightPanel/HallowsInfo_go/ConsumEquip/Consum/protectStoneGroup_go/ConsumEquip4/stoneNum_txt
	/// has seven segments, so renaming any of its six ancestors breaks that lookup and throws at
	/// the chained call.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		hallowsName_txt = mTransform.Find("LeftPanel/hallowsName_txt").GetComponent<UILabel>();
		player_power_txt = mTransform.Find("LeftPanel/PlayerPower/player_power_txt").GetComponent<UILabel>();
		SoulJadeList_go = mTransform.Find("LeftPanel/SoulJadeList_go").gameObject;
		Hallowsp_go = mTransform.Find("LeftPanel/Hallowsp_go").gameObject;
		UI_juese_shengqiduanzao_biankuang_go = mTransform.Find("LeftPanel/ui_duanzao/UI_juese_shengqiduanzao_biankuang_go").gameObject;
		UI_juese_shengqiduanzao_duanzao_go = mTransform.Find("LeftPanel/ui_duanzao/UI_juese_shengqiduanzao_duanzao_go").gameObject;
		Button_Change_go = mTransform.Find("LeftPanel/Button_Change_go").gameObject;
		TitleName_txt = mTransform.Find("RightPanel/TitleName_txt").GetComponent<UILabel>();
		HallowsInfo_go = mTransform.Find("RightPanel/HallowsInfo_go").gameObject;
		HallowsIntroduction_txt = mTransform.Find("RightPanel/HallowsInfo_go/HallowsIntroduction/HallowsIntroduction_txt").GetComponent<UILabel>();
		equipAttributeValueOne_txt = mTransform.Find("RightPanel/HallowsInfo_go/equipAttributeValueOne_txt").GetComponent<UILabel>();
		equipAttributeValueTwo_txt = mTransform.Find("RightPanel/HallowsInfo_go/equipAttributeValueTwo_txt").GetComponent<UILabel>();
		source_btn = mTransform.Find("RightPanel/HallowsInfo_go/source_btn").GetComponent<UIButton>();
		suitAttributeValueCur_txt = mTransform.Find("RightPanel/HallowsInfo_go/suitAttributeValue/suitAttributeValueCur_txt").GetComponent<UILabel>();
		suitAttributeValueAfter_txt = mTransform.Find("RightPanel/HallowsInfo_go/suitAttributeValue/suitAttributeValueAfter_txt").GetComponent<UILabel>();
		consumGoldValue_txt = mTransform.Find("RightPanel/HallowsInfo_go/ConsumEquip/consumGold/consumGoldValue_txt").GetComponent<UILabel>();
		forging_go = mTransform.Find("RightPanel/HallowsInfo_go/ConsumEquip/forging_go").gameObject;
		Notify_forgingHallows_ny = mTransform.Find("RightPanel/HallowsInfo_go/ConsumEquip/forging_go/Notify_forgingHallows_ny").GetComponent<NotifyP>();
		successRate_txt = mTransform.Find("RightPanel/HallowsInfo_go/ConsumEquip/successRate_txt").GetComponent<UILabel>();
		txtGroup_go = mTransform.Find("RightPanel/HallowsInfo_go/ConsumEquip/Consum/bg/txtGroup_go").gameObject;
		HallowsFullLevelTip_txt = mTransform.Find("RightPanel/HallowsInfo_go/ConsumEquip/Consum/bg/HallowsFullLevelTip_txt").GetComponent<UILabel>();
		ConsumEquipGroup_go = mTransform.Find("RightPanel/HallowsInfo_go/ConsumEquip/Consum/ConsumEquipGroup_go").gameObject;
		protectStoneGroup_go = mTransform.Find("RightPanel/HallowsInfo_go/ConsumEquip/Consum/protectStoneGroup_go").gameObject;
		protectStone_go = mTransform.Find("RightPanel/HallowsInfo_go/ConsumEquip/Consum/protectStoneGroup_go/ConsumEquip4/protectStone_go").gameObject;
		protectStoneSelect_tog = mTransform.Find("RightPanel/HallowsInfo_go/ConsumEquip/Consum/protectStoneGroup_go/ConsumEquip4/protectStoneSelect_tog").GetComponent<UIToggle>();
		stoneNum_txt = mTransform.Find("RightPanel/HallowsInfo_go/ConsumEquip/Consum/protectStoneGroup_go/ConsumEquip4/stoneNum_txt").GetComponent<UILabel>();
		enhancedScrollGroup_go = mTransform.Find("RightPanel/HallowsInfo_go/ConsumEquip/Consum/enhancedScrollGroup_go").gameObject;
		enhancedScroll_go = mTransform.Find("RightPanel/HallowsInfo_go/ConsumEquip/Consum/enhancedScrollGroup_go/ConsumEquip5/enhancedScroll_go").gameObject;
		enhancedScrollSelect_tog = mTransform.Find("RightPanel/HallowsInfo_go/ConsumEquip/Consum/enhancedScrollGroup_go/ConsumEquip5/enhancedScrollSelect_tog").GetComponent<UIToggle>();
		StoneBg_go = mTransform.Find("RightPanel/HallowsInfo_go/ConsumEquip/Consum/StoneBg_go").gameObject;
		SkipAnimation_tog = mTransform.Find("RightPanel/HallowsInfo_go/SkipAnimation_tog").GetComponent<UIToggle>();
		HallowsSlim_go = mTransform.Find("RightPanel/HallowsSlim_go").gameObject;
		SoulJadeSlimList_go = mTransform.Find("RightPanel/HallowsSlim_go/SoulJadeSlimList/SoulJadeSlimList_go").gameObject;
		ConsumSlimGroup_go = mTransform.Find("RightPanel/HallowsSlim_go/ConsumSlim/ConsumSlimGroup_go").gameObject;
		// consumYuanBaoValue_txt sits under a node named consumGold inside ConsumSlim.
		// consumGoldValue_txt uses the same node name under ConsumEquip, and only the full path
		// tells the two apart.
		consumYuanBaoValue_txt = mTransform.Find("RightPanel/HallowsSlim_go/ConsumSlim/consumGold/consumYuanBaoValue_txt").GetComponent<UILabel>();
		SlimBtn_go = mTransform.Find("RightPanel/HallowsSlim_go/SlimBtn_go").gameObject;
		Notify_slimHallows_ny = mTransform.Find("RightPanel/HallowsSlim_go/SlimBtn_go/Notify_slimHallows_ny").GetComponent<NotifyP>();
		Fixed_go = mTransform.Find("RightPanel/HallowsSlim_go/Fixed_go").gameObject;
		SlimSureBtn_go = mTransform.Find("RightPanel/HallowsSlim_go/Fixed_go/SlimSureBtn_go").gameObject;
		SlimCancelBtn_go = mTransform.Find("RightPanel/HallowsSlim_go/Fixed_go/SlimCancelBtn_go").gameObject;
		hallowIcon_go = mTransform.Find("RightPanel/CommonUI/hallowIcon_go").gameObject;
		hallowsNameAndLevel_txt = mTransform.Find("RightPanel/CommonUI/hallowsNameAndLevel_txt").GetComponent<UILabel>();
		replace_btn = mTransform.Find("RightPanel/CommonUI/replace_btn").GetComponent<UIButton>();
		unload_btn = mTransform.Find("RightPanel/CommonUI/unload_btn").GetComponent<UIButton>();
		Button_help_btn = mTransform.Find("Button_help_btn").GetComponent<UIButton>();
	}
	/// <summary>
	/// Runs the base teardown first, then nulls every field OnAwake set, so the panel no longer
	/// references the Unity objects and any later read of a field sees null.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		hallowsName_txt = null;
		player_power_txt = null;
		SoulJadeList_go = null;
		Hallowsp_go = null;
		UI_juese_shengqiduanzao_biankuang_go = null;
		UI_juese_shengqiduanzao_duanzao_go = null;
		Button_Change_go = null;
		TitleName_txt = null;
		HallowsInfo_go = null;
		HallowsIntroduction_txt = null;
		equipAttributeValueOne_txt = null;
		equipAttributeValueTwo_txt = null;
		source_btn = null;
		suitAttributeValueCur_txt = null;
		suitAttributeValueAfter_txt = null;
		consumGoldValue_txt = null;
		forging_go = null;
		Notify_forgingHallows_ny = null;
		successRate_txt = null;
		txtGroup_go = null;
		HallowsFullLevelTip_txt = null;
		ConsumEquipGroup_go = null;
		protectStoneGroup_go = null;
		protectStone_go = null;
		protectStoneSelect_tog = null;
		stoneNum_txt = null;
		enhancedScrollGroup_go = null;
		enhancedScroll_go = null;
		enhancedScrollSelect_tog = null;
		StoneBg_go = null;
		SkipAnimation_tog = null;
		HallowsSlim_go = null;
		SoulJadeSlimList_go = null;
		ConsumSlimGroup_go = null;
		consumYuanBaoValue_txt = null;
		SlimBtn_go = null;
		Notify_slimHallows_ny = null;
		Fixed_go = null;
		SlimSureBtn_go = null;
		SlimCancelBtn_go = null;
		hallowIcon_go = null;
		hallowsNameAndLevel_txt = null;
		replace_btn = null;
		unload_btn = null;
		Button_help_btn = null;
	}
}
