/*
 * Binds a title label and a Tips_go subtree to public fields. The subtree holds a content panel
 * and label, a group of toggle parts, two buttons with their labels and a background collider
 * object. OnAwake resolves each path under mTransform and OnDestroy clears the fields, so they
 * hold live references only between the two calls.
 */
using UI;
using UnityEngine;

public class SureAgainUIPanel : PanelBase
{
    [HideInInspector]
    public UILabel Tile_txt;
    [HideInInspector]
    public UnityEngine.GameObject Tips_go;
    [HideInInspector]
    public UIPanel Content_pn;
    [HideInInspector]
    public UILabel Content_txt;
    [HideInInspector]
    public UnityEngine.GameObject tog_go;
    [HideInInspector]
    public UnityEngine.GameObject togBg_go;
    [HideInInspector]
    public UnityEngine.GameObject togIcon_go;
    [HideInInspector]
    public UILabel togdes_txt;
    [HideInInspector]
    public UnityEngine.GameObject dontBtn_go;
    [HideInInspector]
    public UILabel dontBtnDes_txt;
    [HideInInspector]
    public UnityEngine.GameObject sureBtn_go;
    [HideInInspector]
    public UILabel sureBtnDes_txt;
    [HideInInspector]
    public UnityEngine.GameObject Bgcollider_go;

    public override void OnAwake(GameObject viewGO)
    {
        // The lookups below read mTransform, so they come after this base call.
        base.OnAwake(viewGO);
        Tile_txt = mTransform.Find("Tile_txt").GetComponent<UILabel>();
        // Every lookup after Tile_txt starts with Tips_go, so renaming or moving that node breaks
        // all twelve remaining paths.
        Tips_go = mTransform.Find("Tips_go").gameObject;
        Content_pn = mTransform.Find("Tips_go/Content_pn").GetComponent<UIPanel>();
        Content_txt = mTransform.Find("Tips_go/Content_pn/Content_txt").GetComponent<UILabel>();
        tog_go = mTransform.Find("Tips_go/tog_go").gameObject;
        // The toggle parts are held as bare GameObjects; no UIToggle component is fetched for them
        // here.
        togBg_go = mTransform.Find("Tips_go/tog_go/togBg_go").gameObject;
        togIcon_go = mTransform.Find("Tips_go/tog_go/togIcon_go").gameObject;
        togdes_txt = mTransform.Find("Tips_go/tog_go/togdes_txt").GetComponent<UILabel>();
        dontBtn_go = mTransform.Find("Tips_go/dontBtn_go").gameObject;
        dontBtnDes_txt = mTransform.Find("Tips_go/dontBtn_go/dontBtnDes_txt").GetComponent<UILabel>();
        sureBtn_go = mTransform.Find("Tips_go/sureBtn_go").gameObject;
        sureBtnDes_txt = mTransform.Find("Tips_go/sureBtn_go/sureBtnDes_txt").GetComponent<UILabel>();
        Bgcollider_go = mTransform.Find("Tips_go/Bgcollider_go").gameObject;
    }
    
    public override void OnDestroy()
    {
        // Fields are cleared after base teardown; this only drops the panel's references and does
        // not destroy the objects themselves.
        base.OnDestroy();
        Tile_txt = null;
        Tips_go = null;
        Content_pn = null;
        Content_txt = null;
        tog_go = null;
        togBg_go = null;
        togIcon_go = null;
        togdes_txt = null;
        dontBtn_go = null;
        dontBtnDes_txt = null;
        sureBtn_go = null;
        sureBtnDes_txt = null;
        Bgcollider_go = null;
    }
}
