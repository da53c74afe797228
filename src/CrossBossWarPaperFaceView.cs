/*
 * Creates five war paper rows from a template under the wrap content, maps each row's GameObject
 * to its item object, then enables the wrap. On destroy, the rows are released through
 * ClearItemBase.
 */
using UnityEngine;
using System.Collections.Generic;

public class CrossBossWarPaperFaceView : CrossBossWarPaperUIPanel
{
    public UIScrollView warpPnScrollView;
    public Dictionary<GameObject, CrossBossWarPaperItem> paperItemDic = new Dictionary<GameObject, CrossBossWarPaperItem>();

    public override void OnAwake(GameObject go)
    {
        base.OnAwake(go);

        warpPnScrollView = ItemList_pn.GetComponent<UIScrollView>();

        // Rows are parented to ItemList_warp's GameObject, and the wrap is enabled only after all
        // five exist.
        for (int i=0;i<5;i++)
        {
            GameObject tempWarpPaperItemGo = GameObject_Instantiate.Instantiate(WarPaperItem_go);
            GameObject_Hierarchy.ChangeParent(tempWarpPaperItemGo, ItemList_warp.gameObject);
            tempWarpPaperItemGo.SetActive(true);
            CrossBossWarPaperItem tempItemClass = new CrossBossWarPaperItem();
            tempItemClass.OnAwake(tempWarpPaperItemGo);

            paperItemDic.Add(tempWarpPaperItemGo, tempItemClass);
        }
        ItemList_warp.enabled = true;
    }

    public override void OnDestroy()
    {
        warpPnScrollView = null;
        UI.ItemBase.ClearItemBase(paperItemDic);
        base.OnDestroy();
    }
}
