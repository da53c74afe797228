/*
 * Binds a tab view to fields. OnAwake resolves the power label under Obj_tile, then Panel_list_pn
 * and the attribute, jianjie, talent, speAtt, fate and awakening sections beneath it, each by a
 * fixed path. OnDestroy calls the base teardown and then nulls each field. The Panel_list_pn paths
 * are the same as in Pet_chip_infor_togPanel, with level, intel and talent-look nodes added.
 */
using UI;
using UnityEngine;
public class Pet_infor_togPanel : UI.PanelBase {

    [HideInInspector]
    public UILabel Label_power_txt;
    [HideInInspector]
    public UIPanel Panel_list_pn;
    [HideInInspector]
    public GameObject Obj_attribut_go;
    [HideInInspector]
    public UILabel Label_level_txt;
    [HideInInspector]
    public UISprite Sprite_intel_sp;
    [HideInInspector]
    public UISprite Sprite_intel2_sp;
    [HideInInspector]
    public UILabel Label_attL_key_txt;
    [HideInInspector]
    public UILabel Label_attL_value_txt;
    [HideInInspector]
    public UILabel Label_attR_key_txt;
    [HideInInspector]
    public UILabel Label_attR_value_txt;
    [HideInInspector]
    public GameObject Obj_jianjie_go;
    [HideInInspector]
    public UILabel Label_jianjie_txt;
    [HideInInspector]
    public GameObject Obj_talent_go;
    [HideInInspector]
    public UILabel Label_talent_txt;
    [HideInInspector]
    public GameObject Sprite_TalentLook_go;
    [HideInInspector]
    public GameObject Obj_speAtt_go;
    [HideInInspector]
    public GameObject Obj_speAtt_item_go;
    [HideInInspector]
    public UIGrid Grid_speAtt_grd;
    [HideInInspector]
    public GameObject Obj_fate_go;
    [HideInInspector]
    public UILabel Label_fate_txt;
    [HideInInspector]
    public GameObject Obj_Awakening_go;
    [HideInInspector]
    public GameObject Obj_awakeAtt_item_go;
    [HideInInspector]
    public UIGrid Grid_awaken_grd;

   public override void OnAwake(GameObject viewGO)
    {
        // mTransform comes from the base class and is not assigned here, so the base call has to
        // run before the first Find.
        base.OnAwake(viewGO);

        // Label_power_txt is the one field outside Panel_list_pn; Obj_tile is only a path segment
        // and has no field.
        Label_power_txt = mTransform.Find("Obj_tile/Label_power_txt").GetComponent<UILabel>();
        Panel_list_pn = mTransform.Find("Panel_list_pn").GetComponent<UIPanel>();
        Obj_attribut_go = mTransform.Find("Panel_list_pn/Obj_attribut_go").gameObject;
        // The level and intel widgets are found through Label_level and Label_intel, which are
        // path segments only. Renaming either one makes this lookup throw rather than leaving the
        // field null.
        Label_level_txt = mTransform.Find("Panel_list_pn/Obj_attribut_go/Label_level/Label_level_txt").GetComponent<UILabel>();
        Sprite_intel_sp = mTransform.Find("Panel_list_pn/Obj_attribut_go/Label_intel/Sprite_intel_sp").GetComponent<UISprite>();
        // Sprite_intel2_sp is nested inside Sprite_intel_sp, so it follows that sprite's position
        // and active state.
        Sprite_intel2_sp = mTransform.Find("Panel_list_pn/Obj_attribut_go/Label_intel/Sprite_intel_sp/Sprite_intel2_sp").GetComponent<UISprite>();
        Label_attL_key_txt = mTransform.Find("Panel_list_pn/Obj_attribut_go/Label_attL_key_txt").GetComponent<UILabel>();
        // As with the intel sprites, each attribute value label is the child of its key label.
        Label_attL_value_txt = mTransform.Find("Panel_list_pn/Obj_attribut_go/Label_attL_key_txt/Label_attL_value_txt").GetComponent<UILabel>();
        Label_attR_key_txt = mTransform.Find("Panel_list_pn/Obj_attribut_go/Label_attR_key_txt").GetComponent<UILabel>();
        Label_attR_value_txt = mTransform.Find("Panel_list_pn/Obj_attribut_go/Label_attR_key_txt/Label_attR_value_txt").GetComponent<UILabel>();
        Obj_jianjie_go = mTransform.Find("Panel_list_pn/Obj_jianjie_go").gameObject;
        Label_jianjie_txt = mTransform.Find("Panel_list_pn/Obj_jianjie_go/Label_jianjie_txt").GetComponent<UILabel>();
        Obj_talent_go = mTransform.Find("Panel_list_pn/Obj_talent_go").gameObject;
        Label_talent_txt = mTransform.Find("Panel_list_pn/Obj_talent_go/Label_talent_txt").GetComponent<UILabel>();
        // The talent-look sprite sits inside Obj_talent_go, so hiding the talent section also
        // hides it.
        Sprite_TalentLook_go = mTransform.Find("Panel_list_pn/Obj_talent_go/Sprite_TalentLook_go").gameObject;
        Obj_speAtt_go = mTransform.Find("Panel_list_pn/Obj_speAtt_go").gameObject;
        // Obj_speAtt_item_go and Grid_speAtt_grd are siblings, as are Obj_awakeAtt_item_go and
        // Grid_awaken_grd below; this method does not place the item objects in the grids.
        Obj_speAtt_item_go = mTransform.Find("Panel_list_pn/Obj_speAtt_go/Obj_speAtt_item_go").gameObject;
        Grid_speAtt_grd = mTransform.Find("Panel_list_pn/Obj_speAtt_go/Grid_speAtt_grd").GetComponent<UIGrid>();
        Obj_fate_go = mTransform.Find("Panel_list_pn/Obj_fate_go").gameObject;
        Label_fate_txt = mTransform.Find("Panel_list_pn/Obj_fate_go/Label_fate_txt").GetComponent<UILabel>();
        Obj_Awakening_go = mTransform.Find("Panel_list_pn/Obj_Awakening_go").gameObject;
        Obj_awakeAtt_item_go = mTransform.Find("Panel_list_pn/Obj_Awakening_go/Obj_awakeAtt_item_go").gameObject;
        Grid_awaken_grd = mTransform.Find("Panel_list_pn/Obj_Awakening_go/Grid_awaken_grd").GetComponent<UIGrid>();
    }



   public override void OnDestroy()
  {
        base.OnDestroy();

        // Nulling happens after base.OnDestroy, so the base teardown still sees every field. The
        // GameObjects are not destroyed; only the references are dropped.
        Label_power_txt = null;
        Panel_list_pn = null;
        Obj_attribut_go = null;
        Label_level_txt = null;
        Sprite_intel_sp = null;
        Sprite_intel2_sp = null;
        Label_attL_key_txt = null;
        Label_attL_value_txt = null;
        Label_attR_key_txt = null;
        Label_attR_value_txt = null;
        Obj_jianjie_go = null;
        Label_jianjie_txt = null;
        Obj_talent_go = null;
        Label_talent_txt = null;
        Sprite_TalentLook_go = null;
        Obj_speAtt_go = null;
        Obj_speAtt_item_go = null;
        Grid_speAtt_grd = null;
        Obj_fate_go = null;
        Label_fate_txt = null;
        Obj_Awakening_go = null;
        Obj_awakeAtt_item_go = null;
        Grid_awaken_grd = null;
    }
}
