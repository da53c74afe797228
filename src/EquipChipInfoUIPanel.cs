/*
 * Binds forty-one widgets to public fields by finding fixed paths below the panel's transform.
 * They form a left summary block, a list area under Obj_GetWay_go, a detail area under
 * Obj_chipInfo_go with several grouped sections, two toggles and a close button. OnAwake calls the
 * base class and then resolves each field. OnDestroy calls the base teardown and then nulls the
 * same fields. The toggles and the two content roots are separate fields, and nothing in this
 * class links them to each other.
 */
using UnityEngine;

public class EquipChipInfoUIPanel : UI.PanelBase
{
    /// <summary>
    /// HideInInspector keeps these public fields out of the Inspector; OnAwake sets them at runtime
    /// from the hierarchy.
    /// </summary>
    [HideInInspector]
    public UILabel Label_name_txt;

    [HideInInspector]
    public UILabel Label_strengLevel_txt;

    [HideInInspector]
    public UILabel Label_refine_txt;

    /// <summary>
    /// Held as a bare GameObject, so the lookup succeeds whatever components the node carries.
    /// </summary>
    [HideInInspector]
    public GameObject Ins_icon_go;

    [HideInInspector]
    public GameObject Obj_ChipBar_go;

    [HideInInspector]
    public UISprite Sprite_ChipBar_sp;

    [HideInInspector]
    public UILabel Label_ChipNum_txt;

    [HideInInspector]
    public GameObject Obj_GetWay_go;

    /// <summary>
    /// Panel_GetWay_pn and its grid sit under Obj_GetWay_go, so deactivating that root's GameObject
    /// also deactivates both of them.
    /// </summary>
    [HideInInspector]
    public UIPanel Panel_GetWay_pn;

    [HideInInspector]
    public UIGrid GetWay_grd;

    [HideInInspector]
    public GameObject Obj_chipInfo_go;

    [HideInInspector]
    public UIPanel Panel_info_pn;

    [HideInInspector]
    public GameObject Obj_jichu_go;

    /// <summary>
    /// Key and value labels come in numbered pairs, two pairs for the jichu group and three for the
    /// refine group, and each pair has its own two fields.
    /// </summary>
    [HideInInspector]
    public UILabel Label_jichu01_key_txt;

    [HideInInspector]
    public UILabel Label_jichu01_value_txt;

    [HideInInspector]
    public UILabel Label_jichu02_key_txt;

    [HideInInspector]
    public UILabel Label_jichu02_value_txt;

    [HideInInspector]
    public GameObject Obj_refine_go;

    [HideInInspector]
    public UILabel Label_refine01_key_txt;

    [HideInInspector]
    public UILabel Label_refine01_value_txt;

    [HideInInspector]
    public UILabel Label_refine02_key_txt;

    [HideInInspector]
    public UILabel Label_refine02_value_txt;

    [HideInInspector]
    public UILabel Label_refine03_key_txt;

    [HideInInspector]
    public UILabel Label_refine03_value_txt;

    [HideInInspector]
    public GameObject Obj_taozhuang_go;

    [HideInInspector]
    public UIGrid Grid_taozhuang_grd;

    /// <summary>
    /// Exactly four equip slots are bound, each by its own path under the grid. Adding a fifth
    /// needs a new field, a new lookup and a new null reset.
    /// </summary>
    [HideInInspector]
    public GameObject Obj_equip01_go;

    [HideInInspector]
    public GameObject Obj_equip02_go;

    [HideInInspector]
    public GameObject Obj_equip03_go;

    [HideInInspector]
    public GameObject Obj_equip04_go;

    [HideInInspector]
    public UILabel Label_tz_tile_txt;

    [HideInInspector]
    public UILabel Label_taozhuang_txt;

    [HideInInspector]
    public GameObject Obj_Awaken_go;

    [HideInInspector]
    public UILabel Label_AwakenLevel_txt;

    [HideInInspector]
    public UILabel Label_Awaken_txt;

    /// <summary>
    /// Each toggle has its caption label bound as its child. Nothing in this class connects the
    /// toggles to Obj_GetWay_go or Obj_chipInfo_go.
    /// </summary>
    [HideInInspector]
    public UIToggle Toggle_GetWay_tog;

    [HideInInspector]
    public UILabel Label_GetWay_txt;

    [HideInInspector]
    public UIToggle Toggle_ChipInfo_tog;

    [HideInInspector]
    public UILabel Label_ChipInfo_txt;

    [HideInInspector]
    public UIPanel Panel_bjkuang_pn;

    [HideInInspector]
    public UIButton Button_close_btn;

    /// <summary>
    /// Every path is relative to mTransform, and each slash steps one level down. Find returns null
    /// for a missing node, so the chained GetComponent or gameObject access throws and each field
    /// after that line stays unassigned. GetComponent instead returns null without an error when
    /// the node exists but lacks the component.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Label_name_txt = mTransform.Find("Obj_leftInfo/Label_name_txt").GetComponent<UILabel>();
        Label_strengLevel_txt = mTransform.Find("Obj_leftInfo/Label_strengLevel_txt").GetComponent<UILabel>();
        Label_refine_txt = mTransform.Find("Obj_leftInfo/Label_refine_txt").GetComponent<UILabel>();
        Ins_icon_go = mTransform.Find("Obj_leftInfo/Ins_icon_go").gameObject;
        Obj_ChipBar_go = mTransform.Find("Obj_leftInfo/Obj_ChipBar_go").gameObject;
        // Sprit_ChipBatBG is only a path step between the bar root and its sprite; no field keeps
        // it.
        Sprite_ChipBar_sp = mTransform.Find("Obj_leftInfo/Obj_ChipBar_go/Sprit_ChipBatBG/Sprite_ChipBar_sp").GetComponent<UISprite>();
        Label_ChipNum_txt = mTransform.Find("Obj_leftInfo/Obj_ChipBar_go/Label_ChipNum_txt").GetComponent<UILabel>();
        Obj_GetWay_go = mTransform.Find("Obj_GetWay_go").gameObject;
        Panel_GetWay_pn = mTransform.Find("Obj_GetWay_go/Panel_GetWay_pn").GetComponent<UIPanel>();
        GetWay_grd = mTransform.Find("Obj_GetWay_go/Panel_GetWay_pn/GetWay_grd").GetComponent<UIGrid>();
        Obj_chipInfo_go = mTransform.Find("Obj_chipInfo_go").gameObject;
        Panel_info_pn = mTransform.Find("Obj_chipInfo_go/Panel_info_pn").GetComponent<UIPanel>();
        // Everything in the detail area resolves through Obj_chipInfo_go/Panel_info_pn, so
        // renaming either node breaks every lookup from here through the awaken labels.
        Obj_jichu_go = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_jichu_go").gameObject;
        Label_jichu01_key_txt = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_jichu_go/Label_jichu01_key_txt").GetComponent<UILabel>();
        Label_jichu01_value_txt = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_jichu_go/Label_jichu01_value_txt").GetComponent<UILabel>();
        Label_jichu02_key_txt = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_jichu_go/Label_jichu02_key_txt").GetComponent<UILabel>();
        Label_jichu02_value_txt = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_jichu_go/Label_jichu02_value_txt").GetComponent<UILabel>();
        Obj_refine_go = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_refine_go").gameObject;
        // The refine labels sit one level deeper, under Sprite_jichu02, which is not stored.
        Label_refine01_key_txt = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_refine_go/Sprite_jichu02/Label_refine01_key_txt").GetComponent<UILabel>();
        Label_refine01_value_txt = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_refine_go/Sprite_jichu02/Label_refine01_value_txt").GetComponent<UILabel>();
        Label_refine02_key_txt = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_refine_go/Sprite_jichu02/Label_refine02_key_txt").GetComponent<UILabel>();
        Label_refine02_value_txt = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_refine_go/Sprite_jichu02/Label_refine02_value_txt").GetComponent<UILabel>();
        Label_refine03_key_txt = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_refine_go/Sprite_jichu02/Label_refine03_key_txt").GetComponent<UILabel>();
        Label_refine03_value_txt = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_refine_go/Sprite_jichu02/Label_refine03_value_txt").GetComponent<UILabel>();
        Obj_taozhuang_go = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_taozhuang_go").gameObject;
        Grid_taozhuang_grd = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_taozhuang_go/Grid_taozhuang_grd").GetComponent<UIGrid>();
        // The equip slots are children of the grid rather than of Obj_taozhuang_go, while the two
        // labels after them are siblings of the grid.
        Obj_equip01_go = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_taozhuang_go/Grid_taozhuang_grd/Obj_equip01_go").gameObject;
        Obj_equip02_go = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_taozhuang_go/Grid_taozhuang_grd/Obj_equip02_go").gameObject;
        Obj_equip03_go = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_taozhuang_go/Grid_taozhuang_grd/Obj_equip03_go").gameObject;
        Obj_equip04_go = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_taozhuang_go/Grid_taozhuang_grd/Obj_equip04_go").gameObject;
        Label_tz_tile_txt = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_taozhuang_go/Label_tz_tile_txt").GetComponent<UILabel>();
        Label_taozhuang_txt = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_taozhuang_go/Label_taozhuang_txt").GetComponent<UILabel>();
        Obj_Awaken_go = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_Awaken_go").gameObject;
        Label_AwakenLevel_txt = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_Awaken_go/Label_AwakenLevel_txt").GetComponent<UILabel>();
        Label_Awaken_txt = mTransform.Find("Obj_chipInfo_go/Panel_info_pn/Obj_Awaken_go/Label_Awaken_txt").GetComponent<UILabel>();
        // The toggles and their captions are looked up from the panel root, outside both content
        // roots.
        Toggle_GetWay_tog = mTransform.Find("Toggle_GetWay_tog").GetComponent<UIToggle>();
        Label_GetWay_txt = mTransform.Find("Toggle_GetWay_tog/Label_GetWay_txt").GetComponent<UILabel>();
        Toggle_ChipInfo_tog = mTransform.Find("Toggle_ChipInfo_tog").GetComponent<UIToggle>();
        Label_ChipInfo_txt = mTransform.Find("Toggle_ChipInfo_tog/Label_ChipInfo_txt").GetComponent<UILabel>();
        Panel_bjkuang_pn = mTransform.Find("Panel_bjkuang_pn").GetComponent<UIPanel>();
        // The close button is a child of Panel_bjkuang_pn, so deactivating that node's GameObject
        // also deactivates the button.
        Button_close_btn = mTransform.Find("Panel_bjkuang_pn/Button_close_btn").GetComponent<UIButton>();
    }

    public override void OnDestroy()
    {
        // Nulling after the base teardown drops this panel's references only; the scene objects
        // themselves are not destroyed here.
        base.OnDestroy();
        Label_name_txt = null;
        Label_strengLevel_txt = null;
        Label_refine_txt = null;
        Ins_icon_go = null;
        Obj_ChipBar_go = null;
        Sprite_ChipBar_sp = null;
        Label_ChipNum_txt = null;
        Obj_GetWay_go = null;
        Panel_GetWay_pn = null;
        GetWay_grd = null;
        Obj_chipInfo_go = null;
        Panel_info_pn = null;
        Obj_jichu_go = null;
        Label_jichu01_key_txt = null;
        Label_jichu01_value_txt = null;
        Label_jichu02_key_txt = null;
        Label_jichu02_value_txt = null;
        Obj_refine_go = null;
        Label_refine01_key_txt = null;
        Label_refine01_value_txt = null;
        Label_refine02_key_txt = null;
        Label_refine02_value_txt = null;
        Label_refine03_key_txt = null;
        Label_refine03_value_txt = null;
        Obj_taozhuang_go = null;
        Grid_taozhuang_grd = null;
        Obj_equip01_go = null;
        Obj_equip02_go = null;
        Obj_equip03_go = null;
        Obj_equip04_go = null;
        Label_tz_tile_txt = null;
        Label_taozhuang_txt = null;
        Obj_Awaken_go = null;
        Label_AwakenLevel_txt = null;
        Label_Awaken_txt = null;
        Toggle_GetWay_tog = null;
        Label_GetWay_txt = null;
        Toggle_ChipInfo_tog = null;
        Label_ChipInfo_txt = null;
        Panel_bjkuang_pn = null;
        Button_close_btn = null;

    }

}
