/*
 * Drives the charge-mall panel from the shared chargeMallData, which OnInit must fetch before
 * OnOpen uses it. OnOpen subscribes to three events, draws the panel once and asks the server for
 * mall info for the activity. It also registers for per-frame updates, which drive the countdown.
 * Each later event redraws the title numbers and the grid of reward rows through ResetView.
 * OnClose undoes the registrations and stops every coroutine id kept in delayIDList, and OnDestroy
 * releases the row items.
 */
using System.Collections.Generic;
using CEvent;
using UnityEngine;
using UI;
using ZMG;

public class ChargeMallFaceMdt : MediatorBase<ChargeMallFaceView>, IZUpdate
{
    #region Unity原生接口
    #region 继承于MediatorBase
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ChargeMallFace);
        }
    }
    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }
    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.chargeMallData;
        // Handlers are bound once here, not on each open, so reopening the panel does not stack
        // extra click handlers.
        UIEventListener.Get(view.gotoBtn_go).onClick = OnClickOpenVipFace;
        UIEventListener.Get(view.HelpInfo_sp.gameObject).onClick = OnClickHelpBtn;
    }
    public override void OnOpen()
    {
        delayIDList.Clear();
        JSUtil.ResetPanel(view.PreviewList_pn, (int)view.depth + 1);
        #region EventCenter
        // Two of the events share ResetView. The exchange event also passes on the rewards it
        // collected, so every listener added here must be removed in OnClose.
        ZEventCenter.AddEventListener("EV_CHARGEPROP", ResetView);
        ZEventCenter.AddEventListener("EV_CHARGEEXCHANGE", PopExchangeRewardsFace);
        ZEventCenter.AddEventListener("EV_HUODONGGUANLI_UPDATA", ResetView);
        #endregion
        // Draws from cached data first; ReqMallInfo's answer then arrives through one of the
        // events above and redraws the panel.
        ResetView(null);
        MsgChargeMall.Instance.ReqMallInfo(data.activityID);
        AllUpdate.AddUpdate(this);
    }
    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        #region EventCenter
        ZEventCenter.RemoveEventListener("EV_CHARGEPROP", ResetView);
        ZEventCenter.RemoveEventListener("EV_CHARGEEXCHANGE", PopExchangeRewardsFace);
        ZEventCenter.RemoveEventListener("EV_HUODONGGUANLI_UPDATA", ResetView);
        #endregion
        for (int i = 0; i < delayIDList.Count; i++)
        {
            BehaviourUtil.StopCoroutine(delayIDList[i]);
        }
        delayIDList.Clear();
    }
    public override void OnDestroy()
    {
        ItemBase.ClearItemBase(propGridList);
    }
    #endregion
    #region 功能函数

    #region 刷新可兑换奖励
    /// <summary>
    /// The event argument is ignored, so callers pass null. When the activity has ended the toast
    /// is shown but the panel is still redrawn from the data.
    /// </summary>
    public void ResetView(ZEvent ev)
    {
        data.ComperChange();
        if (data.curActivityUnit == null)
        {
            //活动已结束，显示toast提示
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTI_NORMAL, 0, JSUtil.FormatUIString(200398));
        }
        ResetTitle();
        ResetPropView();
    }
    private void ResetTitle()
    {
        view.exchangeGoldNum_txt.text = JSUtil.FormatUIString(200402, data.gold2IntegralNum, data.gold2IntegralRate);
        view.leftChargeIntegralNum_txt.text = data.leftChargeIntegral.ToString();
        view.maxChargeIntegralNum_txt.text = data.maxChargeIntegral.ToString();
        view.maxChargeNum_txt.text = data.maxCharge.ToString();
    }

    void ResetPropView()
    {
        // Two rows are kept for up to 8 rewards. More rewards get ceil(count / 4) rows, so 10
        // rewards give 10 / 4 = 2 plus 1 for the remainder, which makes 3 rows.
        int needNum = 2;
        int originNum = propGridList.Count;
        List<ChargeMallPropUnit> propList = data.GetExchangeList();
        if (propList.Count > 8)
        {
            var templast = propList.Count % 4 == 0 ? 0 : 1;
            needNum = propList.Count / 4 + templast;
        }

        // Rows are only ever added, never destroyed here. A list that shrinks reuses the first
        // rows and hides the rest in the loop below.
        for (int i = originNum; i < needNum; i++)
        {
            GameObject obj = NGUITools.AddChild(view.PreviewList_grd.gameObject, view.ChargeMallPropItemList_go);
            ChargeMallPropGridList propGridItem = new ChargeMallPropGridList();
            propGridItem.OnAwake(obj);
            propGridList.Add(propGridItem);
        }
        for (int i = 0; i < needNum; i++)
        {
            propGridList[i].mTransform.gameObject.SetActive(true);
            // A full row gets 4; any other row gets what remains, so with 10 rewards the rows get 4,
            // 4, 2. With 8 or fewer rewards the second row gets what remains after the first four,
            // which is 0 when the count is 4 or fewer.
            propGridList[i].ResetMallPropItemList(i, propList.Count >= (i + 1) * 4 ? 4 : Mathf.Max(0, propList.Count - i * 4), propList);
        }
        for (int i = needNum; i < propGridList.Count; i++)
        {
            propGridList[i].mTransform.gameObject.SetActive(false);
        }
        // Asks the NGUI grid to lay out its children again, so rows shown or hidden above close
        // their gaps.
        view.PreviewList_grd.repositionNow = true;
    }
    #endregion

    /// <summary>
    /// Refreshes first, then passes the collected rewards to propData and the rewards popup. The
    /// list is cleared so the next exchange event does not show them again.
    /// </summary>
    public void PopExchangeRewardsFace(ZEvent ev)
    {
        ResetView(null);
        if (data.exchangeRewardList.Count > 0)
        {
            ALDAREX.GameDataMgr.propData.AddRewardsList(data.exchangeRewardList);
            ALDAREX.FaceCenter.AutoOpenRewardsFace();
            data.exchangeRewardList.Clear();
        }
    }
    public void OnClickOpenVipFace(GameObject go)
    {
        ALDAREX.FaceCenter.OpenVipFace(1);
    }
    public void OnClickHelpBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(200399), JSUtil.FormatUIString(200400));
    }
    public void OnClickCloseFace()
    {
        ALDAREX.FaceCenter.CloseChargeMallFace();
    }
    #region 继承ZUpdate

    public void ZUpdate()
    {
        // The remaining time is clamped to zero once server time passes the end. An end of 1000
        // with server time 1200 shows 0 rather than a negative value.
        int time = data.activityEndTime >= TimeMgr.serverTime ? (int)(data.activityEndTime - TimeMgr.serverTime) : 0;
        view.DownTime_txt.text = JSUtil.FormatStrTime_CH_day(time);
    }
    #endregion
    #endregion
    #endregion

    #region 参数

    /// <summary>
    /// One entry per four-reward row, built in ResetPropView and released in OnDestroy.
    /// </summary>
    List<ChargeMallPropGridList> propGridList = new List<ChargeMallPropGridList>();
    List<uint> delayIDList = new List<uint>();
    #region Data工具
    ChargeMallData data;
    #endregion
    #endregion
}
