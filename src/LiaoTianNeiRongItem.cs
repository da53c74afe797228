/*
 * Shows one chat message row in either the wo or the ta layout, chosen in SetData by whether the
 * sender ID equals the local player's ID, and handles clicks on the row. OnAwake caches the child
 * widgets and the original label positions, then binds the head, content and voice-button clicks.
 * SetData must run before any click, because the handlers read chat and the object names that
 * SetData writes. Voice playback starts in OnBtnPlayYuYing and ends in StopYuYing, which runs on a
 * second click, on a timer of chat.audioTime, when another item starts playing, or on destroy. A
 * static list shared by all items lets a new playback stop the others.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;
using ZMG;

//聊天内容Item类  
public class LiaoTianNeiRongItem : ItemBase
{
    //聊天内容Item类
	public const string NAME = "UI/LiaoTianUI/LiaoTianNeiRongItem.prefab";

    //逻辑
    Vector3 gveNeiRongMoveDis = new Vector3(0, 6, 0);

    /// <summary>
    /// Local positions of the content labels, taken in OnAwake before anything moves them. SetData
    /// restores them on every call, and GVE invite rows add gveNeiRongMoveDis, so a saved (10, 20,
    /// 0) becomes (10, 26, 0).
    /// </summary>
    Vector3 woneiRong_txtPos;
    Vector3 taneiRong_txtPos;

	GameObject ta;
	GameObject ta_PlayerHead_go;
	GameObject ta_Player_go;
	UILabel ta_name_txt;
	UILabel ta_timer_txt;
	UILabel ta_neiRong_txt;
	UISprite ta_biaoQin_inicon;
	UISprite ta_vipLv;
	//语音
	UISprite ta_yuyingBtn;
	UISprite ta_yuyingLaba;
	GameObject ta_wenzi;
	GameObject ta_yuying;
	UILabel ta_audioTime;
	UISpriteAnimation ta_yuyingAnimation;

	GameObject wo;
	GameObject wo_PlayerHead_go;
    GameObject wo_Player_go;
	UILabel wo_name_txt;
	UILabel wo_timer_txt;
	UILabel wo_neiRong_txt;
	UISprite wo_biaoQin_inicon;
	UISprite wo_vipLv;
    //语音
    UISprite wo_yuyingBtn;
	UISprite wo_yuyingLaba;
	GameObject wo_wenzi;
	GameObject wo_yuying;
	UILabel wo_audioTime;
	UISpriteAnimation wo_yuyingAnimation;

	/// <summary>
	/// Shared by every item. It holds recent players so a new playback can stop the rest. It is
	/// trimmed to five entries before each add, and OnDestroy removes the item.
	/// </summary>
	public static List<LiaoTianNeiRongItem> chcheLiaoTianNeiRongItemList = new List<LiaoTianNeiRongItem>();
    /// <summary>
    /// Static gate for replay requests. OnClick_Video sets it false after sending one request, and
    /// nothing in this class sets it back to true.
    /// </summary>
    public static bool CanPlayREC = true;

    //逻辑
    ChatUnit chat;
	/// <summary>
	/// Playback flag that OnBtnPlayYuYing toggles. StopYuYing clears it, and its early return
	/// depends on this flag.
	/// </summary>
	bool isPlay;
    InstanceIconItem woPlayer;
    InstanceIconItem taPlayer;

    /// <summary>
    /// Handle returned by the auto-stop DelayCall, kept so that StopYuYing can cancel the timer
    /// when playback ends early.
    /// </summary>
    uint doDelayId;

    /// <summary>
    /// Every Find path must exist in the prefab, or the GetComponent calls fail here. Both layouts
    /// are bound, and SetData later activates only one of them.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		ta = mTransform.Find("ta_go").gameObject;
		wo = mTransform.Find("wo_go").gameObject;

		ta_PlayerHead_go = ta.transform.Find("PlayerHead_go").gameObject;
		ta_Player_go = ta.transform.Find("PlayerHead_go/Player_go").gameObject;
		ta_name_txt = ta.transform.Find("name_txt").GetComponent<UILabel>();
        ta_timer_txt = ta.transform.Find("timer_txt").GetComponent<UILabel>();
        ta_neiRong_txt = ta.transform.Find("wenzi/neiRong_txt").GetComponent<UILabel>();
		ta_biaoQin_inicon = ta.transform.Find("wenzi/biaoQin_sp").GetComponent<UISprite>();
        ta_vipLv = ta.transform.Find("PlayerHead_go/VIP_sp").GetComponent<UISprite>();
        //语音
        ta_yuyingBtn = ta.transform.Find("yuying/bg").GetComponent<UISprite>();
		ta_yuyingLaba = ta.transform.Find("yuying/yuyingplay").GetComponent<UISprite>();
		ta_audioTime = ta.transform.Find("yuying/AudioTime").GetComponent<UILabel>();
		ta_wenzi = ta.transform.Find("wenzi").gameObject;
		ta_yuying = ta.transform.Find("yuying").gameObject;
		ta_yuyingAnimation = ta_yuyingLaba.GetComponent<UISpriteAnimation>();
		// The speaker animation stays off until playback starts; StopYuYing turns it off again.
		ta_yuyingAnimation.enabled = false;

		wo_PlayerHead_go = wo.transform.Find("PlayerHead_go").gameObject;
        wo_Player_go = wo.transform.Find("PlayerHead_go/Player_go").gameObject;
        wo_name_txt = wo.transform.Find("name_txt").GetComponent<UILabel>();
		wo_timer_txt = wo.transform.Find("timer_txt").GetComponent<UILabel>();
		wo_neiRong_txt = wo.transform.Find("wenzi/neiRong_txt").GetComponent<UILabel>();
		wo_biaoQin_inicon = wo.transform.Find("wenzi/biaoQin_sp").GetComponent<UISprite>();
        wo_vipLv = wo.transform.Find("PlayerHead_go/VIP_sp").GetComponent<UISprite>();
        //语音
        wo_yuyingBtn = wo.transform.Find("yuying/bg").GetComponent<UISprite>();
		wo_yuyingLaba = wo.transform.Find("yuying/yuyingplay").GetComponent<UISprite>();
		wo_audioTime = wo.transform.Find("yuying/AudioTime").GetComponent<UILabel>();
		wo_wenzi = wo.transform.Find("wenzi").gameObject;
		wo_yuying = wo.transform.Find("yuying").gameObject;
		wo_yuyingAnimation = wo_yuyingLaba.GetComponent<UISpriteAnimation>();
		wo_yuyingAnimation.enabled = false;

        // These positions must be saved before the first SetData call, because GVE invite rows
        // shift the labels and later calls restore these values.
        woneiRong_txtPos = wo_neiRong_txt.transform.localPosition;
        taneiRong_txtPos = ta_neiRong_txt.transform.localPosition;
        woPlayer = new InstanceIconItem(wo_Player_go.gameObject, IconType.Icon_player);
        taPlayer = new InstanceIconItem(ta_Player_go.gameObject, IconType.Icon_player);

        // Only the ta head is clickable. Its handler reads the sender ID and name from the object
        // names that SetData assigns.
        UIEventListener.Get(ta_Player_go.gameObject).onClick = siLiaoTiaoZhuan;
        //国器视频事件绑定
        UIEventListener.Get(wo_neiRong_txt.gameObject).onClick = OnClick_Video;
        UIEventListener.Get(ta_neiRong_txt.gameObject).onClick = OnClick_Video;
        //绑定语音按钮点击事件
        UIEventListener.Get(wo_yuyingBtn.gameObject).onClick = OnBtnPlayYuYing;
        UIEventListener.Get(ta_yuyingBtn.gameObject).onClick = OnBtnPlayYuYing;
    }

    /// <summary>
    /// Toggles voice playback for this row. On start it picks a notify string by chat type,
    /// animates both speaker icons, and stops every other cached item. It then registers this item,
    /// asks the plugin to play the local sound file, and schedules an automatic stop after
    /// chat.audioTime.
    /// </summary>
    private void OnBtnPlayYuYing(GameObject go)
    {
        isPlay = !isPlay;

        UISprite btn = go.GetComponent<UISprite>();

        // Shows the pressed sprite for one DelayCall unit, then restores the normal one, whatever
        // the branch below does.
        btn.spriteName = "yinpinliaotianbg(hold)";
        BehaviourUtil.DelayCall(1, () =>
         {
             btn.spriteName = "yinpinliaotianbg";
         });

        // A false result means the row was playing. isPlay is set back to true so that StopYuYing
        // passes its guard and runs the full stop.
        if (isPlay == false)
        {
            isPlay = true;
            StopYuYing();
            return;
        }
        // Before SetData assigns chat, nothing plays here.
        if (chat != null)
        {
            string notifyStr = "";
            string tipStr = "";
            ChatType chatType = chat.chatType;
            // Chat types not listed leave notifyStr empty. Only notifyStr is passed on to the
            // plugin below.
            switch (chatType)
            {
                case ChatType.World:
                    notifyStr = JSUtil.FormatUIString(58006);
                    tipStr = JSUtil.FormatUIString(58011, chat.sendName, JSUtil.FormatUIString(58006));
                    break;
                case ChatType.privateChat:
                    notifyStr = JSUtil.FormatUIString(58007);
                    tipStr = JSUtil.FormatUIString(58012, chat.sendName, chat.sendID);
                    break;
                case ChatType.System:
                    notifyStr = JSUtil.FormatUIString(58008);
                    tipStr = JSUtil.FormatUIString(58011, chat.sendName, JSUtil.FormatUIString(58008));
                    break;
                case ChatType.Union:
                    notifyStr = JSUtil.FormatUIString(58009);
                    tipStr = JSUtil.FormatUIString(58011, chat.sendName, JSUtil.FormatUIString(58009));
                    break;
                case ChatType.CampChat:
                    notifyStr = JSUtil.FormatUIString(58010);
                    tipStr = JSUtil.FormatUIString(58011, chat.sendName, JSUtil.FormatUIString(58010));
                    break;
                case ChatType.CrossChat:
                    notifyStr = JSUtil.FormatUIString(500012);
                    tipStr = JSUtil.FormatUIString(58011, chat.sendName, JSUtil.FormatUIString(58006));
                    break;
            }
            ta_yuyingAnimation.enabled = true;
            wo_yuyingAnimation.enabled = true;

            ZMG.SoundMgr.RestoreMute(true);

            // Stops every other item in the shared list. An item that is not playing returns at
            // once from StopYuYing.
            for (int i = 0; i < chcheLiaoTianNeiRongItemList.Count; i++)
            {
                if(chcheLiaoTianNeiRongItemList[i] != null && chcheLiaoTianNeiRongItemList[i] != this)
                {
                    chcheLiaoTianNeiRongItemList[i].StopYuYing();
                }
            }
            // Drops the oldest entry so the list holds at most five items after the add.
            if(chcheLiaoTianNeiRongItemList.Count >= 5)
            {
                chcheLiaoTianNeiRongItemList.RemoveAt(0); 
            }
            chcheLiaoTianNeiRongItemList.Add(this);

            // With no plugin, no sound plays, but the animation and the auto-stop timer still run.
            // The flag passed is true for every chat type except privateChat.
            if (DRARIRO.PluginsSdkMgr.xunfeiPlugin != null)
                DRARIRO.PluginsSdkMgr.xunfeiPlugin.PlayMsg(chat.localPathSound, notifyStr, chat.SeqID, chat.chatType != ChatType.privateChat, chat.onlyId);

            // Ends playback after chat.audioTime. A manual stop cancels this timer through
            // doDelayId.
            doDelayId = BehaviourUtil.DelayCall(chat.audioTime, () =>
             {
                 StopYuYing();
             });
        }
    }

    //暂停播放语言
    public void StopYuYing()
    {
        // Returns at once when nothing is playing, so the repeated calls from other items, the
        // timer and OnDestroy have no effect.
        if (isPlay == false)
            return;
        isPlay = false;
        ZMG.SoundMgr.RestoreMute(false);
        if (DRARIRO.PluginsSdkMgr.xunfeiPlugin != null)
            DRARIRO.PluginsSdkMgr.xunfeiPlugin.StopPlayIMClientMgr();
        // Cancels the pending auto-stop so that it cannot fire after a later playback has started.
        BehaviourUtil.StopCoroutine(doDelayId);
        ta_yuyingAnimation.enabled = false;
		wo_yuyingAnimation.enabled = false;
		// Puts both speaker icons back on the first frame, because stopping the animation leaves
		// them on whatever frame was showing.
		wo_yuyingLaba.spriteName = "laba01";
		ta_yuyingLaba.spriteName = "laba01";
	}
	/// <summary>
	/// Stops playback first, while the animation references are still set, and then leaves the
	/// shared list so that other items no longer call into this one. The references are cleared
	/// only after that.
	/// </summary>
	public override void OnDestroy()
    {
        StopYuYing();
        chcheLiaoTianNeiRongItemList.Remove(this);
        base.OnDestroy();
        ta = null;
        ta_PlayerHead_go = null;
        ta_Player_go = null;
        ta_name_txt = null;
        ta_timer_txt = null;
        ta_neiRong_txt = null;
        ta_biaoQin_inicon = null;
        ta_vipLv = null;
        ta_yuyingBtn = null;
        ta_yuyingLaba = null;
        ta_wenzi = null;
        ta_yuying = null;
        ta_audioTime = null;
        ta_yuyingAnimation = null;
        wo = null;
        wo_PlayerHead_go = null;
        wo_Player_go = null;
        wo_name_txt = null;
        wo_timer_txt = null;
        wo_neiRong_txt = null;
        wo_biaoQin_inicon = null;
        wo_vipLv = null;
        wo_yuyingBtn = null;
        wo_yuyingLaba = null;
        wo_wenzi = null;
        wo_yuying = null;
        wo_audioTime = null;
        wo_yuyingAnimation = null;
        chat = null;
        woPlayer.Clear();
        taPlayer.Clear();
        woPlayer = null;
        taPlayer = null;
    }

    /// <summary>
    /// Fills the row from a chat unit. The row becomes the wo layout when the sender is the local
    /// player, and the ta layout otherwise. msgType 1 selects the voice block instead of the text
    /// block. Content containing either marker string is shown as an expression sprite rather than
    /// as text.
    /// </summary>
    public void SetData(ChatUnit _chat)
    {
        chat = _chat;
        bool isAudio = chat.msgType == 1;
        bool isInvar = chat.sendID == ALDAREX.GameDataMgr.playerData.ID;
        // Either marker string anywhere in the content turns the row into an expression row; the
        // content is then parsed for an id below.
        bool isbiaoQin = chat.chatContent.Contains("！*y^(%￥&*&%￥#@") || chat.chatContent.Contains("！*Y^(%￥&*&%￥#@");

        wo.gameObject.SetActive(isInvar);
        ta.gameObject.SetActive(!isInvar);

        //语音
        wo_yuyingBtn.spriteName = "yinpinliaotianbg";
        ta_yuyingBtn.spriteName = "yinpinliaotianbg";

        // Resets the spacing, positions and content colliders on every call, so that a row used
        // earlier for a GVE invite or video does not keep that layout.
        ta_neiRong_txt.spacingY = wo_neiRong_txt.spacingY = 0;
        ta_neiRong_txt.transform.localPosition = taneiRong_txtPos;
        wo_neiRong_txt.transform.localPosition = woneiRong_txtPos;
        ta_neiRong_txt.GetComponent<BoxCollider>().enabled = wo_neiRong_txt.GetComponent<BoxCollider>().enabled = false;
        //玩家回放按钮
        ta_Player_go.GetComponent<BoxCollider>().enabled = true;

        // Video and GVE invite rows make the content clickable for OnClick_Video. GveTeam,
        // CrossChat and GveCrossInvate disable the head click. Invite rows also get a spacing of
        // 10 and the upward shift.
        switch (chat.chatType)
        {
            case ChatType.Video:
                wo_neiRong_txt.GetComponent<BoxCollider>().enabled = ta_neiRong_txt.GetComponent<BoxCollider>().enabled = true;
                break;
            case ChatType.GveTeam:
            case ChatType.CrossChat:
                //组队邀请玩家回放按钮禁用
                ta_Player_go.GetComponent<BoxCollider>().enabled = false;
                break;
            case ChatType.GveWorldInvate:
            case ChatType.GveUnionInvate:
                //组队邀请富文本前面聊天面版加与玩家名的聊天面版 距离拉开
                ta_neiRong_txt.spacingY = wo_neiRong_txt.spacingY = 10;
                ta_neiRong_txt.transform.localPosition = taneiRong_txtPos + gveNeiRongMoveDis;
                wo_neiRong_txt.transform.localPosition = woneiRong_txtPos + gveNeiRongMoveDis;
                wo_neiRong_txt.GetComponent<BoxCollider>().enabled = ta_neiRong_txt.GetComponent<BoxCollider>().enabled = true;
                break;
            case ChatType.GveCrossInvate:
                //组队邀请玩家回放按钮禁用
                ta_Player_go.GetComponent<BoxCollider>().enabled = false;
                //组队邀请富文本前面聊天面版加与玩家名的聊天面版 距离拉开
                ta_neiRong_txt.spacingY = wo_neiRong_txt.spacingY = 10;
                ta_neiRong_txt.transform.localPosition = taneiRong_txtPos + gveNeiRongMoveDis;
                wo_neiRong_txt.transform.localPosition = woneiRong_txtPos + gveNeiRongMoveDis;
                wo_neiRong_txt.GetComponent<BoxCollider>().enabled = ta_neiRong_txt.GetComponent<BoxCollider>().enabled = true;
                break;
            default:
                break;

        }
        // The wo branch shows the local player's VIP level and calls both head icons with no
        // arguments. The ta branch shows the sender's data.
        if (isInvar)
        {
            wo_yuying.SetActive(isAudio);
            wo_audioTime.text = isAudio ? JSUtil.FormatUIString(58005, chat.audioTime) : "";
            wo_wenzi.SetActive(!isAudio);
            wo_biaoQin_inicon.gameObject.SetActive(isbiaoQin);
            wo_neiRong_txt.gameObject.SetActive(!isbiaoQin);
            wo_neiRong_txt.text = chat.chatContent;
            // UnKnowWhat chats show chatTime as is, and other chats add the time zone offset
            // first. For example, 1000 plus an offset of 3600 is formatted as 4600.
            wo_timer_txt.text = chat.chatType == ChatType.UnKnowWhat ? JSUtil.FormatTimeYYMMDD(chat.chatTime) : JSUtil.FormatTimeYYMMDD((uint)(chat.chatTime + JSUtil.GetTimeZoneOffset()));
            wo_vipLv.spriteName = JSUtil.FormatUIString(200345, ALDAREX.GameDataMgr.playerData.VipLevel);
            taPlayer.SetIconType(() =>
            {
                taPlayer.PlayerIcon.InitHeadOrFrame();
            });
            woPlayer.SetIconType(() =>
            {
                woPlayer.PlayerIcon.InitHeadOrFrame();
            });
            if (isbiaoQin)
            {
                // The id is the segment after the first '@'. For example, "x@12" splits into "x"
                // and "12" and gives id 12. If the segment is missing, is not a number or is not
                // in the brow config, the sprite stays unchanged and an error is logged.
                string[] split = JSUtil.SplitStr(chat.chatContent, new char[] { '@' });
                int bqID = 0;

                if (split.Length > 1 && int.TryParse(split[1], out bqID) && CfgMgr.Instance.GetBrowCfgDic().ContainsKey(bqID))
                {
                    wo_biaoQin_inicon.spriteName = CfgMgr.Instance.GetBrowCfg(bqID).brow_name;
                }
                else
                {
                    Debug.LogError(EString.EFormat("自己发聊天异常，chat.chatType:{0},chat.sendID:{1},chat.recvID:{2},split[0]:{3},split[1]:{4}。", chat.chatType, chat.sendID, chat.recvID, split[0], split.Length > 1 ? split[1] : string.Empty));
                }
            }
            switch (chat.chatType)
            {
                case ChatType.privateChat:
                    // In private chats the wo row shows the receiver with the receiver's nation
                    // and office. Otherwise it shows the local player's own country and office. A
                    // zero nation uses the shorter format.
                    wo_name_txt.text = JSUtil.FormatUIString(60034, chat.recvFightNation != 0 ? JSUtil.FormatUIString(60236, FightForData.GetCountryName((COUNTRY)chat.recvFightNation), FightForData.GetOfficeColourName((COUNTRY)chat.recvFightNation, (OFFICE_NAME)chat.recvFightOfficeType), chat.recvName) : JSUtil.FormatUIString(60264, chat.recvName));
                    break;
                default:
                    wo_name_txt.text = ALDAREX.GameDataMgr.playerData.Country != 0 ? JSUtil.FormatUIString(60236, FightForData.GetCountryName(ALDAREX.GameDataMgr.playerData.Country), FightForData.GetOfficeColourName(ALDAREX.GameDataMgr.playerData.Country, ALDAREX.GameDataMgr.playerData.Office), chat.sendName) : JSUtil.FormatUIString(60264, chat.sendName);
                    break;
            }
        }
        else
        {
            // Uses the nation format only when fightNation is not zero, and otherwise shows just
            // the sender name.
            ta_name_txt.text = chat.fightNation != 0 ? JSUtil.FormatUIString(60236, FightForData.GetCountryName((COUNTRY)chat.fightNation), FightForData.GetOfficeColourName((COUNTRY)chat.fightNation, (OFFICE_NAME)chat.fightOfficeType), chat.sendName) : JSUtil.FormatUIString(60264, chat.sendName);

            ta_biaoQin_inicon.gameObject.SetActive(isbiaoQin);
            ta_neiRong_txt.gameObject.SetActive(!isbiaoQin);
            ta_neiRong_txt.text = chat.chatContent;
            ta_timer_txt.text = JSUtil.FormatTimeYYMMDD((uint)(chat.chatTime + JSUtil.GetTimeZoneOffset()));
			ta_vipLv.spriteName = JSUtil.FormatUIString(200345,chat.sendVipLv);
			taPlayer.SetIconType(() =>
			{
				taPlayer.PlayerIcon.InitHeadOrFrame(chat.head, chat.headFrame);
			});
			woPlayer.SetIconType(() =>
			{
                woPlayer.PlayerIcon.InitHeadOrFrame(chat.head, chat.headFrame);
			});
			// siLiaoTiaoZhuan reads these names back: the sender ID becomes the head's name and
			// the sender name becomes its parent's name. They are set only in this branch.
			ta_Player_go.name = chat.sendID.ToString();
			ta_Player_go.transform.parent.gameObject.name = chat.sendName;
            ta_yuying.SetActive(isAudio);
            ta_wenzi.SetActive(!isAudio);
            ta_audioTime.text = isAudio ? JSUtil.FormatUIString(58005, chat.audioTime) : "";
            if (isbiaoQin)
            {
                string[] split = JSUtil.SplitStr(chat.chatContent, new char[] { '@' });
                int bqID = 0;
                if ( split.Length > 1 && int.TryParse(split[1], out bqID) && CfgMgr.Instance.GetBrowCfgDic().ContainsKey(bqID))
                {
                    ta_biaoQin_inicon.spriteName = CfgMgr.Instance.GetBrowCfg(bqID).brow_name;
                }
                else
                {
                    Debug.LogError(EString.EFormat("他人发聊天异常，chat.chatType:{0},chat.sendID:{1},chat.recvID:{2},split[0]:{3},split[1]:{4}。", chat.chatType, chat.sendID, chat.recvID, split[0], split.Length > 1 ? split[1] : string.Empty));
                }
            }
        }
    }

    //国器视频 播放
    void OnClick_Video(GameObject go)
    {
        // Only video and GVE invite rows reach this handler, because SetData enables the content
        // colliders only for those chat types. Other types do nothing here.
        switch (chat.chatType)
        {
            case ChatType.Video:
                if (string.IsNullOrEmpty(chat.videoID)) return;
                // Only one replay request goes out while CanPlayREC is true. Later clicks show a
                // float text instead.
                if (CanPlayREC)
                {
                    ALDAREX.GameDataMgr.levelData.ExitToPanelID = PanelID.LiaoTianFace;
                    MsgArena.Instance.ReqGetReplayData(chat.videoID);
                    CanPlayREC = false;
                }
                else
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DefaultFloatText, 0, JSUtil.FormatUIString(59002));
                }
                break;
            case ChatType.GveWorldInvate:
            case ChatType.GveUnionInvate:
            case ChatType.GveCrossInvate:
                //组队邀请世界频道/阵营频道邀请
                if (chat.gveContent != null)
                {
                    // The checks run in this order: minimum level, not already in a team, enough
                    // power, and the per-team radio cooldown. The first check that fails shows its
                    // float text and returns without a join request.
                    if (ALDAREX.GameDataMgr.playerData.Level < ALDAREX.GameDataMgr.gveData.MINGVEOPENLV)
                    {
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DefaultFloatText, 0, JSUtil.FormatUIString(200341, ALDAREX.GameDataMgr.gveData.MINGVEOPENLV));
                        return;
                    }
                    if (!string.IsNullOrEmpty(ALDAREX.GameDataMgr.gveData.selfTeamUid))
                    {
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DefaultFloatText, 0, JSUtil.FormatUIString(200344));
                        return;
                    }
                    if (ALDAREX.GameDataMgr.playerData.Power < chat.gveContent.LimitReqPower)
                    {
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DefaultFloatText, 0, JSUtil.FormatUIString(200340));
                        return;
                    }
                    if (!ALDAREX.GameDataMgr.gveData.IsCanReqRadioTeam(chat.gveContent.TeamUid))
                    {
                        // Remaining cooldown is the limit minus the time since the last request,
                        // clamped at zero. For example, a limit of 30 with 12 elapsed shows 18.
                        int second = (int)(ALDAREX.GameDataMgr.gveData.WORLDRADIO_LIMITTIME - (ZMG.TimeMgr.serverTime - ALDAREX.GameDataMgr.gveData.lastReqRadioTeamTimeDic[chat.gveContent.TeamUid]));
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DefaultFloatText, 0, JSUtil.FormatUIString(200339, second < 0 ? 0 : second));
                        return;
                    }
                    // Sent only after every check above has passed, using the team uid and fb type
                    // from the invite content.
                    MsgGve.Instance.ReqJoinTeam(chat.gveContent.TeamUid, chat.gveContent.FbType, 1);
                }
                break;
        }
    }
    //丝聊跳转
    void siLiaoTiaoZhuan(GameObject go)
    {
        // int.Parse throws unless SetData's ta branch has first set the name to the sender ID.
        int id = int.Parse(go.gameObject.name);
        string osname = go.transform.parent.gameObject.name;

        ALDAREX.GameDataMgr.wanJiaXinXiData.sendID = id;
        ALDAREX.GameDataMgr.wanJiaXinXiData.sendName = osname;
        ALDAREX.FaceCenter.OpenWanJiaXinXi(id, osname);
        ALDAREX.GameDataMgr.playerData.PlayerInformation = 3;

    }
}
