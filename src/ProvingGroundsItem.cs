/*
 * Shows up to three goods icons, with tips enabled, for the item IDs passed to SetData. Each slot
 * whose index is at least the number of arguments is hidden. For example, SetData(5u, 9u) shows
 * Icon1 and Icon2 and hides Icon3.
 */
using System.Collections.Generic; using UI; using UnityEngine;
public class ProvingGroundsItem : ItemBase
{
    [SerializeField]
    private InstanceIconItem[] InsIcons;
    private uint iconId1;
    private uint iconId2;
    private uint iconId3;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        InsIcons = new InstanceIconItem[3];
        InsIcons[0] = new InstanceIconItem(mTransform.Find("Icon1"), IconType.Icon_goods);
        InsIcons[1] = new InstanceIconItem(mTransform.Find("Icon2"), IconType.Icon_goods);
        InsIcons[2] = new InstanceIconItem(mTransform.Find("Icon3"), IconType.Icon_goods);
    }

    /// <summary>
    /// Each wrapper is null-checked before its OnDestroy, then the array reference is dropped.
    /// </summary>
    public override void OnDestroy()
    {
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();
        for (int i = 0; i < InsIcons.Length; i++)
        {
            if (InsIcons[i] != null) InsIcons[i].OnDestroy();
        }
        InsIcons = null;
    }
    /// <summary>
    /// Each argument must be a boxed uint: unboxing a boxed int with (uint) throws
    /// InvalidCastException.
    /// </summary>
    public void SetData(params object[] datas)
    {
        if (datas.Length > 0)
        {
            InsIcons[0].mTransform.gameObject.SetActive(true);
            iconId1 = (uint)datas[0];
            // The callback reads iconId1 when it runs, so it uses the latest ID stored for that
            // slot.
            InsIcons[0].SetIconType(() =>
            {
                InsIcons[0].GoodsIcon.Initialize(iconId1);
                InsIcons[0].GoodsIcon.SetTipsFace(true);
            });
        }
        else
        {
            InsIcons[0].mTransform.gameObject.SetActive(false);
        }
        if (datas.Length > 1)
        {
            InsIcons[1].mTransform.gameObject.SetActive(true);
            iconId2 = (uint)datas[1];
            InsIcons[1].SetIconType(() =>
            {
                InsIcons[1].GoodsIcon.Initialize(iconId2);
                InsIcons[1].GoodsIcon.SetTipsFace(true);
            });
        }
        else
        {
            InsIcons[1].mTransform.gameObject.SetActive(false);
        }
        if (datas.Length > 2)
        {
            InsIcons[2].mTransform.gameObject.SetActive(true);
            iconId3 = (uint)datas[2];
            InsIcons[2].SetIconType(() =>
            {
                InsIcons[2].GoodsIcon.Initialize(iconId3);
                InsIcons[2].GoodsIcon.SetTipsFace(true);
            });
        }
        else
        {
            InsIcons[2].mTransform.gameObject.SetActive(false);
        }
    }
}
