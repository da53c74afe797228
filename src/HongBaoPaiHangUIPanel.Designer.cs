using UI;
using UnityEngine;

/// <summary>
/// 代码生成工具生成的文件
/// </summary>
public class HongBaoPaiHangUIPanel : PanelBase {

	[HideInInspector] public UISprite fengJieXian_sp;
	[HideInInspector] public UILabel BT_paiMing_txt;
	[HideInInspector] public UILabel BT_huiYuan_txt;
	[HideInInspector] public UILabel BT_CiShu_txt;
	[HideInInspector] public UILabel BT_jiaZhi_txt;
	[HideInInspector] public UILabel BT_geRenJiLu_txt;
	[HideInInspector] public UILabel ciShu_txt;
	[HideInInspector] public UILabel jiaZhi_txt;
	[HideInInspector] public UISprite Btn_guanBi_sp;
	[HideInInspector] public GameObject Obj_equip_go;
	[HideInInspector] public UIPanel Panel_equip_pn;
	[HideInInspector] public GameObject Grid_equip_go;
	[HideInInspector] public UILabel BT_daBiaoTi_txt;

	public override void OnAwake(GameObject viewGO) {
		base.OnAwake(viewGO);
		fengJieXian_sp = mTransform.Find("bg/fengJieXian_sp").GetComponent<UISprite>();
		BT_paiMing_txt = mTransform.Find("bg/BT_paiMing_txt").GetComponent<UILabel>();
		BT_huiYuan_txt = mTransform.Find("bg/BT_huiYuan_txt").GetComponent<UILabel>();
		BT_CiShu_txt = mTransform.Find("bg/BT_CiShu_txt").GetComponent<UILabel>();
		BT_jiaZhi_txt = mTransform.Find("bg/BT_jiaZhi_txt").GetComponent<UILabel>();
		BT_geRenJiLu_txt = mTransform.Find("bg/BT_geRenJiLu_txt").GetComponent<UILabel>();
		ciShu_txt = mTransform.Find("ciShu_txt").GetComponent<UILabel>();
		jiaZhi_txt = mTransform.Find("jiaZhi_txt").GetComponent<UILabel>();
		Btn_guanBi_sp = mTransform.Find("Btn_guanBi_sp").GetComponent<UISprite>();
		Obj_equip_go = mTransform.Find("Obj_equip_go").gameObject;
		Panel_equip_pn = mTransform.Find("Obj_equip_go/Panel_equip_pn").GetComponent<UIPanel>();
		Grid_equip_go = mTransform.Find("Obj_equip_go/Panel_equip_pn/Grid_equip_go").gameObject;
		BT_daBiaoTi_txt = mTransform.Find("BT_daBiaoTi_txt").GetComponent<UILabel>();
	}

	public override void OnDestroy() {
		base.OnDestroy();
		fengJieXian_sp = null;
		BT_paiMing_txt = null;
		BT_huiYuan_txt = null;
		BT_CiShu_txt = null;
		BT_jiaZhi_txt = null;
		BT_geRenJiLu_txt = null;
		ciShu_txt = null;
		jiaZhi_txt = null;
		Btn_guanBi_sp = null;
		Obj_equip_go = null;
		Panel_equip_pn = null;
		Grid_equip_go = null;
		BT_daBiaoTi_txt = null;
	}
}
