/*
 * Adds nothing to CrossBossGuWuUIPanel's sibling base here; both overrides only forward to the
 * base gift panel.
 */
using UnityEngine;

public class CrossBossGiftFaceView : CrossBossGiftUIPanel
{
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
	}

	public override void OnDestroy()
    {
		base.OnDestroy();
	}
}
