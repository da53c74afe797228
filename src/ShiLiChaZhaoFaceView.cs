/*
 * Adds to the search panel the list's scroll view, found by path, and the wrap content on the
 * inherited grid, after base.OnAwake runs; OnDestroy releases both.
 */
using UnityEngine;
/// <summary>
/// 军团查找界面
/// </summary>
public class ShiLiChaZhaoFaceView : ShiLiChaZhaoUIPanel
{
  public MUIWrapContent Equipwrap;
  public UIScrollView ShiLiLieBiao_sv;
  public override void OnAwake(GameObject viewGO)
  {
    base.OnAwake(viewGO);
    ShiLiLieBiao_sv =  mTransform.transform.Find("Obj_equip_go/Panel_equip_pn").GetComponent<UIScrollView>();
    Equipwrap = Grid_equip_go.GetComponent<MUIWrapContent>();
  }

  public override void OnDestroy()
  {
    base.OnDestroy();
    ShiLiLieBiao_sv = null;
    Equipwrap = null;
  }
}
