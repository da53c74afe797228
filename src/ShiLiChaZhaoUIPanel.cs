/*
 * Binds a panel view's child widgets to fields. OnAwake resolves each widget by its path under
 * mTransform after the base awake, and OnDestroy runs the base teardown and then clears every
 * field. Code that reads these fields must run between those two calls.
 */
using UnityEngine;
using UI;


public class ShiLiChaZhaoUIPanel:PanelBase
{
	[HideInInspector]
	public UILabel Bt_1_txt;
	[HideInInspector]
	public UISprite Btn_chaZhao_sp;
	[HideInInspector]
	public UISprite Btn_guanBi_sp;
	[HideInInspector]
	public UIInput siLiaoShuRu_ip;
	[HideInInspector]
	public UILabel SLshuRuKuang_txt;
	[HideInInspector]
	public GameObject Obj_equip_go;
	[HideInInspector]
	public UIPanel Panel_equip_pn;
	[HideInInspector]
	public GameObject Grid_equip_go;

	/// <summary>
	/// Transform.Find returns null for a missing path, so a renamed or moved node throws here and
	/// leaves every field after it unassigned.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Bt_1_txt = mTransform.Find("Bt_1_txt").GetComponent<UILabel>();
		Btn_chaZhao_sp = mTransform.Find("Btn_chaZhao_sp").GetComponent<UISprite>();
		Btn_guanBi_sp = mTransform.Find("Btn_guanBi_sp").GetComponent<UISprite>();
		siLiaoShuRu_ip = mTransform.Find("siLiaoShuRu_ip").GetComponent<UIInput>();
		SLshuRuKuang_txt = mTransform.Find("siLiaoShuRu_ip/SLshuRuKuang_txt").GetComponent<UILabel>();
		Obj_equip_go = mTransform.Find("Obj_equip_go").gameObject;
		Panel_equip_pn = mTransform.Find("Obj_equip_go/Panel_equip_pn").GetComponent<UIPanel>();
		Grid_equip_go = mTransform.Find("Obj_equip_go/Panel_equip_pn/Grid_equip_go").gameObject;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Bt_1_txt = null;
		Btn_chaZhao_sp = null;
		Btn_guanBi_sp = null;
		siLiaoShuRu_ip = null;
		SLshuRuKuang_txt = null;
		Obj_equip_go = null;
		Panel_equip_pn = null;
		Grid_equip_go = null;
	}

}
