/*
 * Resolves a log window's close button, list panel, item grid and drag area by path in OnAwake
 * after the base setup, and clears all four in OnDestroy. The ItemGrid_grd lookup requires it to
 * stay a child of Loglist_pn.
 */
using UnityEngine;

public class RobLogUIPanel : UI.PanelBase
{
	[HideInInspector] public GameObject Button_close_go;
	[HideInInspector] public UIPanel Loglist_pn;
	[HideInInspector] public UIGrid ItemGrid_grd;
	[HideInInspector] public GameObject DragScroll_go;

	public override void OnAwake(GameObject viewGO )
	{
	    base.OnAwake( viewGO );

	    Button_close_go = mTransform.Find("Button_close_go").gameObject;
	    Loglist_pn = mTransform.Find("Loglist_pn").GetComponent<UIPanel>();
	    ItemGrid_grd = mTransform.Find("Loglist_pn/ItemGrid_grd").GetComponent<UIGrid>();
	    DragScroll_go = mTransform.Find("DragScroll_go").gameObject;
	}
    public override void OnDestroy()
    {
		base.OnDestroy();
		Button_close_go = null;
		Loglist_pn = null;
		ItemGrid_grd = null;
		DragScroll_go = null;
    }
}
