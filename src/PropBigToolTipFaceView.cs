/*
 * Extends the prop tooltip panel with a goods-icon wrapper built on the base panel's icon object,
 * and clears it after the base teardown.
 */
using UnityEngine;
using CEvent;

public class PropBigToolTipFaceView : PropBigToolTipUIPanel
{

    public InstanceIconItem InsIcon_inicon;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        InsIcon_inicon = new InstanceIconItem(InsIcon_go.transform, IconType.Icon_goods);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        InsIcon_inicon.Clear();
        InsIcon_inicon = null;
    }

}
