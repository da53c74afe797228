/*
 * Shows the pray pool's preview in one scrollable panel. OnInit loads the pray preview item prefab
 * asynchronously. Its callback reads gacha look config 2, fills up to five sections with
 * PrayPreviewItem wrappers and stacks them vertically. itemDic keeps every wrapper for OnDestroy.
 * OnOpen only raises the pool panel's depth, and OnClose does nothing.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;

public class PrayPreviewFaceView : PrayPreviewUIPanel
{

}

public class PrayPreviewFaceMdt : UI.MediatorBase<PrayPreviewFaceView>
{
    /// <summary>
    /// Keyed by each spawned GameObject and filled only by the load callback, so it stays empty
    /// until the prefab has loaded.
    /// </summary>
    Dictionary<GameObject, PrayPreviewItem> itemDic = new Dictionary<GameObject, PrayPreviewItem>();
    JSCGachaLookCfg cfg;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.PrayPriviewFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }

    public override void OnClose()
    {
        
    }

    public override void OnOpen()
    {
        // The scrolled panel draws one depth above this panel.
        view.Panel_Pray_pn.depth = view.depth + 1;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        cfg = null;
        ItemBase.ClearItemBase(itemDic);
    }

    public override void OnInit()
    {
        // Everything in this callback runs when the asynchronous load finishes, which may be after
        // OnOpen.
        Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/CardUI/PrayPreviewItem.prefab", (Ixlarel.Asset.ABLoadOperation.AssetOperation ao) =>
        {
            float h = 280f, h1 = 370f, hadd = 280f; ;//h代表高度 h1代表标题高度 hadd代表行增高度
            GameObject prefab = ao.GetAsset() as GameObject;

            cfg = CfgMgr.Instance.GetGachaLookCfg(2);
            // An empty level string hides that section and leaves h unchanged, so later sections
            // move up.
            if (!string.IsNullOrEmpty(cfg.level1))
            {
                view.level01_go.SetActive(true);
                uint[] ids = JSUtil.GetArticle_Uint(cfg.level1);
                // Sections are placed from the top down at the running value of h.
                view.level01_go.transform.localPosition = new Vector3(0, h, 0);
                for (int i = 0; i < ids.Length; i++)
                {
                    GameObject itemgo = NGUITools.AddChild(view.Level01_grd.gameObject, prefab);
                    PrayPreviewItem item = new PrayPreviewItem();
                    item.OnAwake(itemgo);
                    item.UpdateView(ids[i]);
                    itemDic.Add(itemgo, item);
                }
                // Rows here hold six items, where the card preview holds five, and the sizes are
                // 370 per title and 280 per extra row. For 13 ids, (13-1)/6 = 2, so h goes from
                // 280 to 280 - (370 + 2 * 280) = -650. For 1 to 6 ids the drop is 370.
                h = h - (h1 + ((ids.Length - 1) / 6) * hadd);
                // repositionNow makes the NGUI grid lay out its newly added children.
                view.Level01_grd.repositionNow = true;
            }
            else
            {
                view.level01_go.SetActive(false);
            }

            if (!string.IsNullOrEmpty(cfg.level2))
            {
                view.level02_go.SetActive(true);
                uint[] ids = JSUtil.GetArticle_Uint(cfg.level2);
                view.level02_go.transform.localPosition = new Vector3(0, h, 0);
                for (int i = 0; i < ids.Length; i++)
                {
                    GameObject itemgo = NGUITools.AddChild(view.Level02_grd.gameObject, prefab);
                    PrayPreviewItem item = new PrayPreviewItem();
                    item.OnAwake(itemgo);
                    item.UpdateView(ids[i]);
                    itemDic.Add(itemgo, item);
                }
                h = h - (h1 + ((ids.Length - 1) / 6) * hadd);
                view.Level02_grd.repositionNow = true;
            }
            else
            {
                view.level02_go.SetActive(false);
            }

            if (!string.IsNullOrEmpty(cfg.level3))
            {
                view.level03_go.SetActive(true);
                uint[] ids = JSUtil.GetArticle_Uint(cfg.level3);
                view.level03_go.transform.localPosition = new Vector3(0, h, 0);
                for (int i = 0; i < ids.Length; i++)
                {
                    GameObject itemgo = NGUITools.AddChild(view.Level03_grd.gameObject, prefab);
                    PrayPreviewItem item = new PrayPreviewItem();
                    item.OnAwake(itemgo);
                    item.UpdateView(ids[i]);
                    itemDic.Add(itemgo, item);
                }
                h = h - (h1 + ((ids.Length - 1) / 6) * hadd);
                view.Level03_grd.repositionNow = true;
            }
            else
            {
                view.level03_go.SetActive(false);
            }

            if (!string.IsNullOrEmpty(cfg.level4))
            {
                view.level04_go.SetActive(true);
                uint[] ids = JSUtil.GetArticle_Uint(cfg.level4);
                view.level04_go.transform.localPosition = new Vector3(0, h, 0);
                for (int i = 0; i < ids.Length; i++)
                {
                    GameObject itemgo = NGUITools.AddChild(view.Level04_grd.gameObject, prefab);
                    PrayPreviewItem item = new PrayPreviewItem();
                    item.OnAwake(itemgo);
                    item.UpdateView(ids[i]);
                    itemDic.Add(itemgo, item);
                }
                h = h - (h1 + ((ids.Length - 1) / 6) * hadd);
                view.Level04_grd.repositionNow = true;
            }
            else
            {
                view.level04_go.SetActive(false);
            }

            if (!string.IsNullOrEmpty(cfg.level5))
            {
                view.level05_go.SetActive(true);
                uint[] ids = JSUtil.GetArticle_Uint(cfg.level5);
                view.level05_go.transform.localPosition = new Vector3(0, h, 0);
                for (int i = 0; i < ids.Length; i++)
                {
                    GameObject itemgo = NGUITools.AddChild(view.Level05_grd.gameObject, prefab);
                    PrayPreviewItem item = new PrayPreviewItem();
                    item.OnAwake(itemgo);
                    item.UpdateView(ids[i]);
                    itemDic.Add(itemgo, item);
                }
                h = h - (h1 + ((ids.Length - 1) / 6) * hadd);
                view.Level05_grd.repositionNow = true;
            }
            else
            {
                view.level05_go.SetActive(false);
            }
        });
    }
}
