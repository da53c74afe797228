/*
 * Main panel view; both lifecycle overrides only forward to GoldBodyMainUIPanel.
 */
using CEvent;

public class GoldBodyMainFaceView : GoldBodyMainUIPanel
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
