/*
 * Binds a help button and two scroll lists, each a UIPanel paired with an MUIWrapContent, in
 * OnAwake and clears them in OnDestroy.
 */
using UnityEngine;
using UI;

public class QuickSweepUIPanel : PanelBase
{
	[HideInInspector]
	public GameObject Button_help_go;
	[HideInInspector]
	public UIPanel Toggle_pn;
	[HideInInspector]
	public MUIWrapContent Toggle_warp;
	[HideInInspector]
	public UIPanel Info_pn;
	[HideInInspector]
	public MUIWrapContent Info_warp;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		this.Button_help_go = base.mTransform.Find("BG/Button_help_go").gameObject;
		// The toggle list and the info list have the same shape, a UIPanel with an MUIWrapContent
		// child, under ToggleObj and InfoObj respectively; those parent objects get no field.
		this.Toggle_pn = base.mTransform.Find("ToggleObj/Toggle_pn").GetComponent<UIPanel>();
		this.Toggle_warp = base.mTransform.Find("ToggleObj/Toggle_pn/Toggle_warp").GetComponent<MUIWrapContent>();
		this.Info_pn = base.mTransform.Find("InfoObj/Info_pn").GetComponent<UIPanel>();
		this.Info_warp = base.mTransform.Find("InfoObj/Info_pn/Info_warp").GetComponent<MUIWrapContent>();
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		this.Button_help_go = null;
		this.Toggle_pn = null;
		this.Toggle_warp = null;
		this.Info_pn = null;
		this.Info_warp = null;
	}
}
