/*
 * Wraps the three box objects boxItem0_go to boxItem2_go in NationalBoxItem objects at awake.
 * Their fixed order 0, 1, 2 is the slot index the mediator pairs with its box data list. Teardown
 * clears both lists before the base teardown.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;
/// <summary>
/// UIPanel_NationalMainFace
/// </summary>
public class NationalMainFaceView : NationalMainUIPanel
{
    public override void OnAwake(UnityEngine.GameObject go)
    {
        base.OnAwake(go);

        boxPreList.Add(boxItem0_go);
        boxPreList.Add(boxItem1_go);
        boxPreList.Add(boxItem2_go);

        for (int i = 0; i < boxPreList.Count; i++)
        {
            NationalBoxItem item = new NationalBoxItem();
            item.OnAwake(boxPreList[i]);

            boxItemList.Add(item);
        }
    }

    public override void OnDestroy()
    {
        boxPreList.Clear();
        ItemBase.ClearItemBase<NationalBoxItem>(boxItemList);

        base.OnDestroy();
    }
    public List<GameObject> boxPreList = new List<UnityEngine.GameObject>();
    public List<NationalBoxItem> boxItemList = new List<NationalBoxItem>();
}
