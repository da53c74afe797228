/*
 * Forging panel view that, after the base awake, caches components of the generated objects. It
 * also collects the children of the soul jade container, the equipment consume container and the
 * slim consume container into lists. OnDestroy clears those lists and drops the cached references.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;

public class HallowsForgingFaceView : HallowsForgingUIPanel
{
    public List<Transform> soulJadePosList = new List<Transform>();

    public List<GameObject> consumEquipGroupList = new List<GameObject>();
    public List<GameObject> consumSlimGroupList = new List<GameObject>();

    public UISprite hallowsCenterSprite;
    public UISprite changeBtnSprite;
    public BoxCollider forgingBtnBoxCollider;
    public UISprite forgingSprite;

    public UIGrid Grid_grd;
    public UIGrid consumSlimGroupGrid;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        forgingBtnBoxCollider = forging_go.GetComponent<BoxCollider>();
        forgingSprite = forging_go.GetComponent<UISprite>();
        changeBtnSprite = Button_Change_go.GetComponent<UISprite>();
        Grid_grd = ConsumEquipGroup_go.GetComponent<UIGrid>();
        consumSlimGroupGrid = ConsumSlimGroup_go.GetComponent<UIGrid>();
        soulJadePosList.Clear();
        // Hierarchy order becomes list order, so index i refers to the i-th child of each
        // container.
        for (int i = 0; i < SoulJadeList_go.transform.childCount; i++)
        {
            soulJadePosList.Add(SoulJadeList_go.transform.GetChild(i));
        }
        for (int i = 0; i < ConsumEquipGroup_go.transform.childCount; i++)
        {
            consumEquipGroupList.Add(ConsumEquipGroup_go.transform.GetChild(i).gameObject);
        }
        for (int i = 0; i < ConsumSlimGroup_go.transform.childCount; i++)
        {
            consumSlimGroupList.Add(ConsumSlimGroup_go.transform.GetChild(i).gameObject);
        }
        hallowsCenterSprite = Hallowsp_go.GetComponent<UISprite>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        forgingBtnBoxCollider = null;
        changeBtnSprite = null;
        soulJadePosList.Clear();
        consumEquipGroupList.Clear();
        hallowsCenterSprite = null;
        forgingSprite = null;
        Grid_grd = null;
        consumSlimGroupGrid = null;
        consumSlimGroupList.Clear();
    }
}
