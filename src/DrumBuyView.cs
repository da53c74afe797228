/*
 * Collects every direct child of attribute_go into itemList_go at awake, in sibling order, so rows
 * can be reached by index. The list is cleared and dropped on destroy.
 */
using System.Collections.Generic;
using UnityEngine;

public class DrumBuyView : DrumSystemBuyUIPanel
{
    public List<GameObject> itemList_go;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        itemList_go = new List<GameObject>();
        for (int i = 0; i < attribute_go.transform.childCount; i++)
        {
            itemList_go.Add(attribute_go.transform.GetChild(i).gameObject);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        itemList_go.Clear();
        itemList_go = null;
    }
}
