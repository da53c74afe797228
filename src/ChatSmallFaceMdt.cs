/*
 * Shows a compact, filtered chat feed in a recycled scroll list and switches between that feed and
 * a collapsed chat button. OnInit pools eight row items keyed by their GameObject and hooks the
 * wrap component's item callback. OnOpen sets panel depths and anchoring, then subscribes to chat
 * events. Every event goes through UpdataChatView, which rebuilds the time-sorted list, refreshes
 * the shared height list the wrap component measures with, and resets the scroll position. The
 * expanded or collapsed flag is shared by the button handlers, AdaptiveView and SetViewState, and
 * in PVP and CommonLevel it is mirrored into a static LiaoTianData flag that outlives this
 * mediator.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CEvent;

public class ChatSmallFaceMdt : UI.MediatorBase<ChatSmallFaceView>
{
    /// <summary>
    /// Recycling wrap component; it holds the shared height list, so that list must be rebuilt
    /// before each reset.
    /// </summary>
    JSMUIWrapContent compontent;
    LiaoTianData liaoTianData;
    /// <summary>
    /// Filtered entries sorted by time; the absolute value of the wrap component's realIndex
    /// indexes into this list.
    /// </summary>
    List<ChatUnit> chatUnitList = new List<ChatUnit>();
    /// <summary>
    /// Lets the wrap callback find the item wrapper for a pooled row GameObject.
    /// </summary>
    Dictionary<GameObject, chatSmallItem> chatSmallItemDic = new Dictionary<GameObject, chatSmallItem>();
    /// <summary>
    /// True shows the expanded feed, false only the collapsed Chat_go button; SetViewState applies
    /// it.
    /// </summary>
    bool IsActiveSmallPanel = true;
    /// <summary>
    /// Only the first refresh outside a fight scene takes the delayed reset path.
    /// </summary>
    bool isFirst = true;
    /// <summary>
    /// Handle of the pending delayed reset, kept so the next refresh can cancel it.
    /// </summary>
    uint svDelayID;
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.ChatSmallFace); } }
    public override int needPanelNum { get { return 4; } }

    public override void OnInit()
    {
        liaoTianData = ALDAREX.GameDataMgr.liaoTianData;

        compontent = new JSMUIWrapContent();
        compontent.cellHeight = 2;
        compontent.cellWidth = (int)view.Panel_ChatSmall_pn.GetViewSize().x;
        compontent.onInitializeItem = ChatContentUpdataItem;

        // The hidden label is used to measure text: GetTotalHeightList writes each entry into it
        // and reads back its height.
        liaoTianData.heightTotalLable = view.TotalChatHeight_txt;

        // Eight rows are pooled; the wrap component reuses them for any number of entries and
        // hides rows past the end.
        for (int i = 0; i < 8; i++)
        {
            GameObject go = NGUITools.AddChild(view.Grid_ChatSmall_go, view.chatSmallItem_go);
            go.SetActive(true);
            chatSmallItem item = new chatSmallItem();
            item.OnAwake(go);
            item.dragView.scrollView = view.chatScrollView;
            chatSmallItemDic.Add(go, item);
        }
        compontent.OnAwake(view.Grid_ChatSmall_go, view.chatScrollView,liaoTianData.chatTotalHeightList);
        compontent.LieShu = 1;
        // With maxIndex 0, indices run from 0 down to minIndex, which UpdataChatView sets to
        // -(count-1); for example, 5 entries give indices 0 to -4.
        compontent.maxIndex = 0;
        compontent.cullContent = false;

        // The back button and the chat button both flip the same state, store it for fight panel
        // types, and redraw.
        UIEventListener.Get(view.Back_btn.gameObject).onClick = value =>
        {
            IsActiveSmallPanel = !IsActiveSmallPanel;
            if (liaoTianData.chatSmallPanelType == ChatSmallPanelType.PVP|| liaoTianData.chatSmallPanelType == ChatSmallPanelType.CommonLevel)
            {
                LiaoTianData.IsCloseSmallChatPanelInFight = !IsActiveSmallPanel;
            }
            SetViewState();
            UpdataChatView(null);
        };

        UIEventListener.Get(view.Chat_go).onClick = value =>
        {
            IsActiveSmallPanel = !IsActiveSmallPanel;
            if (liaoTianData.chatSmallPanelType == ChatSmallPanelType.PVP|| liaoTianData.chatSmallPanelType == ChatSmallPanelType.CommonLevel)
            {
                LiaoTianData.IsCloseSmallChatPanelInFight = !IsActiveSmallPanel;
            }

            SetViewState();
            UpdataChatView(null);
        };
        // Tapping the drag area opens the full chat on the World channel.
        UIEventListener.Get(view.dragScroll_go).onClick = value =>
        {
            ALDAREX.FaceCenter.OpenLiaoTian(ChatType.World);
        };

        RegisterNotifyEvent();
    }

    /// <summary>
    /// realIndex is zero or negative, so -3 shows entry 3; rows past the end are hidden rather than
    /// left showing stale content.
    /// </summary>
    void ChatContentUpdataItem(GameObject go, int wrapIndex, int realIndex)
    {
        int realindex = Mathf.Abs(realIndex);
        chatSmallItem item = chatSmallItemDic[go];

        if (realindex >= chatUnitList.Count)
        {
            go.SetActive(false);
            return;
        }

        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        item.Updata(chatUnitList[realindex], true);
    }
    /// <summary>
    /// 获取文本高度列表
    /// </summary>
    public void GetTotalHeightList()
    {
        // Rebuilt in list order so that height i matches chatUnitList[i].
        liaoTianData.chatTotalHeightList.Clear();
        for (int i = 0; i < chatUnitList.Count; ++i)
        {
            liaoTianData.heightTotalLable.text = liaoTianData.GetTotalChatTxt(chatUnitList[i]);
            liaoTianData.chatTotalHeightList.Add(liaoTianData.heightTotalLable.height);
        }
    }
    /// <summary>
    /// Fields are reset and compontent and liaoTianData are nulled, so OnInit must run again before
    /// the next open.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        UI.ItemBase.ClearItemBase(chatSmallItemDic);
        compontent = null;
        IsActiveSmallPanel = true;
        liaoTianData = null;
        chatUnitList.Clear();
    }
    public override void OnOpen()
    {
        // A stored depth of -1 means none was requested; the feed and back panels are placed one
        // and two above the base panel so they draw on top.
        if (liaoTianData.chatSmallPanelDepth != -1)
        {
            view.panel.depth = liaoTianData.chatSmallPanelDepth;
        }
        view.Panel_ChatSmall_pn.depth = view.panel.depth + 1;
        view.Back_pn.depth = view.panel.depth + 2;
        if (ZMG.SceneMgr.checkPoint.id != 99 || ZMG.SceneMgr.checkPoint.id!= 100)
        {
            IsActiveSmallPanel = true;
        }
        // Opening starts collapsed; AdaptiveView may then set the state from the stored fight flag
        // before UpdataChatView applies it.
        IsActiveSmallPanel = false;
        AdaptiveView();
        UpdataChatView(null);
        // Listeners are added on each open and removed in OnClose with the same handlers.
        ZEventCenter.AddEventListener("EV_LIAOTIAN_XIAOXITUISONG", UpdataChatView);
        ZEventCenter.AddEventListener("EV_SMALLCHAT_UPDATE", UpdataChatView);
        ZEventCenter.AddEventListener("LOGIN_SERVER", OnLoginServer);
        ZEventCenter.AddEventListener("GET_REPLAYDATA", GetReplayData);
    }
    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("GET_REPLAYDATA", GetReplayData);

        ZEventCenter.RemoveEventListener("EV_LIAOTIAN_XIAOXITUISONG", UpdataChatView);
        ZEventCenter.RemoveEventListener("EV_SMALLCHAT_UPDATE", UpdataChatView);
        ZEventCenter.RemoveEventListener("LOGIN_SERVER", OnLoginServer);
    }
    /// <summary>
    /// 注册界面需要系统提示的按钮
    /// </summary>
    private void RegisterNotifyEvent()
    {
        // Notification markers for five chat types go on the Chat_go button at depth 200 with a
        // 40,40 offset.
        int depth = 200;
        Vector3 pos = new Vector3(40f, 40f, 0f);

        List<NotifyType> notifytypelist = new List<NotifyType>();
        notifytypelist.Add(NotifyType.NT_siLiao);
        notifytypelist.Add(NotifyType.NT_shiLiLiaoTian);
        notifytypelist.Add(NotifyType.NT_shiJianLiaoTian);
        notifytypelist.Add(NotifyType.NT_campfightLiaotian);
        notifytypelist.Add(NotifyType.NT_kuaFuLiaoTian);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Chat_go, depth, notifytypelist, pos);
    }
    /// <summary>
    /// The back button and dragging are first enabled, then each panel type sets the anchor side
    /// and offset. PVP, Fight and CampWar hide the back button, and PVP also disables dragging. PVP
    /// and CommonLevel restore the state from the static flag, and unlisted types keep the previous
    /// anchor.
    /// </summary>
    void AdaptiveView()
    {
        view.Back_btn.gameObject.SetActive(true);
        view.dragScrollView.enabled = true;
        switch (liaoTianData.chatSmallPanelType)
        {
            case ChatSmallPanelType.MainUI:
                view.mainAnchor.side = UIAnchor.Side.Left;
                view.mainAnchor.pixelOffset = new Vector2(500, -255);
                break;
            case ChatSmallPanelType.YaBiao:
                view.mainAnchor.side = UIAnchor.Side.Left;
                view.mainAnchor.pixelOffset = new Vector2(500, -255);
                break;
            case ChatSmallPanelType.PVP:
                IsActiveSmallPanel = !LiaoTianData.IsCloseSmallChatPanelInFight;
                view.Back_btn.gameObject.SetActive(false);
                view.dragScrollView.enabled = false;
                view.mainAnchor.side = UIAnchor.Side.Center;
                view.mainAnchor.pixelOffset = new Vector2(10, -440);
                break;
            case ChatSmallPanelType.CommonLevel:
                IsActiveSmallPanel = !LiaoTianData.IsCloseSmallChatPanelInFight;
                view.mainAnchor.side = UIAnchor.Side.Left;
                view.mainAnchor.pixelOffset = new Vector2(500, -220);
                break;
            case ChatSmallPanelType.Fight:
                view.Back_btn.gameObject.SetActive(false);
                view.mainAnchor.side = UIAnchor.Side.Center;
                view.mainAnchor.pixelOffset = new Vector2(210, -440);
                break;
            case ChatSmallPanelType.CrossCity:
                view.mainAnchor.side = UIAnchor.Side.Left;
                view.mainAnchor.pixelOffset = new Vector2(500, -300);
                break;
            case ChatSmallPanelType.CampWar:
                view.Back_btn.gameObject.SetActive(false);
                view.mainAnchor.side = UIAnchor.Side.Center;
                view.mainAnchor.pixelOffset = new Vector2(210, -440);
                break;
            case ChatSmallPanelType.UnionFightEntrance:
                view.mainAnchor.side = UIAnchor.Side.Left;
                view.mainAnchor.pixelOffset = new Vector2(500, -150);
                break;
            case ChatSmallPanelType.UnionFight:
                view.mainAnchor.side = UIAnchor.Side.Left;
                view.mainAnchor.pixelOffset = new Vector2(500, -255);
                break;
            case ChatSmallPanelType.CrossBoss:
                view.mainAnchor.side = UIAnchor.Side.Left;
                view.mainAnchor.pixelOffset = new Vector2(500, -255);
                break;
        }
    }
    void SetViewState()
    {
        view.Chat_go.SetActive(!IsActiveSmallPanel);
        view.panel_go.SetActive(IsActiveSmallPanel);
    }

    void UpdataChatView(ZEvent ev)
    {
        // Cancels any pending delayed reset so it cannot run after this newer refresh.
        BehaviourUtil.StopCoroutine(svDelayID);
        SetViewState();
        SetSmallChatUnitList();
        compontent.minIndex = -(chatUnitList.Count - 1);
        // With more than two entries, the first refresh outside a fight waits 0.1 seconds before
        // resetting; later refreshes, or fight scenes, use the Down reset variants at once. Two or
        // fewer entries reset without delay.
        if (chatUnitList.Count > 2)
        {
            if (isFirst && !ALDAREX.GameDataMgr.liaoTianData.IsFightingScene)
            {
                svDelayID = BehaviourUtil.DelayCall(0.1f, () =>
                {
                    compontent.ResetAllItem(false);
                    view.chatScrollView.ResetPosition();
                });
            }
            else
            {
                compontent.ResetAllItemDown();
                view.chatScrollView.ResetPositionDown();
            }
        }
        else
        {
            compontent.ResetAllItem(false);
            view.chatScrollView.ResetPosition();
        }
        // Cleared on every call, so the delayed path can only happen on the first refresh.
        isFirst = false;
    }
    /// <summary>
    /// Keeps the entries that IsAddSmallChatList accepts and sorts them ascending by chatTime
    /// truncated to int. List.Sort is not stable, so entries with equal times may reorder. The
    /// heights are then rebuilt to match the new order.
    /// </summary>
    void SetSmallChatUnitList()
    {
        chatUnitList.Clear();
        for(int i = 0; i < liaoTianData.totalChatList.Count; ++i)
        {
            if (liaoTianData.IsAddSmallChatList(liaoTianData.totalChatList[i]))
            {
                chatUnitList.Add(liaoTianData.totalChatList[i]);
            }
        }
        chatUnitList.Sort((a, b) => {
            return ((int)a.chatTime).CompareTo((int)b.chatTime);
        });
        GetTotalHeightList();
    }

    /// <summary>
    /// True when the expanded feed is shown.
    /// </summary>
    public bool isPanelState()
    {
        return IsActiveSmallPanel;
    }
    /// <summary>
    /// When replay data arrives, recording playback is re-enabled on the three chat item classes.
    /// </summary>
    void GetReplayData(ZEvent ev)
    {
        LiaoTianNeiRongItem.CanPlayREC = true;
        chatSmallItem.CanPlayREC = true;
        ChatContentItem.CanPlayREC = true;
    }

    /// <summary>
    /// After logging in to a server, the whole feed is rebuilt.
    /// </summary>
    void OnLoginServer(ZEvent ev)
    {
        UpdataChatView(null);
    }
}
