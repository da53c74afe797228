/*
 * Binds the holiday pack panel's view to typed fields. OnAwake runs the base setup, then looks up
 * each named child by a slash-separated path below mTransform and stores either its GameObject or
 * one NGUI-style component. OnDestroy runs the base teardown, then sets every one of those fields
 * back to null. Other code can only use the fields between the two calls, and every path string
 * must match the view hierarchy exactly.
 */
using UnityEngine;

public class NewHolidayPackUIPanel : UI.PanelBase
{
    /// <summary>
    /// HideInInspector keeps these public fields out of the Unity Inspector, so they are not set by
    /// hand there and get their values only from the lookups in OnAwake.
    /// </summary>
    [HideInInspector]
    public GameObject ActivityBG_go;
    [HideInInspector]
    public UISprite Sprite_One_sp;
    [HideInInspector]
    public UISprite Sprite_Ten_sp;
    [HideInInspector]
    public UISprite Sprite_All_sp;
    [HideInInspector]
    public UISprite Sprite_ItemOneSp_sp;
    [HideInInspector]
    public UILabel Label_ItemOneNum_txt;
    [HideInInspector]
    public UISprite Sprite_ItemTenSp_sp;
    [HideInInspector]
    public UILabel Label_ItemTenNum_txt;
    [HideInInspector]
    public UISprite Sprite_ItemAllSp_sp;
    [HideInInspector]
    public UILabel Label_ItemAllNum_txt;
    [HideInInspector]
    public UILabel Label_donateNum_txt;
    [HideInInspector]
    public UILabel Label_time_txt;
    [HideInInspector]
    public UIGrid Grid_Box_grd;
    [HideInInspector]
    public UISprite Sprite_CheapPack_sp;
    [HideInInspector]
    public UISprite Sprite_Introduction_sp;
    [HideInInspector]
    public GameObject Left_go;
    [HideInInspector]
    public UISprite Sprite_OpenWindow_sp;
    [HideInInspector]
    public GameObject RankAndReward_go;
    [HideInInspector]
    public UIPanel Panel_reward_pn;
    [HideInInspector]
    public MUIWrapContent Grid_Reward_warp;
    [HideInInspector]
    public UIPanel Panel_Rank_pn;
    [HideInInspector]
    public MUIWrapContent Grid_Rank_warp;
    [HideInInspector]
    public UILabel Label_Refresh_txt;
    [HideInInspector]
    public UILabel MyRanking_txt;
    [HideInInspector]
    public UILabel TotalIntegral_txt;
    [HideInInspector]
    public UISprite Sprite_Close_sp;
    public override void OnAwake(GameObject viewGO)
    {
		// Every lookup below reads mTransform, which this class never assigns, so the base call
		// has to come first.
		base.OnAwake(viewGO);
        // Each Find path is relative to mTransform. If a path matches no node, Find returns null
        // and the following .gameObject or GetComponent call throws NullReferenceException, which
        // ends OnAwake and leaves this field and all later ones unset.
        ActivityBG_go = mTransform.Find("BG/ActivityBG_go").gameObject;
        // The three donate sprites and the ItemOne, ItemTen and ItemAll groups below repeat one
        // One, Ten, All pattern. A node found without the requested component makes GetComponent
        // return null, so the field stays null with no error until it is used.
        Sprite_One_sp = mTransform.Find("donate/Sprite_One_sp").GetComponent<UISprite>();
        Sprite_Ten_sp = mTransform.Find("donate/Sprite_Ten_sp").GetComponent<UISprite>();
        Sprite_All_sp = mTransform.Find("donate/Sprite_All_sp").GetComponent<UISprite>();
        Sprite_ItemOneSp_sp = mTransform.Find("donate/ItemOne/Sprite_ItemOneSp_sp").GetComponent<UISprite>();
        Label_ItemOneNum_txt = mTransform.Find("donate/ItemOne/Label_ItemOneNum_txt").GetComponent<UILabel>();
        Sprite_ItemTenSp_sp = mTransform.Find("donate/ItemTen/Sprite_ItemTenSp_sp").GetComponent<UISprite>();
        Label_ItemTenNum_txt = mTransform.Find("donate/ItemTen/Label_ItemTenNum_txt").GetComponent<UILabel>();
        Sprite_ItemAllSp_sp = mTransform.Find("donate/ItemAll/Sprite_ItemAllSp_sp").GetComponent<UISprite>();
        Label_ItemAllNum_txt = mTransform.Find("donate/ItemAll/Label_ItemAllNum_txt").GetComponent<UILabel>();
        Label_donateNum_txt = mTransform.Find("Label_donateNum_txt").GetComponent<UILabel>();
        Label_time_txt = mTransform.Find("Label_time_txt").GetComponent<UILabel>();
        Grid_Box_grd = mTransform.Find("Grid_Box_grd").GetComponent<UIGrid>();
        Sprite_CheapPack_sp = mTransform.Find("Sprite_CheapPack_sp").GetComponent<UISprite>();
        Sprite_Introduction_sp = mTransform.Find("Sprite_Introduction_sp").GetComponent<UISprite>();
        // Left_go is stored here and is also the first segment of the next ten paths. Those paths
        // start again from mTransform rather than from this node, so renaming Left_go in the view
        // breaks eleven lookups at once.
        Left_go = mTransform.Find("Left_go").gameObject;
        Sprite_OpenWindow_sp = mTransform.Find("Left_go/Sprite_OpenWindow_sp").GetComponent<UISprite>();
        RankAndReward_go = mTransform.Find("Left_go/RankAndReward_go").gameObject;
        Panel_reward_pn = mTransform.Find("Left_go/RankAndReward_go/Reward/Panel_reward_pn").GetComponent<UIPanel>();
        // The reward wrap content is looked up as a child of the Panel_reward_pn node just found.
        // The rank panel and its wrap content below use the same panel-then-child layout.
        Grid_Reward_warp = mTransform.Find("Left_go/RankAndReward_go/Reward/Panel_reward_pn/Grid_Reward_warp").GetComponent<MUIWrapContent>();
        Panel_Rank_pn = mTransform.Find("Left_go/RankAndReward_go/Rank/Panel_Rank_pn").GetComponent<UIPanel>();
        Grid_Rank_warp = mTransform.Find("Left_go/RankAndReward_go/Rank/Panel_Rank_pn/Grid_Rank_warp").GetComponent<MUIWrapContent>();
        Label_Refresh_txt = mTransform.Find("Left_go/RankAndReward_go/Rank/Label_Refresh_txt").GetComponent<UILabel>();
        MyRanking_txt = mTransform.Find("Left_go/RankAndReward_go/Rank/MyRanking_txt").GetComponent<UILabel>();
        TotalIntegral_txt = mTransform.Find("Left_go/RankAndReward_go/Rank/TotalIntegral_txt").GetComponent<UILabel>();
        Sprite_Close_sp = mTransform.Find("Left_go/RankAndReward_go/Sprite_Close_sp").GetComponent<UISprite>();
    }

    public override void OnDestroy()
    {
		// The base teardown runs before the fields are cleared. After this method, every reference
		// filled in OnAwake is null, so any call made through them throws NullReferenceException.
		base.OnDestroy();
        ActivityBG_go = null;
        Sprite_One_sp = null;
        Sprite_Ten_sp = null;
        Sprite_All_sp = null;
        Sprite_ItemOneSp_sp = null;
        Label_ItemOneNum_txt = null;
        Sprite_ItemTenSp_sp = null;
        Label_ItemTenNum_txt = null;
        Sprite_ItemAllSp_sp = null;
        Label_ItemAllNum_txt = null;
        Label_donateNum_txt = null;
        Label_time_txt = null;
        Grid_Box_grd = null;
        Sprite_CheapPack_sp = null;
        Sprite_Introduction_sp = null;
        Left_go = null;
        Sprite_OpenWindow_sp = null;
        RankAndReward_go = null;
        Panel_reward_pn = null;
        Grid_Reward_warp = null;
        Panel_Rank_pn = null;
        Grid_Rank_warp = null;
        Label_Refresh_txt = null;
        MyRanking_txt = null;
        TotalIntegral_txt = null;
        Sprite_Close_sp = null;
    }
}
