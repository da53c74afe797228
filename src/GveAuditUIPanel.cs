/*
 * Looks up nineteen widgets of a view when it wakes and nulls all of them on destroy. Other code
 * reads and drives the view through these public fields between those two calls. The lookups fall
 * into three branches by top-level node: BG holds the close object, the title and the clear-list
 * button; AuditItem_go holds an icon, two buttons with captions and five labels or sprites;
 * PanelInfo_pn holds a wrap content.
 */
using UnityEngine;
using UI;

public class GveAuditUIPanel : PanelBase
{
    [HideInInspector]
    public GameObject Close_go;
    [HideInInspector]
    public UILabel Tile_txt;
    [HideInInspector]
    public GameObject ClearListBtn_go;
    [HideInInspector]
    public UILabel ClearListDes_txt;
    [HideInInspector]
    public GameObject AuditItem_go;
    [HideInInspector]
    public GameObject playerIcon_go;
    [HideInInspector]
    public GameObject OkBtn_go;
    [HideInInspector]
    public UILabel OkDes_txt;
    [HideInInspector]
    public GameObject DontBtn_go;
    [HideInInspector]
    public UILabel DontDes_txt;
    [HideInInspector]
    public UILabel powerDes_txt;
    [HideInInspector]
    public UILabel PowerNum_txt;
    [HideInInspector]
    public UILabel LV_txt;
    [HideInInspector]
    public UILabel RoleName_txt;
    [HideInInspector]
    public UISprite different_sp;
    [HideInInspector]
    public UILabel differentDes_txt;
    [HideInInspector]
    public UILabel ChaperNameDes_txt;
    [HideInInspector]
    public UIPanel PanelInfo_pn;
    [HideInInspector]
    public MUIWrapContent Info_warp;
    public override void OnAwake(GameObject viewGO)
    {
        // Every path below is resolved against mTransform after base.OnAwake has run. A missing
        // node makes Find return null, and the chained .gameObject or GetComponent call then
        // throws, which skips every lookup after it.
        base.OnAwake(viewGO);
        Close_go = mTransform.Find("BG/Close_go").gameObject;
        Tile_txt = mTransform.Find("BG/Tile_txt").GetComponent<UILabel>();
        ClearListBtn_go = mTransform.Find("BG/ClearListBtn_go").gameObject;
        ClearListDes_txt = mTransform.Find("BG/ClearListBtn_go/ClearListDes_txt").GetComponent<UILabel>();
        // Labels nest under the objects they caption. For example, PowerNum_txt lives inside
        // powerDes_txt and RoleName_txt inside LV_txt, so moving a parent node breaks the paths of
        // its children as well.
        AuditItem_go = mTransform.Find("AuditItem_go").gameObject;
        playerIcon_go = mTransform.Find("AuditItem_go/playerIcon_go").gameObject;
        OkBtn_go = mTransform.Find("AuditItem_go/OkBtn_go").gameObject;
        OkDes_txt = mTransform.Find("AuditItem_go/OkBtn_go/OkDes_txt").GetComponent<UILabel>();
        DontBtn_go = mTransform.Find("AuditItem_go/DontBtn_go").gameObject;
        DontDes_txt = mTransform.Find("AuditItem_go/DontBtn_go/DontDes_txt").GetComponent<UILabel>();
        powerDes_txt = mTransform.Find("AuditItem_go/powerDes_txt").GetComponent<UILabel>();
        PowerNum_txt = mTransform.Find("AuditItem_go/powerDes_txt/PowerNum_txt").GetComponent<UILabel>();
        LV_txt = mTransform.Find("AuditItem_go/LV_txt").GetComponent<UILabel>();
        RoleName_txt = mTransform.Find("AuditItem_go/LV_txt/RoleName_txt").GetComponent<UILabel>();
        different_sp = mTransform.Find("AuditItem_go/different_sp").GetComponent<UISprite>();
        differentDes_txt = mTransform.Find("AuditItem_go/different_sp/differentDes_txt").GetComponent<UILabel>();
        // The string must match the node name exactly, including the spelling ChaperNameDes_txt.
        ChaperNameDes_txt = mTransform.Find("AuditItem_go/ChaperNameDes_txt").GetComponent<UILabel>();
        PanelInfo_pn = mTransform.Find("PanelInfo_pn").GetComponent<UIPanel>();
        // Info_warp is found by a path through PanelInfo_pn, so the wrap content must stay a
        // direct child of that panel.
        Info_warp = mTransform.Find("PanelInfo_pn/Info_warp").GetComponent<MUIWrapContent>();
    }
    public override void OnDestroy()
    {
        // The panel calls base.OnDestroy first and then resets all nineteen fields, one per lookup
        // in OnAwake. A field added above needs both a lookup there and a reset here.
        base.OnDestroy();
        Close_go = null;
        Tile_txt = null;
        ClearListBtn_go = null;
        ClearListDes_txt = null;
        AuditItem_go = null;
        playerIcon_go = null;
        OkBtn_go = null;
        OkDes_txt = null;
        DontBtn_go = null;
        DontDes_txt = null;
        powerDes_txt = null;
        PowerNum_txt = null;
        LV_txt = null;
        RoleName_txt = null;
        different_sp = null;
        differentDes_txt = null;
        ChaperNameDes_txt = null;
        PanelInfo_pn = null;
        Info_warp = null;
    }
}
