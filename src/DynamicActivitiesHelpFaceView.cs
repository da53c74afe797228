/*
 * Wraps InsIcon_inicon in a goods icon after the base awake, and destroys that wrapper before
 * clearing it on teardown.
 */
using UnityEngine;

public class DynamicActivitiesHelpFaceView : DynamicActivitiesHelpUIPanel
{
    public InstanceIconItem InsIcon;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        InsIcon = new InstanceIconItem(InsIcon_inicon, IconType.Icon_goods);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        InsIcon.OnDestroy();
        InsIcon = null;
    }
}
