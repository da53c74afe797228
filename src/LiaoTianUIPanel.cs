/*
 * Binds one panel's NGUI widgets to fields so other code can drive them. OnAwake finds each child
 * by a fixed path under the inherited mTransform and stores the GameObject or its sprite, label,
 * button, input or UIPanel component. OnDestroy sets the same fields back to null. HideInInspector
 * keeps these public fields out of the Unity Inspector, so their only values come from OnAwake.
 * The class only holds references and never reads or changes a widget. A field read before OnAwake
 * or after OnDestroy is null.
 */
using UnityEngine;

public class LiaoTianUIPanel : UI.PanelBase
{
    /// <summary>
    /// Outer container of almost the whole layout: every widget except the two height labels is
    /// found by a path that starts with bg_go.
    /// </summary>
    [HideInInspector]
    public GameObject bg_go;

    /// <summary>
    /// Every field from the tabs down to ChatBack_go is found under huaDong_go. Only
    /// chatSystemItem_go and the two height labels sit outside it.
    /// </summary>
    [HideInInspector]
    public GameObject huaDong_go;

    /// <summary>
    /// Each of the seven tabs (ShiJian, BangPai, SiLiao, XiTong, CampFight, KuaFu, Gve) is a pair.
    /// An outer sprite has its own label and a nested sprite whose name ends in 1. That nested
    /// sprite has a second label, so the inner label sits three names below anNiu, for example
    /// btnShiJian_sp/btnShiJian1_sp/shiJie1_txt.
    /// </summary>
    [HideInInspector]
    public UISprite btnShiJian_sp;

    [HideInInspector]
    public UILabel shiJie_txt;

    [HideInInspector]
    public UISprite btnShiJian1_sp;

    [HideInInspector]
    public UILabel shiJie1_txt;

    [HideInInspector]
    public UISprite btnBangPai_sp;

    [HideInInspector]
    public UILabel bangHui_txt;

    [HideInInspector]
    public UISprite btnBangPai1_sp;

    [HideInInspector]
    public UILabel bangHui1_txt;

    [HideInInspector]
    public UISprite btnSiLiao_sp;

    [HideInInspector]
    public UILabel siLiao_txt;

    [HideInInspector]
    public UISprite btnSiLiao1_sp;

    [HideInInspector]
    public UILabel siLiao1_txt;

    [HideInInspector]
    public UISprite btnXiTong_sp;

    [HideInInspector]
    public UILabel XiTong_txt;

    [HideInInspector]
    public UISprite btnXiTong1_sp;

    [HideInInspector]
    public UILabel XiTong1_txt;

    [HideInInspector]
    public UISprite btnCampFight_sp;

    [HideInInspector]
    public UILabel campFight_txt;

    [HideInInspector]
    public UISprite btnCampFight1_sp;

    [HideInInspector]
    public UILabel campFight1_txt;

    [HideInInspector]
    public UISprite btnKuaFu_sp;

    [HideInInspector]
    public UILabel kuaFu_txt;

    [HideInInspector]
    public UISprite btnKuaFu1_sp;

    [HideInInspector]
    public UILabel kuaFu1_txt;

    [HideInInspector]
    public UISprite btnGve_sp;

    [HideInInspector]
    public UILabel Gve_txt;

    [HideInInspector]
    public UISprite btnGve1_sp;

    [HideInInspector]
    public UILabel Gve1_txt;

    /// <summary>
    /// Child of huaDong_go itself, not of the anNiu tab container. ChatInfo_txt and btnFaSong_btn
    /// sit at the same level.
    /// </summary>
    [HideInInspector]
    public GameObject ChatCost_go;

    [HideInInspector]
    public UILabel ChatInfo_txt;

    /// <summary>
    /// The only UIButton field in this panel. The tabs and the btnGuanBi_sp and btnBiaoQing_sp
    /// controls are stored as UISprite, so any click handling for them has to go through the
    /// sprite's GameObject.
    /// </summary>
    [HideInInspector]
    public UIButton btnFaSong_btn;

    [HideInInspector]
    public UISprite btnGuanBi_sp;

    [HideInInspector]
    public UISprite btnBiaoQing_sp;

    /// <summary>
    /// Each of the three list areas (equip, XiTong, private) nests as Obj_ object, then a UIPanel,
    /// then a Grid_ object inside that panel. The dragScroll_ object is a sibling of the UIPanel,
    /// not its child.
    /// </summary>
    [HideInInspector]
    public GameObject Obj_equip_go;

    [HideInInspector]
    public UIPanel Panel_equip_pn;

    [HideInInspector]
    public GameObject Grid_equip_go;

    /// <summary>
    /// Found inside the equip UIPanel next to Grid_equip_go. The XiTong area has targetSystemUp_go
    /// in the same place, and the private area has no such object.
    /// </summary>
    [HideInInspector]
    public GameObject targetUp_go;

    [HideInInspector]
    public GameObject dragScroll_equip_go;

    [HideInInspector]
    public GameObject Obj_XiTong_go;

    [HideInInspector]
    public UIPanel Panel_XiTong_pn;

    [HideInInspector]
    public GameObject Grid_XiTong_go;

    [HideInInspector]
    public GameObject targetSystemUp_go;

    [HideInInspector]
    public GameObject dragScroll_system_go;

    /// <summary>
    /// Same Obj_/Panel_/Grid_/dragScroll_ shape as the other two areas, minus the extra object
    /// inside the panel.
    /// </summary>
    [HideInInspector]
    public GameObject Obj_private_go;

    [HideInInspector]
    public UIPanel Panel_private_pn;

    [HideInInspector]
    public GameObject Grid_private_go;

    [HideInInspector]
    public GameObject dragScroll_private_go;

    /// <summary>
    /// Parent of bg_sp, yuyingTime_txt and Effect_go. yuyingicon_sp and yuyingBtn_sp are its
    /// siblings under huaDong_go, not its children, so hiding yuying_go does not hide them.
    /// </summary>
    [HideInInspector]
    public GameObject yuying_go;

    /// <summary>
    /// A different object from bg_go: this sprite is found at bg_go/huaDong_go/yuying_go/bg_sp.
    /// </summary>
    [HideInInspector]
    public UISprite bg_sp;

    [HideInInspector]
    public UILabel yuyingTime_txt;

    [HideInInspector]
    public GameObject Effect_go;

    [HideInInspector]
    public UISprite yuyingicon_sp;

    [HideInInspector]
    public UISprite yuyingBtn_sp;

    /// <summary>
    /// Parent of both UIInput fields and of shiJianTiShi_txt.
    /// </summary>
    [HideInInspector]
    public GameObject wenzi_go;

    [HideInInspector]
    public UIInput shuRuKuang_ip;

    [HideInInspector]
    public UILabel shuRuKuang_txt;

    /// <summary>
    /// Has two child labels, SLshuRuKuang_txt and jieShouZhe_txt, whereas shuRuKuang_ip has only
    /// shuRuKuang_txt.
    /// </summary>
    [HideInInspector]
    public UIInput siLiaoShuRu_ip;

    [HideInInspector]
    public UILabel SLshuRuKuang_txt;

    [HideInInspector]
    public UILabel jieShouZhe_txt;

    [HideInInspector]
    public UILabel shiJianTiShi_txt;

    [HideInInspector]
    public GameObject ChatSetBtn_go;

    [HideInInspector]
    public UISprite WorldShout_sp;

    [HideInInspector]
    public GameObject ChatBack_go;

    /// <summary>
    /// Found directly under bg_go, one level above the huaDong_go widgets.
    /// </summary>
    [HideInInspector]
    public GameObject chatSystemItem_go;

    /// <summary>
    /// Both height labels are direct children of the panel root, so their paths carry no bg_go
    /// prefix.
    /// </summary>
    [HideInInspector]
    public UILabel ChatHeight_txt;

    [HideInInspector]
    public UILabel ChatSystemHeight_txt;

    /// <summary>
    /// Calls base.OnAwake before any lookup, then resolves each field through mTransform.Find with
    /// a slash-separated path of child names. If a name is missing, Find returns null and the
    /// following .gameObject or GetComponent throws NullReferenceException, which also skips every
    /// later lookup. If the object exists but lacks the component, GetComponent gives null and the
    /// field stays null without an error.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        
        // Every lookup starts again from mTransform with a full path, so none depends on a field
        // set earlier and the lines can be reordered.
        this.bg_go = mTransform.Find("bg_go").gameObject;
        this.huaDong_go = mTransform.Find("bg_go/huaDong_go").gameObject;
        // Tab lookups run outer sprite, outer label, inner sprite, inner label for each tab. For
        // btnShiJian_sp that resolves bg_go, huaDong_go, anNiu and btnShiJian_sp, four names deep.
        this.btnShiJian_sp = mTransform.Find("bg_go/huaDong_go/anNiu/btnShiJian_sp").GetComponent<UISprite>();
        this.shiJie_txt = mTransform.Find("bg_go/huaDong_go/anNiu/btnShiJian_sp/shiJie_txt").GetComponent<UILabel>();
        this.btnShiJian1_sp = mTransform.Find("bg_go/huaDong_go/anNiu/btnShiJian_sp/btnShiJian1_sp").GetComponent<UISprite>();
        this.shiJie1_txt = mTransform.Find("bg_go/huaDong_go/anNiu/btnShiJian_sp/btnShiJian1_sp/shiJie1_txt").GetComponent<UILabel>();
        this.btnBangPai_sp = mTransform.Find("bg_go/huaDong_go/anNiu/btnBangPai_sp").GetComponent<UISprite>();
        this.bangHui_txt = mTransform.Find("bg_go/huaDong_go/anNiu/btnBangPai_sp/bangHui_txt").GetComponent<UILabel>();
        this.btnBangPai1_sp = mTransform.Find("bg_go/huaDong_go/anNiu/btnBangPai_sp/btnBangPai1_sp").GetComponent<UISprite>();
        this.bangHui1_txt = mTransform.Find("bg_go/huaDong_go/anNiu/btnBangPai_sp/btnBangPai1_sp/bangHui1_txt").GetComponent<UILabel>();
        this.btnSiLiao_sp = mTransform.Find("bg_go/huaDong_go/anNiu/btnSiLiao_sp").GetComponent<UISprite>();
        this.siLiao_txt = mTransform.Find("bg_go/huaDong_go/anNiu/btnSiLiao_sp/siLiao_txt").GetComponent<UILabel>();
        this.btnSiLiao1_sp = mTransform.Find("bg_go/huaDong_go/anNiu/btnSiLiao_sp/btnSiLiao1_sp").GetComponent<UISprite>();
        this.siLiao1_txt = mTransform.Find("bg_go/huaDong_go/anNiu/btnSiLiao_sp/btnSiLiao1_sp/siLiao1_txt").GetComponent<UILabel>();
        this.btnXiTong_sp = mTransform.Find("bg_go/huaDong_go/anNiu/btnXiTong_sp").GetComponent<UISprite>();
        this.XiTong_txt = mTransform.Find("bg_go/huaDong_go/anNiu/btnXiTong_sp/XiTong_txt").GetComponent<UILabel>();
        this.btnXiTong1_sp = mTransform.Find("bg_go/huaDong_go/anNiu/btnXiTong_sp/btnXiTong1_sp").GetComponent<UISprite>();
        this.XiTong1_txt = mTransform.Find("bg_go/huaDong_go/anNiu/btnXiTong_sp/btnXiTong1_sp/XiTong1_txt").GetComponent<UILabel>();
        this.btnCampFight_sp = mTransform.Find("bg_go/huaDong_go/anNiu/btnCampFight_sp").GetComponent<UISprite>();
        this.campFight_txt = mTransform.Find("bg_go/huaDong_go/anNiu/btnCampFight_sp/campFight_txt").GetComponent<UILabel>();
        this.btnCampFight1_sp = mTransform.Find("bg_go/huaDong_go/anNiu/btnCampFight_sp/btnCampFight1_sp").GetComponent<UISprite>();
        this.campFight1_txt = mTransform.Find("bg_go/huaDong_go/anNiu/btnCampFight_sp/btnCampFight1_sp/campFight1_txt").GetComponent<UILabel>();
        this.btnKuaFu_sp = mTransform.Find("bg_go/huaDong_go/anNiu/btnKuaFu_sp").GetComponent<UISprite>();
        this.kuaFu_txt = mTransform.Find("bg_go/huaDong_go/anNiu/btnKuaFu_sp/kuaFu_txt").GetComponent<UILabel>();
        this.btnKuaFu1_sp = mTransform.Find("bg_go/huaDong_go/anNiu/btnKuaFu_sp/btnKuaFu1_sp").GetComponent<UISprite>();
        this.kuaFu1_txt = mTransform.Find("bg_go/huaDong_go/anNiu/btnKuaFu_sp/btnKuaFu1_sp/kuaFu1_txt").GetComponent<UILabel>();
        this.btnGve_sp = mTransform.Find("bg_go/huaDong_go/anNiu/btnGve_sp").GetComponent<UISprite>();
        this.Gve_txt = mTransform.Find("bg_go/huaDong_go/anNiu/btnGve_sp/Gve_txt").GetComponent<UILabel>();
        this.btnGve1_sp = mTransform.Find("bg_go/huaDong_go/anNiu/btnGve_sp/btnGve1_sp").GetComponent<UISprite>();
        this.Gve1_txt = mTransform.Find("bg_go/huaDong_go/anNiu/btnGve_sp/btnGve1_sp/Gve1_txt").GetComponent<UILabel>();
        // From here the paths leave anNiu and go straight under huaDong_go.
        this.ChatCost_go = mTransform.Find("bg_go/huaDong_go/ChatCost_go").gameObject;
        this.ChatInfo_txt = mTransform.Find("bg_go/huaDong_go/ChatInfo_txt").GetComponent<UILabel>();
        this.btnFaSong_btn = mTransform.Find("bg_go/huaDong_go/btnFaSong_btn").GetComponent<UIButton>();
        this.siLiao_txt = mTransform.Find("bg_go/huaDong_go/btnFaSong_btn/siLiao_txt").GetComponent<UILabel>();
        this.btnGuanBi_sp = mTransform.Find("bg_go/huaDong_go/btnGuanBi_sp").GetComponent<UISprite>();
        this.btnBiaoQing_sp = mTransform.Find("bg_go/huaDong_go/btnBiaoQing_sp").GetComponent<UISprite>();
        // Worked path: Grid_equip_go is five names deep (bg_go, huaDong_go, Obj_equip_go,
        // Panel_equip_pn, Grid_equip_go). Renaming any of those five in the prefab makes this
        // lookup throw and leaves every later field unset.
        this.Obj_equip_go = mTransform.Find("bg_go/huaDong_go/Obj_equip_go").gameObject;
        this.Panel_equip_pn = mTransform.Find("bg_go/huaDong_go/Obj_equip_go/Panel_equip_pn").GetComponent<UIPanel>();
        this.Grid_equip_go = mTransform.Find("bg_go/huaDong_go/Obj_equip_go/Panel_equip_pn/Grid_equip_go").gameObject;
        this.targetUp_go = mTransform.Find("bg_go/huaDong_go/Obj_equip_go/Panel_equip_pn/targetUp_go").gameObject;
        // The drag object is found under Obj_equip_go, not under Panel_equip_pn, matching the
        // sibling layout of the list areas.
        this.dragScroll_equip_go = mTransform.Find("bg_go/huaDong_go/Obj_equip_go/dragScroll_equip_go").gameObject;
        this.Obj_XiTong_go = mTransform.Find("bg_go/huaDong_go/Obj_XiTong_go").gameObject;
        this.Panel_XiTong_pn = mTransform.Find("bg_go/huaDong_go/Obj_XiTong_go/Panel_XiTong_pn").GetComponent<UIPanel>();
        this.Grid_XiTong_go = mTransform.Find("bg_go/huaDong_go/Obj_XiTong_go/Panel_XiTong_pn/Grid_XiTong_go").gameObject;
        this.targetSystemUp_go = mTransform.Find("bg_go/huaDong_go/Obj_XiTong_go/Panel_XiTong_pn/targetSystemUp_go").gameObject;
        this.dragScroll_system_go = mTransform.Find("bg_go/huaDong_go/Obj_XiTong_go/dragScroll_system_go").gameObject;
        this.Obj_private_go = mTransform.Find("bg_go/huaDong_go/Obj_private_go").gameObject;
        this.Panel_private_pn = mTransform.Find("bg_go/huaDong_go/Obj_private_go/Panel_private_pn").GetComponent<UIPanel>();
        this.Grid_private_go = mTransform.Find("bg_go/huaDong_go/Obj_private_go/Panel_private_pn/Grid_private_go").gameObject;
        this.dragScroll_private_go = mTransform.Find("bg_go/huaDong_go/Obj_private_go/dragScroll_private_go").gameObject;
        // The voice-area children are found under yuying_go, but the icon and button sprites two
        // lines below are found one level up.
        this.yuying_go = mTransform.Find("bg_go/huaDong_go/yuying_go").gameObject;
        this.bg_sp = mTransform.Find("bg_go/huaDong_go/yuying_go/bg_sp").GetComponent<UISprite>();
        this.yuyingTime_txt = mTransform.Find("bg_go/huaDong_go/yuying_go/yuyingTime_txt").GetComponent<UILabel>();
        this.Effect_go = mTransform.Find("bg_go/huaDong_go/yuying_go/Effect_go").gameObject;
        this.yuyingicon_sp = mTransform.Find("bg_go/huaDong_go/yuyingicon_sp").GetComponent<UISprite>();
        this.yuyingBtn_sp = mTransform.Find("bg_go/huaDong_go/yuyingBtn_sp").GetComponent<UISprite>();
        this.wenzi_go = mTransform.Find("bg_go/huaDong_go/wenzi_go").gameObject;
        // Each input's label is found under the input itself. The second input's two labels are
        // both under siLiaoShuRu_ip.
        this.shuRuKuang_ip = mTransform.Find("bg_go/huaDong_go/wenzi_go/shuRuKuang_ip").GetComponent<UIInput>();
        this.shuRuKuang_txt = mTransform.Find("bg_go/huaDong_go/wenzi_go/shuRuKuang_ip/shuRuKuang_txt").GetComponent<UILabel>();
        this.siLiaoShuRu_ip = mTransform.Find("bg_go/huaDong_go/wenzi_go/siLiaoShuRu_ip").GetComponent<UIInput>();
        this.SLshuRuKuang_txt = mTransform.Find("bg_go/huaDong_go/wenzi_go/siLiaoShuRu_ip/SLshuRuKuang_txt").GetComponent<UILabel>();
        this.jieShouZhe_txt = mTransform.Find("bg_go/huaDong_go/wenzi_go/siLiaoShuRu_ip/jieShouZhe_txt").GetComponent<UILabel>();
        this.shiJianTiShi_txt = mTransform.Find("bg_go/huaDong_go/wenzi_go/shiJianTiShi_txt").GetComponent<UILabel>();
        this.ChatSetBtn_go = mTransform.Find("bg_go/huaDong_go/ChatSetBtn_go").gameObject;
        this.WorldShout_sp = mTransform.Find("bg_go/huaDong_go/WorldShout_sp").GetComponent<UISprite>(); 
        this.ChatBack_go = mTransform.Find("bg_go/huaDong_go/ChatBack_go").gameObject;
        // Path is bg_go/chatSystemItem_go with no huaDong_go step.
        this.chatSystemItem_go = mTransform.Find("bg_go/chatSystemItem_go").gameObject; 
        // Root-level lookups. Moving these labels under bg_go would mean changing both paths here.
        this.ChatHeight_txt = mTransform.Find("ChatHeight_txt").GetComponent<UILabel>();
        this.ChatSystemHeight_txt = mTransform.Find("ChatSystemHeight_txt").GetComponent<UILabel>();
    }

    /// <summary>
    /// Calls base.OnDestroy first, then sets every field that OnAwake assigns back to null, so the
    /// panel stops holding the widget references. Later reads get null rather than a destroyed
    /// object. A field added to OnAwake needs a matching null here to keep the two lists in step.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        this.bg_go = null;
        this.huaDong_go = null;
        this.btnShiJian_sp = null;
        this.shiJie_txt = null;
        this.btnShiJian1_sp = null;
        this.shiJie1_txt = null;
        this.btnBangPai_sp = null;
        this.bangHui_txt = null;
        this.btnBangPai1_sp = null;
        this.bangHui1_txt = null;
        this.btnSiLiao_sp = null;
        this.siLiao_txt = null;
        this.btnSiLiao1_sp = null;
        this.siLiao1_txt = null;
        this.btnXiTong_sp = null;
        this.XiTong_txt = null;
        this.btnXiTong1_sp = null;
        this.XiTong1_txt = null;
        this.btnCampFight_sp = null;
        this.campFight_txt = null;
        this.btnCampFight1_sp = null;
        this.campFight1_txt = null;
        this.btnKuaFu_sp = null;
        this.kuaFu_txt = null;
        this.btnKuaFu1_sp = null;
        this.kuaFu1_txt = null;
        this.btnGve_sp = null;
        this.Gve_txt = null;
        this.btnGve1_sp = null;
        this.Gve1_txt = null;
        this.ChatCost_go = null;
        this.ChatInfo_txt = null;
        this.btnFaSong_btn = null;
        this.siLiao_txt = null;
        this.btnGuanBi_sp = null;
        this.btnBiaoQing_sp = null;
        this.Obj_equip_go = null;
        this.Panel_equip_pn = null;
        this.Grid_equip_go = null;
        this.targetUp_go = null;
        this.dragScroll_equip_go = null;
        this.Obj_XiTong_go = null;
        this.Panel_XiTong_pn = null;
        this.Grid_XiTong_go = null;
        this.targetSystemUp_go = null;
        this.dragScroll_system_go = null;
        this.Obj_private_go = null;
        this.Panel_private_pn = null;
        this.Grid_private_go = null;
        this.dragScroll_private_go = null;
        this.yuying_go = null;
        this.bg_sp = null;
        this.yuyingTime_txt = null;
        this.Effect_go = null;
        this.yuyingicon_sp = null;
        this.yuyingBtn_sp = null;
        this.wenzi_go = null;
        this.shuRuKuang_ip = null;
        this.shuRuKuang_txt = null;
        this.siLiaoShuRu_ip = null;
        this.SLshuRuKuang_txt = null;
        this.jieShouZhe_txt = null;
        this.shiJianTiShi_txt = null;
        this.ChatSetBtn_go = null;
        this.WorldShout_sp = null;
        this.ChatBack_go = null;
        this.chatSystemItem_go = null;
        this.ChatHeight_txt = null;
        this.ChatSystemHeight_txt = null;
    }
}
