/*
 * Extends the rune info panel with an equip icon wrapper built on IconBeiJing/Icon_sp, which is
 * cleared again on destroy.
 */
using UnityEngine;

public class MingGeShuXinView : UI.MingGeShuXinPanel {
	[HideInInspector]
	public InstanceIconItem Icon;
	public override void OnAwake (GameObject viewGO)
	{
		base.OnAwake (viewGO);
		Icon = new InstanceIconItem (mTransform.Find("IconBeiJing/Icon_sp"), IconType.Icon_equip);
	}
	public override void OnDestroy ()
	{
		base.OnDestroy ();
		Icon.Clear ();
		Icon = null;
	}
}
