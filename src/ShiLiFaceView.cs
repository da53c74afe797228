/*
 * Adds to the union panel the join list's scroll view under jiaRuShiLi_pn and the wrap content on
 * the inherited grid, after base.OnAwake; OnDestroy releases both.
 */
using UnityEngine;

/// <summary>
/// 军团
/// </summary>
public class ShiLiFaceView : ShiLiUIPanel
{
  public MUIWrapContent Equipwrap;
  public UIScrollView ShiLiLieBiao_sv;
  public override void OnAwake(GameObject viewGO)
  {
    base.OnAwake(viewGO);
    ShiLiLieBiao_sv =  mTransform.transform.Find("jiaRuShiLi_pn/Obj_equip_go/Panel_equip_pn").GetComponent<UIScrollView>();
    Equipwrap = Grid_equip_go.GetComponent<MUIWrapContent>();
  }

  public override void OnDestroy()
  {
    base.OnDestroy();
    ShiLiLieBiao_sv = null;
    Equipwrap = null;
  }
}
