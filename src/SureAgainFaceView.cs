/*
 * Adds nothing to SureAgainUIPanel; both overrides only call the base methods.
 */
using UnityEngine;

public class SureAgainFaceView : SureAgainUIPanel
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
