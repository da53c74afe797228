/*
 * Binds fourteen child widgets of a panel view to fields when it awakes and clears them when it is
 * destroyed. The head area and the row of five buttons each sit under a parent node, and both the
 * parent and its children are kept. Callers can therefore show or hide a whole group through the
 * parent GameObject, or reach single widgets directly.
 */
using UnityEngine;
using UI;


public class ShiLiGuanLiCaoZuoUIPanel:PanelBase
{
	[HideInInspector]
	public GameObject PlayerHead_go;
	[HideInInspector]
	public GameObject Player_go;
	[HideInInspector]
	public UISprite waiKuang_sp;
	[HideInInspector]
	public UISprite Vip_sp;
	[HideInInspector]
	public UILabel name_txt;
	[HideInInspector]
	public UILabel BT_dengJi_txt;
	[HideInInspector]
	public UILabel dengJi_txt;
	[HideInInspector]
	public GameObject button_go;
	[HideInInspector]
	public UISprite Btn_chaKan_sp;
	[HideInInspector]
	public UISprite Btn_liaoTian_sp;
	[HideInInspector]
	public UISprite Btn_TianJiaHaoYou_sp;
	[HideInInspector]
	public UISprite Btn_quanXieGuanLi_sp;
	[HideInInspector]
	public UISprite Btn_tiChuGongHui_sp;
	[HideInInspector]
	public UISprite Btn_guanBi_sp;

	/// <summary>
	/// Each path is relative to mTransform, and a slash reaches a grandchild. For example,
	/// "button_go/Btn_chaKan_sp" needs the button directly under button_go, not directly under the
	/// root.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		PlayerHead_go = mTransform.Find("PlayerHead_go").gameObject;
		Player_go = mTransform.Find("PlayerHead_go/Player_go").gameObject;
		waiKuang_sp = mTransform.Find("PlayerHead_go/waiKuang_sp").GetComponent<UISprite>();
		Vip_sp = mTransform.Find("PlayerHead_go/Vip_sp").GetComponent<UISprite>();
		name_txt = mTransform.Find("name_txt").GetComponent<UILabel>();
		BT_dengJi_txt = mTransform.Find("BT_dengJi_txt").GetComponent<UILabel>();
		dengJi_txt = mTransform.Find("dengJi_txt").GetComponent<UILabel>();
		button_go = mTransform.Find("button_go").gameObject;
		Btn_chaKan_sp = mTransform.Find("button_go/Btn_chaKan_sp").GetComponent<UISprite>();
		Btn_liaoTian_sp = mTransform.Find("button_go/Btn_liaoTian_sp").GetComponent<UISprite>();
		Btn_TianJiaHaoYou_sp = mTransform.Find("button_go/Btn_TianJiaHaoYou_sp").GetComponent<UISprite>();
		Btn_quanXieGuanLi_sp = mTransform.Find("button_go/Btn_quanXieGuanLi_sp").GetComponent<UISprite>();
		Btn_tiChuGongHui_sp = mTransform.Find("button_go/Btn_tiChuGongHui_sp").GetComponent<UISprite>();
		// Btn_guanBi_sp is looked up at the root rather than under button_go, so hiding button_go
		// leaves it visible.
		Btn_guanBi_sp = mTransform.Find("Btn_guanBi_sp").GetComponent<UISprite>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		PlayerHead_go = null;
		Player_go = null;
		waiKuang_sp = null;
		Vip_sp = null;
		name_txt = null;
		BT_dengJi_txt = null;
		dengJi_txt = null;
		button_go = null;
		Btn_chaKan_sp = null;
		Btn_liaoTian_sp = null;
		Btn_TianJiaHaoYou_sp = null;
		Btn_quanXieGuanLi_sp = null;
		Btn_tiChuGongHui_sp = null;
		Btn_guanBi_sp = null;
	}

}
