/*
 * Panel with no widget fields; both overrides only forward to the base class.
 */
using UnityEngine;

public class GveSureAgainUIPanel : UI.PanelBase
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
