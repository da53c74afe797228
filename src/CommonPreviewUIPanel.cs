using System.Runtime.CompilerServices;
using UI;
using UnityEngine;

/// <summary>
/// Binds the preview popup's tip label and its item area.
/// </summary>
public class CommonPreviewUIPanel : PanelBase
{
  //PreviewTips_txt
  [HideInInspector]
  public UILabel PreviewTips_txt;
  //Panel_Common_pn
  [HideInInspector]
  public UIPanel Panel_Common_pn;
  //Grid_Common_go
  [HideInInspector]
  public GameObject Grid_Common_go;

  //Auto generate by tools, don't modify it manually!
  public override void OnAwake(GameObject viewGO)
  {
    base.OnAwake(viewGO);
    // BG has no field. It is only a path segment, so renaming it breaks this lookup.
    PreviewTips_txt = mTransform.Find("BG/PreviewTips_txt").GetComponent<UILabel>();
    Panel_Common_pn = mTransform.Find("Panel_Common_pn").GetComponent<UIPanel>();
    // The grid is bound as a plain GameObject, not a UIGrid, so callers get no grid component from
    // this field.
    Grid_Common_go = mTransform.Find("Panel_Common_pn/Grid_Common_go").gameObject;
  }

  //Auto generate by tools, don't modify it manually!
  public override void OnDestroy()
  {
    // Base teardown runs first, then the three references are cleared.
    base.OnDestroy();
    PreviewTips_txt = null;
    Panel_Common_pn = null;
    Grid_Common_go = null;
  }

}
