using UnityEngine;
using UI;

public class HeroStarTrainUIPanel : PanelBase
{
    [HideInInspector]
    public UnityEngine.GameObject Button_togItem_go = null;
    [HideInInspector]
    public UIPanel Panel_togList_pn = null;
    [HideInInspector]
    public UIGrid Grid_togList_grd = null;
    [HideInInspector]
    public UnityEngine.GameObject Obj_heroStar_go = null;
    [HideInInspector]
    public UnityEngine.GameObject Button_sumAtt_go = null;
    [HideInInspector]
    public UnityEngine.GameObject Button_active_go = null;
    [HideInInspector]
    public UILabel activeBtn_txt = null;
    [HideInInspector]
    public UnityEngine.GameObject Effect_active_go = null;
    [HideInInspector]
    public UnityEngine.GameObject Button_help_go = null;
    [HideInInspector]
    public UnityEngine.GameObject Button_getHero_go = null;
    [HideInInspector]
    public UnityEngine.GameObject Button_artifice_go = null;
    [HideInInspector]
    public UILabel Label_artificeTip_txt = null;
    [HideInInspector]
    public UISprite Sprite_redPoint_artifice_sp = null;
    [HideInInspector]
    public UnityEngine.GameObject Effect_artificeBtn_go = null;
    [HideInInspector]
    public UISprite Sprite_exp_sp = null;
    [HideInInspector]
    public UILabel Label_exp_txt = null;
    [HideInInspector]
    public UILabel Label_heroStarLv_txt = null;
    [HideInInspector]
    public UILabel Label_artificeLv_txt = null;
    [HideInInspector]
    public UILabel Label_nextLvTip_txt = null;
    [HideInInspector]
    public UnityEngine.GameObject Obj_attItem_go = null;
    [HideInInspector]
    public UIPanel Panel_att_pn = null;
    [HideInInspector]
    public UIGrid Grid_attList_grd = null;
    [HideInInspector]
    public UnityEngine.ParticleSystem ui_jiangxing_shuxingtisheng_ps = null;


    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);	
        this.Button_togItem_go = mTransform.Find("Button_togItem_go").gameObject;	
        this.Panel_togList_pn = mTransform.Find("Panel_togList_pn").GetComponent<UIPanel>();	
        this.Grid_togList_grd = mTransform.Find("Panel_togList_pn/Grid_togList_grd").GetComponent<UIGrid>();	
        this.Obj_heroStar_go = mTransform.Find("Obj_heroStar_go").gameObject;	
        this.Button_sumAtt_go = mTransform.Find("Button_sumAtt_go").gameObject;	
        this.Button_active_go = mTransform.Find("Button_active_go").gameObject;	
        this.activeBtn_txt = mTransform.Find("Button_active_go/activeBtn_txt").GetComponent<UILabel>();	
        this.Effect_active_go = mTransform.Find("Button_active_go/Effect_active_go").gameObject;	
        this.Button_help_go = mTransform.Find("Button_help_go").gameObject;	
        this.Button_getHero_go = mTransform.Find("Button_getHero_go").gameObject;	
        this.Button_artifice_go = mTransform.Find("Button_artifice_go").gameObject;	
        this.Label_artificeTip_txt = mTransform.Find("Button_artifice_go/Label_artificeTip_txt").GetComponent<UILabel>();	
        this.Sprite_redPoint_artifice_sp = mTransform.Find("Button_artifice_go/Sprite_redPoint_artifice_sp").GetComponent<UISprite>();	
        this.Effect_artificeBtn_go = mTransform.Find("Button_artifice_go/Effect_artificeBtn_go").gameObject;	
        this.Sprite_exp_sp = mTransform.Find("Sprite_exp_bg/Sprite_exp_sp").GetComponent<UISprite>();	
        this.Label_exp_txt = mTransform.Find("Sprite_exp_bg/Label_exp_txt").GetComponent<UILabel>();	
        this.Label_heroStarLv_txt = mTransform.Find("Label_heroStarLv_txt").GetComponent<UILabel>();	
        this.Label_artificeLv_txt = mTransform.Find("Label_artificeLv_txt").GetComponent<UILabel>();	
        this.Label_nextLvTip_txt = mTransform.Find("Label_nextLvTip_txt").GetComponent<UILabel>();	
        this.Obj_attItem_go = mTransform.Find("Obj_attItem_go").gameObject;	
        this.Panel_att_pn = mTransform.Find("Panel_att_pn").GetComponent<UIPanel>();	
        this.Grid_attList_grd = mTransform.Find("Panel_att_pn/Grid_attList_grd").GetComponent<UIGrid>();	
        this.ui_jiangxing_shuxingtisheng_ps = mTransform.Find("Effect_addAtt/ui_jiangxing_shuxingtisheng_ps").GetComponent<UnityEngine.ParticleSystem>();
	
	}

    public override void OnDestroy()
    {
        base.OnDestroy();	
        this.Button_togItem_go = null;	
        this.Panel_togList_pn = null;	
        this.Grid_togList_grd = null;	
        this.Obj_heroStar_go = null;	
        this.Button_sumAtt_go = null;	
        this.Button_active_go = null;	
        this.activeBtn_txt = null;	
        this.Effect_active_go = null;	
        this.Button_help_go = null;	
        this.Button_getHero_go = null;	
        this.Button_artifice_go = null;	
        this.Label_artificeTip_txt = null;	
        this.Sprite_redPoint_artifice_sp = null;	
        this.Effect_artificeBtn_go = null;	
        this.Sprite_exp_sp = null;	
        this.Label_exp_txt = null;	
        this.Label_heroStarLv_txt = null;	
        this.Label_artificeLv_txt = null;	
        this.Label_nextLvTip_txt = null;	
        this.Obj_attItem_go = null;	
        this.Panel_att_pn = null;	
        this.Grid_attList_grd = null;	
        this.ui_jiangxing_shuxingtisheng_ps = null;
	}
}
