/*
 * Shows cross-server arena battle records in a scrolling list that recycles six prefab items.
 * Opening the panel sends request 15017 and listens for PVP_ARENAINTERSERVICE_15017. OnSetData
 * stores the record list and sizes the wrap range, and the wrap content then calls RefreshItemData
 * to bind each recycled item to a record. Closing removes the listener, and destruction clears the
 * items.
 */
using CEvent;
using Ixlarel.Asset;
using System;
using System.Collections.Generic;
using UI;
using UnityEngine;

public class ArenaInterServiceBattleInfoPnlFaceMdt : MediatorBase<ArenaInterServiceBattleInfoPnlFaceView>
{
    /// <summary>
    /// Maps each recycled list GameObject to its item wrapper, so RefreshItemData can find the
    /// wrapper for whichever object the wrap content hands it.
    /// </summary>
    private Dictionary<GameObject, AISBattleItem> itemDic = new Dictionary<GameObject, AISBattleItem>();

    private List<AISRecord> aisRecordList;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ArenaInterServiceBattleInfoPnlFace);
        }
    }

    public override void OnInit()
    {
        GameObject loadedAsset = AssetMgr.GetLoadedAsset<GameObject>("UI/ArenaInterServiceUI/AISBattleItem.prefab");
        // Only six items are made; the wrap content reuses them as the list scrolls, however many
        // records there are.
        for (int i = 0; i < 6; i++)
        {
            GameObject gameObject = NGUITools.AddChild(this.view.BattleGrid_warp.gameObject, loadedAsset);
            AISBattleItem value = new AISBattleItem();
            value.OnAwake(gameObject);
            if (!this.itemDic.ContainsKey(gameObject))
            {
                this.itemDic.Add(gameObject, value);
            }
        }
        this.view.BattleGrid_warp.onInitializeItem = new MUIWrapContent.OnInitializeItem(this.RefreshItemData);
        this.view.BattleGrid_warp.LieShu = 1f;
        // maxIndex stays 0 and OnSetData makes minIndex negative, so realIndex runs from 0 down to
        // minus the last record index.
        this.view.BattleGrid_warp.maxIndex = 0;
        this.view.BattleGrid_warp.enabled = true;
        this.view.BattleGrid_warp.cullContent = false;
    }

    private void RefreshItemData(GameObject go, int wrapIndex, int realIndex)
    {
        AISBattleItem aisbattleItem = this.itemDic[go];
        // Negative real indexes map to records: with 4 records minIndex is -3, so realIndex 0, -1,
        // -2 and -3 give records 0 to 3.
        int recordIndex = Mathf.Abs(realIndex);
        // Items past the end are hidden; while no list has arrived yet, both checks fail and the
        // item is left as it was.
        if (this.aisRecordList != null && recordIndex >= this.aisRecordList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (this.aisRecordList != null && recordIndex < this.aisRecordList.Count)
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            AISRecord record = this.aisRecordList[recordIndex];
            aisbattleItem.SetData(new object[]
            {
                record
            });
        }
    }

    public override void OnDestroy()
    {
        ItemBase.ClearItemBase<AISBattleItem>(this.itemDic);
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("PVP_ARENAINTERSERVICE_15017", new EventFunc<ZEvent>(this.OnSetData));
    }

    public override void OnOpen()
    {
        this.view.BattleGridScrollView_pn.depth = this.view.depth + 1;
        UIEventListener.Get(this.view.Close_sp.gameObject).onClick = delegate (GameObject go)
        {
            ALDAREX.FaceCenter.CloseArenaInterServiceBattleInfoPnlFace();
        };
        MsgArenaInterService.Instance.Req15017();
        ZEventCenter.AddEventListener("PVP_ARENAINTERSERVICE_15017", new EventFunc<ZEvent>(this.OnSetData));
    }

    private void OnSetData(ZEvent ev)
    {
        // A null argument keeps the previous list, so the range is rebuilt from the old data.
        if (ev.arg != null)
        {
            this.aisRecordList = (List<AISRecord>)ev.arg;
        }
        this.view.BattleGrid_warp.minIndex = ((this.aisRecordList != null && this.aisRecordList.Count > 0) ? (-(this.aisRecordList.Count - 1)) : 0);
        this.view.BattleGrid_warp.ResetAllItem(true);
    }

    public override int needPanelNum
    {
        get
        {
            return 3;
        }
    }
}
