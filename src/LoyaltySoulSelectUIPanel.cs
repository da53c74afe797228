/*
 * Binds a list-and-confirm view's hierarchy to typed fields: OnAwake resolves each node by its
 * path under mTransform, and OnDestroy clears the fields to null after base teardown. Its Back_pn
 * and Panel_Tip_pn paths are the same as in LoyaltySoulRewardSelectUIPanel. This panel adds two
 * background sprites and a Button_GetAll_btn, and its list sits under Panel_Loyalty_pn.
 */
using UnityEngine;


public class LoyaltySoulSelectUIPanel : UI.PanelBase {
    /// <summary>
    /// Both background sprites are looked up under a node named BG that has no field of its own.
    /// </summary>
    [HideInInspector]
    public UISprite Sprite_equipBG_sp;
    [HideInInspector]
    public UISprite Sprite_ItemBG_sp;
    [HideInInspector]
    public UIPanel Panel_Loyalty_pn;
    [HideInInspector]
    public MUIWrapContent MUI_LoyaltySoulItem_warp;
    /// <summary>
    /// Obj_Loyalty_go is the parent of the two labels and both buttons, so its active state gates
    /// all four.
    /// </summary>
    [HideInInspector]
    public GameObject Obj_Loyalty_go;
    [HideInInspector]
    public UILabel Label_seleteNum_title_txt;
    [HideInInspector]
    public UILabel Obj_seleteNum_txt;
    [HideInInspector]
    public UIButton Button_GetAll_btn;
    [HideInInspector]
    public UIButton Button_sure_btn;
    [HideInInspector]
    public UIPanel Back_pn;
    [HideInInspector]
    public UIButton Back_btn;
    [HideInInspector]
    public UIPanel Panel_Tip_pn;
    [HideInInspector]
    public GameObject Button_GoToShop_go;
    [HideInInspector]
    public GameObject Button_GoToExplore_go;
    [HideInInspector]
    public UILabel TipInfo_txt;


    /// <summary>
    /// The first lookup that misses a path segment throws from gameObject or GetComponent on the
    /// null Transform. That field and every later one are left unset.
    /// </summary>
    public override void OnAwake(GameObject viewGO) {
        base.OnAwake(viewGO);
        this.Sprite_equipBG_sp = mTransform.Find("BG/Sprite_equipBG_sp").GetComponent<UISprite>();
        this.Sprite_ItemBG_sp = mTransform.Find("BG/Sprite_ItemBG_sp").GetComponent<UISprite>();
        this.Panel_Loyalty_pn = mTransform.Find("Panel_Loyalty_pn").GetComponent<UIPanel>();
        this.MUI_LoyaltySoulItem_warp = mTransform.Find("Panel_Loyalty_pn/MUI_LoyaltySoulItem_warp").GetComponent<MUIWrapContent>();
        this.Obj_Loyalty_go = mTransform.Find("Obj_Loyalty_go").gameObject;
        this.Label_seleteNum_title_txt = mTransform.Find("Obj_Loyalty_go/Label_seleteNum_title_txt").GetComponent<UILabel>();
        this.Obj_seleteNum_txt = mTransform.Find("Obj_Loyalty_go/Obj_seleteNum_txt").GetComponent<UILabel>();
        this.Button_GetAll_btn = mTransform.Find("Obj_Loyalty_go/Button_GetAll_btn").GetComponent<UIButton>();
        this.Button_sure_btn = mTransform.Find("Obj_Loyalty_go/Button_sure_btn").GetComponent<UIButton>();
        this.Back_pn = mTransform.Find("Back_pn").GetComponent<UIPanel>();
        this.Back_btn = mTransform.Find("Back_pn/Back_btn").GetComponent<UIButton>();
        this.Panel_Tip_pn = mTransform.Find("Panel_Tip_pn").GetComponent<UIPanel>();
        this.Button_GoToShop_go = mTransform.Find("Panel_Tip_pn/Button_GoToShop_go").gameObject;
        this.Button_GoToExplore_go = mTransform.Find("Panel_Tip_pn/Button_GoToExplore_go").gameObject;
        this.TipInfo_txt = mTransform.Find("Panel_Tip_pn/TipInfo_txt").GetComponent<UILabel>();
    }

    /// <summary>
    /// Clears every field so no destroyed view object stays referenced; OnAwake is the only place
    /// in this class that assigns them again.
    /// </summary>
    public override void OnDestroy() {
        base.OnDestroy();
        this.Sprite_equipBG_sp = null;
        this.Sprite_ItemBG_sp = null;
        this.Panel_Loyalty_pn = null;
        this.MUI_LoyaltySoulItem_warp = null;
        this.Obj_Loyalty_go = null;
        this.Label_seleteNum_title_txt = null;
        this.Obj_seleteNum_txt = null;
        this.Button_GetAll_btn = null;
        this.Button_sure_btn = null;
        this.Back_pn = null;
        this.Back_btn = null;
        this.Panel_Tip_pn = null;
        this.Button_GoToShop_go = null;
        this.Button_GoToExplore_go = null;
        this.TipInfo_txt = null;
    }
}
