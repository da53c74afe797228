/*
 * Drives a four-tab buddy panel (buddy list, recommendations, blacklist, waiting list) from
 * ALDAREX.GameDataMgr.buddyData. OnInit loads one row prefab asynchronously, builds a pool of five
 * BuddyItem rows per tab, and subscribes to buddy events that all lead to UpdatePanel; the
 * recommendation reply goes through RecommendBack first. Each Update*Panel method loads its list
 * into the shared shownList and resets its wrap content, whose callback binds pooled rows to
 * entries of shownList by index. The toggle handlers set buddyData.blackIndex to -1 before their
 * update and to 0 after it, and that value decides whether the scroll position is reset. A
 * ten-second cooldown on the refresh-recommendations button is counted down in ZUpdate while the
 * mediator is registered with AllUpdate.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using ZMG;
/// <summary>
/// Registered as an IZUpdate only while the recommendation-button cooldown runs, so ZUpdate costs
/// nothing the rest of the time.
/// </summary>
public class BuddyFaceMdt : UI.MediatorBase<BuddyFaceView>,IZUpdate
{
    #region 变量
    /// <summary>
    /// Panel configuration comes from PanelData keyed by PanelID.BuddyFace.
    /// </summary>
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.BuddyFace);
        }
    }
    public override int needPanelNum
    {
        get
        {
            return 5;
        }
    }
    /// <summary>
    /// Undoes OnInit: the pooled rows of all four lists are cleared, the two red-dot NotifyItems
    /// are cleared and dropped, and every listener OnInit added is removed with the same handler,
    /// so the event center keeps no reference to this mediator.
    /// </summary>
    public override void OnDestroy()
    {
        UI.ItemBase.ClearItemBase<BuddyItem>(buddyDic);
        UI.ItemBase.ClearItemBase<BuddyItem>(recommendDic);
        UI.ItemBase.ClearItemBase<BuddyItem>(blackDic);
        UI.ItemBase.ClearItemBase<BuddyItem>(waitingDic);

        Buddy_redHint_ny.Clear(); Buddy_redHint_ny = null;
        Waiting_redHint_ny.Clear(); Waiting_redHint_ny = null;
        _curToggle = null;
        ZEventCenter.RemoveEventListener("EV_BUDDY_ADDBUDDY", UpdatePanel);
        ZEventCenter.RemoveEventListener("EV_BUDDY_BUDDYLIST_PUSH", UpdatePanel);
        ZEventCenter.RemoveEventListener("EV_BUDDY_ACCEPTLIST_PUSH", UpdatePanel);

        ZEventCenter.RemoveEventListener("EV_BUDDY_ONEKEYAWAY", UpdatePanel);
        ZEventCenter.RemoveEventListener("EV_BUDDY_ONEKEYGET", UpdatePanel);

        // Removed on its own because RecommendBack is the one handler that is not UpdatePanel.
        ZEventCenter.RemoveEventListener("EV_BUDDY_RECOMMENDLIST", RecommendBack);

        ZEventCenter.RemoveEventListener("EV_BUDDY_BUTTYLIST", UpdatePanel);
        ZEventCenter.RemoveEventListener("EV_BUDDY_WAITINGLIST", UpdatePanel);

        ZEventCenter.RemoveEventListener("EV_BUDDY_REMOVEBUDDY", UpdatePanel);
        ZEventCenter.RemoveEventListener("EV_BUDDY_ACCEPTBUDDY", UpdatePanel);

        ZEventCenter.RemoveEventListener("EV_BUDDY_AWAY", UpdatePanel);
        ZEventCenter.RemoveEventListener("EV_BUDDY_GET", UpdatePanel);

        ZEventCenter.RemoveEventListener("EV_BUDDY_REMOVEBLACK", UpdatePanel);
        ZEventCenter.RemoveEventListener("EV_BUDDY_REJECTBUDDY", UpdatePanel);

        DelayCallIdList.Clear() ;
    }
    /// <summary>
    /// Pool for the buddy tab, keyed by the row GameObject that the wrap content passes to its
    /// callback. The value is the BuddyItem bound to that row. The OnInit load callback fills it
    /// with five rows.
    /// </summary>
    private Dictionary<UnityEngine.GameObject, BuddyItem> buddyDic = new Dictionary<UnityEngine.GameObject, BuddyItem>();
    private Dictionary<UnityEngine.GameObject, BuddyItem> recommendDic = new Dictionary<UnityEngine.GameObject, BuddyItem>();
    private Dictionary<UnityEngine.GameObject, BuddyItem> blackDic = new Dictionary<UnityEngine.GameObject, BuddyItem>();
    private Dictionary<UnityEngine.GameObject, BuddyItem> waitingDic = new Dictionary<UnityEngine.GameObject, BuddyItem>();
    /// <summary>
    /// Red dot on the buddy tab, shown while buddyData.IsCanGetGift(false) is true; OnOpen and
    /// UpdatePanel refresh it.
    /// </summary>
    private NotifyItem Buddy_redHint_ny;
    /// <summary>
    /// Red dot on the waiting tab, driven by buddyData.WaitingRedHint().
    /// </summary>
    private NotifyItem Waiting_redHint_ny;
    /// <summary>
    /// Holds the list of the tab last drawn by an Update*Panel method. All four Refresh*List
    /// callbacks index into it, so it must be loaded before the matching wrap content is reset.
    /// </summary>
    private List<BuddyUnit> shownList;
    #endregion

    #region  方法

    #region 打开界面与关闭界面
    /// <summary>
    /// Stops coroutines tracked in DelayCallIdList and unregisters from AllUpdate. A cooldown in
    /// progress therefore stops counting while the panel is closed, and OnOpen later clears BtnCD
    /// and re-enables the button.
    /// </summary>
    public override void OnClose()
    {
        for (int i = 0; i < DelayCallIdList.Count; i++)
        {
            BehaviourUtil.StopCoroutine(DelayCallIdList[i]);
        }
        DelayCallIdList.Clear();
        AllUpdate.RemoveUpdate(this);
    }
    public override void OnOpen()
    {
        // Each list panel gets a depth one above the face's own UIPanel, so its rows draw over it.
        UIPanel mPanel = view.mTransform.GetComponent<UIPanel>();
        view.Panel_BuddyList_pn.depth = mPanel.depth + 1;
        view.Panel_Recommend_pn.depth = mPanel.depth + 1;
        view.Panel_BlackList_pn.depth = mPanel.depth + 1;
        view.Panel_WaitingList_pn.depth = mPanel.depth + 1;

        // Worked example: for 7 buddies, CeilToInt(7 * 0.5) = 4, which gives minIndex -3. The
        // Update*Panel methods later overwrite this with -(count - 1), which is -6 for the same
        // list.
        view.MUI_BuddyList_warp.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.buddyData.GetBuddyList().Count * 0.5f) - 1);
        view.MUI_Recommend_warp.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.buddyData.GetRecommendList().Count * 0.5f) - 1);
        view.MUI_BlackList_warp.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.buddyData.GetBlackList().Count * 0.5f) - 1);
        view.MUI_WaitingList_warp.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.buddyData.GetWaitingList().Count * 0.5f) - 1);
        // Cleared so that the empty-recommendations message in RecommendBack appears only after a
        // press of the refresh button.
        showRecommend = false;
        // A fresh open always lands on the buddy tab, because FaceToggle is set to BuddyList just
        // before the switch and that branch is taken. Other open types keep the current tab and
        // only redraw through UpdatePanel.
        if (openType == UI.IMediator.OpenType.open)
        {
            FaceToggle = BuddyToggle.BuddyList;
            switch (FaceToggle)
            {
                case BuddyToggle.BuddyList:
                    _curToggle = view.Toggle_BuddyList_tog;
                    ToggleBuddyList(null);
                    break;
                case BuddyToggle.Recommend:
                    _curToggle = view.Toggle_Recommend_tog;
                    ToggleRecommend(null);
                    break;
                case BuddyToggle.BlackList:
                    _curToggle = view.Toggle_BlackList_tog;
                    ToggleBlackList(null);
                    break;
                case BuddyToggle.WaitingList:
                    _curToggle = view.Toggle_WaitingList_tog;
                    ToggleWaitingList(null);
                    break;
                default:
                    _curToggle = view.Toggle_BuddyList_tog;
                    ToggleBuddyList(null);
                    break;
            }
        }
        else
        {
            UpdatePanel(null);
        }
        // Reopening clears any cooldown cut short by OnClose, restores the button label and makes
        // the button clickable again.
        BtnCD = false;
        view.OtherBatch_txt.text = JSUtil.FormatUIString(40240);
        SetButton(view.OtherBatch_btn, true);
        Buddy_redHint_ny.SetShowState(ALDAREX.GameDataMgr.buddyData.IsCanGetGift(false));
        Waiting_redHint_ny.SetShowState(ALDAREX.GameDataMgr.buddyData.WaitingRedHint());
    }
    #endregion

    #region 初始化视图与事件监听
    public override void OnInit()
    {
        // The NotifyItems wrap the view's red-dot transforms. They are created before the
        // listeners are added because UpdatePanel uses them.
        Buddy_redHint_ny = new NotifyItem(view.Buddy_redHint_ny.transform);
        Waiting_redHint_ny = new NotifyItem(view.Waiting_redHint_ny.transform);
        // Every buddy data event except the recommendation list redraws through UpdatePanel.
        // OnDestroy removes exactly this set.
        ZEventCenter.AddEventListener("EV_BUDDY_ADDBUDDY", UpdatePanel);
        ZEventCenter.AddEventListener("EV_BUDDY_BUDDYLIST_PUSH", UpdatePanel);
        ZEventCenter.AddEventListener("EV_BUDDY_ACCEPTLIST_PUSH", UpdatePanel);

        ZEventCenter.AddEventListener("EV_BUDDY_ONEKEYAWAY", UpdatePanel);
        ZEventCenter.AddEventListener("EV_BUDDY_ONEKEYGET", UpdatePanel);

        ZEventCenter.AddEventListener("EV_BUDDY_RECOMMENDLIST", RecommendBack);

        ZEventCenter.AddEventListener("EV_BUDDY_BUTTYLIST", UpdatePanel);
        ZEventCenter.AddEventListener("EV_BUDDY_WAITINGLIST", UpdatePanel);

        ZEventCenter.AddEventListener("EV_BUDDY_REMOVEBUDDY", UpdatePanel);
        ZEventCenter.AddEventListener("EV_BUDDY_ACCEPTBUDDY", UpdatePanel);

        ZEventCenter.AddEventListener("EV_BUDDY_AWAY", UpdatePanel);
        ZEventCenter.AddEventListener("EV_BUDDY_GET", UpdatePanel);

        ZEventCenter.AddEventListener("EV_BUDDY_REMOVEBLACK", UpdatePanel);
        ZEventCenter.AddEventListener("EV_BUDDY_REJECTBUDDY", UpdatePanel);

        UIEventListener.Get(view.AddBuddy_btn.gameObject).onClick = AddBuddyClick;
        UIEventListener.Get(view.OenKeyAway_btn.gameObject).onClick = OneKeyAwayClick;
        UIEventListener.Get(view.OenKeyGet_btn.gameObject).onClick = OneKeyGetClick;
        UIEventListener.Get(view.OtherBatch_btn.gameObject).onClick = OtherBatchClick;
        UIEventListener.Get(view.OneKeyAddBuddy_btn.gameObject).onClick = OneKeyAddBuddy;

        // The row prefab loads asynchronously. The callback builds the four pools, configures each
        // wrap content and only then wires the tab toggles, so tab clicks do nothing until the
        // load completes.
        Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/BuddyUI/BuddyItem.prefab", delegate(Ixlarel.Asset.ABLoadOperation.AssetOperation ao)
        {
            GameObject item = (GameObject)ao.GetAsset();
            // Five pooled rows per list; the wrap content recycles them while scrolling, and the
            // Refresh callback hides rows past the end of the list.
            for (int i = 0; i < 5; i++)
            {
                GameObject go = NGUITools.AddChild(view.MUI_BuddyList_warp.gameObject, item.gameObject);
                var com = new BuddyItem();
                com.OnAwake(go);
                buddyDic.Add(go, com);
            }
            view.MUI_BuddyList_warp.LieShu = 1;
            view.MUI_BuddyList_warp.onInitializeItem = RefreshBuddyList;
            // maxIndex 0 together with a negative minIndex means rows are numbered from 0
            // downwards, which matches the Abs(realIndex) lookup in the Refresh callbacks.
            view.MUI_BuddyList_warp.maxIndex = 0;
            view.MUI_BuddyList_warp.enabled = true;
            view.MUI_BuddyList_warp.cullContent = false;

            for (int i = 0; i < 5; i++)
            {
                GameObject go = NGUITools.AddChild(view.MUI_Recommend_warp.gameObject, item.gameObject);
                var com = new BuddyItem();
                com.OnAwake(go);
                recommendDic.Add(go, com);
            }
            view.MUI_Recommend_warp.LieShu = 1;
            view.MUI_Recommend_warp.onInitializeItem = RefreshRecommendList;
            view.MUI_Recommend_warp.maxIndex = 0;
            view.MUI_Recommend_warp.enabled = true;
            view.MUI_Recommend_warp.cullContent = false;

            for (int i = 0; i < 5; i++)
            {
                GameObject go = NGUITools.AddChild(view.MUI_BlackList_warp.gameObject, item.gameObject);
                var com = new BuddyItem();
                com.OnAwake(go);
                blackDic.Add(go, com);
            }
            view.MUI_BlackList_warp.LieShu = 1;
            view.MUI_BlackList_warp.onInitializeItem = RefreshBlackList;
            view.MUI_BlackList_warp.maxIndex = 0;
            view.MUI_BlackList_warp.enabled = true;
            view.MUI_BlackList_warp.cullContent = false;

            for (int i = 0; i < 5; i++)
            {
                GameObject go = NGUITools.AddChild(view.MUI_WaitingList_warp.gameObject, item.gameObject);
                var com = new BuddyItem();
                com.OnAwake(go);
                waitingDic.Add(go, com);
            }
            view.MUI_WaitingList_warp.LieShu = 1;
            view.MUI_WaitingList_warp.onInitializeItem = RefreshWaitingList;
            view.MUI_WaitingList_warp.maxIndex = 0;
            view.MUI_WaitingList_warp.enabled = true;
            view.MUI_WaitingList_warp.cullContent = false;

            UIEventListener.Get(view.Toggle_BuddyList_tog.gameObject).onClick = ToggleBuddyList;
            UIEventListener.Get(view.Toggle_Recommend_tog.gameObject).onClick = ToggleRecommend;
            UIEventListener.Get(view.Toggle_BlackList_tog.gameObject).onClick = ToggleBlackList;
            UIEventListener.Get(view.Toggle_WaitingList_tog.gameObject).onClick = ToggleWaitingList;
        });
    }
    #endregion

    #region 监听到数据变化刷新View
    /// <summary>
    /// Handles the recommendation reply. An empty result shows a float text only when showRecommend
    /// marks a button request, and the flag is then cleared so the text appears once per press. The
    /// panel redraws in every case.
    /// </summary>
    public void RecommendBack(ZEvent e)
    {
        if (ALDAREX.GameDataMgr.buddyData.GetRecommendList().Count == 0)
        {
            if (showRecommend)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.PLAYER_LEVEL_UP, 0, JSUtil.FormatUIString(40244));
                showRecommend = false;
            }
        }
        UpdatePanel(null);
    }
    /// <summary>
    /// Refreshes both red dots, then redraws only the tab whose toggle is on. If no toggle is on,
    /// only the red dots change.
    /// </summary>
    public void UpdatePanel(ZEvent e)
    {
        Buddy_redHint_ny.SetShowState(ALDAREX.GameDataMgr.buddyData.IsCanGetGift(false));
        Waiting_redHint_ny.SetShowState(ALDAREX.GameDataMgr.buddyData.WaitingRedHint());
        if (view.Toggle_BuddyList_tog.value)
        {
            UpdateBuddyPanel();
        }
        else if (view.Toggle_Recommend_tog.value)
        {
            UpdateRecommendPanel();
        }
        else if (view.Toggle_BlackList_tog.value)
        {
            UpdateBlackPanel();
        }
        else if (view.Toggle_WaitingList_tog.value)
        {
            UpdateWaitingPanel();
        }
    }
    /// <summary>
    /// Loads the buddy list into shownList, shows the empty-list hint when there are no entries,
    /// and writes the count/limit and away/limit labels.
    /// </summary>
    public void UpdateBuddyPanel()
    {
        shownList = ALDAREX.GameDataMgr.buddyData.GetBuddyList();
        int rowCount = shownList.Count;
        view.BuddyListInfo_txt.gameObject.SetActive(false);
        if (rowCount == 0)
        {
            view.BuddyListInfo_txt.gameObject.SetActive(true);
        }
        view.BuddyNum_txt.text = EString.EFormat("{0}/{1}", rowCount, ALDAREX.GameDataMgr.buddyData.GetBuddyLimit());
        view.Energy_txt.text = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.buddyData.GetAway(), ALDAREX.GameDataMgr.buddyData.GetAwayLimit());
        // CeilToInt on an int leaves rowCount unchanged, so minIndex is -(rowCount - 1). For
        // example, 6 buddies give -5, covering indices 0 to -5, and with no buddies it becomes 1.
        view.MUI_BuddyList_warp.minIndex = -(Mathf.CeilToInt(rowCount) - 1);

        // The toggle handlers set blackIndex to -1 around this call, so a tab switch passes false
        // to ResetAllItem and calls ResetPosition. Event-driven refreshes after that see 0 and
        // call ResetAllItem(true) without moving the scroll view.
        if (ALDAREX.GameDataMgr.buddyData.blackIndex == -1)
        {
            view.MUI_BuddyList_warp.ResetAllItem(false);
            view.BuddyList_sv.ResetPosition();
        }
        else
        {
            view.MUI_BuddyList_warp.ResetAllItem(true);
        }
    }
    /// <summary>
    /// Same steps as UpdateBuddyPanel for recommendations, without labels, plus a third case for
    /// the scroll.
    /// </summary>
    public void UpdateRecommendPanel()
    {
        shownList = ALDAREX.GameDataMgr.buddyData.GetRecommendList();
        int rowCount = shownList.Count;
        view.MUI_Recommend_warp.minIndex = -(Mathf.CeilToInt(rowCount) - 1);
        if (ALDAREX.GameDataMgr.buddyData.blackIndex == -1)
        {
            view.MUI_Recommend_warp.ResetAllItem(false);
            view.Recommend_sv.ResetPosition();
        }
        else if (ALDAREX.GameDataMgr.buddyData.blackIndex == rowCount && rowCount > 3)
        {
            view.MUI_Recommend_warp.ResetAllItem(false);
            view.Recommend_sv.Scroll(0.3f);
        }
        else
        {
            view.MUI_Recommend_warp.ResetAllItem(true);
        }
       
    }
    /// <summary>
    /// Blacklist version: writes the count/limit label, then applies the same three-way blackIndex
    /// rule as the recommendation tab.
    /// </summary>
    public void UpdateBlackPanel()
    {
        shownList = ALDAREX.GameDataMgr.buddyData.GetBlackList();
        int rowCount = shownList.Count;
        view.BlackNum_txt.text = EString.EFormat("{0}/{1}", rowCount, ALDAREX.GameDataMgr.buddyData.GetBlackLimit());
        view.MUI_BlackList_warp.minIndex = -(Mathf.CeilToInt(rowCount) - 1);

        if (ALDAREX.GameDataMgr.buddyData.blackIndex == -1)
        {
            view.MUI_BlackList_warp.ResetAllItem(false);
            view.BlackList_sv.ResetPosition();
        }
        else if (ALDAREX.GameDataMgr.buddyData.blackIndex == rowCount && rowCount > 3)
        {
            view.MUI_BlackList_warp.ResetAllItem(false);
            view.BlackList_sv.Scroll(0.3f);
        }
        else
        {
            view.MUI_BlackList_warp.ResetAllItem(true);
        }

       
        
    }
    /// <summary>
    /// Waiting-list version of the same three-way rule, with no labels.
    /// </summary>
    public void UpdateWaitingPanel()
    {
        shownList = ALDAREX.GameDataMgr.buddyData.GetWaitingList();
        int rowCount = shownList.Count;
        view.MUI_WaitingList_warp.minIndex = -(Mathf.CeilToInt(rowCount) - 1);
        if (ALDAREX.GameDataMgr.buddyData.blackIndex == -1)
        {
            view.MUI_WaitingList_warp.ResetAllItem(false);
            view.WaitingList_sv.ResetPosition();
        }
        else if (ALDAREX.GameDataMgr.buddyData.blackIndex == rowCount && rowCount > 3)
        {
            view.MUI_WaitingList_warp.ResetAllItem(false);
            view.WaitingList_sv.Scroll(0.3f);
        }
        else
        {
            view.MUI_WaitingList_warp.ResetAllItem(true);
        }
    }
    #endregion

    #region 刷新列表

    /// <summary>
    /// Wrap-content callback for the buddy tab. It looks up the pooled BuddyItem for the row and
    /// binds it to the entry's id and the current FaceToggle; for example, realIndex -2 binds
    /// shownList[2].
    /// </summary>
    private void RefreshBuddyList(GameObject go, int wrapIndex, int realIndex)
    {
        var com = buddyDic[go];
        // realIndex is zero or negative here, so Abs turns it into a position in shownList. Pooled rows
        // past the end are hidden instead of being bound.
        int index = Mathf.Abs(realIndex);
        if (index >= shownList.Count)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
        }
        com.Init(shownList[index].id, FaceToggle);
    }
    /// <summary>
    /// Same binding for recommendation rows. Like the other callbacks, it reads shownList, so it
    /// binds whatever list the last Update*Panel call loaded.
    /// </summary>
    private void RefreshRecommendList(GameObject go, int wrapIndex, int realIndex)
    {
        var com = recommendDic[go];
        int index = Mathf.Abs(realIndex);
        if (index >= shownList.Count)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
        }
        com.Init(shownList[index].id, FaceToggle);

    }
    /// <summary>
    /// Blacklist row binding, the same logic as RefreshBuddyList over blackDic.
    /// </summary>
    private void RefreshBlackList(GameObject go, int wrapIndex, int realIndex)
    {
        var com = blackDic[go];
        int index = Mathf.Abs(realIndex);
        if (index >= shownList.Count)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
        }
        com.Init(shownList[index].id, FaceToggle);
    }
    /// <summary>
    /// Waiting-list row binding over waitingDic.
    /// </summary>
    private void RefreshWaitingList(GameObject go, int wrapIndex, int realIndex)
    {
        var com = waitingDic[go];
        int index = Mathf.Abs(realIndex);
        if (index >= shownList.Count)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
        }
        com.Init(shownList[index].id, FaceToggle);
    }
    #endregion

    #region 按钮
    /// <summary>
    /// Of the four tab handlers, only this one sends a request (ReqBuddyList). The tab is drawn at
    /// once from cached data and redrawn through UpdatePanel when a buddy event later arrives.
    /// </summary>
    private void ToggleBuddyList(GameObject go)
    {
        MsgBuddy.Instance.ReqBuddyList();
        // Set to -1 so UpdateBuddyPanel takes the reset branch, then set to 0 at the end so later
        // event-driven refreshes take the other branch.
        ALDAREX.GameDataMgr.buddyData.blackIndex = -1;
        // Setting the toggle value also matters when OnOpen calls this with null, since
        // UpdatePanel picks the tab by toggle value.
        view.Toggle_BuddyList_tog.value = true;
        FaceToggle = BuddyToggle.BuddyList;
        view.Obj_BuddyList_go.SetActive(true);
        view.Obj_Recommend_go.SetActive(false);
        view.Obj_BlackList_go.SetActive(false);
        view.Obj_WaitingList_go.SetActive(false);
        JSUtil.Lableliang(view.Label_BuddyList_txt);
        JSUtil.Lablehui(view.Label_Recommend_txt);
        JSUtil.Lablehui(view.Label_BlackList_txt);
        JSUtil.Lablehui(view.Label_WaitingList_txt);
        UpdateBuddyPanel();
        ALDAREX.GameDataMgr.buddyData.blackIndex = 0;
    }
    /// <summary>
    /// Switches to recommendations without a request; a new list is requested from OtherBatchClick.
    /// </summary>
    private void ToggleRecommend(GameObject go)
    {
        ALDAREX.GameDataMgr.buddyData.blackIndex = -1;
        view.Toggle_Recommend_tog.value = true;
        FaceToggle = BuddyToggle.Recommend;
        view.Obj_BuddyList_go.SetActive(false);
        view.Obj_Recommend_go.SetActive(true);
        view.Obj_BlackList_go.SetActive(false);
        view.Obj_WaitingList_go.SetActive(false);
        JSUtil.Lablehui(view.Label_BuddyList_txt);
        JSUtil.Lableliang(view.Label_Recommend_txt);
        JSUtil.Lablehui(view.Label_BlackList_txt);
        JSUtil.Lablehui(view.Label_WaitingList_txt);
        UpdateRecommendPanel();
        ALDAREX.GameDataMgr.buddyData.blackIndex = 0;
    }
    /// <summary>
    /// Blacklist tab, with the same -1/0 bracket of blackIndex around UpdateBlackPanel.
    /// </summary>
    private void ToggleBlackList(GameObject go)
    {
        ALDAREX.GameDataMgr.buddyData.blackIndex = -1;
        view.Toggle_BlackList_tog.value = true;
        FaceToggle = BuddyToggle.BlackList;
        view.Obj_BuddyList_go.SetActive(false);
        view.Obj_Recommend_go.SetActive(false);
        view.Obj_BlackList_go.SetActive(true);
        view.Obj_WaitingList_go.SetActive(false);
        JSUtil.Lablehui(view.Label_BuddyList_txt);
        JSUtil.Lablehui(view.Label_Recommend_txt);
        JSUtil.Lableliang(view.Label_BlackList_txt);
        JSUtil.Lablehui(view.Label_WaitingList_txt);
        UpdateBlackPanel();
        ALDAREX.GameDataMgr.buddyData.blackIndex = 0;
    }
    /// <summary>
    /// Waiting-list tab, with the same -1/0 bracket around UpdateWaitingPanel.
    /// </summary>
    private void ToggleWaitingList(GameObject go)
    {
        ALDAREX.GameDataMgr.buddyData.blackIndex = -1;
        view.Toggle_WaitingList_tog.value = true;
        FaceToggle = BuddyToggle.WaitingList;
        view.Obj_BuddyList_go.SetActive(false);
        view.Obj_Recommend_go.SetActive(false);
        view.Obj_BlackList_go.SetActive(false);
        view.Obj_WaitingList_go.SetActive(true);
        JSUtil.Lablehui(view.Label_BuddyList_txt);
        JSUtil.Lablehui(view.Label_Recommend_txt);
        JSUtil.Lablehui(view.Label_BlackList_txt);
        JSUtil.Lableliang(view.Label_WaitingList_txt);
        UpdateWaitingPanel();
        ALDAREX.GameDataMgr.buddyData.blackIndex = 0;
    }
    private void AddBuddyClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenAddBuddyFace();
    }
    /// <summary>
    /// Sends the one-key away request only when buddyData.CanGetGift(true) allows it.
    /// </summary>
    private void OneKeyAwayClick(GameObject go)
    {
        if (ALDAREX.GameDataMgr.buddyData.CanGetGift(true))
        {
             MsgBuddy.Instance.ReqOneKeyAway();
        }
    }
    /// <summary>
    /// Checks IsCanGetGift(true) first. It then refuses with a float text when Tili is already at
    /// or above MaxEnergy (for example, 120 of 120), so no request is sent.
    /// </summary>
    private void OneKeyGetClick(GameObject go)
    {
        
        if (ALDAREX.GameDataMgr.buddyData.IsCanGetGift(true))
        {
            if (ALDAREX.GameDataMgr.playerData.Tili >= ALDAREX.GameDataMgr.playerData.MaxEnergy)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.PLAYER_LEVEL_UP, 0, JSUtil.FormatUIString(10022));
                return;
            }
            MsgBuddy.Instance.ReqOneKeyGet();
        }
    }
    /// <summary>
    /// Checks CanAddBuddy against the first recommended id only, then sends every recommended id in
    /// one ReqOneKeyAddBuddy call. An empty recommendation list gets a float text instead.
    /// </summary>
    private void OneKeyAddBuddy(GameObject go)
    {
        List<BuddyUnit> recommendlist = ALDAREX.GameDataMgr.buddyData.GetRecommendList();
        // ReqOneKeyAddBuddy takes a List<object>, so the ids are added as object.
        List<object> idlist = new List<object>();
        if (recommendlist.Count != 0) 
        {
            if (ALDAREX.GameDataMgr.buddyData.CanAddBuddy(recommendlist[0].id, true))
            {
                for (int i = 0; i < recommendlist.Count; i++)
                {
                    idlist.Add( recommendlist[i].id);
                }
                MsgBuddy.Instance.ReqOneKeyAddBuddy(idlist);
            }
        }
        else
        {      
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.PLAYER_LEVEL_UP, 0, JSUtil.FormatUIString(40246));
        }
    }
    /// <summary>
    /// CDtimer holds the remaining cooldown seconds and ZUpdate counts it down. OtherBatchBtnCD is
    /// the length it restarts from, 10 seconds.
    /// </summary>
    private float CDtimer = 10f;
    private float OtherBatchBtnCD = 10f;
    /// <summary>
    /// Does nothing while BtnCD is set. Otherwise it registers for ZUpdate, marks the request as
    /// button-driven for RecommendBack, starts the 10-second cooldown, disables the button and
    /// requests a new recommendation list.
    /// </summary>
    private void OtherBatchClick(GameObject go)
    {
        if (!BtnCD)
        {
            AllUpdate.AddUpdate(this);
            showRecommend = true;
            BtnCD = true;
            CDtimer = OtherBatchBtnCD;
            countDown = (int)OtherBatchBtnCD;
            SetButton(view.OtherBatch_btn, false);
            MsgBuddy.Instance.ReqRecommendList();
        }
    }

    /// <summary>
    /// Disabling the BoxCollider stops clicks from reaching the button; the state assignment sets
    /// only how it looks.
    /// </summary>
    public void SetButton(UIButton button, bool enabled)
    {
        button.enabled = enabled;
        button.GetComponent<BoxCollider>().enabled = enabled;
        if (enabled)
        {
            button.state = UIButtonColor.State.Normal;
        }
        else
        {
            button.state = UIButtonColor.State.Disabled;
        }
    }
    
    private UIToggle _curToggle;
    private BuddyToggle FaceToggle;
    /// <summary>
    /// BtnCD is true while the cooldown runs. countDown is the whole-second value last written to
    /// the label.
    /// </summary>
    private bool BtnCD = false;
    private int countDown = 10;
    /// <summary>
    /// Called each frame while registered with AllUpdate, and rewrites the label only when CDtimer
    /// drops below countDown. Starting from 10, a CDtimer of 9.98 sets countDown to 9, and 8.99
    /// sets it to 8. When CDtimer first drops below 1, countDown becomes 0 and the cooldown ends in
    /// that frame, so the label shows 9 down to 1 before reverting.
    /// </summary>
    public void ZUpdate()
    {
        if (BtnCD)
        {
            CDtimer -= Time.deltaTime;
            if (CDtimer < countDown)
            {
                countDown = (int)CDtimer;
                view.OtherBatch_txt.text = JSUtil.FormatUIString(40215, countDown);
                if (CDtimer < 1)
                {
                    BtnCD = false;
                    view.OtherBatch_txt.text = JSUtil.FormatUIString(40240);
                    SetButton(view.OtherBatch_btn, true);
                    AllUpdate.RemoveUpdate(this);
                }
            } 
        }
    }
    /// <summary>
    /// Passed to BuddyItem.Init with each row to tell it which tab it belongs to. The declaration
    /// order is not the tab order.
    /// </summary>
    public enum BuddyToggle
    {
        BuddyList,
        BlackList,
        WaitingList,
        Recommend,
    }
    #endregion

    #region 特效
    private List<uint> DelayCallIdList = new List<uint>();
    #endregion
    #endregion

    #region 测试版本接口
    /// <summary>
    /// Set only by OtherBatchClick and read by RecommendBack, which ties the empty-recommendations
    /// message to a button press.
    /// </summary>
    private bool showRecommend = false;
    #endregion
}

/// <summary>
/// Empty subclass; all its members come from AddBuddyUIPanel.
/// </summary>
public class AddBuddyFaceView : AddBuddyUIPanel
{
}

/// <summary>
/// Adds the four UIScrollViews that the mediator resets and scrolls. They are fetched after
/// base.OnAwake because they are read from the Panel_*_pn fields.
/// </summary>
public class BuddyFaceView : BuddyUIPanel
{
    public UIScrollView BuddyList_sv;
    public UIScrollView Recommend_sv;
    public UIScrollView BlackList_sv;
    public UIScrollView WaitingList_sv;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        BuddyList_sv = Panel_BuddyList_pn.GetComponent<UIScrollView>();
        Recommend_sv = Panel_Recommend_pn.GetComponent<UIScrollView>();
        BlackList_sv = Panel_BlackList_pn.GetComponent<UIScrollView>();
        WaitingList_sv = Panel_WaitingList_pn.GetComponent<UIScrollView>();
    }
    /// <summary>
    /// Drops the scroll-view references after the base teardown.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        BuddyList_sv = null;
        Recommend_sv = null;
        BlackList_sv = null;
        WaitingList_sv = null;
    }
}
