/*
 * Only forwards OnAwake and OnDestroy to its GveSureAgainUIPanel base.
 */
using UnityEngine;

public class GveSureAgainFaceView : GveSureAgainUIPanel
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
