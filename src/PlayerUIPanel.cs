/*
 * Binds the player info screen's widgets to fields. These are the close, rename, VIP, change-head,
 * helper, notice, settings, logout and suggestion buttons, plus the labels for name, VIP, fight,
 * level, experience, id, area, gonghui and max level, and an experience sprite. OnAwake finds them
 * by path after the base setup, and OnDestroy nulls every one after the base teardown.
 */
using UnityEngine;

public class PlayerUIPanel : UI.PanelBase
{

    [HideInInspector]
    public GameObject Button_close_go;
    [HideInInspector]
    public GameObject Button_setName_go;
    [HideInInspector]
    public UILabel Label_vip_txt;
    [HideInInspector]
    public GameObject Button_lookVip_go;
    [HideInInspector]
    public UILabel Label_name_txt;
    [HideInInspector]
    public UILabel Label_fight_txt;
    [HideInInspector]
    public UILabel Label_level_txt;
    [HideInInspector]
    public UISprite Sprite_exp_sp;
    [HideInInspector]
    public UILabel Label_exp_txt;
    [HideInInspector]
    public UILabel Label_id_txt;
    [HideInInspector]
    public UILabel Label_area_txt;
    [HideInInspector]
    public UILabel Label_gonghui_txt;
    [HideInInspector]
    public UILabel Label_maxlv_txt;
    [HideInInspector]
    public GameObject Inicon_head_go;
    [HideInInspector]
    public GameObject Button_change_head_go;
    [HideInInspector]
    public GameObject Button_gameHelper_go;
    [HideInInspector]
    public GameObject Button_sysNotice_go;
    [HideInInspector]
    public GameObject Button_sysSet_go;
    [HideInInspector]
    public GameObject Button_logout_go;
    [HideInInspector]
    public GameObject Button_suggest_go;
    /// <summary>
    /// Each Find walks from mTransform on its own. If any path string no longer matches the prefab,
    /// Find returns null and the line throws.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        // Runs first because every lookup below reads mTransform.
        base.OnAwake(viewGO);

        Button_close_go = mTransform.Find("Button_close_go").gameObject;
        Button_setName_go = mTransform.Find("Button_setName_go").gameObject;
        Label_vip_txt = mTransform.Find("Label_vip_txt").GetComponent<UILabel>();
        Button_lookVip_go = mTransform.Find("Button_lookVip_go").gameObject;
        Label_name_txt = mTransform.Find("Label_name_txt").GetComponent<UILabel>();
        // Labels from here to Label_maxlv_txt sit inside a container node that gets no field, so
        // the container name in each path must stay in step with the prefab.
        Label_fight_txt = mTransform.Find("Label_fight/Label_fight_txt").GetComponent<UILabel>();
        Label_level_txt = mTransform.Find("Label_level/Label_level_txt").GetComponent<UILabel>();
        // Sprite_exp holds the experience sprite and the experience label as siblings.
        Sprite_exp_sp = mTransform.Find("Sprite_exp/Sprite_exp_sp").GetComponent<UISprite>();
        Label_exp_txt = mTransform.Find("Sprite_exp/Label_exp_txt").GetComponent<UILabel>();
        Label_id_txt = mTransform.Find("Label_ID/Label_id_txt").GetComponent<UILabel>();
        Label_area_txt = mTransform.Find("Label_area/Label_area_txt").GetComponent<UILabel>();
        Label_gonghui_txt = mTransform.Find("Label_gonghui/Label_gonghui_txt").GetComponent<UILabel>();
        Label_maxlv_txt = mTransform.Find("Label_maxlv/Label_maxlv_txt").GetComponent<UILabel>();
        Inicon_head_go = mTransform.Find("Inicon_head_go").gameObject;
        // The change-head button is a child of Inicon_head_go, so it moves with that node and is
        // inactive whenever that node is inactive.
        Button_change_head_go = mTransform.Find("Inicon_head_go/Button_change_head_go").gameObject;
        Button_gameHelper_go = mTransform.Find("Button_gameHelper_go").gameObject;
        Button_sysNotice_go = mTransform.Find("Button_sysNotice_go").gameObject;
        Button_sysSet_go = mTransform.Find("Button_sysSet_go").gameObject;
        Button_logout_go = mTransform.Find("Button_logout_go").gameObject;
        Button_suggest_go = mTransform.Find("Button_suggest_go").gameObject;
    }

    /// <summary>
    /// Clears every field after the base teardown so the panel keeps no references to the view's
    /// objects.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        Button_close_go = null;
        Button_setName_go = null;
        Label_vip_txt = null;
        Button_lookVip_go = null;
        Label_name_txt = null;
        Label_fight_txt = null;
        Label_level_txt = null;
        Sprite_exp_sp = null;
        Label_exp_txt = null;
        Label_id_txt = null;
        Label_area_txt = null;
        Label_gonghui_txt = null;
        Label_maxlv_txt = null;
        Inicon_head_go = null;
        Button_change_head_go = null;
        Button_gameHelper_go = null;
        Button_sysNotice_go = null;
        Button_sysSet_go = null;
        Button_logout_go = null;
        Button_suggest_go = null;
    }

}
