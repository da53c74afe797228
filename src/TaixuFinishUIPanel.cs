/*
 * Binds eighteen children of a view to public fields: a time label, a sprite, a block of buff
 * widgets under GveBuff_go, a reward grid holding copper and gold entries, a second grid, an icon
 * widget and three button objects. OnAwake resolves each path under mTransform after base.OnAwake,
 * and OnDestroy nulls all eighteen after base.OnDestroy. The fields are only usable between those
 * two calls.
 */
using UI;
using UnityEngine;

public class TaixuFinishUIPanel : PanelBase
{
    [HideInInspector]
    public UILabel Label_time_txt;
    [HideInInspector]
    public UISprite Sprite_fengexian_sp;
    [HideInInspector]
    public UnityEngine.GameObject GveBuff_go;
    [HideInInspector]
    public UILabel buffPre_txt;
    [HideInInspector]
    public UILabel buffTime_txt;
    [HideInInspector]
    public UILabel buffDes_txt;
    [HideInInspector]
    public UISprite isdebuff_sp;
    [HideInInspector]
    public UILabel buffName_txt;
    [HideInInspector]
    public UIGrid Grid_reward_grd;
    [HideInInspector]
    public UnityEngine.GameObject Sprite_copper_go;
    [HideInInspector]
    public UILabel Label_copper_txt;
    [HideInInspector]
    public UnityEngine.GameObject Sprite_gold_go;
    [HideInInspector]
    public UILabel Label_gold_txt;
    [HideInInspector]
    public UIGrid Grid_grd;
    [HideInInspector]
    public UnityEngine.GameObject Button_hurt_go;
    [HideInInspector]
    public UnityEngine.GameObject Button_back_go;
    [HideInInspector]
    public UIWidget Inicon_inicon;
    [HideInInspector]
    public UnityEngine.GameObject Button_exit_go;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Label_time_txt = mTransform.Find("Label_time_txt").GetComponent<UILabel>();
        Sprite_fengexian_sp = mTransform.Find("Sprite_fengexian_sp").GetComponent<UISprite>();
        // The five buff widgets below are found by paths starting at GveBuff_go, so that node
        // groups them and must keep its name.
        GveBuff_go = mTransform.Find("GveBuff_go").gameObject;
        buffPre_txt = mTransform.Find("GveBuff_go/buffPre_txt").GetComponent<UILabel>();
        buffTime_txt = mTransform.Find("GveBuff_go/buffTime_txt").GetComponent<UILabel>();
        buffDes_txt = mTransform.Find("GveBuff_go/buffDes_txt").GetComponent<UILabel>();
        isdebuff_sp = mTransform.Find("GveBuff_go/isdebuff_sp").GetComponent<UISprite>();
        buffName_txt = mTransform.Find("GveBuff_go/buffName_txt").GetComponent<UILabel>();
        Grid_reward_grd = mTransform.Find("Grid_reward_grd").GetComponent<UIGrid>();
        // The copper and gold entries are children of Grid_reward_grd; each entry's label path
        // goes one level deeper, through its sprite object.
        Sprite_copper_go = mTransform.Find("Grid_reward_grd/Sprite_copper_go").gameObject;
        Label_copper_txt = mTransform.Find("Grid_reward_grd/Sprite_copper_go/Label_copper_txt").GetComponent<UILabel>();
        Sprite_gold_go = mTransform.Find("Grid_reward_grd/Sprite_gold_go").gameObject;
        Label_gold_txt = mTransform.Find("Grid_reward_grd/Sprite_gold_go/Label_gold_txt").GetComponent<UILabel>();
        // Grid_grd is a separate top-level grid, distinct from Grid_reward_grd above, and none of
        // its children are cached.
        Grid_grd = mTransform.Find("Grid_grd").GetComponent<UIGrid>();
        Button_hurt_go = mTransform.Find("Button_hurt_go").gameObject;
        Button_back_go = mTransform.Find("Button_back_go").gameObject;
        // Inicon_inicon is fetched as a plain UIWidget, the base NGUI widget type, not as a sprite
        // or label.
        Inicon_inicon = mTransform.Find("Inicon_inicon").GetComponent<UIWidget>();
        Button_exit_go = mTransform.Find("Button_exit_go").gameObject;
    }
    
    public override void OnDestroy()
    {
        // Every field is set to null after the base teardown, so any code that runs later cannot
        // rely on these references.
        base.OnDestroy();
        Label_time_txt = null;
        Sprite_fengexian_sp = null;
        GveBuff_go = null;
        buffPre_txt = null;
        buffTime_txt = null;
        buffDes_txt = null;
        isdebuff_sp = null;
        buffName_txt = null;
        Grid_reward_grd = null;
        Sprite_copper_go = null;
        Label_copper_txt = null;
        Sprite_gold_go = null;
        Label_gold_txt = null;
        Grid_grd = null;
        Button_hurt_go = null;
        Button_back_go = null;
        Inicon_inicon = null;
        Button_exit_go = null;
    }
}
