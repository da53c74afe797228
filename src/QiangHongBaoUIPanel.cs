/*
 * Resolves the widgets of a panel view from its root transform when it wakes and clears them when
 * it is destroyed. The lookups fall into three groups: a title under bg, a block of labels and a
 * head object under jueSeXinXi, and a lingQuXiangQin_go block that holds a panel, a grid and two
 * labels.
 */
using UnityEngine;
using UI;

public class QiangHongBaoUIPanel : PanelBase
{
	[HideInInspector]
	public UILabel biaoTi_txt;
	[HideInInspector]
	public UISprite Btn_gaunBi_sp;
	[HideInInspector]
	public UILabel lv_txt;
	[HideInInspector]
	public UILabel name_txt;
	[HideInInspector]
	public UILabel BT_zhanDouLi_txt;
	[HideInInspector]
	public UILabel zhanDouLi_txt;
	[HideInInspector]
	public UILabel liBao_txt;
	[HideInInspector]
	public GameObject PlayerHead_go;
	[HideInInspector]
	public UISprite VIPBG_sp;
	[HideInInspector]
	public GameObject Icon_go;
	[HideInInspector]
	public GameObject lingQuXiangQin_go;
	[HideInInspector]
	public GameObject Obj_LQXQ_go;
	[HideInInspector]
	public UIPanel Panel_LQXQ_pn;
	[HideInInspector]
	public GameObject Grid_LQXQ_go;
	[HideInInspector]
	public UILabel BT_lingQu_txt;
	[HideInInspector]
	public UILabel lingQu_txt;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// bg serves only as a path segment for the title label and gets no field.
		this.biaoTi_txt = base.mTransform.Find("bg/biaoTi_txt").GetComponent<UILabel>();
		this.Btn_gaunBi_sp = base.mTransform.Find("Btn_gaunBi_sp").GetComponent<UISprite>();
		this.lv_txt = base.mTransform.Find("jueSeXinXi/lv_txt").GetComponent<UILabel>();
		this.name_txt = base.mTransform.Find("jueSeXinXi/name_txt").GetComponent<UILabel>();
		this.BT_zhanDouLi_txt = base.mTransform.Find("jueSeXinXi/BT_zhanDouLi_txt").GetComponent<UILabel>();
		this.zhanDouLi_txt = base.mTransform.Find("jueSeXinXi/zhanDouLi_txt").GetComponent<UILabel>();
		this.liBao_txt = base.mTransform.Find("jueSeXinXi/liBao_txt").GetComponent<UILabel>();
		this.PlayerHead_go = base.mTransform.Find("jueSeXinXi/PlayerHead_go").gameObject;
		// VIPBG_sp and Icon_go are children of PlayerHead_go, so deactivating PlayerHead_go also
		// deactivates both of them.
		this.VIPBG_sp = base.mTransform.Find("jueSeXinXi/PlayerHead_go/VIPBG_sp").GetComponent<UISprite>();
		this.Icon_go = base.mTransform.Find("jueSeXinXi/PlayerHead_go/Icon_go").gameObject;
		this.lingQuXiangQin_go = base.mTransform.Find("lingQuXiangQin_go").gameObject;
		this.Obj_LQXQ_go = base.mTransform.Find("lingQuXiangQin_go/Obj_LQXQ_go").gameObject;
		// Panel_LQXQ_pn and Grid_LQXQ_go sit two and three levels below lingQuXiangQin_go, so the
		// whole block is shown or hidden along with that one object.
		this.Panel_LQXQ_pn = base.mTransform.Find("lingQuXiangQin_go/Obj_LQXQ_go/Panel_LQXQ_pn").GetComponent<UIPanel>();
		this.Grid_LQXQ_go = base.mTransform.Find("lingQuXiangQin_go/Obj_LQXQ_go/Panel_LQXQ_pn/Grid_LQXQ_go").gameObject;
		this.BT_lingQu_txt = base.mTransform.Find("lingQuXiangQin_go/BT_lingQu_txt").GetComponent<UILabel>();
		this.lingQu_txt = base.mTransform.Find("lingQuXiangQin_go/lingQu_txt").GetComponent<UILabel>();
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		// Every field assigned in OnAwake is set back to null here, after base.OnDestroy.
		this.biaoTi_txt = null;
		this.Btn_gaunBi_sp = null;
		this.lv_txt = null;
		this.name_txt = null;
		this.BT_zhanDouLi_txt = null;
		this.zhanDouLi_txt = null;
		this.liBao_txt = null;
		this.PlayerHead_go = null;
		this.VIPBG_sp = null;
		this.Icon_go = null;
		this.lingQuXiangQin_go = null;
		this.Obj_LQXQ_go = null;
		this.Panel_LQXQ_pn = null;
		this.Grid_LQXQ_go = null;
		this.BT_lingQu_txt = null;
		this.lingQu_txt = null;
	}
}
