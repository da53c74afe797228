/*
 * Adds no behaviour of its own; both lifecycle overrides only call the base panel.
 */
using UnityEngine;

public class RuneShopFaceView : RuneShopUIPanel {

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
