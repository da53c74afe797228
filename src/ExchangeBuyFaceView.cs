/*
 * Wraps the buy panel's icon slot as a goods icon on wake, and destroys that wrapper before the
 * base panel's teardown.
 */
using UnityEngine;

public class ExchangeBuyFaceView : ShopBuyUIPanel
{
	public InstanceIconItem Icon;


	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake (viewGO);

		Icon = new InstanceIconItem(Icon_inicon, IconType.Icon_goods);
	}

    public override void OnDestroy()
    {
		Icon.OnDestroy ();
		Icon = null;
		base.OnDestroy ();
    }
}
