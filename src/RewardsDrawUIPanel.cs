/*
 * Binds the RewardsDraw view. OnAwake resolves fourteen children under mTransform into fields, and
 * OnDestroy clears them; both methods call the base first. Reward_grd sits inside the UIPanel
 * Rewards_pn, and the three labelled buttons sit inside the UIGrid LayoutBtnList_grd. The fields
 * hold objects only between the two calls.
 */
using UI;
using UnityEngine;

public class RewardsDrawUIPanel : PanelBase
{
	#region UGUI 组件变量
	[UnityEngine.HideInInspector]
	public GameObject BG_go;
	[UnityEngine.HideInInspector]
	public GameObject UIEffect_go;
	[UnityEngine.HideInInspector]
	public GameObject HallowsFail_go;
	[UnityEngine.HideInInspector]
	public UIPanel Rewards_pn;
	[UnityEngine.HideInInspector]
	public UIGrid Reward_grd;
	[UnityEngine.HideInInspector]
	public GameObject Ensure_go;
	[UnityEngine.HideInInspector]
	public GameObject drawcall_go;
	[UnityEngine.HideInInspector]
	public UIGrid LayoutBtnList_grd;
	[UnityEngine.HideInInspector]
	public GameObject Button_One_go;
	[UnityEngine.HideInInspector]
	public UILabel Label_One_txt;
	[UnityEngine.HideInInspector]
	public GameObject Button_Two_go;
	[UnityEngine.HideInInspector]
	public UILabel Label_Two_txt;
	[UnityEngine.HideInInspector]
	public GameObject Button_Three_go;
	[UnityEngine.HideInInspector]
	public UILabel Label_Three_txt;
	#endregion

	#region UGUI 事件
	#endregion

	#region 自定义事件
	#endregion

	#region 自定义 UI 事件 由 UI 代码生成器生成 不要手动修改
	#endregion

	#region 用户定义变量
	#endregion

	public override void OnAwake(GameObject viewGO)
	{
		// Running the base first puts PanelBase's setup ahead of every Find on mTransform.
		base.OnAwake(viewGO);
		BG_go = mTransform.Find("BG_go").gameObject;
		UIEffect_go = mTransform.Find("BG_go/UIEffect_go").gameObject;
		HallowsFail_go = mTransform.Find("BG_go/HallowsFail_go").gameObject;
		Rewards_pn = mTransform.Find("Rewards_pn").GetComponent<UIPanel>();
		// Reward_grd is reached through Rewards_pn, so the grid must remain that panel's child. A
		// missing node makes Find return null and the chained GetComponent throw, which leaves
		// every later field unset.
		Reward_grd = mTransform.Find("Rewards_pn/Reward_grd").GetComponent<UIGrid>();
		Ensure_go = mTransform.Find("Ensure_go").gameObject;
		// drawcall_go is found through Ensure_go, so renaming or removing Ensure_go breaks both of
		// these lookups.
		drawcall_go = mTransform.Find("Ensure_go/drawcall_go").gameObject;
		LayoutBtnList_grd = mTransform.Find("LayoutBtnList_grd").GetComponent<UIGrid>();
		// Buttons are found through LayoutBtnList_grd, and each label is found through its own
		// button. A label therefore moves with its button but cannot leave it.
		Button_One_go = mTransform.Find("LayoutBtnList_grd/Button_One_go").gameObject;
		Label_One_txt = mTransform.Find("LayoutBtnList_grd/Button_One_go/Label_One_txt").GetComponent<UILabel>();
		Button_Two_go = mTransform.Find("LayoutBtnList_grd/Button_Two_go").gameObject;
		Label_Two_txt = mTransform.Find("LayoutBtnList_grd/Button_Two_go/Label_Two_txt").GetComponent<UILabel>();
		Button_Three_go = mTransform.Find("LayoutBtnList_grd/Button_Three_go").gameObject;
		Label_Three_txt = mTransform.Find("LayoutBtnList_grd/Button_Three_go/Label_Three_txt").GetComponent<UILabel>();

	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		// These fields are nulled after the base teardown; this releases the references but does
		// not destroy the objects they pointed to.
		BG_go = null;
		UIEffect_go = null;
		HallowsFail_go = null;
		Rewards_pn = null;
		Reward_grd = null;
		Ensure_go = null;
		drawcall_go = null;
		LayoutBtnList_grd = null;
		Button_One_go = null;
		Label_One_txt = null;
		Button_Two_go = null;
		Label_Two_txt = null;
		Button_Three_go = null;
		Label_Three_txt = null;

	}
}
