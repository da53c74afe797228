/*
 * Binds a list dialog's nine UI references by path in OnAwake after the base setup, and clears
 * them in OnDestroy after the base teardown. The dialog has a close button, a title under bg, a
 * list panel with its grid, a change button with its label, and power, need and CD labels.
 */
using UnityEngine;

public class RobOtherUIPanel : UI.PanelBase
{
	[HideInInspector] public GameObject Button_close_go;
	[HideInInspector] public UILabel title_txt;
	[HideInInspector] public UIPanel Other_list_pn;
	[HideInInspector] public UIGrid Grid_grd;
	[HideInInspector] public GameObject Button_change_go;
	[HideInInspector] public UILabel Label_change_txt;
	[HideInInspector] public UILabel Label_powernum_txt;
	[HideInInspector] public UILabel Label_neednum_txt;
	[HideInInspector] public UILabel Label_CD_txt;

	public override void OnAwake(GameObject viewGO )
	{
	    base.OnAwake( viewGO );

	    Button_close_go = mTransform.Find("Button_close_go").gameObject;
	    title_txt = mTransform.Find("bg/title_txt").GetComponent<UILabel>();
	    Other_list_pn = mTransform.Find("Other_list_pn").GetComponent<UIPanel>();
	    Grid_grd = mTransform.Find("Other_list_pn/Grid_grd").GetComponent<UIGrid>();
	    Button_change_go = mTransform.Find("Button_change_go").gameObject;
	    Label_change_txt = mTransform.Find("Button_change_go/Label_change_txt").GetComponent<UILabel>();
	    // The two number labels are children of Label_power and Label_need, nodes that serve only
	    // as path steps here, so those parents must exist for the lookups to succeed.
	    Label_powernum_txt = mTransform.Find("Label_power/Label_powernum_txt").GetComponent<UILabel>();
	    Label_neednum_txt = mTransform.Find("Label_need/Label_neednum_txt").GetComponent<UILabel>();
	    Label_CD_txt = mTransform.Find("Label_CD_txt").GetComponent<UILabel>();
	}
    public override void OnDestroy()
    {
		base.OnDestroy();
		Button_close_go = null;
		title_txt = null;
		Other_list_pn = null;
		Grid_grd = null;
		Button_change_go = null;
		Label_change_txt = null;
		Label_powernum_txt = null;
		Label_neednum_txt = null;
		Label_CD_txt = null;
    }
}
