/// <summary>
/// Holds references to 35 controls of a view made of three groups: buttons under "bt", a
/// "chuangJieShiLi_pn" panel with an input field, labels, buttons and a player head, and a
/// "jiaRuShiLi_pn" panel with a grid nested inside another UIPanel. OnAwake resolves every
/// reference once by walking slash-separated paths from mTransform after base.OnAwake has run.
/// OnDestroy sets the same fields back to null after base.OnDestroy. Public code can read the
/// fields directly between those two calls; before OnAwake and after OnDestroy they are null.
/// </summary>
public class ShiLiUIPanel: UI.PanelBase
{
    /// <summary>
    /// Each of the two main button sprites under "bt" owns two labels. One label is a direct child;
    /// the other sits one level deeper, under a child named "New Sprite".
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite BT_jiaRu_sp;
    [UnityEngine.HideInInspector]
    public UILabel jiaRuBtName_txt;
    [UnityEngine.HideInInspector]
    public UILabel jiaRuBtName1_txt;
    [UnityEngine.HideInInspector]
    public UISprite BT_chuangJie_sp;
    [UnityEngine.HideInInspector]
    public UILabel chuangJieBtName_txt;
    [UnityEngine.HideInInspector]
    public UILabel chuangJieBtName1_txt;
    [UnityEngine.HideInInspector]
    public UISprite BT_chaZhao_sp;
    [UnityEngine.HideInInspector]
    public UISprite BT_guanBi_sp;
    /// <summary>
    /// The field is stored as a GameObject rather than a component. OnAwake therefore takes
    /// .gameObject from the found Transform and requires no particular component on that child.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject BT_changeSLnameTile_go;
    [UnityEngine.HideInInspector]
    public UILabel changeSLnameTile_txt;
    [UnityEngine.HideInInspector]
    public UIPanel chuangJieShiLi_pn;
    [UnityEngine.HideInInspector]
    public UILabel shiLiName_txt;
    /// <summary>
    /// Both the UIInput and its label shuRuKuang_txt are found under the same
    /// "chuangJieShiLi_pn/shuRuKuang_ip" path. Moving the input in the prefab means updating both
    /// strings.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UIInput shuRuKuang_ip;
    [UnityEngine.HideInInspector]
    public UILabel shuRuKuang_txt;
    [UnityEngine.HideInInspector]
    public UILabel shiLiZhanQi_txt;
    [UnityEngine.HideInInspector]
    public UILabel chuangJieHuaFei_txt;
    [UnityEngine.HideInInspector]
    public UISprite BT_xieGai_sp;
    [UnityEngine.HideInInspector]
    public UILabel bt_xieGai_txt;
    [UnityEngine.HideInInspector]
    public UISprite BT_chuangJieQueRen_sp;
    [UnityEngine.HideInInspector]
    public UILabel bt_chuangJie_txt;
    [UnityEngine.HideInInspector]
    public UILabel huaFeiShuLiang_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject PlayerHead_go;
    [UnityEngine.HideInInspector]
    public UISprite Player_sp;
    /// <summary>
    /// This container GameObject is the parent of the label, the two arrow sprites and the second
    /// label declared after it. Their paths all pass through "ShengQingLeiXing_go".
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject ShengQingLeiXing_go;
    [UnityEngine.HideInInspector]
    public UILabel shengQinLeiXing_txt;
    [UnityEngine.HideInInspector]
    public UISprite btn_zuo_sp;
    [UnityEngine.HideInInspector]
    public UISprite btn_you_sp;
    [UnityEngine.HideInInspector]
    public UILabel jiaRuLeiXin_txt;
    [UnityEngine.HideInInspector]
    public UILabel changeSLtimeTips_txt;
    [UnityEngine.HideInInspector]
    public UIPanel jiaRuShiLi_pn;
    /// <summary>
    /// These three fields form a three-level chain, Obj_equip_go, then Panel_equip_pn, then
    /// Grid_equip_go. Each path extends the one before it, so renaming an outer child breaks every
    /// lookup below it.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Obj_equip_go;
    [UnityEngine.HideInInspector]
    public UIPanel Panel_equip_pn;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Grid_equip_go;
    [UnityEngine.HideInInspector]
    public UISprite But_kuaiSuJiaRu_sp;
    [UnityEngine.HideInInspector]
    public UILabel kuaiSuJiaRu_txt;
    /// <summary>
    /// The lookups run in declaration order. A path that does not match the prefab makes Find
    /// return null, and the following GetComponent or .gameObject access throws. Every field after
    /// that point then stays null, including fields whose own paths are valid.
    /// </summary>
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        this.BT_jiaRu_sp = this.mTransform.Find("bt/BT_jiaRu_sp").GetComponent<UISprite>();
        this.jiaRuBtName_txt = this.mTransform.Find("bt/BT_jiaRu_sp/jiaRuBtName_txt").GetComponent<UILabel>();
        // "New Sprite" contains a space, and the path must match that child's name character for
        // character.
        this.jiaRuBtName1_txt = this.mTransform.Find("bt/BT_jiaRu_sp/New Sprite/jiaRuBtName1_txt").GetComponent<UILabel>();
        this.BT_chuangJie_sp = this.mTransform.Find("bt/BT_chuangJie_sp").GetComponent<UISprite>();
        this.chuangJieBtName_txt = this.mTransform.Find("bt/BT_chuangJie_sp/chuangJieBtName_txt").GetComponent<UILabel>();
        this.chuangJieBtName1_txt = this.mTransform.Find("bt/BT_chuangJie_sp/New Sprite/chuangJieBtName1_txt").GetComponent<UILabel>();
        this.BT_chaZhao_sp = this.mTransform.Find("bt/BT_chaZhao_sp").GetComponent<UISprite>();
        this.BT_guanBi_sp = this.mTransform.Find("bt/BT_guanBi_sp").GetComponent<UISprite>();
        // Assigning the bare GameObject here means a later change to this child's component type
        // needs no code change.
        this.BT_changeSLnameTile_go = this.mTransform.Find("bt/BT_changeSLnameTile_go").gameObject;
        this.changeSLnameTile_txt = this.mTransform.Find("bt/BT_changeSLnameTile_go/changeSLnameTile_txt").GetComponent<UILabel>();
        this.chuangJieShiLi_pn = this.mTransform.Find("chuangJieShiLi_pn").GetComponent<UIPanel>();
        this.shiLiName_txt = this.mTransform.Find("chuangJieShiLi_pn/shiLiName_txt").GetComponent<UILabel>();
        this.shuRuKuang_ip = this.mTransform.Find("chuangJieShiLi_pn/shuRuKuang_ip").GetComponent<UIInput>();
        this.shuRuKuang_txt = this.mTransform.Find("chuangJieShiLi_pn/shuRuKuang_ip/shuRuKuang_txt").GetComponent<UILabel>();
        this.shiLiZhanQi_txt = this.mTransform.Find("chuangJieShiLi_pn/shiLiZhanQi_txt").GetComponent<UILabel>();
        this.chuangJieHuaFei_txt = this.mTransform.Find("chuangJieShiLi_pn/chuangJieHuaFei_txt").GetComponent<UILabel>();
        this.BT_xieGai_sp = this.mTransform.Find("chuangJieShiLi_pn/BT_xieGai_sp").GetComponent<UISprite>();
        this.bt_xieGai_txt = this.mTransform.Find("chuangJieShiLi_pn/BT_xieGai_sp/bt_xieGai_txt").GetComponent<UILabel>();
        this.BT_chuangJieQueRen_sp = this.mTransform.Find("chuangJieShiLi_pn/BT_chuangJieQueRen_sp").GetComponent<UISprite>();
        this.bt_chuangJie_txt = this.mTransform.Find("chuangJieShiLi_pn/BT_chuangJieQueRen_sp/bt_chuangJie_txt").GetComponent<UILabel>();
        this.huaFeiShuLiang_txt = this.mTransform.Find("chuangJieShiLi_pn/huaFeiShuLiang_txt").GetComponent<UILabel>();
        this.PlayerHead_go = this.mTransform.Find("chuangJieShiLi_pn/PlayerHead_go").gameObject;
        this.Player_sp = this.mTransform.Find("chuangJieShiLi_pn/PlayerHead_go/Player_sp").GetComponent<UISprite>();
        this.ShengQingLeiXing_go = this.mTransform.Find("chuangJieShiLi_pn/ShengQingLeiXing_go").gameObject;
        this.shengQinLeiXing_txt = this.mTransform.Find("chuangJieShiLi_pn/ShengQingLeiXing_go/shengQinLeiXing_txt").GetComponent<UILabel>();
        this.btn_zuo_sp = this.mTransform.Find("chuangJieShiLi_pn/ShengQingLeiXing_go/btn_zuo_sp").GetComponent<UISprite>();
        this.btn_you_sp = this.mTransform.Find("chuangJieShiLi_pn/ShengQingLeiXing_go/btn_you_sp").GetComponent<UISprite>();
        this.jiaRuLeiXin_txt = this.mTransform.Find("chuangJieShiLi_pn/ShengQingLeiXing_go/jiaRuLeiXin_txt").GetComponent<UILabel>();
        this.changeSLtimeTips_txt = this.mTransform.Find("chuangJieShiLi_pn/changeSLtimeTips_txt").GetComponent<UILabel>();
        // This second panel is looked up at the root, like chuangJieShiLi_pn, so the two panels
        // are siblings under mTransform.
        this.jiaRuShiLi_pn = this.mTransform.Find("jiaRuShiLi_pn").GetComponent<UIPanel>();
        this.Obj_equip_go = this.mTransform.Find("jiaRuShiLi_pn/Obj_equip_go").gameObject;
        this.Panel_equip_pn = this.mTransform.Find("jiaRuShiLi_pn/Obj_equip_go/Panel_equip_pn").GetComponent<UIPanel>();
        this.Grid_equip_go = this.mTransform.Find("jiaRuShiLi_pn/Obj_equip_go/Panel_equip_pn/Grid_equip_go").gameObject;
        this.But_kuaiSuJiaRu_sp = this.mTransform.Find("jiaRuShiLi_pn/But_kuaiSuJiaRu_sp").GetComponent<UISprite>();
        this.kuaiSuJiaRu_txt = this.mTransform.Find("jiaRuShiLi_pn/But_kuaiSuJiaRu_sp/kuaiSuJiaRu_txt").GetComponent<UILabel>();
    }

    /// <summary>
    /// The base cleanup runs first, and then each of the 35 fields set in OnAwake is cleared. A
    /// field added to OnAwake should also be nulled here.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        this.BT_jiaRu_sp = null;
        this.jiaRuBtName_txt = null;
        this.jiaRuBtName1_txt = null;
        this.BT_chuangJie_sp = null;
        this.chuangJieBtName_txt = null;
        this.chuangJieBtName1_txt = null;
        this.BT_chaZhao_sp = null;
        this.BT_guanBi_sp = null;
        this.BT_changeSLnameTile_go = null;
        this.changeSLnameTile_txt = null;
        this.chuangJieShiLi_pn = null;
        this.shiLiName_txt = null;
        this.shuRuKuang_ip = null;
        this.shuRuKuang_txt = null;
        this.shiLiZhanQi_txt = null;
        this.chuangJieHuaFei_txt = null;
        this.BT_xieGai_sp = null;
        this.bt_xieGai_txt = null;
        this.BT_chuangJieQueRen_sp = null;
        this.bt_chuangJie_txt = null;
        this.huaFeiShuLiang_txt = null;
        this.PlayerHead_go = null;
        this.Player_sp = null;
        this.ShengQingLeiXing_go = null;
        this.shengQinLeiXing_txt = null;
        this.btn_zuo_sp = null;
        this.btn_you_sp = null;
        this.jiaRuLeiXin_txt = null;
        this.changeSLtimeTips_txt = null;
        this.jiaRuShiLi_pn = null;
        this.Obj_equip_go = null;
        this.Panel_equip_pn = null;
        this.Grid_equip_go = null;
        this.But_kuaiSuJiaRu_sp = null;
        this.kuaiSuJiaRu_txt = null;
    }
}
