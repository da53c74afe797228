/*
 * Only forwards OnAwake and OnDestroy to its GveReqJionTeamUIPanel base.
 */
using UnityEngine;

public class GveReqJionTeamFaceView : GveReqJionTeamUIPanel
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
