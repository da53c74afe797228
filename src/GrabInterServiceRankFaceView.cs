/*
 * Only forwards awake and destroy to GrabInterServiceRankUIPanel, adding no behaviour.
 */
using UnityEngine;
using DRARIRO;


public class GrabInterServiceRankFaceView : GrabInterServiceRankUIPanel 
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
