/*
 * Extends the equip info panel with an icon helper for the main icon, four slot icon helpers, two
 * scroll views read from base panel objects and a drag-scroll component. OnAwake builds them after
 * the base setup; OnDestroy runs the base teardown, releases the four slot helpers and clears the
 * references.
 */
using UnityEngine;

public class EquipInfoFaceView : EquipInfoUIPanel
{
    public InstanceIconItem Ins_icon_inicon;
    public InstanceIconItem[] InsIcons;
    public UIDragScrollView dragScroll_dsv;

    public UIScrollView Panel_info_sv;
    public UIScrollView Panel_baowuinfo_sv;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Ins_icon_inicon = new InstanceIconItem(Ins_icon_go.transform, IconType.Icon_equip);
        InsIcons = new InstanceIconItem[4];
        InsIcons[0] = new InstanceIconItem(Obj_equip01_go.transform, IconType.Icon_equip);
        InsIcons[1] = new InstanceIconItem(Obj_equip02_go.transform, IconType.Icon_equip);
        InsIcons[2] = new InstanceIconItem(Obj_equip03_go.transform, IconType.Icon_equip);
        InsIcons[3] = new InstanceIconItem(Obj_equip04_go.transform, IconType.Icon_equip);
        Panel_info_sv = Panel_info_pn.GetComponent<UIScrollView>();
        Panel_baowuinfo_sv = Panel_baowuinfo_pn.GetComponent<UIScrollView>();
        // Unlike the other members, the drag-scroll component is found by a child path under
        // Obj_rightInfo instead of through a base field.
        dragScroll_dsv = mTransform.Find("Obj_rightInfo/dragScroll_dsv").GetComponent<UIDragScrollView>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Ins_icon_inicon = null;
        for (int i = 0; i < InsIcons.Length; i++)
        {
            InsIcons[i].OnDestroy();
        }
        InsIcons = null;
        dragScroll_dsv = null;

        Panel_info_sv = null;
        Panel_baowuinfo_sv= null;
    }
}
