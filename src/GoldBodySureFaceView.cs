/*
 * Confirmation panel view; both overrides only forward to GoldBodySureUIPanel.
 */
using CEvent;

public class GoldBodySureFaceView : GoldBodySureUIPanel
{
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
