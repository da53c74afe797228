/*
 * Builds the list of five goods icons from the panel's propicon GameObjects in slot order 01 to
 * 05. LevelSpecialFaceMdt.createPropItem fills these icons by index and hides the unused ones.
 */
using System.Collections.Generic;
using UnityEngine;
using DRARIRO;

public class LevelSpecialFaceView : LevelSpecialUIPanel
{
    public List<InstanceIconItem> iconList;

    public override void OnAwake(GameObject viewGO)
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
        iconList.Clear();
    }
}
