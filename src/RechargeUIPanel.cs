/*
 * Binds nine widgets of the panel's view to typed fields in OnAwake and clears them in OnDestroy:
 * a card grid inside a panel, and a top strip holding a slider, a button and several labels.
 */
using UnityEngine;
using UI;

public class RechargeUIPanel : PanelBase
{
    [HideInInspector] public UIPanel Panel_cards_pn;
    [HideInInspector] public UIGrid Grid_card_grd;
    [HideInInspector] public UISlider Slider_recharge_sdr;
    [HideInInspector] public UILabel Label_recharge_num_txt;
    [HideInInspector] public UIButton Button_Vip_btn;
    [HideInInspector] public UILabel Label_cur_lv_txt;
    [HideInInspector] public UILabel Label_next_lv_txt;
    [HideInInspector] public GameObject Obj_need_go;
    [HideInInspector] public UILabel Label_need_num_txt;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Panel_cards_pn = mTransform.Find("Panel_cards_pn").GetComponent<UIPanel>();
        Grid_card_grd = mTransform.Find("Panel_cards_pn/Grid_card_grd").GetComponent<UIGrid>();
        // Obj_top is only a path segment and has no field; all seven top-strip lookups pass
        // through it, so renaming that node breaks each of them.
        Slider_recharge_sdr = mTransform.Find("Obj_top/Slider_recharge_sdr").GetComponent<UISlider>();
        // The count label is looked up under the slider node, so it must stay the slider's child.
        Label_recharge_num_txt = mTransform.Find("Obj_top/Slider_recharge_sdr/Label_recharge_num_txt").GetComponent<UILabel>();
        Button_Vip_btn = mTransform.Find("Obj_top/Button_Vip_btn").GetComponent<UIButton>();
        Label_cur_lv_txt = mTransform.Find("Obj_top/Label_cur_lv_txt").GetComponent<UILabel>();
        Label_next_lv_txt = mTransform.Find("Obj_top/Label_next_lv_txt").GetComponent<UILabel>();
        // Obj_need_go is kept as a GameObject, while its child label is bound separately by its
        // full path.
        Obj_need_go = mTransform.Find("Obj_top/Obj_need_go").gameObject;
        Label_need_num_txt = mTransform.Find("Obj_top/Obj_need_go/Label_need_num_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        // Fields are cleared after the base cleanup.
        base.OnDestroy();
        Panel_cards_pn = null;
        Grid_card_grd = null;
        Slider_recharge_sdr = null;
        Label_recharge_num_txt = null;
        Button_Vip_btn = null;
        Label_cur_lv_txt = null;
        Label_next_lv_txt = null;
        Obj_need_go = null;
        Label_need_num_txt = null;
    }
}
