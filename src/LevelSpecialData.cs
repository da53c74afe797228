/*
 * Keeps client state for a level-based limited gift activity, plus records for broadcast notices
 * and chat messages whose property setters derive content and trigger side effects.
 * LevelSpecialData.InitData finds the current activity, rebuilds its gift and recharge config
 * lists when the activity ID changes, asks the server for purchase states, then picks the rank
 * from StateDic. Setting SystemNoticeUnit.NoticeID loads the broadcast config, fills "*"
 * placeholders from ParamsArray and acts by broadcast type, so ParamsArray and SetContent must be
 * set before it. Setting ChatUnit.chatContent needs chatType already set, because a marker in the
 * text rewrites both.
 */
using System.Collections.Generic;

/// <summary>
/// 等级特惠数据
/// </summary>
public class LevelSpecialData
{
    /// <summary>
    /// -1 means no activity is loaded; InitData rebuilds lists whenever the live activity ID
    /// differs, and Reset restores -1 so the next InitData rebuilds.
    /// </summary>
    public int curActivityID = -1;

    public List<JSCActivityLimitGiftLvCfg> LimitGiftLvCfgList;

    /// <summary>
    /// JudgeCanBuy and UpdataRank read keys 1 to Count, so keys are expected to be contiguous from
    /// 1; a gap throws KeyNotFoundException.
    /// </summary>
    public Dictionary<int, SpecialState> StateDic;

    public ActivityUnit curActivityUnit;

    public List<PropUnit> propList;

    public List<JSCVipRechargeCfg> JSCVipRechargeCfgList;
    
    public int endTime;
    /// <summary>
    /// Set to the lowest key whose state is DontBuy; it keeps its old value when none is found, and
    /// Reset leaves it unchanged.
    /// </summary>
    public int rank;

    public LevelSpecialData()
    {
        propList = new List<PropUnit>();
        LimitGiftLvCfgList = new List<JSCActivityLimitGiftLvCfg>();
        StateDic = new Dictionary<int, SpecialState>();
        JSCVipRechargeCfgList = new List<JSCVipRechargeCfg>();
    }

    public void InitData()
    {
        //找出活动类型为等级特惠的活动信息
        curActivityUnit = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.LevelSperical);
        // With no such activity, nothing is cleared and all lists keep their earlier contents.
        if (curActivityUnit != null)
        {
            //检测活动ID是否发生改变
            if (curActivityUnit.activityID != curActivityID)
            {
                LimitGiftLvCfgList.Clear();
                curActivityID = curActivityUnit.activityID;
                //从配置表中找出对应活动的等级礼包
                var limitGiftLvEnumerator = CfgMgr.Instance.GetActivityLimitGiftLvCfgDic().GetEnumerator();
                // The null at index 0 puts the first real config at index 1, matching the 1-based
                // keys of StateDic.
                LimitGiftLvCfgList.Add(null);
                while (limitGiftLvEnumerator.MoveNext())
                {
                    if (limitGiftLvEnumerator.Current.Value.activityID == curActivityID)
                    {
                        LimitGiftLvCfgList.Add(limitGiftLvEnumerator.Current.Value);
                    }
                }
                if (LimitGiftLvCfgList.Count <= 0)
                {
                    EDebug.LogError(EString.EFormat("未找到活动id:{0}，对应的ActivityLimitGift表", curActivityID), false);
                }
                // Releases the enumerator only after the loop has collected every matching config.
                limitGiftLvEnumerator.Dispose();

                var vipRechargeEnumerator = CfgMgr.Instance.GetVipRechargeCfgDic().GetEnumerator();
                while (vipRechargeEnumerator.MoveNext())
                {
                    if (vipRechargeEnumerator.Current.Value.activityid == curActivityID)
                    {
                        JSCVipRechargeCfgList.Add(vipRechargeEnumerator.Current.Value);
                    }
                }
                // Sent only when the activity ID has changed, not on every InitData call.
                MsgLevelSpecial.Instance.ReqLevelSpecialState((uint)curActivityID);
            }
            // Runs on every call that finds an activity, using whatever StateDic holds at that
            // moment.
            UpdataRank();
        } 
    }

    /// <summary>
    /// 获取需要展示的道具列表
    /// </summary>
    /// <param name="LimitGiftLvCfg"></param>
    public void InitShowPropList(JSCActivityLimitGiftLvCfg LimitGiftLvCfg)
    {
        // Rebuilt from scratch on each call. Slots with an ID of 0 or less are skipped, so
        // itemID1=101, itemID2=0, itemID3=202 gives two units in slot order. The argument must not
        // be null, so the placeholder at index 0 of LimitGiftLvCfgList cannot be passed.
        propList.Clear();
        if (LimitGiftLvCfg.itemID1 > 0)
        {
            PropUnit unit = new PropUnit();
            unit.id = (uint)LimitGiftLvCfg.itemID1;
            unit.num = (uint)LimitGiftLvCfg.itemNum1;
            propList.Add(unit);
        }
        if (LimitGiftLvCfg.itemID2 > 0)
        {
            PropUnit unit = new PropUnit();
            unit.id = (uint)LimitGiftLvCfg.itemID2;
            unit.num = (uint)LimitGiftLvCfg.itemNum2;
            propList.Add(unit);
        }
        if (LimitGiftLvCfg.itemID3 > 0)
        {
            PropUnit unit = new PropUnit();
            unit.id = (uint)LimitGiftLvCfg.itemID3;
            unit.num = (uint)LimitGiftLvCfg.itemNum3;
            propList.Add(unit);
        }
        if (LimitGiftLvCfg.itemID4 > 0)
        {
            PropUnit unit = new PropUnit();
            unit.id = (uint)LimitGiftLvCfg.itemID4;
            unit.num = (uint)LimitGiftLvCfg.itemNum4;
            propList.Add(unit);
        }
        if (LimitGiftLvCfg.itemID5 > 0)
        {
            PropUnit unit = new PropUnit();
            unit.id = (uint)LimitGiftLvCfg.itemID5;
            unit.num = (uint)LimitGiftLvCfg.itemNum5;
            propList.Add(unit);
        }
    }

    /// <summary>
    /// 检测有没有可购买的等级礼包
    /// </summary>
    /// <returns></returns>
    public bool JudgeCanBuy()
    {
        //检测是否有可以购买的等级礼包，若有则返回true，若没有则返回false
        for (int i= 1; i <= StateDic.Count; i++)
        {
            // Returns at the first DontBuy key found in ascending order; an empty dictionary gives
            // false.
            if (StateDic[i] == SpecialState.DontBuy)
                return true;
        }
        return false;
    }
    public void UpdataRank()
    {
        for (int i = 1; i <= StateDic.Count; i++)
        {
            // Example: if keys 1 and 2 hold other states and key 3 holds DontBuy, rank becomes 3.
            if (StateDic[i] == SpecialState.DontBuy)
            {
                rank = i;
                return;
            }
        }        
    }

    /// <summary>
    /// Clears every list and the activity ID so the next InitData rebuilds everything; rank is not
    /// reset.
    /// </summary>
    public void Reset()
    {
        propList.Clear();
        StateDic.Clear();
        LimitGiftLvCfgList.Clear();
        JSCVipRechargeCfgList.Clear();
        curActivityUnit = null;
        curActivityID = -1;
        endTime = 0;
    }
}

public class SystemNoticeUnit
{
    private uint _noticeID;
    public uint NoticeID
    {
        get { return _noticeID; }
        // All the work happens in this setter, so ParamsArray must be assigned, and SetContent
        // called for type 43, before NoticeID.
        set
        {
            _noticeID = value;
            // Cleared first so that a missing broadcast config leaves empty text.
            content = "";
            cfg = CfgMgr.Instance.GetBroadcastCfg((int)_noticeID);
            if (cfg == null)
                return;
            content = cfg.content;
            uint indexArray = 0;
            if (ParamsArray != null)
            {
                // Type 15 uses exactly the first three parameters, so fewer than three elements
                // throws IndexOutOfRangeException; other types use every parameter in order.
                int length = cfg.broadcast_type == 15 ? 3 : ParamsArray.Length;
                for (int i = 0; i < length; i++)
                {
                    content = EString.EReplace(content, "*", ParamsArray[i]);
                }
                if (cfg.broadcast_type == 15 && ParamsArray.Length > 3)
                {
                    //第四个参数为活动ID
                    indexArray = uint.Parse(ParamsArray[3]);
                }
            }
            switch (cfg.broadcast_type)
            {
                // Messages are grouped by activity ID in worshipDataDic, with an entry created on
                // the first message. The event is dispatched even when no activity ID was given.
                case 15:
                    if (indexArray > 0)
                    {
                        if (!ALDAREX.GameDataMgr.caiShenData.worshipDataDic.ContainsKey(indexArray))
                        {
                            var data = new WorshipData();
                            data.msgs.Add(content);
                            data.activityId = indexArray;
                            ALDAREX.GameDataMgr.caiShenData.worshipDataDic.Add(indexArray, data);
                        }
                        else
                        {
                            ALDAREX.GameDataMgr.caiShenData.worshipDataDic[indexArray].msgs.Add(content);
                        }
                    }
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_BCS_MSG"));
                    break;
                case 28:
                    // Skips notices that name the local player inside this colour tag, so the
                    // player's own entries are not added.
                    if (content.Contains(EString.EFormat("[FF8923]{0}[-]", ALDAREX.GameDataMgr.playerData.Name)))
                        break;
                    ALDAREX.GameDataMgr.raidersTurntableData.AddNotice(content);
                    break;
                case 34:
                    // Only sends a request; the text stays as built.
                    MsgCrossBoss.Instance.ReqCanJoining();
                    break;
                case 39:
                case 40:
                    chatType = ChatType.SystemCrossBossGift;
                    break;
                case 43:
                    // Replaces the built text with the value stored by SetContent; without that
                    // call tempContent is null and so is content.
                    content = tempContent;
                    break;
            }

        }
    }

    /// <summary>
    /// 通知ID对应config.broadcast
    /// </summary>
    public JSCBroadcastCfg cfg;
    public string[] ParamsArray;
    private string tempContent;
    /// <summary>
    /// Stores the text twice, because the NoticeID setter overwrites content but type 43 restores
    /// it from tempContent.
    /// </summary>
    public void SetContent(string content)
    {
        this.content = content;
        this.tempContent = content;
    }
    public string content { get; private set; }
    public ChatType chatType;
    public uint NoticeType;
    public int timer;
}


/// <summary>
/// 聊天数据unit
/// </summary>
public class ChatUnit
{
    public ChatType chatType;
    public uint sendID;
    public string sendName;
    public uint recvID;
    public string recvName;
    public uint chatTime;
    public uint sendVipLv;
    public string icon;
    public uint head;
    public uint headFrame;
    public uint fightNation;
    public uint fightOfficeType;
    public uint recvFightNation;
    public uint recvFightOfficeType;
    public string videoID;
    private string _chatContent = "";

    public string chatContent
    {
        get { return _chatContent; }
        set
        {
            _chatContent = value;
            // Cleared on each assignment so it never refers to an earlier message.
            gveContent = null;
            // When a fixed marker string is present, the chatType set beforehand is mapped to its
            // invite variant. Other chat types keep their type, and their text is only replaced if
            // parsing fails.
            if (value.Contains("guidkey084fs3617a15ccd9748840424f29cc08f4"))
            {
                switch (chatType)
                {
                    case ChatType.World:
                        chatType = ChatType.GveWorldInvate;
                        break;
                    case ChatType.Union:
                        chatType = ChatType.GveUnionInvate;
                        break;
                    case ChatType.CrossChat:
                        chatType = ChatType.GveCrossInvate;
                        break;
                }
                // The raw text is parsed into team details; null means parsing failed.
                gveContent = ALDAREX.GameDataMgr.gveData.AnalysisRadioTeamData(value);
                if (gveContent !=null)
                {
                    switch (chatType)
                    {
                        case ChatType.GveWorldInvate:
                            // The jump kind (7 world, 6 union, 8 cross) appears both as the
                            // argument and as the first of five "$@&"-separated fields.
                            _chatContent = ALDAREX.GameDataMgr.liaoTianData.GetJumpChatContent(7, EString.EFormat("{0}$@&{1}$@&{2}$@&{3}$@&{4}", 7, gveContent.ChapterName, gveContent.LeaderName, gveContent.DifTypeDes, gveContent.LimitReqPowerDes));
                            break;
                        case ChatType.GveUnionInvate:
                            _chatContent = ALDAREX.GameDataMgr.liaoTianData.GetJumpChatContent(6, EString.EFormat("{0}$@&{1}$@&{2}$@&{3}$@&{4}", 6, gveContent.ChapterName, gveContent.LeaderName, gveContent.DifTypeDes, gveContent.LimitReqPowerDes));
                            break;
                        case ChatType.GveCrossInvate:
                            _chatContent = ALDAREX.GameDataMgr.liaoTianData.GetJumpChatContent(8, EString.EFormat("{0}$@&{1}$@&{2}$@&{3}$@&{4}", 8, gveContent.ChapterName, gveContent.LeaderName, gveContent.DifTypeDes, gveContent.LimitReqPowerDes));
                            break;
                    }
                }
                else
                    _chatContent = "";
            }
        }
    } 
    private string _onlyId;
    public string onlyId
    {
        get { return _onlyId; }
        set
        {
            // Derives the local sound path from the ID, so "abc" gives SaySoundDataPath +
            // "abc.rec".
            localPathSound = Loader.PathUtil.SaySoundDataPath + value + ".rec";
            _onlyId = value;
        }
    }
    public string localPathSound;
    public int msgType;
    public int audioTime;
    public string SeqID;
    public bool isExistGroup;
    /// <summary>
    /// Set only by the chatContent setter.
    /// </summary>
    public GveAnalysisTeam gveContent;
}
