/*
 * Binds one ChatUnit to a chat-row prefab with two mirrored halves, one for messages the local
 * player sent and one for messages from others. OnAwake looks up every widget by path, records the
 * content label's starting size and positions, and hooks clicks on the other player's icon and on
 * both content labels. SetData picks the half by comparing sendID with the player's ID, then runs
 * the background, label layout, head-click and half-specific fill steps, and sizes the content
 * colliders last. Clicks lead either to the player-info panel or, through link URLs inside the
 * text, to game features.
 */
using System;
using System.Linq;
using SharpKit.JavaScript;
using CEvent;
using UI;
using UnityEngine;
using ZMG;

[JsType(JsMode.Clr, "~/Assets/Scripts/JavaScript/SharpKitGeneratedFiles.javascript")]
public class ChatContentItem : ItemBase
{
    /// <summary>
    /// Filled from the sender by SetOtherChatView and read by siLiaoTiaoZhuan; it is not updated
    /// when the row shows the local player's own message.
    /// </summary>
    public string otherPlayerName = string.Empty;
    /// <summary>
    /// ID of the pending 0.2-second delayed call started by a link click. It is stopped before a
    /// new call is scheduled and again in OnDestroy, so each row keeps at most one pending call.
    /// </summary>
    private uint svDelayID;

    [HideInInspector]
    public GameObject Me_go;//聊天界面主角

    [HideInInspector]
    public UILabel MeContent_txt;//主角聊天内容

    [HideInInspector]
    public UILabel MeTime_txt;//主角聊天时间

    [HideInInspector]
    public GameObject MyPlayerHead_go;//主角头像框

    [HideInInspector]
    public UISprite MyVIP_sp;//主角vip头像

    [HideInInspector]
    public GameObject MyPlayerIcon_go;//主角头像

    [HideInInspector]
    public UILabel Myname_txt;//主角昵称

    [HideInInspector]
    public GameObject Other_go;//聊天界面他人

    [HideInInspector]
    public UILabel OtherContent_txt;//他人聊天内容

    [HideInInspector]
    public UILabel OtherTime_txt;//他人聊天时间

    [HideInInspector]
    public GameObject OtherPlayerHead_go;//他人聊天头像框

    [HideInInspector]
    public UISprite OtherVIP_sp;//他人聊天vip等级

    [HideInInspector]
    public GameObject OtherPlayerIcon_go;//他人聊天头像

    [HideInInspector]
    public UILabel Othername_txt;//他人聊天名字

    public const string NAME = "UI/LiaoTianUI/ChatContentItem.prefab";
    public ChatUnit chat;
    public int otherPlayerID;
    //头像昵称 box
    InstanceIconItem woPlayer;
    InstanceIconItem taPlayer;
    BoxCollider OtherHeadBox;
    UISprite MyBiaoQing;
    UISprite OtherBiaoQing;
    /// <summary>
    /// Static, so every chat row shares it. It starts true, and this class only ever sets it false
    /// after a replay request; while it is false, replay links show tip 59002 instead.
    /// </summary>
    public static bool CanPlayREC = true;
    public UIDragScrollView dsv_me;
    public UIDragScrollView dsv_other;
    BoxCollider meContentBox;
    BoxCollider otherContentBox;
    UISprite myBG;
    UISprite otherBG;

    /// <summary>
    /// Captured once in OnAwake. SetView restores the labels to these values before each layout, so
    /// a size grown by an earlier message does not carry over.
    /// </summary>
    float originalSizeX;
    float originalSizeY;
    Vector3 originalMePos;
    Vector3 originalOtherPos;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Me_go = mTransform.Find("Me_go").gameObject;
        MeContent_txt = mTransform.Find("Me_go/MeContent/MeContent_txt").GetComponent<UILabel>();
        myBG = mTransform.Find("Me_go/MeContent/Sprite").GetComponent<UISprite>();
        MeTime_txt = mTransform.Find("Me_go/MeContent/MeTime_txt").GetComponent<UILabel>();
        MyPlayerHead_go = mTransform.Find("Me_go/MyPlayerHead_go").gameObject;
        MyVIP_sp = mTransform.Find("Me_go/MyPlayerHead_go/MyVIP_sp").GetComponent<UISprite>();
        MyPlayerIcon_go = mTransform.Find("Me_go/MyPlayerHead_go/MyPlayerIcon_go").gameObject;
        Myname_txt = mTransform.Find("Me_go/Myname_txt").GetComponent<UILabel>();

        Other_go = mTransform.Find("Other_go").gameObject;
        OtherContent_txt = mTransform.Find("Other_go/OtherContent/OtherContent_txt").GetComponent<UILabel>();
        otherBG = mTransform.Find("Other_go/OtherContent/Sprite").GetComponent<UISprite>();
        OtherTime_txt = mTransform.Find("Other_go/OtherContent/OtherTime_txt").GetComponent<UILabel>();
        OtherPlayerHead_go = mTransform.Find("Other_go/OtherPlayerHead_go").gameObject;
        OtherVIP_sp = mTransform.Find("Other_go/OtherPlayerHead_go/OtherVIP_sp").GetComponent<UISprite>();
        OtherPlayerIcon_go = mTransform.Find("Other_go/OtherPlayerHead_go/OtherPlayerIcon_go").gameObject;
        Othername_txt = mTransform.Find("Other_go/Othername_txt").GetComponent<UILabel>();

        // This collider receives the click that opens player info; SetClickActive disables it for
        // some chat types.
        OtherHeadBox = OtherPlayerIcon_go.GetComponent<BoxCollider>();

        MyBiaoQing = mTransform.Find("Me_go/MeContent/MyBiaoQing").GetComponent<UISprite>();
        OtherBiaoQing = mTransform.Find("Other_go/OtherContent/OtherBiaoQing").GetComponent<UISprite>();
        dsv_me = MeContent_txt.GetComponent<UIDragScrollView>();
        dsv_other = OtherContent_txt.GetComponent<UIDragScrollView>();
        meContentBox = MeContent_txt.GetComponent<BoxCollider>();
        otherContentBox = OtherContent_txt.GetComponent<BoxCollider>();

        woPlayer = new InstanceIconItem(MyPlayerIcon_go, IconType.Icon_player);
        taPlayer = new InstanceIconItem(OtherPlayerIcon_go, IconType.Icon_player);
        // Only the other player's icon opens player info. Both content labels share
        // HyperlinkClick, which picks the label again from the sender.
        UIEventListener.Get(OtherPlayerIcon_go).onClick = siLiaoTiaoZhuan;
        UIEventListener.Get(MeContent_txt.gameObject).onClick = HyperlinkClick;
        UIEventListener.Get(OtherContent_txt.gameObject).onClick = HyperlinkClick;

        // Size is read from MeContent_txt only, and SetView applies it to OtherContent_txt too, so
        // both labels start from the same width and height.
        originalSizeX = MeContent_txt.localSize.x;
        originalSizeY = MeContent_txt.localSize.y;
        originalMePos = MeContent_txt.transform.localPosition;
        originalOtherPos = OtherContent_txt.transform.localPosition;
    }

    public void SetData(ChatUnit _chat, bool isActive)
    {
        // An inactive row is only hidden; it keeps its previous chat and widgets untouched.
        mTransform.gameObject.SetActive(isActive);
        if (!isActive)
        {
            return;
        }
        chat = _chat;
        var isMe = chat.sendID == ALDAREX.GameDataMgr.playerData.ID;
        // A message counts as an image when its content contains either of two fixed marker
        // strings. Such content is shown as a config sprite instead of as text.
        var isSprite = chat.chatContent.Contains("！*y^(%￥&*&%￥#@") || chat.chatContent.Contains("！*Y^(%￥&*&%￥#@");
        Me_go.gameObject.SetActive(isMe);
        Other_go.gameObject.SetActive(!isMe);
        // Re-enabled on every bind so that a disable made by SetClickActive for an earlier chat
        // does not stick to this row.
        OtherHeadBox.enabled = true;
        SetBgView();
        // Layout resets size and overflow before the fill step assigns the text, so the label
        // grows from the captured size for the new content.
        SetView(isSprite, isMe);
        SetClickActive();
        if (isMe)
        {
            SetSelfChatView(isSprite);
        }
        else
        {
            SetOtherChatView(isSprite);
        }
        // Runs last so the colliders take the label size produced by the newly assigned text.
        SetBoxView();
    }

    /// <summary>
    /// Restores the active side's label to the captured size and position, then chooses how it
    /// grows. Image messages and short text use ResizeFreely; longer text keeps the captured width
    /// and grows only in height.
    /// </summary>
    public void SetView(bool isSprite, bool isMe)
    {
        if (isSprite)
        {
            if (isMe)
            {
                MeContent_txt.width = (int)originalSizeX;
                MeContent_txt.height = (int)originalSizeY;
                MeContent_txt.transform.localPosition = originalMePos;
                MeContent_txt.overflowMethod = UILabel.Overflow.ResizeFreely;
            }
            else
            {
                OtherContent_txt.width = (int)originalSizeX;
                OtherContent_txt.height = (int)originalSizeY;
                OtherContent_txt.transform.localPosition = originalOtherPos;
                OtherContent_txt.overflowMethod = UILabel.Overflow.ResizeFreely;
            }
            return;
        }
        // Counts UTF-8 bytes, not characters. Example: "hello" is 5 bytes, so it is at most 24 and
        // resizes freely on one line; nine CJK characters are 27 bytes, so the label wraps at the
        // original width.
        var textLenth = System.Text.Encoding.UTF8.GetBytes(chat.chatContent).Length;
        if (isMe)
        {
            MeContent_txt.width = (int)originalSizeX;
            MeContent_txt.height = (int)originalSizeY;
            MeContent_txt.transform.localPosition = originalMePos;
            if (textLenth <= 24)
            {
                MeContent_txt.overflowMethod = UILabel.Overflow.ResizeFreely;
            }
            else
            {
                MeContent_txt.overflowMethod = UILabel.Overflow.ResizeHeight;
                MeContent_txt.width = (int)originalSizeX;
            }
        }
        else
        {
            OtherContent_txt.width = (int)originalSizeX;
            OtherContent_txt.height = (int)originalSizeY;
            OtherContent_txt.transform.localPosition = originalOtherPos;
            if (textLenth <= 24)
            {
                OtherContent_txt.overflowMethod = UILabel.Overflow.ResizeFreely;
            }
            else
            {
                OtherContent_txt.overflowMethod = UILabel.Overflow.ResizeHeight;
                OtherContent_txt.width = (int)originalSizeX;
            }
        }
    }

    /// <summary>
    /// Fits both content colliders to their labels' current center and size, with z left at 0. Both
    /// halves are set even though only one is active.
    /// </summary>
    void SetBoxView()
    {
        meContentBox.center = new Vector3(MeContent_txt.localCenter.x, MeContent_txt.localCenter.y);
        meContentBox.size = new Vector3(MeContent_txt.localSize.x, MeContent_txt.localSize.y);
        otherContentBox.center = new Vector3(OtherContent_txt.localCenter.x, OtherContent_txt.localCenter.y);
        otherContentBox.size = new Vector3(OtherContent_txt.localSize.x, OtherContent_txt.localSize.y);
    }

    /// <summary>
    /// msgType 3 selects the qipao4/qipao3 bubbles and any other value selects qipao2/qipao1. Both
    /// sides are set regardless of which side is shown.
    /// </summary>
    void SetBgView()
    {
        if (chat.msgType == 3)
        {
            myBG.spriteName = "qipao4";
            otherBG.spriteName = "qipao3";
        }
        else
        {
            myBG.spriteName = "qipao2";
            otherBG.spriteName = "qipao1";
        }
    }

    /// <summary>
    /// Turns off the other player's head collider for CrossChat, GveTeam and GveCrossInvate chats,
    /// so clicking that head does nothing there. The other listed cases and all unlisted types keep
    /// the collider enabled from SetData.
    /// </summary>
    void SetClickActive()
    {
        switch (chat.chatType)
        {
            case ChatType.Video:
                break;
            case ChatType.CampChat:    // 阵营聊天
                break;
            case ChatType.CrossChat:   // 跨服聊天
                OtherHeadBox.enabled = false;
                break;
            case ChatType.GveTeam:   // 妖气结界聊天
                OtherHeadBox.enabled = false;
                break;
            case ChatType.GveUnionInvate:
                break;
            case ChatType.GveCrossInvate:
                OtherHeadBox.enabled = false;
                break;
        }
    }

    void SetSelfChatView(bool isSprite)
    {
        MyBiaoQing.gameObject.SetActive(isSprite);
        MeContent_txt.text = chat.chatContent;
        // UnKnowWhat chats format chatTime as is. Every other type adds 28800 seconds (8 hours)
        // first, while the other side's time always adds it.
        MeTime_txt.text = chat.chatType == ChatType.UnKnowWhat
            ? JSUtil.FormatTimeYYMMDD(chat.chatTime)
            : JSUtil.FormatTimeYYMMDD(chat.chatTime + 3600 * 8);
        // The VIP sprite name is built from UI string 200345 with the local player's VIP level.
        MyVIP_sp.spriteName = JSUtil.FormatUIString(200345, ALDAREX.GameDataMgr.playerData.VipLevel);
        woPlayer.SetIconType(() =>
        {
            woPlayer.PlayerIcon.InitHeadOrFrame();
        });
        // The label shows UI string 400250 instead of the raw content. The sprite comes from the
        // brow config whose key is the segment between the first and second '@'; for example, a
        // segment "7" shows GetBrowCfg(7).brow_name. If that segment is missing, is not an
        // integer, or is not a config key, the error is logged and MyBiaoQing keeps its previous
        // sprite.
        if (isSprite)
        {
            //图片列表解析
            MeContent_txt.text = JSUtil.FormatUIString(400250);
            var split = JSUtil.SplitStr(chat.chatContent, '@');
            int key = 0;
            if (split.Length > 1 && int.TryParse(split[1], out key) && CfgMgr.Instance.GetBrowCfgDic().ContainsKey(key))
                MyBiaoQing.spriteName = CfgMgr.Instance.GetBrowCfg(key).brow_name;
            else
                Debug.LogError(EString.EFormat("自己发聊天异常，chat.chatType:{0},chat.sendID:{1},chat.recvID:{2},split[0]:{3},split[1]:{4}。",
                    chat.chatType, chat.sendID, chat.recvID, split[0], split.Length > 1 ? split[1] : string.Empty));
        }

        // For private chats, the local player's row is labelled with the recipient: recvName,
        // prefixed with nation and office colour when recvFightNation is nonzero. Otherwise it
        // uses sendName with the player's own country and office, or the plain form 60264 when
        // Country is NONE.
        switch (chat.chatType)
        {
            case ChatType.privateChat:
                //私聊
                Myname_txt.text = JSUtil.FormatUIString(60034, chat.recvFightNation != 0 ? JSUtil.FormatUIString(60236, FightForData.GetCountryName((COUNTRY)chat.recvFightNation), FightForData.GetOfficeColourName((COUNTRY)chat.recvFightNation, (OFFICE_NAME)chat.recvFightOfficeType), chat.recvName) : JSUtil.FormatUIString(60264, chat.recvName));
                break;
            default:
                Myname_txt.text = ALDAREX.GameDataMgr.playerData.Country != COUNTRY.NONE ? JSUtil.FormatUIString(60236, FightForData.GetCountryName(ALDAREX.GameDataMgr.playerData.Country), FightForData.GetOfficeColourName(ALDAREX.GameDataMgr.playerData.Country, ALDAREX.GameDataMgr.playerData.Office), chat.sendName) : JSUtil.FormatUIString(60264, chat.sendName);
                break;
        }
    }

    void SetOtherChatView(bool isSprite)
    {
        otherPlayerName = chat.sendName;
        otherPlayerID = (int)chat.sendID;
        // The nation and office prefix (60236) is used only when fightNation is nonzero; otherwise
        // the plain name form 60264 is used.
        Othername_txt.text = chat.fightNation != 0 ? JSUtil.FormatUIString(60236, FightForData.GetCountryName((COUNTRY)chat.fightNation), FightForData.GetOfficeColourName((COUNTRY)chat.fightNation, (OFFICE_NAME)chat.fightOfficeType), chat.sendName) : JSUtil.FormatUIString(60264, chat.sendName);
        OtherBiaoQing.gameObject.SetActive(isSprite);
        OtherContent_txt.text = chat.chatContent;
        // Always adds 28800 seconds here, unlike the self side, which skips it for UnKnowWhat
        // chats.
        OtherTime_txt.text = JSUtil.FormatTimeYYMMDD(chat.chatTime + 3600 * 8);
        OtherVIP_sp.spriteName = JSUtil.FormatUIString(200345, chat.sendVipLv);
        taPlayer.SetIconType(() =>
        {
            taPlayer.PlayerIcon.InitHeadOrFrame(chat.head, chat.headFrame);
        });
        // Uses the same '@' parsing as the self side. On failure, OtherBiaoQing keeps its previous
        // sprite and the error is logged.
        if (isSprite)
        {
            //图片列表解析
            OtherContent_txt.text = JSUtil.FormatUIString(400250);
            var split = JSUtil.SplitStr(chat.chatContent, '@');
            int key = 0;
            if (split.Length > 1 && int.TryParse(split[1], out key) && CfgMgr.Instance.GetBrowCfgDic().ContainsKey(key))
                OtherBiaoQing.spriteName = CfgMgr.Instance.GetBrowCfg(key).brow_name;
            else
                Debug.LogError(EString.EFormat("他人发聊天异常，chat.chatType:{0},chat.sendID:{1},chat.recvID:{2},split[0]:{3},split[1]:{4}。",
                    chat.chatType, chat.sendID, chat.recvID, split[0], split.Length > 1 ? split[1] : string.Empty));
        }
    }

    /// <summary>
    /// Blocked with tip 400274 while a level loads, in a fight scene, or in the Gve UI. Otherwise
    /// it reads the link URL under the last touch position on the label of the shown side; an empty
    /// URL means the click missed every link, and nothing happens.
    /// </summary>
    void HyperlinkClick(GameObject go)
    {
        if (ALDAREX.LevelMgr.IsLoading || ALDAREX.GameDataMgr.liaoTianData.IsFightingScene || ALDAREX.GameDataMgr.gveData.isInGveUI)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.短提示, 0, JSUtil.FormatUIString(400274));
            return;
        }
        var isMe = chat.sendID == ALDAREX.GameDataMgr.playerData.ID;
        var label = isMe ? MeContent_txt : OtherContent_txt;
        var url = label.GetUrlAtPosition(UICamera.lastWorldPosition);
        if (!String.IsNullOrEmpty(url))
        {
            // Fields are separated by "$@&": res[0] is the jump type and res[1] is the value
            // passed to FaceGoto or used as an ID. Example: "5$@&1002" splits into ["5", "1002"].
            var res = url.Split(new[] { "$@&" }, StringSplitOptions.None);
            var jumpType = int.Parse(res[0]);
            // Most cases first return if their destination panel is already open, so a link to the
            // current screen does nothing.
            switch (jumpType)
            {
                case (int)ChatJumpType.CrossBoss:
                    if (ALDAREX.UIMgr.isOpenFace(PanelID.CrossBossMainFace) || ALDAREX.UIMgr.isOpenFace(PanelID.CrossBossReadyFace))
                    {
                        return;
                    }
                    //跨服boss
                    BehaviourUtil.StopCoroutine(svDelayID);
                    ALDAREX.GameDataMgr.faceGotoData.FaceGoto(int.Parse(res[1]));
                    svDelayID = BehaviourUtil.DelayCall(0.2f, () =>
                    {
                        ZEventCenter.DispatchEvent(new ZEvent("EV_CHATSHARE_ENTERGVEMAIN"));
                    });
                    break;
                case (int)ChatJumpType.DartCar:
                    {
                        if (ALDAREX.UIMgr.isOpenFace(PanelID.BiaocheMainFace) || ALDAREX.UIMgr.isOpenFace(PanelID.BiaocheRobFace))
                        {
                            return;
                        }
                        //镖车
                        BehaviourUtil.StopCoroutine(svDelayID);
                        // Fields 2 and 3 are re-joined with the same separator and passed as
                        // FaceGoto's second argument. For example, res ["x","9","A","B"] gives
                        // "A$@&B", so this case needs at least four fields.
                        var str = EString.EFormat("{0}$@&{1}", res[2], res[3]);
                        ALDAREX.GameDataMgr.faceGotoData.FaceGoto(int.Parse(res[1]), str);
                    }
                    break;
                case (int)ChatJumpType.CrossCity:
                    {
                        if (ALDAREX.UIMgr.isOpenFace(PanelID.CrossCityWarFace))
                        {
                            return;
                        }
                        //秦陵争霸
                        var id = int.Parse(res[1]);
                        ALDAREX.GameDataMgr.crossCityWarData.jumpCityID = id;
                        ALDAREX.GameDataMgr.crossCityWarData.openCityID = ALDAREX.GameDataMgr.crossCityWarData.jumpCityID;
                        ALDAREX.GameDataMgr.haremData.openMethod = 1;
                        if (ALDAREX.UIMgr.isOpenFace(PanelID.CrossCityWarFace))
                        {
                            ALDAREX.FaceCenter.CloseYouJian();
                            ALDAREX.FaceCenter.CloseYouJianChaKan();
                            ZEventCenter.DispatchEvent(new ZEvent("EV_CROSSCITYWAR_JUMP"));
                            break;
                        }
                        MsgCrossCityWar.Instance.ReqCrossCityWarInto();
                    }
                    break;
                case (int)ChatJumpType.UnionWar:
                    {
                        if (ALDAREX.UIMgr.isOpenFace(PanelID.GrabInterServiceChildFace) || ALDAREX.UIMgr.isOpenFace(PanelID.GrabInterServiceFace))
                        {
                            return;
                        }
                        //攻城战势力
                        BehaviourUtil.StopCoroutine(svDelayID);
                        ALDAREX.GameDataMgr.faceGotoData.FaceGoto(int.Parse(res[1]));
                        // After 0.2 seconds, request 15103 is sent only if startTime is zero or
                        // less; otherwise tip 400270 is shown.
                        svDelayID = BehaviourUtil.DelayCall(0.2f, () =>
                        {
                            if (ALDAREX.GameDataMgr.grabInterServiceData.startTime <= 0)
                                MsgGrabInterService.Instance.Req15103();
                            else
                                FloatTextMgr.FloatText(FLOAT_TEXT_ID.短提示, 0, JSUtil.FormatUIString(400270));
                        });
                    }
                    break;
                case (int)ChatJumpType.OpenYaBiao:
                    if (ALDAREX.UIMgr.isOpenFace(PanelID.BiaocheMainFace) || ALDAREX.UIMgr.isOpenFace(PanelID.BiaocheRobFace))
                    {
                        return;
                    }
                    ALDAREX.GameDataMgr.faceGotoData.FaceGoto(int.Parse(res[1]));
                    break;
                // Only chats carrying a videoID react. ExitToPanelID is set to LiaoTianFace before
                // the replay request, and CanPlayREC is then cleared for all rows.
                case (int)ChatJumpType.VideoWorld:
                    //视频录像
                    if (!string.IsNullOrEmpty(chat.videoID))
                    {
                        if (!CanPlayREC)
                        {
                            FloatTextMgr.FloatText(FLOAT_TEXT_ID.短提示, 0, JSUtil.FormatUIString(59002));
                            return;
                        }
                        ALDAREX.GameDataMgr.levelData.ExitToPanelID = PanelID.LiaoTianFace;
                        MsgArena.Instance.ReqGetReplayData(chat.videoID);
                        CanPlayREC = false;
                    }
                    break;
                // Only a chat with gveContent reacts. Checks stop at the first failure, in this
                // order: level below MINGVEOPENLV, already in a team, power below the team's
                // LimitReqPower, then the per-team request cooldown.
                case (int)ChatJumpType.GVERecruitUnion:
                case (int)ChatJumpType.GVERecruitWorld:
                case (int)ChatJumpType.GVERecruitCross:
                    //妖气结界，招募组队
                    if (chat.gveContent != null)
                    {
                        if (ALDAREX.GameDataMgr.playerData.Level < ALDAREX.GameDataMgr.gveData.MINGVEOPENLV)
                        {
                            FloatTextMgr.FloatText(FLOAT_TEXT_ID.短提示, 0, JSUtil.FormatUIString(200341, ALDAREX.GameDataMgr.gveData.MINGVEOPENLV));
                        }
                        else if (!String.IsNullOrEmpty(ALDAREX.GameDataMgr.gveData.selfTeamUid))
                        {
                            FloatTextMgr.FloatText(FLOAT_TEXT_ID.短提示, 0, JSUtil.FormatUIString(200344));
                        }
                        else if (ALDAREX.GameDataMgr.playerData.Power < chat.gveContent.LimitReqPower)
                        {
                            FloatTextMgr.FloatText(FLOAT_TEXT_ID.短提示, 0, JSUtil.FormatUIString(200340));
                        }
                        else
                        {
                            if (!ALDAREX.GameDataMgr.gveData.IsCanReqRadioTeam(chat.gveContent.TeamUid))
                            {
                                // Remaining time = limit − (server time − this team's last request
                                // time), shown clamped at 0. Example: limit 30 with the last
                                // request 12 earlier gives 18.
                                var leftTime = (int)(ALDAREX.GameDataMgr.gveData.WORLDRADIO_LIMITTIME - (TimeMgr.serverTime - ALDAREX.GameDataMgr.gveData.lastReqRadioTeamTimeDic[chat.gveContent.TeamUid]));
                                FloatTextMgr.FloatText(FLOAT_TEXT_ID.短提示, 0, JSUtil.FormatUIString(200339, leftTime < 0 ? 0 : leftTime));
                            }
                            else
                            {
                                // Joins with the team's FbType and a fixed third argument of 1.
                                MsgGve.Instance.ReqJoinTeam(chat.gveContent.TeamUid, chat.gveContent.FbType, 1);
                            }
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Opens the info panel for the player stored by SetOtherChatView, after the same loading,
    /// fight and Gve block as HyperlinkClick. The ID and name are also written to wanJiaXinXiData,
    /// and PlayerInformation is set to 3 after the panel is opened.
    /// </summary>
    void siLiaoTiaoZhuan(GameObject go)
    {
        if (ALDAREX.LevelMgr.IsLoading || ALDAREX.GameDataMgr.liaoTianData.IsFightingScene || ALDAREX.GameDataMgr.gveData.isInGveUI)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.短提示, 0, JSUtil.FormatUIString(400274));
            return;
        }
        ALDAREX.GameDataMgr.wanJiaXinXiData.sendID = otherPlayerID;
        ALDAREX.GameDataMgr.wanJiaXinXiData.sendName = otherPlayerName;
        ALDAREX.FaceCenter.OpenWanJiaXinXi(otherPlayerID, otherPlayerName);
        ALDAREX.GameDataMgr.playerData.PlayerInformation = 3;
    }

    /// <summary>
    /// Releases widget references, clears both icon helpers, and stops any pending delayed link
    /// callback so it does not fire after the row is destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        Me_go = null;
        MeContent_txt = null;
        MeTime_txt = null;
        MyPlayerHead_go = null;
        MyVIP_sp = null;
        MyPlayerIcon_go = null;
        Myname_txt = null;
        Other_go = null;
        OtherContent_txt = null;
        OtherTime_txt = null;
        OtherPlayerHead_go = null;
        OtherVIP_sp = null;
        OtherPlayerIcon_go = null;
        Othername_txt = null;

        chat = null;
        woPlayer.Clear();
        taPlayer.Clear();
        OtherHeadBox = null;
        MyBiaoQing = null;
        OtherBiaoQing = null;
        myBG = null;
        otherBG = null;
        dsv_me = null;
        dsv_other = null;
        meContentBox = null;
        otherContentBox = null;
        BehaviourUtil.StopCoroutine(svDelayID);
    }
}
