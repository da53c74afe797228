/// <summary>
/// Keeps references to twelve labels and sprites of a view in public fields. OnAwake fills them
/// once by looking each child up under mTransform after base.OnAwake has run, and OnDestroy sets
/// the same twelve fields to null after base.OnDestroy, so the fields hold usable references only
/// between those two calls.
/// </summary>
public class ShiLiRuHuiQuanXianUIPanel: UI.PanelBase
{
    /// <summary>
    /// HideInInspector keeps these public fields out of the Unity Inspector; their values come from
    /// the lookups in OnAwake, not from the editor.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel BT_shengQingLeiXing_txt;
    [UnityEngine.HideInInspector]
    public UILabel BT_dengJiXianZhi_txt;
    [UnityEngine.HideInInspector]
    public UILabel shengQingLeiXing_txt;
    [UnityEngine.HideInInspector]
    public UILabel dengJiXianZhi_txt;
    [UnityEngine.HideInInspector]
    public UISprite Btn_lxZuo_sp;
    [UnityEngine.HideInInspector]
    public UISprite Btn_lxYou_sp;
    [UnityEngine.HideInInspector]
    public UISprite Btn_djYou_sp;
    [UnityEngine.HideInInspector]
    public UISprite Btn_djZuo_sp;
    [UnityEngine.HideInInspector]
    public UISprite Btn_QueRen_sp;
    [UnityEngine.HideInInspector]
    public UILabel BT_queRen_txt;
    [UnityEngine.HideInInspector]
    public UISprite Btn_QuXiao_sp;
    [UnityEngine.HideInInspector]
    public UILabel BT_quXiao_txt;
    /// <summary>
    /// Transform.Find without a slash searches only direct children, so the objects named without a
    /// path must sit directly under mTransform. If a name is missing, Find returns null and the
    /// chained call throws, leaving the later fields unassigned.
    /// </summary>
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        this.BT_shengQingLeiXing_txt = this.mTransform.Find("BT_shengQingLeiXing_txt").GetComponent<UILabel>();
        this.BT_dengJiXianZhi_txt = this.mTransform.Find("BT_dengJiXianZhi_txt").GetComponent<UILabel>();
        this.shengQingLeiXing_txt = this.mTransform.Find("shengQingLeiXing_txt").GetComponent<UILabel>();
        this.dengJiXianZhi_txt = this.mTransform.Find("dengJiXianZhi_txt").GetComponent<UILabel>();
        this.Btn_lxZuo_sp = this.mTransform.Find("Btn_lxZuo_sp").GetComponent<UISprite>();
        this.Btn_lxYou_sp = this.mTransform.Find("Btn_lxYou_sp").GetComponent<UISprite>();
        this.Btn_djYou_sp = this.mTransform.Find("Btn_djYou_sp").GetComponent<UISprite>();
        this.Btn_djZuo_sp = this.mTransform.Find("Btn_djZuo_sp").GetComponent<UISprite>();
        this.Btn_QueRen_sp = this.mTransform.Find("Btn_QueRen_sp").GetComponent<UISprite>();
        // This path goes through the button sprite, so the label must stay a child of
        // Btn_QueRen_sp. BT_quXiao_txt under Btn_QuXiao_sp follows the same rule.
        this.BT_queRen_txt = this.mTransform.Find("Btn_QueRen_sp/BT_queRen_txt").GetComponent<UILabel>();
        this.Btn_QuXiao_sp = this.mTransform.Find("Btn_QuXiao_sp").GetComponent<UISprite>();
        this.BT_quXiao_txt = this.mTransform.Find("Btn_QuXiao_sp/BT_quXiao_txt").GetComponent<UILabel>();
    }

    /// <summary>
    /// Runs the base cleanup first, then drops every reference that OnAwake set.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        this.BT_shengQingLeiXing_txt = null;
        this.BT_dengJiXianZhi_txt = null;
        this.shengQingLeiXing_txt = null;
        this.dengJiXianZhi_txt = null;
        this.Btn_lxZuo_sp = null;
        this.Btn_lxYou_sp = null;
        this.Btn_djYou_sp = null;
        this.Btn_djZuo_sp = null;
        this.Btn_QueRen_sp = null;
        this.BT_queRen_txt = null;
        this.Btn_QuXiao_sp = null;
        this.BT_quXiao_txt = null;
    }
}
