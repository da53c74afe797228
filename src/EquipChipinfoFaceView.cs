/*
 * Extends the chip info panel by wrapping its main icon object and four slot objects in equipment
 * icon helpers after the base OnAwake, and releases those helpers in OnDestroy.
 */
using UnityEngine;

public class EquipChipinfoFaceView : EquipChipInfoUIPanel
{
    public InstanceIconItem Ins_icon_inicon;
    public InstanceIconItem[] InsIcons;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);

        Ins_icon_inicon = new InstanceIconItem(Ins_icon_go.transform, IconType.Icon_equip);
        // Four helpers, one per slot object; OnDestroy loops over Length to release each of them.
        InsIcons = new InstanceIconItem[4];
        InsIcons[0] = new InstanceIconItem(Obj_equip01_go.transform, IconType.Icon_equip);
        InsIcons[1] = new InstanceIconItem(Obj_equip02_go.transform, IconType.Icon_equip);
        InsIcons[2] = new InstanceIconItem(Obj_equip03_go.transform, IconType.Icon_equip);
        InsIcons[3] = new InstanceIconItem(Obj_equip04_go.transform, IconType.Icon_equip);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Ins_icon_inicon.Clear();
        Ins_icon_inicon = null;
        for (int i = 0; i < InsIcons.Length; i++)
        {
            InsIcons[i].OnDestroy();
        }
        InsIcons = null;
    }
}
