/*
 * Looks up a row of five filter toggles, a list panel with its grid and empty-state label, and a
 * help label by fixed child paths when the panel wakes. It clears those references when the panel
 * is destroyed.
 */
using UnityEngine;
using UI;
/// <summary>
/// This class has been auto generated, do not modify it
/// </summary>
public class HeroFlyUpUIPanel : PanelBase
{
	[HideInInspector]
	public UIToggle	Button_quanbu_tog;
	[HideInInspector]
	public UIToggle	Button_wei_tog;
	[HideInInspector]
	public UIToggle	Button_shu_tog;
	[HideInInspector]
	public UIToggle	Button_wu_tog;
	[HideInInspector]
	public UIToggle	Button_qunxiong_tog;
	[HideInInspector]
	public UIPanel	Panel_HeroList_pn;
	[HideInInspector]
	public UIGrid	Grid_heroList_grd;
	[HideInInspector]
	public GameObject NilHero_go;
	[HideInInspector]
	public UILabel	NilHero_txt;
	[HideInInspector]
	public UILabel	Help_txt;
	// 初始化，一般用于注册按钮事件
	public override void OnAwake(GameObject viewGO)
	{
		// The base setup runs before the lookups, which read the inherited mTransform.
		base.OnAwake(viewGO);
		// All five toggles sit under GridTag, which has no field. A wrong path makes Find return
		// null, and the GetComponent call then throws.
		Button_quanbu_tog = mTransform.Find("GridTag/Button_quanbu_tog").GetComponent<UIToggle>();
		Button_wei_tog = mTransform.Find("GridTag/Button_wei_tog").GetComponent<UIToggle>();
		Button_shu_tog = mTransform.Find("GridTag/Button_shu_tog").GetComponent<UIToggle>();
		Button_wu_tog = mTransform.Find("GridTag/Button_wu_tog").GetComponent<UIToggle>();
		Button_qunxiong_tog = mTransform.Find("GridTag/Button_qunxiong_tog").GetComponent<UIToggle>();
		Panel_HeroList_pn = mTransform.Find("Panel_HeroList_pn").GetComponent<UIPanel>();
		Grid_heroList_grd = mTransform.Find("Panel_HeroList_pn/Grid_heroList_grd").GetComponent<UIGrid>();
		// NilHero_go is a sibling of the grid inside the list panel, not a child of the grid.
		NilHero_go = mTransform.Find("Panel_HeroList_pn/NilHero_go").gameObject;
		NilHero_txt = mTransform.Find("Panel_HeroList_pn/NilHero_go/NilHero_txt").GetComponent<UILabel>();
		Help_txt = mTransform.Find("Help/Help_txt").GetComponent<UILabel>();
	}

	public override void OnDestroy()
	{
		// The fields are nulled after the base teardown, and the objects themselves are not
		// destroyed here.
		base.OnDestroy();
		Button_quanbu_tog = null;
		Button_wei_tog = null;
		Button_shu_tog = null;
		Button_wu_tog = null;
		Button_qunxiong_tog = null;
		Panel_HeroList_pn = null;
		Grid_heroList_grd = null;
		NilHero_go = null;
		NilHero_txt = null;
		Help_txt = null;
	}
}
