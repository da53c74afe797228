/*
 * Binds named children of a UI panel's hierarchy to typed fields, and drops those references again
 * when the panel is torn down. OnAwake, an override of the PanelBase hook, first calls the base
 * and then resolves each field by a slash-separated path below mTransform. Each lookup takes
 * either the node's GameObject or one component on it: UISprite, UILabel, UIButton, UIPanel,
 * UIGrid, UIWidget or ParticleSystem. The paths follow the hierarchy's sections: an info area,
 * then strengthen, awaken, refine, up-star and mosaic sections, plus root-level header, close,
 * effect and tab nodes. OnDestroy calls the base and then sets the fields back to null, so within
 * this class the references are only filled between those two calls.
 */
using UnityEngine;
using UI;

/// <summary>
/// The class sets no label text, wires no button handler and plays no particle system. It only
/// locates the nodes and exposes them as public fields, so any behaviour for this panel has to work
/// through these references.
/// </summary>
public class GodEquipUIPanel:PanelBase{
    /// <summary>
    /// Each field is public so other code can reach it. HideInInspector keeps it out of Unity's
    /// inspector, since OnAwake assigns it by path and would replace any value set there.
    /// </summary>
    [HideInInspector]
    public UISprite Sprite_01_sp;
    [HideInInspector]
    public UISprite Sprite_02_sp;
    /// <summary>
    /// The suffix tells what each field holds: _go is the bare GameObject, _sp a UISprite, _txt a
    /// UILabel, _btn a UIButton, _pn a UIPanel, _grd a UIGrid and _ps a ParticleSystem. The one
    /// exception is Obj_shengxing1_inicon, which holds a UIWidget.
    /// </summary>
    [HideInInspector]
    public GameObject Sprite_Arms_go;
    [HideInInspector]
    public GameObject Obj_Info_go;
    /// <summary>
    /// The info fields from here down to Grid_GemsTabAtt_grd all live under
    /// Obj_Info_go/Panel_Info_pn. Deactivating Obj_Info_go therefore makes every one of them
    /// inactive in the hierarchy at once.
    /// </summary>
    [HideInInspector]
    public UIPanel Panel_Info_pn;
    [HideInInspector]
    public GameObject Introduction_go;
    [HideInInspector]
    public UILabel Info_Introduction_txt;
    /// <summary>
    /// These five strengthen labels and the five awaken labels below share the stat names Hp,
    /// Level, Phy, Mag and Atk. Each set is found under its own parent node.
    /// </summary>
    [HideInInspector]
    public UILabel InfoStrengthen_Hp_txt;
    [HideInInspector]
    public UILabel InfoStrengthen_Level_txt;
    [HideInInspector]
    public UILabel InfoStrengthen_Phy_txt;
    [HideInInspector]
    public UILabel InfoStrengthen_Mag_txt;
    [HideInInspector]
    public UILabel InfoStrengthen_Atk_txt;
    /// <summary>
    /// InfoAwaken_go is the parent of Info_Awaken_txt and the five awaken stat labels that follow.
    /// Toggling it shows or hides that whole group.
    /// </summary>
    [HideInInspector]
    public GameObject InfoAwaken_go;
    [HideInInspector]
    public UILabel Info_Awaken_txt;
    [HideInInspector]
    public UILabel InfoAwaken_Hp_txt;
    [HideInInspector]
    public UILabel InfoAwaken_Level_txt;
    [HideInInspector]
    public UILabel InfoAwaken_Phy_txt;
    [HideInInspector]
    public UILabel InfoAwaken_Mag_txt;
    [HideInInspector]
    public UILabel InfoAwaken_Atk_txt;
    /// <summary>
    /// The refine info block is a background sprite with a left and a right attribute label, all
    /// direct children of InfoRefine_go.
    /// </summary>
    [HideInInspector]
    public GameObject InfoRefine_go;
    [HideInInspector]
    public UISprite InfoRefineBG_sp;
    [HideInInspector]
    public UILabel InfoRefineAttLeft_txt;
    [HideInInspector]
    public UILabel InfoRefineAttRight_txt;
    [HideInInspector]
    public GameObject InfoUpStar_go;
    /// <summary>
    /// The two UpStar Look labels are found under an AttributePercentage node. The two Advance Look
    /// labels are found under a sibling AttributeValue node. Neither of those nodes has a field of
    /// its own.
    /// </summary>
    [HideInInspector]
    public UILabel UpStarAttLook_txt;
    [HideInInspector]
    public UILabel UpStarHPLook_txt;
    [HideInInspector]
    public UILabel AdvanceAttLook_txt;
    [HideInInspector]
    public UILabel AdvanceHPLook_txt;
    [HideInInspector]
    public UILabel Info_UpStar_txt;
    /// <summary>
    /// The open and not-open star grids are kept as GameObjects, not UIGrid components, so code
    /// that needs grid layout on them must fetch the component itself.
    /// </summary>
    [HideInInspector]
    public GameObject Grid_InfoOpenStar_go;
    [HideInInspector]
    public GameObject Grid_InfoNoOpenStar_go;
    [HideInInspector]
    public GameObject InfoGem_go;
    /// <summary>
    /// Grid_GemsTabAtt_grd is fetched as a UIGrid, so callers can lay out its children directly
    /// through this field.
    /// </summary>
    [HideInInspector]
    public UIGrid Grid_GemsTabAtt_grd;
    /// <summary>
    /// The strengthen section's fields all sit under Obj_Strength_go. StrengthBar_txt is a child of
    /// StrengthBar_sp, so the label moves and hides together with the bar sprite.
    /// </summary>
    [HideInInspector]
    public GameObject Obj_Strength_go;
    [HideInInspector]
    public UISprite StrengthBar_sp;
    [HideInInspector]
    public UILabel StrengthBar_txt;
    [HideInInspector]
    public UILabel StrengthName_txt;
    [HideInInspector]
    public UILabel StrengthLv_txt;
    /// <summary>
    /// The five and one buttons are fetched as UIButton. Only StrengthOne_btn has a red-hint child,
    /// which is inactive whenever that button's GameObject is.
    /// </summary>
    [HideInInspector]
    public UIButton Strengthfive_btn;
    [HideInInspector]
    public UIButton StrengthOne_btn;
    [HideInInspector]
    public GameObject StrengthOne_redHint_go;
    /// <summary>
    /// The four strengthen prop slots are kept as GameObjects, all direct children of
    /// Obj_Strength_go.
    /// </summary>
    [HideInInspector]
    public GameObject StrengthProp01_go;
    [HideInInspector]
    public GameObject StrengthProp02_go;
    [HideInInspector]
    public GameObject StrengthProp03_go;
    [HideInInspector]
    public GameObject StrengthProp04_go;
    [HideInInspector]
    public UILabel StrengthAttCur_txt;
    [HideInInspector]
    public UILabel StrengthAttNext_txt;
    [HideInInspector]
    public GameObject StrengthEffect_go;
    /// <summary>
    /// The awaken section's fields sit under Obj_Awaken_go. Awaken_redHint_go is a child of
    /// Awaken_btn, so disabling the button's GameObject also hides the hint.
    /// </summary>
    [HideInInspector]
    public GameObject Obj_Awaken_go;
    [HideInInspector]
    public UIButton Awaken_btn;
    [HideInInspector]
    public GameObject Awaken_redHint_go;
    [HideInInspector]
    public UILabel AwakenCurName_txt;
    [HideInInspector]
    public UILabel AwakenNextName_txt;
    [HideInInspector]
    public UILabel AwakenCurAtt_txt;
    [HideInInspector]
    public UILabel AwakenNextAtt_txt;
    [HideInInspector]
    public GameObject AwakenProp01_go;
    [HideInInspector]
    public GameObject AwakenProp02_go;
    [HideInInspector]
    public GameObject AwakenEffect_go;
    /// <summary>
    /// AwakenAttInfo_txt sits inside its own UIPanel, AwakenAttInfo_pn. In NGUI that panel, not the
    /// outer one, governs the draw order and any clipping of the label.
    /// </summary>
    [HideInInspector]
    public UIPanel AwakenAttInfo_pn;
    [HideInInspector]
    public UILabel AwakenAttInfo_txt;
    /// <summary>
    /// The refine section's fields sit under Obj_Refine_go. The three tier buttons, Normal, High
    /// and Super, each carry a check sprite as a direct child.
    /// </summary>
    [HideInInspector]
    public GameObject Obj_Refine_go;
    [HideInInspector]
    public UISprite Refine_sp;
    [HideInInspector]
    public UILabel RefineName_txt;
    [HideInInspector]
    public UIPanel RefineAtt_pn;
    [HideInInspector]
    public UIButton RefineNormal_btn;
    [HideInInspector]
    public UISprite RefineNormalCheck_sp;
    [HideInInspector]
    public UIButton RefineHigh_btn;
    [HideInInspector]
    public UISprite RefineHighCheck_sp;
    [HideInInspector]
    public UIButton RefineSuper_btn;
    [HideInInspector]
    public UISprite RefineSuperCheck_sp;
    /// <summary>
    /// RefineProp_sp and RefinePropNum_txt share a parent node named RefineProp, which has no field
    /// here.
    /// </summary>
    [HideInInspector]
    public UISprite RefineProp_sp;
    [HideInInspector]
    public UILabel RefinePropNum_txt;
    /// <summary>
    /// The One, Ten and Hundred buttons each own a label child. RefineSureEffet_go is nested under
    /// RefineHundred_btn rather than directly under Obj_Refine_go.
    /// </summary>
    [HideInInspector]
    public UIButton RefineOne_btn;
    [HideInInspector]
    public UILabel RefineOne_txt;
    [HideInInspector]
    public UIButton RefineTen_btn;
    [HideInInspector]
    public UILabel RefineTen_txt;
    [HideInInspector]
    public UIButton RefineHundred_btn;
    [HideInInspector]
    public UILabel RefineHundred_txt;
    [HideInInspector]
    public GameObject RefineSureEffet_go;
    [HideInInspector]
    public GameObject RefineEffect01_go;
    /// <summary>
    /// The up-star section's fields sit under Obj_UpStar_go. Its attribute, talent and button
    /// fields are grouped under the intermediate nodes Attributes, Talent and UpStar, none of which
    /// has a field.
    /// </summary>
    [HideInInspector]
    public GameObject Obj_UpStar_go;
    [HideInInspector]
    public GameObject Grid_NoOpenStar_go;
    [HideInInspector]
    public GameObject Grid_OpenStar_go;
    [HideInInspector]
    public UILabel UpStarCurAtt_txt;
    [HideInInspector]
    public UILabel UpStarNextAtt_txt;
    [HideInInspector]
    public GameObject Sprite_Introduction_go;
    [HideInInspector]
    public UILabel NextTalentInfo_txt;
    [HideInInspector]
    public UILabel Label_AllUnlock_txt;
    /// <summary>
    /// Button_UpStar_go and Button_Advanced_go are kept as GameObjects, not UIButton. Each has a
    /// red-hint child, and the up-star button also carries ui_shengxing_ps two levels down.
    /// </summary>
    [HideInInspector]
    public GameObject Button_UpStar_go;
    [HideInInspector]
    public GameObject UpStar_redHint_go;
    [HideInInspector]
    public ParticleSystem ui_shengxing_ps;
    [HideInInspector]
    public GameObject Button_Advanced_go;
    [HideInInspector]
    public GameObject Advanced_redHint_go;
    [HideInInspector]
    public UILabel AwakenLv_txt;
    [HideInInspector]
    public GameObject Obj_shengxing_mat_go;
    /// <summary>
    /// Obj_shengxing1_inicon is the only field fetched as a UIWidget. Four particle systems hang
    /// below it.
    /// </summary>
    [HideInInspector]
    public UIWidget Obj_shengxing1_inicon;
    [HideInInspector]
    public ParticleSystem ui_shengxing01_ps;
    [HideInInspector]
    public ParticleSystem ui_shengxing02_ps;
    [HideInInspector]
    public ParticleSystem ui_shengxing03_ps;
    [HideInInspector]
    public ParticleSystem ui_shengxing_tuowei01_ps;
    /// <summary>
    /// Panel_UpStarProp_pn wraps Grid_UpStarProp_grd, which holds three prop slots. Each slot has
    /// its own material label.
    /// </summary>
    [HideInInspector]
    public UIPanel Panel_UpStarProp_pn;
    [HideInInspector]
    public UIGrid Grid_UpStarProp_grd;
    [HideInInspector]
    public GameObject UpStarProp01_go;
    [HideInInspector]
    public UILabel Label_mat01_txt;
    [HideInInspector]
    public GameObject UpStarProp02_go;
    [HideInInspector]
    public UILabel Label_mat02_txt;
    [HideInInspector]
    public GameObject UpStarProp03_go;
    [HideInInspector]
    public UILabel Label_mat03_txt;
    /// <summary>
    /// The mosaic section's fields sit under Obj_Mosaic_go. They are split across Obj_rightInfo and
    /// Obj_leftInfo nodes, neither of which has a field.
    /// </summary>
    [HideInInspector]
    public GameObject Obj_Mosaic_go;
    [HideInInspector]
    public UIButton OnekeyGems_btn;
    [HideInInspector]
    public UIButton ComposeGems_btn;
    [HideInInspector]
    public UIPanel GemsBack_pn;
    [HideInInspector]
    public GameObject Wrap_Gemstone_go;
    [HideInInspector]
    public GameObject Gemstone_go;
    [HideInInspector]
    public GameObject GodArms_icon_go;
    [HideInInspector]
    public UILabel GodArms_name_txt;
    /// <summary>
    /// GemsPos_go contains child nodes Gems01 through Gems06. The two fields below are assigned
    /// from lookups inside those children in OnAwake.
    /// </summary>
    [HideInInspector]
    public GameObject GemsPos_go;
    [HideInInspector]
    public UISprite GemsSprite_sp;
    [HideInInspector]
    public GameObject GemsItem_go;
    [HideInInspector]
    public GameObject AttributeAdd_go;
    [HideInInspector]
    public UILabel GemMasterLv_txt;
    [HideInInspector]
    public UISprite MasterBG_sp;
    [HideInInspector]
    public UIButton OneClickUninstall_btn;
    [HideInInspector]
    public UILabel Label_UnlockInstructions_txt;
    /// <summary>
    /// Grid_ButtonType_grd is fetched as a UIGrid. Its four buttons are kept as GameObjects, all
    /// direct children of the grid.
    /// </summary>
    [HideInInspector]
    public UIGrid Grid_ButtonType_grd;
    [HideInInspector]
    public GameObject Button_One_go;
    [HideInInspector]
    public GameObject Button_Two_go;
    [HideInInspector]
    public GameObject Button_Three_go;
    [HideInInspector]
    public GameObject Button_Four_go;
    /// <summary>
    /// The fields from here on are found directly under mTransform or a single root child, outside
    /// every section node. They stay active when a section root is hidden.
    /// </summary>
    [HideInInspector]
    public UILabel publicName_txt;
    [HideInInspector]
    public UIButton Close_btn;
    [HideInInspector]
    public UISprite GodEquipIcon_sp;
    [HideInInspector]
    public GameObject effectExchange_go;
    [HideInInspector]
    public UIPanel GodEquipEffect_pn;
    [HideInInspector]
    public GameObject GodEquipEffect_go;
    /// <summary>
    /// Both trail and star particle systems sit under a root child named ParticleSysterm, each
    /// inside its own wrapper node.
    /// </summary>
    [HideInInspector]
    public ParticleSystem ui_shengxing_tuowei_ps;
    [HideInInspector]
    public ParticleSystem ui_shengxing_xing_ps;
    [HideInInspector]
    public GameObject Button_togItem_go;
    [HideInInspector]
    public UIGrid Grid_tag_grd;

    /// <summary>
    /// Resolves the fields in declaration order. Transform.Find matches one name per slash segment,
    /// exactly, and finds inactive children as well, so sections hidden in the prefab still
    /// resolve. If a segment is missing, Find returns null and the following .gameObject or
    /// GetComponent throws, which skips every later assignment. If the node exists but lacks the
    /// component, GetComponent returns null and the field is left unusable without an error here.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        // Called before the first lookup, so the base class's own OnAwake work is complete before
        // any path is resolved through mTransform.
        base.OnAwake(viewGO);
        // Paths are relative to mTransform and never include its own name. "BG/Sprite_01_sp" means
        // child BG, then BG's child Sprite_01_sp.
        Sprite_01_sp = mTransform.Find("BG/Sprite_01_sp").GetComponent<UISprite>();
        Sprite_02_sp = mTransform.Find("BG/Sprite_02_sp").GetComponent<UISprite>();
        Sprite_Arms_go = mTransform.Find("BG/Sprite_Arms_go").gameObject;
        Obj_Info_go = mTransform.Find("Obj_Info_go").gameObject;
        // Each deeper field repeats its full path from the root instead of searching from its
        // parent, so renaming one ancestor node means editing every path that passes through it.
        Panel_Info_pn = mTransform.Find("Obj_Info_go/Panel_Info_pn").GetComponent<UIPanel>();
        Introduction_go = mTransform.Find("Obj_Info_go/Panel_Info_pn/Introduction_go").gameObject;
        Info_Introduction_txt = mTransform.Find("Obj_Info_go/Panel_Info_pn/Introduction_go/Info_Introduction_txt").GetComponent<UILabel>();
        // The segment "GodStrengthen_go " ends in a space before the slash. Find compares names
        // exactly, so these five lookups depend on the node name carrying that same space.
        InfoStrengthen_Hp_txt = mTransform.Find("Obj_Info_go/Panel_Info_pn/GodStrengthen_go /Label_InfoAwaken/InfoStrengthen_Hp_txt").GetComponent<UILabel>();
        InfoStrengthen_Level_txt = mTransform.Find("Obj_Info_go/Panel_Info_pn/GodStrengthen_go /Label_InfoAwaken/InfoStrengthen_Level_txt").GetComponent<UILabel>();
        InfoStrengthen_Phy_txt = mTransform.Find("Obj_Info_go/Panel_Info_pn/GodStrengthen_go /Label_InfoAwaken/InfoStrengthen_Phy_txt").GetComponent<UILabel>();
        InfoStrengthen_Mag_txt = mTransform.Find("Obj_Info_go/Panel_Info_pn/GodStrengthen_go /Label_InfoAwaken/InfoStrengthen_Mag_txt").GetComponent<UILabel>();
        InfoStrengthen_Atk_txt = mTransform.Find("Obj_Info_go/Panel_Info_pn/GodStrengthen_go /Label_InfoAwaken/InfoStrengthen_Atk_txt").GetComponent<UILabel>();
        InfoAwaken_go = mTransform.Find("Obj_Info_go/Panel_Info_pn/InfoAwaken_go").gameObject;
        // The awaken labels also sit under a node named Label_InfoAwaken, but beneath
        // InfoAwaken_go. The full paths therefore keep them apart from the strengthen labels' node
        // of the same name.
        Info_Awaken_txt = mTransform.Find("Obj_Info_go/Panel_Info_pn/InfoAwaken_go/Label_InfoAwaken/Info_Awaken_txt").GetComponent<UILabel>();
        InfoAwaken_Hp_txt = mTransform.Find("Obj_Info_go/Panel_Info_pn/InfoAwaken_go/Label_InfoAwaken/InfoAwaken_Hp_txt").GetComponent<UILabel>();
        InfoAwaken_Level_txt = mTransform.Find("Obj_Info_go/Panel_Info_pn/InfoAwaken_go/Label_InfoAwaken/InfoAwaken_Level_txt").GetComponent<UILabel>();
        InfoAwaken_Phy_txt = mTransform.Find("Obj_Info_go/Panel_Info_pn/InfoAwaken_go/Label_InfoAwaken/InfoAwaken_Phy_txt").GetComponent<UILabel>();
        InfoAwaken_Mag_txt = mTransform.Find("Obj_Info_go/Panel_Info_pn/InfoAwaken_go/Label_InfoAwaken/InfoAwaken_Mag_txt").GetComponent<UILabel>();
        InfoAwaken_Atk_txt = mTransform.Find("Obj_Info_go/Panel_Info_pn/InfoAwaken_go/Label_InfoAwaken/InfoAwaken_Atk_txt").GetComponent<UILabel>();
        InfoRefine_go = mTransform.Find("Obj_Info_go/Panel_Info_pn/InfoRefine_go").gameObject;
        InfoRefineBG_sp = mTransform.Find("Obj_Info_go/Panel_Info_pn/InfoRefine_go/InfoRefineBG_sp").GetComponent<UISprite>();
        InfoRefineAttLeft_txt = mTransform.Find("Obj_Info_go/Panel_Info_pn/InfoRefine_go/InfoRefineAttLeft_txt").GetComponent<UILabel>();
        InfoRefineAttRight_txt = mTransform.Find("Obj_Info_go/Panel_Info_pn/InfoRefine_go/InfoRefineAttRight_txt").GetComponent<UILabel>();
        InfoUpStar_go = mTransform.Find("Obj_Info_go/Panel_Info_pn/InfoUpStar_go").gameObject;
        // AttributePercentage and AttributeValue are siblings under Label_InfoUpStar. Moving a
        // label from one to the other changes which path finds it.
        UpStarAttLook_txt = mTransform.Find("Obj_Info_go/Panel_Info_pn/InfoUpStar_go/Label_InfoUpStar/AttributePercentage/UpStarAttLook_txt").GetComponent<UILabel>();
        UpStarHPLook_txt = mTransform.Find("Obj_Info_go/Panel_Info_pn/InfoUpStar_go/Label_InfoUpStar/AttributePercentage/UpStarHPLook_txt").GetComponent<UILabel>();
        AdvanceAttLook_txt = mTransform.Find("Obj_Info_go/Panel_Info_pn/InfoUpStar_go/Label_InfoUpStar/AttributeValue/AdvanceAttLook_txt").GetComponent<UILabel>();
        AdvanceHPLook_txt = mTransform.Find("Obj_Info_go/Panel_Info_pn/InfoUpStar_go/Label_InfoUpStar/AttributeValue/AdvanceHPLook_txt").GetComponent<UILabel>();
        Info_UpStar_txt = mTransform.Find("Obj_Info_go/Panel_Info_pn/InfoUpStar_go/Label_InfoUpStar/Info_UpStar_txt").GetComponent<UILabel>();
        Grid_InfoOpenStar_go = mTransform.Find("Obj_Info_go/Panel_Info_pn/InfoUpStar_go/Label_InfoUpStar/Grid_InfoOpenStar_go").gameObject;
        Grid_InfoNoOpenStar_go = mTransform.Find("Obj_Info_go/Panel_Info_pn/InfoUpStar_go/Label_InfoUpStar/Grid_InfoNoOpenStar_go").gameObject;
        InfoGem_go = mTransform.Find("Obj_Info_go/Panel_Info_pn/InfoGem_go").gameObject;
        Grid_GemsTabAtt_grd = mTransform.Find("Obj_Info_go/Panel_Info_pn/InfoGem_go/Grid_GemsTabAtt_grd").GetComponent<UIGrid>();
        // The strengthen lookups start here. Every path in this group begins with Obj_Strength_go.
        Obj_Strength_go = mTransform.Find("Obj_Strength_go").gameObject;
        StrengthBar_sp = mTransform.Find("Obj_Strength_go/StrengthBar_sp").GetComponent<UISprite>();
        StrengthBar_txt = mTransform.Find("Obj_Strength_go/StrengthBar_sp/StrengthBar_txt").GetComponent<UILabel>();
        StrengthName_txt = mTransform.Find("Obj_Strength_go/StrengthName_txt").GetComponent<UILabel>();
        StrengthLv_txt = mTransform.Find("Obj_Strength_go/StrengthLv_txt").GetComponent<UILabel>();
        Strengthfive_btn = mTransform.Find("Obj_Strength_go/Strengthfive_btn").GetComponent<UIButton>();
        StrengthOne_btn = mTransform.Find("Obj_Strength_go/StrengthOne_btn").GetComponent<UIButton>();
        // The red hint is looked up through its button's path, so it must remain a child of
        // StrengthOne_btn for this line to succeed.
        StrengthOne_redHint_go = mTransform.Find("Obj_Strength_go/StrengthOne_btn/StrengthOne_redHint_go").gameObject;
        StrengthProp01_go = mTransform.Find("Obj_Strength_go/StrengthProp01_go").gameObject;
        StrengthProp02_go = mTransform.Find("Obj_Strength_go/StrengthProp02_go").gameObject;
        StrengthProp03_go = mTransform.Find("Obj_Strength_go/StrengthProp03_go").gameObject;
        StrengthProp04_go = mTransform.Find("Obj_Strength_go/StrengthProp04_go").gameObject;
        StrengthAttCur_txt = mTransform.Find("Obj_Strength_go/StrengthAttCur_txt").GetComponent<UILabel>();
        StrengthAttNext_txt = mTransform.Find("Obj_Strength_go/StrengthAttNext_txt").GetComponent<UILabel>();
        StrengthEffect_go = mTransform.Find("Obj_Strength_go/StrengthEffect_go").gameObject;
        Obj_Awaken_go = mTransform.Find("Obj_Awaken_go").gameObject;
        Awaken_btn = mTransform.Find("Obj_Awaken_go/Awaken_btn").GetComponent<UIButton>();
        Awaken_redHint_go = mTransform.Find("Obj_Awaken_go/Awaken_btn/Awaken_redHint_go").gameObject;
        AwakenCurName_txt = mTransform.Find("Obj_Awaken_go/AwakenCurName_txt").GetComponent<UILabel>();
        AwakenNextName_txt = mTransform.Find("Obj_Awaken_go/AwakenNextName_txt").GetComponent<UILabel>();
        AwakenCurAtt_txt = mTransform.Find("Obj_Awaken_go/AwakenCurAtt_txt").GetComponent<UILabel>();
        AwakenNextAtt_txt = mTransform.Find("Obj_Awaken_go/AwakenNextAtt_txt").GetComponent<UILabel>();
        AwakenProp01_go = mTransform.Find("Obj_Awaken_go/AwakenProp01_go").gameObject;
        AwakenProp02_go = mTransform.Find("Obj_Awaken_go/AwakenProp02_go").gameObject;
        AwakenEffect_go = mTransform.Find("Obj_Awaken_go/AwakenEffect_go").gameObject;
        // The info panel is fetched before its label, though the order does not matter, because
        // each lookup starts again from mTransform.
        AwakenAttInfo_pn = mTransform.Find("Obj_Awaken_go/AwakenAttInfo_pn").GetComponent<UIPanel>();
        AwakenAttInfo_txt = mTransform.Find("Obj_Awaken_go/AwakenAttInfo_pn/AwakenAttInfo_txt").GetComponent<UILabel>();
        Obj_Refine_go = mTransform.Find("Obj_Refine_go").gameObject;
        Refine_sp = mTransform.Find("Obj_Refine_go/Refine_sp").GetComponent<UISprite>();
        RefineName_txt = mTransform.Find("Obj_Refine_go/RefineName_txt").GetComponent<UILabel>();
        RefineAtt_pn = mTransform.Find("Obj_Refine_go/RefineAtt_pn").GetComponent<UIPanel>();
        RefineNormal_btn = mTransform.Find("Obj_Refine_go/RefineNormal_btn").GetComponent<UIButton>();
        // Each check sprite is found inside its tier button's node. Reparenting a check sprite
        // requires changing its path here.
        RefineNormalCheck_sp = mTransform.Find("Obj_Refine_go/RefineNormal_btn/RefineNormalCheck_sp").GetComponent<UISprite>();
        RefineHigh_btn = mTransform.Find("Obj_Refine_go/RefineHigh_btn").GetComponent<UIButton>();
        RefineHighCheck_sp = mTransform.Find("Obj_Refine_go/RefineHigh_btn/RefineHighCheck_sp").GetComponent<UISprite>();
        RefineSuper_btn = mTransform.Find("Obj_Refine_go/RefineSuper_btn").GetComponent<UIButton>();
        RefineSuperCheck_sp = mTransform.Find("Obj_Refine_go/RefineSuper_btn/RefineSuperCheck_sp").GetComponent<UISprite>();
        // Both prop fields pass through the RefineProp node. That node must exist even though
        // nothing keeps a reference to it.
        RefineProp_sp = mTransform.Find("Obj_Refine_go/RefineProp/RefineProp_sp").GetComponent<UISprite>();
        RefinePropNum_txt = mTransform.Find("Obj_Refine_go/RefineProp/RefinePropNum_txt").GetComponent<UILabel>();
        RefineOne_btn = mTransform.Find("Obj_Refine_go/RefineOne_btn").GetComponent<UIButton>();
        RefineOne_txt = mTransform.Find("Obj_Refine_go/RefineOne_btn/RefineOne_txt").GetComponent<UILabel>();
        RefineTen_btn = mTransform.Find("Obj_Refine_go/RefineTen_btn").GetComponent<UIButton>();
        RefineTen_txt = mTransform.Find("Obj_Refine_go/RefineTen_btn/RefineTen_txt").GetComponent<UILabel>();
        RefineHundred_btn = mTransform.Find("Obj_Refine_go/RefineHundred_btn").GetComponent<UIButton>();
        RefineHundred_txt = mTransform.Find("Obj_Refine_go/RefineHundred_btn/RefineHundred_txt").GetComponent<UILabel>();
        // The effect is found inside RefineHundred_btn, so hiding that button's GameObject also
        // hides this effect.
        RefineSureEffet_go = mTransform.Find("Obj_Refine_go/RefineHundred_btn/RefineSureEffet_go").gameObject;
        RefineEffect01_go = mTransform.Find("Obj_Refine_go/RefineEffect01_go").gameObject;
        Obj_UpStar_go = mTransform.Find("Obj_UpStar_go").gameObject;
        Grid_NoOpenStar_go = mTransform.Find("Obj_UpStar_go/Grid_NoOpenStar_go").gameObject;
        Grid_OpenStar_go = mTransform.Find("Obj_UpStar_go/Grid_OpenStar_go").gameObject;
        // The current and next attribute labels each sit one level deeper, inside their own
        // UpStarCurAtt and UpStarNextAtt nodes under Attributes.
        UpStarCurAtt_txt = mTransform.Find("Obj_UpStar_go/Attributes/UpStarCurAtt/UpStarCurAtt_txt").GetComponent<UILabel>();
        UpStarNextAtt_txt = mTransform.Find("Obj_UpStar_go/Attributes/UpStarNextAtt/UpStarNextAtt_txt").GetComponent<UILabel>();
        Sprite_Introduction_go = mTransform.Find("Obj_UpStar_go/Attributes/Sprite_Introduction_go").gameObject;
        NextTalentInfo_txt = mTransform.Find("Obj_UpStar_go/Talent/NextTalentInfo_txt").GetComponent<UILabel>();
        Label_AllUnlock_txt = mTransform.Find("Obj_UpStar_go/Talent/Label_AllUnlock_txt").GetComponent<UILabel>();
        Button_UpStar_go = mTransform.Find("Obj_UpStar_go/UpStar/Button_UpStar_go").gameObject;
        UpStar_redHint_go = mTransform.Find("Obj_UpStar_go/UpStar/Button_UpStar_go/UpStar_redHint_go").gameObject;
        // The particle system sits two levels below the up-star button, inside a ui_shengxing
        // wrapper, and is fetched as a ParticleSystem component.
        ui_shengxing_ps = mTransform.Find("Obj_UpStar_go/UpStar/Button_UpStar_go/ui_shengxing/ui_shengxing_ps").GetComponent<ParticleSystem>();
        Button_Advanced_go = mTransform.Find("Obj_UpStar_go/UpStar/Button_Advanced_go").gameObject;
        Advanced_redHint_go = mTransform.Find("Obj_UpStar_go/UpStar/Button_Advanced_go/Advanced_redHint_go").gameObject;
        AwakenLv_txt = mTransform.Find("Obj_UpStar_go/UpStar/AwakenLv_txt").GetComponent<UILabel>();
        Obj_shengxing_mat_go = mTransform.Find("Obj_UpStar_go/UpStar/Obj_shengxing_mat_go").gameObject;
        // The component requested here is UIWidget, so the node only needs some UIWidget-derived
        // component for the lookup to return non-null.
        Obj_shengxing1_inicon = mTransform.Find("Obj_UpStar_go/UpStar/Obj_shengxing_mat_go/Obj_shengxing1_inicon").GetComponent<UIWidget>();
        // The first three particle systems share the ui_shengxing_waikuang wrapper. The fourth
        // uses a separate ui_shengxing01_tuowei wrapper under the same icon node.
        ui_shengxing01_ps = mTransform.Find("Obj_UpStar_go/UpStar/Obj_shengxing_mat_go/Obj_shengxing1_inicon/ui_shengxing_waikuang/ui_shengxing01_ps").GetComponent<ParticleSystem>();
        ui_shengxing02_ps = mTransform.Find("Obj_UpStar_go/UpStar/Obj_shengxing_mat_go/Obj_shengxing1_inicon/ui_shengxing_waikuang/ui_shengxing02_ps").GetComponent<ParticleSystem>();
        ui_shengxing03_ps = mTransform.Find("Obj_UpStar_go/UpStar/Obj_shengxing_mat_go/Obj_shengxing1_inicon/ui_shengxing_waikuang/ui_shengxing03_ps").GetComponent<ParticleSystem>();
        ui_shengxing_tuowei01_ps = mTransform.Find("Obj_UpStar_go/UpStar/Obj_shengxing_mat_go/Obj_shengxing1_inicon/ui_shengxing01_tuowei/ui_shengxing_tuowei01_ps").GetComponent<ParticleSystem>();
        Panel_UpStarProp_pn = mTransform.Find("Obj_UpStar_go/UpStar/Panel_UpStarProp_pn").GetComponent<UIPanel>();
        Grid_UpStarProp_grd = mTransform.Find("Obj_UpStar_go/UpStar/Panel_UpStarProp_pn/Grid_UpStarProp_grd").GetComponent<UIGrid>();
        // Each prop slot is looked up before its label, and both paths pass through
        // Panel_UpStarProp_pn and Grid_UpStarProp_grd.
        UpStarProp01_go = mTransform.Find("Obj_UpStar_go/UpStar/Panel_UpStarProp_pn/Grid_UpStarProp_grd/UpStarProp01_go").gameObject;
        Label_mat01_txt = mTransform.Find("Obj_UpStar_go/UpStar/Panel_UpStarProp_pn/Grid_UpStarProp_grd/UpStarProp01_go/Label_mat01_txt").GetComponent<UILabel>();
        UpStarProp02_go = mTransform.Find("Obj_UpStar_go/UpStar/Panel_UpStarProp_pn/Grid_UpStarProp_grd/UpStarProp02_go").gameObject;
        Label_mat02_txt = mTransform.Find("Obj_UpStar_go/UpStar/Panel_UpStarProp_pn/Grid_UpStarProp_grd/UpStarProp02_go/Label_mat02_txt").GetComponent<UILabel>();
        UpStarProp03_go = mTransform.Find("Obj_UpStar_go/UpStar/Panel_UpStarProp_pn/Grid_UpStarProp_grd/UpStarProp03_go").gameObject;
        Label_mat03_txt = mTransform.Find("Obj_UpStar_go/UpStar/Panel_UpStarProp_pn/Grid_UpStarProp_grd/UpStarProp03_go/Label_mat03_txt").GetComponent<UILabel>();
        // Mosaic lookups start here. Right-side controls go through Obj_rightInfo and left-side
        // ones through Obj_leftInfo.
        Obj_Mosaic_go = mTransform.Find("Obj_Mosaic_go").gameObject;
        OnekeyGems_btn = mTransform.Find("Obj_Mosaic_go/Obj_rightInfo/OnekeyGems_btn").GetComponent<UIButton>();
        ComposeGems_btn = mTransform.Find("Obj_Mosaic_go/Obj_rightInfo/ComposeGems_btn").GetComponent<UIButton>();
        GemsBack_pn = mTransform.Find("Obj_Mosaic_go/Obj_rightInfo/GemsBack_pn").GetComponent<UIPanel>();
        Wrap_Gemstone_go = mTransform.Find("Obj_Mosaic_go/Obj_rightInfo/GemsBack_pn/Wrap_Gemstone_go").gameObject;
        // Gemstone_go is a direct child of Obj_rightInfo. It is not inside GemsBack_pn with
        // Wrap_Gemstone_go.
        Gemstone_go = mTransform.Find("Obj_Mosaic_go/Obj_rightInfo/Gemstone_go").gameObject;
        GodArms_icon_go = mTransform.Find("Obj_Mosaic_go/Obj_leftInfo/GodArms_icon_go").gameObject;
        GodArms_name_txt = mTransform.Find("Obj_Mosaic_go/Obj_leftInfo/GodArms_icon_go/GodArms_name_txt").GetComponent<UILabel>();
        GemsPos_go = mTransform.Find("Obj_Mosaic_go/Obj_leftInfo/GemsPos_go").gameObject;
        GemsSprite_sp = mTransform.Find("Obj_Mosaic_go/Obj_leftInfo/GemsPos_go/Gems01/GemsSprite_sp").GetComponent<UISprite>();
        GemsItem_go = mTransform.Find("Obj_Mosaic_go/Obj_leftInfo/GemsPos_go/Gems01/GemsItem_go").gameObject;
        GemsSprite_sp = mTransform.Find("Obj_Mosaic_go/Obj_leftInfo/GemsPos_go/Gems02/GemsSprite_sp").GetComponent<UISprite>();
        GemsItem_go = mTransform.Find("Obj_Mosaic_go/Obj_leftInfo/GemsPos_go/Gems02/GemsItem_go").gameObject;
        GemsItem_go = mTransform.Find("Obj_Mosaic_go/Obj_leftInfo/GemsPos_go/Gems03/GemsItem_go").gameObject;
        GemsSprite_sp = mTransform.Find("Obj_Mosaic_go/Obj_leftInfo/GemsPos_go/Gems03/GemsSprite_sp").GetComponent<UISprite>();
        GemsItem_go = mTransform.Find("Obj_Mosaic_go/Obj_leftInfo/GemsPos_go/Gems04/GemsItem_go").gameObject;
        GemsSprite_sp = mTransform.Find("Obj_Mosaic_go/Obj_leftInfo/GemsPos_go/Gems04/GemsSprite_sp").GetComponent<UISprite>();
        GemsItem_go = mTransform.Find("Obj_Mosaic_go/Obj_leftInfo/GemsPos_go/Gems05/GemsItem_go").gameObject;
        GemsSprite_sp = mTransform.Find("Obj_Mosaic_go/Obj_leftInfo/GemsPos_go/Gems05/GemsSprite_sp").GetComponent<UISprite>();
        GemsItem_go = mTransform.Find("Obj_Mosaic_go/Obj_leftInfo/GemsPos_go/Gems06/GemsItem_go").gameObject;
        GemsSprite_sp = mTransform.Find("Obj_Mosaic_go/Obj_leftInfo/GemsPos_go/Gems06/GemsSprite_sp").GetComponent<UISprite>();
        // These left-side fields are direct children of Obj_leftInfo, outside GemsPos_go.
        AttributeAdd_go = mTransform.Find("Obj_Mosaic_go/Obj_leftInfo/AttributeAdd_go").gameObject;
        GemMasterLv_txt = mTransform.Find("Obj_Mosaic_go/Obj_leftInfo/GemMasterLv_txt").GetComponent<UILabel>();
        MasterBG_sp = mTransform.Find("Obj_Mosaic_go/Obj_leftInfo/MasterBG_sp").GetComponent<UISprite>();
        OneClickUninstall_btn = mTransform.Find("Obj_Mosaic_go/Obj_leftInfo/OneClickUninstall_btn").GetComponent<UIButton>();
        Label_UnlockInstructions_txt = mTransform.Find("Obj_Mosaic_go/Obj_leftInfo/Label_UnlockInstructions_txt").GetComponent<UILabel>();
        // The type-button grid is a direct child of Obj_Mosaic_go, outside both the left and right
        // info nodes.
        Grid_ButtonType_grd = mTransform.Find("Obj_Mosaic_go/Grid_ButtonType_grd").GetComponent<UIGrid>();
        Button_One_go = mTransform.Find("Obj_Mosaic_go/Grid_ButtonType_grd/Button_One_go").gameObject;
        Button_Two_go = mTransform.Find("Obj_Mosaic_go/Grid_ButtonType_grd/Button_Two_go").gameObject;
        Button_Three_go = mTransform.Find("Obj_Mosaic_go/Grid_ButtonType_grd/Button_Three_go").gameObject;
        Button_Four_go = mTransform.Find("Obj_Mosaic_go/Grid_ButtonType_grd/Button_Four_go").gameObject;
        // These lookups use single-segment or short paths from the root, matching the root-level
        // fields declared last.
        publicName_txt = mTransform.Find("publicName_txt").GetComponent<UILabel>();
        Close_btn = mTransform.Find("Close_btn").GetComponent<UIButton>();
        GodEquipIcon_sp = mTransform.Find("GodEquipIcon_sp").GetComponent<UISprite>();
        effectExchange_go = mTransform.Find("effectExchange_go").gameObject;
        GodEquipEffect_pn = mTransform.Find("GodEquipEffect_pn").GetComponent<UIPanel>();
        GodEquipEffect_go = mTransform.Find("GodEquipEffect_pn/GodEquipEffect_go").gameObject;
        // Each path goes through the ParticleSysterm node and then a wrapper named after the
        // system, so both names must match the hierarchy exactly.
        ui_shengxing_tuowei_ps = mTransform.Find("ParticleSysterm/ui_shengxing_tuowei/ui_shengxing_tuowei_ps").GetComponent<ParticleSystem>();
        ui_shengxing_xing_ps = mTransform.Find("ParticleSysterm/ui_shengxing_xing/ui_shengxing_xing_ps").GetComponent<ParticleSystem>();
        Button_togItem_go = mTransform.Find("Button_togItem_go").gameObject;
        Grid_tag_grd = mTransform.Find("Grid_tag_grd").GetComponent<UIGrid>();
    }

    /// <summary>
    /// Clears the panel's references after the base teardown. Assigning null only removes this
    /// object's hold on each GameObject or component; these lines destroy nothing in the scene.
    /// Fields read after this call are null.
    /// </summary>
    public override void OnDestroy()
    {
        // The base runs first, while every field still holds its reference, so base teardown code
        // can still reach them.
        base.OnDestroy();
        // Fields are cleared in the same order they were declared and assigned, which makes it
        // easy to check this list against the one in OnAwake.
        Sprite_01_sp = null;
        Sprite_02_sp = null;
        Sprite_Arms_go = null;
        Obj_Info_go = null;
        Panel_Info_pn = null;
        Introduction_go = null;
        Info_Introduction_txt = null;
        InfoStrengthen_Hp_txt = null;
        InfoStrengthen_Level_txt = null;
        InfoStrengthen_Phy_txt = null;
        InfoStrengthen_Mag_txt = null;
        InfoStrengthen_Atk_txt = null;
        InfoAwaken_go = null;
        Info_Awaken_txt = null;
        InfoAwaken_Hp_txt = null;
        InfoAwaken_Level_txt = null;
        InfoAwaken_Phy_txt = null;
        InfoAwaken_Mag_txt = null;
        InfoAwaken_Atk_txt = null;
        InfoRefine_go = null;
        InfoRefineBG_sp = null;
        InfoRefineAttLeft_txt = null;
        InfoRefineAttRight_txt = null;
        InfoUpStar_go = null;
        UpStarAttLook_txt = null;
        UpStarHPLook_txt = null;
        AdvanceAttLook_txt = null;
        AdvanceHPLook_txt = null;
        Info_UpStar_txt = null;
        Grid_InfoOpenStar_go = null;
        Grid_InfoNoOpenStar_go = null;
        InfoGem_go = null;
        Grid_GemsTabAtt_grd = null;
        // From here the strengthen, awaken and refine references are released in turn.
        Obj_Strength_go = null;
        StrengthBar_sp = null;
        StrengthBar_txt = null;
        StrengthName_txt = null;
        StrengthLv_txt = null;
        Strengthfive_btn = null;
        StrengthOne_btn = null;
        StrengthOne_redHint_go = null;
        StrengthProp01_go = null;
        StrengthProp02_go = null;
        StrengthProp03_go = null;
        StrengthProp04_go = null;
        StrengthAttCur_txt = null;
        StrengthAttNext_txt = null;
        StrengthEffect_go = null;
        Obj_Awaken_go = null;
        Awaken_btn = null;
        Awaken_redHint_go = null;
        AwakenCurName_txt = null;
        AwakenNextName_txt = null;
        AwakenCurAtt_txt = null;
        AwakenNextAtt_txt = null;
        AwakenProp01_go = null;
        AwakenProp02_go = null;
        AwakenEffect_go = null;
        AwakenAttInfo_pn = null;
        AwakenAttInfo_txt = null;
        Obj_Refine_go = null;
        Refine_sp = null;
        RefineName_txt = null;
        RefineAtt_pn = null;
        RefineNormal_btn = null;
        RefineNormalCheck_sp = null;
        RefineHigh_btn = null;
        RefineHighCheck_sp = null;
        RefineSuper_btn = null;
        RefineSuperCheck_sp = null;
        RefineProp_sp = null;
        RefinePropNum_txt = null;
        RefineOne_btn = null;
        RefineOne_txt = null;
        RefineTen_btn = null;
        RefineTen_txt = null;
        RefineHundred_btn = null;
        RefineHundred_txt = null;
        RefineSureEffet_go = null;
        RefineEffect01_go = null;
        // Up-star references, including all five of its particle systems and the three prop slots,
        // are released here.
        Obj_UpStar_go = null;
        Grid_NoOpenStar_go = null;
        Grid_OpenStar_go = null;
        UpStarCurAtt_txt = null;
        UpStarNextAtt_txt = null;
        Sprite_Introduction_go = null;
        NextTalentInfo_txt = null;
        Label_AllUnlock_txt = null;
        Button_UpStar_go = null;
        UpStar_redHint_go = null;
        ui_shengxing_ps = null;
        Button_Advanced_go = null;
        Advanced_redHint_go = null;
        AwakenLv_txt = null;
        Obj_shengxing_mat_go = null;
        Obj_shengxing1_inicon = null;
        ui_shengxing01_ps = null;
        ui_shengxing02_ps = null;
        ui_shengxing03_ps = null;
        ui_shengxing_tuowei01_ps = null;
        Panel_UpStarProp_pn = null;
        Grid_UpStarProp_grd = null;
        UpStarProp01_go = null;
        Label_mat01_txt = null;
        UpStarProp02_go = null;
        Label_mat02_txt = null;
        UpStarProp03_go = null;
        Label_mat03_txt = null;
        // Mosaic references are released next, followed by the root-level header, effect and tab
        // fields.
        Obj_Mosaic_go = null;
        OnekeyGems_btn = null;
        ComposeGems_btn = null;
        GemsBack_pn = null;
        Wrap_Gemstone_go = null;
        Gemstone_go = null;
        GodArms_icon_go = null;
        GodArms_name_txt = null;
        GemsPos_go = null;
        GemsSprite_sp = null;
        GemsItem_go = null;
        GemsSprite_sp = null;
        GemsItem_go = null;
        GemsItem_go = null;
        GemsSprite_sp = null;
        GemsItem_go = null;
        GemsSprite_sp = null;
        GemsItem_go = null;
        GemsSprite_sp = null;
        GemsItem_go = null;
        GemsSprite_sp = null;
        AttributeAdd_go = null;
        GemMasterLv_txt = null;
        MasterBG_sp = null;
        OneClickUninstall_btn = null;
        Label_UnlockInstructions_txt = null;
        Grid_ButtonType_grd = null;
        Button_One_go = null;
        Button_Two_go = null;
        Button_Three_go = null;
        Button_Four_go = null;
        // The root-level fields are released last, mirroring their position at the end of OnAwake.
        publicName_txt = null;
        Close_btn = null;
        GodEquipIcon_sp = null;
        effectExchange_go = null;
        GodEquipEffect_pn = null;
        GodEquipEffect_go = null;
        ui_shengxing_tuowei_ps = null;
        ui_shengxing_xing_ps = null;
        Button_togItem_go = null;
        Grid_tag_grd = null;
    }
}
