using System.Runtime.CompilerServices;
using UI;
using UnityEngine;

/// <summary>
/// Binds a floating tip with a background and its text.
/// </summary>
public class CommonFloatTipsUIPanel : PanelBase
{
  //TipsBg_go
  [HideInInspector]
  public GameObject TipsBg_go;
  //TipsInfo_txt
  [HideInInspector]
  public UILabel TipsInfo_txt;

  //Auto generate by tools, don't modify it manually!
  public override void OnAwake(GameObject viewGO)
  {
    base.OnAwake(viewGO);
    TipsBg_go = mTransform.Find("TipsBg_go").gameObject;
    // The label is a child of TipsBg_go, so hiding the background hides the text.
    TipsInfo_txt = mTransform.Find("TipsBg_go/TipsInfo_txt").GetComponent<UILabel>();
  }

  //Auto generate by tools, don't modify it manually!
  public override void OnDestroy()
  {
    // Base teardown runs first, then both references are cleared.
    base.OnDestroy();
    TipsBg_go = null;
    TipsInfo_txt = null;
  }

}
