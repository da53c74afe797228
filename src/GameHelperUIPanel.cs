/*
 * Binds a panel to its view hierarchy. OnAwake looks up ten named children under mTransform and
 * caches each one as a public field. OnDestroy drops every cached reference. The fields therefore
 * hold usable values only between those two calls.
 */
using UnityEngine;

public class GameHelperUIPanel : UI.PanelBase
{
    [HideInInspector]
    public GameObject Button_toggleItem_go;

    [HideInInspector]
    public UIPanel Panel_toggle_pn;

    [HideInInspector]
    public UIGrid Grid_toggle_grd;

    [HideInInspector]
    public UIPanel Panel_content_pn;

    [HideInInspector]
    public UILabel Label_content_txt;

    [HideInInspector]
    public UIPanel Panel_person_pn;

    [HideInInspector]
    public GameObject Button_parise_go;

    [HideInInspector]
    public UILabel Label_parise_state_txt;

    [HideInInspector]
    public GameObject Button_close_go;

    [HideInInspector]
    public UILabel Label_parise_txt;

    public override void OnAwake(GameObject viewGO)
    {
        // The base setup runs first, so every lookup through mTransform below happens after it.
        base.OnAwake(viewGO);
        // Transform.Find returns null when the path is missing, and reading .gameObject on that
        // null throws. Each string must match the child's name in the view exactly.
        this.Button_toggleItem_go = mTransform.Find("Button_toggleItem_go").gameObject;
        this.Panel_toggle_pn = mTransform.Find("Panel_toggle_pn").GetComponent<UIPanel>();
        // A slash path walks down the hierarchy, so Grid_toggle_grd is found only while it stays a
        // child of Panel_toggle_pn.
        this.Grid_toggle_grd = mTransform.Find("Panel_toggle_pn/Grid_toggle_grd").GetComponent<UIGrid>();
        this.Panel_content_pn = mTransform.Find("Panel_content_pn").GetComponent<UIPanel>();
        this.Label_content_txt = mTransform.Find("Panel_content_pn/Label_content_txt").GetComponent<UILabel>();
        this.Panel_person_pn = mTransform.Find("Panel_person_pn").GetComponent<UIPanel>();
        this.Button_parise_go = mTransform.Find("Panel_person_pn/Button_parise_go").gameObject;
        this.Label_parise_state_txt = mTransform.Find("Panel_person_pn/Button_parise_go/Label_parise_state_txt").GetComponent<UILabel>();
        this.Button_close_go = mTransform.Find("Panel_person_pn/Button_close_go").gameObject;
        // This label sits under Obj_praise, a separate node. It is not under Panel_person_pn or
        // the praise button found above.
        this.Label_parise_txt = mTransform.Find("Obj_praise/Label_parise_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Nulling after base teardown stops this panel from holding on to view objects. Any read
        // after OnDestroy sees null.
        Button_toggleItem_go = null;
        Panel_toggle_pn = null;
        Grid_toggle_grd = null;
        Panel_content_pn = null;
        Label_content_txt = null;
        Panel_person_pn = null;
        Button_parise_go = null;
        Label_parise_state_txt = null;
        Button_close_go = null;
        Label_parise_txt = null;
    }
}
