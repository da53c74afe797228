/*
 * Looks up seven widgets by path under mTransform after the base OnAwake, and clears them after
 * the base OnDestroy. Two top-level panels split them: Panel_bag_pn holds MGrid_bag_go, and
 * Panel_bj_pn holds a toggle and two window objects, the second of which contains its own nested
 * panel.
 */
using UnityEngine;

public class BagUIPanel:UI.PanelBase
{
    [HideInInspector]
    public UIPanel Panel_bag_pn;
    [HideInInspector]
    public GameObject MGrid_bag_go;
    [HideInInspector]
    public UIPanel Panel_bj_pn;
    [HideInInspector]
    public UIToggle Toggle_01_tog;
    [HideInInspector]
    public GameObject Obj_using_num_wind_go;
    [HideInInspector]
    public GameObject Obj_rewards_wind_go;
    [HideInInspector]
    public UIPanel Panel_rewards_pn;


    public override void OnAwake( GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Panel_bag_pn = mTransform.Find("Panel_bag_pn").GetComponent<UIPanel>();
        MGrid_bag_go = mTransform.Find("Panel_bag_pn/MGrid_bag_go").gameObject;
        Panel_bj_pn = mTransform.Find("Panel_bj_pn").GetComponent<UIPanel>();
        // The toggle is read with GetComponent, so a node without a UIToggle leaves this field
        // null without an error here.
        Toggle_01_tog = mTransform.Find("Panel_bj_pn/Toggle_01_tog").GetComponent<UIToggle>();
        Obj_using_num_wind_go = mTransform.Find("Panel_bj_pn/Obj_using_num_wind_go").gameObject;
        Obj_rewards_wind_go = mTransform.Find("Panel_bj_pn/Obj_rewards_wind_go").gameObject;
        // Deepest lookup: this panel lies inside Obj_rewards_wind_go, so deactivating that window
        // object hides the panel too.
        Panel_rewards_pn = mTransform.Find("Panel_bj_pn/Obj_rewards_wind_go/Panel_rewards_pn").GetComponent<UIPanel>();
    }
    public override void OnDestroy()
	{
		base.OnDestroy();
        Panel_bag_pn = null;
        MGrid_bag_go = null;
        Panel_bj_pn = null;
        Toggle_01_tog = null;
        Obj_using_num_wind_go = null;
        Obj_rewards_wind_go = null;
        Panel_rewards_pn = null;
    }
}
