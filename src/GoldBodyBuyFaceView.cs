/*
 * Buy panel view; both lifecycle overrides only forward to GoldBodyBuyUIPanel.
 */
using CEvent;

public class GoldBodyBuyFaceView : GoldBodyBuyUIPanel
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
