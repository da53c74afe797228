/// <summary>
/// Binds the node hierarchy of a gold body hero detail view to typed fields: OnAwake looks up each
/// node by a full path under the inherited mTransform, and OnDestroy clears the fields again. The
/// class holds no other behavior. The view has a Tile node with name and description labels, an
/// icon and lv_sp under Obj_BG_ditu/infoBGOne, close and change-hero buttons, PanelInfoOne_pn with
/// paired stat labels, and PanelInfoTwo_pn, whose YeQian_grd holds six sections. Each section is
/// one description label with five child labels, so adding a section means six fields, six Find
/// lines and six null assignments.
/// </summary>
public class GoldBodyHeroInfoUIPanel : UI.PanelBase
{
    /// <summary>
    /// HideInInspector only hides these public fields in the Inspector; OnAwake reassigns every
    /// one, whatever value was serialized.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UIPanel Panel_GoldBody_pn;
    
    /// <summary>
    /// heroName_txt and des_txt both sit under a Tile node that has no field here.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel heroName_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel des_txt;
    
    /// <summary>
    /// icon_go is kept as a GameObject rather than a component, so any component on it has to be
    /// fetched from the object itself.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject icon_go;
    
    [UnityEngine.HideInInspector]
    public UISprite lv_sp;
    
    /// <summary>
    /// CloseBtn_go and ChangeHeroBtn_go are plain GameObjects; nothing in this class attaches
    /// handlers to them.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject CloseBtn_go;
    
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject ChangeHeroBtn_go;
    
    /// <summary>
    /// Label_txt is the label inside ChangeHeroBtn_go; its generic name matches the node name in
    /// its path.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel Label_txt;
    
    /// <summary>
    /// PanelInfoOne_pn holds three pairs (att, def and hp), each with a Pre label as a sibling
    /// under the same panel.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UIPanel PanelInfoOne_pn;
    
    [UnityEngine.HideInInspector]
    public UILabel att_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel attPre_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel def_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel defPre_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel hp_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel hpPre_txt;
    
    /// <summary>
    /// PanelInfoTwo_pn contains YeQian_grd and, outside that grid, contentDes_txt.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UIPanel PanelInfoTwo_pn;
    
    /// <summary>
    /// Only the six section description labels are direct children of YeQian_grd, so those are what
    /// the grid arranges. The content, Start and End labels are their children and move with them.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UIGrid YeQian_grd;
    
    /// <summary>
    /// JiangXingDes_txt is the parent node of the five labels that follow: a content label, then
    /// Start and End labels in TouMing and FuGai variants. Every later section repeats this
    /// six-label shape.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel JiangXingDes_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel JiangXingContent_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel JiangXingStartTouMing_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel JiangXingStartFuGai_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel JiangXingEndTouMing_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel JiangXingEndFuGai_txt;
    
    /// <summary>
    /// Here the parent is WuJiangPinZhiDes_txt while its five children use the shorter WuJiang
    /// prefix, and the paths in OnAwake depend on that exact parent name.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel WuJiangPinZhiDes_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel WuJiangContent_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel WuJiangStartTouMing_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel WuJiangStartFuGai_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel WuJiangEndTouMing_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel WuJiangEndFuGai_txt;
    
    /// <summary>
    /// ShenBingJueXingDes_txt is the parent, and its children use the ShenBing prefix.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel ShenBingJueXingDes_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel ShenBingContent_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel ShenBingStartTouMing_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel ShenBingStartFuGai_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel ShenBingEndTouMing_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel ShenBingEndFuGai_txt;
    
    /// <summary>
    /// WuHunLvDes_txt is the parent, and its children use the WuHun prefix.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel WuHunLvDes_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel WuHunContent_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel WuHunStartTouMing_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel WuHunStartFuGai_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel WuHunEndTouMing_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel WuHunEndFuGai_txt;
    
    /// <summary>
    /// The YuanFen section uses the same prefix for its parent and its children.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel YuanFenDes_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel YuanFenContent_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel YuanFenStartTouMing_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel YuanFenStartFuGai_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel YuanFenEndTouMing_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel YuanFenEndFuGai_txt;
    
    /// <summary>
    /// JinShen is the last section in the grid; with it, six sections of six labels give the 36
    /// section label fields.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel JinShenDes_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel JinShenContent_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel JinShenStartTouMing_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel JinShenStartFuGai_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel JinShenEndTouMing_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel JinShenEndFuGai_txt;
    
    /// <summary>
    /// contentDes_txt hangs directly under PanelInfoTwo_pn, so YeQian_grd does not position it.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel contentDes_txt;
    
    /// <summary>
    /// Resolves the fields in prefab order: header, buttons, PanelInfoOne_pn, then each grid
    /// section's parent before its children. Each path is written in full from mTransform rather
    /// than relative to a parent already found, so moving one section node means editing all six of
    /// its paths. A missing node throws at its Find line and leaves every later field unassigned.
    /// </summary>
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        // The Find calls below use the inherited mTransform, so the base call has to run before
        // them.
        base.OnAwake(viewGO);
        this.Panel_GoldBody_pn = mTransform.Find("Panel_GoldBody_pn").GetComponent<UIPanel>();
        this.heroName_txt = mTransform.Find("Panel_GoldBody_pn/Tile/heroName_txt").GetComponent<UILabel>();
        this.des_txt = mTransform.Find("Panel_GoldBody_pn/Tile/des_txt").GetComponent<UILabel>();
        this.icon_go = mTransform.Find("Panel_GoldBody_pn/Obj_BG_ditu/infoBGOne/icon_go").gameObject;
        this.lv_sp = mTransform.Find("Panel_GoldBody_pn/Obj_BG_ditu/infoBGOne/lv_sp").GetComponent<UISprite>();
        this.CloseBtn_go = mTransform.Find("Panel_GoldBody_pn/CloseBtn_go").gameObject;
        this.ChangeHeroBtn_go = mTransform.Find("Panel_GoldBody_pn/ChangeHeroBtn_go").gameObject;
        // Label_txt's path passes through ChangeHeroBtn_go, so renaming that button node breaks
        // both of these lookups.
        this.Label_txt = mTransform.Find("Panel_GoldBody_pn/ChangeHeroBtn_go/Label_txt").GetComponent<UILabel>();
        this.PanelInfoOne_pn = mTransform.Find("Panel_GoldBody_pn/PanelInfoOne_pn").GetComponent<UIPanel>();
        this.att_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoOne_pn/att_txt").GetComponent<UILabel>();
        this.attPre_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoOne_pn/attPre_txt").GetComponent<UILabel>();
        this.def_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoOne_pn/def_txt").GetComponent<UILabel>();
        this.defPre_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoOne_pn/defPre_txt").GetComponent<UILabel>();
        this.hp_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoOne_pn/hp_txt").GetComponent<UILabel>();
        this.hpPre_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoOne_pn/hpPre_txt").GetComponent<UILabel>();
        this.PanelInfoTwo_pn = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn").GetComponent<UIPanel>();
        this.YeQian_grd = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd").GetComponent<UIGrid>();
        // Section parents end at YeQian_grd/<parent>, and their children add one more segment. For
        // example, JiangXingContent_txt resolves through
        // YeQian_grd/JiangXingDes_txt/JiangXingContent_txt.
        this.JiangXingDes_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/JiangXingDes_txt").GetComponent<UILabel>();
        this.JiangXingContent_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/JiangXingDes_txt/JiangXingContent_txt").GetComponent<UILabel>();
        this.JiangXingStartTouMing_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/JiangXingDes_txt/JiangXingStartTouMing_txt").GetComponent<UILabel>();
        this.JiangXingStartFuGai_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/JiangXingDes_txt/JiangXingStartFuGai_txt").GetComponent<UILabel>();
        this.JiangXingEndTouMing_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/JiangXingDes_txt/JiangXingEndTouMing_txt").GetComponent<UILabel>();
        this.JiangXingEndFuGai_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/JiangXingDes_txt/JiangXingEndFuGai_txt").GetComponent<UILabel>();
        // This parent segment is WuJiangPinZhiDes_txt, and it is repeated in the five child paths
        // that follow.
        this.WuJiangPinZhiDes_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/WuJiangPinZhiDes_txt").GetComponent<UILabel>();
        this.WuJiangContent_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/WuJiangPinZhiDes_txt/WuJiangContent_txt").GetComponent<UILabel>();
        this.WuJiangStartTouMing_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/WuJiangPinZhiDes_txt/WuJiangStartTouMing_txt").GetComponent<UILabel>();
        this.WuJiangStartFuGai_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/WuJiangPinZhiDes_txt/WuJiangStartFuGai_txt").GetComponent<UILabel>();
        this.WuJiangEndTouMing_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/WuJiangPinZhiDes_txt/WuJiangEndTouMing_txt").GetComponent<UILabel>();
        this.WuJiangEndFuGai_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/WuJiangPinZhiDes_txt/WuJiangEndFuGai_txt").GetComponent<UILabel>();
        // The ShenBing child paths all pass through the ShenBingJueXingDes_txt segment.
        this.ShenBingJueXingDes_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/ShenBingJueXingDes_txt").GetComponent<UILabel>();
        this.ShenBingContent_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/ShenBingJueXingDes_txt/ShenBingContent_txt").GetComponent<UILabel>();
        this.ShenBingStartTouMing_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/ShenBingJueXingDes_txt/ShenBingStartTouMing_txt").GetComponent<UILabel>();
        this.ShenBingStartFuGai_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/ShenBingJueXingDes_txt/ShenBingStartFuGai_txt").GetComponent<UILabel>();
        this.ShenBingEndTouMing_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/ShenBingJueXingDes_txt/ShenBingEndTouMing_txt").GetComponent<UILabel>();
        this.ShenBingEndFuGai_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/ShenBingJueXingDes_txt/ShenBingEndFuGai_txt").GetComponent<UILabel>();
        // The WuHun child paths all pass through the WuHunLvDes_txt segment.
        this.WuHunLvDes_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/WuHunLvDes_txt").GetComponent<UILabel>();
        this.WuHunContent_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/WuHunLvDes_txt/WuHunContent_txt").GetComponent<UILabel>();
        this.WuHunStartTouMing_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/WuHunLvDes_txt/WuHunStartTouMing_txt").GetComponent<UILabel>();
        this.WuHunStartFuGai_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/WuHunLvDes_txt/WuHunStartFuGai_txt").GetComponent<UILabel>();
        this.WuHunEndTouMing_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/WuHunLvDes_txt/WuHunEndTouMing_txt").GetComponent<UILabel>();
        this.WuHunEndFuGai_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/WuHunLvDes_txt/WuHunEndFuGai_txt").GetComponent<UILabel>();
        this.YuanFenDes_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/YuanFenDes_txt").GetComponent<UILabel>();
        this.YuanFenContent_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/YuanFenDes_txt/YuanFenContent_txt").GetComponent<UILabel>();
        this.YuanFenStartTouMing_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/YuanFenDes_txt/YuanFenStartTouMing_txt").GetComponent<UILabel>();
        this.YuanFenStartFuGai_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/YuanFenDes_txt/YuanFenStartFuGai_txt").GetComponent<UILabel>();
        this.YuanFenEndTouMing_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/YuanFenDes_txt/YuanFenEndTouMing_txt").GetComponent<UILabel>();
        this.YuanFenEndFuGai_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/YuanFenDes_txt/YuanFenEndFuGai_txt").GetComponent<UILabel>();
        // The JinShen section is bound last among the grid labels, in the same
        // parent-then-children order.
        this.JinShenDes_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/JinShenDes_txt").GetComponent<UILabel>();
        this.JinShenContent_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/JinShenDes_txt/JinShenContent_txt").GetComponent<UILabel>();
        this.JinShenStartTouMing_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/JinShenDes_txt/JinShenStartTouMing_txt").GetComponent<UILabel>();
        this.JinShenStartFuGai_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/JinShenDes_txt/JinShenStartFuGai_txt").GetComponent<UILabel>();
        this.JinShenEndTouMing_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/JinShenDes_txt/JinShenEndTouMing_txt").GetComponent<UILabel>();
        this.JinShenEndFuGai_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/YeQian_grd/JinShenDes_txt/JinShenEndFuGai_txt").GetComponent<UILabel>();
        // This path skips YeQian_grd, matching contentDes_txt's place outside the grid.
        this.contentDes_txt = mTransform.Find("Panel_GoldBody_pn/PanelInfoTwo_pn/contentDes_txt").GetComponent<UILabel>();
    }
    
    /// <summary>
    /// Base teardown runs first. Then every field from OnAwake is cleared in the same order,
    /// dropping the panel's references to the view objects; any member access through a field
    /// afterwards throws NullReferenceException.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        this.Panel_GoldBody_pn = null;
        this.heroName_txt = null;
        this.des_txt = null;
        this.icon_go = null;
        this.lv_sp = null;
        this.CloseBtn_go = null;
        this.ChangeHeroBtn_go = null;
        this.Label_txt = null;
        this.PanelInfoOne_pn = null;
        this.att_txt = null;
        this.attPre_txt = null;
        this.def_txt = null;
        this.defPre_txt = null;
        this.hp_txt = null;
        this.hpPre_txt = null;
        this.PanelInfoTwo_pn = null;
        this.YeQian_grd = null;
        // The section labels are cleared section by section in the order they were assigned, so
        // comparing the two lists shows a missed entry quickly.
        this.JiangXingDes_txt = null;
        this.JiangXingContent_txt = null;
        this.JiangXingStartTouMing_txt = null;
        this.JiangXingStartFuGai_txt = null;
        this.JiangXingEndTouMing_txt = null;
        this.JiangXingEndFuGai_txt = null;
        this.WuJiangPinZhiDes_txt = null;
        this.WuJiangContent_txt = null;
        this.WuJiangStartTouMing_txt = null;
        this.WuJiangStartFuGai_txt = null;
        this.WuJiangEndTouMing_txt = null;
        this.WuJiangEndFuGai_txt = null;
        this.ShenBingJueXingDes_txt = null;
        this.ShenBingContent_txt = null;
        this.ShenBingStartTouMing_txt = null;
        this.ShenBingStartFuGai_txt = null;
        this.ShenBingEndTouMing_txt = null;
        this.ShenBingEndFuGai_txt = null;
        this.WuHunLvDes_txt = null;
        this.WuHunContent_txt = null;
        this.WuHunStartTouMing_txt = null;
        this.WuHunStartFuGai_txt = null;
        this.WuHunEndTouMing_txt = null;
        this.WuHunEndFuGai_txt = null;
        this.YuanFenDes_txt = null;
        this.YuanFenContent_txt = null;
        this.YuanFenStartTouMing_txt = null;
        this.YuanFenStartFuGai_txt = null;
        this.YuanFenEndTouMing_txt = null;
        this.YuanFenEndFuGai_txt = null;
        this.JinShenDes_txt = null;
        this.JinShenContent_txt = null;
        this.JinShenStartTouMing_txt = null;
        this.JinShenStartFuGai_txt = null;
        this.JinShenEndTouMing_txt = null;
        this.JinShenEndFuGai_txt = null;
        // contentDes_txt is the last field. A field added to the class needs a null line here as
        // well as a lookup in OnAwake.
        this.contentDes_txt = null;
    }
}
