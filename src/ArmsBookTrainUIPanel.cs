/// <summary>
/// Binds a Unity UI panel for training an arms book to the NGUI widgets in its prefab and releases
/// those bindings when the panel is torn down. OnAwake resolves each public field by a fixed
/// hierarchy path under mTransform, and OnDestroy clears every one of those same fields after the
/// base teardown. Nothing here reads or changes the widgets, so other code that works with the
/// panel depends on OnAwake having run first. The field list, the path lookups and the null
/// assignments are kept in the same order, and adding a widget means touching all three.
/// </summary>
public class ArmsBookTrainUIPanel : UI.PanelBase
{
    /// <summary>
    /// Each field is public but hidden from the inspector. Unity still serializes it, but any value
    /// saved in the prefab is replaced when OnAwake looks the widget up by path. The suffix names
    /// the stored type: _go for GameObject, _sp for UISprite, _txt for UILabel, _pn for UIPanel,
    /// _grd for UIGrid and _warp for MUIWrapContent.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject ArmsBooksList_go;
    [UnityEngine.HideInInspector]
    public UIPanel Panel_ArmsBook_pn;
    [UnityEngine.HideInInspector]
    public MUIWrapContent Grid_ArmsBooks_warp;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_UpgradeButton_sp;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Label_UpgradeB_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Label_UpgradeY_go;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_AdvancedButton_sp;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Label_AdvancedB_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Label_AdvancedY_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject ArmsBookIcon_go;
    /// <summary>
    /// Level attribute area: a container, its clipping panel, the grid of rows and a separate
    /// Label_MaxLv_go object kept as a GameObject reference.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject LevelAttributes_go;
    [UnityEngine.HideInInspector]
    public UIPanel Panel_LevelAttributes_pn;
    [UnityEngine.HideInInspector]
    public UIGrid Grid_LevelAttributes_grd;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Label_MaxLv_go;
    /// <summary>
    /// Advanced area. The Now and Next tables have the same shape, each holding two special labels
    /// under an Obj_Special…Att_go container and one ordinary label, plus a Label_MaxAdvance_go
    /// object beside the panel.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Advanced_go;
    [UnityEngine.HideInInspector]
    public UIPanel Panel_Advanced_pn;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Table_AdvanceTro_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Tabel_AdvanceNow_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Obj_SpecialNowAtt_go;
    [UnityEngine.HideInInspector]
    public UILabel Label_SpecialNow01_txt;
    [UnityEngine.HideInInspector]
    public UILabel Label_SpecialNow02_txt;
    [UnityEngine.HideInInspector]
    public UILabel Label_OrdinaryNow_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Tabel_AdvanceNext_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Obj_SpecialNextAtt_go;
    [UnityEngine.HideInInspector]
    public UILabel Label_SpecialNext01_txt;
    [UnityEngine.HideInInspector]
    public UILabel Label_SpecialNext02_txt;
    [UnityEngine.HideInInspector]
    public UILabel Label_OrdinaryNext_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Label_MaxAdvance_go;
    /// <summary>
    /// Consume area under the "Upgrade" node: three item sprite and count label pairs, then
    /// Train_sp with its own label, all inside Table_PropTable_go.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Consume_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Table_PropTable_go;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_item1_sp;
    [UnityEngine.HideInInspector]
    public UILabel Label_Item1Num_txt;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_item2_sp;
    [UnityEngine.HideInInspector]
    public UILabel Label_Item2Num_txt;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_item3_sp;
    [UnityEngine.HideInInspector]
    public UILabel Label_Item3Num_txt;
    [UnityEngine.HideInInspector]
    public UISprite Train_sp;
    [UnityEngine.HideInInspector]
    public UILabel Label_tranin_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Sprite_Close_go;
    /// <summary>
    /// Container for two intro labels. It is looked up at the root of the panel, not inside any of
    /// the three areas above.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject ArmsBooksAttItem_go;
    [UnityEngine.HideInInspector]
    public UILabel Label_NowIntro_txt;
    [UnityEngine.HideInInspector]
    public UILabel Label_NextIntro_txt;
    /// <summary>
    /// Calls the base first, then fills every field by a path relative to mTransform. Paths
    /// separated by '/' walk down the hierarchy one child name at a time, so each string must match
    /// the prefab's object names exactly, including spelling and case.
    /// </summary>
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Transform.Find returns null when a path does not match. The .gameObject or GetComponent
        // call chained onto it then throws a NullReferenceException, which stops OnAwake and
        // leaves every later field unassigned. Renaming or moving a prefab object therefore breaks
        // all bindings after that point, not just one.
        ArmsBooksList_go = mTransform.Find("ArmsBooksList_go").gameObject;
        // GetComponent does not throw when the object exists but lacks the component. It yields
        // Unity's null, so the field stays null and the failure only shows up later, where the
        // field is used.
        Panel_ArmsBook_pn = mTransform.Find("ArmsBooksList_go/Panel_ArmsBook_pn").GetComponent<UIPanel>();
        Grid_ArmsBooks_warp = mTransform.Find("ArmsBooksList_go/Panel_ArmsBook_pn/Grid_ArmsBooks_warp").GetComponent<MUIWrapContent>();
        Sprite_UpgradeButton_sp = mTransform.Find("Sprite_UpgradeButton_sp").GetComponent<UISprite>();
        Label_UpgradeB_go = mTransform.Find("Sprite_UpgradeButton_sp/Label_UpgradeB_go").gameObject;
        Label_UpgradeY_go = mTransform.Find("Sprite_UpgradeButton_sp/Label_UpgradeY_go").gameObject;
        Sprite_AdvancedButton_sp = mTransform.Find("Sprite_AdvancedButton_sp").GetComponent<UISprite>();
        Label_AdvancedB_go = mTransform.Find("Sprite_AdvancedButton_sp/Label_AdvancedB_go").gameObject;
        Label_AdvancedY_go = mTransform.Find("Sprite_AdvancedButton_sp/Label_AdvancedY_go").gameObject;
        // "Sprite_ArmsBook" is only a step in the path and has no field of its own. Moving the
        // icon out from under it requires changing this string.
        ArmsBookIcon_go = mTransform.Find("Sprite_ArmsBook/ArmsBookIcon_go").gameObject;
        LevelAttributes_go = mTransform.Find("LevelAttributes_go").gameObject;
        Panel_LevelAttributes_pn = mTransform.Find("LevelAttributes_go/Panel_LevelAttributes_pn").GetComponent<UIPanel>();
        Grid_LevelAttributes_grd = mTransform.Find("LevelAttributes_go/Panel_LevelAttributes_pn/Grid_LevelAttributes_grd").GetComponent<UIGrid>();
        Label_MaxLv_go = mTransform.Find("LevelAttributes_go/Label_MaxLv_go").gameObject;
        Advanced_go = mTransform.Find("Advanced_go").gameObject;
        Panel_Advanced_pn = mTransform.Find("Advanced_go/Panel_Advanced_pn").GetComponent<UIPanel>();
        Table_AdvanceTro_go = mTransform.Find("Advanced_go/Panel_Advanced_pn/Table_AdvanceTro_go").gameObject;
        // The "Tabel_" prefix is used here as it stands. The lookup matches only while the prefab
        // object carries the same name.
        Tabel_AdvanceNow_go = mTransform.Find("Advanced_go/Panel_Advanced_pn/Table_AdvanceTro_go/Tabel_AdvanceNow_go").gameObject;
        Obj_SpecialNowAtt_go = mTransform.Find("Advanced_go/Panel_Advanced_pn/Table_AdvanceTro_go/Tabel_AdvanceNow_go/Obj_SpecialNowAtt_go").gameObject;
        Label_SpecialNow01_txt = mTransform.Find("Advanced_go/Panel_Advanced_pn/Table_AdvanceTro_go/Tabel_AdvanceNow_go/Obj_SpecialNowAtt_go/Label_SpecialNow01_txt").GetComponent<UILabel>();
        Label_SpecialNow02_txt = mTransform.Find("Advanced_go/Panel_Advanced_pn/Table_AdvanceTro_go/Tabel_AdvanceNow_go/Obj_SpecialNowAtt_go/Label_SpecialNow02_txt").GetComponent<UILabel>();
        Label_OrdinaryNow_txt = mTransform.Find("Advanced_go/Panel_Advanced_pn/Table_AdvanceTro_go/Tabel_AdvanceNow_go/Label_OrdinaryNow_txt").GetComponent<UILabel>();
        // The Next lookups repeat the Now lookups from the previous block with "Next" in place of
        // "Now". Keep both blocks in step if the advanced layout changes.
        Tabel_AdvanceNext_go = mTransform.Find("Advanced_go/Panel_Advanced_pn/Table_AdvanceTro_go/Tabel_AdvanceNext_go").gameObject;
        Obj_SpecialNextAtt_go = mTransform.Find("Advanced_go/Panel_Advanced_pn/Table_AdvanceTro_go/Tabel_AdvanceNext_go/Obj_SpecialNextAtt_go").gameObject;
        Label_SpecialNext01_txt = mTransform.Find("Advanced_go/Panel_Advanced_pn/Table_AdvanceTro_go/Tabel_AdvanceNext_go/Obj_SpecialNextAtt_go/Label_SpecialNext01_txt").GetComponent<UILabel>();
        Label_SpecialNext02_txt = mTransform.Find("Advanced_go/Panel_Advanced_pn/Table_AdvanceTro_go/Tabel_AdvanceNext_go/Obj_SpecialNextAtt_go/Label_SpecialNext02_txt").GetComponent<UILabel>();
        Label_OrdinaryNext_txt = mTransform.Find("Advanced_go/Panel_Advanced_pn/Table_AdvanceTro_go/Tabel_AdvanceNext_go/Label_OrdinaryNext_txt").GetComponent<UILabel>();
        Label_MaxAdvance_go = mTransform.Find("Advanced_go/Label_MaxAdvance_go").gameObject;
        // "Upgrade" is an intermediate node without a field. Every consume lookup from here down
        // to Label_tranin_txt starts with it.
        Consume_go = mTransform.Find("Upgrade/Consume_go").gameObject;
        Table_PropTable_go = mTransform.Find("Upgrade/Consume_go/Table_PropTable_go").gameObject;
        Sprite_item1_sp = mTransform.Find("Upgrade/Consume_go/Table_PropTable_go/Sprite_item1_sp").GetComponent<UISprite>();
        Label_Item1Num_txt = mTransform.Find("Upgrade/Consume_go/Table_PropTable_go/Sprite_item1_sp/Label_Item1Num_txt").GetComponent<UILabel>();
        Sprite_item2_sp = mTransform.Find("Upgrade/Consume_go/Table_PropTable_go/Sprite_item2_sp").GetComponent<UISprite>();
        Label_Item2Num_txt = mTransform.Find("Upgrade/Consume_go/Table_PropTable_go/Sprite_item2_sp/Label_Item2Num_txt").GetComponent<UILabel>();
        Sprite_item3_sp = mTransform.Find("Upgrade/Consume_go/Table_PropTable_go/Sprite_item3_sp").GetComponent<UISprite>();
        Label_Item3Num_txt = mTransform.Find("Upgrade/Consume_go/Table_PropTable_go/Sprite_item3_sp/Label_Item3Num_txt").GetComponent<UILabel>();
        // Train_sp sits beside the three item sprites inside Table_PropTable_go, not under any of
        // them. Label_tranin_txt is nested one level below it.
        Train_sp = mTransform.Find("Upgrade/Consume_go/Table_PropTable_go/Train_sp").GetComponent<UISprite>();
        Label_tranin_txt = mTransform.Find("Upgrade/Consume_go/Table_PropTable_go/Train_sp/Label_tranin_txt").GetComponent<UILabel>();
        Sprite_Close_go = mTransform.Find("Sprite_Close_go").gameObject;
        ArmsBooksAttItem_go = mTransform.Find("ArmsBooksAttItem_go").gameObject;
        Label_NowIntro_txt = mTransform.Find("ArmsBooksAttItem_go/Label_NowIntro_txt").GetComponent<UILabel>();
        Label_NextIntro_txt = mTransform.Find("ArmsBooksAttItem_go/Label_NextIntro_txt").GetComponent<UILabel>();
    }
    /// <summary>
    /// Runs the base teardown first, then drops each widget reference so the panel object no longer
    /// holds the destroyed hierarchy. Any code that touches these fields after this call sees null.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        // The assignments cover the same fields, in the same order, as the declarations and the
        // OnAwake lookups. A field added above but left out here would keep its reference after
        // teardown.
        ArmsBooksList_go = null;
        Panel_ArmsBook_pn = null;
        Grid_ArmsBooks_warp = null;
        Sprite_UpgradeButton_sp = null;
        Label_UpgradeB_go = null;
        Label_UpgradeY_go = null;
        Sprite_AdvancedButton_sp = null;
        Label_AdvancedB_go = null;
        Label_AdvancedY_go = null;
        ArmsBookIcon_go = null;
        LevelAttributes_go = null;
        Panel_LevelAttributes_pn = null;
        Grid_LevelAttributes_grd = null;
        Label_MaxLv_go = null;
        Advanced_go = null;
        Panel_Advanced_pn = null;
        Table_AdvanceTro_go = null;
        Tabel_AdvanceNow_go = null;
        Obj_SpecialNowAtt_go = null;
        Label_SpecialNow01_txt = null;
        Label_SpecialNow02_txt = null;
        Label_OrdinaryNow_txt = null;
        Tabel_AdvanceNext_go = null;
        Obj_SpecialNextAtt_go = null;
        Label_SpecialNext01_txt = null;
        Label_SpecialNext02_txt = null;
        Label_OrdinaryNext_txt = null;
        Label_MaxAdvance_go = null;
        Consume_go = null;
        Table_PropTable_go = null;
        Sprite_item1_sp = null;
        Label_Item1Num_txt = null;
        Sprite_item2_sp = null;
        Label_Item2Num_txt = null;
        Sprite_item3_sp = null;
        Label_Item3Num_txt = null;
        Train_sp = null;
        Label_tranin_txt = null;
        Sprite_Close_go = null;
        ArmsBooksAttItem_go = null;
        Label_NowIntro_txt = null;
        Label_NextIntro_txt = null;
    }
}
