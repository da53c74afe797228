/*
 * Caches the points shop's widgets for its controller: OnAwake takes each object or component from
 * a direct child of the view's transform, and OnDestroy clears them all after the base teardown.
 * Every name must exist as a direct child, since a failed Find makes the lookup throw.
 */
using UnityEngine;
using UI;

/// <summary>
/// Widgets of the points shop, bound by name under the view's root.
/// </summary>
public class ChargeMallUIPanel : PanelBase
{
	/// <summary>
	/// Kept out of the inspector since OnAwake fills them.
	/// </summary>
	[HideInInspector]
	public GameObject gotoBtn_go;
	[HideInInspector]
	public GameObject ChargeMallPropItemList_go;
	[HideInInspector]
	public UISprite HelpInfo_sp;
	[HideInInspector]
	public UIPanel PreviewList_pn;
	[HideInInspector]
	public UIGrid PreviewList_grd;
	[HideInInspector]
	public UILabel exchangeGoldNum_txt;
	[HideInInspector]
	public UILabel leftChargeIntegralNum_txt;
	[HideInInspector]
	public UILabel maxChargeIntegralNum_txt;
	[HideInInspector]
	public UILabel maxChargeNum_txt;
	[HideInInspector]
	public UILabel DownTime_txt;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		this.gotoBtn_go = base.mTransform.Find("gotoBtn_go").gameObject;
		this.ChargeMallPropItemList_go = base.mTransform.Find("ChargeMallPropItemList_go").gameObject;
		this.HelpInfo_sp = base.mTransform.Find("HelpInfo_sp").GetComponent<UISprite>();
		this.PreviewList_pn = base.mTransform.Find("PreviewList_pn").GetComponent<UIPanel>();
		// The preview list's panel and grid are two separately named children, not components of
		// one object.
		this.PreviewList_grd = base.mTransform.Find("PreviewList_grd").GetComponent<UIGrid>();
		this.exchangeGoldNum_txt = base.mTransform.Find("exchangeGoldNum_txt").GetComponent<UILabel>();
		this.leftChargeIntegralNum_txt = base.mTransform.Find("leftChargeIntegralNum_txt").GetComponent<UILabel>();
		this.maxChargeIntegralNum_txt = base.mTransform.Find("maxChargeIntegralNum_txt").GetComponent<UILabel>();
		this.maxChargeNum_txt = base.mTransform.Find("maxChargeNum_txt").GetComponent<UILabel>();
		this.DownTime_txt = base.mTransform.Find("DownTime_txt").GetComponent<UILabel>();
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		// Every field that OnAwake set is cleared here, so none keeps a destroyed widget
		// reachable.
		this.gotoBtn_go = null;
		this.ChargeMallPropItemList_go = null;
		this.HelpInfo_sp = null;
		this.PreviewList_pn = null;
		this.PreviewList_grd = null;
		this.exchangeGoldNum_txt = null;
		this.leftChargeIntegralNum_txt = null;
		this.maxChargeIntegralNum_txt = null;
		this.maxChargeNum_txt = null;
		this.DownTime_txt = null;
	}
}
