/*
 * Adds no widget fields; both lifecycle overrides only call the PanelBase versions.
 */
using UnityEngine;
using UI;

public class SanGuoWuShuangHeroUIPanel : PanelBase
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
