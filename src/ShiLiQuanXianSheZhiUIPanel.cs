/*
 * Caches five button sprites that sit directly under the panel root, each found by its own name in
 * OnAwake and cleared to null in OnDestroy after the base teardown.
 */
using UnityEngine;

public class ShiLiQuanXianSheZhiUIPanel : UI.PanelBase
{
	[HideInInspector]
	public UISprite Btn_guanBi_sp;

	[HideInInspector]
	public UISprite Btn_zhuanRang_sp;

	[HideInInspector]
	public UISprite Btn_bianZhi_sp;

	[HideInInspector]
	public UISprite Btn_tiChuGongHui_sp;

	[HideInInspector]
	public UISprite Btn_shengZhi_sp;

	/// <summary>
	/// Runs base.OnAwake before the lookups; a missing child makes Find return null and the chained
	/// GetComponent call throw.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Btn_guanBi_sp = mTransform.Find("Btn_guanBi_sp").GetComponent<UISprite>();
		Btn_zhuanRang_sp = mTransform.Find("Btn_zhuanRang_sp").GetComponent<UISprite>();
		Btn_bianZhi_sp = mTransform.Find("Btn_bianZhi_sp").GetComponent<UISprite>();
		Btn_tiChuGongHui_sp = mTransform.Find("Btn_tiChuGongHui_sp").GetComponent<UISprite>();
		Btn_shengZhi_sp = mTransform.Find("Btn_shengZhi_sp").GetComponent<UISprite>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Btn_guanBi_sp = null;
		Btn_zhuanRang_sp = null;
		Btn_bianZhi_sp = null;
		Btn_tiChuGongHui_sp = null;
		Btn_shengZhi_sp = null;
	}
}
