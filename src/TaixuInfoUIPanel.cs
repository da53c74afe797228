/*
 * Binds sixteen children of a view to public fields: two power labels, a reward grid and count
 * label, three buttons each paired with a sprite, a further label under obj_cound, and enter,
 * close and sweep button objects plus a title label. Grouping nodes such as obj_power, obj_reward
 * and obj_cound appear only inside paths and get no field of their own. OnAwake resolves
 * everything under mTransform after base.OnAwake.
 */
using UI;
using UnityEngine;

public class TaixuInfoUIPanel : PanelBase
{
    [HideInInspector]
    public UILabel Label_power_txt;
    [HideInInspector]
    public UILabel Label_com_power_txt;
    [HideInInspector]
    public UIGrid Grid_grd;
    [HideInInspector]
    public UILabel Label_reward_num_txt;
    [HideInInspector]
    public UnityEngine.GameObject Button_simple_go;
    [HideInInspector]
    public UISprite Sprite_simple_sp;
    [HideInInspector]
    public UnityEngine.GameObject Button_ordinary_go;
    [HideInInspector]
    public UISprite Sprite_ordinary_sp;
    [HideInInspector]
    public UnityEngine.GameObject Button_difficulty_go;
    [HideInInspector]
    public UISprite Sprite_difficulty_sp;
    [HideInInspector]
    public UILabel Label_surp_count_txt;
    [HideInInspector]
    public UnityEngine.GameObject Button_enter_go;
    [HideInInspector]
    public UILabel Label_action_txt;
    [HideInInspector]
    public UnityEngine.GameObject Button_close_go;
    [HideInInspector]
    public UnityEngine.GameObject Button_sweep_go;
    [HideInInspector]
    public UILabel Label_tile_txt;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Both power labels share the obj_power parent, so they move together in the hierarchy.
        Label_power_txt = mTransform.Find("obj_power/Label_power_txt").GetComponent<UILabel>();
        Label_com_power_txt = mTransform.Find("obj_power/Label_com_power_txt").GetComponent<UILabel>();
        Grid_grd = mTransform.Find("obj_reward/Grid_grd").GetComponent<UIGrid>();
        Label_reward_num_txt = mTransform.Find("obj_reward/Label_reward_num_txt").GetComponent<UILabel>();
        // Each of the three buttons under obj_cound is cached both as its GameObject and as the
        // UISprite on its child, giving two fields per button.
        Button_simple_go = mTransform.Find("obj_cound/Button_simple_go").gameObject;
        Sprite_simple_sp = mTransform.Find("obj_cound/Button_simple_go/Sprite_simple_sp").GetComponent<UISprite>();
        Button_ordinary_go = mTransform.Find("obj_cound/Button_ordinary_go").gameObject;
        Sprite_ordinary_sp = mTransform.Find("obj_cound/Button_ordinary_go/Sprite_ordinary_sp").GetComponent<UISprite>();
        Button_difficulty_go = mTransform.Find("obj_cound/Button_difficulty_go").gameObject;
        Sprite_difficulty_sp = mTransform.Find("obj_cound/Button_difficulty_go/Sprite_difficulty_sp").GetComponent<UISprite>();
        // This label sits two levels below obj_cound, under Label_surp_count, an intermediate node
        // that has no field here.
        Label_surp_count_txt = mTransform.Find("obj_cound/Label_surp_count/Label_surp_count_txt").GetComponent<UILabel>();
        Button_enter_go = mTransform.Find("Button_enter_go").gameObject;
        // Label_action_txt is a child of Button_enter_go, so deactivating the button object also
        // hides this label.
        Label_action_txt = mTransform.Find("Button_enter_go/Label_action_txt").GetComponent<UILabel>();
        Button_close_go = mTransform.Find("Button_close_go").gameObject;
        Button_sweep_go = mTransform.Find("Button_sweep_go").gameObject;
        Label_tile_txt = mTransform.Find("Label_tile_txt").GetComponent<UILabel>();
    }
    
    public override void OnDestroy()
    {
        // Cleared after base teardown; the sixteen fields hold references only between OnAwake and
        // this call.
        base.OnDestroy();
        Label_power_txt = null;
        Label_com_power_txt = null;
        Grid_grd = null;
        Label_reward_num_txt = null;
        Button_simple_go = null;
        Sprite_simple_sp = null;
        Button_ordinary_go = null;
        Sprite_ordinary_sp = null;
        Button_difficulty_go = null;
        Sprite_difficulty_sp = null;
        Label_surp_count_txt = null;
        Button_enter_go = null;
        Label_action_txt = null;
        Button_close_go = null;
        Button_sweep_go = null;
        Label_tile_txt = null;
    }
}
