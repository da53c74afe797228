/*
 * Finds the level, experience, attribute-comparison and upgrade widgets of a pet level panel by
 * path under the panel's root in OnAwake, and clears those references in OnDestroy. Each lookup is
 * a direct Find and then a component fetch. The first path that fails to resolve throws, and the
 * fields after it stay unset.
 */
using UnityEngine;
using UI;
///界面: 宠物UI面板[等级界面]
public class Pet_upLv_togPanel:PanelBase 
{
    /// <summary>
    /// These fields are hidden from the Inspector because OnAwake assigns each one in code.
    /// </summary>
    [HideInInspector]
    public UILabel Label_lv_txt;                        //等级
    [HideInInspector]
    public UILabel Label_exp_txt;                       //经验
    [HideInInspector]
    public UISprite Sprite_exp_sp;                      //经验条
    [HideInInspector]
    public ParticleSystem shengji_changtiaoguang_chang_ps;//经验条动画
    [HideInInspector]
    public UILabel Label_name_txt;                      //宠物名称
    [HideInInspector]
    public UILabel Label_lvTip_txt;                     //提示
    [HideInInspector]
    public UILabel Label_att_key_txt;                   //属性名称
    [HideInInspector]
    public UILabel Label_att_key2_txt;                  //属性名称
    [HideInInspector]
    public UILabel Label_valueL_txt;                    //属性值
    [HideInInspector]
    public UILabel Label_valueR_txt;                    //属性值
    [HideInInspector]
    public UIGrid Grid_prop_grd;                        //宠物道具显示
    [HideInInspector]
    public GameObject Button_one_go;                    //升级按钮
    [HideInInspector]
    public GameObject Button_five_go;                   //升级N级按钮

    /// <summary>
    /// The base call comes first, and every path below is relative to mTransform.
    /// </summary>
    public override void OnAwake ( GameObject viewGO )
    {
        base.OnAwake ( viewGO );
        Label_lv_txt = mTransform.Find("Obj_level/Label_lv_txt").GetComponent<UILabel>();
        Label_exp_txt = mTransform.Find("Obj_level/Sprite_exp/Label_exp_txt").GetComponent<UILabel>();
        Sprite_exp_sp = mTransform.Find("Obj_level/Sprite_exp/Sprite_exp_sp").GetComponent<UISprite>();
        // The particle effect is found three levels under Obj_level, inside Sprite_exp's
        // Effect_upLv node, and is cached as its ParticleSystem component.
        shengji_changtiaoguang_chang_ps = mTransform.Find("Obj_level/Sprite_exp/Effect_upLv/shengji_changtiaoguang_chang_ps").GetComponent<ParticleSystem>();
        Label_name_txt = mTransform.Find("Obj_level/Label_name_txt").GetComponent<UILabel>();
        Label_lvTip_txt = mTransform.Find("Obj_level/Label_lvTip_txt").GetComponent<UILabel>();
        Label_att_key_txt = mTransform.Find("Obj_attribute/Label_att_key_txt").GetComponent<UILabel>();
        Label_att_key2_txt = mTransform.Find("Obj_attribute/Label_att_key2_txt").GetComponent<UILabel>();
        Label_valueL_txt = mTransform.Find("Obj_attribute/Label_valueL_txt").GetComponent<UILabel>();
        Label_valueR_txt = mTransform.Find("Obj_attribute/Label_valueR_txt").GetComponent<UILabel>();
        // The grid and both buttons all sit under Obj_upgrade. The buttons are kept as
        // GameObjects, so they need no component of any particular type.
        Grid_prop_grd = mTransform.Find("Obj_upgrade/Grid_prop_grd").GetComponent<UIGrid>();
        Button_one_go = mTransform.Find("Obj_upgrade/Button_one_go").gameObject;
        Button_five_go = mTransform.Find("Obj_upgrade/Button_five_go").gameObject;
    }
    /// <summary>
    /// Clears each reference set in OnAwake, after the base teardown; this does not destroy the
    /// objects themselves.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        Label_lv_txt = null;
        Label_exp_txt = null;
        Sprite_exp_sp = null;
        shengji_changtiaoguang_chang_ps = null;
        Label_name_txt = null;
        Label_lvTip_txt = null;
        Label_att_key_txt = null;
        Label_att_key2_txt = null;
        Label_valueL_txt = null;
        Label_valueR_txt = null;
        Grid_prop_grd = null;
        Button_one_go = null;
        Button_five_go = null;
    }
}
