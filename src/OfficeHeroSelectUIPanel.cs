/*
 * Resolves the office hero selection panel's view into fields: two parallel hero lists, a toggle
 * with five button children, and a group of labels and objects under Obj_battle_hero. OnAwake
 * calls the base setup and then looks each node up by path below mTransform. OnDestroy calls the
 * base teardown and then clears every field to null.
 */
using UnityEngine;

public class OfficeHeroSelectUIPanel : UI.PanelBase
{
    [HideInInspector]
    public GameObject HaveHeroList_go;
    [HideInInspector]
    public UIPanel Panel_HaveHeroList_pn;
    [HideInInspector]
    public MUIWrapContent HaveWrap_warp;
    [HideInInspector]
    public GameObject NoHaveHeroList_go;
    [HideInInspector]
    public UIPanel Panel_NoHaveHeroList_pn;
    [HideInInspector]
    public MUIWrapContent NoHaveWrap_warp;
    [HideInInspector]
    public UIToggle Grid_tog;
    [HideInInspector]
    public GameObject Button_quanbu_go;
    [HideInInspector]
    public GameObject Button_wei_go;
    [HideInInspector]
    public GameObject Button_shu_go;
    [HideInInspector]
    public GameObject Button_wu_go;
    [HideInInspector]
    public GameObject Button_qunxiong_go;
    [HideInInspector]
    public UILabel OfficeNeedCondition_txt;
    [HideInInspector]
    public GameObject OfficeHero_go;
    [HideInInspector]
    public GameObject OfficeHeroSelect_go;
    [HideInInspector]
    public UILabel OfficeAttributeShuoMing_txt;
    [HideInInspector]
    public UILabel OfficeAttributeAdd_txt;
    [HideInInspector]
    public UILabel OfficeAttributeShuoMingTwo_txt;
    [HideInInspector]
    public GameObject SureSelectHeroBtn_go;
    [HideInInspector]
    public UILabel OfficeAttributeShuoMingThree_txt;
    public override void OnAwake(GameObject viewGO)
    {
		// The lookups below read mTransform, so the base setup has to run before them.
		base.OnAwake(viewGO);
        // The owned and not-owned lists are built the same way: a GameObject, a UIPanel under it
        // and a MUIWrapContent under that panel. Because of this, the three paths of each list
        // share a prefix.
        HaveHeroList_go = mTransform.Find("HaveHeroList_go").gameObject;
        Panel_HaveHeroList_pn = mTransform.Find("HaveHeroList_go/Panel_HaveHeroList_pn").GetComponent<UIPanel>();
        HaveWrap_warp = mTransform.Find("HaveHeroList_go/Panel_HaveHeroList_pn/HaveWrap_warp").GetComponent<MUIWrapContent>();
        NoHaveHeroList_go = mTransform.Find("NoHaveHeroList_go").gameObject;
        Panel_NoHaveHeroList_pn = mTransform.Find("NoHaveHeroList_go/Panel_NoHaveHeroList_pn").GetComponent<UIPanel>();
        NoHaveWrap_warp = mTransform.Find("NoHaveHeroList_go/Panel_NoHaveHeroList_pn/NoHaveWrap_warp").GetComponent<MUIWrapContent>();
        // Grid_tog is stored as its UIToggle component, but its five button children are kept only
        // as GameObjects. Any component on a button has to be fetched from the stored object.
        Grid_tog = mTransform.Find("Grid_tog").GetComponent<UIToggle>();
        Button_quanbu_go = mTransform.Find("Grid_tog/Button_quanbu_go").gameObject;
        Button_wei_go = mTransform.Find("Grid_tog/Button_wei_go").gameObject;
        Button_shu_go = mTransform.Find("Grid_tog/Button_shu_go").gameObject;
        Button_wu_go = mTransform.Find("Grid_tog/Button_wu_go").gameObject;
        Button_qunxiong_go = mTransform.Find("Grid_tog/Button_qunxiong_go").gameObject;
        // Obj_battle_hero and OfficeNeedCondition serve only as path segments and have no field of
        // their own. A rename of either node in the view has to be made in every path below that
        // passes through it.
        OfficeNeedCondition_txt = mTransform.Find("Obj_battle_hero/OfficeNeedCondition/OfficeNeedCondition_txt").GetComponent<UILabel>();
        OfficeHero_go = mTransform.Find("Obj_battle_hero/OfficeHero_go").gameObject;
        // OfficeHeroSelect_go is a child of OfficeHero_go, so deactivating OfficeHero_go also
        // makes it inactive in the hierarchy.
        OfficeHeroSelect_go = mTransform.Find("Obj_battle_hero/OfficeHero_go/OfficeHeroSelect_go").gameObject;
        OfficeAttributeShuoMing_txt = mTransform.Find("Obj_battle_hero/OfficeAttributeShuoMing_txt").GetComponent<UILabel>();
        OfficeAttributeAdd_txt = mTransform.Find("Obj_battle_hero/OfficeAttributeAdd_txt").GetComponent<UILabel>();
        OfficeAttributeShuoMingTwo_txt = mTransform.Find("Obj_battle_hero/OfficeAttributeShuoMingTwo_txt").GetComponent<UILabel>();
        SureSelectHeroBtn_go = mTransform.Find("Obj_battle_hero/SureSelectHeroBtn_go").gameObject;
        OfficeAttributeShuoMingThree_txt = mTransform.Find("Obj_battle_hero/OfficeAttributeShuoMingThree_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
		// After the base teardown, every field set in OnAwake is reset to null.
		base.OnDestroy();
        HaveHeroList_go = null;
        Panel_HaveHeroList_pn = null;
        HaveWrap_warp = null;
        NoHaveHeroList_go = null;
        Panel_NoHaveHeroList_pn = null;
        NoHaveWrap_warp = null;
        Grid_tog = null;
        Button_quanbu_go = null;
        Button_wei_go = null;
        Button_shu_go = null;
        Button_wu_go = null;
        Button_qunxiong_go = null;
        OfficeNeedCondition_txt = null;
        OfficeHero_go = null;
        OfficeHeroSelect_go = null;
        OfficeAttributeShuoMing_txt = null;
        OfficeAttributeAdd_txt = null;
        OfficeAttributeShuoMingTwo_txt = null;
        SureSelectHeroBtn_go = null;
        OfficeAttributeShuoMingThree_txt = null;
    }
}
