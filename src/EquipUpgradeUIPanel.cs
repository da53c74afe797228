/*
 * Caches the upgrade screen's widgets by fixed hierarchy path when the view wakes, and clears them
 * on destroy. OnAwake fetches two toggles, each with a grid and a red-point object nested inside
 * the toggle itself. It also fetches a group of three buttons held as plain GameObjects, and a
 * before and after pair of icon and attribute labels. The before side adds two cost icon and count
 * slots, and a root-level effect object completes the set. OnDestroy runs the base teardown, then
 * nulls the fields.
 */
using UnityEngine;

public class EquipUpgradeUIPanel : UI.PanelBase
{
    [HideInInspector]
    public UIPanel Toggle_pn;

    [HideInInspector]
    public UIToggle Toggle_equip_tog;

    [HideInInspector]
    public UILabel Prop_font_txt;

    [HideInInspector]
    public UIGrid Equip_grd;

    [HideInInspector]
    public GameObject EquipRedPoint_go;

    [HideInInspector]
    public UIToggle Toggle_Baowu_tog;

    [HideInInspector]
    public UIGrid Baowu_grd;

    [HideInInspector]
    public GameObject BaowuRedPoint_go;

    [HideInInspector]
    public GameObject Help_go;

    [HideInInspector]
    public GameObject Shop_go;

    [HideInInspector]
    public GameObject Upgrade_go;

    [HideInInspector]
    public UILabel UpgradeInfo_txt;

    [HideInInspector]
    public UILabel BeforeAttName_txt;

    [HideInInspector]
    public GameObject BeforeIcon_go;

    [HideInInspector]
    public UILabel BeforeAtt_txt;

    [HideInInspector]
    public UILabel costPropName_txt;

    [HideInInspector]
    public UISprite costPropIcon01_sp;

    [HideInInspector]
    public UILabel costProp01_txt;

    [HideInInspector]
    public UISprite costPropIcon02_sp;

    [HideInInspector]
    public UILabel costProp02_txt;

    [HideInInspector]
    public GameObject AfterIcon_go;

    [HideInInspector]
    public UILabel AfterAtt_txt;

    [HideInInspector]
    public UILabel AfterAttName_txt;

    [HideInInspector]
    public GameObject UpgradeEffect_go;


    /// <summary>
    /// The paths assume each grid and red point is a child of its toggle, so they follow that
    /// toggle's active state. Renaming any node between mTransform and a target makes that line
    /// throw a NullReferenceException and leaves the remaining fields null.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        this.Toggle_pn = mTransform.Find("Toggle/Toggle_pn").GetComponent<UIPanel>();

        this.Toggle_equip_tog = mTransform.Find("Toggle/Toggle_pn/Toggle_equip_tog").GetComponent<UIToggle>();

        this.Prop_font_txt = mTransform.Find("Toggle/Toggle_pn/Toggle_equip_tog/Prop_font_txt").GetComponent<UILabel>();

        this.Equip_grd = mTransform.Find("Toggle/Toggle_pn/Toggle_equip_tog/Equip_grd").GetComponent<UIGrid>();

        this.EquipRedPoint_go = mTransform.Find("Toggle/Toggle_pn/Toggle_equip_tog/EquipRedPoint_go").gameObject;

        this.Toggle_Baowu_tog = mTransform.Find("Toggle/Toggle_pn/Toggle_Baowu_tog").GetComponent<UIToggle>();

        this.Prop_font_txt = mTransform.Find("Toggle/Toggle_pn/Toggle_Baowu_tog/Prop_font_txt").GetComponent<UILabel>();

        this.Baowu_grd = mTransform.Find("Toggle/Toggle_pn/Toggle_Baowu_tog/Baowu_grd").GetComponent<UIGrid>();

        this.BaowuRedPoint_go = mTransform.Find("Toggle/Toggle_pn/Toggle_Baowu_tog/BaowuRedPoint_go").gameObject;

        // Help, Shop and Upgrade are kept as GameObjects, so no button component is fetched or
        // required on those nodes. UpgradeInfo_txt shares their Button parent.
        this.Help_go = mTransform.Find("Button/Help_go").gameObject;

        this.Shop_go = mTransform.Find("Button/Shop_go").gameObject;

        this.Upgrade_go = mTransform.Find("Button/Upgrade_go").gameObject;

        this.UpgradeInfo_txt = mTransform.Find("Button/UpgradeInfo_txt").GetComponent<UILabel>();

        this.BeforeAttName_txt = mTransform.Find("BeforeIcon/BeforeAttName_txt").GetComponent<UILabel>();

        this.BeforeIcon_go = mTransform.Find("BeforeIcon/BeforeIcon_go").gameObject;

        this.BeforeAtt_txt = mTransform.Find("BeforeIcon/BeforeAtt_txt").GetComponent<UILabel>();

        // The cost name and both cost slots sit under the BeforeIcon node with the current
        // attributes, while AfterIcon holds only an icon and attribute labels. Each slot pairs a
        // UISprite with a UILabel, numbered 01 and 02.
        this.costPropName_txt = mTransform.Find("BeforeIcon/costPropName_txt").GetComponent<UILabel>();

        this.costPropIcon01_sp = mTransform.Find("BeforeIcon/costPropIcon01_sp").GetComponent<UISprite>();

        this.costProp01_txt = mTransform.Find("BeforeIcon/costProp01_txt").GetComponent<UILabel>();

        this.costPropIcon02_sp = mTransform.Find("BeforeIcon/costPropIcon02_sp").GetComponent<UISprite>();

        this.costProp02_txt = mTransform.Find("BeforeIcon/costProp02_txt").GetComponent<UILabel>();

        this.AfterIcon_go = mTransform.Find("AfterIcon/AfterIcon_go").gameObject;

        this.AfterAtt_txt = mTransform.Find("AfterIcon/AfterAtt_txt").GetComponent<UILabel>();

        this.AfterAttName_txt = mTransform.Find("AfterIcon/AfterAttName_txt").GetComponent<UILabel>();

        // Found at the root of the view rather than under either icon group.
        this.UpgradeEffect_go = mTransform.Find("UpgradeEffect_go").gameObject;

    }


    /// <summary>
    /// Clears references after base.OnDestroy, in the order OnAwake set them. A field added to
    /// OnAwake should gain a line here too.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        Toggle_pn = null;

        Toggle_equip_tog = null;

        Prop_font_txt = null;

        Equip_grd = null;

        EquipRedPoint_go = null;

        Toggle_Baowu_tog = null;

        Prop_font_txt = null;

        Baowu_grd = null;

        BaowuRedPoint_go = null;

        Help_go = null;

        Shop_go = null;

        Upgrade_go = null;

        UpgradeInfo_txt = null;

        BeforeAttName_txt = null;

        BeforeIcon_go = null;

        BeforeAtt_txt = null;

        costPropName_txt = null;

        costPropIcon01_sp = null;

        costProp01_txt = null;

        costPropIcon02_sp = null;

        costProp02_txt = null;

        AfterIcon_go = null;

        AfterAtt_txt = null;

        AfterAttName_txt = null;

        UpgradeEffect_go = null;
    }

}
