/*
 * Binds the equipment panel's scene objects to public fields when the view is created, and
 * releases them when it is torn down. OnAwake runs the base setup, then follows fixed child paths
 * under mTransform. It stores either the GameObject or a specific component for seven content
 * areas, each with a root object, a UIPanel and a grid nested inside that panel. It also stores a
 * row of seven toggles, each with its label. OnDestroy runs the base teardown and then clears
 * every field, so the class holds these references only between the two calls.
 */
using UnityEngine;

public class EquipUIPanel : UI.PanelBase
{
    /// <summary>
    /// Hidden from the Inspector because the value is never set there: OnAwake assigns it by
    /// hierarchy path, and the same holds for every field below.
    /// </summary>
    [HideInInspector]
    public GameObject Obj_prop_chip_go;

    [HideInInspector]
    public UIPanel Panel_prop_pn;

    [HideInInspector]
    public GameObject Grid_prop_go;

    [HideInInspector]
    public UILabel BagNum_txt;

    [HideInInspector]
    public GameObject Obj_equip_go;

    [HideInInspector]
    public UIPanel Panel_equip_pn;

    [HideInInspector]
    public GameObject Grid_equip_go;

    [HideInInspector]
    public UIButton Button_fenjie_btn;

    [HideInInspector]
    public GameObject EquipRecovery_redHint_go;

    [HideInInspector]
    public GameObject Obj_baowu_go;

    [HideInInspector]
    public UIPanel Panel_baowu_pn;

    [HideInInspector]
    public GameObject Grid_baowu_go;

    [HideInInspector]
    public UIButton Button_chongsheng_btn;

    [HideInInspector]
    public GameObject Obj_prop_shipin_go;

    [HideInInspector]
    public UIPanel Panel_shipin_pn;

    [HideInInspector]
    public GameObject Grid_shipin_go;

    [HideInInspector]
    public GameObject Obj_equip_chip_go;

    [HideInInspector]
    public UIPanel Panel_equip_chip_pn;

    [HideInInspector]
    public GameObject Grid_equip_chip_go;

    [HideInInspector]
    public GameObject Obj_godequip_go;

    [HideInInspector]
    public UIPanel Panel_godequip_pn;

    [HideInInspector]
    public GameObject Grid_godequip_go;

    [HideInInspector]
    public GameObject Obj_hallowsequip_go;

    [HideInInspector]
    public UIPanel Panel_hallowsequip_pn;

    [HideInInspector]
    public GameObject Grid_hallowsequip_go;

    [HideInInspector]
    public UIButton Button_HallowsRecovery_btn;

    [HideInInspector]
    public UIToggle Toggle_Prop_tog;

    [HideInInspector]
    public UILabel Prop_font_txt;

    [HideInInspector]
    public UIToggle Toggle_equip_tog;

    [HideInInspector]
    public UILabel equip_font_txt;

    [HideInInspector]
    public UIToggle Toggle_shipin_tog;

    [HideInInspector]
    public UILabel shipin_font_txt;

    [HideInInspector]
    public UIToggle Toggle_baowu_tog;

    [HideInInspector]
    public UILabel baowu_font_txt;

    [HideInInspector]
    public UIToggle Toggle_god_equip_tog;

    [HideInInspector]
    public UILabel godequip_font_txt;

    [HideInInspector]
    public UIToggle Toggle_equip_chip_tog;

    [HideInInspector]
    public UILabel equipChip_font_txt;

    [HideInInspector]
    public UIToggle Toggle_hallows_tog;

    [HideInInspector]
    public UILabel hallows_font_txt;


    /// <summary>
    /// Every lookup is relative to mTransform, so the slash-separated paths here must match the
    /// prefab's hierarchy. Transform.Find returns null for a path that does not match. The
    /// .gameObject or GetComponent call on that null then throws, which stops OnAwake and leaves
    /// every later field unassigned.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        // Kept ahead of the lookups, all of which read mTransform, a member inherited from the
        // base class rather than declared here.
        base.OnAwake(viewGO);

        this.Obj_prop_chip_go = mTransform.Find("Obj_prop_chip_go").gameObject;

        // The path names each ancestor, so the panel is found only under Obj_prop_chip_go. Moving
        // it in the hierarchy means editing this path and the grid path that extends it.
        this.Panel_prop_pn = mTransform.Find("Obj_prop_chip_go/Panel_prop_pn").GetComponent<UIPanel>();

        this.Grid_prop_go = mTransform.Find("Obj_prop_chip_go/Panel_prop_pn/Grid_prop_go").gameObject;

        // GetComponent returns null rather than throwing when the node exists but has no UILabel.
        // A wrong component type therefore only shows up later, when the field is used.
        this.BagNum_txt = mTransform.Find("Obj_prop_chip_go/BagNum_txt").GetComponent<UILabel>();

        this.Obj_equip_go = mTransform.Find("Obj_equip_go").gameObject;

        this.Panel_equip_pn = mTransform.Find("Obj_equip_go/Panel_equip_pn").GetComponent<UIPanel>();

        this.Grid_equip_go = mTransform.Find("Obj_equip_go/Panel_equip_pn/Grid_equip_go").gameObject;

        this.Button_fenjie_btn = mTransform.Find("Obj_equip_go/Button_fenjie_btn").GetComponent<UIButton>();

        // The red hint is a child of the button's node, so deactivating the button's GameObject
        // also deactivates the hint.
        this.EquipRecovery_redHint_go = mTransform.Find("Obj_equip_go/Button_fenjie_btn/EquipRecovery_redHint_go").gameObject;

        this.Obj_baowu_go = mTransform.Find("Obj_baowu_go").gameObject;

        this.Panel_baowu_pn = mTransform.Find("Obj_baowu_go/Panel_baowu_pn").GetComponent<UIPanel>();

        this.Grid_baowu_go = mTransform.Find("Obj_baowu_go/Panel_baowu_pn/Grid_baowu_go").gameObject;

        this.Button_chongsheng_btn = mTransform.Find("Obj_baowu_go/Button_chongsheng_btn").GetComponent<UIButton>();

        this.Obj_prop_shipin_go = mTransform.Find("Obj_prop_shipin_go").gameObject;

        this.Panel_shipin_pn = mTransform.Find("Obj_prop_shipin_go/Panel_shipin_pn").GetComponent<UIPanel>();

        this.Grid_shipin_go = mTransform.Find("Obj_prop_shipin_go/Panel_shipin_pn/Grid_shipin_go").gameObject;

        this.Obj_equip_chip_go = mTransform.Find("Obj_equip_chip_go").gameObject;

        this.Panel_equip_chip_pn = mTransform.Find("Obj_equip_chip_go/Panel_equip_chip_pn").GetComponent<UIPanel>();

        this.Grid_equip_chip_go = mTransform.Find("Obj_equip_chip_go/Panel_equip_chip_pn/Grid_equip_chip_go").gameObject;

        this.Obj_godequip_go = mTransform.Find("Obj_godequip_go").gameObject;

        this.Panel_godequip_pn = mTransform.Find("Obj_godequip_go/Panel_godequip_pn").GetComponent<UIPanel>();

        this.Grid_godequip_go = mTransform.Find("Obj_godequip_go/Panel_godequip_pn/Grid_godequip_go").gameObject;

        this.Obj_hallowsequip_go = mTransform.Find("Obj_hallowsequip_go").gameObject;

        this.Panel_hallowsequip_pn = mTransform.Find("Obj_hallowsequip_go/Panel_hallowsequip_pn").GetComponent<UIPanel>();

        this.Grid_hallowsequip_go = mTransform.Find("Obj_hallowsequip_go/Panel_hallowsequip_pn/Grid_hallowsequip_go").gameObject;

        // Like the equip and baowu area buttons, this button sits directly under its area root
        // rather than inside the area's UIPanel. Only these three areas carry a button.
        this.Button_HallowsRecovery_btn = mTransform.Find("Obj_hallowsequip_go/Button_HallowsRecovery_btn").GetComponent<UIButton>();

        // The seven toggles share the Toggle parent node, which serves only as a path prefix and
        // is not stored. Each label is looked up as a child of its own toggle. Nothing in this
        // class ties a toggle to a content area.
        this.Toggle_Prop_tog = mTransform.Find("Toggle/Toggle_Prop_tog").GetComponent<UIToggle>();

        this.Prop_font_txt = mTransform.Find("Toggle/Toggle_Prop_tog/Prop_font_txt").GetComponent<UILabel>();

        this.Toggle_equip_tog = mTransform.Find("Toggle/Toggle_equip_tog").GetComponent<UIToggle>();

        this.equip_font_txt = mTransform.Find("Toggle/Toggle_equip_tog/equip_font_txt").GetComponent<UILabel>();

        this.Toggle_shipin_tog = mTransform.Find("Toggle/Toggle_shipin_tog").GetComponent<UIToggle>();

        this.shipin_font_txt = mTransform.Find("Toggle/Toggle_shipin_tog/shipin_font_txt").GetComponent<UILabel>();

        this.Toggle_baowu_tog = mTransform.Find("Toggle/Toggle_baowu_tog").GetComponent<UIToggle>();

        this.baowu_font_txt = mTransform.Find("Toggle/Toggle_baowu_tog/baowu_font_txt").GetComponent<UILabel>();

        this.Toggle_god_equip_tog = mTransform.Find("Toggle/Toggle_god_equip_tog").GetComponent<UIToggle>();

        this.godequip_font_txt = mTransform.Find("Toggle/Toggle_god_equip_tog/godequip_font_txt").GetComponent<UILabel>();

        this.Toggle_equip_chip_tog = mTransform.Find("Toggle/Toggle_equip_chip_tog").GetComponent<UIToggle>();

        this.equipChip_font_txt = mTransform.Find("Toggle/Toggle_equip_chip_tog/equipChip_font_txt").GetComponent<UILabel>();

        this.Toggle_hallows_tog = mTransform.Find("Toggle/Toggle_hallows_tog").GetComponent<UIToggle>();

        this.hallows_font_txt = mTransform.Find("Toggle/Toggle_hallows_tog/hallows_font_txt").GetComponent<UILabel>();

    }


    /// <summary>
    /// Drops each reference assigned in OnAwake, in the same order, once the base teardown has run,
    /// so this instance no longer keeps those scene objects reachable. A field added to OnAwake
    /// needs a matching line here.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        Obj_prop_chip_go = null;

        Panel_prop_pn = null;

        Grid_prop_go = null;

        BagNum_txt = null;

        Obj_equip_go = null;

        Panel_equip_pn = null;

        Grid_equip_go = null;

        Button_fenjie_btn = null;

        EquipRecovery_redHint_go = null;

        Obj_baowu_go = null;

        Panel_baowu_pn = null;

        Grid_baowu_go = null;

        Button_chongsheng_btn = null;

        Obj_prop_shipin_go = null;

        Panel_shipin_pn = null;

        Grid_shipin_go = null;

        Obj_equip_chip_go = null;

        Panel_equip_chip_pn = null;

        Grid_equip_chip_go = null;

        Obj_godequip_go = null;

        Panel_godequip_pn = null;

        Grid_godequip_go = null;

        Obj_hallowsequip_go = null;

        Panel_hallowsequip_pn = null;

        Grid_hallowsequip_go = null;

        Button_HallowsRecovery_btn = null;

        Toggle_Prop_tog = null;

        Prop_font_txt = null;

        Toggle_equip_tog = null;

        equip_font_txt = null;

        Toggle_shipin_tog = null;

        shipin_font_txt = null;

        Toggle_baowu_tog = null;

        baowu_font_txt = null;

        Toggle_god_equip_tog = null;

        godequip_font_txt = null;

        Toggle_equip_chip_tog = null;

        equipChip_font_txt = null;

        Toggle_hallows_tog = null;

        hallows_font_txt = null;
    }

}
