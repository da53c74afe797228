/*
 * Binds a view's next button, a panel and three nested objects to public fields in OnAwake by
 * finding fixed child paths under mTransform. OnDestroy clears the same fields after
 * base.OnDestroy.
 */
using UnityEngine;

public class PlotUI_rollPanel : UI.PanelBase
{
	[HideInInspector] public UIButton Button_next_btn;
	[HideInInspector] public UIPanel Panel_pn;
	[HideInInspector] public GameObject Obj_offses_go;
	[HideInInspector] public GameObject Obj_Plot01_go;
	[HideInInspector] public GameObject Obj_Plot02_go;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Button_next_btn = mTransform.Find("Button_next_btn").GetComponent<UIButton>();
		Panel_pn = mTransform.Find("Panel_pn").GetComponent<UIPanel>();
		// Obj_Plot01_go and Obj_Plot02_go sit under Obj_offses_go. Renaming or moving that parent
		// breaks all three lookups.
		Obj_offses_go = mTransform.Find("Panel_pn/Obj_offses_go").gameObject;
		Obj_Plot01_go = mTransform.Find("Panel_pn/Obj_offses_go/Obj_Plot01_go").gameObject;
		Obj_Plot02_go = mTransform.Find("Panel_pn/Obj_offses_go/Obj_Plot02_go").gameObject;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Button_next_btn = null;
		Panel_pn = null;
		Obj_offses_go = null;
		Obj_Plot01_go = null;
		Obj_Plot02_go = null;
	}
}
