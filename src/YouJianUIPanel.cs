/// <summary>
/// Binds seven child objects of the panel's view to public fields when the panel wakes, and
/// releases them when it is destroyed. OnAwake finds each field through a fixed path under
/// mTransform, so the view hierarchy must keep those child names. OnDestroy sets the same seven
/// fields back to null after the base teardown has run.
/// </summary>
public class YouJianUIPanel : UI.PanelBase
{
    [UnityEngine.HideInInspector]
    public UISprite Btn_guanBi_sp;
    [UnityEngine.HideInInspector]
    public UISprite Btn_yiJianLingQu_sp;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Obj_equip_go;
    [UnityEngine.HideInInspector]
    public UIPanel Panel_equip_pn;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Grid_equip_go;
    [UnityEngine.HideInInspector]
    public UILabel kongYouXiang_txt;
    [UnityEngine.HideInInspector]
    public UISprite Btn_yiJianShanChu_sp;
    
    /// <summary>
    /// The base call runs before any lookup, and every lookup goes through mTransform. If a child
    /// is renamed, Find returns null and the gameObject or GetComponent access on that line throws.
    /// No later field is then assigned.
    /// </summary>
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Btn_guanBi_sp = mTransform.Find("Btn_guanBi_sp").GetComponent<UISprite>(); // 路径: Btn_guanBi_sp
        Btn_yiJianLingQu_sp = mTransform.Find("Btn_yiJianLingQu_sp").GetComponent<UISprite>(); // 路径: Btn_yiJianLingQu_sp
        Obj_equip_go = mTransform.Find("Obj_equip_go").gameObject; // 路径: Obj_equip_go
        // Find takes the slash path one segment at a time. It enters Obj_equip_go, then that
        // node's child Panel_equip_pn. The grid on the next line is one level deeper, inside that
        // panel.
        Panel_equip_pn = mTransform.Find("Obj_equip_go/Panel_equip_pn").GetComponent<UIPanel>(); // 路径: Obj_equip_go/Panel_equip_pn
        Grid_equip_go = mTransform.Find("Obj_equip_go/Panel_equip_pn/Grid_equip_go").gameObject; // 路径: Obj_equip_go/Panel_equip_pn/Grid_equip_go
        kongYouXiang_txt = mTransform.Find("kongYouXiang_txt").GetComponent<UILabel>(); // 路径: kongYouXiang_txt
        Btn_yiJianShanChu_sp = mTransform.Find("Btn_yiJianShanChu_sp").GetComponent<UISprite>(); // 路径: Btn_yiJianShanChu_sp
    }
    
    /// <summary>
    /// Base teardown runs while the fields still point at their components. After that, all seven
    /// are cleared.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        Btn_guanBi_sp = null;
        Btn_yiJianLingQu_sp = null;
        Obj_equip_go = null;
        Panel_equip_pn = null;
        Grid_equip_go = null;
        kongYouXiang_txt = null;
        Btn_yiJianShanChu_sp = null;
    }
}
