/*
 * Subclass that only forwards awake and destroy to its panel base class.
 */
using UnityEngine;

public class ArenaInterServiceRankInfoFaceView : ArenaInterServiceRankInfoPanel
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
