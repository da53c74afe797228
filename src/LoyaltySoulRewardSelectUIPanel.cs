/*
 * Binds a selection view's hierarchy to typed fields: OnAwake resolves each node by its path under
 * mTransform and stores the GameObject or one component, and OnDestroy sets every field back to
 * null after base teardown. The nodes form several groups: a scrolling list inside
 * Panel_LoyaltyGift_pn, and an area with two labels and a confirm button. There is also a group of
 * four toggles with six step buttons and a center label, a back button inside Back_pn, and a tip
 * panel with two buttons and a label.
 */
using UnityEngine;


/// <summary>
/// Like the other UI.PanelBase subclasses here, it calls the base OnAwake and OnDestroy before
/// doing its own work.
/// </summary>
public class LoyaltySoulRewardSelectUIPanel : UI.PanelBase {
    [HideInInspector]
    public UIPanel Panel_LoyaltyGift_pn;
    [HideInInspector]
    public MUIWrapContent MUI_LoyaltySoulItem_warp;
    [HideInInspector]
    public GameObject Obj_LoyaltyGift_go;
    [HideInInspector]
    public UILabel Label_curSelectExp_txt;
    [HideInInspector]
    public UILabel Obj_needExp_txt;
    [HideInInspector]
    public UIButton Button_sure_btn;
    [HideInInspector]
    public GameObject ToggleGroup_go;
    /// <summary>
    /// The four UIToggle fields are siblings under ToggleGroup_go and are looked up one by one;
    /// nothing in this class links them to each other.
    /// </summary>
    [HideInInspector]
    public UIToggle Sprite_Wei_tog;
    [HideInInspector]
    public UIToggle Sprite_Shu_tog;
    [HideInInspector]
    public UIToggle Sprite_Wu_tog;
    [HideInInspector]
    public UIToggle Sprite_Qun_tog;
    /// <summary>
    /// most_go sits inside ToggleGroup_go and is the parent of the six step buttons and
    /// Label_center_txt, so hiding most_go hides all seven. Deactivating ToggleGroup_go hides the
    /// toggles and most_go together.
    /// </summary>
    [HideInInspector]
    public GameObject most_go;
    [HideInInspector]
    public GameObject Button_Addone_go;
    [HideInInspector]
    public GameObject Button_Addten_go;
    [HideInInspector]
    public GameObject Button_AddHundred_go;
    [HideInInspector]
    public GameObject Button_Cutten_go;
    [HideInInspector]
    public GameObject Button_Cutone_go;
    [HideInInspector]
    public GameObject Button_CutHundred_go;
    [HideInInspector]
    public UILabel Label_center_txt;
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
    /// If a path segment is missing, Find returns null and the following gameObject or GetComponent
    /// call throws. The first bad path therefore ends OnAwake and leaves every later field null.
    /// </summary>
    public override void OnAwake(GameObject viewGO) {
        base.OnAwake(viewGO);
        this.Panel_LoyaltyGift_pn = mTransform.Find("Panel_LoyaltyGift_pn").GetComponent<UIPanel>();
        // MUI_LoyaltySoulItem_warp is the only MUIWrapContent here, and it is looked up as a child
        // of the panel node, not of Obj_LoyaltyGift_go.
        this.MUI_LoyaltySoulItem_warp = mTransform.Find("Panel_LoyaltyGift_pn/MUI_LoyaltySoulItem_warp").GetComponent<MUIWrapContent>();
        this.Obj_LoyaltyGift_go = mTransform.Find("Obj_LoyaltyGift_go").gameObject;
        this.Label_curSelectExp_txt = mTransform.Find("Obj_LoyaltyGift_go/Label_curSelectExp_txt").GetComponent<UILabel>();
        this.Obj_needExp_txt = mTransform.Find("Obj_LoyaltyGift_go/Obj_needExp_txt").GetComponent<UILabel>();
        this.Button_sure_btn = mTransform.Find("Obj_LoyaltyGift_go/Button_sure_btn").GetComponent<UIButton>();
        this.ToggleGroup_go = mTransform.Find("ToggleGroup_go").gameObject;
        this.Sprite_Wei_tog = mTransform.Find("ToggleGroup_go/Sprite_Wei_tog").GetComponent<UIToggle>();
        this.Sprite_Shu_tog = mTransform.Find("ToggleGroup_go/Sprite_Shu_tog").GetComponent<UIToggle>();
        this.Sprite_Wu_tog = mTransform.Find("ToggleGroup_go/Sprite_Wu_tog").GetComponent<UIToggle>();
        this.Sprite_Qun_tog = mTransform.Find("ToggleGroup_go/Sprite_Qun_tog").GetComponent<UIToggle>();
        this.most_go = mTransform.Find("ToggleGroup_go/most_go").gameObject;
        this.Button_Addone_go = mTransform.Find("ToggleGroup_go/most_go/Button_Addone_go").gameObject;
        this.Button_Addten_go = mTransform.Find("ToggleGroup_go/most_go/Button_Addten_go").gameObject;
        this.Button_AddHundred_go = mTransform.Find("ToggleGroup_go/most_go/Button_AddHundred_go").gameObject;
        this.Button_Cutten_go = mTransform.Find("ToggleGroup_go/most_go/Button_Cutten_go").gameObject;
        this.Button_Cutone_go = mTransform.Find("ToggleGroup_go/most_go/Button_Cutone_go").gameObject;
        this.Button_CutHundred_go = mTransform.Find("ToggleGroup_go/most_go/Button_CutHundred_go").gameObject;
        this.Label_center_txt = mTransform.Find("ToggleGroup_go/most_go/Label_center_txt").GetComponent<UILabel>();
        this.Back_pn = mTransform.Find("Back_pn").GetComponent<UIPanel>();
        this.Back_btn = mTransform.Find("Back_pn/Back_btn").GetComponent<UIButton>();
        this.Panel_Tip_pn = mTransform.Find("Panel_Tip_pn").GetComponent<UIPanel>();
        this.Button_GoToShop_go = mTransform.Find("Panel_Tip_pn/Button_GoToShop_go").gameObject;
        this.Button_GoToExplore_go = mTransform.Find("Panel_Tip_pn/Button_GoToExplore_go").gameObject;
        this.TipInfo_txt = mTransform.Find("Panel_Tip_pn/TipInfo_txt").GetComponent<UILabel>();
    }

    /// <summary>
    /// Drops every reference so the panel no longer holds view objects after teardown. A field
    /// added later needs matching lines here and in OnAwake.
    /// </summary>
    public override void OnDestroy() {
        base.OnDestroy();
        this.Panel_LoyaltyGift_pn = null;
        this.MUI_LoyaltySoulItem_warp = null;
        this.Obj_LoyaltyGift_go = null;
        this.Label_curSelectExp_txt = null;
        this.Obj_needExp_txt = null;
        this.Button_sure_btn = null;
        this.ToggleGroup_go = null;
        this.Sprite_Wei_tog = null;
        this.Sprite_Shu_tog = null;
        this.Sprite_Wu_tog = null;
        this.Sprite_Qun_tog = null;
        this.most_go = null;
        this.Button_Addone_go = null;
        this.Button_Addten_go = null;
        this.Button_AddHundred_go = null;
        this.Button_Cutten_go = null;
        this.Button_Cutone_go = null;
        this.Button_CutHundred_go = null;
        this.Label_center_txt = null;
        this.Back_pn = null;
        this.Back_btn = null;
        this.Panel_Tip_pn = null;
        this.Button_GoToShop_go = null;
        this.Button_GoToExplore_go = null;
        this.TipInfo_txt = null;
    }
}
