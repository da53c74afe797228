/*
 * Hero info panel view; both overrides only forward to GoldBodyHeroInfoUIPanel.
 */
using CEvent;

public class GoldBodyHeroInfoFaceView : GoldBodyHeroInfoUIPanel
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
