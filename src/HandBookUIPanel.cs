/*
 * Binds a large view hierarchy to typed fields so other code can drive it without searching the
 * scene. OnAwake runs the base setup first and then resolves every field once by a slash-separated
 * path under mTransform. Several paths pass through nodes that get no field of their own, such as
 * bg, ToggleObj, bg_back1 and bg_back2. OnDestroy runs the base teardown and then sets the same 29
 * fields back to null, so the references are meant to be read only between those two calls.
 */
using UnityEngine;
using UI;

public class HandBookUIPanel : PanelBase	
{

    #region  Manual Code Segment Start
    /// <summary>
    /// HideInInspector keeps these public fields out of the Inspector, and OnAwake assigns every
    /// one of them by lookup, so any value set in the editor would be overwritten.
    /// </summary>
    [HideInInspector]
    public GameObject NationalMap_go;
    [HideInInspector]
    public GameObject Button_help_go;
    [HideInInspector]
    public UIPanel Toggle_pn;
    [HideInInspector]
    public MUIWrapContent Toggle_warp;
    [HideInInspector]
    public GameObject bg_right_go;
    [HideInInspector]
    public UILabel up_name_txt;
    [HideInInspector]
    public UILabel down_des_txt;
    [HideInInspector]
    public UILabel down_get_txt;
    [HideInInspector]
    public GameObject center_attr_go;
    [HideInInspector]
    public UILabel center_name_txt;
    [HideInInspector]
    public UILabel center_level_txt;
    [HideInInspector]
    public GameObject Btn_use_go;
    [HideInInspector]
    public UILabel Btn_use_txt;
    [HideInInspector]
    public UILabel attr_name1_txt;
    [HideInInspector]
    public UILabel attr_num1_txt;
    [HideInInspector]
    public UILabel attr_num2_txt;
    [HideInInspector]
    public UISlider Slider_hero_exp_sdr;
    [HideInInspector]
    public GameObject UI_tujian_nengliangtiaoshengji_go;
    [HideInInspector]
    public ParticleSystem shengji_changtiaoguang_chang_ps;
    [HideInInspector]
    public UILabel Label_shengjiExp_txt;
    [HideInInspector]
    public GameObject Obj_exploit_go;
    [HideInInspector]
    public UIPanel Panel_exploit_pn;
    [HideInInspector]
    public UIGrid wrap_exploit_grd;
    [HideInInspector]
    public UIPanel text_pn;
    [HideInInspector]
    public GameObject Button_mscroll_go;
    [HideInInspector]
    public GameObject Obj_move_go;
    [HideInInspector]
    public UIPanel Button_pn;
    [HideInInspector]
    public GameObject Button_left_go;
    [HideInInspector]
    public GameObject Button_right_go;
	#endregion
	public override void OnAwake(GameObject viewGO)	
	{
		// Every lookup below reads mTransform from PanelBase, so the base call has to come first.
		base.OnAwake(viewGO);
        // Each slash segment steps one child deeper from mTransform; bg itself is only a parent on
        // the path.
        NationalMap_go = mTransform.Find("bg/NationalMap_go").gameObject;
        Button_help_go = mTransform.Find("bg/Button_help_go").gameObject;
        Toggle_pn = mTransform.Find("ToggleObj/Toggle_pn").GetComponent<UIPanel>();
        // Toggle_warp is a child of Toggle_pn, so the scroll panel and its wrap content must stay
        // nested in the prefab.
        Toggle_warp = mTransform.Find("ToggleObj/Toggle_pn/Toggle_warp").GetComponent<MUIWrapContent>();
        bg_right_go = mTransform.Find("bg_right_go").gameObject;
        // bg_back1 and bg_back2 are only waypoints; just the labels inside them are kept.
        up_name_txt = mTransform.Find("bg_right_go/bg_back1/up_name_txt").GetComponent<UILabel>();
        down_des_txt = mTransform.Find("bg_right_go/bg_back2/down_des_txt").GetComponent<UILabel>();
        down_get_txt = mTransform.Find("bg_right_go/bg_back2/down_get_txt").GetComponent<UILabel>();
        center_attr_go = mTransform.Find("bg_right_go/center_attr_go").gameObject;
        center_name_txt = mTransform.Find("bg_right_go/center_attr_go/center_name_txt").GetComponent<UILabel>();
        center_level_txt = mTransform.Find("bg_right_go/center_attr_go/center_level_txt").GetComponent<UILabel>();
        Btn_use_go = mTransform.Find("bg_right_go/center_attr_go/Btn_use_go").gameObject;
        Btn_use_txt = mTransform.Find("bg_right_go/center_attr_go/Btn_use_go/Btn_use_txt").GetComponent<UILabel>();
        attr_name1_txt = mTransform.Find("bg_right_go/center_attr_go/attr_name1_txt").GetComponent<UILabel>();
        attr_num1_txt = mTransform.Find("bg_right_go/center_attr_go/attr_num1_txt").GetComponent<UILabel>();
        attr_num2_txt = mTransform.Find("bg_right_go/center_attr_go/attr_num2_txt").GetComponent<UILabel>();
        Slider_hero_exp_sdr = mTransform.Find("bg_right_go/center_attr_go/Slider_hero_exp_sdr").GetComponent<UISlider>();
        // The effect object and its particle system below are both nested under the slider, so the
        // particle path is five levels deep and breaks if any node on the way is renamed.
        UI_tujian_nengliangtiaoshengji_go = mTransform.Find("bg_right_go/center_attr_go/Slider_hero_exp_sdr/UI_tujian_nengliangtiaoshengji_go").gameObject;
        shengji_changtiaoguang_chang_ps = mTransform.Find("bg_right_go/center_attr_go/Slider_hero_exp_sdr/UI_tujian_nengliangtiaoshengji_go/shengji_changtiaoguang_chang_ps").GetComponent<ParticleSystem>();
        Label_shengjiExp_txt = mTransform.Find("bg_right_go/center_attr_go/Slider_hero_exp_sdr/Label_shengjiExp_txt").GetComponent<UILabel>();
        // Object, panel and grid form one chain, each found under the previous one.
        Obj_exploit_go = mTransform.Find("Obj_exploit_go").gameObject;
        Panel_exploit_pn = mTransform.Find("Obj_exploit_go/Panel_exploit_pn").GetComponent<UIPanel>();
        wrap_exploit_grd = mTransform.Find("Obj_exploit_go/Panel_exploit_pn/wrap_exploit_grd").GetComponent<UIGrid>();
        // text_pn and Button_pn are each a UIPanel parent whose buttons are looked up through the
        // same path prefix.
        text_pn = mTransform.Find("text_pn").GetComponent<UIPanel>();
        Button_mscroll_go = mTransform.Find("text_pn/Button_mscroll_go").gameObject;
        Obj_move_go = mTransform.Find("text_pn/Obj_move_go").gameObject;
        Button_pn = mTransform.Find("Button_pn").GetComponent<UIPanel>();
        Button_left_go = mTransform.Find("Button_pn/Button_left_go").gameObject;
        Button_right_go = mTransform.Find("Button_pn/Button_right_go").gameObject;
	}

    /// <summary>
    /// Clears exactly the fields OnAwake filled, after the base teardown; a field added to the
    /// region needs a line in both methods.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        NationalMap_go = null;
        Button_help_go = null;
        Toggle_pn = null;
        Toggle_warp = null;
        bg_right_go = null;
        up_name_txt = null;
        down_des_txt = null;
        down_get_txt = null;
        center_attr_go = null;
        center_name_txt = null;
        center_level_txt = null;
        Btn_use_go = null;
        Btn_use_txt = null;
        attr_name1_txt = null;
        attr_num1_txt = null;
        attr_num2_txt = null;
        Slider_hero_exp_sdr = null;
        UI_tujian_nengliangtiaoshengji_go = null;
        shengji_changtiaoguang_chang_ps = null;
        Label_shengjiExp_txt = null;
        Obj_exploit_go = null;
        Panel_exploit_pn = null;
        wrap_exploit_grd = null;
        text_pn = null;
        Button_mscroll_go = null;
        Obj_move_go = null;
        Button_pn = null;
        Button_left_go = null;
        Button_right_go = null;
    }

}
