using UnityEngine;
using UI;

public class HeroZhanhunWindowPanel : PanelBase
{
    [HideInInspector]
    public UnityEngine.GameObject Button_ok_go = null;
    [HideInInspector]
    public UnityEngine.GameObject Button_close_go = null;
    [HideInInspector]
    public UnityEngine.ParticleSystem ui_zhanhun_shengji_ps = null;
    [HideInInspector]
    public UISprite Sprite_icon_sp = null;
    [HideInInspector]
    public UILabel Label_lv_txt = null;
    [HideInInspector]
    public UILabel Label_name_txt = null;
    [HideInInspector]
    public UnityEngine.GameObject Sprite_jantou_go = null;
    [HideInInspector]
    public UnityEngine.GameObject Obj_up_top_go = null;
    [HideInInspector]
    public UILabel Label_topAtt_title_txt = null;
    [HideInInspector]
    public UILabel Label_topAtt_value_txt = null;
    [HideInInspector]
    public UILabel Label_topAtt_key_txt = null;
    [HideInInspector]
    public UnityEngine.GameObject Obj_up_next_go = null;
    [HideInInspector]
    public UILabel Label_nextAtt_title_txt = null;
    [HideInInspector]
    public UILabel Label_nextAtt_value_txt = null;
    [HideInInspector]
    public UILabel Label_nextAtt_key_txt = null;
    [HideInInspector]
    public UnityEngine.GameObject Obj_cost_go = null;
    [HideInInspector]
    public UISprite Sprite_propIcon1_sp = null;
    [HideInInspector]
    public UILabel Label_costNum1_txt = null;
    [HideInInspector]
    public UISprite Sprite_propIcon2_sp = null;
    [HideInInspector]
    public UILabel Label_costNum2_txt = null;


    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);	
        this.Button_ok_go = mTransform.Find("Button_ok_go").gameObject;	
        this.Button_close_go = mTransform.Find("Button_close_go").gameObject;	
        this.ui_zhanhun_shengji_ps = mTransform.Find("Obj_info/Effect_up/ui_zhanhun_shengji_ps").GetComponent<UnityEngine.ParticleSystem>();	
        this.Sprite_icon_sp = mTransform.Find("Obj_info/Sprite_icon_sp").GetComponent<UISprite>();	
        this.Label_lv_txt = mTransform.Find("Obj_info/Label_lv_txt").GetComponent<UILabel>();	
        this.Label_name_txt = mTransform.Find("Obj_info/Label_name_txt").GetComponent<UILabel>();	
        this.Sprite_jantou_go = mTransform.Find("Obj_attribute/Sprite_jantou_go").gameObject;	
        this.Obj_up_top_go = mTransform.Find("Obj_attribute/Obj_up_top_go").gameObject;	
        this.Label_topAtt_title_txt = mTransform.Find("Obj_attribute/Obj_up_top_go/Label_topAtt_title_txt").GetComponent<UILabel>();	
        this.Label_topAtt_value_txt = mTransform.Find("Obj_attribute/Obj_up_top_go/Label_topAtt_value_txt").GetComponent<UILabel>();	
        this.Label_topAtt_key_txt = mTransform.Find("Obj_attribute/Obj_up_top_go/Label_topAtt_key_txt").GetComponent<UILabel>();	
        this.Obj_up_next_go = mTransform.Find("Obj_attribute/Obj_up_next_go").gameObject;	
        this.Label_nextAtt_title_txt = mTransform.Find("Obj_attribute/Obj_up_next_go/Label_nextAtt_title_txt").GetComponent<UILabel>();	
        this.Label_nextAtt_value_txt = mTransform.Find("Obj_attribute/Obj_up_next_go/Label_nextAtt_value_txt").GetComponent<UILabel>();	
        this.Label_nextAtt_key_txt = mTransform.Find("Obj_attribute/Obj_up_next_go/Label_nextAtt_key_txt").GetComponent<UILabel>();	
        this.Obj_cost_go = mTransform.Find("Obj_cost_go").gameObject;	
        this.Sprite_propIcon1_sp = mTransform.Find("Obj_cost_go/Sprite_propIcon1_sp").GetComponent<UISprite>();	
        this.Label_costNum1_txt = mTransform.Find("Obj_cost_go/Sprite_propIcon1_sp/Label_costNum1_txt").GetComponent<UILabel>();	
        this.Sprite_propIcon2_sp = mTransform.Find("Obj_cost_go/Sprite_propIcon2_sp").GetComponent<UISprite>();	
        this.Label_costNum2_txt = mTransform.Find("Obj_cost_go/Sprite_propIcon2_sp/Label_costNum2_txt").GetComponent<UILabel>();
	
	}

    public override void OnDestroy()
    {
        base.OnDestroy();	
        this.Button_ok_go = null;	
        this.Button_close_go = null;	
        this.ui_zhanhun_shengji_ps = null;	
        this.Sprite_icon_sp = null;	
        this.Label_lv_txt = null;	
        this.Label_name_txt = null;	
        this.Sprite_jantou_go = null;	
        this.Obj_up_top_go = null;	
        this.Label_topAtt_title_txt = null;	
        this.Label_topAtt_value_txt = null;	
        this.Label_topAtt_key_txt = null;	
        this.Obj_up_next_go = null;	
        this.Label_nextAtt_title_txt = null;	
        this.Label_nextAtt_value_txt = null;	
        this.Label_nextAtt_key_txt = null;	
        this.Obj_cost_go = null;	
        this.Sprite_propIcon1_sp = null;	
        this.Label_costNum1_txt = null;	
        this.Sprite_propIcon2_sp = null;	
        this.Label_costNum2_txt = null;
	}
}
