/*
 * Lists arena battle log entries. OnOpen hides the title face, builds one BattleItem row per entry
 * in arenaData.battleLogList from the already loaded prefab, sizes the scroll view for that count,
 * and clears the new-log flag. A GET_REPLAYDATA event sets the static BattleItem.CanPlayREC flag.
 * OnClose restores the title face, removes the listener and destroys the rows, so each opening
 * rebuilds them.
 */
using System;
using System.Collections.Generic;
using CEvent;
using Ixlarel.Asset;
using UI;
using UnityEngine;

public class BattleInfoFaceMdt : MediatorBase<BattleInfoFaceView>
{
    private List<BattleItem> battleItems = new List<BattleItem>();

    private GameObject battleItemObj;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.BattleInfoPnl); }
    }

    public override void OnDestroy()
    {
        ClearItems();
    }

    public override void OnClose()
    {
        ALDAREX.FaceCenter.ShowTileFace(true);
        ZEventCenter.RemoveEventListener("GET_REPLAYDATA", GetReplayData);
        ClearItems();
    }

    public override void OnInit()
    {
    }

    public override void OnOpen()
    {
        ALDAREX.FaceCenter.ShowTileFace(false);
        view.BattleGridScrollView_pn.depth = view.depth + 1;
        UIEventListener.Get(view.Close_sp.gameObject).onClick += OnClick_Close;
        ZEventCenter.AddEventListener("GET_REPLAYDATA", GetReplayData);
        SetData();
        // Opening the panel marks the battle log as read.
        ALDAREX.GameDataMgr.arenaData.isNewBattleLog = false;
    }

    public override int needPanelNum
    {
        get { return 3; }
    }

    private void GetReplayData(ZEvent ev)
    {
        BattleItem.CanPlayREC = true;
    }


    public void SetData()
    {
        List<BattleLog> datas = ALDAREX.GameDataMgr.arenaData.battleLogList;
        // A null log list creates no rows and leaves the grid unrepositioned.
        if (datas == null)
        {
            return;
        }
        // The prefab is looked up once and cached until ClearItems resets it.
        if (battleItemObj == null)
        {
            battleItemObj = AssetMgr.GetLoadedAsset<GameObject>("UI/ArenaUI/BattleItem.prefab");
        }
        for (int i = 0; i < datas.Count; i++)
        {
            GameObject equipItem = GameObject_Instantiate.Instantiate(battleItemObj);
            GameObject_Hierarchy.ChangeParent(equipItem, view.BattleGrid_go.gameObject, true);
            BattleItem item = new BattleItem();
            item.OnAwake(equipItem);
            item.SetData(datas[i]);
            battleItems.Add(item);
        }

        view.BattleGrid_go.GetComponent<UIGrid>().repositionNow = true;
        // The scroll view settings depend on the row count.
        JSUtil.SettingScrollView(view.BattleGrid_go.GetComponent<UIGrid>(),view.BattleGridScrollView_pn,battleItems.Count);
    }

    /// <summary>
    /// Destroys each row's GameObject, then lets the item release itself. It runs from both OnClose
    /// and OnDestroy; the second call finds the list already empty.
    /// </summary>
    private void ClearItems()
    {
        foreach (BattleItem item in battleItems)
        {
            UnityEngine.Object.Destroy(item.mTransform.gameObject);
            item.OnDestroy();
        }
        battleItems.Clear();
        battleItemObj = null;
    }

    private void OnClick_Close(GameObject go)
    {
        ALDAREX.FaceCenter.CloseBattleInfoFace();
    }
}
