/*
 * Caches the check-in face's widgets: a map object, a daily grid and a cumulative wrap list, each
 * list with a panel of its own, and four labels. OnAwake takes each one from a direct child of the
 * view's transform, and OnDestroy clears them after the base teardown.
 */
using UnityEngine;
using UI;

/// <summary>
/// Widgets of the check-in face, bound by name under the view's root.
/// </summary>
public class CheckInGiftGivingUIPanel : PanelBase
{
	[HideInInspector]
	public GameObject NationalMap_go;
	[HideInInspector]
	public UIGrid Grid_DayCheckIn_grd;
	/// <summary>
	/// The cumulative list is taken as an MUIWrapContent, unlike the daily UIGrid, so that child
	/// must carry that component.
	/// </summary>
	[HideInInspector]
	public MUIWrapContent Grid_GrandCheckIn_warp;
	/// <summary>
	/// Each list's UIPanel is a separate child found by its own name, not the list object itself.
	/// </summary>
	[HideInInspector]
	public UIPanel Panel_DayCheckIn_pn;
	[HideInInspector]
	public UIPanel Panel_GrandCheckIn_pn;
	[HideInInspector]
	public UILabel Label_ConsumptionNum_txt;
	[HideInInspector]
	public UILabel Label_ContinuousCheck_txt;
	[HideInInspector]
	public UILabel Label_Introduction_txt;
	[HideInInspector]
	public UILabel Label_time_txt;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		this.NationalMap_go = base.mTransform.Find("NationalMap_go").gameObject;
		this.Grid_DayCheckIn_grd = base.mTransform.Find("Grid_DayCheckIn_grd").GetComponent<UIGrid>();
		this.Grid_GrandCheckIn_warp = base.mTransform.Find("Grid_GrandCheckIn_warp").GetComponent<MUIWrapContent>();
		this.Panel_DayCheckIn_pn = base.mTransform.Find("Panel_DayCheckIn_pn").GetComponent<UIPanel>();
		this.Panel_GrandCheckIn_pn = base.mTransform.Find("Panel_GrandCheckIn_pn").GetComponent<UIPanel>();
		this.Label_ConsumptionNum_txt = base.mTransform.Find("Label_ConsumptionNum_txt").GetComponent<UILabel>();
		this.Label_ContinuousCheck_txt = base.mTransform.Find("Label_ContinuousCheck_txt").GetComponent<UILabel>();
		this.Label_Introduction_txt = base.mTransform.Find("Label_Introduction_txt").GetComponent<UILabel>();
		this.Label_time_txt = base.mTransform.Find("Label_time_txt").GetComponent<UILabel>();
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		// Cleared in the order that OnAwake assigned them.
		this.NationalMap_go = null;
		this.Grid_DayCheckIn_grd = null;
		this.Grid_GrandCheckIn_warp = null;
		this.Panel_DayCheckIn_pn = null;
		this.Panel_GrandCheckIn_pn = null;
		this.Label_ConsumptionNum_txt = null;
		this.Label_ContinuousCheck_txt = null;
		this.Label_Introduction_txt = null;
		this.Label_time_txt = null;
	}
}
