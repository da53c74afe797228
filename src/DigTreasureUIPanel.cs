/*
 * Looks up the named children of a panel's view and caches them in public fields, so other code
 * can reach its sprites, labels, panels, grids and plain objects. OnAwake runs the base setup and
 * then finds each child by a slash-separated path under mTransform. OnDestroy runs the base
 * teardown and sets every field back to null. The fields hold values only between those two calls.
 * A path that names no node makes its line throw, while a node that lacks the requested component
 * leaves its field null.
 */
using UnityEngine;
using UI;

public class DigTreasureUIPanel : UI.PanelBase {
  /// <summary>
  /// HideInInspector keeps these public fields out of the Inspector, and OnAwake replaces whatever
  /// they hold when it runs.
  /// </summary>
  [HideInInspector]
  public UISprite HelpInfo_sp;
  [HideInInspector]
  public GameObject ActivityBg_go;
  [HideInInspector]
  public UISprite PersonBg_sp;
  [HideInInspector]
  public GameObject CloseBtn_go;
  [HideInInspector]
  public UISprite contentBg_sp;
  [HideInInspector]
  public GameObject BreakTwBtn_go;
  [HideInInspector]
  public UISprite titleBg_sp;
  [HideInInspector]
  public UIPanel limitTitle_pn;
  [HideInInspector]
  public GameObject LimitBack_go;
  [HideInInspector]
  public UILabel titleDes_txt;
  [HideInInspector]
  public UILabel CurIntger_txt;
  [HideInInspector]
  public UILabel DownTime_txt;
  [HideInInspector]
  public UISprite Button_DrawOne_sp;
  [HideInInspector]
  public UILabel DrawOneDes_txt;
  [HideInInspector]
  public GameObject DrawOneRedPoint_go;
  [HideInInspector]
  public UISprite DrawOnePropAdd_sp;
  [HideInInspector]
  public UILabel DrawOneNum_txt;
  [HideInInspector]
  public UISprite consumeOneBg_sp;
  [HideInInspector]
  public UILabel DrawFreeNum_txt;
  [HideInInspector]
  public UISprite Button_DrawTen_sp;
  [HideInInspector]
  public GameObject DrawTenRedPoint_go;
  [HideInInspector]
  public UISprite DrawTenPropAdd_sp;
  [HideInInspector]
  public UILabel DrawTenNum_txt;
  [HideInInspector]
  public UISprite consumeTenBg_sp;
  [HideInInspector]
  public UIPanel BoxList_pn;
  [HideInInspector]
  public UIGrid BoxList_grd;
  [HideInInspector]
  public UIPanel PreviewList_pn;
  [HideInInspector]
  public GameObject AimSelectIconPos_go;
  [HideInInspector]
  public GameObject SelectIcon_go;
  [HideInInspector]
  public GameObject UIEffectCur_go;
  [HideInInspector]
  public GameObject UIEffectAll_go;
  [HideInInspector]
  public UIGrid PreviewList_grd;
  [HideInInspector]
  public GameObject IntegralBoxItem_go;
  [HideInInspector]
  public UILabel IntegralBox_txt;
  [HideInInspector]
  public UISprite IntegralBox_sp;
  [HideInInspector]
  public GameObject effect_go;
  [HideInInspector]
  public GameObject previewItem_go;
  [HideInInspector]
  public GameObject previewIcon_go;
  [HideInInspector]
  public GameObject iconQuan_go;
  [HideInInspector]
  public UISprite liuguang_sp;
  
  /// <summary>
  /// Call this with the view before reading any field, since every field stays null until then. The
  /// base call comes first because every lookup below reads mTransform, which this class never
  /// assigns itself.
  /// </summary>
  public override void OnAwake(GameObject viewGO)
  {
     base.OnAwake(viewGO);

    // Segments such as bg and content are intermediate nodes with no field of their own, but
    // renaming one in the view breaks every path that passes through it.
    HelpInfo_sp = mTransform.Find("bg/HelpInfo_sp").GetComponent<UISprite> ();
    ActivityBg_go = mTransform.Find("bg/ActivityBg_go").gameObject;
    PersonBg_sp = mTransform.Find("bg/PersonBg_sp").GetComponent<UISprite> ();
    CloseBtn_go = mTransform.Find("bg/CloseBtn_go").gameObject;
    contentBg_sp = mTransform.Find("bg/contentBg_sp").GetComponent<UISprite> ();
    BreakTwBtn_go = mTransform.Find("bg/BreakTwBtn_go").gameObject;
    titleBg_sp = mTransform.Find("bg/titleBg_sp").GetComponent<UISprite> ();
    // limitTitle_pn is a top-level node and LimitBack_go is found inside it, so both paths must
    // change together if that panel moves.
    limitTitle_pn = mTransform.Find("limitTitle_pn").GetComponent<UIPanel> ();
    LimitBack_go = mTransform.Find("limitTitle_pn/LimitBack_go").gameObject;
    titleDes_txt = mTransform.Find("content/titleDes_txt").GetComponent<UILabel> ();
    CurIntger_txt = mTransform.Find("content/CurIntger_txt").GetComponent<UILabel> ();
    DownTime_txt = mTransform.Find("content/DownTime_txt").GetComponent<UILabel> ();
    // Controls named DrawOne sit under content/OneBtn and those named DrawTen sit under
    // content/TenBtn. DrawOneDes_txt is one level deeper, inside Button_DrawOne_sp itself.
    Button_DrawOne_sp = mTransform.Find("content/OneBtn/Button_DrawOne_sp").GetComponent<UISprite> ();
    DrawOneDes_txt = mTransform.Find("content/OneBtn/Button_DrawOne_sp/DrawOneDes_txt").GetComponent<UILabel> ();
    // Fields ending in _go take the found Transform's gameObject and need no component on the
    // node. The others use GetComponent, which gives null when the node lacks that component.
    DrawOneRedPoint_go = mTransform.Find("content/OneBtn/DrawOneRedPoint_go").gameObject;
    DrawOnePropAdd_sp = mTransform.Find("content/OneBtn/DrawOnePropAdd_sp").GetComponent<UISprite> ();
    DrawOneNum_txt = mTransform.Find("content/OneBtn/DrawOneNum_txt").GetComponent<UILabel> ();
    consumeOneBg_sp = mTransform.Find("content/OneBtn/consumeOneBg_sp").GetComponent<UISprite> ();
    DrawFreeNum_txt = mTransform.Find("content/OneBtn/DrawFreeNum_txt").GetComponent<UILabel> ();
    Button_DrawTen_sp = mTransform.Find("content/TenBtn/Button_DrawTen_sp").GetComponent<UISprite> ();
    DrawTenRedPoint_go = mTransform.Find("content/TenBtn/DrawTenRedPoint_go").gameObject;
    DrawTenPropAdd_sp = mTransform.Find("content/TenBtn/DrawTenPropAdd_sp").GetComponent<UISprite> ();
    DrawTenNum_txt = mTransform.Find("content/TenBtn/DrawTenNum_txt").GetComponent<UILabel> ();
    consumeTenBg_sp = mTransform.Find("content/TenBtn/consumeTenBg_sp").GetComponent<UISprite> ();
    BoxList_pn = mTransform.Find("boxList/BoxList_pn").GetComponent<UIPanel> ();
    BoxList_grd = mTransform.Find("boxList/BoxList_pn/BoxList_grd").GetComponent<UIGrid> ();
    PreviewList_pn = mTransform.Find("previewList/PreviewList_pn").GetComponent<UIPanel> ();
    // AimSelectIconPos_go, SelectIcon_go and the two UIEffect nodes form one chain, each found
    // beneath the one before it, so moving or deactivating an outer node also affects the inner
    // ones.
    AimSelectIconPos_go = mTransform.Find("previewList/PreviewList_pn/AimSelectIconPos_go").gameObject;
    SelectIcon_go = mTransform.Find("previewList/PreviewList_pn/AimSelectIconPos_go/SelectIcon_go").gameObject;
    UIEffectCur_go = mTransform.Find("previewList/PreviewList_pn/AimSelectIconPos_go/SelectIcon_go/UIEffectCur_go").gameObject;
    UIEffectAll_go = mTransform.Find("previewList/PreviewList_pn/AimSelectIconPos_go/SelectIcon_go/UIEffectAll_go").gameObject;
    PreviewList_grd = mTransform.Find("previewList/PreviewList_pn/PreviewList_grd").GetComponent<UIGrid> ();
    // IntegralBoxItem_go and previewItem_go are top-level nodes, and three children are looked up
    // through each of them.
    IntegralBoxItem_go = mTransform.Find("IntegralBoxItem_go").gameObject;
    IntegralBox_txt = mTransform.Find("IntegralBoxItem_go/IntegralBox_txt").GetComponent<UILabel> ();
    IntegralBox_sp = mTransform.Find("IntegralBoxItem_go/IntegralBox_sp").GetComponent<UISprite> ();
    effect_go = mTransform.Find("IntegralBoxItem_go/effect_go").gameObject;
    previewItem_go = mTransform.Find("previewItem_go").gameObject;
    previewIcon_go = mTransform.Find("previewItem_go/previewIcon_go").gameObject;
    iconQuan_go = mTransform.Find("previewItem_go/iconQuan_go").gameObject;
    liuguang_sp = mTransform.Find("previewItem_go/liuguang_sp").GetComponent<UISprite> ();
    }


  /// <summary>
  /// Runs the base teardown first, then drops every cached reference, so any later read of a field
  /// sees null.
  /// </summary>
  public override void OnDestroy()
  {
    base.OnDestroy();
    // This list matches OnAwake field for field, so a field added there should also be cleared
    // here.
    HelpInfo_sp = null;
    ActivityBg_go = null;
    PersonBg_sp = null;
    CloseBtn_go = null;
    contentBg_sp = null;
    BreakTwBtn_go = null;
    titleBg_sp = null;
    limitTitle_pn = null;
    LimitBack_go = null;
    titleDes_txt = null;
    CurIntger_txt = null;
    DownTime_txt = null;
    Button_DrawOne_sp = null;
    DrawOneDes_txt = null;
    DrawOneRedPoint_go = null;
    DrawOnePropAdd_sp = null;
    DrawOneNum_txt = null;
    consumeOneBg_sp = null;
    DrawFreeNum_txt = null;
    Button_DrawTen_sp = null;
    DrawTenRedPoint_go = null;
    DrawTenPropAdd_sp = null;
    DrawTenNum_txt = null;
    consumeTenBg_sp = null;
    BoxList_pn = null;
    BoxList_grd = null;
    PreviewList_pn = null;
    AimSelectIconPos_go = null;
    SelectIcon_go = null;
    UIEffectCur_go = null;
    UIEffectAll_go = null;
    PreviewList_grd = null;
    IntegralBoxItem_go = null;
    IntegralBox_txt = null;
    IntegralBox_sp = null;
    effect_go = null;
    previewItem_go = null;
    previewIcon_go = null;
    iconQuan_go = null;
    liuguang_sp = null;

  }
}
