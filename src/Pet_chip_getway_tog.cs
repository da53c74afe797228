/*
 * Lists the ways to obtain a pet's compose chip. It reads the getway ids of that chip's prop,
 * loads the row prefab asynchronously, and fills a scrolling grid with one row per id, reusing
 * rows made on earlier opens. The pending load operation is kept so that CloseItem can clear its
 * load callback and drop it.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixlarel.Asset;
using static Ixlarel.Asset.ABLoadOperation;
using UI;

public class Pet_chip_getway_tog : TogContentItemUI.TogContentMediatorBase<Pet_chip_getway_togPanel>
{
    public override string Path
    {
        get { return "UI/PetsUI/PetsGrowup/Pet_chip_getway_tog.prefab"; }
    }
    public override Vector3 Pos
    {
        get { return new Vector3(458, 204, 0); }
    }

    List<GetwayItem> itemList = new List<GetwayItem>();
    JSCPetsCfg petCfg;
    AssetOperation assetOperation;


    public override void OnInit()
    {
        base.OnInit();
    }

    public override void OpenItem(JSCPetsCfg petCfg, int depth)
    {
        base.OpenItem(petCfg, depth);
        // The list panel is drawn one depth above the depth passed in.
        view.Panel_list_pn.depth = depth + 1;
        this.petCfg = petCfg;

        UpdatePanel();
    }

    public override void CloseItem()
    {
        base.CloseItem();
        if (assetOperation != null)
        {
            assetOperation.ClearOnLoad();
            assetOperation = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Releases the rows created in the load callback.
        ItemBase.ClearItemBase(itemList);
    }

    void UpdatePanel()
    {
        // The getway array is read before the load starts and is captured by the callback, which
        // fills rows only once the prefab is available.
        int[] getway = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)petCfg.compose_chipId).GetwayArr;
        assetOperation = AssetMgr.LoadAssetAsync("UI/PropGetwayUI/GetwayItem.prefab", (AssetOperation ao) =>
        {
            for (int i = 0; i < getway.Length; i++)
            {
                // Existing rows are reused for the current pet; rows beyond its list are hidden below.
                if (i >= itemList.Count)
                {
                    GameObject rowObject = GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());
                    GameObject_Hierarchy.ChangeParent(rowObject, view.Grid_getWayList_grd.gameObject);
                    GetwayItem item = new GetwayItem();
                    item.OnAwake(rowObject);
                    item.UpdateView(getway[i]);
                    itemList.Add(item);
                }
                else
                {
                    itemList[i].UpdateView(getway[i]);
                }
                itemList[i].gameObject.SetActive(true);
            }
            for (int i = getway.Length; i < itemList.Count; i++)
            {
                itemList[i].gameObject.SetActive(false);
            }
            // After the rows change, the grid is repositioned and the scroll view is reset.
            view.Grid_getWayList_grd.repositionNow = true;
            view.Panel_list_pn.transform.GetComponent<UIScrollView>().ResetPosition();
        });
    }






}
