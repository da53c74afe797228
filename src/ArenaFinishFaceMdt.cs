/*
 * Shows repeated fight results against one arena opponent. SetData must run before OnOpen, because
 * OnOpen clears old rows, registers listeners and sends Req10819 with the stored roleId. Each
 * PVP_ARENA_FINISH event appends a numbered row, scrolls the grid, shows the buttons and requests
 * fresh arena info. The arena-info and player-info events keep the energy text green when Jingli
 * covers the cost and red otherwise. The back button checks energy, hides the buttons and sends
 * Req10819 again; the buttons stay hidden until the next result arrives.
 */
using System;
using System.Collections.Generic;
using CEvent;
using Ixlarel.Asset;
using UI;
using UnityEngine;

public class ArenaFinishFaceMdt : MediatorBase<ArenaFinishFaceView>
{
    private List<ItemBase> arenaFinishItems = new List<ItemBase>();
    /// <summary>
    /// Grid origin, set in OnOpen to (-17, 174, 0); RefreshShow offsets the grid from it.
    /// </summary>
    private Vector3 point = Vector3.zero;

    /// <summary>
    /// Number of results shown since OnOpen; each new row is labelled with it.
    /// </summary>
    private int roundNum;
    private UInt32 roleId;
    /// <summary>
    /// Energy a challenge costs, first taken from SetData and then from each arena-info response.
    /// </summary>
    private UInt32 energy;
    private OtherPlayer playerInfo;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.ArenaFinishFace); }
    }

    public override int needPanelNum
    {
        get { return 3; }
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick = OnBtn_Close;
        UIEventListener.Get(view.Btn_back_go).onClick = OnBtn_Finish;
        UIEventListener.Get(view.Btn_finish_go).onClick = OnBtn_Sure;
        view.Button_close_go.SetActive(false);
        view.DragScroll_go.SetActive(false);
    }

    /// <summary>
    /// Each PVP_ARENA_FINISH event adds one round row; roundNum numbers the rounds from 1.
    /// </summary>
    private void RefreshShow(ZEvent ev)
    {
        FinishData data = (FinishData) ev.arg;
        // A null argument adds no row, but the scroll is still reset, the energy text refreshed
        // and the buttons shown.
        if (data != null)
        {
            roundNum++;
            GameObject arenaFinishItemObj =
                AssetMgr.GetLoadedAsset<GameObject>("UI/ArenaUI/ArenaFinishItem.prefab");
            GameObject equipItem = GameObject_Instantiate.Instantiate(arenaFinishItemObj);
            GameObject_Hierarchy.ChangeParent(equipItem, view.Grid_grd.gameObject, true);
            ArenaFinishItem item = new ArenaFinishItem();
            item.OnAwake(equipItem);
            item.InitData(data, roundNum, playerInfo);
            arenaFinishItems.Add(item);
            view.Grid_grd.repositionNow = true;
        }

        view.Other_list_pn.transform.localPosition = Vector3.zero;
        view.Other_list_pn.clipOffset = Vector2.zero;
        if (arenaFinishItems.Count > 2)
        {
            // From the third row on, the grid moves up one cell per extra row. With three rows y
            // is 174 + 116 = 290; with four it is 290 + cellHeight.
            view.Grid_grd.transform.localPosition = new Vector3(point.x, point.y + 116 + (arenaFinishItems.Count - 3)*view.Grid_grd.cellHeight, point.z);
        }
        else
        {
            view.Grid_grd.transform.localPosition = point;
        }
        view.Grid_grd.repositionNow = true;
        view.EnergyNum_txt.text = ALDAREX.GameDataMgr.playerData.Jingli >= energy
        ? JSUtil.GetGreenTxt(energy.ToString())
        : JSUtil.GetRedTxt(energy.ToString());
        IsBtnView(true);
        // The fetched arena info updates the energy cost through ResArenaInfo.
        MsgArena.Instance.ReqArenaInfo();
    }

    private void RefreshPlayerInfo(ZEvent ev)
    {
        view.EnergyNum_txt.text = ALDAREX.GameDataMgr.playerData.Jingli >= energy
                ? JSUtil.GetGreenTxt(energy.ToString())
                : JSUtil.GetRedTxt(energy.ToString());
    }

    private void ResArenaInfo(ZEvent ev)
    {
        energy = ALDAREX.GameDataMgr.arenaData.energy;
        view.EnergyNum_txt.text = ALDAREX.GameDataMgr.playerData.Jingli >= energy
                ? JSUtil.GetGreenTxt(energy.ToString())
                : JSUtil.GetRedTxt(energy.ToString());
    }

    private void OnBtn_Finish(GameObject obj)
    {
        // Does nothing when IsJingLiFulfil reports too little energy. Otherwise the buttons are
        // hidden, so no second request can be sent before the result arrives.
        if (!ALDAREX.GameDataMgr.playerData.IsJingLiFulfil(energy))
        {
            return;
        }
        IsBtnView(false);
        MsgArena.Instance.Req10819(roleId);
    }

    private void OnBtn_Sure(GameObject obj)
    {
        ALDAREX.FaceCenter.CloseArenaFinishFace();
    }

    private void OnBtn_Close(GameObject obj)
    {
        ALDAREX.FaceCenter.CloseArenaFinishFace();
    }

    /// <summary>
    /// data[0] must be an OtherPlayer and data[1] a boxed UInt32, because the unboxing cast needs
    /// that exact type. A null or empty array keeps the previous opponent.
    /// </summary>
    public override void SetData(params object[] data)
    {
        if (data != null && data.Length > 0)
        {
            playerInfo = (OtherPlayer) data[0];
            roleId = playerInfo.roleId;
            energy = (UInt32) data[1];
        }
    }

    public override void OnOpen()
    {
        view.Other_list_pn.depth = view.depth + 1;
        point = new Vector3(-17f, 174f, 0);
        // Results from an earlier opening are dropped, and numbering restarts at 1.
        roundNum = 0;
        ItemBase.ClearItemBase(arenaFinishItems);
        IsBtnView(false);
        ZEventCenter.AddEventListener("PVP_ARENA_FINISH", RefreshShow);
        ZEventCenter.AddEventListener("PVP_ARENA_ResArenaInfo", ResArenaInfo);
        ZEventCenter.AddEventListener("EV_PLAYER_INFO", RefreshPlayerInfo);
        MsgArena.Instance.Req10819(roleId);
    }

    private void IsBtnView(bool isView)
    {
        view.Btn_back_go.SetActive(isView);
        view.Button_close_go.SetActive(isView);
        view.Btn_finish_go.SetActive(isView);
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("PVP_ARENA_FINISH", RefreshShow);
        ZEventCenter.RemoveEventListener("PVP_ARENA_ResArenaInfo", ResArenaInfo);
        ZEventCenter.RemoveEventListener("EV_PLAYER_INFO", RefreshPlayerInfo);
    }

    public override void OnDestroy()
    {
        ItemBase.ClearItemBase(arenaFinishItems);
        base.OnDestroy();
    }
}
