/*
 * Binds a view's node hierarchy to typed fields. OnAwake looks up each child by a slash-separated
 * path under mTransform and stores either the GameObject or its UIPanel, UISprite, UILabel or
 * UIGrid component, and OnDestroy sets every field back to null. The view has three sections under
 * BG_pn (Exploit_go, Other_go and Loyalty_go). Each section has a grid, a time label, and one or
 * two sprite-label pairs in which the label is a child of the sprite. Beside them are a ScrollView
 * block and a title label under bg, and after OnDestroy every field is null.
 */
using UnityEngine;
using UI;
	public class ShopUIPanel : UI.PanelBase {
        /// <summary>
        /// Root panel that holds the Exploit_go, Other_go and Loyalty_go sections. HideInInspector
        /// keeps this public field out of the Inspector; like every field below, it is filled in
        /// code by OnAwake rather than assigned there.
        /// </summary>
        [HideInInspector]
        public UIPanel BG_pn;
        [HideInInspector]
        public GameObject Exploit_go;
        [HideInInspector]
        public UIPanel Select_pn;
        /// <summary>
        /// item3_sp to item6_sp and iconPit_go are all direct children of Select_pn inside the
        /// Exploit_go section.
        /// </summary>
        [HideInInspector]
        public UISprite item3_sp;
        [HideInInspector]
        public UISprite item4_sp;
        [HideInInspector]
        public UISprite item5_sp;
        [HideInInspector]
        public UISprite item6_sp;
        [HideInInspector]
        public GameObject iconPit_go;
        [HideInInspector]
        public GameObject Obj_exploit_go;
        [HideInInspector]
        public UIPanel Panel_exploit_pn;
        /// <summary>
        /// Nested two levels inside Obj_exploit_go, under Panel_exploit_pn; the other and Loyalty
        /// sections repeat this Obj, panel and grid nesting.
        /// </summary>
        [HideInInspector]
        public UIGrid wrap_exploit_grd;
        [HideInInspector]
        public UILabel Exploit_Time_txt;
        /// <summary>
        /// moneyIcon1_sp and moneyIcon2_sp each own a child label (zuan1_txt and zuan2_txt), so
        /// each label's path is its sprite's path plus one segment.
        /// </summary>
        [HideInInspector]
        public UISprite moneyIcon1_sp;
        [HideInInspector]
        public UILabel zuan1_txt;
        [HideInInspector]
        public UISprite moneyIcon2_sp;
        [HideInInspector]
        public UILabel zuan2_txt;
        /// <summary>
        /// Second section. refresh_btn_go is kept as a GameObject only, and no component is fetched
        /// for it.
        /// </summary>
        [HideInInspector]
        public GameObject Other_go;
        [HideInInspector]
        public GameObject refresh_btn_go;
        [HideInInspector]
        public GameObject Obj_other_go;
        [HideInInspector]
        public UIPanel Panel_other_pn;
        [HideInInspector]
        public UIGrid wrap_other_grd;
        [HideInInspector]
        public UILabel Other_Time_txt;
        [HideInInspector]
        public UIPanel Other_bg_pn;
        /// <summary>
        /// This section has only one sprite-label pair, unlike the two pairs in Exploit_go and
        /// Loyalty_go.
        /// </summary>
        [HideInInspector]
        public UISprite moneyIcon_sp;
        [HideInInspector]
        public UILabel zuan_txt;
        [HideInInspector]
        public GameObject Loyalty_go;
        [HideInInspector]
        public GameObject Obj_Loyalty_go;
        [HideInInspector]
        public UIPanel Panel_Loyalty_pn;
        [HideInInspector]
        public UIGrid wrap_Loyalty_grd;
        [HideInInspector]
        public UILabel Loyalty_Time_txt;
        [HideInInspector]
        public UISprite LoyaltymoneyOne_sp;
        [HideInInspector]
        public UILabel LoyaltyMoneyOneNum_txt;
        [HideInInspector]
        public UISprite LoyaltymoneyTwo_sp;
        [HideInInspector]
        public UILabel LoyaltyMoneyTwoNum_txt;
        /// <summary>
        /// Mystery_sp through GridItem_grd sit under ScrollView, which is a sibling of BG_pn and
        /// not inside it.
        /// </summary>
        [HideInInspector]
        public UISprite Mystery_sp;
        [HideInInspector]
        public UILabel mystery_txt;
        [HideInInspector]
        public UIPanel ScrollView_pn;
        [HideInInspector]
        public UIGrid GridItem_grd;
        /// <summary>
        /// Found under bg, outside both BG_pn and ScrollView.
        /// </summary>
        [HideInInspector]
        public UILabel title_txt;
        /// <summary>
        /// Calls base.OnAwake before any lookup, and every lookup goes through the inherited
        /// mTransform. Each path is matched name by name from mTransform down, so renaming or
        /// moving a prefab node changes the result. A missing node makes Find return null, and the
        /// chained GetComponent or gameObject call then throws NullReferenceException and stops the
        /// remaining assignments. A node that exists but lacks the component leaves only that field
        /// null.
        /// </summary>
        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            // A name with no slash matches only a direct child of mTransform.
            BG_pn = mTransform.Find("BG_pn").GetComponent<UIPanel>();
            Exploit_go = mTransform.Find("BG_pn/Exploit_go").gameObject;
            Select_pn = mTransform.Find("BG_pn/Exploit_go/Select_pn").GetComponent<UIPanel>();
            item3_sp = mTransform.Find("BG_pn/Exploit_go/Select_pn/item3_sp").GetComponent<UISprite>();
            item4_sp = mTransform.Find("BG_pn/Exploit_go/Select_pn/item4_sp").GetComponent<UISprite>();
            item5_sp = mTransform.Find("BG_pn/Exploit_go/Select_pn/item5_sp").GetComponent<UISprite>();
            item6_sp = mTransform.Find("BG_pn/Exploit_go/Select_pn/item6_sp").GetComponent<UISprite>();
            iconPit_go = mTransform.Find("BG_pn/Exploit_go/Select_pn/iconPit_go").gameObject;
            Obj_exploit_go = mTransform.Find("BG_pn/Exploit_go/Obj_exploit_go").gameObject;
            Panel_exploit_pn = mTransform.Find("BG_pn/Exploit_go/Obj_exploit_go/Panel_exploit_pn").GetComponent<UIPanel>();
            wrap_exploit_grd = mTransform.Find("BG_pn/Exploit_go/Obj_exploit_go/Panel_exploit_pn/wrap_exploit_grd").GetComponent<UIGrid>();
            Exploit_Time_txt = mTransform.Find("BG_pn/Exploit_go/Exploit_Time_txt").GetComponent<UILabel>();
            moneyIcon1_sp = mTransform.Find("BG_pn/Exploit_go/moneyIcon1_sp").GetComponent<UISprite>();
            zuan1_txt = mTransform.Find("BG_pn/Exploit_go/moneyIcon1_sp/zuan1_txt").GetComponent<UILabel>();
            moneyIcon2_sp = mTransform.Find("BG_pn/Exploit_go/moneyIcon2_sp").GetComponent<UISprite>();
            zuan2_txt = mTransform.Find("BG_pn/Exploit_go/moneyIcon2_sp/zuan2_txt").GetComponent<UILabel>();
            Other_go = mTransform.Find("BG_pn/Other_go").gameObject;
            refresh_btn_go = mTransform.Find("BG_pn/Other_go/refresh_btn_go").gameObject;
            Obj_other_go = mTransform.Find("BG_pn/Other_go/Obj_other_go").gameObject;
            Panel_other_pn = mTransform.Find("BG_pn/Other_go/Obj_other_go/Panel_other_pn").GetComponent<UIPanel>();
            wrap_other_grd = mTransform.Find("BG_pn/Other_go/Obj_other_go/Panel_other_pn/wrap_other_grd").GetComponent<UIGrid>();
            Other_Time_txt = mTransform.Find("BG_pn/Other_go/Other_Time_txt").GetComponent<UILabel>();
            Other_bg_pn = mTransform.Find("BG_pn/Other_go/Other_bg_pn").GetComponent<UIPanel>();
            moneyIcon_sp = mTransform.Find("BG_pn/Other_go/moneyIcon_sp").GetComponent<UISprite>();
            zuan_txt = mTransform.Find("BG_pn/Other_go/moneyIcon_sp/zuan_txt").GetComponent<UILabel>();
            Loyalty_go = mTransform.Find("BG_pn/Loyalty_go").gameObject;
            Obj_Loyalty_go = mTransform.Find("BG_pn/Loyalty_go/Obj_Loyalty_go").gameObject;
            Panel_Loyalty_pn = mTransform.Find("BG_pn/Loyalty_go/Obj_Loyalty_go/Panel_Loyalty_pn").GetComponent<UIPanel>();
            wrap_Loyalty_grd = mTransform.Find("BG_pn/Loyalty_go/Obj_Loyalty_go/Panel_Loyalty_pn/wrap_Loyalty_grd").GetComponent<UIGrid>();
            Loyalty_Time_txt = mTransform.Find("BG_pn/Loyalty_go/Loyalty_Time_txt").GetComponent<UILabel>();
            LoyaltymoneyOne_sp = mTransform.Find("BG_pn/Loyalty_go/LoyaltymoneyOne_sp").GetComponent<UISprite>();
            LoyaltyMoneyOneNum_txt = mTransform.Find("BG_pn/Loyalty_go/LoyaltymoneyOne_sp/LoyaltyMoneyOneNum_txt").GetComponent<UILabel>();
            LoyaltymoneyTwo_sp = mTransform.Find("BG_pn/Loyalty_go/LoyaltymoneyTwo_sp").GetComponent<UISprite>();
            LoyaltyMoneyTwoNum_txt = mTransform.Find("BG_pn/Loyalty_go/LoyaltymoneyTwo_sp/LoyaltyMoneyTwoNum_txt").GetComponent<UILabel>();
            // These lookups run after all the BG_pn ones, so a failure anywhere earlier in the
            // method leaves them unassigned.
            Mystery_sp = mTransform.Find("ScrollView/Mystery_sp").GetComponent<UISprite>();
            mystery_txt = mTransform.Find("ScrollView/Mystery_sp/mystery_txt").GetComponent<UILabel>();
            ScrollView_pn = mTransform.Find("ScrollView/ScrollView_pn").GetComponent<UIPanel>();
            GridItem_grd = mTransform.Find("ScrollView/ScrollView_pn/GridItem_grd").GetComponent<UIGrid>();
            title_txt = mTransform.Find("bg/title_txt").GetComponent<UILabel>();
        }
        /// <summary>
        /// Calls base.OnDestroy first, then clears each field set in OnAwake so this panel no
        /// longer holds references to the view's objects. A later read returns null, and any member
        /// access on it throws.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            BG_pn = null; 
            Exploit_go = null; 
            Select_pn = null; 
            item3_sp = null; 
            item4_sp = null; 
            item5_sp = null; 
            item6_sp = null; 
            iconPit_go = null; 
            Obj_exploit_go = null; 
            Panel_exploit_pn = null; 
            wrap_exploit_grd = null; 
            Exploit_Time_txt = null; 
            moneyIcon1_sp = null; 
            zuan1_txt = null; 
            moneyIcon2_sp = null; 
            zuan2_txt = null; 
            Other_go = null; 
            refresh_btn_go = null; 
            Obj_other_go = null; 
            Panel_other_pn = null; 
            wrap_other_grd = null; 
            Other_Time_txt = null; 
            Other_bg_pn = null; 
            moneyIcon_sp = null; 
            zuan_txt = null; 
            Loyalty_go = null; 
            Obj_Loyalty_go = null; 
            Panel_Loyalty_pn = null; 
            wrap_Loyalty_grd = null; 
            Loyalty_Time_txt = null; 
            LoyaltymoneyOne_sp = null; 
            LoyaltyMoneyOneNum_txt = null; 
            LoyaltymoneyTwo_sp = null; 
            LoyaltyMoneyTwoNum_txt = null; 
            Mystery_sp = null; 
            mystery_txt = null; 
            ScrollView_pn = null; 
            GridItem_grd = null; 
            title_txt = null;
        }
	}
