/*
 * Fills a six-column emoji grid from the brow config once the item prefab has loaded
 * asynchronously. The wrap stays disabled until the load callback has created 36 pooled items and
 * set the index bounds, and then it is enabled. RefreshEquip maps each row and column to a config
 * entry, and closing is handed to FaceCenter.
 */
using CEvent;
using System;
using System.Collections.Generic;
using System.Linq;
using UI;
using UnityEngine;
public class LiaoTianBiaoQingFaceMdt : MediatorBase<LiaoTianBiaoQingView>
{
    private Dictionary<GameObject, ItemBase> itemDic = new Dictionary<GameObject, ItemBase>();

    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.LiaoTianBiaoQingFace); } }
    public override int needPanelNum { get { return 2; } }

    public override void OnInit()
    {
        view.Equipwrap.enabled = false;
        Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/LiaoTianUI/BiaoQingItem.prefab", (ao) =>
        {
            ItemBase.ClearItemBase(itemDic);
            GameObject itemPrefab = (GameObject)ao.GetAsset();
            for (int i = 0; i < 36; i++)
            {
                GameObject go = NGUITools.AddChild(view.Equipwrap.gameObject, itemPrefab.gameObject);
                BiaoQingItem item = new BiaoQingItem();
                item.OnAwake(go);
                itemDic.Add(go, item);
                itemPrefab.gameObject.SetActive(false);
            }
            view.Equipwrap.onInitializeItem = RefreshEquip;
            // Row count is ceil(count/6); for example, 40 entries give 7 rows, so minIndex is -6.
            view.Equipwrap.minIndex = -(Mathf.CeilToInt((float)CfgMgr.Instance.GetBrowCfgDic().Count / 6) - 1);
            view.Equipwrap.LieShu = 6;
            view.Equipwrap.maxIndex = 0;
            view.Equipwrap.enabled = true;
            view.Equipwrap.cullContent = false;
        });
    }
    void RefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        var data = CfgMgr.Instance.GetBrowCfgDic();
        BiaoQingItem item = (BiaoQingItem)itemDic[go];
        // realIndex is the row (zero or negative) and wrapIndex % 6 is the column; row -2, column
        // 3 gives entry 15. Entries past the end are cleared and hidden.
        int realindex = Mathf.Abs(realIndex * 6) + wrapIndex % 6;
        if (realindex >= data.Count)
        {
            item.iconClear();
            go.gameObject.SetActive(false);
            return;
        }

        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        item.SetSprite(data[realindex + 1]);
    }
    public void setBiaoQing()
    {
    }

    public void closeClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseLiaoTianBiaoQing();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemBase.ClearItemBase(itemDic);
    }
    public override void OnClose()
    {

    }
    public override void OnOpen()
    {
        UIPanel panel = view.mTransform.GetComponent<UIPanel>();
        // Keeps the grid panel drawn just above this panel's root.
        view.Panel_equip_pn.depth = panel.depth + 1;
    }

}
