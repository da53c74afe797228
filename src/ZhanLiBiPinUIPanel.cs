/// <summary>
/// Binds forty-four children of the panel's view to fields when it wakes, and sets every one of
/// them to null when it is destroyed. The hierarchy has five sprites under a yeQian node and a node
/// holding six labels. It also has three list sections, each nested as an object, then a UIPanel,
/// then a grid. A larger section holds labels, sprites, a head node, a model panel and a texture
/// node. There is also a rules node with two labels and one label directly under the root. Every
/// field is found by a fixed path from mTransform, so the view must keep these names for OnAwake to
/// finish.
/// </summary>
public class ZhanLiBiPinUIPanel : UI.PanelBase
{
    /// <summary>
    /// The five sprites declared first all sit under yeQian, which is only a path segment with no
    /// field of its own.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite huoDongPaiHang_sp;
    [UnityEngine.HideInInspector]
    public UISprite huoDongJiangLi_sp;
    [UnityEngine.HideInInspector]
    public UISprite zhanLiJiangLi_sp;
    [UnityEngine.HideInInspector]
    public UISprite guanYuJieShao_sp;
    [UnityEngine.HideInInspector]
    public UISprite guiZeShuoMing_sp;
    /// <summary>
    /// geRenXinXi_go and the six labels after it, each a direct child of that node.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject geRenXinXi_go;
    [UnityEngine.HideInInspector]
    public UILabel BT_woDeXinXi_txt;
    [UnityEngine.HideInInspector]
    public UILabel BT_ZhanDouLi_txt;
    [UnityEngine.HideInInspector]
    public UILabel ZhanDouLi_txt;
    [UnityEngine.HideInInspector]
    public UILabel BT_paiMing_txt;
    [UnityEngine.HideInInspector]
    public UILabel paiMing_txt;
    [UnityEngine.HideInInspector]
    public UILabel weiShangBang_txt;
    /// <summary>
    /// Each of the three sections has four fields: the section node, an Obj node inside it, a
    /// UIPanel inside that, and a grid inside the panel. The HDPM, HDJL and ZLJL parts of the names
    /// tie each field to its section.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject huoDongPaiMing_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Obj_HDPM_go;
    [UnityEngine.HideInInspector]
    public UIPanel Panel_HDPM_pn;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Grid_HDPM_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject huoDongJiangLi_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Obj_HDJL_go;
    [UnityEngine.HideInInspector]
    public UIPanel Panel_HDJL_pn;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Grid_HDJL_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject zhanLiJiangLi_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Obj_ZLJL_go;
    [UnityEngine.HideInInspector]
    public UIPanel Panel_ZLJL_pn;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Grid_ZLJL_go;
    /// <summary>
    /// guanYuJieShao_go is the ancestor of the fifteen fields declared after it, down to
    /// Sprite_Quality02_sp. Some of these are nested more than one level deep.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject guanYuJieShao_go;
    [UnityEngine.HideInInspector]
    public UISprite SpriteElement_sp;
    [UnityEngine.HideInInspector]
    public UILabel HeroName_txt;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_county_sp;
    [UnityEngine.HideInInspector]
    public UILabel ziZhi_txt;
    [UnityEngine.HideInInspector]
    public UILabel jueSeMiaoShu_txt;
    [UnityEngine.HideInInspector]
    public UILabel jueSeJianShao_txt;
    [UnityEngine.HideInInspector]
    public UILabel BTjiNeng_txt;
    [UnityEngine.HideInInspector]
    public UILabel jiNeng_txt;
    [UnityEngine.HideInInspector]
    public UILabel jiNengMiaoShu_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject PlayerHead_go;
    /// <summary>
    /// GetComponent&lt;UIWidget&gt; also matches NGUI widget subclasses such as UISprite or UILabel
    /// on that node. Through this field, only UIWidget members are reachable.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UIWidget Player_inicon;
    /// <summary>
    /// This UIPanel lives inside guanYuJieShao_go and is separate from the three list-section
    /// panels.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UIPanel JueSeMoXing_pn;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Texture_hero_go;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_Quality_sp;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_Quality02_sp;
    /// <summary>
    /// guiZeShuoMing_go and its two labels. daoJiShi_txt, the last field, is not under this node;
    /// it hangs directly from the root.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject guiZeShuoMing_go;
    [UnityEngine.HideInInspector]
    public UILabel geZe_txt;
    [UnityEngine.HideInInspector]
    public UILabel BiaoTi_txt;
    [UnityEngine.HideInInspector]
    public UILabel daoJiShi_txt;
    
    /// <summary>
    /// The base call comes first. Then the forty-four lookups run in declaration order. A missing
    /// node throws on its own line, and every later field stays unassigned. Because daoJiShi_txt is
    /// looked up last, a break anywhere above also leaves it null.
    /// </summary>
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        huoDongPaiHang_sp = mTransform.Find("yeQian/huoDongPaiHang_sp").GetComponent<UISprite>(); // 路径: yeQian/huoDongPaiHang_sp
        huoDongJiangLi_sp = mTransform.Find("yeQian/huoDongJiangLi_sp").GetComponent<UISprite>(); // 路径: yeQian/huoDongJiangLi_sp
        zhanLiJiangLi_sp = mTransform.Find("yeQian/zhanLiJiangLi_sp").GetComponent<UISprite>(); // 路径: yeQian/zhanLiJiangLi_sp
        guanYuJieShao_sp = mTransform.Find("yeQian/guanYuJieShao_sp").GetComponent<UISprite>(); // 路径: yeQian/guanYuJieShao_sp
        guiZeShuoMing_sp = mTransform.Find("yeQian/guiZeShuoMing_sp").GetComponent<UISprite>(); // 路径: yeQian/guiZeShuoMing_sp
        geRenXinXi_go = mTransform.Find("geRenXinXi_go").gameObject; // 路径: geRenXinXi_go
        BT_woDeXinXi_txt = mTransform.Find("geRenXinXi_go/BT_woDeXinXi_txt").GetComponent<UILabel>(); // 路径: geRenXinXi_go/BT_woDeXinXi_txt
        BT_ZhanDouLi_txt = mTransform.Find("geRenXinXi_go/BT_ZhanDouLi_txt").GetComponent<UILabel>(); // 路径: geRenXinXi_go/BT_ZhanDouLi_txt
        ZhanDouLi_txt = mTransform.Find("geRenXinXi_go/ZhanDouLi_txt").GetComponent<UILabel>(); // 路径: geRenXinXi_go/ZhanDouLi_txt
        BT_paiMing_txt = mTransform.Find("geRenXinXi_go/BT_paiMing_txt").GetComponent<UILabel>(); // 路径: geRenXinXi_go/BT_paiMing_txt
        paiMing_txt = mTransform.Find("geRenXinXi_go/paiMing_txt").GetComponent<UILabel>(); // 路径: geRenXinXi_go/paiMing_txt
        weiShangBang_txt = mTransform.Find("geRenXinXi_go/weiShangBang_txt").GetComponent<UILabel>(); // 路径: geRenXinXi_go/weiShangBang_txt
        huoDongPaiMing_go = mTransform.Find("huoDongPaiMing_go").gameObject; // 路径: huoDongPaiMing_go
        Obj_HDPM_go = mTransform.Find("huoDongPaiMing_go/Obj_HDPM_go").gameObject; // 路径: huoDongPaiMing_go/Obj_HDPM_go
        Panel_HDPM_pn = mTransform.Find("huoDongPaiMing_go/Obj_HDPM_go/Panel_HDPM_pn").GetComponent<UIPanel>(); // 路径: huoDongPaiMing_go/Obj_HDPM_go/Panel_HDPM_pn
        // This is the deepest list path: huoDongPaiMing_go, Obj_HDPM_go, Panel_HDPM_pn, then the
        // grid, four segments in all. Renaming Panel_HDPM_pn breaks both the panel lookup above
        // and this one. The HDJL and ZLJL lines below follow the same four-step shape.
        Grid_HDPM_go = mTransform.Find("huoDongPaiMing_go/Obj_HDPM_go/Panel_HDPM_pn/Grid_HDPM_go").gameObject; // 路径: huoDongPaiMing_go/Obj_HDPM_go/Panel_HDPM_pn/Grid_HDPM_go
        huoDongJiangLi_go = mTransform.Find("huoDongJiangLi_go").gameObject; // 路径: huoDongJiangLi_go
        Obj_HDJL_go = mTransform.Find("huoDongJiangLi_go/Obj_HDJL_go").gameObject; // 路径: huoDongJiangLi_go/Obj_HDJL_go
        Panel_HDJL_pn = mTransform.Find("huoDongJiangLi_go/Obj_HDJL_go/Panel_HDJL_pn").GetComponent<UIPanel>(); // 路径: huoDongJiangLi_go/Obj_HDJL_go/Panel_HDJL_pn
        Grid_HDJL_go = mTransform.Find("huoDongJiangLi_go/Obj_HDJL_go/Panel_HDJL_pn/Grid_HDJL_go").gameObject; // 路径: huoDongJiangLi_go/Obj_HDJL_go/Panel_HDJL_pn/Grid_HDJL_go
        zhanLiJiangLi_go = mTransform.Find("zhanLiJiangLi_go").gameObject; // 路径: zhanLiJiangLi_go
        Obj_ZLJL_go = mTransform.Find("zhanLiJiangLi_go/Obj_ZLJL_go").gameObject; // 路径: zhanLiJiangLi_go/Obj_ZLJL_go
        Panel_ZLJL_pn = mTransform.Find("zhanLiJiangLi_go/Obj_ZLJL_go/Panel_ZLJL_pn").GetComponent<UIPanel>(); // 路径: zhanLiJiangLi_go/Obj_ZLJL_go/Panel_ZLJL_pn
        Grid_ZLJL_go = mTransform.Find("zhanLiJiangLi_go/Obj_ZLJL_go/Panel_ZLJL_pn/Grid_ZLJL_go").gameObject; // 路径: zhanLiJiangLi_go/Obj_ZLJL_go/Panel_ZLJL_pn/Grid_ZLJL_go
        guanYuJieShao_go = mTransform.Find("guanYuJieShao_go").gameObject; // 路径: guanYuJieShao_go
        SpriteElement_sp = mTransform.Find("guanYuJieShao_go/SpriteElement_sp").GetComponent<UISprite>(); // 路径: guanYuJieShao_go/SpriteElement_sp
        // NameBG is an intermediate node with no field. HeroName_txt is the only child stored from
        // under it.
        HeroName_txt = mTransform.Find("guanYuJieShao_go/NameBG/HeroName_txt").GetComponent<UILabel>(); // 路径: guanYuJieShao_go/NameBG/HeroName_txt
        Sprite_county_sp = mTransform.Find("guanYuJieShao_go/Sprite_county_sp").GetComponent<UISprite>(); // 路径: guanYuJieShao_go/Sprite_county_sp
        ziZhi_txt = mTransform.Find("guanYuJieShao_go/ziZhi_txt").GetComponent<UILabel>(); // 路径: guanYuJieShao_go/ziZhi_txt
        jueSeMiaoShu_txt = mTransform.Find("guanYuJieShao_go/jueSeMiaoShu_txt").GetComponent<UILabel>(); // 路径: guanYuJieShao_go/jueSeMiaoShu_txt
        jueSeJianShao_txt = mTransform.Find("guanYuJieShao_go/jueSeJianShao_txt").GetComponent<UILabel>(); // 路径: guanYuJieShao_go/jueSeJianShao_txt
        BTjiNeng_txt = mTransform.Find("guanYuJieShao_go/BTjiNeng_txt").GetComponent<UILabel>(); // 路径: guanYuJieShao_go/BTjiNeng_txt
        jiNeng_txt = mTransform.Find("guanYuJieShao_go/jiNeng_txt").GetComponent<UILabel>(); // 路径: guanYuJieShao_go/jiNeng_txt
        jiNengMiaoShu_txt = mTransform.Find("guanYuJieShao_go/jiNengMiaoShu_txt").GetComponent<UILabel>(); // 路径: guanYuJieShao_go/jiNengMiaoShu_txt
        PlayerHead_go = mTransform.Find("guanYuJieShao_go/PlayerHead_go").gameObject; // 路径: guanYuJieShao_go/PlayerHead_go
        // Player_inicon is the only field reached through PlayerHead_go, one level below it.
        Player_inicon = mTransform.Find("guanYuJieShao_go/PlayerHead_go/Player_inicon").GetComponent<UIWidget>(); // 路径: guanYuJieShao_go/PlayerHead_go/Player_inicon
        JueSeMoXing_pn = mTransform.Find("guanYuJieShao_go/JueSeMoXing_pn").GetComponent<UIPanel>(); // 路径: guanYuJieShao_go/JueSeMoXing_pn
        Texture_hero_go = mTransform.Find("guanYuJieShao_go/Texture_hero_go").gameObject; // 路径: guanYuJieShao_go/Texture_hero_go
        Sprite_Quality_sp = mTransform.Find("guanYuJieShao_go/Sprite_Quality_sp").GetComponent<UISprite>(); // 路径: guanYuJieShao_go/Sprite_Quality_sp
        // Sprite_Quality02_sp is a child of Sprite_Quality_sp. Moving or renaming the outer sprite
        // therefore changes both paths.
        Sprite_Quality02_sp = mTransform.Find("guanYuJieShao_go/Sprite_Quality_sp/Sprite_Quality02_sp").GetComponent<UISprite>(); // 路径: guanYuJieShao_go/Sprite_Quality_sp/Sprite_Quality02_sp
        guiZeShuoMing_go = mTransform.Find("guiZeShuoMing_go").gameObject; // 路径: guiZeShuoMing_go
        geZe_txt = mTransform.Find("guiZeShuoMing_go/geZe_txt").GetComponent<UILabel>(); // 路径: guiZeShuoMing_go/geZe_txt
        BiaoTi_txt = mTransform.Find("guiZeShuoMing_go/BiaoTi_txt").GetComponent<UILabel>(); // 路径: guiZeShuoMing_go/BiaoTi_txt
        // Found straight under the root, so changes inside any of the sections above do not affect
        // this path.
        daoJiShi_txt = mTransform.Find("daoJiShi_txt").GetComponent<UILabel>(); // 路径: daoJiShi_txt
    }
    
    /// <summary>
    /// Base teardown runs while all forty-four fields are still set. Then each one is cleared in
    /// declaration order.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        huoDongPaiHang_sp = null;
        huoDongJiangLi_sp = null;
        zhanLiJiangLi_sp = null;
        guanYuJieShao_sp = null;
        guiZeShuoMing_sp = null;
        geRenXinXi_go = null;
        BT_woDeXinXi_txt = null;
        BT_ZhanDouLi_txt = null;
        ZhanDouLi_txt = null;
        BT_paiMing_txt = null;
        paiMing_txt = null;
        weiShangBang_txt = null;
        huoDongPaiMing_go = null;
        Obj_HDPM_go = null;
        Panel_HDPM_pn = null;
        Grid_HDPM_go = null;
        huoDongJiangLi_go = null;
        Obj_HDJL_go = null;
        Panel_HDJL_pn = null;
        Grid_HDJL_go = null;
        zhanLiJiangLi_go = null;
        Obj_ZLJL_go = null;
        Panel_ZLJL_pn = null;
        Grid_ZLJL_go = null;
        guanYuJieShao_go = null;
        SpriteElement_sp = null;
        HeroName_txt = null;
        Sprite_county_sp = null;
        ziZhi_txt = null;
        jueSeMiaoShu_txt = null;
        jueSeJianShao_txt = null;
        BTjiNeng_txt = null;
        jiNeng_txt = null;
        jiNengMiaoShu_txt = null;
        PlayerHead_go = null;
        Player_inicon = null;
        JueSeMoXing_pn = null;
        Texture_hero_go = null;
        Sprite_Quality_sp = null;
        Sprite_Quality02_sp = null;
        guiZeShuoMing_go = null;
        geZe_txt = null;
        BiaoTi_txt = null;
        // Last field cleared. After this, no field declared in the class holds a reference.
        daoJiShi_txt = null;
    }
}
