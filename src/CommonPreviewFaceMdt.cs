/*
 * Lists the entries of CommonData.previewUnitList in a vertical column, where each row shows one
 * unit's prop items. UpdateItem grows a pool of CommonPreviewItem rows by cloning the first prefab
 * in the view's AssetGOList. The pool never shrinks. The method then places each used row below
 * the previous one by a gap that grows with that unit's item count, and hides the leftover rows.
 * OnClose clears the shared list, and OnDestroy frees the pool.
 */
using System;
using System.Collections.Generic;
using UI;
using UnityEngine;

public class CommonPreviewFaceMdt : MediatorBase<CommonPreviewFaceView>
{
    private CommonData data;

    private List<CommonPreviewItem> itemList = new List<CommonPreviewItem>();
    
    /// <summary>
    /// Layout values: the y position of the first row, the base gap between rows, the extra gap for
    /// each further line of items, and how many items fit on one line.
    /// </summary>
    private float startPos = 200;
    private float itemsDis = 280f;
    private float rowDis = 176f;
    private int rowNum = 6;
    private float beforePos;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.CommonPreviewFace);
        }
    }


    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }


    // 当面板关闭时调用。
    public override void OnClose()
	{
        data.previewUnitList.Clear();
    }

	// 当面板打开时调用，在OnInit和OnUpdate之后。
	public override void OnOpen()
	{
        view.Panel_Common_pn.depth = view.depth + 1;
        UpdateItem();
    }
    
    
    // 当面板类创建时调用。一般界面组件查找可以放在这里。
    public override void OnInit()
	{
        data = ALDAREX.GameDataMgr.commonData;
    }

	// 当面板类被销毁时调用。
	public override void OnDestroy()
	{
        base.OnDestroy();
        data = null;
        ItemBase.ClearItemBase<CommonPreviewItem>(itemList);
        
    }


    // 更新物品
    public void UpdateItem()
    {
        // The scroll position is reset before the rows are laid out again, so the list starts at
        // its top.
        view.Panel_Common_pn.GetComponent<UIScrollView>().ResetPosition();
        // A null or empty previewStr falls back to the formatted UI string with id 42033.
        if (string.IsNullOrEmpty(data.previewStr))
        {
            view.PreviewTips_txt.text = JSUtil.FormatUIString(42033);
        }
        else
        {
            view.PreviewTips_txt.text = data.previewStr;
        }
        // Only the shortfall is created; rows from earlier opens are reused, and any extra rows
        // are hidden further down.
        if (itemList.Count < data.previewUnitList.Count)
        {
            GameObject itemGO = view.mTransform.GetComponent<AssetGOList>().goList[0];
            
            int i = data.previewUnitList.Count - itemList.Count;
            for (int j = 0; j < i; j++)
            {
                GameObject go = NGUITools.AddChild(view.Grid_Common_go.gameObject, itemGO);
                CommonPreviewItem item = new CommonPreviewItem();
                item.OnAwake(go);
                itemList.Add(item);
            }
        }
        beforePos = startPos;
        for (int i = 0; i < itemList.Count; i++)
        {
            // 物品设置
            if (i < data.previewUnitList.Count)
            {
                itemList[i].UpdateItem(data.previewUnitList[i]);
                itemList[i].mTransform.localPosition = new Vector3(0, beforePos, 0);
                // The gap adds one rowDis for each full line of six items after the first. For 8
                // items, (8-1)/6 = 1, so the gap is 280+176 = 456. For 6 items, 5/6 = 0, so the
                // gap is 280. For 0 items, -1/6 truncates to 0, which also gives 280.
                beforePos -= itemsDis + rowDis * ((data.previewUnitList[i].propItems.Count-1) / rowNum);
            }
            // 多出来的隐藏
            else
            {
                itemList[i].HideItem();
            }
        }
    }

}
