/*
 * Has the same shape as the exchange buy view: one goods-icon wrapper over the icon slot, created
 * on wake and destroyed before the base panel's teardown.
 */
using UnityEngine;

public class ShopBuyFaceView : ShopBuyUIPanel
{
    public InstanceIconItem Icon;


    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        Icon = new InstanceIconItem(Icon_inicon, IconType.Icon_goods);
    }

    public override void OnDestroy()
    {
        Icon.OnDestroy();
        Icon = null;
        base.OnDestroy();
    }
}
