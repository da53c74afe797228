/*
 * Panel view that adds nothing to WorldShoutFaceUIPanel's awake and destroy.
 */
using UnityEngine;

public class WorldShoutFaceView : WorldShoutFaceUIPanel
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
