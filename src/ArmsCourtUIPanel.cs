/*
 * Caches references to 62 widgets of one view hierarchy in public fields. OnAwake runs the base
 * setup first, then resolves each field by a fixed slash-separated path under the inherited
 * mTransform. It reads plain objects through .gameObject and widgets through GetComponent. The
 * paths group the widgets into a wrapped list panel, a hero list split under three sprites that
 * each own a grid, two detail blocks rooted at EquipPack_go and Backpack_go with matching layouts,
 * a close area, and a row of sort controls. OnDestroy clears the same fields after the base
 * teardown.
 */
using UnityEngine;

/// <summary>
/// HideInInspector keeps these public fields out of Unity's Inspector; in the shown code they are
/// set only in OnAwake and cleared only in OnDestroy. Each name's suffix matches its stored type:
/// _go is GameObject, _sp UISprite, _txt UILabel, _grd UIGrid, _pn UIPanel and _warp
/// MUIWrapContent.
/// </summary>
public class ArmsCourtUIPanel:UI.PanelBase
{
    [HideInInspector]
    public GameObject Sprite_Selected_go;
    [HideInInspector]
    public GameObject EquipArtsBook_go;
    [HideInInspector]
    public GameObject Obj_ArtsBooks_go;
    [HideInInspector]
    public UIPanel Panel_ArtsBooks_pn;
    [HideInInspector]
    public MUIWrapContent ArtsBooks_warp;
    [HideInInspector]
    public UIPanel Panel_heroList_pn;
    [HideInInspector]
    public GameObject iconBGPit_go;
    [HideInInspector]
    public UISprite Sprite_IntoBattle_sp;
    [HideInInspector]
    public UIGrid Grid_IntoBattle_grd;
    [HideInInspector]
    public UISprite Sprite_assistance_sp;
    [HideInInspector]
    public UIGrid Grid_assistance_grd;
    [HideInInspector]
    public UISprite Sprite_NotInBattle_sp;
    [HideInInspector]
    public UIGrid Grid_NotInBattle_grd;
    [HideInInspector]
    public UISprite OneUninstall_sp;
    [HideInInspector]
    public GameObject EquipPack_go;
    [HideInInspector]
    public UISprite EquipCloseBtn_sp;
    [HideInInspector]
    public GameObject EquipBookIcon_go;
    [HideInInspector]
    public UILabel Label_EquipName_txt;
    [HideInInspector]
    public UILabel Label_EquipLv_txt;
    [HideInInspector]
    public UIGrid Grid_EquipStar_grd;
    [HideInInspector]
    public UISprite Sprite_EquipTrain_sp;
    [HideInInspector]
    public UISprite Sprite_EquipUninstall_sp;
    [HideInInspector]
    public UIPanel Panel_EquipAtt_pn;
    [HideInInspector]
    public GameObject EquipAttTable_go;
    [HideInInspector]
    public GameObject EquipComAtt_go;
    [HideInInspector]
    public UILabel Label_EquipComAtt_txt;
    [HideInInspector]
    public UILabel EquipComAtt_left_txt;
    [HideInInspector]
    public UILabel EquipComAtt_right_txt;
    [HideInInspector]
    public GameObject EquipSpeAtt_go;
    [HideInInspector]
    public UILabel Label_EquipSpeAtt_txt;
    [HideInInspector]
    public GameObject EquipInt_go;
    [HideInInspector]
    public UILabel Label_EquipInt_txt;
    [HideInInspector]
    public GameObject Backpack_go;
    [HideInInspector]
    public UISprite BackCloseBtn_sp;
    [HideInInspector]
    public GameObject BackpackBookIcon_go;
    [HideInInspector]
    public UILabel Label_BackpackName_txt;
    [HideInInspector]
    public UILabel Label_BackpackLv_txt;
    [HideInInspector]
    public UIGrid Grid_BackStar_grd;
    [HideInInspector]
    public UISprite Sprite_BackTrain_sp;
    [HideInInspector]
    public UISprite Sprite_BackUninstall_sp;
    [HideInInspector]
    public UILabel Label_BackUninstall_txt;
    [HideInInspector]
    public UIPanel Panel_BackAtt_pn;
    [HideInInspector]
    public GameObject BackAttTable_go;
    [HideInInspector]
    public GameObject BackComAtt_go;
    [HideInInspector]
    public UILabel Label_BackComAtt_txt;
    [HideInInspector]
    public UILabel BackComAtt_left_txt;
    [HideInInspector]
    public UILabel BackComAtt_right_txt;
    [HideInInspector]
    public GameObject BackSpeAtt_go;
    [HideInInspector]
    public UILabel Label_BackSpeAtt_txt;
    [HideInInspector]
    public GameObject BackInt_go;
    [HideInInspector]
    public UILabel Label_BackpackInt_txt;
    [HideInInspector]
    public UIPanel Panel_CloseTwo_pn;
    [HideInInspector]
    public GameObject CloseTwo_go;
    [HideInInspector]
    public UISprite Sprite_level_sp;
    [HideInInspector]
    public UILabel Label_level_txt;
    [HideInInspector]
    public UISprite Sprite_advance_sp;
    [HideInInspector]
    public UILabel Label_advance_txt;
    [HideInInspector]
    public UISprite Sprite_quality_sp;
    [HideInInspector]
    public UILabel Label_quality_txt;
    [HideInInspector]
    public UISprite Sprite_sortRule_sp;
    [HideInInspector]
    public UILabel Label_sortRule_txt;
    [HideInInspector]
    public UISprite Sprite_sortRuleJi_sp;


    /// <summary>
    /// Transform.Find walks down from mTransform one slash-separated name at a time and returns
    /// null when any name is missing. The chained .gameObject or GetComponent then throws
    /// NullReferenceException, so renaming or moving a node stops OnAwake at that line and leaves
    /// every later field unset.
    /// </summary>
    public override void OnAwake( GameObject viewGO)
    {
        // Runs before any lookup; every path below is resolved from the inherited mTransform.
        base.OnAwake(viewGO);
        Sprite_Selected_go = mTransform.Find("Sprite_Selected_go").gameObject;
        EquipArtsBook_go = mTransform.Find("EquipArtsBook_go").gameObject;
        Obj_ArtsBooks_go = mTransform.Find("Obj_ArtsBooks_go").gameObject;
        // Obj_ArtsBooks_go is stored on its own and also repeated as the first step here and in
        // the next path, so renaming it means editing three strings.
        Panel_ArtsBooks_pn = mTransform.Find("Obj_ArtsBooks_go/Panel_ArtsBooks_pn").GetComponent<UIPanel>();
        ArtsBooks_warp = mTransform.Find("Obj_ArtsBooks_go/Panel_ArtsBooks_pn/ArtsBooks_warp").GetComponent<MUIWrapContent>();
        Panel_heroList_pn = mTransform.Find("Panel_heroList_pn").GetComponent<UIPanel>();
        iconBGPit_go = mTransform.Find("Panel_heroList_pn/iconBGPit_go").gameObject;
        Sprite_IntoBattle_sp = mTransform.Find("Panel_heroList_pn/Sprite_IntoBattle_sp").GetComponent<UISprite>();
        Grid_IntoBattle_grd = mTransform.Find("Panel_heroList_pn/Sprite_IntoBattle_sp/Grid_IntoBattle_grd").GetComponent<UIGrid>();
        Sprite_assistance_sp = mTransform.Find("Panel_heroList_pn/Sprite_assistance_sp").GetComponent<UISprite>();
        Grid_assistance_grd = mTransform.Find("Panel_heroList_pn/Sprite_assistance_sp/Grid_assistance_grd").GetComponent<UIGrid>();
        Sprite_NotInBattle_sp = mTransform.Find("Panel_heroList_pn/Sprite_NotInBattle_sp").GetComponent<UISprite>();
        Grid_NotInBattle_grd = mTransform.Find("Panel_heroList_pn/Sprite_NotInBattle_sp/Grid_NotInBattle_grd").GetComponent<UIGrid>();
        OneUninstall_sp = mTransform.Find("OneUninstall_sp").GetComponent<UISprite>();
        EquipPack_go = mTransform.Find("EquipPack_go").gameObject;
        EquipCloseBtn_sp = mTransform.Find("EquipPack_go/EquipCloseBtn_sp").GetComponent<UISprite>();
        // Header widgets of this block go through EquipComAttInt, and attribute rows go through
        // Panel_EquipAtt_pn. Moving a widget between these nodes needs its path string changed to
        // match.
        EquipBookIcon_go = mTransform.Find("EquipPack_go/EquipComAttInt/EquipBookIcon_go").gameObject;
        Label_EquipName_txt = mTransform.Find("EquipPack_go/EquipComAttInt/Label_EquipName_txt").GetComponent<UILabel>();
        Label_EquipLv_txt = mTransform.Find("EquipPack_go/EquipComAttInt/Label_EquipLv_txt").GetComponent<UILabel>();
        Grid_EquipStar_grd = mTransform.Find("EquipPack_go/EquipComAttInt/Grid_EquipStar_grd").GetComponent<UIGrid>();
        Sprite_EquipTrain_sp = mTransform.Find("EquipPack_go/Sprite_EquipTrain_sp").GetComponent<UISprite>();
        Sprite_EquipUninstall_sp = mTransform.Find("EquipPack_go/Sprite_EquipUninstall_sp").GetComponent<UISprite>();
        Panel_EquipAtt_pn = mTransform.Find("EquipPack_go/Panel_EquipAtt_pn").GetComponent<UIPanel>();
        EquipAttTable_go = mTransform.Find("EquipPack_go/Panel_EquipAtt_pn/EquipAttTable_go").gameObject;
        EquipComAtt_go = mTransform.Find("EquipPack_go/Panel_EquipAtt_pn/EquipAttTable_go/EquipComAtt_go").gameObject;
        Label_EquipComAtt_txt = mTransform.Find("EquipPack_go/Panel_EquipAtt_pn/EquipAttTable_go/EquipComAtt_go/Label_EquipComAtt_txt").GetComponent<UILabel>();
        EquipComAtt_left_txt = mTransform.Find("EquipPack_go/Panel_EquipAtt_pn/EquipAttTable_go/EquipComAtt_go/EquipComAtt_left_txt").GetComponent<UILabel>();
        EquipComAtt_right_txt = mTransform.Find("EquipPack_go/Panel_EquipAtt_pn/EquipAttTable_go/EquipComAtt_go/EquipComAtt_right_txt").GetComponent<UILabel>();
        EquipSpeAtt_go = mTransform.Find("EquipPack_go/Panel_EquipAtt_pn/EquipAttTable_go/EquipSpeAtt_go").gameObject;
        Label_EquipSpeAtt_txt = mTransform.Find("EquipPack_go/Panel_EquipAtt_pn/EquipAttTable_go/EquipSpeAtt_go/Label_EquipSpeAtt_txt").GetComponent<UILabel>();
        EquipInt_go = mTransform.Find("EquipPack_go/Panel_EquipAtt_pn/EquipAttTable_go/EquipInt_go").gameObject;
        Label_EquipInt_txt = mTransform.Find("EquipPack_go/Panel_EquipAtt_pn/EquipAttTable_go/EquipInt_go/Label_EquipInt_txt").GetComponent<UILabel>();
        Backpack_go = mTransform.Find("Backpack_go").gameObject;
        BackCloseBtn_sp = mTransform.Find("Backpack_go/BackCloseBtn_sp").GetComponent<UISprite>();
        BackpackBookIcon_go = mTransform.Find("Backpack_go/BackComAttInt/BackpackBookIcon_go").gameObject;
        Label_BackpackName_txt = mTransform.Find("Backpack_go/BackComAttInt/Label_BackpackName_txt").GetComponent<UILabel>();
        Label_BackpackLv_txt = mTransform.Find("Backpack_go/BackComAttInt/Label_BackpackLv_txt").GetComponent<UILabel>();
        Grid_BackStar_grd = mTransform.Find("Backpack_go/BackComAttInt/Grid_BackStar_grd").GetComponent<UIGrid>();
        Sprite_BackTrain_sp = mTransform.Find("Backpack_go/Sprite_BackTrain_sp").GetComponent<UISprite>();
        Sprite_BackUninstall_sp = mTransform.Find("Backpack_go/Sprite_BackUninstall_sp").GetComponent<UISprite>();
        // The only lookup that descends below an uninstall sprite.
        Label_BackUninstall_txt = mTransform.Find("Backpack_go/Sprite_BackUninstall_sp/Label_BackUninstall_txt").GetComponent<UILabel>();
        Panel_BackAtt_pn = mTransform.Find("Backpack_go/Panel_BackAtt_pn").GetComponent<UIPanel>();
        BackAttTable_go = mTransform.Find("Backpack_go/Panel_BackAtt_pn/BackAttTable_go").gameObject;
        BackComAtt_go = mTransform.Find("Backpack_go/Panel_BackAtt_pn/BackAttTable_go/BackComAtt_go").gameObject;
        Label_BackComAtt_txt = mTransform.Find("Backpack_go/Panel_BackAtt_pn/BackAttTable_go/BackComAtt_go/Label_BackComAtt_txt").GetComponent<UILabel>();
        BackComAtt_left_txt = mTransform.Find("Backpack_go/Panel_BackAtt_pn/BackAttTable_go/BackComAtt_go/BackComAtt_left_txt").GetComponent<UILabel>();
        BackComAtt_right_txt = mTransform.Find("Backpack_go/Panel_BackAtt_pn/BackAttTable_go/BackComAtt_go/BackComAtt_right_txt").GetComponent<UILabel>();
        BackSpeAtt_go = mTransform.Find("Backpack_go/Panel_BackAtt_pn/BackAttTable_go/BackSpeAtt_go").gameObject;
        Label_BackSpeAtt_txt = mTransform.Find("Backpack_go/Panel_BackAtt_pn/BackAttTable_go/BackSpeAtt_go/Label_BackSpeAtt_txt").GetComponent<UILabel>();
        BackInt_go = mTransform.Find("Backpack_go/Panel_BackAtt_pn/BackAttTable_go/BackInt_go").gameObject;
        Label_BackpackInt_txt = mTransform.Find("Backpack_go/Panel_BackAtt_pn/BackAttTable_go/BackInt_go/Label_BackpackInt_txt").GetComponent<UILabel>();
        Panel_CloseTwo_pn = mTransform.Find("Panel_CloseTwo_pn").GetComponent<UIPanel>();
        CloseTwo_go = mTransform.Find("Panel_CloseTwo_pn/CloseTwo_go").gameObject;
        // Obj_SortRule is resolved again inside each of these paths instead of being looked up
        // once.
        Sprite_level_sp = mTransform.Find("Obj_SortRule/Sprite_level_sp").GetComponent<UISprite>();
        Label_level_txt = mTransform.Find("Obj_SortRule/Sprite_level_sp/Label_level_txt").GetComponent<UILabel>();
        Sprite_advance_sp = mTransform.Find("Obj_SortRule/Sprite_advance_sp").GetComponent<UISprite>();
        Label_advance_txt = mTransform.Find("Obj_SortRule/Sprite_advance_sp/Label_advance_txt").GetComponent<UILabel>();
        Sprite_quality_sp = mTransform.Find("Obj_SortRule/Sprite_quality_sp").GetComponent<UISprite>();
        Label_quality_txt = mTransform.Find("Obj_SortRule/Sprite_quality_sp/Label_quality_txt").GetComponent<UILabel>();
        Sprite_sortRule_sp = mTransform.Find("Obj_SortRule/Sprite_sortRule_sp").GetComponent<UISprite>();
        Label_sortRule_txt = mTransform.Find("Obj_SortRule/Sprite_sortRule_sp/Label_sortRule_txt").GetComponent<UILabel>();
        // Deepest sort lookup: this node sits under Sprite_sortRule_sp, not directly under
        // Obj_SortRule.
        Sprite_sortRuleJi_sp = mTransform.Find("Obj_SortRule/Sprite_sortRule_sp/Sprite_sortRuleJi_sp").GetComponent<UISprite>();
    }
    /// <summary>
    /// Nulls the same 62 fields that OnAwake set, in the same order. This only drops the panel's
    /// references and does not destroy the GameObjects or components. Any read of a field after
    /// this returns null.
    /// </summary>
    public override void OnDestroy()
	{
		// Base teardown runs while the fields still hold their references.
		base.OnDestroy();
        Sprite_Selected_go = null;
        EquipArtsBook_go = null;
        Obj_ArtsBooks_go = null;
        Panel_ArtsBooks_pn = null;
        ArtsBooks_warp = null;
        Panel_heroList_pn = null;
        iconBGPit_go = null;
        Sprite_IntoBattle_sp = null;
        Grid_IntoBattle_grd = null;
        Sprite_assistance_sp = null;
        Grid_assistance_grd = null;
        Sprite_NotInBattle_sp = null;
        Grid_NotInBattle_grd = null;
        OneUninstall_sp = null;
        EquipPack_go = null;
        EquipCloseBtn_sp = null;
        EquipBookIcon_go = null;
        Label_EquipName_txt = null;
        Label_EquipLv_txt = null;
        Grid_EquipStar_grd = null;
        Sprite_EquipTrain_sp = null;
        Sprite_EquipUninstall_sp = null;
        Panel_EquipAtt_pn = null;
        EquipAttTable_go = null;
        EquipComAtt_go = null;
        Label_EquipComAtt_txt = null;
        EquipComAtt_left_txt = null;
        EquipComAtt_right_txt = null;
        EquipSpeAtt_go = null;
        Label_EquipSpeAtt_txt = null;
        EquipInt_go = null;
        Label_EquipInt_txt = null;
        Backpack_go = null;
        BackCloseBtn_sp = null;
        BackpackBookIcon_go = null;
        Label_BackpackName_txt = null;
        Label_BackpackLv_txt = null;
        Grid_BackStar_grd = null;
        Sprite_BackTrain_sp = null;
        Sprite_BackUninstall_sp = null;
        Label_BackUninstall_txt = null;
        Panel_BackAtt_pn = null;
        BackAttTable_go = null;
        BackComAtt_go = null;
        Label_BackComAtt_txt = null;
        BackComAtt_left_txt = null;
        BackComAtt_right_txt = null;
        BackSpeAtt_go = null;
        Label_BackSpeAtt_txt = null;
        BackInt_go = null;
        Label_BackpackInt_txt = null;
        Panel_CloseTwo_pn = null;
        CloseTwo_go = null;
        Sprite_level_sp = null;
        Label_level_txt = null;
        Sprite_advance_sp = null;
        Label_advance_txt = null;
        Sprite_quality_sp = null;
        Label_quality_txt = null;
        Sprite_sortRule_sp = null;
        Label_sortRule_txt = null;
        Sprite_sortRuleJi_sp = null;
    }
}
