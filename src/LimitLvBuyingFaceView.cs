/*
 * Prepares the level-gift popup view by wrapping its five prop icon objects as goods icons in
 * iconList. LimitLvBuyingFaceMdt fills these slots in order and hides any that are left unused.
 */
using System.Collections.Generic;

public class LimitLvBuyingFaceView : LimitLvBuyingUIPanel {

    //item获取
    public List<InstanceIconItem> iconList;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        iconList = new List<InstanceIconItem>();
        iconList.Add(new InstanceIconItem(propicon01_go, IconType.Icon_goods));
        iconList.Add(new InstanceIconItem(propicon02_go, IconType.Icon_goods));
        iconList.Add(new InstanceIconItem(propicon03_go, IconType.Icon_goods));
        iconList.Add(new InstanceIconItem(propicon04_go, IconType.Icon_goods));
        iconList.Add(new InstanceIconItem(propicon05_go, IconType.Icon_goods));
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Clears the list in OnDestroy; the icon objects themselves belong to the panel.
        iconList.Clear();
    }
}
