/*
 * Looks up the hero list's scroll view and wrap content on panel objects when the view wakes, so
 * other code can drive the list, and nulls both on destroy.
 */
using UnityEngine;
using UI;

  public  class HeroFlyUpFaceView : HeroFlyUpUIPanel
  {
    [HideInInspector]
    public UIScrollView HeroListScrollView;//滚动区域
    [HideInInspector]
    public MUIWrapContent HeroListWarp;//滚动列表
    
    public override void OnAwake(GameObject viewGO)
    {
      base.OnAwake(viewGO);
      HeroListScrollView = Panel_HeroList_pn.GetComponent<UIScrollView>();
      HeroListWarp = Grid_heroList_grd.GetComponent<MUIWrapContent>();
    }

    public override void OnDestroy()
    {
      base.OnDestroy();
      HeroListScrollView = null;
      HeroListWarp = null;
    }
  }
