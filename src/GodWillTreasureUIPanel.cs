/*
 * Binds a large panel's widgets in OnAwake, each by a fixed path from mTransform after
 * base.OnAwake, and nulls every reference in OnDestroy. Obj_Look_go holds a bar with three stage
 * blocks and a bar sprite, a row of three buttons with a time label and a scrollable grid, and one
 * more label. Obj_Right_go holds a reward list with a text label, a ranking list with a block of
 * three labels, and a refresh section with a button, two labels and one more object. Separate
 * branches carry a map object, a purchase list and a click-box panel.
 */
using UnityEngine;

/// <summary>
/// 神器幻境宝藏界面 
/// </summary>
public class GodWillTreasureUIPanel : UI.PanelBase
{
        /// <summary>
        /// Hidden from the Inspector but public; every field in this class is assigned in OnAwake.
        /// </summary>
        [HideInInspector ]
        public GameObject Obj_Look_go;
        [HideInInspector ]
        public GameObject Obj_IntegralBar_go;
        [HideInInspector ]
        public GameObject StateProgress01_go;
        [HideInInspector ]
        public UILabel StateProgress01_txt;
        [HideInInspector ]
        public GameObject BoxEffect01_go;
        [HideInInspector ]
        public GameObject StateProgress02_go;
        [HideInInspector ]
        public UILabel StateProgress02_txt;
        [HideInInspector ]
        public GameObject BoxEffect02_go;
        [HideInInspector ]
        public GameObject StateProgress03_go;
        [HideInInspector ]
        public UILabel StateProgress03_txt;
        [HideInInspector ]
        public GameObject BoxEffect03_go;
        [HideInInspector ]
        public UISprite ProgressBar_sp;
        [HideInInspector ]
        public GameObject Obj_HotSpot_go;
        [HideInInspector ]
        public UIButton introduce_btn;
        [HideInInspector ]
        public UIButton YuLan_btn;
        [HideInInspector ]
        public UIButton huoqu_btn;
        [HideInInspector ]
        public UILabel TimeLabel_txt;
        [HideInInspector ]
        public GameObject HotSpot_go;
        [HideInInspector ]
        public UIPanel Panel_pro_pn;
        [HideInInspector ]
        public GameObject Grid_redian_go;
        [HideInInspector ]
        public UILabel Label_FlyUp_txt;
        [HideInInspector ]
        public GameObject NationalMap_go;
        [HideInInspector ]
        public GameObject Obj_PurchaseProps_go;
        [HideInInspector ]
        public UIPanel Panel_PurchaseProps_pn;
        [HideInInspector ]
        public MUIWrapContent Grid_PurchaseProps_warp;
        [HideInInspector ]
        public GameObject Obj_Right_go;
        [HideInInspector ]
        public GameObject Obj_RankingReward_go;
        [HideInInspector ]
        public UILabel StandardInfo_txt;
        [HideInInspector ]
        public UIPanel RankingReward_pn;
        [HideInInspector ]
        public MUIWrapContent Grid_RankingReward_warp;
        [HideInInspector ]
        public GameObject Obj_IntegralRanking_go;
        [HideInInspector ]
        public UIButton Refresh_btn;
        [HideInInspector ]
        public UIPanel IntegralRanking_pn;
        [HideInInspector ]
        public MUIWrapContent Grid_IntegralRanking_pn_warp;
        [HideInInspector ]
        public GameObject Obj_MyIntegral_go;
        [HideInInspector ]
        public UILabel MyIntegral_txt;
        [HideInInspector ]
        public UILabel MyRanking_txt;
        [HideInInspector ]
        public UILabel Note_txt;
        [HideInInspector ]
        public GameObject Obj_RefreshTreasure_go;
        [HideInInspector ]
        public UIButton Button_Refresh_btn;
        [HideInInspector ]
        public UILabel Label_buy_txt;
        [HideInInspector ]
        public UILabel Label_PropNum_txt;
        [HideInInspector ]
        public GameObject AddProp_go;
        [HideInInspector ]
        public UIPanel ClickBox_pn;
        [HideInInspector ]
        public GameObject ClickBox_go;
public override void OnAwake(GameObject viewGO)
{
		// Nothing in OnAwake checks Find for null, so one renamed node throws at its line and
		// leaves all fields after it unassigned.
		base.OnAwake(viewGO);
        this.Obj_Look_go = this.mTransform.Find("Obj_Look_go").gameObject;
        this.Obj_IntegralBar_go = this.mTransform.Find("Obj_Look_go/Obj_IntegralBar_go").gameObject;
        // The three stage blocks share one shape: StateProgressNN_go holds StateProgressNN_txt and
        // BoxEffectNN_go. A further stage needs a new trio of fields, three lookups here and three
        // resets in OnDestroy.
        this.StateProgress01_go = this.mTransform.Find("Obj_Look_go/Obj_IntegralBar_go/StateProgress01_go").gameObject;
        this.StateProgress01_txt = this.mTransform.Find("Obj_Look_go/Obj_IntegralBar_go/StateProgress01_go/StateProgress01_txt").GetComponent<UILabel>();
        this.BoxEffect01_go = this.mTransform.Find("Obj_Look_go/Obj_IntegralBar_go/StateProgress01_go/BoxEffect01_go").gameObject;
        this.StateProgress02_go = this.mTransform.Find("Obj_Look_go/Obj_IntegralBar_go/StateProgress02_go").gameObject;
        this.StateProgress02_txt = this.mTransform.Find("Obj_Look_go/Obj_IntegralBar_go/StateProgress02_go/StateProgress02_txt").GetComponent<UILabel>();
        this.BoxEffect02_go = this.mTransform.Find("Obj_Look_go/Obj_IntegralBar_go/StateProgress02_go/BoxEffect02_go").gameObject;
        this.StateProgress03_go = this.mTransform.Find("Obj_Look_go/Obj_IntegralBar_go/StateProgress03_go").gameObject;
        this.StateProgress03_txt = this.mTransform.Find("Obj_Look_go/Obj_IntegralBar_go/StateProgress03_go/StateProgress03_txt").GetComponent<UILabel>();
        this.BoxEffect03_go = this.mTransform.Find("Obj_Look_go/Obj_IntegralBar_go/StateProgress03_go/BoxEffect03_go").gameObject;
        // ProgressBar_sp sits beside the stage blocks, directly under Obj_IntegralBar_go, not
        // inside any of them.
        this.ProgressBar_sp = this.mTransform.Find("Obj_Look_go/Obj_IntegralBar_go/ProgressBar_sp").GetComponent<UISprite>();
        this.Obj_HotSpot_go = this.mTransform.Find("Obj_Look_go/Obj_HotSpot_go").gameObject;
        // introduce_btn, YuLan_btn, huoqu_btn and TimeLabel_txt are all direct children of
        // Obj_HotSpot_go.
        this.introduce_btn = this.mTransform.Find("Obj_Look_go/Obj_HotSpot_go/introduce_btn").GetComponent<UIButton>();
        this.YuLan_btn = this.mTransform.Find("Obj_Look_go/Obj_HotSpot_go/YuLan_btn").GetComponent<UIButton>();
        this.huoqu_btn = this.mTransform.Find("Obj_Look_go/Obj_HotSpot_go/huoqu_btn").GetComponent<UIButton>();
        this.TimeLabel_txt = this.mTransform.Find("Obj_Look_go/Obj_HotSpot_go/TimeLabel_txt").GetComponent<UILabel>();
        // HotSpot_go is a child of Obj_HotSpot_go and differs from it only by the Obj_ prefix; it
        // in turn holds Panel_pro_pn and that panel's Grid_redian_go.
        this.HotSpot_go = this.mTransform.Find("Obj_Look_go/Obj_HotSpot_go/HotSpot_go").gameObject;
        this.Panel_pro_pn = this.mTransform.Find("Obj_Look_go/Obj_HotSpot_go/HotSpot_go/Panel_pro_pn").GetComponent<UIPanel>();
        this.Grid_redian_go = this.mTransform.Find("Obj_Look_go/Obj_HotSpot_go/HotSpot_go/Panel_pro_pn/Grid_redian_go").gameObject;
        // Label_FlyUp_txt hangs straight off Obj_Look_go, outside the bar and hot-spot branches.
        this.Label_FlyUp_txt = this.mTransform.Find("Obj_Look_go/Label_FlyUp_txt").GetComponent<UILabel>();
        // BG is a path segment only; NationalMap_go is the single node bound under it.
        this.NationalMap_go = this.mTransform.Find("BG/NationalMap_go").gameObject;
        this.Obj_PurchaseProps_go = this.mTransform.Find("Obj_PurchaseProps_go").gameObject;
        this.Panel_PurchaseProps_pn = this.mTransform.Find("Obj_PurchaseProps_go/Panel_PurchaseProps_pn").GetComponent<UIPanel>();
        // If the node exists but lacks an MUIWrapContent, GetComponent gives null without
        // throwing. The field then stays null, and the problem surfaces only where the list is
        // used.
        this.Grid_PurchaseProps_warp = this.mTransform.Find("Obj_PurchaseProps_go/Panel_PurchaseProps_pn/Grid_PurchaseProps_warp").GetComponent<MUIWrapContent>();
        this.Obj_Right_go = this.mTransform.Find("Obj_Right_go").gameObject;
        // Obj_RankingReward_go, Obj_IntegralRanking_go and Obj_RefreshTreasure_go are the three
        // branches bound under Obj_Right_go, each looked up by its full path.
        this.Obj_RankingReward_go = this.mTransform.Find("Obj_Right_go/Obj_RankingReward_go").gameObject;
        this.StandardInfo_txt = this.mTransform.Find("Obj_Right_go/Obj_RankingReward_go/StandardInfo_txt").GetComponent<UILabel>();
        this.RankingReward_pn = this.mTransform.Find("Obj_Right_go/Obj_RankingReward_go/RankingReward_pn").GetComponent<UIPanel>();
        // Like Grid_PurchaseProps_warp, this grid and the ranking grid below are fetched as
        // MUIWrapContent, so the same null-without-throw case applies to them.
        this.Grid_RankingReward_warp = this.mTransform.Find("Obj_Right_go/Obj_RankingReward_go/RankingReward_pn/Grid_RankingReward_warp").GetComponent<MUIWrapContent>();
        this.Obj_IntegralRanking_go = this.mTransform.Find("Obj_Right_go/Obj_IntegralRanking_go").gameObject;
        // Refresh_btn under Obj_IntegralRanking_go is a different node from Button_Refresh_btn
        // under Obj_RefreshTreasure_go; keep the two fields apart when editing either branch.
        this.Refresh_btn = this.mTransform.Find("Obj_Right_go/Obj_IntegralRanking_go/Refresh_btn").GetComponent<UIButton>();
        this.IntegralRanking_pn = this.mTransform.Find("Obj_Right_go/Obj_IntegralRanking_go/IntegralRanking_pn").GetComponent<UIPanel>();
        // The grid node here is named Grid_IntegralRanking_pn_warp, with pn in the middle, and the
        // lookup string must match it exactly.
        this.Grid_IntegralRanking_pn_warp = this.mTransform.Find("Obj_Right_go/Obj_IntegralRanking_go/IntegralRanking_pn/Grid_IntegralRanking_pn_warp").GetComponent<MUIWrapContent>();
        this.Obj_MyIntegral_go = this.mTransform.Find("Obj_Right_go/Obj_IntegralRanking_go/Obj_MyIntegral_go").gameObject;
        // MyIntegral_txt, MyRanking_txt and Note_txt are the three labels inside
        // Obj_MyIntegral_go.
        this.MyIntegral_txt = this.mTransform.Find("Obj_Right_go/Obj_IntegralRanking_go/Obj_MyIntegral_go/MyIntegral_txt").GetComponent<UILabel>();
        this.MyRanking_txt = this.mTransform.Find("Obj_Right_go/Obj_IntegralRanking_go/Obj_MyIntegral_go/MyRanking_txt").GetComponent<UILabel>();
        this.Note_txt = this.mTransform.Find("Obj_Right_go/Obj_IntegralRanking_go/Obj_MyIntegral_go/Note_txt").GetComponent<UILabel>();
        this.Obj_RefreshTreasure_go = this.mTransform.Find("Obj_Right_go/Obj_RefreshTreasure_go").gameObject;
        this.Button_Refresh_btn = this.mTransform.Find("Obj_Right_go/Obj_RefreshTreasure_go/Button_Refresh_btn").GetComponent<UIButton>();
        // Label_buy_txt is a child of the Button_Refresh_btn node itself, so it moves with the
        // button and is inactive whenever the button is deactivated.
        this.Label_buy_txt = this.mTransform.Find("Obj_Right_go/Obj_RefreshTreasure_go/Button_Refresh_btn/Label_buy_txt").GetComponent<UILabel>();
        // Sprite_shitou is a path segment only, and is the parent of both Label_PropNum_txt and
        // AddProp_go.
        this.Label_PropNum_txt = this.mTransform.Find("Obj_Right_go/Obj_RefreshTreasure_go/Sprite_shitou/Label_PropNum_txt").GetComponent<UILabel>();
        this.AddProp_go = this.mTransform.Find("Obj_Right_go/Obj_RefreshTreasure_go/Sprite_shitou/AddProp_go").gameObject;
        // ClickBox_pn is a separate branch at the root, with a single child node bound as
        // ClickBox_go.
        this.ClickBox_pn = this.mTransform.Find("ClickBox_pn").GetComponent<UIPanel>();
        this.ClickBox_go = this.mTransform.Find("ClickBox_pn/ClickBox_go").gameObject;
}
public override void OnDestroy()
{
		// After base.OnDestroy, each field is set to null in declaration order. A field added to
		// this class needs a matching line here, or it keeps its reference after teardown.
		base.OnDestroy();
        this.Obj_Look_go = null;
        this.Obj_IntegralBar_go = null;
        this.StateProgress01_go = null;
        this.StateProgress01_txt = null;
        this.BoxEffect01_go = null;
        this.StateProgress02_go = null;
        this.StateProgress02_txt = null;
        this.BoxEffect02_go = null;
        this.StateProgress03_go = null;
        this.StateProgress03_txt = null;
        this.BoxEffect03_go = null;
        this.ProgressBar_sp = null;
        this.Obj_HotSpot_go = null;
        this.introduce_btn = null;
        this.YuLan_btn = null;
        this.huoqu_btn = null;
        this.TimeLabel_txt = null;
        this.HotSpot_go = null;
        this.Panel_pro_pn = null;
        this.Grid_redian_go = null;
        this.Label_FlyUp_txt = null;
        this.NationalMap_go = null;
        this.Obj_PurchaseProps_go = null;
        this.Panel_PurchaseProps_pn = null;
        this.Grid_PurchaseProps_warp = null;
        this.Obj_Right_go = null;
        this.Obj_RankingReward_go = null;
        this.StandardInfo_txt = null;
        this.RankingReward_pn = null;
        this.Grid_RankingReward_warp = null;
        this.Obj_IntegralRanking_go = null;
        this.Refresh_btn = null;
        this.IntegralRanking_pn = null;
        this.Grid_IntegralRanking_pn_warp = null;
        this.Obj_MyIntegral_go = null;
        this.MyIntegral_txt = null;
        this.MyRanking_txt = null;
        this.Note_txt = null;
        this.Obj_RefreshTreasure_go = null;
        this.Button_Refresh_btn = null;
        this.Label_buy_txt = null;
        this.Label_PropNum_txt = null;
        this.AddProp_go = null;
        this.ClickBox_pn = null;
        this.ClickBox_go = null;
}
}
