/*
 * Caches four children of a panel's view as GameObjects, plus a NotifyP component, a label after
 * OnAwake's base setup. OnDestroy runs the base teardown and clears every field to null.
 */
using UnityEngine;
using UI;

public class DrumSystemBuyUIPanel : UI.PanelBase {
  [HideInInspector]
  public GameObject Button_close_go;
  [HideInInspector]
  public GameObject activeDrumBtn_go;
  [HideInInspector]
  public NotifyP Notify_activeDrumBtn_ny;
  [HideInInspector]
  public UILabel price_txt;
  [HideInInspector]
  public GameObject attribute_go;
  
  public override void OnAwake(GameObject viewGO)
  {
     base.OnAwake(viewGO);

    Button_close_go = mTransform.Find("Button_close_go").gameObject;
    activeDrumBtn_go = mTransform.Find("activeDrumBtn_go").gameObject;
    // Found through activeDrumBtn_go, so it resolves only while that node keeps its name and its
    // place.
    Notify_activeDrumBtn_ny = mTransform.Find("activeDrumBtn_go/Notify_activeDrumBtn_ny").GetComponent<NotifyP> ();
    price_txt = mTransform.Find("price_txt").GetComponent<UILabel> ();
    attribute_go = mTransform.Find("attribute_go").gameObject;
    }


  public override void OnDestroy()
  {
    base.OnDestroy();
    Button_close_go = null;
    activeDrumBtn_go = null;
    Notify_activeDrumBtn_ny = null;
    price_txt = null;
    attribute_go = null;

  }
}
