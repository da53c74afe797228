/// <summary>
/// Binds a prefab's node hierarchy to typed fields for a gold body purchase view: OnAwake looks up
/// each node by a fixed slash-separated path under the inherited mTransform, and OnDestroy sets
/// every field back to null. The class holds no behavior beyond this binding. The paths must match
/// the prefab layout exactly. If a node is renamed or moved, its Transform.Find returns null, the
/// chained GetComponent or gameObject access throws, and no field after it in OnAwake gets
/// assigned.
/// </summary>
public class GoldBodyBuyUIPanel : UI.PanelBase
{
    /// <summary>
    /// HideInInspector only keeps these public fields out of the Inspector; OnAwake overwrites each
    /// one, so any value set in the editor is replaced at runtime.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UIPanel Panel_GoldBody_pn;
    
    /// <summary>
    /// liQuan_go is the parent of liQuanLabel_txt and addliQuan_go in the hierarchy, so
    /// deactivating it also deactivates those two.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject liQuan_go;
    
    [UnityEngine.HideInInspector]
    public UILabel liQuanLabel_txt;
    
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject addliQuan_go;
    
    [UnityEngine.HideInInspector]
    public UIPanel PanelZuoCeInfo_pn;
    
    /// <summary>
    /// YeQian_grd and Buy_grd sit in separate left and right panels, each under its own UIPanel.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UIGrid YeQian_grd;
    
    [UnityEngine.HideInInspector]
    public UIPanel PanelYouCeInfo_pn;
    
    [UnityEngine.HideInInspector]
    public UIGrid Buy_grd;
    
    /// <summary>
    /// YeQianPre_go sits directly under Panel_GoldBody_pn, outside YeQian_grd. YeQianBg_sp,
    /// YeQianName_txt and NotifyPoint_go are its children, so they refer to parts of that one
    /// object, not of any grid entry.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject YeQianPre_go;
    
    [UnityEngine.HideInInspector]
    public UISprite YeQianBg_sp;
    
    [UnityEngine.HideInInspector]
    public UILabel YeQianName_txt;
    
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject NotifyPoint_go;
    
    /// <summary>
    /// BuyPre_go likewise sits outside Buy_grd. Every field from buyBg_sp through buyBtn_txt is a
    /// descendant of this single object.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject BuyPre_go;
    
    [UnityEngine.HideInInspector]
    public UISprite buyBg_sp;
    
    [UnityEngine.HideInInspector]
    public UISprite heroIcon_sp;
    
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject heroGaiTou_go;
    
    /// <summary>
    /// PanelInfo_pn is reached through an infoBg node that has no field of its own. The four stat
    /// labels below are children of this panel.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UIPanel PanelInfo_pn;
    
    [UnityEngine.HideInInspector]
    public UILabel att_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel def_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel hp_txt;
    
    [UnityEngine.HideInInspector]
    public UILabel msgdef_txt;
    
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject moneyIcon_go;
    
    /// <summary>
    /// noneyNum_txt is a child of moneyIcon_go, so it is shown or hidden together with that icon
    /// object.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel noneyNum_txt;
    
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject useing_go;
    
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject BuyBtn_go;
    
    [UnityEngine.HideInInspector]
    public UILabel buyBtn_txt;
    
    /// <summary>
    /// GetComponent returns null without throwing when a node exists but lacks the requested
    /// component, so a mismatched component type only shows up when that field is first used.
    /// </summary>
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        // The lookups below go through the inherited mTransform, so the base call has to come
        // first.
        base.OnAwake(viewGO);
        this.Panel_GoldBody_pn = mTransform.Find("Panel_GoldBody_pn").GetComponent<UIPanel>();
        this.liQuan_go = mTransform.Find("Panel_GoldBody_pn/Obj_BG_ditu/liQuan_go").gameObject;
        this.liQuanLabel_txt = mTransform.Find("Panel_GoldBody_pn/Obj_BG_ditu/liQuan_go/liQuanLabel_txt").GetComponent<UILabel>();
        this.addliQuan_go = mTransform.Find("Panel_GoldBody_pn/Obj_BG_ditu/liQuan_go/addliQuan_go").gameObject;
        this.PanelZuoCeInfo_pn = mTransform.Find("Panel_GoldBody_pn/ZuoCeInfo/PanelZuoCeInfo_pn").GetComponent<UIPanel>();
        this.YeQian_grd = mTransform.Find("Panel_GoldBody_pn/ZuoCeInfo/PanelZuoCeInfo_pn/YeQian_grd").GetComponent<UIGrid>();
        this.PanelYouCeInfo_pn = mTransform.Find("Panel_GoldBody_pn/YouCeInfo/PanelYouCeInfo_pn").GetComponent<UIPanel>();
        this.Buy_grd = mTransform.Find("Panel_GoldBody_pn/YouCeInfo/PanelYouCeInfo_pn/Buy_grd").GetComponent<UIGrid>();
        this.YeQianPre_go = mTransform.Find("Panel_GoldBody_pn/YeQianPre_go").gameObject;
        this.YeQianBg_sp = mTransform.Find("Panel_GoldBody_pn/YeQianPre_go/YeQianBg_sp").GetComponent<UISprite>();
        this.YeQianName_txt = mTransform.Find("Panel_GoldBody_pn/YeQianPre_go/YeQianName_txt").GetComponent<UILabel>();
        this.NotifyPoint_go = mTransform.Find("Panel_GoldBody_pn/YeQianPre_go/NotifyPoint_go").gameObject;
        this.BuyPre_go = mTransform.Find("Panel_GoldBody_pn/BuyPre_go").gameObject;
        this.buyBg_sp = mTransform.Find("Panel_GoldBody_pn/BuyPre_go/buyBg_sp").GetComponent<UISprite>();
        this.heroIcon_sp = mTransform.Find("Panel_GoldBody_pn/BuyPre_go/heroIcon_sp").GetComponent<UISprite>();
        this.heroGaiTou_go = mTransform.Find("Panel_GoldBody_pn/BuyPre_go/heroGaiTou_go").gameObject;
        this.PanelInfo_pn = mTransform.Find("Panel_GoldBody_pn/BuyPre_go/infoBg/PanelInfo_pn").GetComponent<UIPanel>();
        this.att_txt = mTransform.Find("Panel_GoldBody_pn/BuyPre_go/infoBg/PanelInfo_pn/att_txt").GetComponent<UILabel>();
        this.def_txt = mTransform.Find("Panel_GoldBody_pn/BuyPre_go/infoBg/PanelInfo_pn/def_txt").GetComponent<UILabel>();
        this.hp_txt = mTransform.Find("Panel_GoldBody_pn/BuyPre_go/infoBg/PanelInfo_pn/hp_txt").GetComponent<UILabel>();
        this.msgdef_txt = mTransform.Find("Panel_GoldBody_pn/BuyPre_go/infoBg/PanelInfo_pn/msgdef_txt").GetComponent<UILabel>();
        this.moneyIcon_go = mTransform.Find("Panel_GoldBody_pn/BuyPre_go/moneyIcon_go").gameObject;
        this.noneyNum_txt = mTransform.Find("Panel_GoldBody_pn/BuyPre_go/moneyIcon_go/noneyNum_txt").GetComponent<UILabel>();
        this.useing_go = mTransform.Find("Panel_GoldBody_pn/BuyPre_go/useing_go").gameObject;
        this.BuyBtn_go = mTransform.Find("Panel_GoldBody_pn/BuyPre_go/BuyBtn_go").gameObject;
        this.buyBtn_txt = mTransform.Find("Panel_GoldBody_pn/BuyPre_go/BuyBtn_go/buyBtn_txt").GetComponent<UILabel>();
    }
    
    /// <summary>
    /// Base teardown runs first. Then each reference taken in OnAwake is cleared, so the panel
    /// stops holding the view's objects. Any member access through a field after this throws
    /// NullReferenceException.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        // Each field assigned in OnAwake has a matching line here. A new field needs one too, or
        // its reference outlives the view.
        this.Panel_GoldBody_pn = null;
        this.liQuan_go = null;
        this.liQuanLabel_txt = null;
        this.addliQuan_go = null;
        this.PanelZuoCeInfo_pn = null;
        this.YeQian_grd = null;
        this.PanelYouCeInfo_pn = null;
        this.Buy_grd = null;
        this.YeQianPre_go = null;
        this.YeQianBg_sp = null;
        this.YeQianName_txt = null;
        this.NotifyPoint_go = null;
        this.BuyPre_go = null;
        this.buyBg_sp = null;
        this.heroIcon_sp = null;
        this.heroGaiTou_go = null;
        this.PanelInfo_pn = null;
        this.att_txt = null;
        this.def_txt = null;
        this.hp_txt = null;
        this.msgdef_txt = null;
        this.moneyIcon_go = null;
        this.noneyNum_txt = null;
        this.useing_go = null;
        this.BuyBtn_go = null;
        this.buyBtn_txt = null;
    }
}
