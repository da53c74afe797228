/*
 * Wraps each child of the skill grid in a skill icon after the base panel wakes up, and tears
 * those icons down after the base panel's own teardown.
 */
using UnityEngine;

public class HeroChipInfoView : HeroChipInfoPanel
    {
    public InstanceIconItem[] InsIcons;
    public override void OnAwake(UnityEngine.GameObject viewGO)
        {
        base.OnAwake(viewGO);
        InsIcons = new InstanceIconItem[10];
        for (int i = 0; i < Grid_HeroSkills_grd.transform.childCount; i++)
            {
            InsIcons[i] = new InstanceIconItem(Grid_HeroSkills_grd.transform.GetChild(i), IconType.Icon_skill);
            }
        }

    public override void OnDestroy()
        {
        base.OnDestroy();
        // Slots past the grid's child count were never filled, so they are null and skipped.
        for (int i = 0; i < InsIcons.Length; i++)
            {
            if (InsIcons[i] != null)
                InsIcons[i].OnDestroy();
            }
        InsIcons = null;
        }
    }
