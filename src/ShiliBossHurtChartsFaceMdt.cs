/*
 * Lists damage rankings for the current faction boss in a wrapping scroll list. OnInit loads a row
 * prefab asynchronously, builds six reusable rows and only then enables the wrap content with
 * RefreshCharts as its fill callback. OnOpen reads the boss from shared dungeon data, shows the
 * player's own rank, and either shows an empty placeholder or resets the list to its start.
 * RefreshCharts maps each wrapped row to an entry of that boss's hurt list.
 */
using UnityEngine;
using CEvent;
using System.Collections.Generic;
using System;
using Ixlarel.Asset;

public class ShiliBossHurtChartsFaceMdt : UI.MediatorBase<ShiliBossHurtChartsFaceView>
{
    /// <summary>
    /// 排行榜item
    /// </summary>
    private List<ChartsItem> itemList;
    public ShiliBossUnit _curBoss;
    private UIScrollView chartsSV;
    #region  Overrie Methods
    /// <summary>
    /// 界面入口
    /// </summary>
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ShiliBossHurtChartsFace);
        }
    }

    public override void OnClose()
    {
        
    }
    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }

    public override void OnOpen()
    {
        // Puts the row panel one depth above this panel so the rows draw on top of it.
        view.ChartsItem_pn.depth = view.panel.depth + 1;
        _curBoss = ALDAREX.GameDataMgr.shiliFubenData._curBoss;
        // Wrap indices run from 0 down to a negative minimum; with 10 entries minIndex is -9, and
        // RefreshCharts turns realIndex -9..0 into entries 9..0.
        view.ChartsItem_warp.minIndex = -(Mathf.CeilToInt(_curBoss.hurtList.Count) - 1);
        // A rank of 0 is treated as not ranked and shows UI string 40336 instead of a number.
        if (_curBoss.Myself.ranking != 0)
        {
            view.ranking_txt.text =string.Format("{0}", _curBoss.Myself.ranking);
        }
        else {
            view.ranking_txt.text = JSUtil.FormatUIString(40336);
        }
        
        if (_curBoss.hurtList.Count == 0)
        {
            view.Empty_go.SetActive(true);
            view.ranking_go.SetActive(false);
            view.ChartsItem_pn.gameObject.SetActive(false);
        }
        else
        {
            view.Empty_go.SetActive(false);
            view.ranking_go.SetActive(true);
            view.ChartsItem_pn.gameObject.SetActive(true);
            view.ChartsItem_warp.ResetAllItemAndResetPositions();
         //位置归0
            chartsSV.ResetPosition();
            
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Each pooled row releases its own references.
        for (int i=0; i<itemList.Count; i++) {
            itemList[i].OnDestroy();
        }
        chartsSV = null;
    }

    public override void OnInit()
    {
        chartsSV = view.ChartsItem_pn.GetComponent<UIScrollView>();

        itemList = new List<ChartsItem>();
        //存储自己的item
        view.ChartsItem_warp.enabled = false;
        AssetMgr.LoadAssetAsync("UI/ShiLiUI/ShiliFuben/ChartsItem.prefab", (ao) =>
        {
            GameObject assetGONew = (GameObject)ao.GetAsset();
            // Six rows are recycled for the whole list; wrapIndex in RefreshCharts selects among
            // them.
            for (int i = 0; i < 6; i++)
            {
                GameObject copyItem = NGUITools.AddChild(view.ChartsItem_warp.gameObject, assetGONew.gameObject);
                ChartsItem item = new ChartsItem();
                item.OnAwake(copyItem);
                itemList.Add(item);
            }
            view.ChartsItem_warp.onInitializeItem = RefreshCharts;
            view.ChartsItem_warp.maxIndex = 0;//设置显示数据个数，调用onInit
            view.ChartsItem_warp.LieShu = 1f;
            view.ChartsItem_warp.enabled = true;
            view.ChartsItem_warp.cullContent = false; 
        });

        UIEventListener.Get(view.Back_btn.gameObject).onClick = OnBackClick;
    }
    #endregion
   
    #region MyRegion 刷新列表
    private void RefreshCharts(GameObject go, int wrapIndex, int realIndex)
    {
        // Reads the boss captured by the last OnOpen, so rows reflect that boss's list.
        List<HurtChartsUnit> chartsList = _curBoss.hurtList; 
        //默认wrapIndex<allItem.Count
        realIndex = Mathf.Abs(realIndex);
        // Rows past the end of the list are hidden rather than filled; with four entries, the
        // fifth and sixth rows stay hidden.
        if (realIndex >= chartsList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        itemList[wrapIndex].Init(chartsList[realIndex]);  
    }
    #endregion
    private void OnBackClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseShiliBossHurtChartsFace();
    }
}
