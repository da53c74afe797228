/*
 * Binds the sections of a tab view to fields. Every section sits under Panel_list_pn, and OnAwake
 * resolves each section object, and the labels, item and grid inside it, by full path. OnDestroy
 * runs the base teardown and then nulls every field. The fields and paths match
 * Pet_infor_togPanel, except that this panel has no power, level, intel or talent-look nodes.
 */
using UI;
using UnityEngine;
public class Pet_chip_infor_togPanel : UI.PanelBase {

    [HideInInspector]
    public UIPanel Panel_list_pn;
    [HideInInspector]
    public GameObject Obj_attribut_go;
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
        base.OnAwake(viewGO);

        // Every path in this method starts with Panel_list_pn, so if that node is renamed, this
        // first lookup already throws and no later field is set.
        Panel_list_pn = mTransform.Find("Panel_list_pn").GetComponent<UIPanel>();
        Obj_attribut_go = mTransform.Find("Panel_list_pn/Obj_attribut_go").gameObject;
        Label_attL_key_txt = mTransform.Find("Panel_list_pn/Obj_attribut_go/Label_attL_key_txt").GetComponent<UILabel>();
        // Each value label is a child of its key label, not a sibling, so it moves and hides with
        // that key label; the left and right pairs share this shape.
        Label_attL_value_txt = mTransform.Find("Panel_list_pn/Obj_attribut_go/Label_attL_key_txt/Label_attL_value_txt").GetComponent<UILabel>();
        Label_attR_key_txt = mTransform.Find("Panel_list_pn/Obj_attribut_go/Label_attR_key_txt").GetComponent<UILabel>();
        Label_attR_value_txt = mTransform.Find("Panel_list_pn/Obj_attribut_go/Label_attR_key_txt/Label_attR_value_txt").GetComponent<UILabel>();
        Obj_jianjie_go = mTransform.Find("Panel_list_pn/Obj_jianjie_go").gameObject;
        Label_jianjie_txt = mTransform.Find("Panel_list_pn/Obj_jianjie_go/Label_jianjie_txt").GetComponent<UILabel>();
        Obj_talent_go = mTransform.Find("Panel_list_pn/Obj_talent_go").gameObject;
        Label_talent_txt = mTransform.Find("Panel_list_pn/Obj_talent_go/Label_talent_txt").GetComponent<UILabel>();
        Obj_speAtt_go = mTransform.Find("Panel_list_pn/Obj_speAtt_go").gameObject;
        // The item object and the grid are siblings under Obj_speAtt_go. Both are stored, and
        // nothing here places the item inside the grid.
        Obj_speAtt_item_go = mTransform.Find("Panel_list_pn/Obj_speAtt_go/Obj_speAtt_item_go").gameObject;
        Grid_speAtt_grd = mTransform.Find("Panel_list_pn/Obj_speAtt_go/Grid_speAtt_grd").GetComponent<UIGrid>();
        Obj_fate_go = mTransform.Find("Panel_list_pn/Obj_fate_go").gameObject;
        Label_fate_txt = mTransform.Find("Panel_list_pn/Obj_fate_go/Label_fate_txt").GetComponent<UILabel>();
        Obj_Awakening_go = mTransform.Find("Panel_list_pn/Obj_Awakening_go").gameObject;
        // The awakening section repeats that shape, with an item object beside Grid_awaken_grd
        // under Obj_Awakening_go.
        Obj_awakeAtt_item_go = mTransform.Find("Panel_list_pn/Obj_Awakening_go/Obj_awakeAtt_item_go").gameObject;
        Grid_awaken_grd = mTransform.Find("Panel_list_pn/Obj_Awakening_go/Grid_awaken_grd").GetComponent<UIGrid>();
    }



   public override void OnDestroy()
  {
        base.OnDestroy();

        // Fields are nulled in declaration order after the base teardown; only references are
        // released, and the scene objects stay.
        Panel_list_pn = null;
        Obj_attribut_go = null;
        Label_attL_key_txt = null;
        Label_attL_value_txt = null;
        Label_attR_key_txt = null;
        Label_attR_value_txt = null;
        Obj_jianjie_go = null;
        Label_jianjie_txt = null;
        Obj_talent_go = null;
        Label_talent_txt = null;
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
