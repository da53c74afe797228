/*
 * Reward panel subclass that, once the base panel has woken, wraps its three reward slot objects
 * in goods-type icon items, then clears each one and drops its reference on destroy.
 */
using UnityEngine;
using DRARIRO;

public class IntegralBoxRewardView : XianShiBaoXiangBoxRewardsUIPanel
{
	public InstanceIconItem item1;
	public InstanceIconItem item2;
	public InstanceIconItem item3;

	public override void OnAwake (GameObject viewGO)
	{
		base.OnAwake (viewGO);
		item1 = new InstanceIconItem(reward1_go,IconType.Icon_goods);
		item2 = new InstanceIconItem(reward2_go,IconType.Icon_goods);
		item3 = new InstanceIconItem(reward3_go,IconType.Icon_goods);
	}

	public override void OnDestroy ()
	{
		base.OnDestroy ();
		item1.Clear();
		item2.Clear();
		item3.Clear();
		item1 = null;
		item2 = null;
		item3 = null;
	}
}
