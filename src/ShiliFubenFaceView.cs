/*
 * Wraps four inherited reward objects as goods icons once base.OnAwake has run, so the panel can
 * show up to four reward items. OnDestroy runs the base teardown first, then clears each icon
 * before dropping its reference.
 */
using UnityEngine;

/// <summary>
/// 军团副本
/// </summary>
public class ShiliFubenFaceView : ShiliFubenUIPanel
{
  public InstanceIconItem RewardItem01_inicon;
  public InstanceIconItem RewardItem02_inicon;
  public InstanceIconItem RewardItem03_inicon;
  public InstanceIconItem RewardItem04_inicon;

  public override void OnAwake(GameObject viewGO)
  {
    base.OnAwake(viewGO);
    RewardItem01_inicon = new InstanceIconItem(RewardItem01_go.transform, IconType.Icon_goods);
    RewardItem02_inicon = new InstanceIconItem(RewardItem02_go.transform, IconType.Icon_goods);
    RewardItem03_inicon = new InstanceIconItem(RewardItem03_go.transform, IconType.Icon_goods);
    RewardItem04_inicon = new InstanceIconItem(RewardItem04_go.transform, IconType.Icon_goods);
  }

  public override void OnDestroy()
  {
    base.OnDestroy();
    RewardItem01_inicon.Clear();
    RewardItem02_inicon.Clear();
    RewardItem03_inicon.Clear();
    RewardItem04_inicon.Clear();
    RewardItem01_inicon = null;
    RewardItem02_inicon = null;
    RewardItem03_inicon = null;
    RewardItem04_inicon = null;
  }

}
