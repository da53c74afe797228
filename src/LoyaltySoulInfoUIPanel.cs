/*
 * Binds a view hierarchy to typed fields: OnAwake resolves each node by its slash-separated path
 * under mTransform and stores either the node's GameObject or one component on it, and OnDestroy
 * sets every stored field back to null. The paths mirror the nesting: a left area, a right area
 * holding three sibling sub-panels, a tab grid, and a few top-level controls. Nothing in this
 * class reads the fields, and they are filled only in OnAwake, so they hold usable values only
 * between OnAwake and OnDestroy.
 */
using UnityEngine;


/// <summary>
/// Overrides both lifecycle methods of UI.PanelBase and calls the base version first in each, so
/// base setup comes before the lookups and base teardown comes before the clearing.
/// </summary>
public class LoyaltySoulInfoUIPanel : UI.PanelBase {
    /// <summary>
    /// HideInInspector keeps these public fields out of Unity's Inspector. Their values come from
    /// the path lookups in OnAwake, so anything assigned in the editor would be overwritten there.
    /// </summary>
    [HideInInspector]
    public UIButton Left_btn;
    [HideInInspector]
    public UIButton right_btn;
    [HideInInspector]
    public GameObject Obj_Left_go;
    [HideInInspector]
    public UILabel LoyaltySoul_name_txt;
    /// <summary>
    /// loyaltySoulIcon_go is the parent of BigSp_sp, so deactivating it also hides that sprite
    /// under Unity's activeInHierarchy rule.
    /// </summary>
    [HideInInspector]
    public GameObject loyaltySoulIcon_go;
    [HideInInspector]
    public UISprite BigSp_sp;
    /// <summary>
    /// The lookup for this object passes through an intermediate node named ui_duanzao that has no
    /// field of its own; moving the object out from under that node breaks the path.
    /// </summary>
    [HideInInspector]
    public GameObject UI_LoyaltySoul_duanzao_go;
    [HideInInspector]
    public UILabel LoyaltySoulLeft_Info_One_txt;
    [HideInInspector]
    public UILabel LoyaltySoulLeft_Info_Two_txt;
    /// <summary>
    /// Obj_Right_go contains InfoPanel_go, SrengthPanel_go and StarPanel_go as sibling sub-panels,
    /// each found by a path starting with Obj_Right_go/.
    /// </summary>
    [HideInInspector]
    public GameObject Obj_Right_go;
    [HideInInspector]
    public GameObject InfoPanel_go;
    [HideInInspector]
    public UILabel Label_StrengthInfoAtt_txt;
    [HideInInspector]
    public UILabel Label_StrengthInfoGrowAtt_txt;
    [HideInInspector]
    public UILabel Label_StarInfoAtt_txt;
    [HideInInspector]
    public UILabel Label_StarInfoGrowAtt_txt;
    [HideInInspector]
    public UILabel LoyaltySoulInfoLabe_txt;
    /// <summary>
    /// wearBtn_go is the parent of Button_change_go and Button_unload_go, so its active state gates
    /// both buttons.
    /// </summary>
    [HideInInspector]
    public GameObject wearBtn_go;
    [HideInInspector]
    public GameObject Button_change_go;
    [HideInInspector]
    public GameObject Button_unload_go;
    /// <summary>
    /// The field and the node in its path are both spelled SrengthPanel_go. Find matches names
    /// exactly, so renaming the node in the prefab means changing the path string too, while
    /// renaming only the field changes nothing at runtime.
    /// </summary>
    [HideInInspector]
    public GameObject SrengthPanel_go;
    /// <summary>
    /// Every strength-side field below sits under an unstored node named strength inside
    /// SrengthPanel_go. They are grouped by further unstored nodes named Obj_strengthLv, Obj_att
    /// and Obj_operation.
    /// </summary>
    [HideInInspector]
    public UILabel Label_curStrengthLv_txt;
    [HideInInspector]
    public UILabel Label_nextStrengthLv_txt;
    [HideInInspector]
    public UILabel Label_strength_key_txt;
    [HideInInspector]
    public UILabel Label_curStrengthAtt_txt;
    [HideInInspector]
    public UILabel Label_nextStrengthAtt_txt;
    [HideInInspector]
    public UIGrid strengthArrow_grd;
    [HideInInspector]
    public GameObject Obj_StrengthConsum_go;
    [HideInInspector]
    public GameObject Button_strength_go;
    /// <summary>
    /// Each NotifyP here is looked up as a child of its button, so hiding the button also hides the
    /// NotifyP's object.
    /// </summary>
    [HideInInspector]
    public NotifyP strengthBtn_redPoint_ny;
    [HideInInspector]
    public GameObject Button_oneKeyStrength_go;
    [HideInInspector]
    public NotifyP strengthOneKeyBtn_redPoint_ny;
    [HideInInspector]
    public UIGrid strengthAdd_grd;
    [HideInInspector]
    public GameObject StarPanel_go;
    /// <summary>
    /// The star fields repeat the strength layout under StarPanel_go/star, with Obj_starLv in place
    /// of Obj_strengthLv.
    /// </summary>
    [HideInInspector]
    public UILabel Label_curStarLv_txt;
    [HideInInspector]
    public UILabel Label_nextStarLv_txt;
    [HideInInspector]
    public UILabel Label_star_key_txt;
    [HideInInspector]
    public UILabel Label_curStarAtt_txt;
    [HideInInspector]
    public UILabel Label_nextStarAtt_txt;
    [HideInInspector]
    public UIGrid starArrow_grd;
    [HideInInspector]
    public GameObject Obj_StarConsum_go;
    [HideInInspector]
    public GameObject Button_star_go;
    [HideInInspector]
    public NotifyP StarBtn_redPoint_ny;
    /// <summary>
    /// Unlike the one-key strength button, no NotifyP is looked up beneath Button_oneKeyStar_go.
    /// </summary>
    [HideInInspector]
    public GameObject Button_oneKeyStar_go;
    [HideInInspector]
    public UIGrid starAdd_grd;
    /// <summary>
    /// Grid_tag_grd is stored as a UIGrid and is also the parent of the three tab buttons. The
    /// NotifyP fields for the strength and star tabs are looked up beneath those tabs.
    /// </summary>
    [HideInInspector]
    public UIGrid Grid_tag_grd;
    [HideInInspector]
    public GameObject Button_togInfo_go;
    [HideInInspector]
    public GameObject Button_togStrength_go;
    [HideInInspector]
    public NotifyP strength_redPoint_ny;
    [HideInInspector]
    public GameObject Button_togStar_go;
    [HideInInspector]
    public NotifyP star_redPoint_ny;
    [HideInInspector]
    public GameObject Button_close_go;
    [HideInInspector]
    public GameObject Button_RuleDescription_go;
    [HideInInspector]
    public GameObject FloatLoyaltySoulitem_go;


    /// <summary>
    /// Resolves every field in one pass. Transform.Find walks a path one segment at a time through
    /// direct children and returns null when a segment is missing. Calling gameObject or
    /// GetComponent on that null throws NullReferenceException, which stops the method at that line
    /// and leaves every later field unset. If the node exists but lacks the requested component,
    /// GetComponent returns null instead, and the problem shows up only when the field is first
    /// used.
    /// </summary>
    public override void OnAwake(GameObject viewGO) {
        // Every lookup below reads mTransform, so the lookups run only after the base setup has
        // finished.
        base.OnAwake(viewGO);
        this.Left_btn = mTransform.Find("Left_btn").GetComponent<UIButton>();
        this.right_btn = mTransform.Find("right_btn").GetComponent<UIButton>();
        this.Obj_Left_go = mTransform.Find("Obj_Left_go").gameObject;
        this.LoyaltySoul_name_txt = mTransform.Find("Obj_Left_go/LoyaltySoul_name_txt").GetComponent<UILabel>();
        this.loyaltySoulIcon_go = mTransform.Find("Obj_Left_go/loyaltySoulIcon_go").gameObject;
        // Worked trace: for Obj_Left_go/loyaltySoulIcon_go/BigSp_sp, Find takes the child
        // Obj_Left_go of mTransform, then its child loyaltySoulIcon_go, then that node's child
        // BigSp_sp. GetComponent<UISprite> is called only on that last node.
        this.BigSp_sp = mTransform.Find("Obj_Left_go/loyaltySoulIcon_go/BigSp_sp").GetComponent<UISprite>();
        this.UI_LoyaltySoul_duanzao_go = mTransform.Find("Obj_Left_go/ui_duanzao/UI_LoyaltySoul_duanzao_go").gameObject;
        this.LoyaltySoulLeft_Info_One_txt = mTransform.Find("Obj_Left_go/LoyaltySoulLeft_Info_One_txt").GetComponent<UILabel>();
        this.LoyaltySoulLeft_Info_Two_txt = mTransform.Find("Obj_Left_go/LoyaltySoulLeft_Info_Two_txt").GetComponent<UILabel>();
        this.Obj_Right_go = mTransform.Find("Obj_Right_go").gameObject;
        this.InfoPanel_go = mTransform.Find("Obj_Right_go/InfoPanel_go").gameObject;
        this.Label_StrengthInfoAtt_txt = mTransform.Find("Obj_Right_go/InfoPanel_go/Obj_att/Label_StrengthInfoAtt_txt").GetComponent<UILabel>();
        this.Label_StrengthInfoGrowAtt_txt = mTransform.Find("Obj_Right_go/InfoPanel_go/Obj_att/Label_StrengthInfoGrowAtt_txt").GetComponent<UILabel>();
        this.Label_StarInfoAtt_txt = mTransform.Find("Obj_Right_go/InfoPanel_go/Obj_att/Label_StarInfoAtt_txt").GetComponent<UILabel>();
        this.Label_StarInfoGrowAtt_txt = mTransform.Find("Obj_Right_go/InfoPanel_go/Obj_att/Label_StarInfoGrowAtt_txt").GetComponent<UILabel>();
        this.LoyaltySoulInfoLabe_txt = mTransform.Find("Obj_Right_go/InfoPanel_go/LoyaltySoulInfoLabe_txt").GetComponent<UILabel>();
        this.wearBtn_go = mTransform.Find("Obj_Right_go/InfoPanel_go/wearBtn_go").gameObject;
        this.Button_change_go = mTransform.Find("Obj_Right_go/InfoPanel_go/wearBtn_go/Button_change_go").gameObject;
        this.Button_unload_go = mTransform.Find("Obj_Right_go/InfoPanel_go/wearBtn_go/Button_unload_go").gameObject;
        this.SrengthPanel_go = mTransform.Find("Obj_Right_go/SrengthPanel_go").gameObject;
        this.Label_curStrengthLv_txt = mTransform.Find("Obj_Right_go/SrengthPanel_go/strength/Obj_strengthLv/Label_curStrengthLv_txt").GetComponent<UILabel>();
        this.Label_nextStrengthLv_txt = mTransform.Find("Obj_Right_go/SrengthPanel_go/strength/Obj_strengthLv/Label_nextStrengthLv_txt").GetComponent<UILabel>();
        this.Label_strength_key_txt = mTransform.Find("Obj_Right_go/SrengthPanel_go/strength/Obj_att/Label_strength_key_txt").GetComponent<UILabel>();
        this.Label_curStrengthAtt_txt = mTransform.Find("Obj_Right_go/SrengthPanel_go/strength/Obj_att/Label_curStrengthAtt_txt").GetComponent<UILabel>();
        this.Label_nextStrengthAtt_txt = mTransform.Find("Obj_Right_go/SrengthPanel_go/strength/Obj_att/Label_nextStrengthAtt_txt").GetComponent<UILabel>();
        this.strengthArrow_grd = mTransform.Find("Obj_Right_go/SrengthPanel_go/strength/Obj_att/strengthArrow_grd").GetComponent<UIGrid>();
        this.Obj_StrengthConsum_go = mTransform.Find("Obj_Right_go/SrengthPanel_go/strength/Obj_operation/Obj_StrengthConsum_go").gameObject;
        this.Button_strength_go = mTransform.Find("Obj_Right_go/SrengthPanel_go/strength/Obj_operation/Button_strength_go").gameObject;
        this.strengthBtn_redPoint_ny = mTransform.Find("Obj_Right_go/SrengthPanel_go/strength/Obj_operation/Button_strength_go/strengthBtn_redPoint_ny").GetComponent<NotifyP>();
        this.Button_oneKeyStrength_go = mTransform.Find("Obj_Right_go/SrengthPanel_go/strength/Obj_operation/Button_oneKeyStrength_go").gameObject;
        this.strengthOneKeyBtn_redPoint_ny = mTransform.Find("Obj_Right_go/SrengthPanel_go/strength/Obj_operation/Button_oneKeyStrength_go/strengthOneKeyBtn_redPoint_ny").GetComponent<NotifyP>();
        this.strengthAdd_grd = mTransform.Find("Obj_Right_go/SrengthPanel_go/strength/Obj_operation/strengthAdd_grd").GetComponent<UIGrid>();
        this.StarPanel_go = mTransform.Find("Obj_Right_go/StarPanel_go").gameObject;
        this.Label_curStarLv_txt = mTransform.Find("Obj_Right_go/StarPanel_go/star/Obj_starLv/Label_curStarLv_txt").GetComponent<UILabel>();
        this.Label_nextStarLv_txt = mTransform.Find("Obj_Right_go/StarPanel_go/star/Obj_starLv/Label_nextStarLv_txt").GetComponent<UILabel>();
        this.Label_star_key_txt = mTransform.Find("Obj_Right_go/StarPanel_go/star/Obj_att/Label_star_key_txt").GetComponent<UILabel>();
        this.Label_curStarAtt_txt = mTransform.Find("Obj_Right_go/StarPanel_go/star/Obj_att/Label_curStarAtt_txt").GetComponent<UILabel>();
        this.Label_nextStarAtt_txt = mTransform.Find("Obj_Right_go/StarPanel_go/star/Obj_att/Label_nextStarAtt_txt").GetComponent<UILabel>();
        this.starArrow_grd = mTransform.Find("Obj_Right_go/StarPanel_go/star/Obj_att/starArrow_grd").GetComponent<UIGrid>();
        this.Obj_StarConsum_go = mTransform.Find("Obj_Right_go/StarPanel_go/star/Obj_operation/Obj_StarConsum_go").gameObject;
        this.Button_star_go = mTransform.Find("Obj_Right_go/StarPanel_go/star/Obj_operation/Button_star_go").gameObject;
        this.StarBtn_redPoint_ny = mTransform.Find("Obj_Right_go/StarPanel_go/star/Obj_operation/Button_star_go/StarBtn_redPoint_ny").GetComponent<NotifyP>();
        this.Button_oneKeyStar_go = mTransform.Find("Obj_Right_go/StarPanel_go/star/Obj_operation/Button_oneKeyStar_go").gameObject;
        this.starAdd_grd = mTransform.Find("Obj_Right_go/StarPanel_go/star/Obj_operation/starAdd_grd").GetComponent<UIGrid>();
        // From here on, the paths start at mTransform again: first Grid_tag_grd with its three tab
        // buttons, then three controls that are direct children of mTransform.
        this.Grid_tag_grd = mTransform.Find("Grid_tag_grd").GetComponent<UIGrid>();
        this.Button_togInfo_go = mTransform.Find("Grid_tag_grd/Button_togInfo_go").gameObject;
        this.Button_togStrength_go = mTransform.Find("Grid_tag_grd/Button_togStrength_go").gameObject;
        this.strength_redPoint_ny = mTransform.Find("Grid_tag_grd/Button_togStrength_go/strength_redPoint_ny").GetComponent<NotifyP>();
        this.Button_togStar_go = mTransform.Find("Grid_tag_grd/Button_togStar_go").gameObject;
        this.star_redPoint_ny = mTransform.Find("Grid_tag_grd/Button_togStar_go/star_redPoint_ny").GetComponent<NotifyP>();
        this.Button_close_go = mTransform.Find("Button_close_go").gameObject;
        this.Button_RuleDescription_go = mTransform.Find("Button_RuleDescription_go").gameObject;
        this.FloatLoyaltySoulitem_go = mTransform.Find("FloatLoyaltySoulitem_go").gameObject;
    }

    /// <summary>
    /// Clears the cached references after base teardown. Setting them to null drops this panel's
    /// hold on the view objects, so code that reads a field after this call sees null rather than a
    /// destroyed Unity object. Only OnAwake fills them again.
    /// </summary>
    public override void OnDestroy() {
        base.OnDestroy();
        // Fields are cleared in the order they are declared and looked up. A field added to the
        // class needs a line here as well as in OnAwake, or it keeps its reference after
        // OnDestroy.
        this.Left_btn = null;
        this.right_btn = null;
        this.Obj_Left_go = null;
        this.LoyaltySoul_name_txt = null;
        this.loyaltySoulIcon_go = null;
        this.BigSp_sp = null;
        this.UI_LoyaltySoul_duanzao_go = null;
        this.LoyaltySoulLeft_Info_One_txt = null;
        this.LoyaltySoulLeft_Info_Two_txt = null;
        this.Obj_Right_go = null;
        this.InfoPanel_go = null;
        this.Label_StrengthInfoAtt_txt = null;
        this.Label_StrengthInfoGrowAtt_txt = null;
        this.Label_StarInfoAtt_txt = null;
        this.Label_StarInfoGrowAtt_txt = null;
        this.LoyaltySoulInfoLabe_txt = null;
        this.wearBtn_go = null;
        this.Button_change_go = null;
        this.Button_unload_go = null;
        this.SrengthPanel_go = null;
        this.Label_curStrengthLv_txt = null;
        this.Label_nextStrengthLv_txt = null;
        this.Label_strength_key_txt = null;
        this.Label_curStrengthAtt_txt = null;
        this.Label_nextStrengthAtt_txt = null;
        this.strengthArrow_grd = null;
        this.Obj_StrengthConsum_go = null;
        this.Button_strength_go = null;
        this.strengthBtn_redPoint_ny = null;
        this.Button_oneKeyStrength_go = null;
        this.strengthOneKeyBtn_redPoint_ny = null;
        this.strengthAdd_grd = null;
        this.StarPanel_go = null;
        this.Label_curStarLv_txt = null;
        this.Label_nextStarLv_txt = null;
        this.Label_star_key_txt = null;
        this.Label_curStarAtt_txt = null;
        this.Label_nextStarAtt_txt = null;
        this.starArrow_grd = null;
        this.Obj_StarConsum_go = null;
        this.Button_star_go = null;
        this.StarBtn_redPoint_ny = null;
        this.Button_oneKeyStar_go = null;
        this.starAdd_grd = null;
        this.Grid_tag_grd = null;
        this.Button_togInfo_go = null;
        this.Button_togStrength_go = null;
        this.strength_redPoint_ny = null;
        this.Button_togStar_go = null;
        this.star_redPoint_ny = null;
        this.Button_close_go = null;
        this.Button_RuleDescription_go = null;
        this.FloatLoyaltySoulitem_go = null;
    }
}
