/*
 * Drives the new-server ranking window, which has a list of day tabs and a list of ranking rows,
 * both fed from the shared newServerRankData. OnInit builds fixed pools of item objects that two
 * wrap components recycle through ResetTogItem and ResetRankItem. OnOpen registers five event
 * listeners, picks a day and renders, and OnClose removes the same listeners. Every refresh goes
 * through ResetView. It picks the day in curSelectDayID, then rebuilds the tab list, the ranking
 * list and the title from that day's entry in data.togDic. While the window is registered with
 * AllUpdate, ZUpdate shows the day's countdown and re-requests all ranking data on a timer.
 */
using System;
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;
using ZMG;

/// <summary>
/// 新服排行窗口
/// </summary>
public class NewServerRankFaceMdt : MediatorBase<NewServerRankFaceView>, IZUpdate
{
    /// <summary>
    /// Texture source found on the view root; SetTitle takes the day's left and right background
    /// pictures from it.
    /// </summary>
    TexturesStaticLoad bgAssets;
    /// <summary>
    /// Set when day selection found no tab in Opening or CloseSettled state. Later refreshes then
    /// keep searching and scroll to such a tab once one appears.
    /// </summary>
    private bool needAgain;
    private NewServerRankData data;
    /// <summary>
    /// Info for the selected tab. It is only replaced when curSelectDayID exists as a key in
    /// data.togDic, so otherwise it keeps the previous day. SetTitle, ZUpdate and OpenHelpFace skip
    /// their work while it is null.
    /// </summary>
    private NewServerRankTogInfo curTogData;

    public override int needPanelNum { get { return 2; } }
    #region init
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.NewServerRankFace); } }
    private Color titleRankNumJoinColor = new Color((float)211 / 255, (float)196 / 255, (float)173 / 255);

    /// <summary>
    /// Runs once. It caches the data and texture source, then builds both item pools so the wrap
    /// components have objects to recycle before the first open.
    /// </summary>
    public override void OnInit()
    {
        bgAssets = view.mTransform.GetComponent<TexturesStaticLoad>();
        data = ALDAREX.GameDataMgr.newServerRankData;
        CreatTogItem();
        CreatRankItem();
        //注册按钮事件 
        UIEventListener.Get(view.HelpInfo_sp.gameObject).onClick = OpenHelpFace;
    }
    /// <summary>
    /// 打开面板时的逻辑
    /// </summary>
    public override void OnOpen()
    { 
        // Going back to -1 makes SetFirstOpenTopIndex choose the day again on every open. Zeroing
        // lastUpdateMsgTime makes the first timer check compare server time against 0.
        curSelectDayID = -1;
        lastUpdateMsgTime = 0;

        // Both scroll panels are placed one depth above the window so their contents draw over it.
        JSUtil.ResetPanel(view.Toggle_pn, view.depth + 1);
        JSUtil.ResetPanel(view.Rank_pn, view.depth + 1);
        //添加事件监听
        ZEventCenter.AddEventListener("EV_HUODONGGUANLI_UPDATA", ResetView);
        ZEventCenter.AddEventListener("EV_NEWSEVERRANKSELECTTOG", OnClickTog);
        ZEventCenter.AddEventListener("EV_NEWSERVERALLINFO", ResetView);
        ZEventCenter.AddEventListener("EV_PUSHNEWSERVERALLINFO", ResetView);
        ZEventCenter.AddEventListener("EV_NEWSEVERRANKLIMITTOG", LimitTog);
        data.ComperChange();
        ResetView(null);
        view.Rank_warp.ResetAllItem(false);
        // Added after the first render and removed in OnClose, so ZUpdate ticks only while the
        // window is open.
        AllUpdate.AddUpdate(this);
    }

    /// <summary>
    /// 关闭面板时逻辑
    /// </summary>
    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener("EV_HUODONGGUANLI_UPDATA", ResetView);
        ZEventCenter.RemoveEventListener("EV_NEWSERVERALLINFO", ResetView);
        ZEventCenter.RemoveEventListener("EV_PUSHNEWSERVERALLINFO", ResetView);
        ZEventCenter.RemoveEventListener("EV_NEWSEVERRANKSELECTTOG", OnClickTog);
        ZEventCenter.RemoveEventListener("EV_NEWSEVERRANKLIMITTOG", LimitTog);
        // Cleared here as well as in OnOpen, so a reopened window starts with no chosen day, a
        // fresh request timer and no pending re-search.
        lastUpdateMsgTime = 0;
        curSelectDayID = -1;
        needAgain = false;
    }
    /// <summary>
    /// 释放资源时的逻辑
    /// </summary>
    public override void OnDestroy()
    {
        bgAssets = null;
        ItemBase.ClearItemBase(togItemDic);
        ItemBase.ClearItemBase(rankItemDic);
        needAgain = false;
        for (int i = 0; i < delayIDList.Count; i++)
        {
            BehaviourUtil.StopCoroutine(delayIDList[i]);
        }
        delayIDList.Clear();
        data = null;
    }

    #endregion
    #region 数据逻辑
    private List<uint> delayIDList = new List<uint>();
    /// <summary>
    /// 刷新窗口方法
    /// </summary>
    private void ResetView(ZEvent ev)
    {
        data.ComperChange();
        // With no current activity unit, an error float text is shown and closing is requested.
        // The remaining steps of this call still run.
        if (data.curActivityUnit == null)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MSG, 0, new object[] { JSUtil.FormatUIString(200380) });
            //该活动已过期！
            OnClickCloseBtn(null);
        }
        // Order matters: the day must be chosen and curTogData set before RankTop reads that day's
        // list and SetTitle reads curTogData.
        SetFirstOpenTopIndex();
        RankTop();
        SetTitle();
    }

    /// <summary>
    /// 设置第一次打开的bianqiandex
    /// </summary>
    private void SetFirstOpenTopIndex()
    {
        // First selection takes the first togDic entry, in enumeration order, whose state is
        // Opening or CloseSettled, and scrolls the tabs to it. If none qualifies, key 1 is used,
        // needAgain is set and the tab list is rebuilt without scrolling.
        if (curSelectDayID == -1)
        {
            foreach (var item in data.togDic)
            {
                if (item.Value.state == NewServerTogState.Opening || item.Value.state == NewServerTogState.CloseSettled)
                {
                    curSelectDayID = (int)item.Key;
                    break;
                }
            }
            //如果排行天数全部结束了 则选择最后一天
            if (curSelectDayID == -1)
            {
                curSelectDayID = 1;
                needAgain = true;
            }
            TogTop(!needAgain);
        }
        else
        {
            // With a day already chosen, only the needAgain case searches again. A qualifying tab
            // becomes selected, needAgain clears and TogTop(true) scrolls to it. With no match,
            // the list is just rebuilt.
            if (needAgain == true)
            {
                foreach (var item in data.togDic)
                {
                    //如果数据更新了  则选中当前开启的天数
                    if (item.Value.state == NewServerTogState.Opening || item.Value.state == NewServerTogState.CloseSettled)
                    {
                        curSelectDayID = (int)item.Key;
                        needAgain = false;
                        break;
                    }
                }
                TogTop(!needAgain);
            }
            else
            {
                // needAgain is false here, so this only rebuilds the tab list and keeps its scroll
                // position.
                TogTop(needAgain);
            }
        }
    }
    /// <summary>
    /// toggleTop
    /// </summary>
    private void TogTop(bool isUseTop = false)
    {
        if (data.togDic.ContainsKey((uint)curSelectDayID))
        {
            curTogData = data.togDic[(uint)curSelectDayID];
        }
        togInfoList = data.GetTogInfoSortList();
        // The negative count sizes the list. With 3 tabs minIndex is -3, ResetTogItem derives
        // rowCount 3, and it hides any object whose absolute realIndex is 3 or more.
        view.Toggle_warp.minIndex = -togInfoList.Count;
        view.Toggle_warp.ResetAllItem(true);
        if (isUseTop)
        {
            if (data.togDic.ContainsKey((uint)curSelectDayID))
            {
                // Before jumping, items are re-laid out and the scroll view is reset to its start.
                // TopByIndex then moves to the selected tab's position in the sorted list.
                view.Toggle_warp.ResetAllItem(false);
                view.Toggle_pn.GetComponent<UIScrollView>().ResetPosition();

                // IndexOf looks up the togDic entry in the sorted list and yields -1 if that entry
                // is not in it.
                int index = togInfoList.IndexOf(data.togDic[(uint)curSelectDayID]);
                view.Toggle_warp.TopByIndex(index, togInfoList.Count, 5, view.Toggle_pn);
            }
        }

    }
    /// <summary>
    /// rank top
    /// </summary>
    private void RankTop()
    {

        if (data.togDic.ContainsKey((uint)curSelectDayID))
        {
            // The selected day's ranking rows; minIndex is sized the same way as for tabs.
            curTogRankInfoList = data.togDic[(uint)curSelectDayID].todayRankList;
            view.Rank_warp.minIndex = -curTogRankInfoList.Count;
        }
        else
        {
            // Without data for the day, minIndex 0 gives rowCount 0. Every ranking object is then
            // hidden and the older curTogRankInfoList is never read.
            view.Rank_warp.minIndex = 0;
            EDebug.LogError(EString.EFormat("新服排行 togKey:{0}的排行数据不存在！",curSelectDayID));
        }
        view.Rank_warp.ResetAllItem(true);
    }
    /// <summary>
    /// 设置title文本
    /// </summary>
    private void SetTitle()
    {
        if (curTogData != null)
        {
            view.DayTitle_txt.text = curTogData.bgCfg.title;
            // Backgrounds come in pairs named from bgPic: a bgPic of "x" loads "x_l" and "x_r".
            view.ActivityBgLeft_tex.mainTexture = bgAssets.GetTexture(EString.EFormat("{0}_l", curTogData.bgCfg.bgPic));
            view.ActivityBgRight_tex.mainTexture = bgAssets.GetTexture(EString.EFormat("{0}_r", curTogData.bgCfg.bgPic));
            view.CurIntger_txt.text = curTogData.MyRank.integral.ToString();

            if (curTogData.MyRank.minRank == -1)//未上榜
            {
                view.myRankNum_txt.color = Color.red;
                view.myRankNum_txt.text = JSUtil.FormatUIString(500010);
            }
            else if (curTogData.MyRank.minRank == 0)//未排名
            {
                view.myRankNum_txt.color = Color.green;
                view.myRankNum_txt.text = JSUtil.FormatUIString(200384);
            }
            else//已上榜
            {
                view.myRankNum_txt.color = Color.green;
                view.myRankNum_txt.text = JSUtil.FormatUIString(4065, curTogData.MyRank.minRank);
            }
        }
    }
    #endregion
    #region 事件触发

    /// <summary>
    /// 当窗口切换了toggle
    /// </summary>
    public void OnClickTog(ZEvent ev)
    {
        // ev.arg carries the new day ID as a boxed int. Without an arg, the current day is just
        // re-rendered.
        if (ev != null && ev.arg != null)
        {
            curSelectDayID = (int)ev.arg;
        }
        ResetView(null);
        // The ranking scroll returns to its start so a new day's rows are not shown at the old
        // offset.
        view.Rank_pn.GetComponent<UIScrollView>().ResetPosition();
    }
    /// <summary>
    /// 排榜期间禁用toggleTop
    /// </summary>
    public void LimitTog(ZEvent ev)
    {
        if (ev != null && ev.arg != null)
        {
            // true disables the collider on every pooled tab item so no tab can be clicked, and
            // false enables them again. A null event or arg changes nothing.
            bool IsLimit = (bool)ev.arg;
            foreach (var item in togItemDic)
            {
                item.Value.togCollider.enabled = !IsLimit;
            }
        }
    }
    /// <summary>
    /// Server time of the last all-info request check; CheekUpdateMsg throttles requests against
    /// it.
    /// </summary>
    private double lastUpdateMsgTime = 0;
    /// <summary>
    /// 全局更新
    /// </summary>
    public void ZUpdate()
    {
        if (curTogData != null)
        {
            switch (curTogData.state)
            {
                case NewServerTogState.DontOpen:
                    view.DownTime_txt.text = "";
                    view.DownTimeDes_txt.text = JSUtil.FormatUIString(50324);
                    break;
                case NewServerTogState.Opening:
                    // Seconds left in today's ranking, from curDayRankEndTime minus server time,
                    // truncated to int. When negative, both texts keep their last values.
                    int countDownTimer1 = (int)(curTogData.curDayRankEndTime - TimeMgr.serverTime);
                    if (countDownTimer1 < 0)
                    {
                        //排行榜当天结束时间到 已经停止计时
                    }
                    else
                    {
                        view.DownTime_txt.text = JSUtil.FormatStrTime_CH(countDownTimer1);
                        view.DownTimeDes_txt.text = JSUtil.FormatUIString(200385);
                        //倒计时不到五分钟
                        if (countDownTimer1 <= 5 * 60)
                        {
                            // Inside the last five minutes the request interval drops to 5
                            // seconds. For example, with 200 seconds left, a request goes out once
                            // 5 seconds have passed since the last one.
                            CheekUpdateMsg(5f);
                        }
                    }
                    break;
                case NewServerTogState.CloseSettled:
                    view.DownTime_txt.text = "";
                    view.DownTimeDes_txt.text = JSUtil.FormatUIString(200387);
                    break;
                case NewServerTogState.End:
                    view.DownTime_txt.text = "";
                    view.DownTimeDes_txt.text = JSUtil.FormatUIString(4009);
                    break;
                default:
                    break;
            }
        }
        // Baseline 60 second interval, checked every tick. If the 5 second check sent a request
        // this tick, lastUpdateMsgTime was just updated, so this check does not fire.
        CheekUpdateMsg(60f);
    }
    private void CheekUpdateMsg(double limitTime)
    {
        if (TimeMgr.serverTime - lastUpdateMsgTime >= limitTime)
        {
            // The timestamp moves forward as soon as the interval has passed, even when the
            // activity check below sends nothing.
            lastUpdateMsgTime = TimeMgr.serverTime;
            // Requests only while activityData still lists this activity ID.
            if (ALDAREX.GameDataMgr.activityData.isHaveActivity((int)data.activityID))
            {
                MsgNewServerRank.Instance.ReqAllInfo(data.activityID, false);
            }
        }
    }
    /// <summary>
    /// 打开规则界面
    /// </summary>
    public void OpenHelpFace(GameObject go)
    {

        if (curTogData!=null)
        {
            // The help window receives the day's integral description and general description from
            // its background config; nothing opens before a day is chosen.
            ALDAREX.FaceCenter.OpenHelpFace(curTogData.bgCfg.integralDes,curTogData.bgCfg.Des);
        }
    }
        
    private void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseNewServerRankFace();
    }
    #endregion

    #region Item逻辑
    /// <summary>
    /// 生成条目
    /// </summary>
    private void CreatTogItem()
    {
        // Eight tab objects form a fixed pool that the wrap reuses for any number of tabs, calling
        // ResetTogItem for each. OnStart comes after onInitializeItem is assigned so the callback
        // is already in place.
        for (int i = 0; i < 8; i++)
        {
            GameObject go = NGUITools.AddChild(view.Toggle_warp.gameObject, view.TogItem_go);
            NewServerRankTogItem temp = new NewServerRankTogItem();
            temp.OnAwake(go);
            togItemDic.Add(go, temp);
        }
        view.Toggle_warp.LieShu = 1;
        view.Toggle_warp.maxIndex = 0;
        view.Toggle_warp.cullContent = false;
        view.Toggle_warp.onInitializeItem = ResetTogItem;
        view.Toggle_warp.OnStart();
    }
    /// <summary>
    /// 生成条目
    /// </summary>
    private void CreatRankItem()
    {
        // Six pooled ranking row objects, set up the same way as the tab pool.
        for (int i = 0; i < 6; i++)
        {
            GameObject go = NGUITools.AddChild(view.Rank_warp.gameObject, view.RankItem_go);
            NewServerRankRankItem temp = new NewServerRankRankItem();
            temp.OnAwake(go);
            rankItemDic.Add(go, temp);
        }
        view.Rank_warp.LieShu = 1;
        view.Rank_warp.maxIndex = 0;
        view.Rank_warp.cullContent = false;
        view.Rank_warp.onInitializeItem = ResetRankItem;
        view.Rank_warp.OnStart();
    }
    /// <summary>
    /// 初始化Togitem数据
    /// </summary>
    public void ResetTogItem(GameObject go, int wrapIndex, int realIndex)
    {
        // Row count is recovered from the negative minIndex set in TogTop. The absolute realIndex
        // is then used directly as the index into togInfoList.
        int rowCount = -view.Toggle_warp.minIndex;
        int index = Mathf.Abs(realIndex);
        if (index >= rowCount)//超出数据长度了
        {
            go.SetActive(false);
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            // Each rebind receives the current curSelectDayID, so rebuilding the list after a
            // selection change redraws every tab with the new day.
            togItemDic[go].SetTogView(togInfoList[index], curSelectDayID);
        }
    }
    /// <summary>
    /// 初始化排行数据
    /// </summary>
    public void ResetRankItem(GameObject go, int wrapIndex, int realIndex)
    {
        // Same mapping as ResetTogItem, using Rank_warp's minIndex and curTogRankInfoList.
        int rowCount = -view.Rank_warp.minIndex;
        int index = Mathf.Abs(realIndex);
        if (index >= rowCount)//超出数据长度了
        {
            go.SetActive(false);
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            rankItemDic[go].SetRankView(curTogRankInfoList[index]);
        }
    }
    /// <summary>
    /// -1 means no day chosen yet; otherwise it holds a togDic key cast to int.
    /// </summary>
    private int curSelectDayID = -1;
    /// <summary>
    /// Pools are keyed by the pooled GameObject, which is what the wrap callbacks receive and what
    /// LimitTog walks.
    /// </summary>
    private Dictionary<GameObject, NewServerRankTogItem> togItemDic = new Dictionary<GameObject, NewServerRankTogItem>();
    private Dictionary<GameObject, NewServerRankRankItem> rankItemDic = new Dictionary<GameObject, NewServerRankRankItem>();

    /// <summary>
    /// Tabs in GetTogInfoSortList order; ResetTogItem indexes it with the absolute realIndex.
    /// </summary>
    List<NewServerRankTogInfo> togInfoList = new List<NewServerRankTogInfo>();

    List<NewServerRankInfo> curTogRankInfoList = new List<NewServerRankInfo>();
    #endregion
}
