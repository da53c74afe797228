/*
 * Creates four goods-icon wrappers over the panel's four icon slots when the view wakes. On
 * destroy it first runs the base panel teardown, then clears each wrapper and drops the array, so
 * OnAwake must have run before OnDestroy.
 */
using UnityEngine;

public class AutoShopFaceView : AutoShopUIPanel
{
    public InstanceIconItem[] IconArr;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake (viewGO);
        IconArr = new InstanceIconItem[4];
        IconArr[0] = new InstanceIconItem(Icon01_go, IconType.Icon_goods);
        IconArr[1] = new InstanceIconItem(Icon02_go, IconType.Icon_goods);
        IconArr[2] = new InstanceIconItem(Icon03_go, IconType.Icon_goods);
        IconArr[3] = new InstanceIconItem(Icon04_go, IconType.Icon_goods);
	}

    public override void OnDestroy()
    {
		base.OnDestroy ();
        for (int i = 0; i < IconArr.Length; i++)
        {
            IconArr[i].Clear();
        }
        IconArr = null;
    }
}
