/*
 * Creates a player-type icon item on PlayerIcon_go after the base panel wakes, and clears and
 * releases it when destroyed.
 */
using UnityEngine;

public class UITileFaceView : UITilePanel
{
    public InstanceIconItem Player_inicon;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Player_inicon = new InstanceIconItem(PlayerIcon_go.transform, IconType.Icon_player);
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        Player_inicon.Clear();
        Player_inicon = null;
    }
}
