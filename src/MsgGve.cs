/*
 * Binds the game's GVE team and dungeon network commands to the shared GveData state. Init
 * registers one handler for each command ID. Each Req method builds a request object and sends it
 * through JsClient. The matching Res or Push handler applies the server reply to GveData and then
 * dispatches a panel event so the UI can refresh. Many response handlers read their inputs back
 * from the echoed request in serverMsg.self rather than from the reply body. Init must run before
 * any reply arrives, because every handler works through the data it caches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using ZMG;

/// <summary>
/// Lazily created singleton that owns no GVE state itself; it only moves data between JsClient,
/// GveData and other game data managers.
/// </summary>
public class MsgGve
{
    /// <summary>
    /// GVE state shared with the rest of the game, fetched in Init; until Init runs it is null and
    /// any handler touching it would throw.
    /// </summary>
    private GveData _data;

    protected static MsgGve _instance;
    /// <summary>
    /// The getter creates the instance on first use but does not call Init, so callers still have
    /// to call Init themselves.
    /// </summary>
    public static MsgGve Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgGve();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Listeners are keyed by the command number as a string, so each ID is converted with ToString
    /// before it is registered. _data is assigned first so that it is set before any handler is
    /// bound.
    /// </summary>
    public void Init()
    {
        _data = ALDAREX.GameDataMgr.gveData;
        JsClient.instance.AddEventListener(16401.ToString(), ResIsOffLine);
        JsClient.instance.AddEventListener(16402.ToString(), PushAllFBInfo);
        JsClient.instance.AddEventListener(16403.ToString(), ResWeekInfo);
        JsClient.instance.AddEventListener(16404.ToString(), PushTeamPlayerInfoChange);
        JsClient.instance.AddEventListener(16405.ToString(), ResReLine);
        JsClient.instance.AddEventListener(16406.ToString(), PushPlayerReqJoinTeam);
        JsClient.instance.AddEventListener(16407.ToString(), ResCreatFB);
        JsClient.instance.AddEventListener(16408.ToString(), PushLeaderAudioJoin);
        JsClient.instance.AddEventListener(16409.ToString(), ResChangeTeamLeader);
        JsClient.instance.AddEventListener(16410.ToString(), PushReqerIsCanJoin);
        JsClient.instance.AddEventListener(16411.ToString(), ResAreadyCreatTeamList);
        JsClient.instance.AddEventListener(16412.ToString(), PushInvationFriendJoin);
        JsClient.instance.AddEventListener(16413.ToString(), ResJoinTeam);
        JsClient.instance.AddEventListener(16414.ToString(), PushWeekInfo);
        JsClient.instance.AddEventListener(16415.ToString(), ResChangeReadyState);
        JsClient.instance.AddEventListener(16416.ToString(), PushBeginFight);
        JsClient.instance.AddEventListener(16417.ToString(), ResInvationFriend);
        JsClient.instance.AddEventListener(16418.ToString(), PushFBFail);
        JsClient.instance.AddEventListener(16419.ToString(), ResBeginFighting);
        JsClient.instance.AddEventListener(16420.ToString(), PushChapterEnd);
        JsClient.instance.AddEventListener(16421.ToString(), ResAudioPlayer);
        JsClient.instance.AddEventListener(16422.ToString(), PushFBWin);
        JsClient.instance.AddEventListener(16423.ToString(), ResDontJoinTeam);

        // From 16424 on, only odd command IDs are bound here, while 16401 to 16423 are bound
        // consecutively.
        JsClient.instance.AddEventListener(16424.ToString(), PushGetOutTeam);
        JsClient.instance.AddEventListener(16425.ToString(), ResEnterScene);
        JsClient.instance.AddEventListener(16427.ToString(), ResOutScene);
        JsClient.instance.AddEventListener(16429.ToString(), ResQuitTeam);
        JsClient.instance.AddEventListener(16431.ToString(), ResGetReward);
        JsClient.instance.AddEventListener(16433.ToString(), ResClearReqList);
        JsClient.instance.AddEventListener(16435.ToString(), ResGveIsOpen);
        JsClient.instance.AddEventListener(16437.ToString(), ResLookOther);
        JsClient.instance.AddEventListener(16439.ToString(), ResMoneyReward);
    }
    /// <summary>
    /// 16401 请求是否过离线
    /// </summary>
    public void ReqIsOffLine()
    {
        // req.cmd carries the command ID, so the reply is routed back to ResIsOffLine by the
        // listener registered in Init.
        Request16401 req = new Request16401();
        JsClient.instance.Request(req.cmd, req);
    }

    public void ResIsOffLine(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16401 msgBody = (Response16401)serverMsg.msgBody;
            if (msgBody != null)
            {
                // The offline record is forwarded when both times are non-zero, for example
                // offlineTime 120 and serverTime 5000, or when needReConnect is 1, in which case
                // zero times are passed through as they are. Both values are narrowed to int.
                if ((msgBody.offlineTime != 0 && msgBody.serverTime != 0) || msgBody.needReConnect == 1)
                {
                    _data.ResIsOffLine((int)msgBody.offlineTime,(int)msgBody.serverTime);
                }
            }
        }
    }

    /// <summary>
    /// Guards ReqGetReward. It is cleared when a claim is sent and set back at the start of
    /// ResGetReward, so only one 16431 request is in flight at a time.
    /// </summary>
    public bool is16431ResOk = true;
    /// <summary>
    /// Same in-flight guard for ReqMoneyReward and ResMoneyReward (command 16439).
    /// </summary>
    public bool is16439ResOK = true;
    public void PushAllFBInfo(ServerMessage serverMsg)
    {
        Push16402 msgBody = (Push16402)serverMsg.msgBody;
        // Full dungeon snapshots are ignored while GveData reports a chapter end. The body is
        // passed on without a null check or a code check.
        if (!_data.pushChapterEnd)
        {
            _data.PushAllFBInfo(msgBody);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(PanelEventID.EV_GVEUPDATEALLDATA));
        }
    }

    public void ReqWeekInfo(bool _isOpenEnterFace)
    {
        // The flag is stored before sending so that ResWeekInfo can decide later whether to open
        // the entrance face; the request itself carries no fields.
        _data.isOpenEnterFace = _isOpenEnterFace;
        Request16403 req = new Request16403();
        JsClient.instance.Request(req.cmd, req);
    }

    public void ResWeekInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16403 msgBody = (Response16403)serverMsg.msgBody;
            if (msgBody != null)
            {
                _data.ResWeekInfo(msgBody.list);
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(PanelEventID.EV_GVEWEEKINFO));
                // The entrance face opens only when the request asked for it. ResGveIsOpen passes
                // false, so its automatic refresh stays silent.
                if (_data.isOpenEnterFace)
                {
                    ALDAREX.FaceCenter.OpenGveEntranceFace();
                }
            }
            // Runs for every successful reply, even when the body is null.
            ALDAREX.GameDataMgr.quickSweepData.UpdateQSFace();
        }
    }

    public void PushTeamPlayerInfoChange(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Push16404 msgBody = (Push16404)serverMsg.msgBody;
            if (msgBody != null)
            {
                _data.PushTeamPlayerInfoChange(msgBody.rolesInfo);
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(PanelEventID.EV_GVETEAMINFOCHANGE));
            }
        }
    }

    /// <summary>
    /// 16405 请求重连
    /// </summary>
    public void ReqReLine(uint isReqReLine = 0, uint isNeedOpenFace = 0)
    {
        // Only the value 1 counts as true, so 2 is treated as false. isNeedOpenFace is kept on the
        // client only; just isReqReLine goes into the request.
        _data.isReqReLine = isReqReLine == 1;
        _data.isNeedOpenFace = isNeedOpenFace == 1;
        Request16405 req = new Request16405();
        req.isReconnect = isReqReLine;
        JsClient.instance.Request(req.cmd, req);
    }

    public void ResReLine(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16405 msgBody = (Response16405)serverMsg.msgBody;
            // The body is handed to GveData without a null check.
            _data.ResReLine(msgBody);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(PanelEventID.EV_GVERELINE));
        }
    }

    public void PushPlayerReqJoinTeam(ServerMessage serverMsg)
    {
        // Join applications are handled only when the local player is the leader of a team;
        // otherwise they are logged and dropped.
        if (_data.self==null || !_data.self.isLeaderInTeam)
        {
            EDebug.LogWarning("收到入队申请时不在队伍中或不是队长");
            return;
        }

        Push16406 msgBody = (Push16406)serverMsg.msgBody;
        if (msgBody != null&&msgBody.reqJoinList!=null)
        {
            _data.PushPlayerReqJoinTeam(msgBody.reqJoinList);
        }
        // The red-dot event is dispatched even when the body or its list is null, as long as the
        // leader check passed.
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(PanelEventID.EV_GVEHAVEPLAYERJIONTEAMRED));
    }

    public void ReqCreatFB(GveCreatFBInfo info)
    {
        // A null info sends nothing. The dungeon type, difficulty and required power enum/int
        // values are cast to uint for the wire.
        if (info!=null)
        {
            Request16407 req = new Request16407();
            req.type = (uint)info.selectFBtype;
            req.degree = (uint)info.selectDiftype;
            req.needPower = (uint)info.limitReqPower;
            JsClient.instance.Request(req.cmd, req);
        }
    }

    public void ResCreatFB(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16407 msgBody = (Response16407)serverMsg.msgBody;
            if (msgBody != null)
            {
                // On success the local player owns the new team: its ID is stored and the dungeon
                // state moves to Ready before the UI is told.
                _data.selfTeamUid=msgBody.teamID;
                _data.FBState = GveFBState.Ready;
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(PanelEventID.EV_GVECREATFBOK));
            }
        }
    }

    public void PushLeaderAudioJoin(ServerMessage serverMsg)
    {
        Push16408 msgBody = (Push16408)serverMsg.msgBody;
        if (msgBody != null)
        {
            _data.PushLeaderAudioJoin(msgBody.list);
        }
    }

    public void ReqChangeTeamLeader(uint roleID,uint operateType)
    {
        // The reply handler ResChangeTeamLeader does nothing, so this request changes no local
        // state by itself.
        Request16409 req = new Request16409();
        req.roleID = roleID;
        req.operateType = operateType;
        JsClient.instance.Request(req.cmd, req);
    }

    public void ResChangeTeamLeader(ServerMessage serverMsg)
    {
    }

    public void PushReqerIsCanJoin(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Push16410 msgBody = (Push16410)serverMsg.msgBody;
            if (msgBody != null)
            {
                // canJoin is mapped to a bool where only 1 means the applicant may join.
                _data.PushReqerIsCanJoin(msgBody.roleID, msgBody.roleName, msgBody.canJoin == 1);
            }
        }
    }

    /// <summary>
    /// 16411 请求已建队伍
    /// </summary>
    public void ReqAreadyCreatTeamList(int areaID)
    {
        // The area ID travels in the num field. ResAreadyCreatTeamList reads it back from the
        // echoed request to know which area the list belongs to.
        Request16411 req = new Request16411();
        req.num = (uint)areaID;
        JsClient.instance.Request(req.cmd, req);
    }

    public void ResAreadyCreatTeamList(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16411 msgBody = (Response16411)serverMsg.msgBody;
            Request16411 request = (Request16411)serverMsg.self;
            if (msgBody != null)
            {
                // The team count and the list come from the reply, but the area comes from the
                // request, so the list is filed under the area that was asked for.
                _data.ResAreadyCreatTeamList((int)request.num, (int)msgBody.teamNum, msgBody.list);
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(PanelEventID.EV_GVEREFTEAMLIST));
            }
        }
    }

    public void PushInvationFriendJoin(ServerMessage serverMsg)
    {
        // The player's own setting gates invitations. When it is off, the push is only logged and
        // no UI event is raised.
        if (ALDAREX.GameDataMgr.playerData.isGveInvation)
        {
            Push16412 msgBody = (Push16412)serverMsg.msgBody;
            if (msgBody != null)
            {
                _data.PushInvationFriendJoin(msgBody.type, msgBody.chapterID, msgBody.teamID, msgBody.leaderID, msgBody.leaderName);
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(PanelEventID.EV_GVEINVITATIONFRIENDTIPS));
            }
        }
        else
        {
            EDebug.LogWarning("屏蔽Gve邀请中");
        }
    }

    /// <summary>
    /// isNeedProving defaults to 1. With 0, ResJoinTeam treats the reply as a direct join;
    /// otherwise it treats it as a sent application.
    /// </summary>
    public void ReqJoinTeam(string teamUid,int fbType, int isNeedProving = 1)
    {
        Request16413 req = new Request16413();
        req.teamID = teamUid;
        req.type = (uint)fbType;
        req.isNeedProving = (uint)isNeedProving;
        JsClient.instance.Request(req.cmd, req);
    }

    public void ResJoinTeam(ServerMessage serverMsg)
    {
        Request16413 request = (Request16413)serverMsg.self;
        Response16413 msgBody = (Response16413)serverMsg.msgBody;

        // The branch is chosen from the echoed request, not from the reply, so the same command
        // carries two different outcomes.
        if (request.isNeedProving == 0)
        {
            if (serverMsg.code == 0)
            {
                // On a direct join, pending audit team IDs and any friend invitation are dropped
                // before the join is applied.
                _data.ClearAuditTeamID();
                _data.ClearFriendInvationInfo();

                _data.ResJoinTeam(msgBody);
            }
            else
            {
                // For any failure other than code 1018, that team is removed from the audit list.
                // Then the checking flag is reset and both the cached audit IDs and the friend
                // invitation are rechecked, so the next candidate can be tried.
                if (serverMsg.code !=  1018)
                {
                    _data.RemoveAuditTeamID(request.teamID);
                }
                _data.isCheckIng = false;
                _data.CheckCacheAuditTeamID();
                _data.CheckFriendInvitation();
            }
        }
        else
        {
            if (serverMsg.code == 0)
            {
                // When applying, success only shows a tip and marks that team's ask state as
                // Reqing; failures in this branch change nothing.
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIP, 0, new object[] { JSUtil.FormatUIString(200337) });
                _data.ChangeAskState(request.teamID, GveReqState.Reqing);
            }
        }
        // Dispatched on every reply in both branches, success or failure, carrying the requested
        // team ID.
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(PanelEventID.EV_GVEJIONTEAMREQSENDOK, request.teamID));
    }

    public void PushWeekInfo(ServerMessage serverMsg)
    {
        Push16414 msgBody = (Push16414)serverMsg.msgBody;
        if (msgBody!=null)
        {
            _data.PushWeekInfo(msgBody.list);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(PanelEventID.EV_GVEWEEKINFO));
        }
    }

    public void ReqChangeReadyState(uint isReady)
    {
        Request16415 req = new Request16415();
        // The value is sent as given; ResChangeReadyState ignores the reply.
        req.state = isReady;
        JsClient.instance.Request(req.cmd, req);
    }

    public void ResChangeReadyState(ServerMessage serverMsg)
    {
    }

    public void PushBeginFight(ServerMessage serverMsg)
    {
        Push16416 msgBody = (Push16416)serverMsg.msgBody;
        // No code or null check here; GveData receives the body as is.
        _data.PushBeginFighting(msgBody);
    }

    /// <summary>
    /// 16417 请求邀请游戏好友加入 
    /// </summary>
    /// <param name="friendRoleIDList"></param>
    public void ReqInvationFriend(List<uint> friendRoleIDList)
    {
        // A null or empty list sends nothing.
        if (friendRoleIDList == null||friendRoleIDList.Count <= 0)
        {
            return;
        }
        Request16417 req = new Request16417();
        // The array is built with one entry per friend ID, in the caller's order.
        req.roleList = new Request16417.RoleList[friendRoleIDList.Count];
        for (int i = 0; i < friendRoleIDList.Count; i++)
        {
            req.roleList[i] = new Request16417.RoleList();
            req.roleList[i].roleID = friendRoleIDList[i];
        }

        JsClient.instance.Request(req.cmd, req);
    }

    public void ResInvationFriend(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request16417 request = (Request16417)serverMsg.self;
            List<BuddyUnit> buddyUnits = ALDAREX.GameDataMgr.buddyData.GetBuddyList();
            // Every invited ID that is still in the buddy list gets the current server time as its
            // last invitation time. IDs not in the list are skipped.
            for (int i = 0; i < request.roleList.Length; i++)
            {
                BuddyUnit buddyUnit= buddyUnits.Find(t=>t.id== request.roleList[i].roleID);
                if (buddyUnit!=null)
                {
                    buddyUnit.lastInvitationTime = ZMG.TimeMgr.serverTime;
                }
            }

            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(PanelEventID.EV_GVEINVATIONFRIENDSENDOK,true));
        }
    }

    public void PushFBFail(ServerMessage serverMsg)
    {
        Push16418 msgBody = (Push16418)serverMsg.msgBody;
        if (msgBody!=null)
        {
            // The failure event fires only for the local team. An empty team ID in the push never
            // matches, even when selfTeamUid is empty too.
            if (!string.IsNullOrEmpty(msgBody.teamID)&&_data.selfTeamUid==msgBody.teamID)
            {
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(PanelEventID.EV_GVEFBCHELLENGEFAIL));
            }
        }
    }

    public void ReqBeginFighting()
    {
        Request16419 req = new Request16419();
        JsClient.instance.Request(req.cmd, req);
    }

    public void ResBeginFighting(ServerMessage serverMsg)
    {
    }

    public void PushChapterEnd(ServerMessage serverMsg)
    {
        Push16420 msgBody = (Push16420)serverMsg.msgBody;
        // The chapter-end push is routed to GveData.PushChapterFail, and the chapter-fail event
        // follows without a null check.
        _data.PushChapterFail(msgBody);
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(PanelEventID.EV_GVECHAPTERCHELLENGEFAIL));
    }

    public void ReqAudioPlayer(uint roleID,uint isAgree)
    {
        Request16421 req = new Request16421();
        req.roleID = roleID;
        req.isAgree = isAgree;
        JsClient.instance.Request(req.cmd, req);
    }

    public void ResAudioPlayer(ServerMessage serverMsg)
    {
        if (serverMsg.code==0)
        {
            Request16421 msgBody = (Request16421)serverMsg.self;
            // The role is read from the echoed request and removed from the join list whether the
            // leader agreed or refused.
            _data.RemoveJionInfo(msgBody.roleID);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(PanelEventID.EV_GVEAUDIOOTHERJOIN));
        }
    }

    public void PushFBWin(ServerMessage serverMsg)
    {
        // The list is cleared and the state set to End before the body is checked, so a win
        // without rewards leaves an empty reward queue.
        _data.trueRewardList.Clear();
        _data.FBState = GveFBState.End;
        Push16422 msgBody = (Push16422)serverMsg.msgBody;
        if (msgBody!=null && msgBody.isReward != 0 && msgBody.rewardList != null && msgBody.rewardList.Length != 0)
        {
            // Each entry with items becomes one box, in order. For example, three entries where
            // the second has a null itemList give two boxes, taken from the first and the third.
            for (int i = 0; i < msgBody.rewardList.Length; i++)
            {
                if (msgBody.rewardList[i].itemList != null)
                {
                    GveRewardBox box = new GveRewardBox();
                    box.boxID = msgBody.rewardList[i].id;
                    for (int j = 0; j < msgBody.rewardList[i].itemList.Length; j++)
                    {
                        PropUnit prop = new PropUnit();
                        prop.id = msgBody.rewardList[i].itemList[j].itemID;
                        prop.num= msgBody.rewardList[i].itemList[j].itemNum;
                        box.propList.Add(prop);
                    }
                    _data.trueRewardList.Add(box);
                }
            }
        }
    }

    public void ReqDontJoinTeam(string[] teamIDs)
    {
        // A null or empty array sends nothing.
        if (teamIDs==null || teamIDs.Length == 0)
        {
            return;
        }
        Request16423 req = new Request16423();
        req.teamIDs = teamIDs;
        JsClient.instance.Request(req.cmd, req);
    }

    public void ResDontJoinTeam(ServerMessage serverMsg)
    {
        if (serverMsg.code==0)
        {
            // Only success resets the checking flag and moves on to the next cached audit team ID.
            _data.isCheckIng = false;
            _data.CheckCacheAuditTeamID();
        }
    }

    public void PushGetOutTeam(ServerMessage serverMsg)
    {
        // The tip is shown first, then local team state is cleared, with no check of the message
        // body.
        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIP, 0, new object[] { JSUtil.FormatUIString(200306) });
        _data.QuitTeam();
    }

    public void ReqEnterScene(uint sceneID)
    {
        Request16425 req = new Request16425();
        // The scene ID is sent as customID. ResEnterScene echoes it from the request in its event,
        // so listeners learn which scene may be entered.
        req.customID = sceneID;
        JsClient.instance.Request(req.cmd, req);
    }

    public void ResEnterScene(ServerMessage serverMsg)
    {
        if (serverMsg.code==0)
        {
            Request16425 msgBody = (Request16425)serverMsg.self;
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(PanelEventID.EV_GVESCENECANENTER, msgBody.customID));
        }
    }

    public void ReqOutScene(uint sceneID, uint isSuccess)
    {
        Request16427 req = new Request16427();
        req.customID = sceneID;
        // isSuccess is passed through unchanged; ResOutScene ignores the reply.
        req.isSuccess = isSuccess;
        JsClient.instance.Request(req.cmd, req);
    }

    public void ResOutScene(ServerMessage serverMsg)
    {
    }

    public void ReqQuitTeam()
    {
        Request16429 req = new Request16429();
        JsClient.instance.Request(req.cmd, req);
    }

    public void ResQuitTeam(ServerMessage serverMsg)
    {
        // Local team state is cleared on success and also on each listed error code. Any other
        // code leaves the team as it was.
        if (serverMsg.code == 0
            || serverMsg.code == 61155 || serverMsg.code == 31540
            || serverMsg.code == 31550 || serverMsg.code == 31543
            || serverMsg.code == 61160)
        {
            _data.QuitTeam();
        }
    }

    public void ReqGetReward(uint boxID, uint falseBoxID)
    {
        // While a claim is pending, further calls are dropped silently and the caller gets no
        // signal.
        if (is16431ResOk)
        {   
            is16431ResOk = false;
            Request16431 req = new Request16431();
            req.falseID = falseBoxID;
            req.id = boxID;
            JsClient.instance.Request(req.cmd, req);
        }
        
    }

    public void ResGetReward(ServerMessage serverMsg)
    {
        // The guard is reset before the code check, so a failed claim also allows the next one.
        is16431ResOk = true;
        if (serverMsg.code == 0)
        {
            Request16431 request = (Request16431)serverMsg.self;
            // The box matched by the request's falseID is marked as already taken; an unknown ID
            // marks nothing.
            GveRewardBox falseBox = _data.falseRewardList.Find(p => p.boxID == request.falseID);
            if (falseBox != null)
            {
                falseBox.isAlreadyGet = true;
            }

            // trueRewardList is consumed first-in, first-out. Each successful claim pays out the
            // oldest box, so two queued boxes need two claims. The box face closes before the
            // items are added and the rewards face opens.
            if (_data.trueRewardList.Count>0)
            {
                ALDAREX.FaceCenter.CloseBoxRewardsFace();
                ALDAREX.GameDataMgr.propData.AddRewardsList(_data.trueRewardList[0].propList);
                ALDAREX.FaceCenter.OpenRewardsFace();
                _data.trueRewardList.RemoveAt(0);
            }

            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(PanelEventID.EV_GVEGETREWARDE));
        }
    }

    public void ReqClearReqList(uint[] roleIDs)
    {
        if (roleIDs== null || roleIDs.Length==0)
        {
            return;
        }

        // Each role ID is converted to its decimal string because the request field is a string
        // array.
        string[] temp = new string[roleIDs.Length];
        for (int i = 0; i < roleIDs.Length; i++)
        {
            temp[i] = roleIDs[i].ToString();
        }

        Request16433 req = new Request16433();
        req.roleID = temp;
        JsClient.instance.Request(req.cmd, req);
    }

    public void ResClearReqList(ServerMessage serverMsg)
    {
        if (serverMsg.code==0)
        {
            // Success clears every pending join application, not only the roles that were sent.
            _data.ClearAllJoinInfo();
        }
    }

    public void ReqGveIsOpen()
    {
        Request16435 req = new Request16435();
        JsClient.instance.Request(req.cmd, req);
    }

    public void ResGveIsOpen(ServerMessage serverMsg)
    {
        if (serverMsg.code==0)
        {
            Response16435 msgBody = (Response16435)serverMsg.msgBody;
            // Only 1 means open. When open, week info is fetched with the entrance face
            // suppressed.
            _data.isGveOpen = msgBody.isOpen == 1;
            if (_data.isGveOpen)
            {
                ReqWeekInfo(false);
            }
        }
    }

    public void ReqLookOther(uint roleID)
    {
        Request16437 req = new Request16437();
        req.roleID = roleID;
        JsClient.instance.Request(req.cmd, req);
    }

    public void ResLookOther(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.msgBody != null)
        {
            Response16437 msg = (Response16437)serverMsg.msgBody;
            uint otherID = msg.roleID;

            // A fresh OtherPlayer replaces the previous one on every successful reply, so data
            // from an earlier lookup does not carry over.
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer = new OtherPlayer();
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.roleId = otherID;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.name = msg.name;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.icon = msg.icon;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.head = msg.head;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.headFrame = msg.headFrame;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.lv = msg.lv;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.exp = msg.exp;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.vipLv = msg.vipLv;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.unionName = msg.unionName;
            if (msg.giftRightArr != null)
            {
                // Gift rights are copied field by field into the Response10033 element type that
                // OtherPlayer stores.
                Response10033.GiftRightArr[] list = new Response10033.GiftRightArr[msg.giftRightArr.Length];
                for (int i = 0; i < list.Length; i++)
                {
                    list[i] = new Response10033.GiftRightArr();
                    list[i].isOpen = msg.giftRightArr[i].isOpen;
                    list[i].overTime = msg.giftRightArr[i].overTime;
                    list[i].rightsGiftID = msg.giftRightArr[i].rightsGiftID;
                    list[i].startTime = msg.giftRightArr[i].startTime;
                }
                ALDAREX.GameDataMgr.playerData.currentOtherPlayer.giftRightArrList = list;
            }

            OtherPlayer otherPlayer=ALDAREX.GameDataMgr.arenaData.GetOtherPlayer(otherID);
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.power = otherPlayer != null?otherPlayer.power: msg.power;//优先使用竞技场的数据
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.uPower = msg.power;//玩家本身的战力必须更新
            Response16437.Fighting[] fights = msg.fightingList;//出站英雄列表
            foreach (Response16437.Fighting fighting in fights)
            {
                // Slots with a hero ID of 0 or less are empty and stay out of the lookup by hero.
                // fightingArr below keeps every slot, empty ones included, in reply order.
                if (fighting.heroID > 0)
                {
                    int heroID = fighting.heroID;

                    Fighting temp = new Fighting();
                    temp.heroID = heroID;
                    temp.location = fighting.location;
                    ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingDic.Add(heroID, temp);
                }
            }

            //储存出站
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingArr=new PlayerData.FightingPos[fights.Length];
            for (int i = 0; i < fights.Length; i++)
            {
                ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingArr[i]=new PlayerData.FightingPos();
                ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingArr[i].heroID = fights[i].heroID;
                ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingArr[i].location = fights[i].location;
            }

            Response16437.HeroInfo[] heroArr = msg.heroList;//英雄数据
            foreach (Response16437.HeroInfo heroInfo in heroArr)
            {
                uint id = heroInfo.heroID;
                HeroUnit hero = new HeroUnit(id);
                // A hero's location comes from the lineup entry with the same ID. If several
                // entries match, the last one wins; heroes not in the lineup keep the HeroUnit
                // default.
                for (int i = 0; i < fights.Length; i++)
                {
                    if (fights[i].heroID==id)
                    {
                        hero.location = fights[i].location;
                    }
                }

                // Basic info is parsed first, then skills, attributes, equipment and hallows, each
                // writing onto the same HeroUnit before it is stored under its ID.
                AnalysisHeroInfo(hero, heroInfo);
                AnalysisHeroSkills(hero, heroInfo.skillList != null ? heroInfo.skillList : null);

                Response16437.HeroInfo.AttInfo attInfo = heroInfo.attInfo;
                AnalysisHeroAttribute(hero, attInfo);
                AnalysisHeroEquip(hero, heroInfo.equipList);
                MsgHero.Instance.AnalysisHeroHallows(hero, heroInfo.hallowsList);
                ALDAREX.GameDataMgr.playerData.currentOtherPlayer.heroInfoDic.Add(id, hero);
            }

            //势力科技
            if (msg.unionST != null)
            {
                // This list lives in the shared faction data manager, so viewing another player
                // overwrites it. Only techs with a level above 0 are kept.
                ALDAREX.GameDataMgr.shiLiData.heroproList.Clear();
                for (int i = 0; i < msg.unionST.Length; i++)
                {
                    if (msg.unionST[i].lv > 0)
                    {
                        ShiliScienceInfo shiLiInfo = new ShiliScienceInfo(msg.unionST[i].id, 0, msg.unionST[i].lv);
                        ALDAREX.GameDataMgr.shiLiData.heroproList.Add(shiLiInfo);
                    }
                }
            }

            //阵法数据
            ALDAREX.GameDataMgr.embattleData.NodeData.Clear();
            // Both formation lists are cleared before the null checks. A reply without full
            // formation data therefore leaves them empty rather than holding older values.
            ALDAREX.GameDataMgr.embattleData.TreeData.Clear();
            if (msg.embattle!=null && msg.embattle.embattle !=null && msg.embattle.isActivatedList != null)
            {
                for (int i = 0; i < msg.embattle.embattle.Length; i++)
                {
                    // Only nodes with a level above 0 and trees with a non-zero activation value
                    // are added.
                    if (msg.embattle.embattle[i].lv > 0) 
                    {
                        EmBattleCombatNodeData data = new EmBattleCombatNodeData(msg.embattle.embattle[i].id, msg.embattle.embattle[i].lv);
                        ALDAREX.GameDataMgr.embattleData.NodeData.Add(data);
                    }
                }
                for (int i = 0; i < msg.embattle.isActivatedList.Length; i++)
                {
                    if (msg.embattle.isActivatedList[i].isActivated != 0)
                    {
                        EmBattleCombatTreeData data = new EmBattleCombatTreeData(msg.embattle.isActivatedList[i].id, msg.embattle.isActivatedList[i].isActivated);
                        ALDAREX.GameDataMgr.embattleData.TreeData.Add(data);
                    }
                }
            }
            // Fired last, after all shared data has been filled, with the viewed role ID.
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(PanelEventID.EV_GVEOPENLOOKOTHERFACE, otherID));
        }
    }

    /// <summary>
    /// Copies the wire hero fields onto the unit, casting the numeric state, lineup and evolve
    /// level into their enums. A pet is built only when petInfo is present; otherwise wearPet is
    /// cleared.
    /// </summary>
    private void AnalysisHeroInfo(HeroUnit hero, Response16437.HeroInfo jobj)
    {
        hero.id = jobj.heroID;
        hero.state = (HERO_STATE)(int)jobj.state;
        hero.lv = jobj.lv;
        hero.exp = jobj.exp;
        hero.starLevel = jobj.starLevel;
        hero.heroAwakeLv = jobj.awakeLv;
        hero.soulLevel = jobj.soulLevel;
        hero.lineup = (HERO_LINEUP)(int)jobj.location;
        hero.quatily = (HERO_EVOLVE_LEVEL)(int)jobj.evolveLevel;
        hero.power = jobj.power;
        hero.wearPetId = jobj.petID;
        hero.godEquipStarLv = jobj.heavenStars;
        if (jobj.petInfo != null)
        {
            hero.wearPet = new PetUnit(jobj.petID, jobj.petInfo.petItemID);
            hero.wearPet.Assin(jobj.petInfo);
        }
        else
        {
            hero.wearPet = null;
        }

        // 秘籍
        if (jobj.secretBookList != null)
        {
            for (int i = 0; i < jobj.secretBookList.Length; i++)
            {
                var temp = new ArmsBookUnit(jobj.secretBookList[i].excelID);
                temp.Assin(jobj.secretBookList[i]);
                // Book positions are 1-based: position 1 goes to slot 0. A position of 0 or one
                // beyond the slot count would index outside armsBookList.
                hero.armsBookList[(int)jobj.secretBookList[i].position - 1] = temp;
            }
        }

        AnalysisHeroEquip(hero, jobj.equipList);
    }

    /// <summary>
    /// Only skills already present in hero.skillList are updated; skill IDs in the reply that match
    /// none are ignored. Each match gets its level and is marked with state 1.
    /// </summary>
    private void AnalysisHeroSkills(HeroUnit hero, Response16437.HeroInfo.skillInfo[] jarr)
    {
        if (jarr == null)
        {
            return;
        }

        for (int i = 0; i < jarr.Length; i++)
        {
            for (int j = 0; j < hero.skillList.Count; j++)
            {
                if (hero.skillList[j].id == jarr[i].skillID)
                {
                    hero.skillList[j].level = jarr[i].level;
                    hero.skillList[j].state = 1;
                }
            }
        }
    }

    /// <summary>
    /// One EquipUnit is built per entry. Its slot is taken from equip.EquipType, read after equipId
    /// has been set, and handed to AssinEquipData.
    /// </summary>
    private void AnalysisHeroEquip(HeroUnit hero, Response16437.HeroInfo.Equip[] jarr)
    {
        if (jarr == null)
        {
            return;
        }

        for (int i = 0; i < jarr.Length; i++)
        {
            EquipUnit equip = new EquipUnit();
            equip.id = jarr[i].itemID;
            equip.equipId = jarr[i].equipID;
            equip.heroId = jarr[i].heroID;
            equip.strengthenLv = jarr[i].strengthenLevel;
            equip.refineLv = jarr[i].refineLevel;
            equip.strengthenCurExp = jarr[i].strengthenValue;
            equip.refineCurExp = jarr[i].refineValue;
            equip.state = jarr[i].state;
            equip.starsLv = jarr[i].starLevel;
            hero.AssinEquipData(equip, equip.EquipType);
        }
    }

    /// <summary>
    /// Copies the attribute block one field at a time; the wire field destory feeds hero.destroy.
    /// </summary>
    private void AnalysisHeroAttribute(HeroUnit hero, Response16437.HeroInfo.AttInfo jobj)
    {
        hero.attack = jobj.attack;
        hero.phy_def = jobj.phy_def;
        hero.mag_def = jobj.mag_def;
        hero.hp = jobj.hp;
        hero.hitrate = jobj.hitrate;
        hero.dodge = jobj.dodge;
        hero.destroy = jobj.destory;
        hero.block = jobj.block;
        hero.crit = jobj.crit;
        hero.anticrit = jobj.anticrit;
        // A crit_hurt of 0 or less keeps whatever value the hero already had instead of
        // overwriting it.
        if (jobj.crit_hurt > 0)
        {
            hero.crit_hurt = jobj.crit_hurt;
        }
        hero.damage_reflect = jobj.damage_reflect;
        hero.heal_bonus = jobj.heal_bonus;
        hero.damage_bonus = jobj.damage_bonus;
        hero.damage_reduce = jobj.damage_reduce;
        hero.real_damage = jobj.real_damage;
        hero.firm = jobj.firm;
        hero.pure = jobj.pure;
        hero.stubborn = jobj.stubborn;
        hero.hitrate_per = jobj.hitrate_per;
        hero.dodge_per = jobj.dodge_per;
        hero.destory_per = jobj.destory_per;
        hero.block_per = jobj.block_per;
        hero.crit_per = jobj.crit_per;
        hero.anticrit_per = jobj.anticrit_per;
    }

    public void ReqMoneyReward(uint falseBoxID,bool isGve)
    {

        // Dropped silently while a previous 16439 request is pending.
        if (is16439ResOK)
        {
            is16439ResOK = false;
            Request16439 req = new Request16439();
            req.falseID = falseBoxID;
            // isSweep is the inverse of isGve: a GVE claim sends 0 and a sweep claim sends 1.
            req.isSweep = (uint)(isGve ? 0 : 1);
            JsClient.instance.Request(req.cmd, req);
        }
    }

    public void ResMoneyReward(ServerMessage serverMsg)
    {
        // Reset first, so a failure also allows the next claim. On success, the falseID and the
        // mode are read back from the echoed request, with isSweep 0 meaning GVE.
        is16439ResOK = true;
        Response16439 msgBody = (Response16439)serverMsg.msgBody;
        Request16439 request= (Request16439)serverMsg.self;
        if (serverMsg.code == 0 && msgBody != null && msgBody.itemList != null)
        {
            _data.GetMoneyReward(request.falseID,msgBody.itemList, request.isSweep == 0);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(PanelEventID.EV_GVEGETREWARDE));
        }
    }
}
