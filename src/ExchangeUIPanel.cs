/*
 * Holds references to four separate sub-views of an exchange dialog, found by fixed paths under
 * mTransform when the view wakes. The chip view carries two icon widgets, each with a particle
 * system, plus a third particle system, min and max buttons, and a slider with its thumb. The
 * unlock, copper and tili_jingli views carry labels and button objects; the last also has a cost
 * block of icons and counts. Nothing here shows or hides the sub-views; OnDestroy just runs the
 * base teardown and clears each field.
 */
using UnityEngine;

public class ExchangeUIPanel : UI.PanelBase
{
    /// <summary>
    /// The sub-view roots are Obj_to_chip_go, Obj_unlock_go, Obj_to_copper_go and
    /// Obj_to_tili_jingli_go. Every other field is a descendant of one of these.
    /// </summary>
    [HideInInspector]
    public GameObject Obj_to_chip_go;

    [HideInInspector]
    public UILabel Label_HeroTile_txt;

    [HideInInspector]
    public UILabel Label_HeroTip_txt;

    [HideInInspector]
    public GameObject Button_change_go;

    [HideInInspector]
    public GameObject Button_close_chip_go;

    [HideInInspector]
    public UILabel Label_num_txt;

    [HideInInspector]
    public UIWidget Ins_left_inicon;

    [HideInInspector]
    public ParticleSystem suipian_zhuanhuan1_ps;

    [HideInInspector]
    public UIWidget Ins_right_inicon;

    [HideInInspector]
    public ParticleSystem suipian_zhuanhuan2_ps;

    [HideInInspector]
    public ParticleSystem ui_jiantou_ps;

    [HideInInspector]
    public GameObject Button_min_go;

    [HideInInspector]
    public GameObject Button_max_go;

    [HideInInspector]
    public UISlider Slider_chipNum_uis;

    [HideInInspector]
    public GameObject Button_thumb_go;

    [HideInInspector]
    public GameObject Obj_unlock_go;

    [HideInInspector]
    public UILabel Label_unlock_tip_txt;

    [HideInInspector]
    public UILabel Label_viptip_txt;

    [HideInInspector]
    public GameObject Button_close_vip_go;

    [HideInInspector]
    public GameObject Button_unlock_go;

    [HideInInspector]
    public GameObject Obj_to_copper_go;

    [HideInInspector]
    public UILabel Label_cost_glob_txt;

    [HideInInspector]
    public UILabel Label_buy_copper_txt;

    [HideInInspector]
    public UILabel Label_copper_buy_times_txt;

    [HideInInspector]
    public GameObject Button_copper_one_go;

    [HideInInspector]
    public GameObject Button_copper_max_go;

    [HideInInspector]
    public GameObject Button_close_copper_go;

    [HideInInspector]
    public GameObject Obj_to_tili_jingli_go;

    [HideInInspector]
    public UILabel Label_tili_jingli_tile_txt;

    [HideInInspector]
    public UILabel Label_tip_txt;

    [HideInInspector]
    public UILabel Label_buy_times_txt;

    [HideInInspector]
    public GameObject Button_close_tili_jingli_go;

    [HideInInspector]
    public GameObject Button_buy_go;

    [HideInInspector]
    public GameObject Button_cancel_go;

    [HideInInspector]
    public GameObject Obj_buyCost_go;

    [HideInInspector]
    public UISprite Sprite_icon_sp;

    [HideInInspector]
    public UILabel Label_buy_num_txt;

    [HideInInspector]
    public UISprite Sprite_icon_cost_sp;

    [HideInInspector]
    public UILabel Label_cost_num_txt;


    /// <summary>
    /// Several paths pass through nodes that are not cached, such as Label_num_tip, Effect_left and
    /// Obj_cost. Renaming one of those breaks the lookup of its descendants even though no field
    /// refers to it. A failed Find makes the following call throw and stops the method at that
    /// line.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        this.Obj_to_chip_go = mTransform.Find("Obj_to_chip_go").gameObject;

        this.Label_HeroTile_txt = mTransform.Find("Obj_to_chip_go/Label_HeroTile_txt").GetComponent<UILabel>();

        this.Label_HeroTip_txt = mTransform.Find("Obj_to_chip_go/Label_HeroTip_txt").GetComponent<UILabel>();

        this.Button_change_go = mTransform.Find("Obj_to_chip_go/Button_change_go").gameObject;

        this.Button_close_chip_go = mTransform.Find("Obj_to_chip_go/Button_close_chip_go").gameObject;

        this.Label_num_txt = mTransform.Find("Obj_to_chip_go/Label_num_tip/Label_num_txt").GetComponent<UILabel>();

        // Fetched as UIWidget, so any widget subclass on that node satisfies GetComponent.
        this.Ins_left_inicon = mTransform.Find("Obj_to_chip_go/Ins_left_inicon").GetComponent<UIWidget>();

        // This particle system is nested under the left icon, so it moves and activates with that
        // widget. By contrast, ui_jiantou_ps lies under Sprite_jiantou and one further node,
        // outside both icons.
        this.suipian_zhuanhuan1_ps = mTransform.Find("Obj_to_chip_go/Ins_left_inicon/Effect_left/suipian_zhuanhuan1_ps").GetComponent<ParticleSystem>();

        this.Ins_right_inicon = mTransform.Find("Obj_to_chip_go/Ins_right_inicon").GetComponent<UIWidget>();

        this.suipian_zhuanhuan2_ps = mTransform.Find("Obj_to_chip_go/Ins_right_inicon/Effect_right/suipian_zhuanhuan2_ps").GetComponent<ParticleSystem>();

        this.ui_jiantou_ps = mTransform.Find("Obj_to_chip_go/Sprite_jiantou/ui_lvsezhixiang/ui_jiantou_ps").GetComponent<ParticleSystem>();

        this.Button_min_go = mTransform.Find("Obj_to_chip_go/Button_min_go").gameObject;

        this.Button_max_go = mTransform.Find("Obj_to_chip_go/Button_max_go").gameObject;

        this.Slider_chipNum_uis = mTransform.Find("Obj_to_chip_go/Slider_chipNum_uis").GetComponent<UISlider>();

        // The thumb is a child of the slider's node, held as a GameObject, so it shares the
        // slider's active state.
        this.Button_thumb_go = mTransform.Find("Obj_to_chip_go/Slider_chipNum_uis/Button_thumb_go").gameObject;

        // The unlock view holds two labels and two button objects, close and unlock, and no cost
        // widgets.
        this.Obj_unlock_go = mTransform.Find("Obj_unlock_go").gameObject;

        this.Label_unlock_tip_txt = mTransform.Find("Obj_unlock_go/Label_unlock_tip_txt").GetComponent<UILabel>();

        this.Label_viptip_txt = mTransform.Find("Obj_unlock_go/Label_viptip_txt").GetComponent<UILabel>();

        this.Button_close_vip_go = mTransform.Find("Obj_unlock_go/Button_close_vip_go").gameObject;

        this.Button_unlock_go = mTransform.Find("Obj_unlock_go/Button_unlock_go").gameObject;

        this.Obj_to_copper_go = mTransform.Find("Obj_to_copper_go").gameObject;

        // The cost and purchase labels sit two levels down, each under an icon sprite inside
        // Obj_cost. Those sprites are not stored.
        this.Label_cost_glob_txt = mTransform.Find("Obj_to_copper_go/Obj_cost/Sprite_icon_glob/Label_cost_glob_txt").GetComponent<UILabel>();

        this.Label_buy_copper_txt = mTransform.Find("Obj_to_copper_go/Obj_cost/Sprite_icon_copper/Label_buy_copper_txt").GetComponent<UILabel>();

        this.Label_copper_buy_times_txt = mTransform.Find("Obj_to_copper_go/Label_copper_buy_times_txt").GetComponent<UILabel>();

        // The one and max purchase buttons are plain GameObjects, like every button in this panel;
        // no UIButton component is fetched anywhere here.
        this.Button_copper_one_go = mTransform.Find("Obj_to_copper_go/Button_copper_one_go").gameObject;

        this.Button_copper_max_go = mTransform.Find("Obj_to_copper_go/Button_copper_max_go").gameObject;

        this.Button_close_copper_go = mTransform.Find("Obj_to_copper_go/Button_close_copper_go").gameObject;

        this.Obj_to_tili_jingli_go = mTransform.Find("Obj_to_tili_jingli_go").gameObject;

        this.Label_tili_jingli_tile_txt = mTransform.Find("Obj_to_tili_jingli_go/Label_tili_jingli_tile_txt").GetComponent<UILabel>();

        this.Label_tip_txt = mTransform.Find("Obj_to_tili_jingli_go/Label_tip_txt").GetComponent<UILabel>();

        this.Label_buy_times_txt = mTransform.Find("Obj_to_tili_jingli_go/Label_buy_times_txt").GetComponent<UILabel>();

        this.Button_close_tili_jingli_go = mTransform.Find("Obj_to_tili_jingli_go/Button_close_tili_jingli_go").gameObject;

        this.Button_buy_go = mTransform.Find("Obj_to_tili_jingli_go/Button_buy_go").gameObject;

        this.Button_cancel_go = mTransform.Find("Obj_to_tili_jingli_go/Button_cancel_go").gameObject;

        // The cost block is stored as a GameObject and also through its four children. The whole
        // block can therefore be switched as one object while its icons and counts are set one by
        // one.
        this.Obj_buyCost_go = mTransform.Find("Obj_to_tili_jingli_go/Obj_buyCost_go").gameObject;

        this.Sprite_icon_sp = mTransform.Find("Obj_to_tili_jingli_go/Obj_buyCost_go/Sprite_icon_sp").GetComponent<UISprite>();

        this.Label_buy_num_txt = mTransform.Find("Obj_to_tili_jingli_go/Obj_buyCost_go/Label_buy_num_txt").GetComponent<UILabel>();

        this.Sprite_icon_cost_sp = mTransform.Find("Obj_to_tili_jingli_go/Obj_buyCost_go/Sprite_icon_cost_sp").GetComponent<UISprite>();

        this.Label_cost_num_txt = mTransform.Find("Obj_to_tili_jingli_go/Obj_buyCost_go/Label_cost_num_txt").GetComponent<UILabel>();

    }


    /// <summary>
    /// Clears every field after base.OnDestroy, in declaration order. This list must stay in step
    /// with OnAwake, because a field left out keeps its scene object reachable from this panel.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        Obj_to_chip_go = null;

        Label_HeroTile_txt = null;

        Label_HeroTip_txt = null;

        Button_change_go = null;

        Button_close_chip_go = null;

        Label_num_txt = null;

        Ins_left_inicon = null;

        suipian_zhuanhuan1_ps = null;

        Ins_right_inicon = null;

        suipian_zhuanhuan2_ps = null;

        ui_jiantou_ps = null;

        Button_min_go = null;

        Button_max_go = null;

        Slider_chipNum_uis = null;

        Button_thumb_go = null;

        Obj_unlock_go = null;

        Label_unlock_tip_txt = null;

        Label_viptip_txt = null;

        Button_close_vip_go = null;

        Button_unlock_go = null;

        Obj_to_copper_go = null;

        Label_cost_glob_txt = null;

        Label_buy_copper_txt = null;

        Label_copper_buy_times_txt = null;

        Button_copper_one_go = null;

        Button_copper_max_go = null;

        Button_close_copper_go = null;

        Obj_to_tili_jingli_go = null;

        Label_tili_jingli_tile_txt = null;

        Label_tip_txt = null;

        Label_buy_times_txt = null;

        Button_close_tili_jingli_go = null;

        Button_buy_go = null;

        Button_cancel_go = null;

        Obj_buyCost_go = null;

        Sprite_icon_sp = null;

        Label_buy_num_txt = null;

        Sprite_icon_cost_sp = null;

        Label_cost_num_txt = null;
    }

}
