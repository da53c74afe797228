/*
 * Caches a view's controls: OnAwake finds three labels under item, a UIPanel with its Grid_go
 * child, and a close sprite and title label under bg, all by fixed paths, and OnDestroy nulls each
 * one after the base teardown.
 */
using UnityEngine;

/// <summary>
/// KruunuRewardInfoUIPanel
/// </summary>
public class KruunuRewardInfoUIPanel : UI.PanelBase
{
  public override void OnAwake(GameObject viewGO)
  {
    base.OnAwake(viewGO);
    value_txt = mTransform.Find("item/value_txt").GetComponent<UILabel>();
    content_txt = mTransform.Find("item/content_txt").GetComponent<UILabel>();
    level_txt = mTransform.Find("item/level_txt").GetComponent<UILabel>();
    GridScrollView_pn = mTransform.Find("GridScrollView_pn").GetComponent<UIPanel>();
    // Grid_go stores the GameObject itself rather than a component, since the lookup ends in
    // .gameObject; the child must still exist, or the member access on the null Find result
    // throws.
    Grid_go = mTransform.Find("GridScrollView_pn/Grid_go").gameObject;
    Close_sp = mTransform.Find("bg/Close_sp").GetComponent<UISprite>();
    Title_txt = mTransform.Find("bg/Title_txt").GetComponent<UILabel>();
  }

  public override void OnDestroy()
  {
    base.OnDestroy();
    value_txt = null;
    content_txt = null;
    level_txt = null;
    GridScrollView_pn = null;
    Grid_go = null;
    Close_sp = null;
    Title_txt = null;
  }

  [HideInInspector]
  public UILabel value_txt;
  [HideInInspector]
  public UILabel content_txt;
  [HideInInspector]
  public UILabel level_txt;
  [HideInInspector]
  public UIPanel GridScrollView_pn;
  [HideInInspector]
  public GameObject Grid_go;
  [HideInInspector]
  public UISprite Close_sp;
  [HideInInspector]
  public UILabel Title_txt;
}
