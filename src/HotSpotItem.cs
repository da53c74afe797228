/*
 * Wraps one hot-spot icon. OnAwake creates a goods icon on the Icon child, Update points it at a
 * goods id with tips enabled, and OnDestroy clears it.
 */
using UnityEngine;
using UI;

//热点item

public class HotSpotItem : ItemBase
{
    public const string NAME = "UI/GodWillTreasureUI/HotSpotItem.prefab";

    private InstanceIconItem iconProp01;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        iconProp01 = new InstanceIconItem(mTransform.Find("Icon").gameObject, IconType.Icon_goods);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        iconProp01.Clear();
        iconProp01 = null;
    }

    public void Update(int id)
    {
        iconProp01.SetIconType(() =>
        {
            iconProp01.GoodsIcon.Initialize((uint)id);
            iconProp01.GoodsIcon.SetTipsFace(true);
        });
    }
}
