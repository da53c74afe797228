/*
 * Shows a friend-invitation panel listing online buddies who meet the current entry power limit,
 * and lets the player invite all of them at once. Opening the panel requests the buddy list. The
 * buddy-list event and the invite-sent event both run UpdateFace, which rebuilds both lists and
 * sizes the wrap list through a negative minIndex. While the panel is open, ZUpdate raises the
 * invite-sent event again about once per unit of server time, so the list keeps refreshing;
 * OnClose stops that and removes the listeners.
 */
using System;
using System.Collections.Generic;
using CEvent;
using UnityEngine;
using ZMG;

public class GveInvitationFriendFaceMdt : UI.MediatorBase<GveInvitationFriendFaceView>, IZUpdate
{
    /// <summary>
    /// Server time of the last periodic refresh; OnOpen resets it so the first tick comes one full
    /// interval after opening.
    /// </summary>
    private double lastCheckTime = 0;
    List<BuddyUnit> buddyList = new List<BuddyUnit>();
    List<BuddyUnit> invitedList = new List<BuddyUnit>();
    GveData _data;
    public override int needPanelNum
    {
        get { return 2; }
    }

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.GveInvitationFriendFace); }
    }

    public override void OnInit()
    {
        _data = ALDAREX.GameDataMgr.gveData;
        // One column with maxIndex 0; UpdateFace later sets minIndex to minus the invited count,
        // so real indices run from 0 downward.
        view.MUI_BuddyList_warp.LieShu = 1;
        view.MUI_BuddyList_warp.maxIndex = 0;
        view.MUI_BuddyList_warp.cullContent = false;
        view.MUI_BuddyList_warp.onInitializeItem = ResetBuddyItem;
        view.MUI_BuddyList_warp.OnStart();
        UIEventListener.Get(view.OenKeyAway_btn.gameObject).onClick = AllInvited;
        UIEventListener.Get(view.Close_go.gameObject).onClick = OnClickCloseBtn;

        view.Close_go.gameObject.SetActive(false);
        view.downDes_txt.text = JSUtil.FormatUIString(200253, _data.MINGVEOPENLV);
        view.BuddyListInfo_txt.text = JSUtil.FormatUIString(200254, _data.MINGVEOPENLV);
    }

    public override void OnOpen()
    {
        ZEventCenter.AddEventListener("EV_GVEINVATIONFRIENDSENDOK", UpdateFace);
        ZEventCenter.AddEventListener("EV_BUDDY_BUTTYLIST", UpdateFace);
        // Keeps the scrolling buddy list drawn just above the view's own panel.
        view.Panel_BuddyList_pn.depth = view.depth + 1;
        lastCheckTime = ZMG.TimeMgr.serverTime;
        MsgBuddy.Instance.ReqBuddyList();
        AllUpdate.AddUpdate(this);
    }

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        buddyList.Clear();
        invitedList.Clear();
        ZEventCenter.RemoveEventListener("EV_BUDDY_BUTTYLIST", UpdateFace);
        ZEventCenter.RemoveEventListener("EV_GVEINVATIONFRIENDSENDOK", UpdateFace);
    }

    public override void OnDestroy()
    {
    }

    public void UpdateFace(ZEvent ev)
    {
        bool isUpdate = false;
        if (ev != null && ev.arg != null)
        {
            // The periodic event from ZUpdate carries true; an event with no argument leaves the
            // reset flag false.
            isUpdate = (bool)ev.arg;
        }

        buddyList = ALDAREX.GameDataMgr.buddyData.GetBuddyList();
        // Only these online buddies who pass the power limit are shown, invited and counted
        // against the full buddy list in the label below.
        invitedList = _data.GetOnLineBuddy(_data.CreatFBInfo.limitReqPower);
        view.BuddyListInfo_txt.gameObject.SetActive(invitedList.Count == 0);
        view.BuddyNum_txt.text = JSUtil.FormatUIString(50405, invitedList.Count,buddyList.Count);
        // Negative range: with 3 invitees minIndex is -3, so ResetBuddyItem receives real indices
        // 0 down to -3.
        view.MUI_BuddyList_warp.minIndex = -invitedList.Count;
        view.MUI_BuddyList_warp.ResetAllItem(isUpdate);
    }

    public void AllInvited(GameObject go)
    {
        List<uint> idList = new List<uint>();
        for (int i = 0; i < invitedList.Count; i++)
        {
            idList.Add(invitedList[i].id);
        }

        // With nobody eligible, no request is sent and the hint used for the empty-list label
        // floats up instead.
        if (idList.Count > 0)
        {
            MsgGve.Instance.ReqInvationFriend(idList);
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.CROSS_FB_MSG, 0, JSUtil.FormatUIString(200254, _data.MINGVEOPENLV));
        }
    }

    public void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseGveInvitationFriendFace();
    }

    public void ResetBuddyItem(GameObject go, int wrapIndex, int realIndex)
    {
        // Example: count 3 and realIndex -2 shows invitedList[2]; realIndex -3 gives 3, which is
        // out of range, so that cell is hidden.
        int count = -view.MUI_BuddyList_warp.minIndex;
        int currentIndex = Mathf.Abs(realIndex);
        if (currentIndex >= count)
        {
            go.SetActive(false);
            return;
        }

        if (!go.activeSelf)
        {
            go.SetActive(true);
        }

        view.buddyItemDic[go].SetView(invitedList[currentIndex]);
    }

    public void ZUpdate()
    {
        // More than one unit must pass, so this fires at most once per interval; UpdateFace
        // handles the raised event as it would a real send confirmation.
        if (ZMG.TimeMgr.serverTime - lastCheckTime > 1)
        {
            lastCheckTime = ZMG.TimeMgr.serverTime;
            ZEventCenter.DispatchEvent(new ZEvent("EV_GVEINVATIONFRIENDSENDOK", true));
        }
    }
}
