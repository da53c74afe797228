/*
 * Builds nine fixed arrays of four goods icons, one array for each inherited reward group named by
 * a number plus one for the player's own reward. Each icon wraps one of the first four children of
 * its group, so every group object must have at least four children when OnAwake runs. OnDestroy
 * clears all 36 icons before releasing the arrays, and the base teardown runs last. This makes
 * OnDestroy depend on OnAwake having filled every array.
 */
using UnityEngine;

public class ShiliFubenInfoFaceView : ShiliFuBenInfoUIPanel
{
  public InstanceIconItem[] IconList_1;
  public InstanceIconItem[] IconList_2;
  public InstanceIconItem[] IconList_3;
  public InstanceIconItem[] IconList_4;
  public InstanceIconItem[] IconList_6;
  public InstanceIconItem[] IconList_10;
  public InstanceIconItem[] IconList_16;
  public InstanceIconItem[] IconList_21;
  public InstanceIconItem[] IconList_myself;

  public override void OnAwake(GameObject viewGO)
  {
    base.OnAwake(viewGO);
    IconList_myself = new InstanceIconItem[4];
    IconList_1 = new InstanceIconItem[4];
    IconList_2 = new InstanceIconItem[4];
    IconList_3 = new InstanceIconItem[4];
    IconList_4 = new InstanceIconItem[4];    
    IconList_6 = new InstanceIconItem[4];
    IconList_10 = new InstanceIconItem[4];
    IconList_16 = new InstanceIconItem[4];
    IconList_21 = new InstanceIconItem[4];
    // The loop fills slot i of all nine arrays from child i of each group, so a group's child
    // order decides its icon order.
    for (int i=0;i< 4; i++)
    {
      IconList_myself[i] = new InstanceIconItem(MyselfReward_go.transform.GetChild(i), IconType.Icon_goods);
      IconList_1[i] = new InstanceIconItem(FirstReward_go.transform.GetChild(i), IconType.Icon_goods);
      IconList_2[i] = new InstanceIconItem(SecondReward_go.transform.GetChild(i), IconType.Icon_goods);
      IconList_3[i] = new InstanceIconItem(ThirdReward_go.transform.GetChild(i), IconType.Icon_goods);
      IconList_4[i] = new InstanceIconItem(FourthReward_go.transform.GetChild(i), IconType.Icon_goods);
      IconList_6[i] = new InstanceIconItem(SixthReward_go.transform.GetChild(i), IconType.Icon_goods);
      IconList_10[i] = new InstanceIconItem(TenthReward_go.transform.GetChild(i), IconType.Icon_goods);
      IconList_16[i] = new InstanceIconItem(SixteenReward_go.transform.GetChild(i), IconType.Icon_goods);
      IconList_21[i] = new InstanceIconItem(TwentyOneReward_go.transform.GetChild(i), IconType.Icon_goods);
    }
  }

  public override void OnDestroy()
  {
    // The icons are cleared before base.OnDestroy, the reverse of ShiliFubenFaceView, where the
    // base teardown runs first.
    for (int i = 0; i < 4; i++)
    {
      IconList_myself[i].Clear();
      IconList_1[i].Clear();
      IconList_2[i].Clear();
      IconList_3[i].Clear();
      IconList_4[i].Clear();
      IconList_6[i].Clear();
      IconList_10[i].Clear();
      IconList_16[i].Clear();
      IconList_21[i].Clear();
    }
    IconList_1 = null;
    IconList_2 = null;
    IconList_3 = null;
    IconList_4 = null;
    IconList_6 = null;
    IconList_10 = null;
    IconList_16 = null;
    IconList_21 = null;
    IconList_myself = null;
    base.OnDestroy();
  }

}
