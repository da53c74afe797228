/*
 * A thin view that only forwards wake and destroy to its mystery shop panel base.
 */
using UnityEngine;

public class OpenMysteryShopFaceView : OpenMysteryShopUIPanel
{
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake (viewGO);
	}

    public override void OnDestroy()
    {
		base.OnDestroy ();
    }
}
