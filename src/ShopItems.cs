/*
 * Lays out two ShopItem entries side by side on one row. OnAwake finds the Item1 and Item2
 * children and wakes a ShopItem on each. SetData fills or hides each half, and UpdataData
 * refreshes whichever half currently shows a given good.
 */
using UnityEngine;
using UI;


public class ShopItems: ItemBase
{
	[SerializeField]
	private GameObject item1;
	[SerializeField]
	private GameObject item2;

    private ShopItem shopItem1;
    private ShopItem shopItem2;


	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake (viewGO);

        item1 = mTransform.Find("Item1").gameObject;
		item2 = mTransform.Find("Item2").gameObject;

        // ShopItem is created with new and woken by hand on an existing child, rather than
        // instantiated from its own prefab.
        shopItem1 = new ShopItem();
        shopItem1.OnAwake(item1);

        shopItem2 = new ShopItem();
        shopItem2.OnAwake(item2);

	}

    public override void OnDestroy()
    {
        shopItem1.OnDestroy();
        shopItem2.OnDestroy();

        shopItem1 = null;
        shopItem2 = null;

        Object.Destroy(mTransform.gameObject);
		base.OnDestroy();
		
        item1 = null;
        item2 = null;

    }

    /// <summary>
    /// Clear is simply full destruction of the row, including its GameObject.
    /// </summary>
    public void Clear()
    {
        OnDestroy();
    }

	/// <summary>
	/// A null entry hides its half; this is how an odd count of goods leaves the last row half
	/// filled.
	/// </summary>
	public void SetData(GoodInfo data1, GoodInfo data2, ShopResponseData shopData, JSCShoppingCfg shopCfg)
	{
		item1.gameObject.SetActive (data1 != null);
		item2.gameObject.SetActive (data2 != null);
		if (data1 != null) {
            shopItem1.SetShopItem(data1, shopData, shopCfg);
		}
		if (data2 != null) {
            shopItem2.SetShopItem(data2, shopData, shopCfg);
		}
	}

    public void UpdataData(GoodInfo data1, ShopResponseData shopData, JSCShoppingCfg shopCfg)
	{
		// This reads shopItem1.data without a null check, so the row must have had data set in its
		// first half. If neither half shows the good, nothing changes.
		if (shopItem1.data.goodID == data1.goodID) { 
            shopItem1.SetShopItem(data1, shopData, shopCfg);
		} else if (item2 != null && shopItem2.data != null && shopItem2.data.goodID == data1.goodID) {
            shopItem2.SetShopItem(data1, shopData, shopCfg);
		}
	}

}
