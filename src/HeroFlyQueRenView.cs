/*
 * Caches the reward list's scroll view when the panel wakes and drops that reference again when
 * the panel is destroyed.
 */
using UnityEngine;
using UI;

  public class HeroFlyQueRenView : HeroFlyQueRenUIPanel
  {
    
    public UIScrollView RewardScrollView;
    public override void OnAwake(GameObject viewGO)
    {
      base.OnAwake(viewGO);
      RewardScrollView = FanHuanWuPinPanel_pn.GetComponent<UIScrollView>();
    }

    public override void OnDestroy()
    {
      base.OnDestroy();
      RewardScrollView = null;
    }
  }
