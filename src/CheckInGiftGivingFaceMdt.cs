/*
 * Runs the daily check-in panel of a consumption-sign activity, with all state shared through
 * checkInGiftGivingData. OnInit loads two prefabs asynchronously, building one day tile per
 * daysRewardList entry and five reusable reward rows inside a wrap content. OnOpen finds the
 * activity, registers for per-frame updates and the main-update event, and then requests the main
 * data. The resulting event redraws the tiles, the wrap range and the labels in UpdataMain.
 * ZUpdate shows the countdown and closes the panel when it reaches zero.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixlarel.Asset;
using UI;
using CEvent;

public class CheckInGiftGivingFaceMdt : MediatorBase<CheckInGiftGivingView>, IZUpdate
{
    #region Unity原生接口
    #region MediatorBase继承

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.OpenCheckInGiftGivFace);
        }
    }
    public override int needPanelNum
    {
        get
        {
            return 3;
        }
    }
    public override void OnInit()
    {
        JSUtil.SetAnchor(view.NationalMap_go.GetComponent<UIWidget>(), 540, -540, -2, 2, go, 2);
        data = ALDAREX.GameDataMgr.checkInGiftGivingData;
        // The tile count is fixed by daysRewardList at load time. UpdataMain only refreshes
        // existing tiles, and if it runs before this callback it loops over an empty list.
        AssetMgr.LoadAssetAsync(DayCheckInItem.NAME, (ao) =>
        {
            GameObject prefab = (GameObject)ao.GetAsset();
            for (int i = 0; i < data.daysRewardList.Count; i++)
            {
                GameObject go = NGUITools.AddChild(view.Grid_DayCheckIn_grd.gameObject, prefab);
                DayCheckInItem dic = new DayCheckInItem();
                dic.OnAwake(go);
                // Only tiles for loaded entries are drawn now; the rest are refreshed by
                // UpdataMain.
                if (data.daysRewardList.Count > 0)
                {
                    dic.UpdataDayItem(i);

                }
                dayCheckInItemList.Add(dic);
            }
            view.Grid_DayCheckIn_grd.Reposition();
        });


        AssetMgr.LoadAssetAsync(GrandCheckInItem.NAME, (ao) =>
        {
            ItemBase.ClearItemBase(grandCheckInItemDic);
            GameObject prefab = (GameObject)ao.GetAsset();
            for (int i = 0; i < 5; i++)
            {
                GameObject go = NGUITools.AddChild(view.grid_GrandCheckIn_warp.gameObject, prefab);
                GrandCheckInItem gci = new GrandCheckInItem();
                gci.OnAwake(go);
                grandCheckInItemDic.Add(go, gci);
            }
            view.grid_GrandCheckIn_warp.LieShu = 5;
            view.grid_GrandCheckIn_warp.onInitializeItem = GrandReward;
            view.grid_GrandCheckIn_warp.maxIndex = 0;
            // Each wrap row holds five entries, so multiplying by 0.2 divides by five. With 12
            // entries, ceil(2.4) = 3 rows, and rows run from index 0 down to minIndex -2.
            view.grid_GrandCheckIn_warp.minIndex = -(Mathf.CeilToInt(data.grandCheckList.Count * 0.2f) - 1);
            view.grid_GrandCheckIn_warp.enabled = true;
            view.grid_GrandCheckIn_warp.cullContent = false;

            view.grid_GrandCheckIn_warp.ResetAllItem();
            view.Panel_GrandCheckIn_sv.ResetPosition();
        });
    }
    public override void OnOpen()
    {
        // Resolved on every open, since ZUpdate reads the countdown from this unit every frame.
        curActivity = ALDAREX.GameDataMgr.activityData.GetActivityUnit((int)data.activityID);
        AllUpdate.AddUpdate(this);
        ZEventCenter.AddEventListener("EV_CHECKINMAIN_UPDATE", UpdataMain);
        MsgCheckInGiftGiving.Instance.ReqMainInterfaceData(data.activityID);
        // Both scroll panels are set one depth above the view.
        view.Panel_DayCheckIn_pn.depth = view.depth + 1;
        view.Panel_GrandCheckIn_pn.depth = view.depth + 1;
    }
    /// <summary>
    /// The wrap content passes zero or negative real indexes, one a row of five, and wrapIndex % 5
    /// gives the column; slots past the end are hidden.
    /// </summary>
    private void GrandReward(GameObject go, int wrapIndex, int realIndex)
    {
        GrandCheckInItem gci = grandCheckInItemDic[go];
        // Rows count downward, so the absolute value of realIndex gives the row. With realIndex -2
        // and wrapIndex 3 this gives 10 + 3 = 13, which is hidden when the list holds 12 entries.
        var realindex = Mathf.Abs(realIndex * 5) + wrapIndex % 5;
        if (realindex >= data.grandCheckList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        // The list entry is passed as the reward config id that UpdataGrandItem looks up.
        gci.UpdataGrandItem(data.grandCheckList[realindex]);
    }
    private void UpdataMain(ZEvent ev)
    {
        for (int i = 0; i < dayCheckInItemList.Count; i++)
        {
            dayCheckInItemList[i].UpdataDayItem(i);
        }
        // Recomputed because the server reply can change how many reward entries exist.
        view.grid_GrandCheckIn_warp.minIndex = -(Mathf.CeilToInt(data.grandCheckList.Count * 0.2f) - 1);
        view.grid_GrandCheckIn_warp.ResetAllItem();
        view.Panel_GrandCheckIn_sv.ResetPosition();
        view.Label_ConsumptionNum_txt.text = JSUtil.FormatUIString(500103, data.todayConsume);
        // If today's entry is already checked in, the consumption text is replaced by a different
        // message.
        for (int i = 0; i < data.daysRewardList.Count; i++)
        {
            if (data.daysRewardList[i].curDay == data.curDay)
            {
                if (data.daysRewardList[i].checkState == CheckState.CheckIn)
                {
                    view.Label_ConsumptionNum_txt.text = JSUtil.FormatUIString(500139);
                }
            }
        }
        view.Label_ContinuousCheck_txt.text = JSUtil.FormatUIString(500104, data.signInDays);
        view.Label_Introduction_txt.text = JSUtil.FormatUIString(500106, data.consumeCost);
    }
    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener("EV_CHECKINMAIN_UPDATE", UpdataMain);
    }
    #endregion

    #region IZUpdata继承
    public void ZUpdate()
    {
        view.Label_time_txt.text = curActivity.countdown;
        // Closing from inside the update stops the countdown once the activity runs out.
        if (curActivity.countdown_double == 0)
        {
            ALDAREX.FaceCenter.CloseCheckInGiftGivingFace();
        }
    }

    #endregion

    public override void OnDestroy()
    {
        base.OnDestroy();
        dayCheckInItemList.Clear();
        data = null;
    }
    #endregion
    Dictionary<GameObject, GrandCheckInItem> grandCheckInItemDic = new Dictionary<GameObject, GrandCheckInItem>();
    List<DayCheckInItem> dayCheckInItemList = new List<DayCheckInItem>();
    CheckInGiftGivingData data;
    ActivityUnit curActivity;
}
