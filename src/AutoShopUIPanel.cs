/*
 * Binds two buttons, a grid with four named icon children and a total label under mTransform
 * during OnAwake, after the base setup. All eight fields are nulled in OnDestroy once the base
 * teardown has run.
 */
using UnityEngine;

public class AutoShopUIPanel:UI.PanelBase
{
    [HideInInspector]
    public UIButton Sure_btn;
    [HideInInspector]
    public UIGrid Grid_IconList_grd;
    [HideInInspector]
    public GameObject Icon01_go;
    [HideInInspector]
    public GameObject Icon02_go;
    [HideInInspector]
    public GameObject Icon03_go;
    [HideInInspector]
    public GameObject Icon04_go;
    [HideInInspector]
    public UILabel TotalPrice_txt;
    [HideInInspector]
    public UIButton Back_btn;


    public override void OnAwake( GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // UIButton is taken with GetComponent, so if the node lacks one the field stays null and
        // nothing fails until it is used.
        Sure_btn = mTransform.Find("Sure_btn").GetComponent<UIButton>();
        Grid_IconList_grd = mTransform.Find("Grid_IconList_grd").GetComponent<UIGrid>();
        // Icons are found by the fixed names Icon01_go to Icon04_go. The grid must contain
        // children with exactly these names, and any further child gets no field.
        Icon01_go = mTransform.Find("Grid_IconList_grd/Icon01_go").gameObject;
        Icon02_go = mTransform.Find("Grid_IconList_grd/Icon02_go").gameObject;
        Icon03_go = mTransform.Find("Grid_IconList_grd/Icon03_go").gameObject;
        Icon04_go = mTransform.Find("Grid_IconList_grd/Icon04_go").gameObject;
        TotalPrice_txt = mTransform.Find("TotalPrice_txt").GetComponent<UILabel>();
        Back_btn = mTransform.Find("Back_btn").GetComponent<UIButton>();
    }
    public override void OnDestroy()
	{
		base.OnDestroy();
        Sure_btn = null;
        Grid_IconList_grd = null;
        Icon01_go = null;
        Icon02_go = null;
        Icon03_go = null;
        Icon04_go = null;
        TotalPrice_txt = null;
        Back_btn = null;
    }
}
