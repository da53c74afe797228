/*
 * Caches the two numbered grow-up objects "item1_go" and "item2_go" in OnAwake and clears the
 * array in OnDestroy.
 */
using UnityEngine;

public class TotemGrowUpFaceView : TotemGrowUpUIPanel {

    public GameObject[] growUpList;

    
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        growUpList = new GameObject[2];

        for (int i = 0; i < growUpList.Length;++i )
        {
            growUpList[i] = mTransform.Find("growUp_go/growUp_grd/item" + (i + 1) + "_go").gameObject;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        growUpList = null;
    }
}
