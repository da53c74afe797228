/*
 * Panel view that, on wake, finds the BoxCollider on bg_go and disables it, then drops that
 * reference on destroy.
 */
using UnityEngine;
using CEvent;

public class ZhanDuiShengJiFaceView : ZhanDuiShengJiUIPanel
{
    public BoxCollider thisBox;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        thisBox = bg_go.gameObject.GetComponent<BoxCollider>();
        thisBox.enabled = false;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        thisBox = null;
    }
}
