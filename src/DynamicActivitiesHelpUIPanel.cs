/*
 * Caches a panel's labels, sprites, a panel and a widget by path under mTransform, after the base
 * setup in OnAwake. OnDestroy runs the base teardown and nulls them all, so the fields are only
 * valid between the two calls.
 */
using UnityEngine;
using UI;

public class DynamicActivitiesHelpUIPanel : UI.PanelBase {
  [HideInInspector]
  public UIPanel neiRong_pn;
  [HideInInspector]
  public UILabel conext_txt;
  [HideInInspector]
  public UILabel shuLiang_txt;
  [HideInInspector]
  public UIWidget InsIcon_inicon;
  [HideInInspector]
  public UILabel dangQianJinDu_txt;
  [HideInInspector]
  public UILabel dangQianKeLin_txt;
  [HideInInspector]
  public UILabel xiaDangKeLin_txt;
  [HideInInspector]
  public UILabel yiDaJinDu_txt;
  [HideInInspector]
  public UILabel xuDaDao_txt;
  [HideInInspector]
  public UILabel daoJiShi_txt;
  [HideInInspector]
  public UISprite btn_lingQu_sp;
  [HideInInspector]
  public UISprite btn_close_sp;
  
  public override void OnAwake(GameObject viewGO)
  {
     base.OnAwake(viewGO);

    // Every node except btn_close_sp is found under neiRong_pn/neiRong, and most of the labels sit
    // one level further down, in jiang.
    neiRong_pn = mTransform.Find("neiRong_pn").GetComponent<UIPanel> ();
    conext_txt = mTransform.Find("neiRong_pn/neiRong/conext_txt").GetComponent<UILabel> ();
    shuLiang_txt = mTransform.Find("neiRong_pn/neiRong/jiang/shuLiang_txt").GetComponent<UILabel> ();
    // GetComponent<UIWidget> also matches any component derived from UIWidget, so this field can
    // hold a more specific widget type.
    InsIcon_inicon = mTransform.Find("neiRong_pn/neiRong/jiang/InsIcon_inicon").GetComponent<UIWidget> ();
    dangQianJinDu_txt = mTransform.Find("neiRong_pn/neiRong/jiang/dangQianJinDu_txt").GetComponent<UILabel> ();
    dangQianKeLin_txt = mTransform.Find("neiRong_pn/neiRong/jiang/dangQianKeLin_txt").GetComponent<UILabel> ();
    xiaDangKeLin_txt = mTransform.Find("neiRong_pn/neiRong/jiang/xiaDangKeLin_txt").GetComponent<UILabel> ();
    yiDaJinDu_txt = mTransform.Find("neiRong_pn/neiRong/jiang/yiDaJinDu_txt").GetComponent<UILabel> ();
    xuDaDao_txt = mTransform.Find("neiRong_pn/neiRong/jiang/xuDaDao_txt").GetComponent<UILabel> ();
    daoJiShi_txt = mTransform.Find("neiRong_pn/neiRong/daoJiShi_txt").GetComponent<UILabel> ();
    btn_lingQu_sp = mTransform.Find("neiRong_pn/neiRong/btn_lingQu_sp").GetComponent<UISprite> ();
    btn_close_sp = mTransform.Find("btn_close_sp").GetComponent<UISprite> ();
    }


  /// <summary>
  /// Clears each reference after the base teardown, and a field added in OnAwake should be cleared
  /// here too.
  /// </summary>
  public override void OnDestroy()
  {
    base.OnDestroy();
    neiRong_pn = null;
    conext_txt = null;
    shuLiang_txt = null;
    InsIcon_inicon = null;
    dangQianJinDu_txt = null;
    dangQianKeLin_txt = null;
    xiaDangKeLin_txt = null;
    yiDaJinDu_txt = null;
    xuDaDao_txt = null;
    daoJiShi_txt = null;
    btn_lingQu_sp = null;
    btn_close_sp = null;

  }
}
