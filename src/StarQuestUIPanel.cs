/*
 * Binds a view to fields in four parts: a header of labels and sprites, a board section under
 * Board_go, a PrizePool section and a Right_go column that holds Reward and Rank lists. OnAwake
 * resolves each node by path under mTransform after base.OnAwake, and OnDestroy calls
 * base.OnDestroy and then nulls every field. The three lists Grid_PrizePool_warp, Grid_Reward_warp
 * and Grid_Rank_warp are fetched as MUIWrapContent rather than UIGrid.
 */
using UnityEngine;
using UI;
	public class StarQuestUIPanel : UI.PanelBase {
        /// <summary>
        /// Found under BG, which is not stored; the labels and sprites that follow, up to Board_go,
        /// are direct children of mTransform.
        /// </summary>
        [HideInInspector]
        public GameObject ActivityBG_go;
        [HideInInspector]
        public UILabel Label_Integral_txt;
        [HideInInspector]
        public UILabel Label_time_txt;
        [HideInInspector]
        public UISprite Sprite_Clearance_sp;
        [HideInInspector]
        public UISprite Sprite_Introduction_sp;
        /// <summary>
        /// Board section. The five board sprites live in Obj_Board_go within Panel_Board_pn, while
        /// choicePage_go and the three button objects are direct children of Board_go, outside that
        /// panel.
        /// </summary>
        [HideInInspector]
        public GameObject Board_go;
        [HideInInspector]
        public UIPanel Panel_Board_pn;
        [HideInInspector]
        public GameObject Obj_Board_go;
        [HideInInspector]
        public UISprite Sprite_Board01_sp;
        [HideInInspector]
        public UISprite Sprite_Board02_sp;
        [HideInInspector]
        public UISprite Sprite_Board03_sp;
        [HideInInspector]
        public UISprite Sprite_Board04_sp;
        [HideInInspector]
        public UISprite Sprite_Board05_sp;
        [HideInInspector]
        public UILabel Label_BoardStarName_txt;
        /// <summary>
        /// Sibling of Obj_Board_go inside Panel_Board_pn, kept as a GameObject with no component
        /// fetched.
        /// </summary>
        [HideInInspector]
        public GameObject Clearance_success_go;
        [HideInInspector]
        public GameObject choicePage_go;
        /// <summary>
        /// Button_MScroll_go, Button_left_go and Button_right_go are stored as GameObjects only; no
        /// button component is looked up for them.
        /// </summary>
        [HideInInspector]
        public GameObject Button_MScroll_go;
        [HideInInspector]
        public GameObject Button_left_go;
        [HideInInspector]
        public GameObject Button_right_go;
        /// <summary>
        /// Panel_PrizePool_pn and its list come from PrizePool, whose Lottery child holds the
        /// sprites and labels that follow.
        /// </summary>
        [HideInInspector]
        public UIPanel Panel_PrizePool_pn;
        /// <summary>
        /// Fetched as MUIWrapContent; the Reward and Rank lists further down use the same component
        /// type.
        /// </summary>
        [HideInInspector]
        public MUIWrapContent Grid_PrizePool_warp;
        [HideInInspector]
        public UISprite Sprite_One_sp;
        [HideInInspector]
        public UISprite Sprite_Ten_sp;
        /// <summary>
        /// ItemOne and ItemTen under Lottery each contribute a sprite and a label, and the two
        /// container nodes are not stored.
        /// </summary>
        [HideInInspector]
        public UISprite Sprite_ItemOneSp_sp;
        [HideInInspector]
        public UILabel Label_ItemOneNum_txt;
        [HideInInspector]
        public UISprite Sprite_ItemTenSp_sp;
        [HideInInspector]
        public UILabel Label_ItemTenNum_txt;
        [HideInInspector]
        public UILabel Label_Free_txt;
        /// <summary>
        /// A direct child of PrizePool, not of Lottery.
        /// </summary>
        [HideInInspector]
        public UILabel Label_RechargeInfor_txt;
        [HideInInspector]
        public GameObject Right_go;
        [HideInInspector]
        public UISprite Sprite_OpenWindow_sp;
        /// <summary>
        /// RankAndReward_go groups the Reward and Rank subtrees and Sprite_Close_sp, while
        /// Sprite_OpenWindow_sp sits beside it under Right_go.
        /// </summary>
        [HideInInspector]
        public GameObject RankAndReward_go;
        [HideInInspector]
        public UIPanel Panel_reward_pn;
        [HideInInspector]
        public MUIWrapContent Grid_Reward_warp;
        /// <summary>
        /// Label_Refresh_txt and MyRanking_txt are found under Rank beside Panel_Rank_pn, not
        /// inside that panel.
        /// </summary>
        [HideInInspector]
        public UIPanel Panel_Rank_pn;
        [HideInInspector]
        public MUIWrapContent Grid_Rank_warp;
        [HideInInspector]
        public UILabel Label_Refresh_txt;
        [HideInInspector]
        public UILabel MyRanking_txt;
        [HideInInspector]
        public UISprite Sprite_Close_sp;
        /// <summary>
        /// Runs base.OnAwake before the lookups through mTransform. The assignments run in order,
        /// so if any path fails, Find returns null, the chained call throws, and every field after
        /// it stays unassigned. Renaming Board_go, for example, breaks every lookup from Board_go
        /// through Button_right_go in one go.
        /// </summary>
        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            ActivityBG_go = mTransform.Find("BG/ActivityBG_go").gameObject;
            Label_Integral_txt = mTransform.Find("Label_Integral_txt").GetComponent<UILabel>();
            Label_time_txt = mTransform.Find("Label_time_txt").GetComponent<UILabel>();
            Sprite_Clearance_sp = mTransform.Find("Sprite_Clearance_sp").GetComponent<UISprite>();
            Sprite_Introduction_sp = mTransform.Find("Sprite_Introduction_sp").GetComponent<UISprite>();
            Board_go = mTransform.Find("Board_go").gameObject;
            Panel_Board_pn = mTransform.Find("Board_go/Panel_Board_pn").GetComponent<UIPanel>();
            Obj_Board_go = mTransform.Find("Board_go/Panel_Board_pn/Obj_Board_go").gameObject;
            Sprite_Board01_sp = mTransform.Find("Board_go/Panel_Board_pn/Obj_Board_go/Sprite_Board01_sp").GetComponent<UISprite>();
            Sprite_Board02_sp = mTransform.Find("Board_go/Panel_Board_pn/Obj_Board_go/Sprite_Board02_sp").GetComponent<UISprite>();
            Sprite_Board03_sp = mTransform.Find("Board_go/Panel_Board_pn/Obj_Board_go/Sprite_Board03_sp").GetComponent<UISprite>();
            Sprite_Board04_sp = mTransform.Find("Board_go/Panel_Board_pn/Obj_Board_go/Sprite_Board04_sp").GetComponent<UISprite>();
            Sprite_Board05_sp = mTransform.Find("Board_go/Panel_Board_pn/Obj_Board_go/Sprite_Board05_sp").GetComponent<UISprite>();
            Label_BoardStarName_txt = mTransform.Find("Board_go/Panel_Board_pn/Label_BoardStarName_txt").GetComponent<UILabel>();
            Clearance_success_go = mTransform.Find("Board_go/Panel_Board_pn/Clearance_success_go").gameObject;
            choicePage_go = mTransform.Find("Board_go/choicePage_go").gameObject;
            Button_MScroll_go = mTransform.Find("Board_go/Button_MScroll_go").gameObject;
            Button_left_go = mTransform.Find("Board_go/Button_left_go").gameObject;
            Button_right_go = mTransform.Find("Board_go/Button_right_go").gameObject;
            Panel_PrizePool_pn = mTransform.Find("PrizePool/Panel_PrizePool_pn").GetComponent<UIPanel>();
            Grid_PrizePool_warp = mTransform.Find("PrizePool/Panel_PrizePool_pn/Grid_PrizePool_warp").GetComponent<MUIWrapContent>();
            Sprite_One_sp = mTransform.Find("PrizePool/Lottery/Sprite_One_sp").GetComponent<UISprite>();
            Sprite_Ten_sp = mTransform.Find("PrizePool/Lottery/Sprite_Ten_sp").GetComponent<UISprite>();
            Sprite_ItemOneSp_sp = mTransform.Find("PrizePool/Lottery/ItemOne/Sprite_ItemOneSp_sp").GetComponent<UISprite>();
            Label_ItemOneNum_txt = mTransform.Find("PrizePool/Lottery/ItemOne/Label_ItemOneNum_txt").GetComponent<UILabel>();
            Sprite_ItemTenSp_sp = mTransform.Find("PrizePool/Lottery/ItemTen/Sprite_ItemTenSp_sp").GetComponent<UISprite>();
            Label_ItemTenNum_txt = mTransform.Find("PrizePool/Lottery/ItemTen/Label_ItemTenNum_txt").GetComponent<UILabel>();
            Label_Free_txt = mTransform.Find("PrizePool/Lottery/Label_Free_txt").GetComponent<UILabel>();
            Label_RechargeInfor_txt = mTransform.Find("PrizePool/Label_RechargeInfor_txt").GetComponent<UILabel>();
            Right_go = mTransform.Find("Right_go").gameObject;
            Sprite_OpenWindow_sp = mTransform.Find("Right_go/Sprite_OpenWindow_sp").GetComponent<UISprite>();
            RankAndReward_go = mTransform.Find("Right_go/RankAndReward_go").gameObject;
            Panel_reward_pn = mTransform.Find("Right_go/RankAndReward_go/Reward/Panel_reward_pn").GetComponent<UIPanel>();
            Grid_Reward_warp = mTransform.Find("Right_go/RankAndReward_go/Reward/Panel_reward_pn/Grid_Reward_warp").GetComponent<MUIWrapContent>();
            Panel_Rank_pn = mTransform.Find("Right_go/RankAndReward_go/Rank/Panel_Rank_pn").GetComponent<UIPanel>();
            Grid_Rank_warp = mTransform.Find("Right_go/RankAndReward_go/Rank/Panel_Rank_pn/Grid_Rank_warp").GetComponent<MUIWrapContent>();
            Label_Refresh_txt = mTransform.Find("Right_go/RankAndReward_go/Rank/Label_Refresh_txt").GetComponent<UILabel>();
            MyRanking_txt = mTransform.Find("Right_go/RankAndReward_go/Rank/MyRanking_txt").GetComponent<UILabel>();
            Sprite_Close_sp = mTransform.Find("Right_go/RankAndReward_go/Sprite_Close_sp").GetComponent<UISprite>();
        }
        /// <summary>
        /// Calls base.OnDestroy first, then drops each reference taken in OnAwake, including the
        /// three MUIWrapContent lists.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            ActivityBG_go = null; 
            Label_Integral_txt = null; 
            Label_time_txt = null; 
            Sprite_Clearance_sp = null; 
            Sprite_Introduction_sp = null; 
            Board_go = null; 
            Panel_Board_pn = null; 
            Obj_Board_go = null; 
            Sprite_Board01_sp = null; 
            Sprite_Board02_sp = null; 
            Sprite_Board03_sp = null; 
            Sprite_Board04_sp = null; 
            Sprite_Board05_sp = null; 
            Label_BoardStarName_txt = null; 
            Clearance_success_go = null; 
            choicePage_go = null; 
            Button_MScroll_go = null; 
            Button_left_go = null; 
            Button_right_go = null; 
            Panel_PrizePool_pn = null; 
            Grid_PrizePool_warp = null; 
            Sprite_One_sp = null; 
            Sprite_Ten_sp = null; 
            Sprite_ItemOneSp_sp = null; 
            Label_ItemOneNum_txt = null; 
            Sprite_ItemTenSp_sp = null; 
            Label_ItemTenNum_txt = null; 
            Label_Free_txt = null; 
            Label_RechargeInfor_txt = null; 
            Right_go = null; 
            Sprite_OpenWindow_sp = null; 
            RankAndReward_go = null; 
            Panel_reward_pn = null; 
            Grid_Reward_warp = null; 
            Panel_Rank_pn = null; 
            Grid_Rank_warp = null; 
            Label_Refresh_txt = null; 
            MyRanking_txt = null; 
            Sprite_Close_sp = null;
        }
	}
