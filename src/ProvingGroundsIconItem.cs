/*
 * Wraps one goods icon cell and fills it with the item ID and count of a sweep reward entry.
 */
using System; using System.Collections.Generic; using UI; using UnityEngine;
public class ProvingGroundsIconItem : ItemBase
{
    private InstanceIconItem icon;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        icon = new InstanceIconItem(mTransform.gameObject, IconType.Icon_goods);
    }
    public override void OnDestroy() { base.OnDestroy(); icon = null; }
    public void UpdateItem(ProvingGroundsSweepInfo.ItemInfo unit)
    {
        // The setup runs in SetIconType's callback; the lambda captures unit, so it shows this
        // call's values.
        icon.SetIconType(() =>
        {
            icon.GoodsIcon.Initialize(unit.itemID);
            icon.GoodsIcon.SetGoodNum(unit.itemNum);
        });
    }
}
