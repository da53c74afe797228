/*
 * Binds a small view: OnAwake caches FinishBtn_sp, a close sprite and title label under bg, and a
 * UIPanel with its Grid_go child, all by fixed paths under mTransform, and OnDestroy nulls each.
 */
using UnityEngine;

/// <summary>
/// KruunuSweedInfoUIPanel
/// </summary>
public class KruunuSweedInfoUIPanel : UI.PanelBase
{
  public override void OnAwake(GameObject viewGO)
  {
    base.OnAwake(viewGO);
    FinishBtn_sp = mTransform.Find("FinishBtn_sp").GetComponent<UISprite>();
    Close_sp = mTransform.Find("bg/Close_sp").GetComponent<UISprite>();
    Title_txt = mTransform.Find("bg/Title_txt").GetComponent<UILabel>();
    Panel_pn = mTransform.Find("Panel_pn").GetComponent<UIPanel>();
    Grid_go = mTransform.Find("Panel_pn/Grid_go").gameObject;
  }

  public override void OnDestroy()
  {
    // Fields are cleared after the base teardown, so any later read gets null.
    base.OnDestroy();
    FinishBtn_sp = null;
    Close_sp = null;
    Title_txt = null;
    Panel_pn = null;
    Grid_go = null;
  }

  [HideInInspector]
  public UISprite FinishBtn_sp;
  [HideInInspector]
  public UISprite Close_sp;
  [HideInInspector]
  public UILabel Title_txt;
  [HideInInspector]
  public UIPanel Panel_pn;
  [HideInInspector]
  public GameObject Grid_go;
}
