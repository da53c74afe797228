/*
 * Binds the return-gifts view: OnAwake resolves seven NGUI widgets into fields, each by path under
 * mTransform, and OnDestroy clears them after the base teardown.
 */
using UI;
using UnityEngine;

public class ReturnGiftsUIPanel : PanelBase
{
	#region UGUI 组件变量
	[UnityEngine.HideInInspector]
	public UISprite BGAD_sp;
	[UnityEngine.HideInInspector]
	public UIPanel Toggle_pn;
	[UnityEngine.HideInInspector]
	public MUIWrapContent Toggle_warp;
	[UnityEngine.HideInInspector]
	public UIPanel Info_pn;
	[UnityEngine.HideInInspector]
	public MUIWrapContent Info_warp;
	[UnityEngine.HideInInspector]
	public UILabel HitProp_txt;
	[UnityEngine.HideInInspector]
	public UILabel CountDown_txt;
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
		// The intermediate nodes BG, ToggleObj and InfoObj are reached only through these paths
		// and get no field of their own. Renaming any of them breaks every lookup beneath it.
		BGAD_sp = mTransform.Find("BG/BGAD_sp").GetComponent<UISprite>();
		Toggle_pn = mTransform.Find("ToggleObj/Toggle_pn").GetComponent<UIPanel>();
		Toggle_warp = mTransform.Find("ToggleObj/Toggle_pn/Toggle_warp").GetComponent<MUIWrapContent>();
		Info_pn = mTransform.Find("InfoObj/Info_pn").GetComponent<UIPanel>();
		Info_warp = mTransform.Find("InfoObj/Info_pn/Info_warp").GetComponent<MUIWrapContent>();
		HitProp_txt = mTransform.Find("InfoObj/HitProp_txt").GetComponent<UILabel>();
		CountDown_txt = mTransform.Find("InfoObj/CountDown_txt").GetComponent<UILabel>();

	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		// The base teardown has already run here, so these fields still held their objects while
		// it ran.
		BGAD_sp = null;
		Toggle_pn = null;
		Toggle_warp = null;
		Info_pn = null;
		Info_warp = null;
		HitProp_txt = null;
		CountDown_txt = null;

	}
}
