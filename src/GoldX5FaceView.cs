/*
 * Wraps the base panel's five prop icon objects as goods icons, in a fixed order, for the face
 * mediator to fill by index; the list is cleared on destroy.
 */
using System.Collections.Generic;
using UnityEngine;

public class GoldX5FaceView : GoldX5UIPanel
{
    public List<InstanceIconItem> iconList;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        iconList = new List<InstanceIconItem>();
        // The order added here is the slot order the mediator indexes, and the five slots limit
        // how many props are shown.
        iconList.Add(new InstanceIconItem(propicon01_go, IconType.Icon_goods));
        iconList.Add(new InstanceIconItem(propicon02_go, IconType.Icon_goods));
        iconList.Add(new InstanceIconItem(propicon03_go, IconType.Icon_goods));
        iconList.Add(new InstanceIconItem(propicon04_go, IconType.Icon_goods));
        iconList.Add(new InstanceIconItem(propicon05_go, IconType.Icon_goods));
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        iconList.Clear();
    }

}
