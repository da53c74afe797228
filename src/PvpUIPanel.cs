/*
 * Looks up the button panel with its left and right objects, and the item panel with its grid and
 * scroll bar, in OnAwake, then clears those six references in OnDestroy.
 */
using UnityEngine;
using UI;

public class PvpUIPanel : PanelBase
{
	[HideInInspector]
	public UIPanel Button_pn;
	[HideInInspector]
	public GameObject Button_left_go;
	[HideInInspector]
	public GameObject Button_right_go;
	[HideInInspector]
	public UIPanel Panel_Item_pn;
	[HideInInspector]
	public GameObject Grid_go;
	[HideInInspector]
	public UIScrollBar Bar_scrollBar;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		this.Button_pn = base.mTransform.Find("Button_pn").GetComponent<UIPanel>();
		this.Button_left_go = base.mTransform.Find("Button_pn/Button_left_go").gameObject;
		this.Button_right_go = base.mTransform.Find("Button_pn/Button_right_go").gameObject;
		this.Panel_Item_pn = base.mTransform.Find("Panel_Item_pn").GetComponent<UIPanel>();
		this.Grid_go = base.mTransform.Find("Panel_Item_pn/Grid_go").gameObject;
		// GetComponent returns null rather than throwing when the node exists but carries no
		// UIScrollBar, so a wrong component type only shows up later, at first use.
		this.Bar_scrollBar = base.mTransform.Find("Panel_Item_pn/Bar_scrollBar").GetComponent<UIScrollBar>();
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		this.Button_pn = null;
		this.Button_left_go = null;
		this.Button_right_go = null;
		this.Panel_Item_pn = null;
		this.Grid_go = null;
		this.Bar_scrollBar = null;
	}
}
