/*
 * Keeps the local buddy, waiting and recommend lists in step with the server, and tells the UI
 * when they change. Init registers one handler per message id string with JsClient. Each Req
 * method builds a request and sends it under that same id. The matching Res handler acts only on
 * the codes it accepts. It reads the original request back from serverMsg.self to find the role,
 * updates GameDataMgr.buddyData, shows a tip and raises a ZEvent. Push handlers receive lists from
 * the server without a request and merge them through AnalysisBuddy. Red-hint notifications are
 * recomputed from the merged data.
 */
using UnityEngine;
using CEvent;
using System.Collections.Generic;
using ZMG;

public class MsgBuddy
{
    #region Singleton

    /// <summary>
    /// Created on first read of Instance and reused by every later read, so all listeners and
    /// requests go through one object.
    /// </summary>
    protected static MsgBuddy _instance;

    public static MsgBuddy Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgBuddy();
            }
            return _instance;
        }
    }

    #endregion

    /// <summary>
    /// Must run before any server reply is expected, because replies and pushes reach this class
    /// only through these listeners. A response id here pairs with the Req method that sends under
    /// the same string.
    /// </summary>
    public void Init()
    {
        // BuddyService

        // 添加好友
        JsClient.instance.AddEventListener("12301", ResAddBuddy);
        // 推送好友列表
        JsClient.instance.AddEventListener("12302", PushBuddyList);
        // 推送被删除好友
        JsClient.instance.AddEventListener("12306", PushDeleteBuddy);
        // 通过名字添加好友
        JsClient.instance.AddEventListener("12303", ResAddBuddyByName);
        // 推送等待列表
        JsClient.instance.AddEventListener("12304", PushWaitingList);
        // 接收好友申请
        JsClient.instance.AddEventListener("12305", ResAcceptBuddy);
        // 删除好友
        JsClient.instance.AddEventListener("12307", ResRemoveBuddy);
        // 添加黑名单
        JsClient.instance.AddEventListener("12309", ResAddBalck);
        // 删除黑名单
        JsClient.instance.AddEventListener("12311", ResRemoveBalck);
        // 赠送体力
        JsClient.instance.AddEventListener("12313", ResAway);
        // 一键赠送体力
        JsClient.instance.AddEventListener("12315", ResOneKeyAway);
        // 领取体力
        JsClient.instance.AddEventListener("12317", ResGet);
        // 一键领取体力
        JsClient.instance.AddEventListener("12319", ResOneKeyGet);
        // 推荐列表
        JsClient.instance.AddEventListener("12321", ResRecommendList);
        // 好友列表
        JsClient.instance.AddEventListener("12323", ResBuddyList);
        // 等待待确认列表
        JsClient.instance.AddEventListener("12325", ResWaitingList);
        // 拒绝添加好友
        JsClient.instance.AddEventListener("12327", ResRejectBuddy);
        // 一键关注推荐好友
        JsClient.instance.AddEventListener("12329", ResOneKeyAddBuddy);
    }


    // 添加好友
    public void ReqAddBuddy(uint BuddyID)
    {
        // ResAddBuddy casts serverMsg.self back to Request12301 and reads roleID from it, so the
        // id set here is the one acted on when the reply arrives.
        Request12301 _msg = new Request12301();
        _msg.roleID = BuddyID;
        JsClient.instance.Request("12301", _msg);
    }
    public void ResAddBuddy(ServerMessage serverMsg)
    {
        // Any nonzero code is ignored here: no store change, no tip and no event.
        if (serverMsg.code == 0)
        {
            Request12301 _msg = (Request12301)serverMsg.self;

            // The added role leaves the recommend store. The buddy store is not touched here; it
            // is filled only when a later list push or response passes the role through
            // AnalysisBuddy.
            ALDAREX.GameDataMgr.buddyData.DeleteRecommend(_msg.roleID);

            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL_TIP, 0, JSUtil.FormatUIString(40239));
            ZEventCenter.DispatchEvent(new ZEvent("EV_BUDDY_ADDBUDDY"));
        }
    }


    // 推送好友列表
    public void PushBuddyList(ServerMessage serverMsg)
    {
        Push12302 _msg = (Push12302)serverMsg.msgBody;

        // A push without a body is logged and dropped, leaving the stores and red hints unchanged
        // and raising no event.
        if (!serverMsg.hasMsgbody)
        {
            EDebug.Log("推送的好友列表为空");
            return;
        }

        Push12302.Friend[] friendlist = _msg.friendList;
        if(null == friendlist) {
            return;
        }
        // Entries are merged, not replaced: roles absent from this push keep their existing
        // entries. Each entry goes to the waiting, recommend or buddy store according to its own
        // relationType.
        for (int i = 0; i < friendlist.Length; i++)
        {
            AnalysisBuddy(friendlist[i].roleID, friendlist[i].relationType, friendlist[i].name,
                          friendlist[i].power, friendlist[i].vipLv, friendlist[i].icon,
                          friendlist[i].unionName, friendlist[i].online, friendlist[i].lastLogin,
                          friendlist[i].canGiveGift, friendlist[i].canReceiveGift, friendlist[i].lv, friendlist[i].head, friendlist[i].headFrame);            
        }

        // Both hints are recomputed from the merged data and stay off while the buddy function is
        // not open, whatever the lists hold.
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_Buddy_GetGift, ALDAREX.GameDataMgr.buddyData.IsCanGetGift() && ALDAREX.GameDataMgr.functionData.IsOpenBuddy());
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_Buddy_Waiting, ALDAREX.GameDataMgr.buddyData.WaitingRedHint() && ALDAREX.GameDataMgr.functionData.IsOpenBuddy());

        ZEventCenter.DispatchEvent(new ZEvent("EV_BUDDY_BUDDYLIST_PUSH"));
    }


    // 解析
    void AnalysisBuddy(uint id, uint relationType, string name, uint power, uint vipLevel, string icon, string unionName,
                        uint online, uint lastLogin, uint canGiveGift, uint canReceiveGift, uint Lv, uint head, uint headFrame)
    {        
        // Upserts one role into a store chosen by relationType: 3 selects the waiting store, 4 the
        // recommend store and any other value the buddy store. For example, relationType 1 for an
        // id already in the buddy store overwrites that unit's fields. The same id with
        // relationType 3 is looked up only in the waiting store.
        bool ret;
        if (relationType == 3)
        {
            ret = ALDAREX.GameDataMgr.buddyData.IsHaveWaiting(id);
        } else if (relationType == 4)
        {
            ret = ALDAREX.GameDataMgr.buddyData.IsHaveRecommend(id);
        } else
        {
            ret = ALDAREX.GameDataMgr.buddyData.IsHaveBuddy(id);
        }

        // The same relationType test picks both the lookup and the getter. A unit found by
        // IsHave... is therefore fetched from the same store it was found in.
        if (ret)
        {
            BuddyUnit buddy;
            if (relationType == 3)
            {
                buddy = ALDAREX.GameDataMgr.buddyData.GetWaitingUnit(id);
            } else if (relationType == 4)
            {
                buddy = ALDAREX.GameDataMgr.buddyData.GetRecommendUnit(id);
            }
            else
            {
                buddy = ALDAREX.GameDataMgr.buddyData.GetBuddyUnit(id);
            }
            // The existing unit is overwritten field by field with the incoming values, including
            // relationType itself.
            buddy.id = id;
            buddy.relationType = relationType;
            buddy.Name = name;
            buddy.Power = power;
            buddy.VipLevel = vipLevel;
            buddy.icon = icon;
			buddy.head = head;
			buddy.headFrame = headFrame;
            buddy.unionName = unionName;
            buddy.online = online;
            buddy.lastLogin = lastLogin;
            buddy.canGiveGift = canGiveGift;
            buddy.canReceiveGift = canReceiveGift;
            buddy.Lv = Lv;            
        }
        else
        {
            // No match in the chosen store: a fresh unit is filled with the same fields and added
            // to the store matching relationType.
            BuddyUnit buddy = new BuddyUnit();
            buddy.id = id;
            buddy.relationType = relationType;
            buddy.Name = name;
            buddy.Power = power;
            buddy.VipLevel = vipLevel;
            buddy.icon = icon;
			buddy.head = head;
			buddy.headFrame = headFrame;
            buddy.unionName = unionName;
            buddy.online = online;
            buddy.lastLogin = lastLogin;
            buddy.canGiveGift = canGiveGift;
            buddy.canReceiveGift = canReceiveGift;
            buddy.Lv = Lv;
            if (relationType == 3)
            {
                ALDAREX.GameDataMgr.buddyData.AddWaitingUnit(buddy);
            } else if (relationType == 4)
            {
                ALDAREX.GameDataMgr.buddyData.AddRecommendUnit(buddy);
            }
            else
            {
                ALDAREX.GameDataMgr.buddyData.AddBuddyUnit(buddy);
            }
        }
    }


    // 通过名字添加好友
    public void ReqAddBuddyByName(string name)
    {
        // ResAddBuddyByName reads this object back from serverMsg.self to learn which name was
        // sent.
        Request12303 _msg = new Request12303();
        _msg.name = name;
        JsClient.instance.Request("12303", _msg);
    }
    public void ResAddBuddyByName(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request12303 _msg = (Request12303)serverMsg.self;

            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL_TIP, 0, JSUtil.FormatUIString(40239));
            // Recommendations are removed by name here, while ResAddBuddy removes them by role id.
            ALDAREX.GameDataMgr.buddyData.DeleteRecommend(_msg.name);
            ZEventCenter.DispatchEvent(new ZEvent("EV_BUDDY_ADDBUDDY"));
        }
    }


    // 推送等待列表
    public void PushWaitingList(ServerMessage serverMsg)
    {
        Push12304 _msg = (Push12304)serverMsg.msgBody;

        // Same body check as PushBuddyList: an empty push changes nothing and raises no event.
        if (!serverMsg.hasMsgbody)
        {
            EDebug.Log("推送的接受申请列表为空");
            return;
        }

        Push12304.Acception[] acceptionlist = _msg.acceptList;
        if(null == acceptionlist) {
            return;
        }
        for (int i = 0; i < acceptionlist.Length; i++)
        {
            // Every entry is forced to relationType 3, the waiting store, with both gift flags
            // passed as 0.
            AnalysisBuddy(acceptionlist[i].roleID, 3, acceptionlist[i].name, acceptionlist[i].power, acceptionlist[i].vipLv,
                          acceptionlist[i].icon, acceptionlist[i].unionName, acceptionlist[i].online, acceptionlist[i].lastLogin, 0, 0, acceptionlist[i].lv, acceptionlist[i].head, acceptionlist[i].headFrame);            
        }

        // Only the waiting hint is recomputed; the gift hint keeps its last value.
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_Buddy_Waiting, ALDAREX.GameDataMgr.buddyData.WaitingRedHint() && ALDAREX.GameDataMgr.functionData.IsOpenBuddy());

        ZEventCenter.DispatchEvent(new ZEvent("EV_BUDDY_ACCEPTLIST_PUSH"));
    }


    // 接收好友申请
    public void ReqAcceptBuddy(uint buddyID)
    {
        Request12305 _msg = new Request12305();
        _msg.roleID = buddyID;
        JsClient.instance.Request("12305", _msg);
    }
    public void ResAcceptBuddy(ServerMessage serverMsg)
    {
        // Besides 0, five listed nonzero codes also clear the waiting entry and raise the event.
        // Any other code leaves the waiting store unchanged.
        if (serverMsg.code == 0 || serverMsg.code == 3614
                                || serverMsg.code == 3615
                                || serverMsg.code == 3603
                                || serverMsg.code == 3601
                                || serverMsg.code == 3602)
        {
            Request12305 _msg = (Request12305)serverMsg.self;

            // Removes the role from the waiting store only. The role reaches the buddy store later
            // through a list push or response.
            ALDAREX.GameDataMgr.buddyData.DeleteWaiting(_msg.roleID);

            ZEventCenter.DispatchEvent(new ZEvent("EV_BUDDY_ACCEPTBUDDY"));
        }
    }


    // 推送被删除的好友
    public void PushDeleteBuddy(ServerMessage serverMsg)
    {
        Push12306 _msg = (Push12306)serverMsg.msgBody;

        // A server-sent removal carries a single roleID rather than a list.
        if (!serverMsg.hasMsgbody)
        {
            EDebug.Log("推送的删除好友为空");
            return;
        }

        // The role leaves the buddy store, then both hints are recomputed because the removed
        // buddy may have been the one holding a gift.
        ALDAREX.GameDataMgr.buddyData.DeleteBuddy(_msg.roleID);

        ALDAREX.NotifyMgr.Notify(NotifyType.NT_Buddy_GetGift, ALDAREX.GameDataMgr.buddyData.IsCanGetGift() && ALDAREX.GameDataMgr.functionData.IsOpenBuddy());
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_Buddy_Waiting, ALDAREX.GameDataMgr.buddyData.WaitingRedHint() && ALDAREX.GameDataMgr.functionData.IsOpenBuddy());

        ZEventCenter.DispatchEvent(new ZEvent("EV_BUDDY_REMOVEBUDDY"));
    }


    // 删除好友
    public void ReqRemoveBuddy(uint buddyID)
    {
        Request12307 _msg = new Request12307();
        _msg.roleID = buddyID;
        JsClient.instance.Request("12307", _msg);
    }
    public void ResRemoveBuddy(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request12307 _msg = (Request12307)serverMsg.self;

            // Unlike PushDeleteBuddy, this path does not recompute the red hints after removing
            // the buddy.
            ALDAREX.GameDataMgr.buddyData.DeleteBuddy(_msg.roleID);

            ZEventCenter.DispatchEvent(new ZEvent("EV_BUDDY_REMOVEBUDDY"));
        }        
    }


    // 添加黑名单
    public void ReqAddBalck(uint buddyID)
    {
        Request12309 _msg = new Request12309();
        _msg.roleID = buddyID;
        JsClient.instance.Request("12309", _msg);
    }
    public void ResAddBalck(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            // Success changes no local store; only a tip is shown and the event is raised.
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL_TIP, 0, JSUtil.FormatUIString(40236));
            ZEventCenter.DispatchEvent(new ZEvent("EV_BUDDY_ADDBLACK"));
        }
    }


    // 删除黑名单
    public void ReqRemoveBalck(uint buddyID)
    {
        Request12311 _msg = new Request12311();
        _msg.roleID = buddyID;
        JsClient.instance.Request("12311", _msg);
    }
    public void ResRemoveBalck(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request12311 _msg = (Request12311)serverMsg.self;
            // The role is dropped from the buddy store through DeleteBuddy, the same call used for
            // removing a buddy.
            ALDAREX.GameDataMgr.buddyData.DeleteBuddy(_msg.roleID);
            ZEventCenter.DispatchEvent(new ZEvent("EV_BUDDY_REMOVEBLACK"));
        }        
    }


    // 赠送体力
    public void ReqAway(uint buddyID)
    {
        Request12313 _msg = new Request12313();
        _msg.roleID = buddyID;
        JsClient.instance.Request("12313", _msg);
    }
    public void ResAway(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            // No local data changes on success. The gift flags on BuddyUnit stay as they were
            // until a later list push or response rewrites them.
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL_TIP, 0, JSUtil.FormatUIString(40250));
            ZEventCenter.DispatchEvent(new ZEvent("EV_BUDDY_AWAY"));
        }
    }


    // 一键赠送体力
    public void ReqOneKeyAway()
    {
        // The request carries no role id, unlike ReqAway.
        Request12315 _msg = new Request12315();
        JsClient.instance.Request("12315", _msg);
    }
    public void ResOneKeyAway(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL_TIP, 0, JSUtil.FormatUIString(40250));
            ZEventCenter.DispatchEvent(new ZEvent("EV_BUDDY_ONEKEYAWAY"));
        }
    }


    // 领取体力
    public void ReqGet(uint buddyID)
    {
        Request12317 _msg = new Request12317();
        _msg.roleID = buddyID;
        JsClient.instance.Request("12317", _msg);
    }
    public void ResGet(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            // As with ResAway, canReceiveGift is not cleared locally and the gift hint is not
            // recomputed here.
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL_TIP, 0, JSUtil.FormatUIString(40251));
            ZEventCenter.DispatchEvent(new ZEvent("EV_BUDDY_GET"));
        }
    }


    // 一键领取体力
    public void ReqOneKeyGet()
    {
        Request12319 _msg = new Request12319();
        JsClient.instance.Request("12319", _msg);
    }
    public void ResOneKeyGet(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            // Same tip text as the single claim; only the dispatched event name differs.
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL_TIP, 0, JSUtil.FormatUIString(40251));
            ZEventCenter.DispatchEvent(new ZEvent("EV_BUDDY_ONEKEYGET"));
        }
    }


    // 推荐好友
    public void ReqRecommendList()
    {
        Request12321 _msg = new Request12321();
        JsClient.instance.Request("12321", _msg);
    }
    public void ResRecommendList(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12321 _msg = (Response12321)serverMsg.msgBody;

            // The recommend store is cleared before the body check. A response without a body
            // therefore leaves it empty and still raises EV_BUDDY_RECOMMENDLIST, so the UI can
            // show an empty list.
            ALDAREX.GameDataMgr.buddyData.ClearRecommendList();

            if (!serverMsg.hasMsgbody)
            {                
                ZEventCenter.DispatchEvent(new ZEvent("EV_BUDDY_RECOMMENDLIST"));
                return;
            }

            Response12321.Info[] infoList = _msg.infoList;
            if(null==infoList) {
                return;
            }
            for (int i = 0; i < infoList.Length; i++)
            {
                // Every entry is forced to relationType 4, the recommend store, with both gift
                // flags passed as 0.
                AnalysisBuddy(infoList[i].roleID, 4, infoList[i].name, infoList[i].power, infoList[i].vipLv,
                              infoList[i].icon, infoList[i].unionName, infoList[i].online, infoList[i].lastLogin, 0, 0, infoList[i].lv, infoList[i].head, infoList[i].headFrame);
            }

            ZEventCenter.DispatchEvent(new ZEvent("EV_BUDDY_RECOMMENDLIST"));
        }        
    }


    // 好友列表
    public void ReqBuddyList()
    {
        Request12323 _msg = new Request12323();
        JsClient.instance.Request("12323", _msg);
    }
    public void ResBuddyList(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            // Unlike the recommend response, the buddy store is not cleared first. Roles missing
            // from this response keep their old entries.
            Response12323 _msg = (Response12323)serverMsg.msgBody;

            if (!serverMsg.hasMsgbody)
            {
                EDebug.Log("返回的好友列表为空");
                return;
            }

            Response12323.Friend[] friendList = _msg.friendList;
            if (null == friendList)
            {
                return;
            }
            for (int i = 0; i < friendList.Length; i++)
            {
                // Each friend keeps its own relationType, so some entries may land in the waiting
                // or recommend store instead of the buddy store.
                AnalysisBuddy(friendList[i].roleID, friendList[i].relationType, friendList[i].name, friendList[i].power,
                              friendList[i].vipLv, friendList[i].icon, friendList[i].unionName, friendList[i].online, 
                              friendList[i].lastLogin, friendList[i].canGiveGift, friendList[i].canReceiveGift, friendList[i].lv, friendList[i].head, friendList[i].headFrame);                
            }

            // No red hints are recomputed on this path, unlike PushBuddyList.
            ZEventCenter.DispatchEvent(new ZEvent("EV_BUDDY_BUTTYLIST"));
        }
    }


    // 等待待确认列表
    public void ReqWaitingList() {
        Request12325 _msg = new Request12325();
        JsClient.instance.Request("12325", _msg);
    }
    public void ResWaitingList(ServerMessage serverMsg) {
        if (serverMsg.code == 0) {
            Response12325 _msg = (Response12325)serverMsg.msgBody;

            if (!serverMsg.hasMsgbody) {
                EDebug.Log("返回的好友申请列表为空");
                return;
            }

            // The waiting store is not cleared first; entries are merged as relationType 3 with
            // gift flags 0.
            Response12325.Acception[] acceptList = _msg.acceptList;
            if (null == acceptList) {
                return;
            }
            for (int i = 0; i < acceptList.Length; i++) {
                AnalysisBuddy(acceptList[i].roleID, 3, acceptList[i].name, acceptList[i].power,
                              acceptList[i].vipLv, acceptList[i].icon, acceptList[i].unionName, acceptList[i].online, 
                              acceptList[i].lastLogin, 0, 0, acceptList[i].lv, acceptList[i].head, acceptList[i].headFrame);
            }

            ZEventCenter.DispatchEvent(new ZEvent("EV_BUDDY_WAITINGLIST"));
        }
    }


    // 拒绝添加好友
    public void ReqRejectBuddy(uint BuddyID)
    {
        Request12327 _msg = new Request12327();
        _msg.roleID = BuddyID;
        JsClient.instance.Request("12327", _msg);
    }
    public void ResRejectBuddy(ServerMessage serverMsg)
    {
        // Accepts the same set of codes as ResAcceptBuddy.
        if (serverMsg.code == 0 || serverMsg.code == 3614
                                || serverMsg.code == 3615
                                || serverMsg.code == 3603
                                || serverMsg.code == 3601
                                || serverMsg.code == 3602)
        {
            Request12327 _msg = (Request12327)serverMsg.self;

            ALDAREX.GameDataMgr.buddyData.DeleteWaiting(_msg.roleID);
            // Unlike ResAcceptBuddy, this path recomputes the waiting hint after removing the
            // entry.
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_Buddy_Waiting, ALDAREX.GameDataMgr.buddyData.WaitingRedHint() && ALDAREX.GameDataMgr.functionData.IsOpenBuddy());
            ZEventCenter.DispatchEvent(new ZEvent("EV_BUDDY_REJECTBUDDY"));
        }
    }


    // 一键关注推荐好友
    public void ReqOneKeyAddBuddy(List<object> IDlist)
    {
        Request12329 _msg = new Request12329();
        // The list is copied into an array; a null list throws here before anything is sent.
        _msg.roleList = IDlist.ToArray();
        JsClient.instance.Request("12329", _msg);
    }
    public void ResOneKeyAddBuddy(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL_TIP, 0, JSUtil.FormatUIString(40239));
            // On success the whole recommend store is cleared, not only the ids that were sent.
            ALDAREX.GameDataMgr.buddyData.ClearRecommendList();
            ZEventCenter.DispatchEvent(new ZEvent("EV_BUDDY_ADDBUDDY"));
        }
    }


}
