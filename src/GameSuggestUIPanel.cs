/*
 * Binds a panel to its view. OnAwake finds eight named children under mTransform and caches them
 * as public fields. OnDestroy clears them.
 */
using UnityEngine;

public class GameSuggestUIPanel : UI.PanelBase
{
    [HideInInspector]
    public GameObject Button_bug_go;

    [HideInInspector]
    public GameObject Button_suggest_go;

    [HideInInspector]
    public UIInput Panel_content_ip;

    [HideInInspector]
    public UILabel Label_content_txt;

    [HideInInspector]
    public UIPanel Panel_person_pn;

    [HideInInspector]
    public GameObject Button_close_go;

    [HideInInspector]
    public UILabel title_txt;

    [HideInInspector]
    public GameObject Button_send_go;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        this.Button_bug_go = mTransform.Find("Button_bug_go").gameObject;
        this.Button_suggest_go = mTransform.Find("Button_suggest_go").gameObject;
        // The UIInput component comes from Panel_content_ip itself, and the label comes from a
        // child of that same node. Both lookups depend on that node staying in place.
        this.Panel_content_ip = mTransform.Find("Panel_content_ip").GetComponent<UIInput>();
        this.Label_content_txt = mTransform.Find("Panel_content_ip/Label_content_txt").GetComponent<UILabel>();
        this.Panel_person_pn = mTransform.Find("Panel_person_pn").GetComponent<UIPanel>();
        // Button_close_go is reached through Panel_person_pn, not from the root.
        this.Button_close_go = mTransform.Find("Panel_person_pn/Button_close_go").gameObject;
        // title_txt and Button_send_go are looked up directly under mTransform, not inside any
        // panel node.
        this.title_txt = mTransform.Find("title_txt").GetComponent<UILabel>();
        this.Button_send_go = mTransform.Find("Button_send_go").gameObject;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // References are cleared after base teardown, so later reads yield null instead of
        // destroyed objects.
        Button_bug_go = null;
        Button_suggest_go = null;
        Panel_content_ip = null;
        Label_content_txt = null;
        Panel_person_pn = null;
        Button_close_go = null;
        title_txt = null;
        Button_send_go = null;
    }
}
