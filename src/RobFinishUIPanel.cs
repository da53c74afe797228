/*
 * Resolves the result panel's nine UI references by path in OnAwake, after the base setup, and
 * clears them in OnDestroy after the base teardown. The panel holds a list panel with its grid,
 * back and again buttons with their labels, a drag area, and a close button and title under uibg.
 */
using UnityEngine;

public class RobFinishUIPanel : UI.PanelBase
{
	[HideInInspector] public UIPanel Other_list_pn;
	[HideInInspector] public UIGrid Grid_grd;
	[HideInInspector] public GameObject Btn_back_go;
	[HideInInspector] public UILabel LabeFinish_txt;
	[HideInInspector] public GameObject DragScroll_go;
	[HideInInspector] public GameObject Button_close_go;
	[HideInInspector] public UILabel Title_txt;
	[HideInInspector] public GameObject Btn_Again_go;
	[HideInInspector] public UILabel again_txt;

	public override void OnAwake(GameObject viewGO )
	{
	    base.OnAwake( viewGO );

	    Other_list_pn = mTransform.Find("Other_list_pn").GetComponent<UIPanel>();
	    Grid_grd = mTransform.Find("Other_list_pn/Grid_grd").GetComponent<UIGrid>();
	    Btn_back_go = mTransform.Find("Btn_back_go").gameObject;
	    LabeFinish_txt = mTransform.Find("Btn_back_go/LabeFinish_txt").GetComponent<UILabel>();
	    DragScroll_go = mTransform.Find("DragScroll_go").gameObject;
	    // The close button and title live under uibg, a node that is not stored. Renaming it makes
	    // Find return null, and both lookups then throw NullReferenceException.
	    Button_close_go = mTransform.Find("uibg/Button_close_go").gameObject;
	    Title_txt = mTransform.Find("uibg/Title_txt").GetComponent<UILabel>();
	    Btn_Again_go = mTransform.Find("Btn_Again_go").gameObject;
	    again_txt = mTransform.Find("Btn_Again_go/again_txt").GetComponent<UILabel>();
	}
    public override void OnDestroy()
    {
		base.OnDestroy();
		Other_list_pn = null;
		Grid_grd = null;
		Btn_back_go = null;
		LabeFinish_txt = null;
		DragScroll_go = null;
		Button_close_go = null;
		Title_txt = null;
		Btn_Again_go = null;
		again_txt = null;
    }
}
