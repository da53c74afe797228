/*
 * Caches the children of a view in public fields once OnAwake has run the base setup. These are a
 * texture background, four button sprites with their labels, a countdown label, a close sprite, an
 * equipment area, a shop area with a UIButton and price labels, and a scrolling button panel. Each
 * lookup walks a slash-separated path from mTransform. A missing node throws, and a node without
 * the requested component yields null. OnDestroy runs the base teardown and then sets every field
 * to null, so nothing is usable after it.
 */
using UnityEngine;
using UI;

public class DynamicActivitiesUIPanel : UI.PanelBase {
  [HideInInspector]
  public UITexture bg_tex;
  [HideInInspector]
  public GameObject xiaoYeQian_go;
  [HideInInspector]
  public UISprite btn_1_sp;
  [HideInInspector]
  public UILabel btn_1_1_txt;
  [HideInInspector]
  public UISprite btn_2_sp;
  [HideInInspector]
  public UILabel btn_2_1_txt;
  [HideInInspector]
  public UISprite btn_3_sp;
  [HideInInspector]
  public UILabel btn_3_1_txt;
  [HideInInspector]
  public UISprite btn_4_sp;
  [HideInInspector]
  public UILabel btn_4_1_txt;
  [HideInInspector]
  public UISprite Btn_qmbjl_sp;
  [HideInInspector]
  public UILabel qmbjl_txt;
  [HideInInspector]
  public UILabel daoJiShi_txt;
  [HideInInspector]
  public UISprite btn_close_sp;
  [HideInInspector]
  public GameObject Obj_equip_go;
  [HideInInspector]
  public UIPanel Panel_equip_pn;
  [HideInInspector]
  public GameObject Grid_equip_go;
  [HideInInspector]
  public GameObject Obj_Shop_go;
  [HideInInspector]
  public UISprite shopbg_sp;
  [HideInInspector]
  public UIButton Buy_btn;
  [HideInInspector]
  public GameObject ShopIcon_go;
  [HideInInspector]
  public UILabel ShopName_txt;
  [HideInInspector]
  public UILabel OldPrice_txt;
  [HideInInspector]
  public UILabel NewPrice_txt;
  [HideInInspector]
  public UISprite DisBuy_sp;
  [HideInInspector]
  public UIPanel SvBtn_pn;
  [HideInInspector]
  public GameObject GridBtn_go;
  [HideInInspector]
  public UISprite Btn_sp;
  
  public override void OnAwake(GameObject viewGO)
  {
     base.OnAwake(viewGO);

    // bg is only an intermediate node, and bg_tex is fetched as a UITexture rather than a sprite.
    bg_tex = mTransform.Find("bg/bg_tex").GetComponent<UITexture> ();
    xiaoYeQian_go = mTransform.Find("xiaoYeQian_go").gameObject;
    // Each numbered button sprite sits under xiaoYeQian_go, and its label is a direct child of
    // that sprite, so moving a button carries its label along.
    btn_1_sp = mTransform.Find("xiaoYeQian_go/btn_1_sp").GetComponent<UISprite> ();
    btn_1_1_txt = mTransform.Find("xiaoYeQian_go/btn_1_sp/btn_1_1_txt").GetComponent<UILabel> ();
    btn_2_sp = mTransform.Find("xiaoYeQian_go/btn_2_sp").GetComponent<UISprite> ();
    btn_2_1_txt = mTransform.Find("xiaoYeQian_go/btn_2_sp/btn_2_1_txt").GetComponent<UILabel> ();
    btn_3_sp = mTransform.Find("xiaoYeQian_go/btn_3_sp").GetComponent<UISprite> ();
    btn_3_1_txt = mTransform.Find("xiaoYeQian_go/btn_3_sp/btn_3_1_txt").GetComponent<UILabel> ();
    btn_4_sp = mTransform.Find("xiaoYeQian_go/btn_4_sp").GetComponent<UISprite> ();
    btn_4_1_txt = mTransform.Find("xiaoYeQian_go/btn_4_sp/btn_4_1_txt").GetComponent<UILabel> ();
    // qmbjl_txt is found inside Btn_qmbjl_sp, following the same button-and-label nesting.
    Btn_qmbjl_sp = mTransform.Find("Btn_qmbjl_sp").GetComponent<UISprite> ();
    qmbjl_txt = mTransform.Find("Btn_qmbjl_sp/qmbjl_txt").GetComponent<UILabel> ();
    daoJiShi_txt = mTransform.Find("daoJiShi_txt").GetComponent<UILabel> ();
    btn_close_sp = mTransform.Find("btn_close_sp").GetComponent<UISprite> ();
    // Panel_equip_pn and Grid_equip_go form a chain under Obj_equip_go, so deactivating
    // Obj_equip_go hides both.
    Obj_equip_go = mTransform.Find("Obj_equip_go").gameObject;
    Panel_equip_pn = mTransform.Find("Obj_equip_go/Panel_equip_pn").GetComponent<UIPanel> ();
    Grid_equip_go = mTransform.Find("Obj_equip_go/Panel_equip_pn/Grid_equip_go").gameObject;
    Obj_Shop_go = mTransform.Find("Obj_Shop_go").gameObject;
    // The shop paths pass through the unfielded nodes BG, Icon, Shop/OldShopPrice and
    // Shop/GameObject. A node literally named GameObject must keep that name for NewPrice_txt to
    // resolve.
    shopbg_sp = mTransform.Find("Obj_Shop_go/BG/shopbg_sp").GetComponent<UISprite> ();
    // Buy_btn is taken as a UIButton component, not as a GameObject, so its node must carry that
    // component or the field stays null.
    Buy_btn = mTransform.Find("Obj_Shop_go/Buy_btn").GetComponent<UIButton> ();
    ShopIcon_go = mTransform.Find("Obj_Shop_go/Icon/ShopIcon_go").gameObject;
    ShopName_txt = mTransform.Find("Obj_Shop_go/Icon/ShopName_txt").GetComponent<UILabel> ();
    OldPrice_txt = mTransform.Find("Obj_Shop_go/Shop/OldShopPrice/OldPrice_txt").GetComponent<UILabel> ();
    NewPrice_txt = mTransform.Find("Obj_Shop_go/Shop/GameObject/NewPrice_txt").GetComponent<UILabel> ();
    DisBuy_sp = mTransform.Find("Obj_Shop_go/DisBuy_sp").GetComponent<UISprite> ();
    // GridBtn_go and Btn_sp are both direct children of SvBtn_pn, side by side rather than nested.
    SvBtn_pn = mTransform.Find("SvBtn_pn").GetComponent<UIPanel> ();
    GridBtn_go = mTransform.Find("SvBtn_pn/GridBtn_go").gameObject;
    Btn_sp = mTransform.Find("SvBtn_pn/Btn_sp").GetComponent<UISprite> ();
    }


  /// <summary>
  /// After the base teardown, every reference from OnAwake is nulled, in the same order as the
  /// lookups.
  /// </summary>
  public override void OnDestroy()
  {
    base.OnDestroy();
    bg_tex = null;
    xiaoYeQian_go = null;
    btn_1_sp = null;
    btn_1_1_txt = null;
    btn_2_sp = null;
    btn_2_1_txt = null;
    btn_3_sp = null;
    btn_3_1_txt = null;
    btn_4_sp = null;
    btn_4_1_txt = null;
    Btn_qmbjl_sp = null;
    qmbjl_txt = null;
    daoJiShi_txt = null;
    btn_close_sp = null;
    Obj_equip_go = null;
    Panel_equip_pn = null;
    Grid_equip_go = null;
    Obj_Shop_go = null;
    shopbg_sp = null;
    Buy_btn = null;
    ShopIcon_go = null;
    ShopName_txt = null;
    OldPrice_txt = null;
    NewPrice_txt = null;
    DisBuy_sp = null;
    SvBtn_pn = null;
    GridBtn_go = null;
    Btn_sp = null;

  }
}
