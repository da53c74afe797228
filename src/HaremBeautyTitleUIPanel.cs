// **********************************************************
// 自动生成的界面脚本 - 请不要手动修改！！
// **********************************************************
public class HaremBeautyTitleUIPanel : UI.PanelBase
{
    /// <summary>
    /// As in the other panels, these fields are public but hidden from the Inspector, and OnAwake
    /// fills them by path.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject MainBG_go;
    [UnityEngine.HideInInspector]
    public UISprite CenterBg03_sp;
    [UnityEngine.HideInInspector]
    public UIPanel Panel_Title_pn;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Title_go;
    /// <summary>
    /// One field receives fifteen lookups in OnAwake, and each assignment replaces the one before.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite Sprite_NotUnlocked_sp;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject ui_hougong_loop01_go;
    /// <summary>
    /// loop01_ps, rootMaxBig_ps, rootBig_ps and dianjibig_ps are each a ParticleSystem on a child
    /// of the matching _go object, so the object and its particle component are held as two
    /// references.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.ParticleSystem loop01_ps;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject ui_hougong_looplv03_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.ParticleSystem rootMaxBig_ps;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject ui_hougong_looplv02_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.ParticleSystem rootBig_ps;
    [UnityEngine.HideInInspector]
    public UIPanel Panel_SingLeBeauty_pn;
    [UnityEngine.HideInInspector]
    public UILabel Label_SingLeTotalAtt_txt;
    [UnityEngine.HideInInspector]
    public UILabel Label_SingLeName_txt;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_close_sp;
    [UnityEngine.HideInInspector]
    public UISprite Sprit_UninstallBeauty_sp;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject DrapLimitTopRight_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject DrapLimitDownLeft_go;
    [UnityEngine.HideInInspector]
    public UIPanel Panel_DropIcon_pn;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject DragAndDropIcon_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject ui_hougong_dianjilv02_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.ParticleSystem dianjibig_ps;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Left_go;
    [UnityEngine.HideInInspector]
    public UIPanel Panel_BG_pn;
    [UnityEngine.HideInInspector]
    public UISprite LeftBg01_sp;
    [UnityEngine.HideInInspector]
    public UISprite LeftBg02_sp;
    [UnityEngine.HideInInspector]
    public UIPanel Panel_Beauty_pn;
    /// <summary>
    /// Same path and component type as the wrap grid in HaremBeautyMainUIPanel, except that the
    /// parent node here is Left_go rather than left_go.
    /// </summary>
    [UnityEngine.HideInInspector]
    public MUIWrapContent Grid_Beauty_warp;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Right_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject TotalAttUIAnchor_go;
    /// <summary>
    /// TotalAtt_go sits inside TotalAttUIAnchor_go, and both are kept as separate GameObject
    /// references.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject TotalAtt_go;
    [UnityEngine.HideInInspector]
    public UILabel Label_TotalAtt_txt;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_Introduction_sp;
    [UnityEngine.HideInInspector]
    public UISprite RightbG01_sp;
    /// <summary>
    /// Makes 48 lookups for 34 fields; the extra fourteen come from the repeated
    /// Sprite_NotUnlocked_sp assignments. Every lookup must find its node, or OnAwake throws at
    /// that line and the fields after it stay unassigned.
    /// </summary>
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        // Base setup comes first because every lookup below reads mTransform.
        base.OnAwake(viewGO);

        // Paths are relative to mTransform, and each '/' steps one level down. So BG/MainBG_go is
        // a grandchild, and BG itself is never stored.
        MainBG_go = mTransform.Find("BG/MainBG_go").gameObject;
        CenterBg03_sp = mTransform.Find("BG/CenterBg03_sp").GetComponent<UISprite>();
        // Panel_Title_pn is the parent of the title slots and the three effect roots found next.
        Panel_Title_pn = mTransform.Find("Panel_Title_pn").GetComponent<UIPanel>();
        Title_go = mTransform.Find("Panel_Title_pn/Title_go").gameObject;
        // OrdinaryTitle00 through OrdinaryTitle14 are each searched along the same sub-path
        // Sprite_AddBeauty/Sprite_NotUnlocked_sp. All fifteen nodes must exist, or the chain stops
        // with a NullReferenceException at the first missing one.
        Sprite_NotUnlocked_sp = mTransform.Find("Panel_Title_pn/Title_go/OrdinaryTitle00/Sprite_AddBeauty/Sprite_NotUnlocked_sp").GetComponent<UISprite>();
        Sprite_NotUnlocked_sp = mTransform.Find("Panel_Title_pn/Title_go/OrdinaryTitle01/Sprite_AddBeauty/Sprite_NotUnlocked_sp").GetComponent<UISprite>();
        Sprite_NotUnlocked_sp = mTransform.Find("Panel_Title_pn/Title_go/OrdinaryTitle02/Sprite_AddBeauty/Sprite_NotUnlocked_sp").GetComponent<UISprite>();
        Sprite_NotUnlocked_sp = mTransform.Find("Panel_Title_pn/Title_go/OrdinaryTitle03/Sprite_AddBeauty/Sprite_NotUnlocked_sp").GetComponent<UISprite>();
        Sprite_NotUnlocked_sp = mTransform.Find("Panel_Title_pn/Title_go/OrdinaryTitle04/Sprite_AddBeauty/Sprite_NotUnlocked_sp").GetComponent<UISprite>();
        Sprite_NotUnlocked_sp = mTransform.Find("Panel_Title_pn/Title_go/OrdinaryTitle05/Sprite_AddBeauty/Sprite_NotUnlocked_sp").GetComponent<UISprite>();
        Sprite_NotUnlocked_sp = mTransform.Find("Panel_Title_pn/Title_go/OrdinaryTitle06/Sprite_AddBeauty/Sprite_NotUnlocked_sp").GetComponent<UISprite>();
        Sprite_NotUnlocked_sp = mTransform.Find("Panel_Title_pn/Title_go/OrdinaryTitle07/Sprite_AddBeauty/Sprite_NotUnlocked_sp").GetComponent<UISprite>();
        Sprite_NotUnlocked_sp = mTransform.Find("Panel_Title_pn/Title_go/OrdinaryTitle08/Sprite_AddBeauty/Sprite_NotUnlocked_sp").GetComponent<UISprite>();
        Sprite_NotUnlocked_sp = mTransform.Find("Panel_Title_pn/Title_go/OrdinaryTitle09/Sprite_AddBeauty/Sprite_NotUnlocked_sp").GetComponent<UISprite>();
        Sprite_NotUnlocked_sp = mTransform.Find("Panel_Title_pn/Title_go/OrdinaryTitle10/Sprite_AddBeauty/Sprite_NotUnlocked_sp").GetComponent<UISprite>();
        Sprite_NotUnlocked_sp = mTransform.Find("Panel_Title_pn/Title_go/OrdinaryTitle11/Sprite_AddBeauty/Sprite_NotUnlocked_sp").GetComponent<UISprite>();
        Sprite_NotUnlocked_sp = mTransform.Find("Panel_Title_pn/Title_go/OrdinaryTitle12/Sprite_AddBeauty/Sprite_NotUnlocked_sp").GetComponent<UISprite>();
        Sprite_NotUnlocked_sp = mTransform.Find("Panel_Title_pn/Title_go/OrdinaryTitle13/Sprite_AddBeauty/Sprite_NotUnlocked_sp").GetComponent<UISprite>();
        // This last assignment, the one under OrdinaryTitle14, is what Sprite_NotUnlocked_sp holds
        // once OnAwake finishes.
        Sprite_NotUnlocked_sp = mTransform.Find("Panel_Title_pn/Title_go/OrdinaryTitle14/Sprite_AddBeauty/Sprite_NotUnlocked_sp").GetComponent<UISprite>();
        // Each effect root is found before its particle child, and both live under Panel_Title_pn.
        ui_hougong_loop01_go = mTransform.Find("Panel_Title_pn/ui_hougong_loop01_go").gameObject;
        loop01_ps = mTransform.Find("Panel_Title_pn/ui_hougong_loop01_go/loop01_ps").GetComponent<UnityEngine.ParticleSystem>();
        ui_hougong_looplv03_go = mTransform.Find("Panel_Title_pn/ui_hougong_looplv03_go").gameObject;
        rootMaxBig_ps = mTransform.Find("Panel_Title_pn/ui_hougong_looplv03_go/rootMaxBig_ps").GetComponent<UnityEngine.ParticleSystem>();
        ui_hougong_looplv02_go = mTransform.Find("Panel_Title_pn/ui_hougong_looplv02_go").gameObject;
        rootBig_ps = mTransform.Find("Panel_Title_pn/ui_hougong_looplv02_go/rootBig_ps").GetComponent<UnityEngine.ParticleSystem>();
        // The four lookups after this one resolve under Panel_SingLeBeauty_pn. The total label
        // sits one level deeper, below Label_SingLeTotalAtt, which gets no field.
        Panel_SingLeBeauty_pn = mTransform.Find("Panel_SingLeBeauty_pn").GetComponent<UIPanel>();
        Label_SingLeTotalAtt_txt = mTransform.Find("Panel_SingLeBeauty_pn/Label_SingLeTotalAtt/Label_SingLeTotalAtt_txt").GetComponent<UILabel>();
        Label_SingLeName_txt = mTransform.Find("Panel_SingLeBeauty_pn/Label_SingLeName_txt").GetComponent<UILabel>();
        Sprite_close_sp = mTransform.Find("Panel_SingLeBeauty_pn/Sprite_close_sp").GetComponent<UISprite>();
        Sprit_UninstallBeauty_sp = mTransform.Find("Panel_SingLeBeauty_pn/Sprit_UninstallBeauty_sp").GetComponent<UISprite>();
        // DrapLimitTopRight_go and DrapLimitDownLeft_go are direct children of the root. Only
        // their GameObjects are kept; no component is fetched.
        DrapLimitTopRight_go = mTransform.Find("DrapLimitTopRight_go").gameObject;
        DrapLimitDownLeft_go = mTransform.Find("DrapLimitDownLeft_go").gameObject;
        // DragAndDropIcon_go is reached through Panel_DropIcon_pn, and both are stored.
        Panel_DropIcon_pn = mTransform.Find("Panel_DropIcon_pn").GetComponent<UIPanel>();
        DragAndDropIcon_go = mTransform.Find("Panel_DropIcon_pn/DragAndDropIcon_go").gameObject;
        ui_hougong_dianjilv02_go = mTransform.Find("ui_hougong_dianjilv02_go").gameObject;
        dianjibig_ps = mTransform.Find("ui_hougong_dianjilv02_go/dianjibig_ps").GetComponent<UnityEngine.ParticleSystem>();
        // From here on every path starts with Left_go or Right_go, so renaming either node breaks
        // all the lookups under it.
        Left_go = mTransform.Find("Left_go").gameObject;
        Panel_BG_pn = mTransform.Find("Left_go/Panel_BG_pn").GetComponent<UIPanel>();
        LeftBg01_sp = mTransform.Find("Left_go/Panel_BG_pn/LeftBg01_sp").GetComponent<UISprite>();
        LeftBg02_sp = mTransform.Find("Left_go/Panel_BG_pn/LeftBg02_sp").GetComponent<UISprite>();
        // Left_go holds both a background panel and a beauty panel, each a UIPanel with its own
        // children.
        Panel_Beauty_pn = mTransform.Find("Left_go/Panel_Beauty_pn").GetComponent<UIPanel>();
        Grid_Beauty_warp = mTransform.Find("Left_go/Panel_Beauty_pn/Grid_Beauty_warp").GetComponent<MUIWrapContent>();
        Right_go = mTransform.Find("Right_go").gameObject;
        TotalAttUIAnchor_go = mTransform.Find("Right_go/TotalAttUIAnchor_go").gameObject;
        TotalAtt_go = mTransform.Find("Right_go/TotalAttUIAnchor_go/TotalAtt_go").gameObject;
        // Label_TotalAtt_txt is five levels below the root; Label_TotalAtt on the way is not
        // stored.
        Label_TotalAtt_txt = mTransform.Find("Right_go/TotalAttUIAnchor_go/TotalAtt_go/Label_TotalAtt/Label_TotalAtt_txt").GetComponent<UILabel>();
        Sprite_Introduction_sp = mTransform.Find("Right_go/Sprite_Introduction_sp").GetComponent<UISprite>();
        RightbG01_sp = mTransform.Find("Right_go/RightbG01_sp").GetComponent<UISprite>();
	}//public override void OnAwake(GameObject viewGO)

    /// <summary>
    /// Runs the base teardown, then releases each reference in the same order the fields were
    /// assigned in OnAwake.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        MainBG_go = null;
        CenterBg03_sp = null;
        Panel_Title_pn = null;
        Title_go = null;
        // The fifteen writes mirror the fifteen lookups; the first already leaves the field null.
        Sprite_NotUnlocked_sp = null;
        Sprite_NotUnlocked_sp = null;
        Sprite_NotUnlocked_sp = null;
        Sprite_NotUnlocked_sp = null;
        Sprite_NotUnlocked_sp = null;
        Sprite_NotUnlocked_sp = null;
        Sprite_NotUnlocked_sp = null;
        Sprite_NotUnlocked_sp = null;
        Sprite_NotUnlocked_sp = null;
        Sprite_NotUnlocked_sp = null;
        Sprite_NotUnlocked_sp = null;
        Sprite_NotUnlocked_sp = null;
        Sprite_NotUnlocked_sp = null;
        Sprite_NotUnlocked_sp = null;
        Sprite_NotUnlocked_sp = null;
        // Effect objects and their particle systems are cleared in pairs, object before component,
        // matching the lookup order.
        ui_hougong_loop01_go = null;
        loop01_ps = null;
        ui_hougong_looplv03_go = null;
        rootMaxBig_ps = null;
        ui_hougong_looplv02_go = null;
        rootBig_ps = null;
        Panel_SingLeBeauty_pn = null;
        Label_SingLeTotalAtt_txt = null;
        Label_SingLeName_txt = null;
        Sprite_close_sp = null;
        Sprit_UninstallBeauty_sp = null;
        DrapLimitTopRight_go = null;
        DrapLimitDownLeft_go = null;
        Panel_DropIcon_pn = null;
        DragAndDropIcon_go = null;
        ui_hougong_dianjilv02_go = null;
        dianjibig_ps = null;
        Left_go = null;
        Panel_BG_pn = null;
        LeftBg01_sp = null;
        LeftBg02_sp = null;
        Panel_Beauty_pn = null;
        Grid_Beauty_warp = null;
        Right_go = null;
        TotalAttUIAnchor_go = null;
        TotalAtt_go = null;
        Label_TotalAtt_txt = null;
        Sprite_Introduction_sp = null;
        RightbG01_sp = null;
    }//public override void OnDestroy()
}//public class HaremBeautyTitleUIPanel : UI.PanelBase
