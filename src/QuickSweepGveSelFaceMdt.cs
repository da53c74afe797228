/*
 * Shows a selectable list of GVE sweep entries in a wrap-content grid of five pooled items. OnInit
 * starts the async item load and hooks the close button. OnOpen fills the grid from
 * quickSweepData.GetGveSelEventList and refills it on each QS_GVE_UPDATE. OnClose empties the held
 * list and drops the listener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CEvent;
using UI;
using UnityEngine;

public class QuickSweepGveSelFaceMdt : MediatorBase<QuickSweepGveSelUIPanel>
{
    Dictionary<GameObject, QuickSweepGveSelItem> gveSelItemDic = new Dictionary<GameObject, QuickSweepGveSelItem>();

    QuickSweepData data;
    List<QuickSweepGveSelUnit> gveSelList;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.QuickSweepGveSelFace); }
    }

    public override int needPanelNum
    {
        get { return 3; }
    }

    public override void OnInit()
    {

        // The load is async, and its callback only touches the view and the item dictionary, so
        // data being assigned afterwards does not affect it.
        InitItem();
        data = ALDAREX.GameDataMgr.quickSweepData;
        UIEventListener.Get(view.Close_go).onClick = OnClickCloseBtn;
    }


    public override void OnDestroy()
    {
        data = null;
        ItemBase.ClearItemBase(gveSelItemDic);
    }

    public override void OnOpen()
    {
        view.Info_pn.depth = view.depth + 1;
        UpdateFace(null);
        ZEventCenter.AddEventListener<ZEvent>("QS_GVE_UPDATE", UpdateFace);
    }

    public override void OnClose()
    {
        gveSelList.Clear();
        ZEventCenter.RemoveEventListener("QS_GVE_UPDATE", UpdateFace);
    }

    private void InitItem()
    {
        Ixlarel.Asset.AssetMgr.LoadAssetAsync(QuickSweepGveSelItem.NAME, delegate(Ixlarel.Asset.ABLoadOperation.AssetOperation ao)
        {
            GameObject item = (GameObject)ao.GetAsset();
            for (int i = 0; i < 5; i++)
            {
                GameObject go = NGUITools.AddChild(view.Info_warp.gameObject, item.gameObject);
                QuickSweepGveSelItem activityItem = new QuickSweepGveSelItem();
                activityItem.OnAwake(go);
                gveSelItemDic.Add(go, activityItem);
            }

            view.Info_warp.onInitializeItem = RefreshTaskItem;
            view.Info_warp.maxIndex = 0;
            view.Info_warp.LieShu = 1;
            view.Info_warp.enabled = true;
            view.Info_warp.cullContent = false;
        });
    }

    private void RefreshTaskItem(GameObject go, int wrapIndex, int realIndex)
    {
        QuickSweepGveSelItem item = gveSelItemDic[go];
        // realIndex runs from 0 down to -(count-1), so its absolute value is the list position.
        // Slots past the end are hidden.
        int _realIndex = Mathf.Abs(realIndex);
        if (_realIndex >= gveSelList.Count)
        {
            go.SetActive(false);
            return;
        }

        if (!go.activeSelf) go.SetActive(true);
        item.Init(gveSelList[_realIndex]);
    }

    private void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseQuickSweepGveSelFace();
    }


    private void UpdateFace(ZEvent ev)
    {
        gveSelList = data.GetGveSelEventList();
        // With 3 entries, minIndex becomes -2, giving real indices 0, -1 and -2.
        view.Info_warp.minIndex = -gveSelList.Count + 1;
        view.Info_warp.ResetAllItem(false);
    }
}
