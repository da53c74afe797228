/*
 * Caches a view's widgets in OnAwake and nulls them in OnDestroy. The widgets are a title sprite
 * under SpriteBGkuang and a central texture with a description label, a reward grid, a help button
 * and a VIP hint label. Under Obj_Gdown sit a count row, an enter button and a timer. There is
 * also an item button and a selection panel with its own grid. All paths are read relative to
 * mTransform after base.OnAwake has run.
 */
using UnityEngine;
using UI;

public class DailyDekaronUIPanel : PanelBase
{

    [HideInInspector]
    public UISprite Sprite_tile_sp;
    [HideInInspector]
    public UITexture TextureBGcenter_tex;
    [HideInInspector]
    public UILabel Label_shuoming_txt;
    [HideInInspector]
    public UIGrid Grid_gold_reward_grd;
    [HideInInspector]
    public GameObject Button_help_go;
    [HideInInspector]
    public UILabel Label_vip_tip_txt;
    [HideInInspector]
    public GameObject Obj_count_tile_go;
    [HideInInspector]
    public UILabel Label_count_txt;
    [HideInInspector]
    public GameObject Button_enter_go;
    [HideInInspector]
    public GameObject Obj_time_go;
    [HideInInspector]
    public UILabel Label_time_txt;
    [HideInInspector]
    public GameObject Button_item_go;
    [HideInInspector]
    public UIPanel Panel_selete_pn;
    [HideInInspector]
    public UIGrid Grid_fuben_grd;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // SpriteBGkuang is only a path step and gets no field. Only its Sprite_tile_sp child is
        // kept.
        Sprite_tile_sp = mTransform.Find("SpriteBGkuang/Sprite_tile_sp").GetComponent<UISprite>();
        TextureBGcenter_tex = mTransform.Find("TextureBGcenter_tex").GetComponent<UITexture>();
        // The texture's children are found through the texture's own node. Moving any of the four
        // out of TextureBGcenter_tex breaks its lookup.
        Label_shuoming_txt = mTransform.Find("TextureBGcenter_tex/Label_shuoming_txt").GetComponent<UILabel>();
        Grid_gold_reward_grd = mTransform.Find("TextureBGcenter_tex/Grid_gold_reward_grd").GetComponent<UIGrid>();
        Button_help_go = mTransform.Find("TextureBGcenter_tex/Button_help_go").gameObject;
        Label_vip_tip_txt = mTransform.Find("TextureBGcenter_tex/Label_vip_tip_txt").GetComponent<UILabel>();
        // Obj_Gdown has no field of its own, yet all five lookups from here to Label_time_txt pass
        // through it. Renaming it breaks them all at once.
        Obj_count_tile_go = mTransform.Find("Obj_Gdown/Obj_count_tile_go").gameObject;
        Label_count_txt = mTransform.Find("Obj_Gdown/Label_count_txt").GetComponent<UILabel>();
        Button_enter_go = mTransform.Find("Obj_Gdown/Button_enter_go").gameObject;
        Obj_time_go = mTransform.Find("Obj_Gdown/Obj_time_go").gameObject;
        // Nested under Obj_time_go, so hiding that object also hides this label, whatever the
        // label's own active state.
        Label_time_txt = mTransform.Find("Obj_Gdown/Obj_time_go/Label_time_txt").GetComponent<UILabel>();
        Button_item_go = mTransform.Find("Button_item_go").gameObject;
        Panel_selete_pn = mTransform.Find("Panel_selete_pn").GetComponent<UIPanel>();
        Grid_fuben_grd = mTransform.Find("Panel_selete_pn/Grid_fuben_grd").GetComponent<UIGrid>();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        Sprite_tile_sp = null;
        TextureBGcenter_tex = null;
        Label_shuoming_txt = null;
        Grid_gold_reward_grd = null;
        Button_help_go = null;
        Label_vip_tip_txt = null;
        Obj_count_tile_go = null;
        Label_count_txt = null;
        Button_enter_go = null;
        Obj_time_go = null;
        Label_time_txt = null;
        Button_item_go = null;
        Panel_selete_pn = null;
        Grid_fuben_grd = null;
    }
}
