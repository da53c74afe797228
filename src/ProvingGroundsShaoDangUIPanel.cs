/*
 * Finds and holds the child widgets of one panel view: OnAwake resolves each one by a path from
 * the panel's root transform, and OnDestroy drops every reference again.
 */
using UnityEngine;
using UI;

public class ProvingGroundsShaoDangUIPanel : PanelBase
{
	[HideInInspector]
	public UIPanel Other_list_pn;
	[HideInInspector]
	public UIGrid Grid_grd;
	[HideInInspector]
	public GameObject SweepReward_go;
	[HideInInspector]
	public UIPanel reward_list_pn;
	[HideInInspector]
	public UIGrid reward_grd;
	[HideInInspector]
	public GameObject DragScroll_go;
	[HideInInspector]
	public GameObject play_go;
	[HideInInspector]
	public GameObject Btn_Again_go;
	[HideInInspector]
	public UILabel again_txt;
	[HideInInspector]
	public UIPanel Close_pn;
	[HideInInspector]
	public GameObject Button_close_go;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// Each Find walks a slash-separated path from the root, not from the previous result, so
		// these lines can be reordered freely; renaming or moving any node in the view breaks
		// every path that runs through it, and a missing node makes Find return null so the
		// following GetComponent or gameObject call throws.
		this.Other_list_pn = base.mTransform.Find("Other_list_pn").GetComponent<UIPanel>();
		this.Grid_grd = base.mTransform.Find("Other_list_pn/Grid_grd").GetComponent<UIGrid>();
		this.SweepReward_go = base.mTransform.Find("Other_list_pn/SweepReward_go").gameObject;
		// reward_list_pn and reward_grd sit beneath SweepReward_go, so deactivating SweepReward_go
		// also deactivates both of them.
		this.reward_list_pn = base.mTransform.Find("Other_list_pn/SweepReward_go/RewardGo/reward_list_pn").GetComponent<UIPanel>();
		this.reward_grd = base.mTransform.Find("Other_list_pn/SweepReward_go/RewardGo/reward_list_pn/reward_grd").GetComponent<UIGrid>();
		this.DragScroll_go = base.mTransform.Find("DragScroll_go").gameObject;
		this.play_go = base.mTransform.Find("uibg/play_go").gameObject;
		this.Btn_Again_go = base.mTransform.Find("Btn_Again_go").gameObject;
		this.again_txt = base.mTransform.Find("Btn_Again_go/again_txt").GetComponent<UILabel>();
		this.Close_pn = base.mTransform.Find("Close_pn").GetComponent<UIPanel>();
		this.Button_close_go = base.mTransform.Find("Close_pn/Button_close_go").gameObject;
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		this.Other_list_pn = null;
		this.Grid_grd = null;
		this.SweepReward_go = null;
		this.reward_list_pn = null;
		this.reward_grd = null;
		this.DragScroll_go = null;
		this.play_go = null;
		this.Btn_Again_go = null;
		this.again_txt = null;
		this.Close_pn = null;
		this.Button_close_go = null;
	}
}
