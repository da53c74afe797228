/*
 * Binds the friend-invitation panel to its prefab hierarchy in the same way as the other panels.
 * OnAwake runs the base awake and then resolves each child by path under mTransform into a public
 * field. OnDestroy runs the base teardown and clears all twenty fields. Fields, lookups and clears
 * correspond one to one and appear in the same order.
 */
using UnityEngine;

// WARNING: 此文件由工具自动生成，请不要手动修改此文件
public class GveInvitationFriendUIPanel : UI.PanelBase
{
    [HideInInspector]public GameObject Obj_BuddyList_go;
    [HideInInspector]public UIPanel Panel_BuddyList_pn;
    [HideInInspector]public MUIWrapContent MUI_BuddyList_warp;
    [HideInInspector]public UILabel BuddyListInfo_txt;
    [HideInInspector]public UILabel BuddyNum_txt;
    [HideInInspector]public UILabel downDes_txt;
    [HideInInspector]public UIButton AddBuddy_btn;
    [HideInInspector]public UIButton OenKeyAway_btn;
    [HideInInspector]public UIButton OenKeyGet_btn;
    [HideInInspector]public GameObject Close_go;
    [HideInInspector]public GameObject BuddyItem_go;
    [HideInInspector]public GameObject BuddyIcon_go;
    [HideInInspector]public UILabel BuddyName_txt;
    [HideInInspector]public UILabel BUddyState_txt;
    [HideInInspector]public UILabel Power_txt;
    [HideInInspector]public UILabel GuildName_txt;
    [HideInInspector]public UISprite Away_sp;
    [HideInInspector]public UILabel AwayDes_txt;
    [HideInInspector]public UISprite VIP_sp;
    [HideInInspector]public UILabel Label_Level_txt;

    /// <summary>
    /// Several paths pass through nodes that have no field of their own, such as BG, LabelGO and
    /// Button under Obj_BuddyList_go. Those nodes must still exist with those names; otherwise Find
    /// returns null and the next call throws, leaving the remaining fields unset.
    /// </summary>
    public override void OnAwake(GameObject viewGO) 
    {
        base.OnAwake (viewGO);
        this.Obj_BuddyList_go = this.mTransform.Find("Obj_BuddyList_go").gameObject;
        this.Panel_BuddyList_pn = this.mTransform.Find("Obj_BuddyList_go/Panel_BuddyList_pn").GetComponent<UIPanel>();
        this.MUI_BuddyList_warp = this.mTransform.Find("Obj_BuddyList_go/Panel_BuddyList_pn/MUI_BuddyList_warp").GetComponent<MUIWrapContent>();
        this.BuddyListInfo_txt = this.mTransform.Find("Obj_BuddyList_go/BG/BuddyListInfo_txt").GetComponent<UILabel>();
        this.BuddyNum_txt = this.mTransform.Find("Obj_BuddyList_go/LabelGO/BuddyNum_txt").GetComponent<UILabel>();
        this.downDes_txt = this.mTransform.Find("Obj_BuddyList_go/LabelGO/downDes_txt").GetComponent<UILabel>();
        // The three buttons are fetched as UIButton components. If a node exists without one,
        // GetComponent yields null and the field stays null without an exception.
        this.AddBuddy_btn = this.mTransform.Find("Obj_BuddyList_go/Button/AddBuddy_btn").GetComponent<UIButton>();
        this.OenKeyAway_btn = this.mTransform.Find("Obj_BuddyList_go/Button/OenKeyAway_btn").GetComponent<UIButton>();
        this.OenKeyGet_btn = this.mTransform.Find("Obj_BuddyList_go/Button/OenKeyGet_btn").GetComponent<UIButton>();
        // This BG is a direct child of the panel root. It is a different node from the BG under
        // Obj_BuddyList_go used for BuddyListInfo_txt above.
        this.Close_go = this.mTransform.Find("BG/Close_go").gameObject;
        this.BuddyItem_go = this.mTransform.Find("BuddyItem_go").gameObject;
        this.BuddyIcon_go = this.mTransform.Find("BuddyItem_go/BuddyIcon_go").gameObject;
        this.BuddyName_txt = this.mTransform.Find("BuddyItem_go/BuddyName_txt").GetComponent<UILabel>();
        this.BUddyState_txt = this.mTransform.Find("BuddyItem_go/BUddyState_txt").GetComponent<UILabel>();
        this.Power_txt = this.mTransform.Find("BuddyItem_go/Power_txt").GetComponent<UILabel>();
        this.GuildName_txt = this.mTransform.Find("BuddyItem_go/GuildName_txt").GetComponent<UILabel>();
        this.Away_sp = this.mTransform.Find("BuddyItem_go/Away_sp").GetComponent<UISprite>();
        // AwayDes_txt is nested inside the Away_sp sprite node, while the other BuddyItem_go
        // labels are its direct children.
        this.AwayDes_txt = this.mTransform.Find("BuddyItem_go/Away_sp/AwayDes_txt").GetComponent<UILabel>();
        this.VIP_sp = this.mTransform.Find("BuddyItem_go/VIP_sp").GetComponent<UISprite>();
        this.Label_Level_txt = this.mTransform.Find("BuddyItem_go/Label_Level_txt").GetComponent<UILabel>();
    }

    /// <summary>
    /// Clears each field after the base teardown, so the panel holds no view references afterward.
    /// </summary>
    public override void OnDestroy() 
    {
        base.OnDestroy ();
        this.Obj_BuddyList_go = null;
        this.Panel_BuddyList_pn = null;
        this.MUI_BuddyList_warp = null;
        this.BuddyListInfo_txt = null;
        this.BuddyNum_txt = null;
        this.downDes_txt = null;
        this.AddBuddy_btn = null;
        this.OenKeyAway_btn = null;
        this.OenKeyGet_btn = null;
        this.Close_go = null;
        this.BuddyItem_go = null;
        this.BuddyIcon_go = null;
        this.BuddyName_txt = null;
        this.BUddyState_txt = null;
        this.Power_txt = null;
        this.GuildName_txt = null;
        this.Away_sp = null;
        this.AwayDes_txt = null;
        this.VIP_sp = null;
        this.Label_Level_txt = null;
    }
	
}
