/*
 * Caches the widgets of a view made of a tip group, a reward row, a list grid, a boss panel with a
 * model display and two buttons, and a box panel with a button, an effect and a count label.
 * OnAwake reads them through mTransform after base.OnAwake, and OnDestroy nulls all sixteen fields
 * after base.OnDestroy.
 */
using UnityEngine;

/// <summary>
/// you can not change the class name or inherits
/// </summary>
public class FriendBossUIPanel : UI.PanelBase
{
	[HideInInspector]
	public GameObject Obj_gotoBossTip_go;

	[HideInInspector]
	public GameObject Button_goCheck_go;

	/// <summary>
	/// The two reward slots are typed as UIWidget, the shared base type, so callers that need a
	/// sprite or a label must fetch it themselves.
	/// </summary>
	[HideInInspector]
	public UIWidget Ins_reward1_inicon;

	[HideInInspector]
	public UIWidget Ins_reward2_inicon;

	[HideInInspector]
	public UILabel Label_rewardCount_txt;

	[HideInInspector]
	public UIPanel Panel_list_pn;

	[HideInInspector]
	public UIGrid Grid_grd;

	[HideInInspector]
	public UIPanel Panel_boss_pn;

	/// <summary>
	/// The model display is a UIFBXDisplaySprite found under Panel_boss_pn, so it sits beside the
	/// enter and sweep buttons in that panel.
	/// </summary>
	[HideInInspector]
	public UIFBXDisplaySprite FBX_boss_fbx;

	[HideInInspector]
	public GameObject Button_enter_go;

	[HideInInspector]
	public UILabel Label_costTili_txt;

	[HideInInspector]
	public GameObject Button_sweep_go;

	[HideInInspector]
	public UIPanel Panel_box_pn;

	[HideInInspector]
	public GameObject Button_box_go;

	[HideInInspector]
	public GameObject Effect_box_go;

	[HideInInspector]
	public UILabel Label_kill_num_txt;

	/// <summary>
	/// If any path below no longer matches the prefab, the chained .gameObject or GetComponent call
	/// throws and the remaining fields stay unset.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Obj_gotoBossTip_go = mTransform.Find("Obj_gotoBossTip_go").gameObject;
		Button_goCheck_go = mTransform.Find("Obj_gotoBossTip_go/Button_goCheck_go").gameObject;
		Ins_reward1_inicon = mTransform.Find("Obj_rewardShow/Ins_reward1_inicon").GetComponent<UIWidget>();
		Ins_reward2_inicon = mTransform.Find("Obj_rewardShow/Ins_reward2_inicon").GetComponent<UIWidget>();
		Label_rewardCount_txt = mTransform.Find("Obj_rewardShow/Label_rewardCount_txt").GetComponent<UILabel>();
		Panel_list_pn = mTransform.Find("Panel_list_pn").GetComponent<UIPanel>();
		Grid_grd = mTransform.Find("Panel_list_pn/Grid_grd").GetComponent<UIGrid>();
		Panel_boss_pn = mTransform.Find("Panel_boss_pn").GetComponent<UIPanel>();
		FBX_boss_fbx = mTransform.Find("Panel_boss_pn/FBX_boss_fbx").GetComponent<UIFBXDisplaySprite>();
		Button_enter_go = mTransform.Find("Panel_boss_pn/Button_enter_go").gameObject;
		Label_costTili_txt = mTransform.Find("Panel_boss_pn/Button_enter_go/Label_costTili_txt").GetComponent<UILabel>();
		Button_sweep_go = mTransform.Find("Panel_boss_pn/Button_sweep_go").gameObject;
		Panel_box_pn = mTransform.Find("Panel_box_pn").GetComponent<UIPanel>();
		Button_box_go = mTransform.Find("Panel_box_pn/Button_box_go").gameObject;
		// Effect_box_go is a child of Button_box_go, so hiding the button also hides the effect.
		Effect_box_go = mTransform.Find("Panel_box_pn/Button_box_go/Effect_box_go").gameObject;
		// Label_kill_num_txt is reached through Sprite_bj, not through Button_box_go.
		Label_kill_num_txt = mTransform.Find("Panel_box_pn/Sprite_bj/Label_kill_num_txt").GetComponent<UILabel>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Obj_gotoBossTip_go = null;
		Button_goCheck_go = null;
		Ins_reward1_inicon = null;
		Ins_reward2_inicon = null;
		Label_rewardCount_txt = null;
		Panel_list_pn = null;
		Grid_grd = null;
		Panel_boss_pn = null;
		FBX_boss_fbx = null;
		Button_enter_go = null;
		Label_costTili_txt = null;
		Button_sweep_go = null;
		Panel_box_pn = null;
		Button_box_go = null;
		Effect_box_go = null;
		Label_kill_num_txt = null;
	}
}
