/*
 * Room panel view; both lifecycle overrides only forward to GoldBodyRoomUIPanel.
 */
using CEvent;

public class GoldBodyRoomFaceView : GoldBodyRoomUIPanel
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
