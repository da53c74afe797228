/*
 * Wraps three inherited icon objects as goods icons after the base panel wakes. On teardown each
 * wrapper is destroyed before the base panel, and then the references are dropped.
 */
using UI;
using UnityEngine;

public class RobResultFaceView : RobResultPanel
{
	public InstanceIconItem Icon1;
	public InstanceIconItem Icon2;
	public InstanceIconItem Icon3;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Icon1 = new InstanceIconItem(Icon1_inicon, IconType.Icon_goods);
		Icon2 = new InstanceIconItem(Icon2_inicon, IconType.Icon_goods);
		Icon3 = new InstanceIconItem(Icon3_inicon, IconType.Icon_goods);
	}
	public override void OnDestroy()
	{
		Icon1.OnDestroy();
		Icon2.OnDestroy();
		Icon3.OnDestroy();
		base.OnDestroy();
		Icon1 = null;
		Icon2 = null;
		Icon3 = null;
	}
}
