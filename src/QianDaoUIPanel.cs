/*
 * Binds the fields of a panel view to its child widgets in OnAwake and nulls them in OnDestroy.
 * Most lookups go through the leiJiLeiBao node, which holds three parallel reward slots,
 * jiangLi1_go to jiangLi3_go, each with its own label and icon widget. Obj_equip_go holds a panel
 * with a grid inside it.
 */
using UnityEngine;
using UI;

public class QianDaoUIPanel : PanelBase
{
	[HideInInspector]
	public UISprite yueFeng_sp;
	[HideInInspector]
	public UISprite Btn_guanBi_sp;
	[HideInInspector]
	public UILabel leiJiQianDao_txt;
	[HideInInspector]
	public UISprite Btn_lingQu_sp;
	[HideInInspector]
	public UILabel leiJiCiShu_txt;
	[HideInInspector]
	public GameObject jiangLi1_go;
	[HideInInspector]
	public UILabel shuLiang1_txt;
	[HideInInspector]
	public UIWidget InsIcon1_inicon;
	[HideInInspector]
	public GameObject jiangLi2_go;
	[HideInInspector]
	public UILabel shuLiang2_txt;
	[HideInInspector]
	public UIWidget InsIcon2_inicon;
	[HideInInspector]
	public GameObject jiangLi3_go;
	[HideInInspector]
	public UILabel shuLiang3_txt;
	[HideInInspector]
	public UIWidget InsIcon3_inicon;
	[HideInInspector]
	public GameObject Obj_equip_go;
	[HideInInspector]
	public UIPanel Panel_equip_pn;
	[HideInInspector]
	public GameObject Grid_equip_go;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		this.yueFeng_sp = base.mTransform.Find("yueFeng_sp").GetComponent<UISprite>();
		this.Btn_guanBi_sp = base.mTransform.Find("Btn_guanBi_sp").GetComponent<UISprite>();
		// leiJiLeiBao has no field and serves only as a path segment, so renaming it in the view
		// means changing every path below that uses it.
		this.leiJiQianDao_txt = base.mTransform.Find("leiJiLeiBao/leiJiQianDao_txt").GetComponent<UILabel>();
		this.Btn_lingQu_sp = base.mTransform.Find("leiJiLeiBao/Btn_lingQu_sp").GetComponent<UISprite>();
		this.leiJiCiShu_txt = base.mTransform.Find("leiJiLeiBao/leiJiCiShu_txt").GetComponent<UILabel>();
		// The three slots share one layout: slot N's label and icon are shuLiangN_txt and
		// InsIconN_inicon under jiangLiN_go, so a fourth slot would need three more fields, three
		// more lookups and three more null assignments in the same pattern.
		this.jiangLi1_go = base.mTransform.Find("leiJiLeiBao/jiangLi/jiangLi1_go").gameObject;
		this.shuLiang1_txt = base.mTransform.Find("leiJiLeiBao/jiangLi/jiangLi1_go/shuLiang1_txt").GetComponent<UILabel>();
		// The icon holder is fetched as UIWidget, the base type, so any widget component on that
		// node satisfies the lookup.
		this.InsIcon1_inicon = base.mTransform.Find("leiJiLeiBao/jiangLi/jiangLi1_go/InsIcon1_inicon").GetComponent<UIWidget>();
		this.jiangLi2_go = base.mTransform.Find("leiJiLeiBao/jiangLi/jiangLi2_go").gameObject;
		this.shuLiang2_txt = base.mTransform.Find("leiJiLeiBao/jiangLi/jiangLi2_go/shuLiang2_txt").GetComponent<UILabel>();
		this.InsIcon2_inicon = base.mTransform.Find("leiJiLeiBao/jiangLi/jiangLi2_go/InsIcon2_inicon").GetComponent<UIWidget>();
		this.jiangLi3_go = base.mTransform.Find("leiJiLeiBao/jiangLi/jiangLi3_go").gameObject;
		this.shuLiang3_txt = base.mTransform.Find("leiJiLeiBao/jiangLi/jiangLi3_go/shuLiang3_txt").GetComponent<UILabel>();
		this.InsIcon3_inicon = base.mTransform.Find("leiJiLeiBao/jiangLi/jiangLi3_go/InsIcon3_inicon").GetComponent<UIWidget>();
		this.Obj_equip_go = base.mTransform.Find("Obj_equip_go").gameObject;
		this.Panel_equip_pn = base.mTransform.Find("Obj_equip_go/Panel_equip_pn").GetComponent<UIPanel>();
		this.Grid_equip_go = base.mTransform.Find("Obj_equip_go/Panel_equip_pn/Grid_equip_go").gameObject;
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		// OnDestroy clears exactly the seventeen fields that OnAwake sets; a field added there
		// needs a matching line here to be released.
		this.yueFeng_sp = null;
		this.Btn_guanBi_sp = null;
		this.leiJiQianDao_txt = null;
		this.Btn_lingQu_sp = null;
		this.leiJiCiShu_txt = null;
		this.jiangLi1_go = null;
		this.shuLiang1_txt = null;
		this.InsIcon1_inicon = null;
		this.jiangLi2_go = null;
		this.shuLiang2_txt = null;
		this.InsIcon2_inicon = null;
		this.jiangLi3_go = null;
		this.shuLiang3_txt = null;
		this.InsIcon3_inicon = null;
		this.Obj_equip_go = null;
		this.Panel_equip_pn = null;
		this.Grid_equip_go = null;
	}
}
