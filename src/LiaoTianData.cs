/*
 * Keeps the client's chat state: one message list per channel, system notices, a merged recent
 * feed, a list of private chat partners, share cooldowns and cached line heights for laying out
 * the chat UI. Incoming messages go through the Add*Unit methods, which drop blacklisted senders,
 * skip duplicates found by IsContains and trim the oldest entry once a list passes its configured
 * cap. The constructor subscribes to two events: a system push opens the marquee panel, and a
 * blacklist change purges matching messages from the chat lists. Static IsActive* flags decide
 * which channels feed the small chat panel. Reset clears the per-session lists and cooldowns.
 */
using System;
using System.Collections.Generic;
using CEvent;
using ZMG;

public class LiaoTianData
{
	/// <summary>
	/// Channel tab shown in the UI; GetCurChatHeightList picks which list to measure from this
	/// value.
	/// </summary>
	public ChatType uiTogType;

	/// <summary>
	/// Partner id used when uiTogType is private chat, to filter privateChatList down to one
	/// conversation.
	/// </summary>
	public int sendID;

	public ChatType chatQiPao;

	public int faSongShiJian;

	public bool IsChatWithPlayer;

	public bool IsFightingScene;

	public bool IsVideoCheck;

	public ChatSmallPanelType chatSmallPanelType;

	public int chatSmallPanelDepth = -1;

	/// <summary>
	/// Capped at online_show_num of chat config entry 2; cross-boss gift notices never go here.
	/// </summary>
	public List<SystemNoticeUnit> systemNoticeList = new List<SystemNoticeUnit>();

	/// <summary>
	/// Fed in step with systemNoticeList under the same cap, but can be emptied on its own through
	/// ResetSystemShowList.
	/// </summary>
	public List<SystemNoticeUnit> systemShowList = new List<SystemNoticeUnit>();

	/// <summary>
	/// Cross-boss gift notices about other players; selfCrossBossGiftList below takes the ones
	/// about the local player.
	/// </summary>
	public List<SystemNoticeUnit> systemCrossBossGiftList = new List<SystemNoticeUnit>();

	public List<SystemNoticeUnit> selfCrossBossGiftList = new List<SystemNoticeUnit>();

	public List<ChatUnit> privateChatList = new List<ChatUnit>();

	public List<ChatUnit> worldChatList = new List<ChatUnit>();

	public List<ChatUnit> crossChatList = new List<ChatUnit>();

	public List<ChatUnit> unionChatList = new List<ChatUnit>();

	public List<ChatUnit> campFightList = new List<ChatUnit>();

	public List<ChatUnit> gveChatList = new List<ChatUnit>();

	/// <summary>
	/// Merged feed across channels plus system notices, held to a fixed 30 entries and not to a
	/// config value.
	/// </summary>
	public List<ChatUnit> totalChatList = new List<ChatUnit>();

	/// <summary>
	/// One summary entry per conversation partner; sendID and sendName always hold the other party,
	/// whichever side sent the message.
	/// </summary>
	public List<ChatUnit> privateChatPlayerList = new List<ChatUnit>();

	public string sendName = string.Empty;

	public string qiPaoContent = string.Empty;

	/// <summary>
	/// Starting counts are literals; the maxima come from chat config through the properties below.
	/// </summary>
	public int lastFreeNum = 10;

	public int crossLastFreeNum = 3;

	/// <summary>
	/// Share cooldowns keyed by share id string; an id with no entry reads as 0.0.
	/// </summary>
	private Dictionary<string, double> shareCDDic = new Dictionary<string, double>();

	/// <summary>
	/// Static, so every instance shares these channel toggles; the constructor sets them back to
	/// true.
	/// </summary>
	public static bool IsActivePrivateChat = true;

	public static bool IsActiveWorldChat = true;

	public static bool IsActiveCrossChat = true;

	public static bool IsActiveUnionChat = true;

	public static bool IsActiveCampChat = true;

	public static bool IsActiveGveChat = true;

	public static bool IsActiveSystemChat = true;

	public static bool IsCloseSmallChatPanelInFight = false;

	/// <summary>
	/// Each height list is paired with the label below it, which is used as a measuring tool: its
	/// text is set and its height read back.
	/// </summary>
	public List<int> chatHeightList;

	public UILabel heightLable;

	public List<int> chatSystemHeightList;

	public UILabel heightSystemLable;

	public List<int> chatTotalHeightList;

	public UILabel heightTotalLable;

	/// <summary>
	/// Read from config on every access, so it tracks config reloads.
	/// </summary>
	public int maxFreeNum
	{
		get
		{
			return GetChatCfg(ChatType.World).free_times;
		}
	}

	public int crossMaxLastFreeNum
	{
		get
		{
			return GetChatCfg(ChatType.CrossChat).free_times;
		}
	}

	/// <summary>
	/// The listeners are registered here, so an instance receives both events from the moment it is
	/// built.
	/// </summary>
	public LiaoTianData()
	{
		ZEventCenter.AddEventListener("EV_LIAOTIAN_XITONGTUISONG", SystemShow);
		ZEventCenter.AddEventListener("EV_BUDDY_ADDBLACK", DeleteBlackPlayerInList);
		IsActivePrivateChat = true;
		IsActiveWorldChat = true;
		IsActiveCrossChat = true;
		IsActiveUnionChat = true;
		IsActiveCampChat = true;
		IsActiveGveChat = true;
		IsActiveSystemChat = true;
		chatHeightList = new List<int>();
		chatHeightList.Clear();
		chatSystemHeightList = new List<int>();
		chatSystemHeightList.Clear();
		chatTotalHeightList = new List<int>();
		chatTotalHeightList.Clear();
	}

	public void ResetSystemShowList()
	{
		systemShowList.Clear();
	}

	/// <summary>
	/// First tries list Contains, then a field match: sender, receiver, type, msgType and time must
	/// all agree, and then content is compared for msgType 0, 2 and 3, or onlyId for msgType 1. Any
	/// other msgType never matches on fields. Example: two msgType 0 units from sender 5 at time
	/// 100 with the same text count as one message.
	/// </summary>
	private bool IsContains(ChatUnit chatUnit, List<ChatUnit> chatUnitList)
	{
		if (chatUnitList.Contains(chatUnit))
		{
			return true;
		}
		for (int i = 0; i < chatUnitList.Count; i++)
		{
			if (chatUnitList[i].sendID == chatUnit.sendID && chatUnit.recvID == chatUnitList[i].recvID && chatUnit.chatType == chatUnitList[i].chatType && chatUnit.msgType == chatUnitList[i].msgType && chatUnit.chatTime == chatUnitList[i].chatTime)
			{
				if ((chatUnit.msgType == 0 || chatUnit.msgType == 2 || chatUnit.msgType == 3) && chatUnit.chatContent == chatUnitList[i].chatContent)
				{
					return true;
				}
				if (chatUnit.msgType == 1 && chatUnit.onlyId == chatUnitList[i].onlyId)
				{
					return true;
				}
			}
		}
		return false;
	}

	public string SetShieldWord(string st)
	{
		return st;
	}

	/// <summary>
	/// Unsupported types log a warning and fall back to the world list, so callers never get null.
	/// </summary>
	public List<ChatUnit> GetChatList(ChatType type)
	{
		switch (type)
		{
		case ChatType.World:
			return worldChatList;
		case ChatType.privateChat:
			return privateChatList;
		case ChatType.Union:
			return unionChatList;
		case ChatType.CampChat:
			return campFightList;
		case ChatType.CrossChat:
			return crossChatList;
		case ChatType.GveTeam:
			return gveChatList;
		default:
			EDebug.LogWarning("聊天不支持类型");
			return worldChatList;
		}
	}

	public List<SystemNoticeUnit> GetSystemList()
	{
		return systemNoticeList;
	}

	/// <summary>
	/// Returns one asterisk per unit of length; 3 gives "***", and zero or a negative length gives
	/// an empty string.
	/// </summary>
	public string GetPassWord(int length)
	{
		string masked = "";
		for (int i = 0; i < length; i++)
		{
			masked += "*";
		}
		return masked;
	}

	/// <summary>
	/// Builds a SystemNoticeUnit from the server fields and mirrors it as a System ChatUnit for the
	/// merged feed. A notice id with no broadcast config returns before anything is recorded.
	/// Cross-boss gift notices are diverted to the gift lists and skip both systemNoticeList and
	/// systemShowList.
	/// </summary>
	public void AddSystemNoticeUnit(uint chatType, uint NoticeType, string[] ParamsArray, int NoticeTime, uint NoticeID, string content = "")
	{
		JSCBroadcastCfg broadcastCfg = CfgMgr.Instance.GetBroadcastCfg((int)NoticeID);
		if (broadcastCfg == null)
		{
			return;
		}
		SystemNoticeUnit systemNoticeUnit = new SystemNoticeUnit();
		systemNoticeUnit.chatType = (ChatType)(int)chatType;
		systemNoticeUnit.NoticeType = NoticeType;
		systemNoticeUnit.ParamsArray = ParamsArray;
		systemNoticeUnit.timer = NoticeTime;
		systemNoticeUnit.NoticeID = NoticeID;
		if (!string.IsNullOrEmpty(content))
		{
			systemNoticeUnit.SetContent(content);
		}
		ChatUnit chatUnit = new ChatUnit();
		chatUnit.chatType = ChatType.System;
		chatUnit.chatTime = (uint)systemNoticeUnit.timer;
		// Broadcast type 43 yields msgType 3; every other type yields 0.
		chatUnit.msgType = ((broadcastCfg.broadcast_type == 43) ? 3 : 0);
		if (!string.IsNullOrEmpty(content))
		{
			chatUnit.chatContent = content;
		}
		else
		{
			// With no explicit content, the text comes from the notice unit itself.
			chatUnit.chatContent = systemNoticeUnit.content;
		}
		// msgType 3 notices stay out of the merged feed but still reach the notice lists.
		if (chatUnit.msgType != 3)
		{
			AddTotalChat(chatUnit);
		}
		if (systemNoticeUnit.chatType == ChatType.SystemCrossBossGift)
		{
			AddsystemCrossBossGiftUnit(systemNoticeUnit);
			return;
		}
		systemNoticeList.Add(systemNoticeUnit);
		// Only one entry is removed because each call adds one, which keeps the list at the cap as
		// long as the cap does not shrink.
		if (systemNoticeList.Count > CfgMgr.Instance.GetChatCfg(2).online_show_num)
		{
			systemNoticeList.RemoveAt(0);
		}
		AddSystemNoticeShowUnit(systemNoticeUnit);
	}

	public void AddSystemNoticeShowUnit(SystemNoticeUnit unit)
	{
		systemShowList.Add(unit);
		if (systemShowList.Count > CfgMgr.Instance.GetChatCfg(2).online_show_num)
		{
			systemShowList.RemoveAt(0);
		}
	}

	/// <summary>
	/// A notice goes to the self list when its id is 3055 or its content contains the local
	/// player's name, and to the general list otherwise. Both lists are then trimmed to the cap,
	/// and the event is raised so listeners can refresh the marquee display.
	/// </summary>
	public void AddsystemCrossBossGiftUnit(SystemNoticeUnit unit)
	{
		if (unit.NoticeID == 3055 || unit.content.Contains(ALDAREX.GameDataMgr.playerData.Name))
		{
			selfCrossBossGiftList.Add(unit);
		}
		else
		{
			systemCrossBossGiftList.Add(unit);
		}
		if (systemCrossBossGiftList.Count > CfgMgr.Instance.GetChatCfg(2).online_show_num)
		{
			systemCrossBossGiftList.RemoveAt(0);
		}
		if (selfCrossBossGiftList.Count > CfgMgr.Instance.GetChatCfg(2).online_show_num)
		{
			selfCrossBossGiftList.RemoveAt(0);
		}
		ZEventCenter.DispatchEvent(new ZEvent("EV_CSPUSHPAOMADENG"));
	}

	/// <summary>
	/// Capped by chat config entry 0. The cap check runs even when the message was a duplicate and
	/// was not added.
	/// </summary>
	public void AddPrivateChatUnit(ChatUnit value)
	{
		if (!ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(value.sendID) || ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(value.recvID))
		{
			if (!IsContains(value, privateChatList))
			{
				privateChatList.Add(value);
			}
			if (privateChatList.Count > CfgMgr.Instance.GetChatCfg(0).online_show_num)
			{
				privateChatList.RemoveAt(0);
			}
		}
	}

	/// <summary>
	/// Drops messages from blacklisted senders, then dedupes and trims to chat config entry 0.
	/// </summary>
	public void AddWorldChatUnit(ChatUnit value)
	{
		if (!ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(value.sendID))
		{
			if (!IsContains(value, worldChatList))
			{
				worldChatList.Add(value);
			}
			if (worldChatList.Count > CfgMgr.Instance.GetChatCfg(0).online_show_num)
			{
				worldChatList.RemoveAt(0);
			}
		}
	}

	/// <summary>
	/// The same flow as world chat, with the cap from chat config entry 7.
	/// </summary>
	public void AddCrossChatUnit(ChatUnit value)
	{
		if (!ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(value.sendID))
		{
			if (!IsContains(value, crossChatList))
			{
				crossChatList.Add(value);
			}
			if (crossChatList.Count > CfgMgr.Instance.GetChatCfg(7).online_show_num)
			{
				crossChatList.RemoveAt(0);
			}
		}
	}

	/// <summary>
	/// Camp chat uses chat config entry 5 for its cap.
	/// </summary>
	public void AddCampChatUnit(ChatUnit value)
	{
		if (!ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(value.sendID))
		{
			if (!IsContains(value, campFightList))
			{
				campFightList.Add(value);
			}
			if (campFightList.Count > CfgMgr.Instance.GetChatCfg(5).online_show_num)
			{
				campFightList.RemoveAt(0);
				AddCampChatUnit(value);
			}
		}
	}

	/// <summary>
	/// Union chat uses chat config entry 3 for its cap.
	/// </summary>
	public void AddUnionChatUnit(ChatUnit value)
	{
		if (!ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(value.sendID))
		{
			if (!IsContains(value, unionChatList))
			{
				unionChatList.Add(value);
			}
			if (unionChatList.Count > CfgMgr.Instance.GetChatCfg(3).online_show_num)
			{
				unionChatList.RemoveAt(0);
			}
		}
	}

	/// <summary>
	/// Team chat has no blacklist check; it only dedupes and trims to chat config entry 8.
	/// </summary>
	public void AddGveChatUnit(ChatUnit value)
	{
		if (!IsContains(value, gveChatList))
		{
			gveChatList.Add(value);
		}
		if (gveChatList.Count > CfgMgr.Instance.GetChatCfg(8).online_show_num)
		{
			gveChatList.RemoveAt(0);
		}
	}

	/// <summary>
	/// The cap of 30 is fixed here, so raising it means editing this literal.
	/// </summary>
	private void AddTotalChatUnit(ChatUnit value)
	{
		if (!ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(value.sendID) || ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(value.recvID))
		{
			if (!IsContains(value, totalChatList))
			{
				totalChatList.Add(value);
			}
			if (totalChatList.Count > 30)
			{
				totalChatList.RemoveAt(0);
			}
		}
	}

	public void TotalChatSort()
	{
		// The comparison is negated, so the sort puts the newest chatTime first. Times are cast to
		// int before comparing.
		totalChatList.Sort((ChatUnit a, ChatUnit b) => -JSUtil.CompareTo((int)a.chatTime, (int)b.chatTime));
	}

	/// <summary>
	/// Private messages join the merged feed only when the local player sent or received them;
	/// every other type is passed on unchanged.
	/// </summary>
	public void AddTotalChat(ChatUnit chatUnit)
	{
		if (chatUnit.chatType == ChatType.privateChat)
		{
			if (chatUnit.recvID == ALDAREX.GameDataMgr.playerData.ID || chatUnit.sendID == ALDAREX.GameDataMgr.playerData.ID)
			{
				AddTotalChatUnit(chatUnit);
			}
		}
		else
		{
			AddTotalChatUnit(chatUnit);
		}
	}

	/// <summary>
	/// Maps each chat type to its channel toggle. Error and UnKnowWhat are always false, and any
	/// type not listed defaults to true.
	/// </summary>
	public bool IsAddSmallChatList(ChatUnit chatUnit)
	{
		bool result = true;
		switch (chatUnit.chatType)
		{
		case ChatType.Error:
			result = false;
			break;
		case ChatType.World:
		case ChatType.Video:
		case ChatType.GveWorldInvate:
			result = IsActiveWorldChat;
			break;
		case ChatType.privateChat:
			result = IsActivePrivateChat;
			break;
		case ChatType.System:
		case ChatType.SystemCrossBossGift:
			result = IsActiveSystemChat;
			break;
		case ChatType.Union:
		case ChatType.GveUnionInvate:
			result = IsActiveUnionChat;
			break;
		case ChatType.CampChat:
			result = IsActiveCampChat;
			break;
		case ChatType.CrossChat:
		case ChatType.GveCrossInvate:
			result = IsActiveCrossChat;
			break;
		case ChatType.GveTeam:
			result = IsActiveGveChat;
			break;
		case ChatType.UnKnowWhat:
			result = false;
			break;
		}
		return result;
	}

	public bool IsAllowWorldShout(bool isTip = false)
	{
		// Blocks a world shout when the held count of item 1280001 is below int_value of config
		// entry 1555. With isTip set, a float text is shown as well.
		if ((long)(ulong)ALDAREX.GameDataMgr.propData.GetPropUnitCount(1280001u) < CfgMgr.Instance.GetAllConfigCfg(1555).int_value)
		{
			if (isTip)
			{
				FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString(400269));
			}
			return false;
		}
		return true;
	}

	/// <summary>
	/// Logs a warning on a missing entry and still returns the null to the caller.
	/// </summary>
	public JSCChatCfg GetChatCfg(ChatType chatType)
	{
		JSCChatCfg chatCfg = CfgMgr.Instance.GetChatCfg((int)chatType);
		if (chatCfg == null)
		{
			EDebug.LogWarning(EString.EFormat("在ChatCfg中未找到【{0}】id的数据", chatType));
		}
		return chatCfg;
	}

	/// <summary>
	/// Returns true when the player may not chat on this channel. Level and VIP gates come first,
	/// then the function unlock when function_limit is 1. With IsTip, only the first failing gate
	/// shows a message, and that early return skips the channel-specific checks below.
	/// </summary>
	public bool IsChatLimit(ChatType chatType, bool IsTip = false)
	{
		bool result = true;
		JSCChatCfg chatCfg = GetChatCfg(chatType);
		result = (ALDAREX.GameDataMgr.playerData.Level < chatCfg.role_level || ALDAREX.GameDataMgr.playerData.VipLevel < chatCfg.vip_level);
		if (chatCfg.function_limit == 1)
		{
			result = (result || !ALDAREX.GameDataMgr.functionData.IsOpenFunction(chatCfg.function_id));
		}
		if (IsTip)
		{
			if (chatCfg.function_limit == 1 && !ALDAREX.GameDataMgr.functionData.IsOpenFunction(chatCfg.function_id, isTip: true))
			{
				return result;
			}
			if (ALDAREX.GameDataMgr.playerData.Level < chatCfg.role_level)
			{
				FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString(400260, chatCfg.role_level));
				return result;
			}
			if (ALDAREX.GameDataMgr.playerData.VipLevel < chatCfg.vip_level)
			{
				FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString(400261, chatCfg.vip_level));
				return result;
			}
		}
		switch (chatType)
		{
		case ChatType.Union:
		case ChatType.GveUnionInvate:
			// Having no union blocks union chat and union invites.
			if (ALDAREX.GameDataMgr.playerData.UnionID <= 0)
			{
				result = (result || ALDAREX.GameDataMgr.playerData.UnionID == 0);
				if (IsTip)
				{
					FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString(7029));
				}
			}
			break;
		case ChatType.CampChat:
			// IsOpenTalk(false) is the quiet check; the call with true runs only for its tip side
			// effect.
			result = (result || !ALDAREX.GameDataMgr.campFightData.IsOpenTalk(false));
			if (IsTip)
			{
				ALDAREX.GameDataMgr.campFightData.IsOpenTalk(true);
			}
			break;
		case ChatType.GveTeam:
			// Team chat is blocked while the team player list is empty.
			if (ALDAREX.GameDataMgr.gveData.playerList.Count <= 0)
			{
				result = (result || ALDAREX.GameDataMgr.gveData.playerList.Count <= 0);
				if (IsTip)
				{
					FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString(200283));
				}
			}
			break;
		}
		return result;
	}

	/// <summary>
	/// Keeps privateChatPlayerList in step with a new private message. The partner id is whichever
	/// side is not the local player. An existing entry is found when its sendID equals either the
	/// sender or the receiver of the message. Blacklisted partners are never added, and an existing
	/// entry for one is removed.
	/// </summary>
	public void AddPrivatePlayer(ChatUnit chatPlayer)
	{
		bool isContain = false;
		ChatUnit chatUnit = null;
		uint id = ((chatPlayer.sendID == ALDAREX.GameDataMgr.playerData.ID) ? chatPlayer.recvID : chatPlayer.sendID);
		bool isBlackBuddy = false;
		isBlackBuddy = ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(id);
		bool isBuddy = ALDAREX.GameDataMgr.buddyData.isRealBuddy(id);
		BuddyUnit buddyUnit = null;
		if (isBuddy)
		{
			buddyUnit = ALDAREX.GameDataMgr.buddyData.GetBuddyUnit(id);
		}
		for (int i = 0; i < privateChatPlayerList.Count; i++)
		{
			if (privateChatPlayerList[i].sendID == chatPlayer.sendID || privateChatPlayerList[i].sendID == chatPlayer.recvID)
			{
				isContain = true;
				chatUnit = privateChatPlayerList[i];
				break;
			}
		}
		if (!isContain)
		{
			if (isBlackBuddy)
			{
			}
			else if (isBuddy)
			{
				// New buddy entries take head, frame and VIP from the buddy data and are stamped
				// with server time instead of the message time.
				privateChatPlayerList.Add(new ChatUnit
				{
					head = buddyUnit.head,
					headFrame = buddyUnit.headFrame,
					sendVipLv = buddyUnit.VipLevel,
					chatType = ChatType.privateChat,
					chatContent = chatPlayer.chatContent,
					chatTime = (uint)TimeMgr.serverTime,
					sendID = ((chatPlayer.sendID == ALDAREX.GameDataMgr.playerData.ID) ? chatPlayer.recvID : chatPlayer.sendID),
					sendName = ((chatPlayer.sendID == ALDAREX.GameDataMgr.playerData.ID) ? chatPlayer.recvName : chatPlayer.sendName)
				});
			}
			else
			{
				// Non-buddy entries copy only the text and time of the message.
				privateChatPlayerList.Add(new ChatUnit
				{
					chatType = ChatType.privateChat,
					chatContent = chatPlayer.chatContent,
					chatTime = chatPlayer.chatTime,
					sendID = ((chatPlayer.sendID == ALDAREX.GameDataMgr.playerData.ID) ? chatPlayer.recvID : chatPlayer.sendID),
					sendName = ((chatPlayer.sendID == ALDAREX.GameDataMgr.playerData.ID) ? chatPlayer.recvName : chatPlayer.sendName)
				});
			}
		}
		else if (isBlackBuddy)
		{
			privateChatPlayerList.Remove(chatUnit);
		}
		else if (isBuddy)
		{
			chatUnit.head = buddyUnit.head;
			chatUnit.headFrame = buddyUnit.headFrame;
			chatUnit.sendVipLv = buddyUnit.VipLevel;
			chatUnit.sendName = ((chatPlayer.sendID == ALDAREX.GameDataMgr.playerData.ID) ? chatPlayer.recvName : chatPlayer.sendName);
			chatUnit.chatTime = chatPlayer.chatTime;
			// For buddies, an empty new message keeps the previous preview text.
			chatUnit.chatContent = (string.IsNullOrEmpty(chatPlayer.chatContent) ? chatUnit.chatContent : chatPlayer.chatContent);
		}
		else
		{
			chatUnit.sendName = ((chatPlayer.sendID == ALDAREX.GameDataMgr.playerData.ID) ? chatPlayer.recvName : chatPlayer.sendName);
			chatUnit.chatTime = chatPlayer.chatTime;
			chatUnit.chatContent = chatPlayer.chatContent;
		}
	}

	/// <summary>
	/// Builds a new list on each call. The uint ids are widened to long so that they compare
	/// correctly with the int argument.
	/// </summary>
	public List<ChatUnit> GetPrivateWithPlayer(int sendID)
	{
		List<ChatUnit> chatsWithPlayer = new List<ChatUnit>();
		for (int i = 0; i < privateChatList.Count; i++)
		{
			if ((long)(ulong)privateChatList[i].sendID == sendID || (long)(ulong)privateChatList[i].recvID == sendID)
			{
				chatsWithPlayer.Add(privateChatList[i]);
			}
		}
		return chatsWithPlayer;
	}

	/// <summary>
	/// Fills a share template from param, which is split on "$@&amp;"; parts[0] holds the share id,
	/// as in SendShare. Each jump type needs enough fields for the indexes it reads, and DartCar
	/// needs six. Replace swaps every occurrence of a placeholder token. Jump types not listed
	/// return des unchanged, and an unknown share id returns null.
	/// </summary>
	public string GetJumpChatContent(uint chatShareType, string param)
	{
		// Jump types are numbered one below share ids.
		ChatJumpType chatJumpType = (ChatJumpType)(chatShareType - 1);
		JSCChatShareCfg chatShareCfg = CfgMgr.Instance.GetChatShareCfg((int)chatShareType);
		if (chatShareCfg == null)
		{
			EDebug.LogWarning(EString.EFormat("在chatShare表中未找到【{0}】对应的ID", chatShareType));
			return null;
		}
		string content = chatShareCfg.des;
		string[] parts = param.Split(new string[1]
		{
			"$@&"
		}, StringSplitOptions.None);
		switch (chatJumpType)
		{
		case ChatJumpType.DartCar:
			// When field 4 is "0", the des_different template is used, which has no roleID link.
			// Otherwise roleID becomes "402$@&" followed by fields 4 and 5. Example: param
			// "1$@&H$@&P$@&30$@&0" takes the des_different branch.
			if (parts[4] == "0")
			{
				content = chatShareCfg.des_different;
				content = content.Replace("horsename_mine", parts[1]);
				content = content.Replace("playername", parts[2]);
				content = content.Replace("lost", parts[3]);
			}
			else
			{
				content = content.Replace("horsename_mine", parts[1]);
				content = content.Replace("playername", parts[2]);
				content = content.Replace("lost", parts[3]);
				content = content.Replace("roleID", EString.EFormat("{0}$@&{1}$@&{2}", 402, parts[4], parts[5]));
			}
			break;
		case ChatJumpType.CrossCity:
			content = content.Replace("cityname", parts[1]);
			content = content.Replace("time1", parts[2]);
			content = content.Replace("time2", parts[3]);
			content = content.Replace("time3", parts[4]);
			content = content.Replace("playername", parts[5]);
			content = content.Replace("lostprosperity", parts[6]);
			content = content.Replace("cityID", parts[7]);
			break;
		case ChatJumpType.CrossBoss:
			content = content.Replace("propID", parts[1]);
			break;
		case ChatJumpType.UnionWar:
			content = content.Replace("propID", parts[1]);
			break;
		case ChatJumpType.OpenYaBiao:
			content = content.Replace("propID", parts[1]);
			break;
		case ChatJumpType.VideoWorld:
			content = content.Replace("playername_mine", parts[1]);
			content = content.Replace("playername_enemy", parts[2]);
			break;
		case ChatJumpType.GVERecruitWorld:
			content = content.Replace("chapter", parts[1]);
			content = content.Replace("playername", parts[2]);
			content = content.Replace("level", parts[3]);
			content = content.Replace("need", parts[4]);
			break;
		case ChatJumpType.GVERecruitUnion:
			content = content.Replace("chapter", parts[1]);
			content = content.Replace("playername", parts[2]);
			content = content.Replace("level", parts[3]);
			content = content.Replace("need", parts[4]);
			break;
		case ChatJumpType.GVERecruitCross:
			content = content.Replace("chapter", parts[1]);
			content = content.Replace("playername", parts[2]);
			content = content.Replace("level", parts[3]);
			content = content.Replace("need", parts[4]);
			break;
		}
		return content;
	}

	/// <summary>
	/// Event handler for a blacklist change. Each list is walked backwards so that removing an
	/// entry does not shift unvisited ones. Private chat, the merged feed and the partner list test
	/// both ids; the other channels test only the sender. Team and system lists are left alone.
	/// </summary>
	public void DeleteBlackPlayerInList(ZEvent ev)
	{
		for (int i = privateChatList.Count - 1; i >= 0; i--)
		{
			if (ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(privateChatList[i].sendID) || ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(privateChatList[i].recvID))
			{
				privateChatList.Remove(privateChatList[i]);
			}
		}
		for (int i = worldChatList.Count - 1; i >= 0; i--)
		{
			if (ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(worldChatList[i].sendID))
			{
				worldChatList.Remove(worldChatList[i]);
			}
		}
		for (int i = crossChatList.Count - 1; i >= 0; i--)
		{
			if (ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(crossChatList[i].sendID))
			{
				crossChatList.Remove(crossChatList[i]);
			}
		}
		for (int i = campFightList.Count - 1; i >= 0; i--)
		{
			if (ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(campFightList[i].sendID))
			{
				campFightList.Remove(campFightList[i]);
			}
		}
		for (int i = unionChatList.Count - 1; i >= 0; i--)
		{
			if (ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(unionChatList[i].sendID))
			{
				unionChatList.Remove(unionChatList[i]);
			}
		}
		for (int i = totalChatList.Count - 1; i >= 0; i--)
		{
			if (ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(totalChatList[i].sendID) || ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(totalChatList[i].recvID))
			{
				totalChatList.Remove(totalChatList[i]);
			}
		}
		for (int i = privateChatPlayerList.Count - 1; i >= 0; i--)
		{
			if (ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(privateChatPlayerList[i].sendID) || ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(privateChatPlayerList[i].recvID))
			{
				privateChatPlayerList.Remove(privateChatPlayerList[i]);
			}
		}
	}

	/// <summary>
	/// Applies only the partner-list part of DeleteBlackPlayerInList.
	/// </summary>
	public void RefreshBlackPlayer()
	{
		for (int i = privateChatPlayerList.Count - 1; i >= 0; i--)
		{
			if (ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(privateChatPlayerList[i].sendID) || ALDAREX.GameDataMgr.buddyData.IsHaveBlackBuddy(privateChatPlayerList[i].recvID))
			{
				privateChatPlayerList.Remove(privateChatPlayerList[i]);
			}
		}
	}

	/// <summary>
	/// Field 0 of param is parsed as the share id and throws FormatException when it is not a
	/// number. The config's channel then picks the request, and each request is sent with message
	/// type 2. Channels not listed, such as cross or private, send nothing.
	/// </summary>
	public void SendShare(string param)
	{
		string[] parts = param.Split(new string[1]
		{
			"$@&"
		}, StringSplitOptions.None);
		uint shareId = uint.Parse(parts[0]);
		JSCChatShareCfg chatShareCfg = CfgMgr.Instance.GetChatShareCfg((int)shareId);
		ChatType channel = (ChatType)chatShareCfg.channel;
		string jumpChatContent = GetJumpChatContent(shareId, param);
		switch (channel)
		{
		case ChatType.World:
		case ChatType.GveWorldInvate:
			MsgLiaoTian.Instance.ReqWorldChat(jumpChatContent, 2);
			break;
		case ChatType.Union:
		case ChatType.GveUnionInvate:
			MsgLiaoTian.Instance.ReqUnionChat(jumpChatContent, 2);
			break;
		case ChatType.CampChat:
			MsgLiaoTian.Instance.ReqCampChat(jumpChatContent, 2);
			break;
		case ChatType.GveTeam:
			MsgLiaoTian.Instance.ReqGveChat(jumpChatContent, 2);
			break;
		}
	}

	/// <summary>
	/// Measures each message in the current tab by assigning its text to a hidden label and reading
	/// its height, so the labels must be assigned before this is called. Returns null for tabs with
	/// no list. The returned list is reused and refilled on the next call.
	/// </summary>
	public List<int> GetCurChatHeightList()
	{
		List<ChatUnit> chatList = null;
		List<SystemNoticeUnit> noticeList = null;
		ChatType chatType = uiTogType;
		switch (chatType)
		{
		case ChatType.World:
			chatList = worldChatList;
			break;
		case ChatType.privateChat:
			chatList = GetPrivateWithPlayer(sendID);
			break;
		case ChatType.System:
			noticeList = systemNoticeList;
			break;
		case ChatType.Union:
			chatList = unionChatList;
			break;
		case ChatType.CampChat:
			chatList = campFightList;
			break;
		case ChatType.CrossChat:
			chatList = crossChatList;
			break;
		case ChatType.GveTeam:
			chatList = gveChatList;
			break;
		}
		if (chatList == null && noticeList == null)
		{
			return null;
		}
		if (uiTogType != ChatType.System)
		{
			chatHeightList.Clear();
			for (int i = 0; i < chatList.Count; i++)
			{
				// Content containing either marker string is measured using the replacement text
				// instead of its own content.
				bool isHidden = chatList[i].chatContent.Contains("！*y^(%￥&*&%￥#@") || chatList[i].chatContent.Contains("！*Y^(%￥&*&%￥#@");
				if (isHidden)
				{
					heightLable.text = JSUtil.FormatUIString(400250);
				}
				else
				{
					heightLable.text = chatList[i].chatContent;
				}
				chatHeightList.Add(heightLable.height);
			}
			return chatHeightList;
		}
		chatSystemHeightList.Clear();
		for (int j = 0; j < noticeList.Count; j++)
		{
			// Notices are measured with the same format GetTotalChatTxt uses for system lines.
			heightSystemLable.text = JSUtil.FormatUIString(400241, JSUtil.FormatUIString(400259), noticeList[j].content);
			chatSystemHeightList.Add(heightSystemLable.height);
		}
		return chatSystemHeightList;
	}

	/// <summary>
	/// Formats a unit for the merged feed. Hidden content is swapped for three newlines, system
	/// lines skip the hidden check, and types not listed give an empty string.
	/// </summary>
	public string GetTotalChatTxt(ChatUnit unit)
	{
		string result = string.Empty;
		bool isHidden = unit.chatContent.Contains("！*y^(%￥&*&%￥#@") || unit.chatContent.Contains("！*Y^(%￥&*&%￥#@");
		switch (unit.chatType)
		{
		case ChatType.World:
		case ChatType.GveWorldInvate:
			result = JSUtil.FormatUIString(400254, unit.sendName, (!isHidden) ? unit.chatContent : "\n\n\n");
			break;
		case ChatType.privateChat:
			result = JSUtil.FormatUIString(400253, unit.sendName, unit.recvName, (!isHidden) ? unit.chatContent : "\n\n\n");
			break;
		case ChatType.System:
		case ChatType.SystemCrossBossGift:
			result = JSUtil.FormatUIString(400241, JSUtil.FormatUIString(400259), unit.chatContent);
			break;
		case ChatType.Union:
		case ChatType.GveUnionInvate:
			result = JSUtil.FormatUIString(400256, unit.sendName, (!isHidden) ? unit.chatContent : "\n\n\n");
			break;
		case ChatType.Video:
			result = JSUtil.FormatUIString(400254, unit.sendName, (!isHidden) ? unit.chatContent : "\n\n\n");
			break;
		case ChatType.CampChat:
			result = JSUtil.FormatUIString(400257, unit.sendName, (!isHidden) ? unit.chatContent : "\n\n\n");
			break;
		case ChatType.CrossChat:
		case ChatType.GveCrossInvate:
			result = JSUtil.FormatUIString(400255, unit.sendName, (!isHidden) ? unit.chatContent : "\n\n\n");
			break;
		case ChatType.GveTeam:
			result = JSUtil.FormatUIString(400258, unit.sendName, (!isHidden) ? unit.chatContent : "\n\n\n");
			break;
		}
		return result;
	}

	/// <summary>
	/// Reports whether the channel list already holds a message with the same sender, content and
	/// time. Types a player cannot send log an error and return false.
	/// </summary>
	public bool IsSameChatBySelf(ChatUnit unit)
	{
		List<ChatUnit> channelChats = null;
		switch (unit.chatType)
		{
		case ChatType.World:
		case ChatType.GveWorldInvate:
			channelChats = worldChatList;
			break;
		case ChatType.privateChat:
			channelChats = privateChatList;
			break;
		case ChatType.Union:
		case ChatType.GveUnionInvate:
			channelChats = unionChatList;
			break;
		case ChatType.Video:
			channelChats = worldChatList;
			break;
		case ChatType.CampChat:
			channelChats = campFightList;
			break;
		case ChatType.CrossChat:
		case ChatType.GveCrossInvate:
			channelChats = crossChatList;
			break;
		case ChatType.GveTeam:
			channelChats = gveChatList;
			break;
		default:
			EDebug.LogError("玩家不可发送该聊天类型：" + unit.chatType);
			return false;
		}
		if (channelChats == null)
		{
			return false;
		}
		for (int i = 0; i < channelChats.Count; i++)
		{
			if (channelChats[i].sendID == unit.sendID && channelChats[i].chatContent == unit.chatContent && channelChats[i].chatTime == unit.chatTime)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Inserts or overwrites, so the latest cooldown for an id always wins.
	/// </summary>
	public void AddCDToShareDic(string id, double CDTime)
	{
		if (shareCDDic.ContainsKey(id))
		{
			shareCDDic[id] = CDTime;
		}
		else
		{
			shareCDDic.Add(id, CDTime);
		}
	}

	public double GetCDTimeByShareCDDic(string id)
	{
		if (shareCDDic.ContainsKey(id))
		{
			return shareCDDic[id];
		}
		return 0.0;
	}

	/// <summary>
	/// Opens the marquee only when neither the login panel nor the loading panel is open.
	/// </summary>
	public void SystemShow(ZEvent e)
	{
		if (!ALDAREX.FaceCenter.loginMdt.isOpen && !ALDAREX.FaceCenter.loadingFaceMdt.isOpen)
		{
			ALDAREX.FaceCenter.OpenPaoMaDeng();
		}
	}

	/// <summary>
	/// Clears the per-session lists, cooldowns and height caches. The static channel toggles other
	/// than IsCloseSmallChatPanelInFight, the free-send counters and the selected tab are left
	/// unchanged.
	/// </summary>
	public void Reset()
	{
		privateChatList.Clear();
		worldChatList.Clear();
		unionChatList.Clear();
		unionChatList.Clear();
		systemNoticeList.Clear();
		systemShowList.Clear();
		systemCrossBossGiftList.Clear();
		selfCrossBossGiftList.Clear();
		campFightList.Clear();
		crossChatList.Clear();
		gveChatList.Clear();
		privateChatPlayerList.Clear();
		IsChatWithPlayer = false;
		shareCDDic.Clear();
		totalChatList.Clear();
		chatHeightList.Clear();
		chatSystemHeightList.Clear();
		chatTotalHeightList.Clear();
		IsCloseSmallChatPanelInFight = false;
	}
}
