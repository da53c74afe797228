/*
 * Binds the reward-choice view. OnAwake resolves nine children by name under mTransform: four
 * buttons, a selection bar with its fill sprite, a number label, and a panel that holds a UIGrid.
 * OnDestroy sets all nine fields back to null, so they are readable only between those two calls.
 */
using UI;
using UnityEngine;

public class RewardChoiceUIPanel : PanelBase
{
	#region UGUI 组件变量
	[UnityEngine.HideInInspector]
	public UIButton Button_close_btn;
	[UnityEngine.HideInInspector]
	public UIButton Button_Sure_btn;
	[UnityEngine.HideInInspector]
	public UIButton Button_min_btn;
	[UnityEngine.HideInInspector]
	public UIButton Button_max_btn;
	[UnityEngine.HideInInspector]
	public GameObject Bar_seleteNum_go;
	[UnityEngine.HideInInspector]
	public UISprite fillBar_sp;
	[UnityEngine.HideInInspector]
	public UILabel Label_num_txt;
	[UnityEngine.HideInInspector]
	public UIPanel Panel_ChoiceReward_pn;
	[UnityEngine.HideInInspector]
	public UIGrid obj_choiceReward_grd;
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
		// The base call comes first, so the base setup finishes before any child is looked up
		// through mTransform.
		base.OnAwake(viewGO);
		Button_close_btn = mTransform.Find("Button_close_btn").GetComponent<UIButton>();
		Button_Sure_btn = mTransform.Find("Button_Sure_btn").GetComponent<UIButton>();
		Button_min_btn = mTransform.Find("Button_min_btn").GetComponent<UIButton>();
		Button_max_btn = mTransform.Find("Button_max_btn").GetComponent<UIButton>();
		Bar_seleteNum_go = mTransform.Find("Bar_seleteNum_go").gameObject;
		// fillBar_sp is looked up through Bar_seleteNum_go, so the sprite must stay that object's
		// child. Label_num_txt, by contrast, sits directly under mTransform.
		fillBar_sp = mTransform.Find("Bar_seleteNum_go/fillBar_sp").GetComponent<UISprite>();
		Label_num_txt = mTransform.Find("Label_num_txt").GetComponent<UILabel>();
		Panel_ChoiceReward_pn = mTransform.Find("Panel_ChoiceReward_pn").GetComponent<UIPanel>();
		// Find returns null for a missing path, and the chained GetComponent then throws. A found
		// object that lacks a UIGrid yields no usable component, which leaves this field unusable.
		obj_choiceReward_grd = mTransform.Find("Panel_ChoiceReward_pn/obj_choiceReward_grd").GetComponent<UIGrid>();

	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Button_close_btn = null;
		Button_Sure_btn = null;
		Button_min_btn = null;
		Button_max_btn = null;
		Bar_seleteNum_go = null;
		fillBar_sp = null;
		Label_num_txt = null;
		Panel_ChoiceReward_pn = null;
		obj_choiceReward_grd = null;

	}
}
