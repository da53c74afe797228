/*
 * Holds references to a view: OnAwake caches BG_go with its UIEffect_go child, an Ensure_go
 * object, a UIPanel whose Grid_go holds three fixed item objects, and three baoji labels at the
 * root, and OnDestroy clears them in the same order. Every lookup is a fixed path under
 * mTransform, so a renamed child throws during OnAwake.
 */
using UnityEngine;

/// <summary>
/// KruunuRewardsUIPanel
/// </summary>
public class KruunuRewardsUIPanel : UI.PanelBase
{
  public override void OnAwake(GameObject viewGO)
  {
    base.OnAwake(viewGO);
    BG_go = mTransform.Find("BG_go").gameObject;
    UIEffect_go = mTransform.Find("BG_go/UIEffect_go").gameObject;
    Ensure_go = mTransform.Find("Ensure_go").gameObject;
    Panel_pn = mTransform.Find("Panel_pn").GetComponent<UIPanel>();
    Grid_go = mTransform.Find("Panel_pn/Grid_go").gameObject;
    // The three item objects are fixed children of Grid_go found by name, so the view binds
    // exactly three slots; a fourth would need its own field, lookup and cleanup line.
    item1_go = mTransform.Find("Panel_pn/Grid_go/item1_go").gameObject;
    item2_go = mTransform.Find("Panel_pn/Grid_go/item2_go").gameObject;
    item3_go = mTransform.Find("Panel_pn/Grid_go/item3_go").gameObject;
    // The baoji labels are direct children of the root, not of the items, so moving an item in the
    // prefab leaves these paths unchanged.
    baoji1_txt = mTransform.Find("baoji1_txt").GetComponent<UILabel>();
    baoji2_txt = mTransform.Find("baoji2_txt").GetComponent<UILabel>();
    baoji3_txt = mTransform.Find("baoji3_txt").GetComponent<UILabel>();
  }

  public override void OnDestroy()
  {
    base.OnDestroy();
    BG_go = null;
    UIEffect_go = null;
    Ensure_go = null;
    Panel_pn = null;
    Grid_go = null;
    item1_go = null;
    item2_go = null;
    item3_go = null;
    baoji1_txt = null;
    baoji2_txt = null;
    baoji3_txt = null;
  }

  [HideInInspector]
  public GameObject BG_go;
  [HideInInspector]
  public GameObject UIEffect_go;
  [HideInInspector]
  public GameObject Ensure_go;
  [HideInInspector]
  public UIPanel Panel_pn;
  [HideInInspector]
  public GameObject Grid_go;
  [HideInInspector]
  public GameObject item1_go;
  [HideInInspector]
  public GameObject item2_go;
  [HideInInspector]
  public GameObject item3_go;
  [HideInInspector]
  public UILabel baoji1_txt;
  [HideInInspector]
  public UILabel baoji2_txt;
  [HideInInspector]
  public UILabel baoji3_txt;
}
