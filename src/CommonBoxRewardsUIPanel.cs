/*
 * Caches a dialog's nodes: an OK UIButton with its label, a UIPanel holding a UIGrid with four
 * fixed reward objects, and two further labels. OnAwake runs the base setup and finds all 10 by
 * path; OnDestroy runs the base teardown and nulls them.
 */
using System.Runtime.CompilerServices;
using UI;
using UnityEngine;

public class CommonBoxRewardsUIPanel : PanelBase
{
  //Button_ok_btn
  [HideInInspector]
  public UIButton Button_ok_btn;
  //Label_btn_txt
  [HideInInspector]
  public UILabel Label_btn_txt;
  //Panel_Item_pn
  [HideInInspector]
  public UIPanel Panel_Item_pn;
  //Grid_grd
  [HideInInspector]
  public UIGrid Grid_grd;
  //reward1_go
  [HideInInspector]
  public GameObject reward1_go;
  //reward2_go
  [HideInInspector]
  public GameObject reward2_go;
  //reward3_go
  [HideInInspector]
  public GameObject reward3_go;
  //reward4_go
  [HideInInspector]
  public GameObject reward4_go;
  //Label_Down_txt
  [HideInInspector]
  public UILabel Label_Down_txt;
  //Label_tile_txt
  [HideInInspector]
  public UILabel Label_tile_txt;

  //Auto generate by tools, don't modify it manually!
  public override void OnAwake(GameObject viewGO)
  {
    base.OnAwake(viewGO);
    // Fetched as a UIButton, while the combat panels fetch their buttons as UISprites;
    // Label_btn_txt is its child.
    Button_ok_btn = mTransform.Find("Button_ok_btn").GetComponent<UIButton>();
    Label_btn_txt = mTransform.Find("Button_ok_btn/Label_btn_txt").GetComponent<UILabel>();
    Panel_Item_pn = mTransform.Find("Panel_Item_pn").GetComponent<UIPanel>();
    Grid_grd = mTransform.Find("Panel_Item_pn/Grid_grd").GetComponent<UIGrid>();
    // The four reward slots are fixed children of Grid_grd, found by name. A fifth needs its own
    // field, Find and null.
    reward1_go = mTransform.Find("Panel_Item_pn/Grid_grd/reward1_go").gameObject;
    reward2_go = mTransform.Find("Panel_Item_pn/Grid_grd/reward2_go").gameObject;
    reward3_go = mTransform.Find("Panel_Item_pn/Grid_grd/reward3_go").gameObject;
    reward4_go = mTransform.Find("Panel_Item_pn/Grid_grd/reward4_go").gameObject;
    Label_Down_txt = mTransform.Find("Label_Down_txt").GetComponent<UILabel>();
    Label_tile_txt = mTransform.Find("Label_tile_txt").GetComponent<UILabel>();
  }

  //Auto generate by tools, don't modify it manually!
  public override void OnDestroy()
  {
    // Base teardown first, then the 10 fields are cleared in OnAwake's order.
    base.OnDestroy();
    Button_ok_btn = null;
    Label_btn_txt = null;
    Panel_Item_pn = null;
    Grid_grd = null;
    reward1_go = null;
    reward2_go = null;
    reward3_go = null;
    reward4_go = null;
    Label_Down_txt = null;
    Label_tile_txt = null;
  }

}
