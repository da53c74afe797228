/*
 * Client chat controller: it sends chat and group requests to the game server and turns the chat
 * records the server returns or pushes into ChatUnit entries in the shared chat data. Init binds
 * server message ids and bus events to the handlers. Outgoing messages come back in Res*Chat and
 * go through SyncSelfChat, while pushed messages arrive in PushChatMsg or PushGveCrossMsg. All of
 * these feed HandleChatUnits, which files each unit by channel and raises notification flags.
 * Voice messages whose sound file is not yet present wait in cacheChatUnits until OnReceiveMessage
 * releases them. Group ids flow from ReqGetGroup11173 through bus events to GetWorldGroupInfo or
 * JoinGroup, which store the ids in playerData and report them back to the server.
 */
using System;
using System.Collections.Generic;
using CEvent;
using DRARIRO;
using UnityEngine;
using ZMG;

public class MsgLiaoTian
{	
	/// <summary>
	/// Backing field for the lazily created singleton; nothing else assigns it.
	/// </summary>
	protected static MsgLiaoTian _instance;

	/// <summary>
	/// Creates the instance on first access, but no handlers are registered until Init is called on
	/// it.
	/// </summary>
	public static MsgLiaoTian Instance{
		get{
			if (_instance == null){
				_instance = new MsgLiaoTian();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Holds units that cannot be shown yet, chiefly voice messages whose sound file is not found
	/// locally. A unit leaves the list only through OnReceiveMessage; the list has no size limit or
	/// expiry.
	/// </summary>
	private List<ChatUnit> cacheChatUnits = new List<ChatUnit>();

	/// <summary>
	/// Must run before any chat traffic, because it is the only place the response, push and bus
	/// handlers are attached. Each server message id is registered by its decimal string form,
	/// which JsClient uses as the event key.
	/// </summary>
	public void Init()
	{
        // Replies to this client's own world, private, union and camp sends; the matching request
        // methods are ReqWorldChat, ReqPrivateChat, ReqUnionChat and ReqCampChat.
        JsClient.instance.AddEventListener(11153.ToString(), ResWorldChat);
        JsClient.instance.AddEventListener(11151.ToString(), ResPrivateChat);
        JsClient.instance.AddEventListener(11155.ToString(), ResUnionChat);
        JsClient.instance.AddEventListener(11159.ToString(), ResCampChat);
        // Server pushes, not replies: ordinary chat, marquee notices and batched cross or team
        // chat.
        JsClient.instance.AddEventListener(11152.ToString(), PushChatMsg);
        JsClient.instance.AddEventListener(11154.ToString(), PushPaoMaDengMsg);
        JsClient.instance.AddEventListener(11156.ToString(), PushGveCrossMsg);
        // All three create-group reply handlers are attached under the same message id, so one
        // reply runs all three, and each of them only logs.
        JsClient.instance.AddEventListener(11161.ToString(), ResCreateGroup11161);
        JsClient.instance.AddEventListener(11161.ToString(), ResCreateGroup11163);
        JsClient.instance.AddEventListener(11161.ToString(), ResCreateGroup11165);

        // Join replies store the joined group id in playerData, and 11173 returns an existing
        // group id for a type.
        JsClient.instance.AddEventListener(11167.ToString(), ResJoinGroup11167);
        JsClient.instance.AddEventListener(11169.ToString(), ResJoinGroup11169);
        JsClient.instance.AddEventListener(11171.ToString(), ResJoinGroup11171);
        
        JsClient.instance.AddEventListener(11173.ToString(), ResGetGroup11173);

        JsClient.instance.AddEventListener(11177.ToString(), ResCrossChat);
        JsClient.instance.AddEventListener(11179.ToString(), ResGveChat);


        // Bus events raised elsewhere: the first two carry a group id in arg and a channel number
        // in arg1, and the third carries the key of a sound that has become available.
        ZEventCenter.AddEventListener("XunFei_GetWorldGroupInfo", GetWorldGroupInfo);
        ZEventCenter.AddEventListener("XunFei_JoinGroupInfo", JoinGroup);
        ZEventCenter.AddEventListener("XunFei_OnReceiveMessage", OnReceiveMessage);
     }

    /// <summary>
    /// Releases cached units for a sound key. A unit matches when the second underscore-separated
    /// part of its SeqID equals the event argument; for example SeqID "a_77_x" matches arg "77".
    /// </summary>
    private void OnReceiveMessage(ZEvent ev)
    {
        string type = ev.arg.ToString();
        bool isHave = false;
        // A matched unit is handled and then removed from the list inside this forward loop.
        for (int i = 0; i < cacheChatUnits.Count; i ++)
        {
            var strs = cacheChatUnits[i].SeqID.Split('_');
            // A SeqID without an underscore yields one part and can never match.
            if (strs.Length > 1)
            {
                if (type == strs[1])
                {
                    isHave = true;
                    // Passes true for isTotalSort, the same as the direct path in PushChatMsg.
                    HandleChatUnits(cacheChatUnits[i], true);
                    cacheChatUnits.Remove(cacheChatUnits[i]);
                }
            }
        }
        // The refresh and bubble events are raised once per call, and only if at least one unit
        // was released.
        if(isHave)
        {
            ZEventCenter.DispatchEvent(new ZEvent("EV_LIAOTIAN_XIAOXITUISONG"));
            if (ALDAREX.GameDataMgr.functionData.IsOpenLiaoTian(false))
            {
                ZEventCenter.DispatchEvent(new ZEvent("EV_LIAOTIAN_QIPAO"));
            }
        }
    }

    /// <summary>
    /// Reports a joined group to the server, choosing the request by channel number: 1 and 4 both
    /// use 11167, 2 uses 11169 and 3 uses 11171. Any other number is ignored.
    /// </summary>
    private void JoinGroup(ZEvent ev)
    {
        string groupId = ev.arg.ToString();
        // arg1 is unboxed straight to int, so the event must carry a boxed int there or the cast
        // throws.
        int type = (int)ev.arg1;
        //1、世界群 2、同盟群 3、阵营群 4、服务器世界群
        switch (type)
        {
            case 1:
                ReqJoinGroup11167(groupId);
                break;
            case 2:
                ReqJoinGroup11169(groupId);
                break;
            case 3:
                ReqJoinGroup11171(groupId);
                break;
            case 4:
                ReqJoinGroup11167(groupId);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Records a newly obtained group id in playerData first and then tells the server about it
    /// through the create request for that channel. Numbers 0 and 1 map to world, 2 to union, 3 and
    /// 4 to camp and 5 to the server-wide world id, which shares request 11161 with world. Other
    /// numbers do nothing.
    /// </summary>
    private void GetWorldGroupInfo(ZEvent ev)
    {
        string groupId = ev.arg.ToString();
        int type = (int)ev.arg1;
        switch (type)
        {
            case 0:
            case 1:
                ALDAREX.GameDataMgr.playerData.worldChatId = groupId;
                ReqCreateGroup11161(groupId);
                break;
            case 2:
                ALDAREX.GameDataMgr.playerData.unionChatId = groupId;
                ReqCreateGroup11163(groupId);
                break;
            case 3:
            case 4:
                ALDAREX.GameDataMgr.playerData.campChatId = groupId;
                ReqCreateGroup11165(groupId);
                break;
            case 5:
                ALDAREX.GameDataMgr.playerData.serverChatId = groupId;
                ReqCreateGroup11161(groupId);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Asks the server for the existing group id of a channel; the reply handler treats 0 as world
    /// and 1 as camp.
    /// </summary>
    public void ReqGetGroup11173(uint type)
    {
        Request11173 msg = new Request11173();
        msg.type = type;
        JsClient.instance.Request(11173.ToString(), msg);
    }

    /// <summary>
    /// The original request comes back in serverMsg.self, and its type chooses the branch. An empty
    /// or missing groupId means no group exists yet, so a create event is raised; otherwise a join
    /// event is raised.
    /// </summary>
    public void ResGetGroup11173(ServerMessage serverMsg)
    {
        if (serverMsg.code == (uint)ErrorCode.SUCCESS)
        {
            Response11173 msg = (Response11173)(serverMsg.msgBody);
            Request11173 reqData = (Request11173)(serverMsg.self);
            string groupId = string.Empty;
            // A null body leaves groupId empty, which leads to the create path rather than an
            // exception.
            if(msg != null)
            {
                groupId = msg.groupId;
            }
            switch (reqData.type)
            {
                case 0:
                    if (string.IsNullOrEmpty(groupId))
                    {
                        // The create event carries channel number 1 and a name built from the
                        // current server id and JSUtil.GetOnlyId(); for server 12 the name is
                        // "world_12_" followed by that id.
                        ZEventCenter.DispatchEvent(new ZEvent("XunFei_CreateGroup",
                            1, EString.EFormat("world_{0}_{1}", ALDAREX.GameDataMgr.loginData.CurrentServerUnit.server_id, JSUtil.GetOnlyId())));
                    }
                    else
                    {
                        // Join event with the found id and channel number 1.
                        ZEventCenter.DispatchEvent(new ZEvent("XunFei_JoinWorld", groupId, 1));
                    }
                    
                    //加入阵营
                    if (string.IsNullOrEmpty(ALDAREX.GameDataMgr.playerData.campChatId))
                    {
                        // Chains the camp lookup after the world lookup, but only while no camp id
                        // has been stored, so a later call does not ask again once campChatId is
                        // set.
                        ReqGetGroup11173(1);
                    }
                    break;
                case 1:
                    // Camp branch: it creates with channel number 4 and joins with number 3, and
                    // GetWorldGroupInfo maps both of these numbers to the camp id.
                    if (string.IsNullOrEmpty(groupId))
                    {
                        ZEventCenter.DispatchEvent(new ZEvent("XunFei_CreateGroup",
                            4, EString.EFormat("camp_{0}_{1}", ALDAREX.GameDataMgr.loginData.CurrentServerUnit.server_id, JSUtil.GetOnlyId())));
                    }else
                    {
                        ZEventCenter.DispatchEvent(new ZEvent("XunFei_JoinWorld", groupId, 3));
                    }
                    break;
                default:
                    break;
            }

        }
    }

    /// <summary>
    /// Join request for the camp group. The empty default means a call without an argument sends an
    /// empty id.
    /// </summary>
    public void ReqJoinGroup11171(string groupId = "")
    {
        Request11171 msg = new Request11171();
        msg.groupId = groupId;
        JsClient.instance.Request(11171.ToString(), msg);
    }

    /// <summary>
    /// On success it stores the id from the echoed request, not from the reply body, as the camp
    /// id.
    /// </summary>
    public void ResJoinGroup11171(ServerMessage serverMsg)
    {
        if (serverMsg.code == (uint)ErrorCode.SUCCESS)
        {
            Debug.Log("=========后台加入群组成功");

            // serverMsg.self must be the Request11171 sent earlier, or the cast throws.
            Request11171 reqData = (Request11171)(serverMsg.self);
            ALDAREX.GameDataMgr.playerData.campChatId = reqData.groupId;
        }
    }
    
    /// <summary>
    /// Join request for the union group.
    /// </summary>
    public void ReqJoinGroup11169(string groupId = "")
    {
        Request11169 msg = new Request11169();
        msg.groupId = groupId;
        JsClient.instance.Request(11169.ToString(), msg);
    }

    /// <summary>
    /// On success it stores the requested id as unionChatId.
    /// </summary>
    public void ResJoinGroup11169(ServerMessage serverMsg)
    {
        if (serverMsg.code == (uint)ErrorCode.SUCCESS)
        {
            Debug.Log("=========后台加入群组成功");

            Request11169 reqData = (Request11169)(serverMsg.self);
            ALDAREX.GameDataMgr.playerData.unionChatId = reqData.groupId;
        }
    }

    /// <summary>
    /// Join request shared by the world and server-wide world groups (JoinGroup types 1 and 4).
    /// </summary>
    public void ReqJoinGroup11167(string groupId = "")
    {
        Request11167 msg = new Request11167();
        msg.groupId = groupId;
        JsClient.instance.Request(11167.ToString(), msg);
    }

    /// <summary>
    /// On success it writes the id to worldChatId, even when the join was for channel number 4.
    /// </summary>
    public void ResJoinGroup11167(ServerMessage serverMsg)
    {
        if (serverMsg.code == (uint)ErrorCode.SUCCESS)
        {
            Debug.Log("=========后台加入群组成功");

            Request11167 reqData = (Request11167)(serverMsg.self);
            ALDAREX.GameDataMgr.playerData.worldChatId = reqData.groupId;
        }
    }

    /// <summary>
    /// Reports the camp group id; the field is campGroupId, unlike the join requests, which use
    /// groupId.
    /// </summary>
    public void ReqCreateGroup11165(string groupId = "")
    {
        Request11165 msg = new Request11165();
        msg.campGroupId = groupId;
        JsClient.instance.Request(11165.ToString(), msg);
    }

    /// <summary>
    /// Only logs on success and changes no state.
    /// </summary>
    public void ResCreateGroup11165(ServerMessage serverMsg)
    {
        if (serverMsg.code == (uint)ErrorCode.SUCCESS)
        {
            Debug.Log("=========后台创建群组成功");
        }
    }

    /// <summary>
    /// Reports the union group id through unionGroupId.
    /// </summary>
    public void ReqCreateGroup11163(string groupId = "")
    {
        Request11163 msg = new Request11163();
        msg.unionGroupId = groupId;
        JsClient.instance.Request(11163.ToString(), msg);
    }

    /// <summary>
    /// Only logs on success and changes no state.
    /// </summary>
    public void ResCreateGroup11163(ServerMessage serverMsg)
    {
        if (serverMsg.code == (uint)ErrorCode.SUCCESS)
        {
            Debug.Log("=========后台创建群组成功");
        }
    }

    /// <summary>
    /// Reports the world or server-wide world group id through worldGroupId.
    /// </summary>
    public void ReqCreateGroup11161(string groupId = "")
    {
        Request11161 msg = new Request11161();
        msg.worldGroupId = groupId;
        JsClient.instance.Request(11161.ToString(), msg);
    }

    /// <summary>
    /// Only logs on success and changes no state.
    /// </summary>
    public void ResCreateGroup11161(ServerMessage serverMsg)
    {
        if (serverMsg.code == (uint)ErrorCode.SUCCESS)
        {   
            Debug.Log("=========后台创建群组成功");
        }
    }

    
    /// <summary>
    /// Adds a marquee notice from the pushed fields, with an empty text argument, and then raises
    /// the system-push event so the marquee can refresh.
    /// </summary>
    public void PushPaoMaDengMsg(ServerMessage serverMsg)
    {
        if (serverMsg.code == (uint)ErrorCode.SUCCESS)
        {
            // A push without a body is dropped before the cast.
            if(serverMsg.msgBody == null){
                return;
            }
            Push11154.Notice noticeInfo = (serverMsg.msgBody as Push11154).noticeInfo;
            ALDAREX.GameDataMgr.liaoTianData.AddSystemNoticeUnit(noticeInfo.chatType, noticeInfo.NoticeType, noticeInfo.ParamsArray, (int)noticeInfo.NoticeTime, noticeInfo.NoticeID, "");
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_LIAOTIAN_XITONGTUISONG"));
        }
    }

    /// <summary>
    /// Sends a union chat line. type and audioTime are cast to uint, so a negative value would wrap
    /// to a large number. SeqID is echoed back in the reply and is later used as the sound key.
    /// </summary>
    public void ReqUnionChat(string neiRong, int type = 0, string onlyOne = "", int audioTime = 0, string SeqID = "")
    {
        Request11155 msg = new Request11155();
        msg.chatContent = neiRong;
        msg.type = (uint)type;
        msg.onlyId = onlyOne;
        msg.audioTime = (uint)audioTime;
        msg.SeqID = SeqID;
        JsClient.instance.Request(11155.ToString(), msg);
    }

    /// <summary>
    /// 响应同盟聊天（自己的）
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResUnionChat(ServerMessage serverMsg)
    {
        // Failure codes are ignored silently; only success is processed.
        if (serverMsg.code == (uint)ErrorCode.SUCCESS)
        {
            Response11155 msg = (Response11155)(serverMsg.msgBody);
            // A positive shutUpTime means the sender is muted, so the line is not added locally.
            if(msg.shutUpTime > 0)//被禁言
            {
                // Seconds left until shutUpTime, floored at 0; for example shutUpTime 1000 and
                // serverTime 940 give 60, while a time already passed gives 0.
                int leftseconds = (msg.shutUpTime >= ZMG.TimeMgr.serverTime) ? ((int)(msg.shutUpTime - ZMG.TimeMgr.serverTime)) : 0;
                // Shows the floating tip built from UI string 40948 and the day-formatted
                // remaining time, then skips syncing.
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TEXT_TONGYONG, 0, JSUtil.FormatUIString(40948, JSUtil.FormatStrTime_CH_day(leftseconds)));
                return;
            }
            // Resolves to the SyncSelfChat overload for Response11155.Chat by static type.
            SyncSelfChat(msg.chatInfo);
        }
    }
	
	/// <summary>
	/// Sends a world chat line with the same field layout as the other channel requests.
	/// </summary>
	public void ReqWorldChat(string neiRong, int type = 0,string onlyOne = "",int audioTime = 0,string SeqID = "")
	{
		Request11153 msg = new Request11153();
		msg.chatContent = neiRong;
		msg.type = (uint)type;
		msg.onlyId = onlyOne;
        msg.audioTime = (uint)audioTime;
        msg.SeqID = SeqID;       
		JsClient.instance.Request (11153.ToString (),msg);
	}

	/// <summary>
	/// Reply to this client's own world send: the mute check first, then local sync.
	/// </summary>
	public void ResWorldChat(ServerMessage serverMsg)
	{
		if (serverMsg.code == (uint)ErrorCode.SUCCESS)
        {
            Response11153 msg = (Response11153)(serverMsg.msgBody);
            if(msg.shutUpTime > 0)//被禁言
            {
                // Same clamped remaining-mute computation as the union reply.
                int leftseconds = (msg.shutUpTime >= ZMG.TimeMgr.serverTime) ? ((int)(msg.shutUpTime - ZMG.TimeMgr.serverTime)) : 0;
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TEXT_TONGYONG, 0, JSUtil.FormatUIString(40948, JSUtil.FormatStrTime_CH_day(leftseconds)));
                return;
            }
            // Uses the Response11153.Chat overload.
            SyncSelfChat(msg.chatInfo);
        }
    }

   
    /// <summary>
    /// Sends a cross-server chat line through message 11177.
    /// </summary>
    public void ReqCrossChat(string neiRong, int type = 0,string onlyOne = "",int audioTime = 0,string SeqID = "")
    {
        Request11177 msg = new Request11177();
        msg.chatContent = neiRong;
		msg.type = (uint)type;
		msg.onlyId = onlyOne;
        msg.audioTime = (uint)audioTime;
        msg.SeqID = SeqID;           
        JsClient.instance.Request(11177.ToString(), msg);
    }

    /// <summary>
    /// Reply for cross-server chat: the mute check first, then local sync.
    /// </summary>
    public void ResCrossChat(ServerMessage serverMsg)
    {
        if (serverMsg.code == (uint)ErrorCode.SUCCESS)
        {
            Response11177 msg = (Response11177)(serverMsg.msgBody);
            if(msg.shutUpTime > 0)//被禁言
            {
                int leftseconds = (msg.shutUpTime >= ZMG.TimeMgr.serverTime) ? ((int)(msg.shutUpTime - ZMG.TimeMgr.serverTime)) : 0;
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TEXT_TONGYONG, 0, JSUtil.FormatUIString(40948, JSUtil.FormatStrTime_CH_day(leftseconds)));
                return;
            }
            // Uses the Response11177.Chat overload.
            SyncSelfChat(msg.chatInfo);
        }
    }

	/// <summary>
	/// Sends a team chat line through message 11179; its reply handler does not add the line
	/// locally.
	/// </summary>
	public void ReqGveChat(string chatContent, int type = 0,string onlyId = "",int audioTime = 0,string SeqID = "")
	{
        Request11179 reqData = new Request11179();
        reqData.chatContent = chatContent;
		reqData.type = (uint)type;
		reqData.onlyId = onlyId;
        reqData.audioTime = (uint)audioTime;
        reqData.SeqID = SeqID;
		JsClient.instance.Request(11179.ToString(), reqData);
	}


    public void ResGveChat(ServerMessage serverMsg)
    {
        if (serverMsg.code == (uint)ErrorCode.SUCCESS)
        {
            Response11179 msg = (Response11179)(serverMsg.msgBody);
        }
    }

    /// <summary>
    /// Sends a private line to the player with the given id through recvID.
    /// </summary>
    public void ReqPrivateChat(uint id, string neiRong, int type = 0,string onlyOne = "",int audioTime = 0,string SeqID = "")
    {
        Request11151 msg = new Request11151();
        msg.recvID = id;
        msg.chatContent = neiRong;
		msg.type = (uint)type;
		msg.onlyId = onlyOne;
        msg.audioTime = (uint)audioTime;
        msg.SeqID = SeqID;  
        JsClient.instance.Request(11151.ToString(), msg);
    }

    /// <summary>
    /// Reply for private chat: the mute check first, then local sync.
    /// </summary>
    public void ResPrivateChat(ServerMessage serverMsg)
    {
        if (serverMsg.code == (uint)ErrorCode.SUCCESS)
        {
            Response11151 msg = (Response11151)(serverMsg.msgBody);
            if(msg.shutUpTime > 0)//被禁言
            {
                int leftseconds = (msg.shutUpTime >= ZMG.TimeMgr.serverTime) ? ((int)(msg.shutUpTime - ZMG.TimeMgr.serverTime)) : 0;
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TEXT_TONGYONG, 0, JSUtil.FormatUIString(40948, JSUtil.FormatStrTime_CH_day(leftseconds)));
                return;
            }
            // Uses the Response11151.Chat overload, which files the line under privateChat if the
            // server marks it so.
            SyncSelfChat(msg.chatInfo);
		}
	}

    /// <summary>
    /// Sends a camp chat line through message 11159.
    /// </summary>
    public void ReqCampChat(string neiRong, int type = 0,string onlyOne = "",int audioTime = 0,string SeqID = "")
    {
        Request11159 msg = new Request11159();
        msg.chatContent = neiRong;
		msg.type = (uint)type;
		msg.onlyId = onlyOne;
        msg.audioTime = (uint)audioTime;
        msg.SeqID = SeqID;  
        JsClient.instance.Request(11159.ToString(), msg);
    }

    /// <summary>
    /// 响应战场聊天（自己的）
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResCampChat(ServerMessage serverMsg)
    {
        // Mute check identical to the other channel replies.
        if (serverMsg.code == (uint)ErrorCode.SUCCESS)
        {
            Response11159 msg = (Response11159)(serverMsg.msgBody);
            if(msg.shutUpTime > 0)//被禁言
            {
                int leftseconds = (msg.shutUpTime >= ZMG.TimeMgr.serverTime) ? ((int)(msg.shutUpTime - ZMG.TimeMgr.serverTime)) : 0;
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TEXT_TONGYONG, 0, JSUtil.FormatUIString(40948, JSUtil.FormatStrTime_CH_day(leftseconds)));
                return;
            }
            // Uses the Response11159.Chat overload.
            SyncSelfChat(msg.chatInfo);
        }
    }

    /// <summary>
    /// 推送聊天联网战场跨服联盟
    /// </summary>
    /// <param name="serverMsg"></param>
    public void PushChatMsg(ServerMessage serverMsg)
    {
        // The direct cast throws on a body of another type, and a null body or null chatInfo is
        // dropped quietly.
        var push = (Push11152)(serverMsg.msgBody);
        if (push == null || push.chatInfo == null) return;
        var pchat = push.chatInfo;
        
        // Lines from blacklisted senders are discarded before any state changes.
        if (ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(pchat.sendID))
        {
            return;
        }

        // Copies every pushed field into a fresh ChatUnit, so the shared data never holds the
        // protocol object.
        ChatUnit chatUnit = new ChatUnit();
        chatUnit.chatType = (ChatType)(int)pchat.chatType;
        chatUnit.sendID = pchat.sendID;
        chatUnit.sendName = pchat.sendName;
        chatUnit.recvID = pchat.recvID;
        chatUnit.recvName = pchat.recvName;
        chatUnit.chatContent = pchat.chatContent;
        chatUnit.chatTime = pchat.chatTime;
        chatUnit.sendVipLv = pchat.sendVipLv;
        chatUnit.icon = pchat.icon;
        chatUnit.head = pchat.head;
        chatUnit.headFrame = pchat.headFrame;

        chatUnit.fightNation = pchat.fightNation;
        chatUnit.fightOfficeType = pchat.fightOfficeType;
        chatUnit.recvFightNation = pchat.recvFightNation;
        chatUnit.recvFightOfficeType = pchat.recvFightOfficeType;
		chatUnit.videoID = pchat.videoID;

        chatUnit.msgType = (int)pchat.type;
		chatUnit.onlyId = pchat.onlyId;
        chatUnit.audioTime = (int)pchat.audioTime;
        chatUnit.SeqID = pchat.SeqID;

        // The empty array keeps strs non-null when SeqID is empty, so the voice check below fails
        // instead of throwing.
        var strs = new string[] { };
        if (!string.IsNullOrEmpty(chatUnit.SeqID))
        {
            strs = chatUnit.SeqID.Split('_');
        }

        
        // The bubble preview is overwritten even when the unit goes to the cache, so the bubble
        // text can belong to a message not yet listed.
        ALDAREX.GameDataMgr.liaoTianData.chatQiPao = chatUnit.chatType;
        ALDAREX.GameDataMgr.liaoTianData.qiPaoContent = chatUnit.chatContent;

        // 文本;  
        if (chatUnit.msgType == 0 || chatUnit.msgType == 2 || chatUnit.msgType == 3 
            || (chatUnit.msgType == 1 && PluginsSdkMgr.xunfeiPlugin != null
            && strs != null && strs.Length > 1 && PluginsSdkMgr.xunfeiPlugin.IsExistSound(chatUnit.localPathSound, strs[1])))
        {
            HandleChatUnits(chatUnit, true);

            // The list-refresh event always follows direct handling, but the bubble event depends
            // on the chat-open check.
            ZEventCenter.DispatchEvent(new ZEvent("EV_LIAOTIAN_XIAOXITUISONG"));
            // UI存在不能弹聊天气泡
            if (ALDAREX.GameDataMgr.functionData.IsOpenLiaoTian(false))
            {
                ZEventCenter.DispatchEvent(new ZEvent("EV_LIAOTIAN_QIPAO"));
            }
        }
        else
        {
            // Waits here until OnReceiveMessage is called with the matching sound key.
            cacheChatUnits.Add(chatUnit);
        }

    }

    /// <summary>
    /// Handles a batch push of chat lines; nothing runs when the message has no body.
    /// </summary>
    public void PushGveCrossMsg(ServerMessage serverMsg)
    {
        if(serverMsg.hasMsgbody)
        {
            var push = (Push11156)(serverMsg.msgBody);
            // chatList is indexed without a null check, so a body must carry an array, which may
            // be empty.
            for (int i = 0; i < push.chatList.Length; ++i)
            {
                // Invite lines pass even from blacklisted senders; all other types are filtered by
                // the blacklist.
                if(push.chatList[i].chatType == (uint)ChatType.GveCrossInvate ||
                        !ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(push.chatList[i].sendID))
                {
                    ChatUnit chatUnit = new ChatUnit();
                    chatUnit.chatType = (ChatType)(int)push.chatList[i].chatType;
                    chatUnit.sendID = push.chatList[i].sendID;
                    chatUnit.sendName = push.chatList[i].sendName;
                    chatUnit.recvID = push.chatList[i].recvID;
                    chatUnit.recvName = push.chatList[i].recvName;
                    chatUnit.chatContent = push.chatList[i].chatContent;
                    chatUnit.chatTime = push.chatList[i].chatTime;
                    chatUnit.sendVipLv = push.chatList[i].sendVipLv;
                    chatUnit.icon = push.chatList[i].icon;
                    chatUnit.head = push.chatList[i].head;
                    chatUnit.headFrame = push.chatList[i].headFrame;

                    chatUnit.fightNation = push.chatList[i].fightNation;
                    chatUnit.fightOfficeType = push.chatList[i].fightOfficeType;
                    chatUnit.recvFightNation = push.chatList[i].recvFightNation;
                    chatUnit.recvFightOfficeType = push.chatList[i].recvFightOfficeType;
                    chatUnit.videoID = push.chatList[i].videoID;

                    chatUnit.msgType = (int)push.chatList[i].type;
                    chatUnit.onlyId = push.chatList[i].onlyId;
                    chatUnit.audioTime = (int)push.chatList[i].audioTime;
                    chatUnit.SeqID = push.chatList[i].SeqID;

                    
                    // Inside the loop, so after the batch the bubble preview holds the last
                    // accepted entry.
                    ALDAREX.GameDataMgr.liaoTianData.chatQiPao = chatUnit.chatType;
                    ALDAREX.GameDataMgr.liaoTianData.qiPaoContent = chatUnit.chatContent;

                    
                    // Unlike the single-push path, SeqID is split without an empty check, and
                    // Split on an empty string yields one part, so the voice test fails.
                    var strs = chatUnit.SeqID.Split('_');
                    // 文本;  
                    if (chatUnit.msgType == 0 || chatUnit.msgType == 2 || chatUnit.msgType == 3
                        || (chatUnit.msgType == 1 && PluginsSdkMgr.xunfeiPlugin != null
                        && strs != null && strs.Length > 1 && PluginsSdkMgr.xunfeiPlugin.IsExistSound(chatUnit.localPathSound, strs[1])))
                    {
                        // Passes false for isTotalSort and raises no per-line events.
                        HandleChatUnits(chatUnit, false);
                        
                    }
                    else
                    {
                        cacheChatUnits.Add(chatUnit);
                    }
                }
            }

            // One refresh event per batch, raised even if every entry was filtered out; no bubble
            // event is raised here.
            ZEventCenter.DispatchEvent(new ZEvent("EV_LIAOTIAN_XIAOXITUISONG"));
        }
    }

    /// <summary>
    /// Files one unit into the shared chat data. If IsSameChatBySelf reports it as already present,
    /// nothing happens at all, which stops a line that arrives both as a reply and as a push from
    /// being listed twice.
    /// </summary>
    private void HandleChatUnits(ChatUnit chatUnit, bool isTotalSort = false)
    {
        bool isHaveSameChatBySelf = false;
        isHaveSameChatBySelf = ALDAREX.GameDataMgr.liaoTianData.IsSameChatBySelf(chatUnit);
        if (!isHaveSameChatBySelf)
        {
            // Added to the total list before the channel switch, so a camp line rejected below
            // still stays in the total list.
            ALDAREX.GameDataMgr.liaoTianData.AddTotalChat(chatUnit);
            switch (chatUnit.chatType)
            {
                case ChatType.World:
                case ChatType.GveWorldInvate:
                    // Flags the world badge unless the world tab is selected and the chat panel is
                    // open.
                    if (ALDAREX.GameDataMgr.liaoTianData.uiTogType != ChatType.World || !ALDAREX.UIMgr.isOpenFace(PanelID.LiaoTianFace))
                    {
                        ALDAREX.NotifyMgr.Notify(NotifyType.NT_shiJianLiaoTian, true);
                    }
                    ALDAREX.GameDataMgr.liaoTianData.AddWorldChatUnit(chatUnit);
                    // Type 3 world lines are copied into the marquee as a system notice with
                    // notice id 1070. The sender name is wrapped in a color tag ahead of the
                    // content.
                    if(chatUnit.msgType == 3)//3--世界Boss
                    {
                        //把世界聊天中全世界击杀Boss的消息推送到跑马灯
                        ALDAREX.GameDataMgr.liaoTianData.AddSystemNoticeUnit((uint)chatUnit.chatType, 0, null, (int)chatUnit.chatTime, 1070, "[F0C800FF]" + chatUnit.sendName + ":[-]" + chatUnit.chatContent);
                        ZEventCenter.DispatchEvent(new ZEvent("EV_LIAOTIAN_XITONGTUISONG"));
                    }
                    break;
                case ChatType.privateChat:
                    // Registers the conversation partner before adding the line, and flags a badge
                    // unless the private tab is selected.
                    ALDAREX.GameDataMgr.liaoTianData.AddPrivatePlayer(chatUnit);
                    ALDAREX.GameDataMgr.liaoTianData.AddPrivateChatUnit(chatUnit);
                    if (ALDAREX.GameDataMgr.liaoTianData.uiTogType != ChatType.privateChat)
                    {
                        ALDAREX.NotifyMgr.Notify(NotifyType.NT_siLiao, true);
                    }
                    break;
                case ChatType.System:
                    // System lines only reach the log on this path; marquee notices come through
                    // PushPaoMaDengMsg.
                    EDebug.LogError("收到系统公告推送!" + chatUnit.chatContent);
                    break;
                case ChatType.Union:
                case ChatType.GveUnionInvate:
                    // The union badge checks only the selected tab, not whether the panel is open.
                    if (ALDAREX.GameDataMgr.liaoTianData.uiTogType != ChatType.Union)
                    {
                        ALDAREX.NotifyMgr.Notify(NotifyType.NT_shiLiLiaoTian, true);
                    }
                    ALDAREX.GameDataMgr.liaoTianData.AddUnionChatUnit(chatUnit);
                    break;
                case ChatType.Video:
                    // Video lines go into the world list under the same badge rule as world chat.
                    if (ALDAREX.GameDataMgr.liaoTianData.uiTogType != ChatType.World || !ALDAREX.UIMgr.isOpenFace(PanelID.LiaoTianFace))
                    {
                        ALDAREX.NotifyMgr.Notify(NotifyType.NT_shiJianLiaoTian, true);
                    }
                    ALDAREX.GameDataMgr.liaoTianData.AddWorldChatUnit(chatUnit);
                    break;
                case ChatType.CampChat:
                    // A camp line from a different nation than the player's returns from the whole
                    // method, so the closing content event is skipped for it.
                    if ((int)ALDAREX.GameDataMgr.playerData.Country != chatUnit.fightNation)//阵营聊天只收特定国家的聊天推送
                    {
                        return;
                    }
                    // Without a chat panel mediator the badge is always set; with one, it is
                    // skipped only when the camp tab is shown and the panel is open. Either way,
                    // the badge value comes from IsOpenTalk.
                    if (ALDAREX.FaceCenter.liaoTianFaceMdt != null)
                    {
                        if (!(ALDAREX.GameDataMgr.liaoTianData.uiTogType == ChatType.CampChat && ALDAREX.FaceCenter.liaoTianFaceMdt.isOpen))
                        {
                            ALDAREX.NotifyMgr.Notify(NotifyType.NT_campfightLiaotian, ALDAREX.GameDataMgr.campFightData.IsOpenTalk(false));
                        }
                    } 
                    else
                    {
                        ALDAREX.NotifyMgr.Notify(NotifyType.NT_campfightLiaotian, ALDAREX.GameDataMgr.campFightData.IsOpenTalk(false));
                    }
                    
                    ALDAREX.GameDataMgr.liaoTianData.AddCampChatUnit(chatUnit);
                    break;
                case ChatType.CrossChat:
                case ChatType.GveCrossInvate:
                    // Cross-server and cross invite lines use the cross badge, which is set unless
                    // the cross tab is selected and the panel is open.
                    if (ALDAREX.GameDataMgr.liaoTianData.uiTogType != ChatType.CrossChat || !ALDAREX.UIMgr.isOpenFace(PanelID.LiaoTianFace))
                    {
                        ALDAREX.NotifyMgr.Notify(NotifyType.NT_kuaFuLiaoTian, true);
                    }
                    ALDAREX.GameDataMgr.liaoTianData.AddCrossChatUnit(chatUnit);
                    break;
                case ChatType.GveTeam:
                    // Team lines are stored without a badge.
                    ALDAREX.GameDataMgr.liaoTianData.AddGveChatUnit(chatUnit);
                    break;
                default:
                    // Unknown channels are logged with UI string 200346 and otherwise only appear
                    // in the total list.
                    EDebug.LogError(JSUtil.FormatUIString(200346, chatUnit.chatType));
                    break;
            }
            // Raised after every accepted unit, except camp lines rejected by nation.
            ZEventCenter.DispatchEvent(new ZEvent("EV_GVHAVECHATCONTENT", true));
        }
    }

    /// <summary>
    /// Turns this client's own private line from a reply into a ChatUnit and routes it like a
    /// pushed line. The blacklist check comes first, so if the player's own id were on the list the
    /// line would be dropped.
    /// </summary>
    private void SyncSelfChat(Response11151.Chat chat)
    {
        if (chat == null) return;
        if (ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(chat.sendID))
        {
            return;
        }

        // The field-by-field copy is repeated for each reply type because each reply class
        // declares its own nested Chat type.
        ChatUnit chatUnit = new ChatUnit();
        chatUnit.chatType = (ChatType)(int)chat.chatType;
        chatUnit.sendID = chat.sendID;
        chatUnit.sendName = chat.sendName;
        chatUnit.recvID = chat.recvID;
        chatUnit.recvName = chat.recvName;
        chatUnit.chatContent = chat.chatContent;
        chatUnit.chatTime = chat.chatTime;
        chatUnit.sendVipLv = chat.sendVipLv;
        chatUnit.icon = chat.icon;
        chatUnit.head = chat.head;
        chatUnit.headFrame = chat.headFrame;

        chatUnit.fightNation = chat.fightNation;
        chatUnit.fightOfficeType = chat.fightOfficeType;
        chatUnit.recvFightNation = chat.recvFightNation;
        chatUnit.recvFightOfficeType = chat.recvFightOfficeType;
		chatUnit.videoID = chat.videoID;

        chatUnit.msgType = (int)chat.type;
		chatUnit.onlyId = chat.onlyId;
        chatUnit.audioTime = (int)chat.audioTime;
        chatUnit.SeqID = chat.SeqID;

        
        // The empty array keeps strs non-null, so an empty SeqID takes the cache branch for voice
        // lines.
        var strs = new string[] { };
        if (!string.IsNullOrEmpty(chatUnit.SeqID))
        {
            strs = chatUnit.SeqID.Split('_');
        }

        // Bubble preview state is set before the routing decision, matching PushChatMsg.
        ALDAREX.GameDataMgr.liaoTianData.chatQiPao = chatUnit.chatType;
        ALDAREX.GameDataMgr.liaoTianData.qiPaoContent = chatUnit.chatContent;

        // 文本;  
        if (chatUnit.msgType == 0 || chatUnit.msgType == 2 || chatUnit.msgType == 3
            || (chatUnit.msgType == 1 && PluginsSdkMgr.xunfeiPlugin != null
            && strs != null && strs.Length > 1 && PluginsSdkMgr.xunfeiPlugin.IsExistSound(chatUnit.localPathSound, strs[1])))
        {
            HandleChatUnits(chatUnit, true);

            ZEventCenter.DispatchEvent(new ZEvent("EV_LIAOTIAN_XIAOXITUISONG"));
            // UI存在不能弹聊天气泡
            if (ALDAREX.GameDataMgr.functionData.IsOpenLiaoTian(false))
            {
                ZEventCenter.DispatchEvent(new ZEvent("EV_LIAOTIAN_QIPAO"));
            }
        }
        else
        {
            // Cached until OnReceiveMessage receives that sound key.
            cacheChatUnits.Add(chatUnit);
        }
    }

    /// <summary>
    /// World-reply overload, identical in behaviour to the private one.
    /// </summary>
    private void SyncSelfChat(Response11153.Chat chat)
    {
        if (chat == null) return;
        // Blacklist filter applied to the sender id.
        if (ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(chat.sendID))
        {
            return;
        }

        ChatUnit chatUnit = new ChatUnit();
        chatUnit.chatType = (ChatType)(int)chat.chatType;
        chatUnit.sendID = chat.sendID;
        chatUnit.sendName = chat.sendName;
        chatUnit.recvID = chat.recvID;
        chatUnit.recvName = chat.recvName;
        chatUnit.chatContent = chat.chatContent;
        chatUnit.chatTime = chat.chatTime;
        chatUnit.sendVipLv = chat.sendVipLv;
        chatUnit.icon = chat.icon;
        chatUnit.head = chat.head;
        chatUnit.headFrame = chat.headFrame;

        chatUnit.fightNation = chat.fightNation;
        chatUnit.fightOfficeType = chat.fightOfficeType;
        chatUnit.recvFightNation = chat.recvFightNation;
        chatUnit.recvFightOfficeType = chat.recvFightOfficeType;
		chatUnit.videoID = chat.videoID;

        chatUnit.msgType = (int)chat.type;
		chatUnit.onlyId = chat.onlyId;
        chatUnit.audioTime = (int)chat.audioTime;
        chatUnit.SeqID = chat.SeqID;

        // The split is guarded so an empty SeqID leaves a zero-length array.
        var strs = new string[] { };
        if (!string.IsNullOrEmpty(chatUnit.SeqID))
        {
            strs = chatUnit.SeqID.Split('_');
        }


        ALDAREX.GameDataMgr.liaoTianData.chatQiPao = chatUnit.chatType;
        ALDAREX.GameDataMgr.liaoTianData.qiPaoContent = chatUnit.chatContent;

        // 文本;  
        if (chatUnit.msgType == 0 || chatUnit.msgType == 2 || chatUnit.msgType == 3
            || (chatUnit.msgType == 1 && PluginsSdkMgr.xunfeiPlugin != null
            && strs != null && strs.Length > 1 && PluginsSdkMgr.xunfeiPlugin.IsExistSound(chatUnit.localPathSound, strs[1])))
        {
            HandleChatUnits(chatUnit, true);

            ZEventCenter.DispatchEvent(new ZEvent("EV_LIAOTIAN_XIAOXITUISONG"));
            // UI存在不能弹聊天气泡
            if (ALDAREX.GameDataMgr.functionData.IsOpenLiaoTian(false))
            {
                ZEventCenter.DispatchEvent(new ZEvent("EV_LIAOTIAN_QIPAO"));
            }
        }
        else
        {
            // Kept until the matching sound key arrives.
            cacheChatUnits.Add(chatUnit);
        }
    }

    /// <summary>
    /// Union-reply overload with the same copy and routing steps.
    /// </summary>
    private void SyncSelfChat(Response11155.Chat chat)
    {
        if (chat == null) return;
        if (ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(chat.sendID))
        {
            return;
        }

        ChatUnit chatUnit = new ChatUnit();
        chatUnit.chatType = (ChatType)(int)chat.chatType;
        chatUnit.sendID = chat.sendID;
        chatUnit.sendName = chat.sendName;
        chatUnit.recvID = chat.recvID;
        chatUnit.recvName = chat.recvName;
        chatUnit.chatContent = chat.chatContent;
        chatUnit.chatTime = chat.chatTime;
        chatUnit.sendVipLv = chat.sendVipLv;
        chatUnit.icon = chat.icon;
        chatUnit.head = chat.head;
        chatUnit.headFrame = chat.headFrame;

        chatUnit.fightNation = chat.fightNation;
        chatUnit.fightOfficeType = chat.fightOfficeType;
        chatUnit.recvFightNation = chat.recvFightNation;
        chatUnit.recvFightOfficeType = chat.recvFightOfficeType;
		chatUnit.videoID = chat.videoID;

        chatUnit.msgType = (int)chat.type;
		chatUnit.onlyId = chat.onlyId;
        chatUnit.audioTime = (int)chat.audioTime;
        chatUnit.SeqID = chat.SeqID;

        // Parts of SeqID; only index 1 is used, as the sound key.
        var strs = new string[] { };
        if (!string.IsNullOrEmpty(chatUnit.SeqID))
        {
            strs = chatUnit.SeqID.Split('_');
        }


        ALDAREX.GameDataMgr.liaoTianData.chatQiPao = chatUnit.chatType;
        ALDAREX.GameDataMgr.liaoTianData.qiPaoContent = chatUnit.chatContent;

        // 文本;  
        if (chatUnit.msgType == 0 || chatUnit.msgType == 2 || chatUnit.msgType == 3
            || (chatUnit.msgType == 1 && PluginsSdkMgr.xunfeiPlugin != null
            && strs != null && strs.Length > 1 && PluginsSdkMgr.xunfeiPlugin.IsExistSound(chatUnit.localPathSound, strs[1])))
        {
            HandleChatUnits(chatUnit, true);

            ZEventCenter.DispatchEvent(new ZEvent("EV_LIAOTIAN_XIAOXITUISONG"));
            // UI存在不能弹聊天气泡
            if (ALDAREX.GameDataMgr.functionData.IsOpenLiaoTian(false))
            {
                ZEventCenter.DispatchEvent(new ZEvent("EV_LIAOTIAN_QIPAO"));
            }
        }
        else
        {
            // Cached when the sound is missing or the type is not listed.
            cacheChatUnits.Add(chatUnit);
        }
    }

    /// <summary>
    /// Camp-reply overload; HandleChatUnits later drops the line if its fightNation differs from
    /// the player's country.
    /// </summary>
    private void SyncSelfChat(Response11159.Chat chat)
    {
        if (chat == null) return;
        if (ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(chat.sendID))
        {
            return;
        }

        ChatUnit chatUnit = new ChatUnit();
        chatUnit.chatType = (ChatType)(int)chat.chatType;
        chatUnit.sendID = chat.sendID;
        chatUnit.sendName = chat.sendName;
        chatUnit.recvID = chat.recvID;
        chatUnit.recvName = chat.recvName;
        chatUnit.chatContent = chat.chatContent;
        chatUnit.chatTime = chat.chatTime;
        chatUnit.sendVipLv = chat.sendVipLv;
        chatUnit.icon = chat.icon;
        chatUnit.head = chat.head;
        chatUnit.headFrame = chat.headFrame;

        chatUnit.fightNation = chat.fightNation;
        chatUnit.fightOfficeType = chat.fightOfficeType;
        chatUnit.recvFightNation = chat.recvFightNation;
        chatUnit.recvFightOfficeType = chat.recvFightOfficeType;
		chatUnit.videoID = chat.videoID;

        chatUnit.msgType = (int)chat.type;
		chatUnit.onlyId = chat.onlyId;
        chatUnit.audioTime = (int)chat.audioTime;
        chatUnit.SeqID = chat.SeqID;

        // Guarded split, as in the other overloads.
        var strs = new string[] { };
        if (!string.IsNullOrEmpty(chatUnit.SeqID))
        {
            strs = chatUnit.SeqID.Split('_');
        }

        ALDAREX.GameDataMgr.liaoTianData.chatQiPao = chatUnit.chatType;
        ALDAREX.GameDataMgr.liaoTianData.qiPaoContent = chatUnit.chatContent;

        // 文本;  
        if (chatUnit.msgType == 0 || chatUnit.msgType == 2 || chatUnit.msgType == 3
            || (chatUnit.msgType == 1 && PluginsSdkMgr.xunfeiPlugin != null
            && strs != null && strs.Length > 1 && PluginsSdkMgr.xunfeiPlugin.IsExistSound(chatUnit.localPathSound, strs[1])))
        {
            HandleChatUnits(chatUnit, true);

            ZEventCenter.DispatchEvent(new ZEvent("EV_LIAOTIAN_XIAOXITUISONG"));
            // UI存在不能弹聊天气泡
            if (ALDAREX.GameDataMgr.functionData.IsOpenLiaoTian(false))
            {
                ZEventCenter.DispatchEvent(new ZEvent("EV_LIAOTIAN_QIPAO"));
            }
        }
        else
        {
            // Cached for release by OnReceiveMessage.
            cacheChatUnits.Add(chatUnit);
        }
    }

    /// <summary>
    /// Cross-server reply overload, routed the same way as the others.
    /// </summary>
    private void SyncSelfChat(Response11177.Chat chat)
    {
        if (chat == null) return;
        if (ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(chat.sendID))
        {
            return;
        }

        ChatUnit chatUnit = new ChatUnit();
        chatUnit.chatType = (ChatType)(int)chat.chatType;
        chatUnit.sendID = chat.sendID;
        chatUnit.sendName = chat.sendName;
        chatUnit.recvID = chat.recvID;
        chatUnit.recvName = chat.recvName;
        chatUnit.chatContent = chat.chatContent;
        chatUnit.chatTime = chat.chatTime;
        chatUnit.sendVipLv = chat.sendVipLv;
        chatUnit.icon = chat.icon;
        chatUnit.head = chat.head;
        chatUnit.headFrame = chat.headFrame;

        chatUnit.fightNation = chat.fightNation;
        chatUnit.fightOfficeType = chat.fightOfficeType;
        chatUnit.recvFightNation = chat.recvFightNation;
        chatUnit.recvFightOfficeType = chat.recvFightOfficeType;
		chatUnit.videoID = chat.videoID;

        chatUnit.msgType = (int)chat.type;
		chatUnit.onlyId = chat.onlyId;
        chatUnit.audioTime = (int)chat.audioTime;
        chatUnit.SeqID = chat.SeqID;

        // A SeqID without an underscore gives one part and fails the voice test.
        var strs = new string[] { };
        if (!string.IsNullOrEmpty(chatUnit.SeqID))
        {
            strs = chatUnit.SeqID.Split('_');
        }

        ALDAREX.GameDataMgr.liaoTianData.chatQiPao = chatUnit.chatType;
        ALDAREX.GameDataMgr.liaoTianData.qiPaoContent = chatUnit.chatContent;

        // 文本;  
        if (chatUnit.msgType == 0 || chatUnit.msgType == 2 || chatUnit.msgType == 3
            || (chatUnit.msgType == 1 && PluginsSdkMgr.xunfeiPlugin != null
            && strs != null && strs.Length > 1 && PluginsSdkMgr.xunfeiPlugin.IsExistSound(chatUnit.localPathSound, strs[1])))
        {
            HandleChatUnits(chatUnit, true);

            ZEventCenter.DispatchEvent(new ZEvent("EV_LIAOTIAN_XIAOXITUISONG"));
            // UI存在不能弹聊天气泡
            if (ALDAREX.GameDataMgr.functionData.IsOpenLiaoTian(false))
            {
                ZEventCenter.DispatchEvent(new ZEvent("EV_LIAOTIAN_QIPAO"));
            }
        }
        else
        {
            // Held until the sound key in part two of SeqID is received.
            cacheChatUnits.Add(chatUnit);
        }
    }
	
}
