/*
 * Shows what the card pool and the soul box can yield, as two scrollable panels with up to five
 * sections each. OnInit loads the preview item prefab asynchronously. Its callback reads the gacha
 * look config for the card pool and then for the soul box, fills each non-empty section's grid
 * with CardPreviewItem wrappers and stacks the sections vertically. At the end it picks the
 * visible panel from cardData.previewType. OnOpen makes the same choice on every open, but only
 * once the load has finished.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;

public class CardPreviewFaceView : CardPreviewUIPanel
{

}

public class CardPreviewFaceMdt : UI.MediatorBase<CardPreviewFaceView>
{
    /// <summary>
    /// Keyed by each spawned item's GameObject. Every item the load callback creates is added here
    /// so that OnDestroy can pass all of them to ItemBase.ClearItemBase.
    /// </summary>
    Dictionary<GameObject, CardPreviewItem> itemDic = new Dictionary<GameObject, CardPreviewItem>();
    JSCGachaLookCfg cfg;
    UIScrollView cardSV, soulSV;
    /// <summary>
    /// Set to true only at the end of the load callback. OnOpen reads it to tell whether the card
    /// panel's items exist yet.
    /// </summary>
    bool isHaveEnd;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.CardPriviewFace);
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
        // Closing the preview dispatches EV_BACK_SOUL_BOX through the event center.
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_BACK_SOUL_BOX"));
    }

    public override void OnOpen()
    {
        // Both child panels get a depth one above this panel's, so NGUI draws them over it.
        view.Panel_Card_pn.depth = view.depth + 1; view.Panel_SoulBox_pn.depth = view.depth + 1;
        // The tips text comes from the config for the current preview type and is read again on
        // every open.
        cfg = CfgMgr.Instance.GetGachaLookCfg(ALDAREX.GameDataMgr.cardData.previewType);
        view.Tips_txt.text = cfg.Comment;
        // The card panel is chosen only when the preview type is 1 and the prefab load has
        // finished. Before that, the soul-box panel is shown for any type, and the load callback
        // repeats the choice once isHaveEnd is true. The shown scroll view becomes the drag target
        // and is reset to its start.
        if (ALDAREX.GameDataMgr.cardData.previewType == 1 && isHaveEnd)
        {
            view.dragScroll_go.GetComponent<UIDragScrollView>().scrollView = cardSV;
            view.Panel_Card_pn.gameObject.SetActive(true); view.Panel_SoulBox_pn.gameObject.SetActive(false);
            cardSV.ResetPosition();
        }
        else
        {
            view.dragScroll_go.GetComponent<UIDragScrollView>().scrollView = soulSV;
            view.Panel_Card_pn.gameObject.SetActive(false); view.Panel_SoulBox_pn.gameObject.SetActive(true);
            soulSV.ResetPosition();
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        cfg = null;
        cardSV = null; soulSV = null;
        ItemBase.ClearItemBase(itemDic);
    }

    public override void OnInit()
    {
        // Cleared before the load starts, so OnOpen cannot choose the card panel while its grids
        // are still empty.
        isHaveEnd = false;
        cardSV = view.Panel_Card_pn.GetComponent<UIScrollView>();
        soulSV = view.Panel_SoulBox_pn.GetComponent<UIScrollView>();

        // The item prefab loads asynchronously, so everything in this callback runs later,
        // possibly after OnOpen. The callback builds both panels and then repeats OnOpen's panel
        // choice.
        Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/CardUI/CardPreviewItem.prefab", (Ixlarel.Asset.ABLoadOperation.AssetOperation ao) =>
        {
            float h = 280f, h1 = 430f, hadd = 320f;//h代表高度 h1代表标题高度 hadd代表行增高度
            GameObject prefab = ao.GetAsset() as GameObject;

            // Config 1 supplies the card pool's sections level1 to level5. Each section is a list
            // of hero ids parsed by JSUtil.GetArticle_Uint.
            cfg = CfgMgr.Instance.GetGachaLookCfg(1);
            // An empty level string hides its section and leaves h unchanged, so the next section
            // moves up into its place.
            if (!string.IsNullOrEmpty(cfg.level1))
            {
                view.level01_go.SetActive(true);
                uint[] ids = JSUtil.GetArticle_Uint(cfg.level1);
                // Each section is placed at the current h, and h is then lowered by that section's
                // height.
                view.level01_go.transform.localPosition = new Vector3(0, h, 0);
                for (int i = 0; i < ids.Length; i++)
                {
                    GameObject itemgo = NGUITools.AddChild(view.Level01_grd.gameObject, prefab);
                    CardPreviewItem item = new CardPreviewItem();
                    item.OnAwake(itemgo);
                    item.UpdateView(ids[i]);
                    itemDic.Add(itemgo, item);
                }
                // A section takes the title height plus one row height for each row after the
                // first, with five items per row; integer division gives the extra rows. For 7
                // ids, (7-1)/5 = 1, so h falls from 280 to 280 - (430 + 320) = -470. For 1 to 5
                // ids it falls by 430 only. An id list that parses as empty gives (0-1)/5 = 0 in
                // C#, so it still takes a title's height.
                h = h - (h1 + ((ids.Length - 1) / 5) * hadd);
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
                    CardPreviewItem item = new CardPreviewItem();
                    item.OnAwake(itemgo);
                    item.UpdateView(ids[i]);
                    itemDic.Add(itemgo, item);
                }
                h = h - (h1 + ((ids.Length - 1) / 5) * hadd);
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
                    CardPreviewItem item = new CardPreviewItem();
                    item.OnAwake(itemgo);
                    item.UpdateView(ids[i]);
                    itemDic.Add(itemgo, item);
                }
                h = h - (h1 + ((ids.Length - 1) / 5) * hadd);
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
                    CardPreviewItem item = new CardPreviewItem();
                    item.OnAwake(itemgo);
                    item.UpdateView(ids[i]);
                    itemDic.Add(itemgo, item);
                }
                h = h - (h1 + ((ids.Length - 1) / 5) * hadd);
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
                    CardPreviewItem item = new CardPreviewItem();
                    item.OnAwake(itemgo);
                    item.UpdateView(ids[i]);
                    itemDic.Add(itemgo, item);
                }
                h = h - (h1 + ((ids.Length - 1) / 5) * hadd);
                view.Level05_grd.repositionNow = true;
            }
            else
            {
                view.level05_go.SetActive(false);
            }

            #region 召唤石箱
            // The soul box uses config 3 by default. While a SoulBox activity is running, it uses
            // instead the first config in the dictionary's enumeration order whose activity_id
            // equals that activity's id. If none matches, 3 stays.
            int soulBoxID = 3;
            Dictionary<int, JSCGachaLookCfg>.Enumerator iter = CfgMgr.Instance.GetGachaLookCfgDic().GetEnumerator();
            if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.SoulBox))
            {
                int activityID = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.SoulBox);
                while (iter.MoveNext())
                {
                    if (iter.Current.Value.activity_id == activityID)
                    {
                        soulBoxID = iter.Current.Key;
                        break;
                    }
                }
            }
            // The enumerator is disposed on both paths, including when no activity is running and
            // it was never advanced.
            iter.Dispose();
            cfg = CfgMgr.Instance.GetGachaLookCfg(soulBoxID);
            if (!string.IsNullOrEmpty(cfg.level1))
            {
                view.levelSoulBox01_go.SetActive(true);
                uint[] ids = JSUtil.GetArticle_Uint(cfg.level1);
                // h is not reset here, so the first soul-box section is placed below the last card
                // section even though it sits in the other panel.
                view.levelSoulBox01_go.transform.localPosition = new Vector3(0, h, 0);
                for (int i = 0; i < ids.Length; i++)
                {
                    GameObject itemgo = NGUITools.AddChild(view.LevelSoulBox01_grd.gameObject, prefab);
                    CardPreviewItem item = new CardPreviewItem();
                    item.OnAwake(itemgo);
                    item.UpdateView(ids[i]);
                    itemDic.Add(itemgo, item);
                }
                // This uses the same height rule as the card sections: title height plus 320 for
                // each full five-item row after the first.
                h = h - (h1 + ((ids.Length - 1) / 5) * hadd);
                view.LevelSoulBox01_grd.repositionNow = true;
            }
            else
            {
                view.levelSoulBox01_go.SetActive(false);
            }

            if (!string.IsNullOrEmpty(cfg.level2))
            {
                view.levelSoulBox02_go.SetActive(true);
                uint[] ids = JSUtil.GetArticle_Uint(cfg.level2);
                view.levelSoulBox02_go.transform.localPosition = new Vector3(0, h, 0);
                for (int i = 0; i < ids.Length; i++)
                {
                    GameObject itemgo = NGUITools.AddChild(view.LevelSoulBox02_grd.gameObject, prefab);
                    CardPreviewItem item = new CardPreviewItem();
                    item.OnAwake(itemgo);
                    item.UpdateView(ids[i]);
                    itemDic.Add(itemgo, item);
                }
                h = h - (h1 + ((ids.Length - 1) / 5) * hadd);
                view.LevelSoulBox02_grd.repositionNow = true;
            }
            else
            {
                view.levelSoulBox02_go.SetActive(false);
            }

            if (!string.IsNullOrEmpty(cfg.level3))
            {
                view.levelSoulBox03_go.SetActive(true);
                uint[] ids = JSUtil.GetArticle_Uint(cfg.level3);
                view.levelSoulBox03_go.transform.localPosition = new Vector3(0, h, 0);
                for (int i = 0; i < ids.Length; i++)
                {
                    GameObject itemgo = NGUITools.AddChild(view.LevelSoulBox03_grd.gameObject, prefab);
                    CardPreviewItem item = new CardPreviewItem();
                    item.OnAwake(itemgo);
                    item.UpdateView(ids[i]);
                    itemDic.Add(itemgo, item);
                }
                h = h - (h1 + ((ids.Length - 1) / 5) * hadd);
                view.LevelSoulBox03_grd.repositionNow = true;
            }
            else
            {
                view.levelSoulBox03_go.SetActive(false);
            }

            if (!string.IsNullOrEmpty(cfg.level4))
            {
                view.levelSoulBox04_go.SetActive(true);
                uint[] ids = JSUtil.GetArticle_Uint(cfg.level4);
                view.levelSoulBox04_go.transform.localPosition = new Vector3(0, h, 0);
                for (int i = 0; i < ids.Length; i++)
                {
                    GameObject itemgo = NGUITools.AddChild(view.LevelSoulBox04_grd.gameObject, prefab);
                    CardPreviewItem item = new CardPreviewItem();
                    item.OnAwake(itemgo);
                    item.UpdateView(ids[i]);
                    itemDic.Add(itemgo, item);
                }
                h = h - (h1 + ((ids.Length - 1) / 5) * hadd);
                view.LevelSoulBox04_grd.repositionNow = true;
            }
            else
            {
                view.levelSoulBox04_go.SetActive(false);
            }

            if (!string.IsNullOrEmpty(cfg.level5))
            {
                view.levelSoulBox05_go.SetActive(true);
                uint[] ids = JSUtil.GetArticle_Uint(cfg.level5);
                view.levelSoulBox05_go.transform.localPosition = new Vector3(0, h, 0);
                for (int i = 0; i < ids.Length; i++)
                {
                    GameObject itemgo = NGUITools.AddChild(view.LevelSoulBox05_grd.gameObject, prefab);
                    CardPreviewItem item = new CardPreviewItem();
                    item.OnAwake(itemgo);
                    item.UpdateView(ids[i]);
                    itemDic.Add(itemgo, item);
                }
                h = h - (h1 + ((ids.Length - 1) / 5) * hadd);
                view.LevelSoulBox05_grd.repositionNow = true;
            }
            else
            {
                view.levelSoulBox05_go.SetActive(false);
            }
            #endregion

            // Marking the load complete lets later OnOpen calls choose the card panel. The choice
            // below covers the case where the face was opened before the load finished.
            isHaveEnd = true;
            if (ALDAREX.GameDataMgr.cardData.previewType == 1)
            {
                view.dragScroll_go.GetComponent<UIDragScrollView>().scrollView = cardSV;
                view.Panel_Card_pn.gameObject.SetActive(true); view.Panel_SoulBox_pn.gameObject.SetActive(false);
                cardSV.ResetPosition();
            }
            else
            {
                view.dragScroll_go.GetComponent<UIDragScrollView>().scrollView = soulSV;
                view.Panel_Card_pn.gameObject.SetActive(false); view.Panel_SoulBox_pn.gameObject.SetActive(true);
                soulSV.ResetPosition();
            }
        });
    }
}
