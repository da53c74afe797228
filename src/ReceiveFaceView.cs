/*
 * Panel view that only forwards OnAwake and OnDestroy to ReceiveUIPanel.
 */
using UnityEngine;

public class ReceiveFaceView : ReceiveUIPanel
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
