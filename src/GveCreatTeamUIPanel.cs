/*
 * Binds thirty widgets of a view when it wakes and releases them all on destroy. The lookups group
 * by top-level node. Two labels sit at the root. ZuoCeInfo holds a panel with a toggle item, three
 * state children and a wrap content. BG holds a close object and two sprites. FBTypeInfo holds a
 * panel with an item and a grid. CreatTeam_go, selectFB_go, Chat_go, HelpInfo_go, zheZhao_go and
 * tips_go sit at the root. Other code works with the view through these public fields between
 * OnAwake and OnDestroy.
 */
using UnityEngine;
using UI;

public class GveCreatTeamUIPanel : PanelBase
{
    [HideInInspector]
    public UILabel Tile_txt;
    [HideInInspector]
    public UILabel ChapterName_txt;
    [HideInInspector]
    public UIPanel PanelZuoCeInfo_pn;
    [HideInInspector]
    public GameObject TogItem_go;
    [HideInInspector]
    public GameObject TogDisEnable_go;
    [HideInInspector]
    public UILabel DisEnableDes_txt;
    [HideInInspector]
    public GameObject TogDisActive_go;
    [HideInInspector]
    public UILabel DisActiveDes_txt;
    [HideInInspector]
    public GameObject TogActive_go;
    [HideInInspector]
    public UILabel ActiveDes_txt;
    [HideInInspector]
    public MUIWrapContent Tog_warp;
    [HideInInspector]
    public GameObject Close_go;
    [HideInInspector]
    public UISprite FBBg_sp;
    [HideInInspector]
    public UISprite FBPersonBg_sp;
    [HideInInspector]
    public UIPanel PanelFBTypeInfo_pn;
    [HideInInspector]
    public GameObject FBTypeItem_go;
    [HideInInspector]
    public UISprite FBType_sp;
    [HideInInspector]
    public UILabel FBNameDes_txt;
    [HideInInspector]
    public UIGrid FBTypeList_grd;
    [HideInInspector]
    public GameObject CreatTeam_go;
    [HideInInspector]
    public UILabel CreatTeamDes_txt;
    [HideInInspector]
    public GameObject selectFB_go;
    [HideInInspector]
    public UILabel selectFBDes_txt;
    [HideInInspector]
    public GameObject Chat_go;
    [HideInInspector]
    public GameObject ChatPoint_go;
    [HideInInspector]
    public GameObject HelpInfo_go;
    [HideInInspector]
    public GameObject zheZhao_go;
    [HideInInspector]
    public GameObject tips_go;
    [HideInInspector]
    public UILabel rewardCount_txt;
    [HideInInspector]
    public UILabel helpCount_txt;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Each lookup runs after base.OnAwake and resolves against mTransform. A node missing from
        // the hierarchy throws on the chained call, so the lookups after it never run.
        Tile_txt = mTransform.Find("Tile_txt").GetComponent<UILabel>();
        ChapterName_txt = mTransform.Find("ChapterName_txt").GetComponent<UILabel>();
        PanelZuoCeInfo_pn = mTransform.Find("ZuoCeInfo/PanelZuoCeInfo_pn").GetComponent<UIPanel>();
        // TogItem_go holds three sibling state objects, TogDisEnable_go, TogDisActive_go and
        // TogActive_go. Each of them has its own caption label, so each state carries separate
        // text.
        TogItem_go = mTransform.Find("ZuoCeInfo/PanelZuoCeInfo_pn/TogItem_go").gameObject;
        TogDisEnable_go = mTransform.Find("ZuoCeInfo/PanelZuoCeInfo_pn/TogItem_go/TogDisEnable_go").gameObject;
        DisEnableDes_txt = mTransform.Find("ZuoCeInfo/PanelZuoCeInfo_pn/TogItem_go/TogDisEnable_go/DisEnableDes_txt").GetComponent<UILabel>();
        TogDisActive_go = mTransform.Find("ZuoCeInfo/PanelZuoCeInfo_pn/TogItem_go/TogDisActive_go").gameObject;
        DisActiveDes_txt = mTransform.Find("ZuoCeInfo/PanelZuoCeInfo_pn/TogItem_go/TogDisActive_go/DisActiveDes_txt").GetComponent<UILabel>();
        TogActive_go = mTransform.Find("ZuoCeInfo/PanelZuoCeInfo_pn/TogItem_go/TogActive_go").gameObject;
        ActiveDes_txt = mTransform.Find("ZuoCeInfo/PanelZuoCeInfo_pn/TogItem_go/TogActive_go/ActiveDes_txt").GetComponent<UILabel>();
        // Tog_warp is a sibling of TogItem_go inside PanelZuoCeInfo_pn, not a child of it, so its
        // path skips the toggle item.
        Tog_warp = mTransform.Find("ZuoCeInfo/PanelZuoCeInfo_pn/Tog_warp").GetComponent<MUIWrapContent>();
        // The BG node itself gets no field. Close_go and the two sprites are reached only through
        // its path, so renaming BG breaks all three lookups.
        Close_go = mTransform.Find("BG/Close_go").gameObject;
        FBBg_sp = mTransform.Find("BG/FBBg_sp").GetComponent<UISprite>();
        FBPersonBg_sp = mTransform.Find("BG/FBPersonBg_sp").GetComponent<UISprite>();
        PanelFBTypeInfo_pn = mTransform.Find("FBTypeInfo/PanelFBTypeInfo_pn").GetComponent<UIPanel>();
        // FBType_sp sits inside FBTypeItem_go and FBNameDes_txt inside FBType_sp, three levels
        // below the panel. FBTypeList_grd is a sibling of the item under the same panel.
        FBTypeItem_go = mTransform.Find("FBTypeInfo/PanelFBTypeInfo_pn/FBTypeItem_go").gameObject;
        FBType_sp = mTransform.Find("FBTypeInfo/PanelFBTypeInfo_pn/FBTypeItem_go/FBType_sp").GetComponent<UISprite>();
        FBNameDes_txt = mTransform.Find("FBTypeInfo/PanelFBTypeInfo_pn/FBTypeItem_go/FBType_sp/FBNameDes_txt").GetComponent<UILabel>();
        // If the node exists but lacks a UIGrid, GetComponent returns null instead of throwing.
        // The missing component then shows up only when the field is first used.
        FBTypeList_grd = mTransform.Find("FBTypeInfo/PanelFBTypeInfo_pn/FBTypeList_grd").GetComponent<UIGrid>();
        CreatTeam_go = mTransform.Find("CreatTeam_go").gameObject;
        CreatTeamDes_txt = mTransform.Find("CreatTeam_go/CreatTeamDes_txt").GetComponent<UILabel>();
        selectFB_go = mTransform.Find("selectFB_go").gameObject;
        selectFBDes_txt = mTransform.Find("selectFB_go/selectFBDes_txt").GetComponent<UILabel>();
        Chat_go = mTransform.Find("Chat_go").gameObject;
        ChatPoint_go = mTransform.Find("Chat_go/ChatPoint_go").gameObject;
        HelpInfo_go = mTransform.Find("HelpInfo_go").gameObject;
        zheZhao_go = mTransform.Find("zheZhao_go").gameObject;
        tips_go = mTransform.Find("tips_go").gameObject;
        // rewardCount_txt and helpCount_txt both hang off tips_go, so deactivating tips_go also
        // hides both counts.
        rewardCount_txt = mTransform.Find("tips_go/rewardCount_txt").GetComponent<UILabel>();
        helpCount_txt = mTransform.Find("tips_go/helpCount_txt").GetComponent<UILabel>();
    }
    public override void OnDestroy()
    {
        // Fields are reset after base.OnDestroy, one line for each field assigned in OnAwake. Any
        // field added to the lookups above needs a matching reset here.
        base.OnDestroy();
        Tile_txt = null;
        ChapterName_txt = null;
        PanelZuoCeInfo_pn = null;
        TogItem_go = null;
        TogDisEnable_go = null;
        DisEnableDes_txt = null;
        TogDisActive_go = null;
        DisActiveDes_txt = null;
        TogActive_go = null;
        ActiveDes_txt = null;
        Tog_warp = null;
        Close_go = null;
        FBBg_sp = null;
        FBPersonBg_sp = null;
        PanelFBTypeInfo_pn = null;
        FBTypeItem_go = null;
        FBType_sp = null;
        FBNameDes_txt = null;
        FBTypeList_grd = null;
        CreatTeam_go = null;
        CreatTeamDes_txt = null;
        selectFB_go = null;
        selectFBDes_txt = null;
        Chat_go = null;
        ChatPoint_go = null;
        HelpInfo_go = null;
        zheZhao_go = null;
        tips_go = null;
        rewardCount_txt = null;
        helpCount_txt = null;
    }
}
