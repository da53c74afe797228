/*
 * Binds the RewardsBaoXiang view to fields. OnAwake resolves thirteen children under mTransform,
 * mixing plain GameObjects with UIGrid and UILabel components. OnDestroy clears every field after
 * the base teardown. The three buttons, Button_One_go through Button_Three_go, sit inside
 * LayoutBtnList_grd, so that UIGrid arranges them, and each button has its own label child.
 */
using UI;
using UnityEngine;

public class RewardsBaoXiangUIPanel : PanelBase
{
	#region UGUI 组件变量
	/// <summary>
	/// Fields typed GameObject fetch no component, so callers receive the object itself. All of
	/// these fields are hidden from the Inspector and set in OnAwake.
	/// </summary>
	[UnityEngine.HideInInspector]
	public GameObject BG_go;
	[UnityEngine.HideInInspector]
	public GameObject UIEffect_go;
	[UnityEngine.HideInInspector]
	public GameObject HallowsFail_go;
	[UnityEngine.HideInInspector]
	public UIGrid Reward_grd;
	[UnityEngine.HideInInspector]
	public GameObject Ensure_go;
	[UnityEngine.HideInInspector]
	public UILabel RewardStr_txt;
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
		base.OnAwake(viewGO);
		BG_go = mTransform.Find("BG_go").gameObject;
		// UIEffect_go and HallowsFail_go are found through BG_go and must stay its children.
		// Reward_grd, Ensure_go and RewardStr_txt are direct children of mTransform.
		UIEffect_go = mTransform.Find("BG_go/UIEffect_go").gameObject;
		HallowsFail_go = mTransform.Find("BG_go/HallowsFail_go").gameObject;
		Reward_grd = mTransform.Find("Reward_grd").GetComponent<UIGrid>();
		Ensure_go = mTransform.Find("Ensure_go").gameObject;
		RewardStr_txt = mTransform.Find("RewardStr_txt").GetComponent<UILabel>();
		LayoutBtnList_grd = mTransform.Find("LayoutBtnList_grd").GetComponent<UIGrid>();
		// Each button is reached through LayoutBtnList_grd, and each label is reached through its
		// button. Moving a button out of the grid therefore breaks both of its lookups: Find
		// returns null and the chained call throws.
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
		// Clearing after base.OnDestroy only drops this panel's references, and leaves the scene
		// objects as they are.
		BG_go = null;
		UIEffect_go = null;
		HallowsFail_go = null;
		Reward_grd = null;
		Ensure_go = null;
		RewardStr_txt = null;
		LayoutBtnList_grd = null;
		Button_One_go = null;
		Label_One_txt = null;
		Button_Two_go = null;
		Label_Two_txt = null;
		Button_Three_go = null;
		Label_Three_txt = null;

	}
}
