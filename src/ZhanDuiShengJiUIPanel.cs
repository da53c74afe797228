/// <summary>
/// Binds seventeen children of the panel's view to fields on wake and clears them on destroy. Apart
/// from bg_go, every node sits under a neiRong node that has no field of its own. Under neiRong are
/// a particle system, a single label and two groups: sp1_go holds eight labels and sp2_go holds
/// four. Each lookup is a fixed path from mTransform, so renaming any node on those paths makes
/// OnAwake throw. OnDestroy nulls the same seventeen fields once base teardown is done.
/// </summary>
public class ZhanDuiShengJiUIPanel : UI.PanelBase
{
    /// <summary>
    /// bg_go is the only field found directly under the panel root.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject bg_go;
    /// <summary>
    /// Found two levels below neiRong, through ui_lvsezhixiang_da, which has no field.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.ParticleSystem ui_lvsezhixiang_ps;
    [UnityEngine.HideInInspector]
    public UILabel jieSuo_txt;
    /// <summary>
    /// sp1_go is the parent of the eight labels declared next. Four have a BT_ prefix and four
    /// carry the same names without it.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject sp1_go;
    [UnityEngine.HideInInspector]
    public UILabel BT_lv_txt;
    [UnityEngine.HideInInspector]
    public UILabel BT_tiLi_txt;
    [UnityEngine.HideInInspector]
    public UILabel BT_tiLiShangXie_txt;
    [UnityEngine.HideInInspector]
    public UILabel BT_lvShangXie_txt;
    [UnityEngine.HideInInspector]
    public UILabel lv_txt;
    [UnityEngine.HideInInspector]
    public UILabel tiLi_txt;
    [UnityEngine.HideInInspector]
    public UILabel tiLiShangXie_txt;
    [UnityEngine.HideInInspector]
    public UILabel lvShangXie_txt;
    /// <summary>
    /// sp2_go is the parent of the four labels after it. Their names are the unprefixed sp1_go
    /// names with Up added, as lv_txt becomes lvUp_txt.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject sp2_go;
    [UnityEngine.HideInInspector]
    public UILabel lvUp_txt;
    [UnityEngine.HideInInspector]
    public UILabel tiLiUp_txt;
    [UnityEngine.HideInInspector]
    public UILabel tiLiShangXieUp_txt;
    [UnityEngine.HideInInspector]
    public UILabel lvShangXieUp_txt;
    
    /// <summary>
    /// The base call comes first, because all lookups use mTransform. Line order only matters when
    /// a lookup fails: the first path that is not found throws and leaves every later field
    /// unassigned. For example, if neiRong were renamed, bg_go would still be set, but the
    /// particle-system line would throw.
    /// </summary>
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        bg_go = mTransform.Find("bg_go").gameObject; // 路径: bg_go
        // If the node exists but has no ParticleSystem, GetComponent gives null. In that case the
        // field stays null and no exception is raised here.
        ui_lvsezhixiang_ps = mTransform.Find("neiRong/ui_lvsezhixiang_da/ui_lvsezhixiang_ps").GetComponent<UnityEngine.ParticleSystem>(); // 路径: neiRong/ui_lvsezhixiang_da/ui_lvsezhixiang_ps
        jieSuo_txt = mTransform.Find("neiRong/jieSuo_txt").GetComponent<UILabel>(); // 路径: neiRong/jieSuo_txt
        sp1_go = mTransform.Find("neiRong/sp1_go").gameObject; // 路径: neiRong/sp1_go
        // Each sp1_go path has three segments: neiRong, then sp1_go, then the label itself.
        BT_lv_txt = mTransform.Find("neiRong/sp1_go/BT_lv_txt").GetComponent<UILabel>(); // 路径: neiRong/sp1_go/BT_lv_txt
        BT_tiLi_txt = mTransform.Find("neiRong/sp1_go/BT_tiLi_txt").GetComponent<UILabel>(); // 路径: neiRong/sp1_go/BT_tiLi_txt
        BT_tiLiShangXie_txt = mTransform.Find("neiRong/sp1_go/BT_tiLiShangXie_txt").GetComponent<UILabel>(); // 路径: neiRong/sp1_go/BT_tiLiShangXie_txt
        BT_lvShangXie_txt = mTransform.Find("neiRong/sp1_go/BT_lvShangXie_txt").GetComponent<UILabel>(); // 路径: neiRong/sp1_go/BT_lvShangXie_txt
        lv_txt = mTransform.Find("neiRong/sp1_go/lv_txt").GetComponent<UILabel>(); // 路径: neiRong/sp1_go/lv_txt
        tiLi_txt = mTransform.Find("neiRong/sp1_go/tiLi_txt").GetComponent<UILabel>(); // 路径: neiRong/sp1_go/tiLi_txt
        tiLiShangXie_txt = mTransform.Find("neiRong/sp1_go/tiLiShangXie_txt").GetComponent<UILabel>(); // 路径: neiRong/sp1_go/tiLiShangXie_txt
        lvShangXie_txt = mTransform.Find("neiRong/sp1_go/lvShangXie_txt").GetComponent<UILabel>(); // 路径: neiRong/sp1_go/lvShangXie_txt
        sp2_go = mTransform.Find("neiRong/sp2_go").gameObject; // 路径: neiRong/sp2_go
        lvUp_txt = mTransform.Find("neiRong/sp2_go/lvUp_txt").GetComponent<UILabel>(); // 路径: neiRong/sp2_go/lvUp_txt
        tiLiUp_txt = mTransform.Find("neiRong/sp2_go/tiLiUp_txt").GetComponent<UILabel>(); // 路径: neiRong/sp2_go/tiLiUp_txt
        tiLiShangXieUp_txt = mTransform.Find("neiRong/sp2_go/tiLiShangXieUp_txt").GetComponent<UILabel>(); // 路径: neiRong/sp2_go/tiLiShangXieUp_txt
        lvShangXieUp_txt = mTransform.Find("neiRong/sp2_go/lvShangXieUp_txt").GetComponent<UILabel>(); // 路径: neiRong/sp2_go/lvShangXieUp_txt
    }
    
    /// <summary>
    /// Base teardown runs while the fields still hold their components. Then all seventeen are set
    /// to null.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        bg_go = null;
        ui_lvsezhixiang_ps = null;
        jieSuo_txt = null;
        sp1_go = null;
        BT_lv_txt = null;
        BT_tiLi_txt = null;
        BT_tiLiShangXie_txt = null;
        BT_lvShangXie_txt = null;
        lv_txt = null;
        tiLi_txt = null;
        tiLiShangXie_txt = null;
        lvShangXie_txt = null;
        sp2_go = null;
        lvUp_txt = null;
        tiLiUp_txt = null;
        tiLiShangXieUp_txt = null;
        lvShangXieUp_txt = null;
    }
}
