/*
 * Binds twelve named children of a view to public fields so they can be read and set directly.
 * OnAwake looks each child up by path under mTransform and fetches the needed NGUI component;
 * OnDestroy nulls every field. The fields hold live references only between those two calls.
 */
using UI;
using UnityEngine;

public class SuperGiftUIPanel : PanelBase
{
    [HideInInspector]
    public UnityEngine.GameObject bg0_go;
    [HideInInspector]
    public UnityEngine.GameObject bg1_go;
    [HideInInspector]
    public UnityEngine.GameObject bg2_go;
    [HideInInspector]
    public UIButton buy_btn;
    [HideInInspector]
    public UILabel yuanjia_txt;
    [HideInInspector]
    public UILabel xianjia_txt;
    [HideInInspector]
    public UILabel fanli_txt;
    [HideInInspector]
    public UILabel vip_txt;
    [HideInInspector]
    public UnityEngine.GameObject icons_go;
    [HideInInspector]
    public UnityEngine.GameObject buyed_go;
    [HideInInspector]
    public UIPanel Panel_togList_pn;
    [HideInInspector]
    public UIGrid Grid_list_grd;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // The three background objects are cached as plain GameObjects, with no component fetched
        // from them.
        bg0_go = mTransform.Find("bg0_go").gameObject;
        bg1_go = mTransform.Find("bg1_go").gameObject;
        bg2_go = mTransform.Find("bg2_go").gameObject;
        buy_btn = mTransform.Find("buy_btn").GetComponent<UIButton>();
        yuanjia_txt = mTransform.Find("yuanjia_txt").GetComponent<UILabel>();
        xianjia_txt = mTransform.Find("xianjia_txt").GetComponent<UILabel>();
        fanli_txt = mTransform.Find("fanli_txt").GetComponent<UILabel>();
        vip_txt = mTransform.Find("vip_txt").GetComponent<UILabel>();
        icons_go = mTransform.Find("icons_go").gameObject;
        buyed_go = mTransform.Find("buyed_go").gameObject;
        Panel_togList_pn = mTransform.Find("Panel_togList_pn").GetComponent<UIPanel>();
        // The grid sits inside Panel_togList_pn, so its path goes through that panel; moving the
        // grid in the hierarchy means changing this string.
        Grid_list_grd = mTransform.Find("Panel_togList_pn/Grid_list_grd").GetComponent<UIGrid>();
    }
    
    public override void OnDestroy()
    {
        // Base teardown runs first, then each cached reference is dropped; reading a field after
        // this gives null.
        base.OnDestroy();
        bg0_go = null;
        bg1_go = null;
        bg2_go = null;
        buy_btn = null;
        yuanjia_txt = null;
        xianjia_txt = null;
        fanli_txt = null;
        vip_txt = null;
        icons_go = null;
        buyed_go = null;
        Panel_togList_pn = null;
        Grid_list_grd = null;
    }
}
