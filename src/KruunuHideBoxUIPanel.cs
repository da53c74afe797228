/*
 * Binds eight references under an item node in OnAwake and clears them in OnDestroy. Seven are
 * kept as raw GameObjects and one as a UILabel, and all eight are null outside that window.
 */
using UnityEngine;
using UI;


public class KruunuHideBoxUIPanel : PanelBase
{
	[HideInInspector]
	public GameObject openbox_go;
	[HideInInspector]
	public GameObject closebox_go;
	[HideInInspector]
	public GameObject OpenBtn_go;
	[HideInInspector]
	public GameObject CostLable_go;
	[HideInInspector]
	public UILabel cost_txt;
	[HideInInspector]
	public GameObject LeaveBtn_go;
	[HideInInspector]
	public GameObject Title_go;
	[HideInInspector]
	public GameObject Box_go;

    public override void OnAwake(GameObject viewGO)

    {
        base.OnAwake(viewGO);
        // The lookups that take .gameObject need only the node to exist. They throw only when the
        // path itself is missing.
        openbox_go = mTransform.Find("item/openbox_go").gameObject;
        closebox_go = mTransform.Find("item/closebox_go").gameObject;
        OpenBtn_go = mTransform.Find("item/OpenBtn_go").gameObject;
        CostLable_go = mTransform.Find("item/CostLable_go").gameObject;
        // cost_txt is nested under CostLable_go, so deactivating CostLable_go also hides this
        // label.
        cost_txt = mTransform.Find("item/CostLable_go/cost_txt").GetComponent<UILabel>();
        LeaveBtn_go = mTransform.Find("item/LeaveBtn_go").gameObject;
        Title_go = mTransform.Find("item/Title_go").gameObject;
        Box_go = mTransform.Find("item/Box_go").gameObject;
    }


    public override void OnDestroy()
    {
        base.OnDestroy();
        openbox_go = null;
        closebox_go = null;
        OpenBtn_go = null;
        CostLable_go = null;
        cost_txt = null;
        LeaveBtn_go = null;
        Title_go = null;
        Box_go = null;
    }



 
}
