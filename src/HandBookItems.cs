/*
 * Pairs two HandBookItem views in one row, one on each of the children "Item1" and "Item2". Both
 * are created and awakened in OnAwake and torn down with the row in OnDestroy.
 */
using UnityEngine;
using DRARIRO;
using UI;

public class HandBookItems : ItemBase
{
    [SerializeField]
    private GameObject item1;
    [SerializeField]
    private GameObject item2;
    private HandBookItem HBItem1;
    private HandBookItem HBItem2;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        item1 = this.mTransform.Find("Item1").gameObject;
        item2 = this.mTransform.Find("Item2").gameObject;
        HBItem1 = new HandBookItem();
        HBItem1.OnAwake(item1);
        HBItem2 = new HandBookItem();
        HBItem2.OnAwake(item2);
    }
    public override void OnDestroy()
    {
        HBItem1.OnDestroy();
        HBItem2.OnDestroy();
        HBItem1 = null;
        HBItem2 = null;
        UnityEngine.Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        item1 = null;
        item2 = null;
    }
    public void Clear()
    {
        OnDestroy();
    }
    /// <summary>
    /// Either argument may be null: its slot is hidden and keeps its previous contents, so a row
    /// can show one or two entries.
    /// </summary>
    public void SetData(HandBookUnit data1, HandBookUnit data2)
    {
        item1.gameObject.SetActive(data1 != null);
        item2.gameObject.SetActive(data2 != null);
        if (data1 != null)
        {
            HBItem1.SetShopItem(data1);
        }
        if (data2 != null)
        {
            HBItem2.SetShopItem(data2);
        }
    }
    /// <summary>
    /// With the default argument this hides the row; pass true to show it.
    /// </summary>
    public void Hide(bool istrue = false)
    {
        mTransform.gameObject.SetActive(istrue);
    }
}
