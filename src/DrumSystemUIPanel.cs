/*
 * Finds the children of a view that is split into LeftPanel and RightPanel subtrees and caches
 * them in public fields as GameObjects, sprites, labels, a panel, NotifyP components and an
 * MUIWrapContent. OnAwake must run before any field is read, and its base call must come before
 * the lookups that read mTransform. OnDestroy reverses it by running the base teardown and nulling
 * every field. A missing path node makes OnAwake throw, while a missing component leaves its field
 * null.
 */
using UnityEngine;
using UI;

public class DrumSystemUIPanel : UI.PanelBase {
  [HideInInspector]
  public GameObject heroDrumBtn_go;
  [HideInInspector]
  public GameObject ForwardTenStar_go;
  [HideInInspector]
  public GameObject ForwardStarLevelList_go;
  [HideInInspector]
  public GameObject LastTenStar_go;
  [HideInInspector]
  public GameObject LastStarLevelList_go;
  [HideInInspector]
  public UISprite SpecialBox_sp;
  [HideInInspector]
  public NotifyP Notify_Box_ny;
  [HideInInspector]
  public GameObject ui_jiangxinglianhua_chixu_go;
  [HideInInspector]
  public GameObject UI_shenjiang_feisheng_boom_go;
  [HideInInspector]
  public UILabel titleName_txt;
  [HideInInspector]
  public UIPanel AttitudeAddList_pn;
  [HideInInspector]
  public MUIWrapContent AttitudeWrap_warp;
  [HideInInspector]
  public GameObject Consum_go;
  [HideInInspector]
  public UILabel ConsumNum_txt;
  [HideInInspector]
  public GameObject LevelStarBtn_go;
  [HideInInspector]
  public UILabel LevelStarBtnTxt_txt;
  [HideInInspector]
  public NotifyP Notify_DrumLevel_ny;
  [HideInInspector]
  public GameObject AttitudeItem_go;
  
  public override void OnAwake(GameObject viewGO)
  {
     base.OnAwake(viewGO);

    // LeftPanel and RightPanel are only path roots and have no field of their own, so renaming
    // either breaks every lookup beneath it.
    heroDrumBtn_go = mTransform.Find("LeftPanel/heroDrumBtn_go").gameObject;
    // Each StarLevelList node is a child of the TenStar node found just before it, so deactivating
    // a holder also hides its list.
    ForwardTenStar_go = mTransform.Find("LeftPanel/StarLevelList/ForwardTenStar_go").gameObject;
    ForwardStarLevelList_go = mTransform.Find("LeftPanel/StarLevelList/ForwardTenStar_go/ForwardStarLevelList_go").gameObject;
    LastTenStar_go = mTransform.Find("LeftPanel/StarLevelList/LastTenStar_go").gameObject;
    LastStarLevelList_go = mTransform.Find("LeftPanel/StarLevelList/LastTenStar_go/LastStarLevelList_go").gameObject;
    SpecialBox_sp = mTransform.Find("LeftPanel/SpecialBox_sp").GetComponent<UISprite> ();
    // Both NotifyP fields come from children of other cached nodes, Notify_Box_ny under
    // SpecialBox_sp and Notify_DrumLevel_ny under LevelStarBtn_go.
    Notify_Box_ny = mTransform.Find("LeftPanel/SpecialBox_sp/Notify_Box_ny").GetComponent<NotifyP> ();
    ui_jiangxinglianhua_chixu_go = mTransform.Find("LeftPanel/ui_Effect/ui_jiangxinglianhua_chixu_go").gameObject;
    UI_shenjiang_feisheng_boom_go = mTransform.Find("LeftPanel/ui_Effect/UI_shenjiang_feisheng_boom_go").gameObject;
    titleName_txt = mTransform.Find("RightPanel/titleName_txt").GetComponent<UILabel> ();
    AttitudeAddList_pn = mTransform.Find("RightPanel/AttitudeAddList/AttitudeAddList_pn").GetComponent<UIPanel> ();
    // AttitudeWrap_warp sits inside AttitudeAddList_pn and is fetched as MUIWrapContent, so the
    // node must carry that exact component or a subclass of it.
    AttitudeWrap_warp = mTransform.Find("RightPanel/AttitudeAddList/AttitudeAddList_pn/AttitudeWrap_warp").GetComponent<MUIWrapContent> ();
    Consum_go = mTransform.Find("RightPanel/Consum_go").gameObject;
    ConsumNum_txt = mTransform.Find("RightPanel/Consum_go/ConsumNum_txt").GetComponent<UILabel> ();
    LevelStarBtn_go = mTransform.Find("RightPanel/LevelStarBtn_go").gameObject;
    LevelStarBtnTxt_txt = mTransform.Find("RightPanel/LevelStarBtn_go/LevelStarBtnTxt_txt").GetComponent<UILabel> ();
    Notify_DrumLevel_ny = mTransform.Find("RightPanel/LevelStarBtn_go/Notify_DrumLevel_ny").GetComponent<NotifyP> ();
    AttitudeItem_go = mTransform.Find("RightPanel/AttitudeItem_go").gameObject;
    }


  /// <summary>
  /// Base teardown comes first, then every reference taken in OnAwake is set to null.
  /// </summary>
  public override void OnDestroy()
  {
    base.OnDestroy();
    heroDrumBtn_go = null;
    ForwardTenStar_go = null;
    ForwardStarLevelList_go = null;
    LastTenStar_go = null;
    LastStarLevelList_go = null;
    SpecialBox_sp = null;
    Notify_Box_ny = null;
    ui_jiangxinglianhua_chixu_go = null;
    UI_shenjiang_feisheng_boom_go = null;
    titleName_txt = null;
    AttitudeAddList_pn = null;
    AttitudeWrap_warp = null;
    Consum_go = null;
    ConsumNum_txt = null;
    LevelStarBtn_go = null;
    LevelStarBtnTxt_txt = null;
    Notify_DrumLevel_ny = null;
    AttitudeItem_go = null;

  }
}
