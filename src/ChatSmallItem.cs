/*
 * Drives one row of the small chat list and its link clicks. Updata shows or hides the row, fills
 * the label with text built by liaoTianData, places an emoji sprite for emoji messages and then
 * fits the label's collider to the text. A click on the label goes to HyperlinkClick, which reads
 * the link under the touch point and splits it into fields. The first field picks a jump type, and
 * each type checks its own open panels or player state before opening a face or sending a request.
 * A delayed-call handle and a static replay flag are the only state kept between clicks.
 */
using System;
using UnityEngine;
using CEvent;
using ZMG;
using UI;

public class chatSmallItem : ItemBase
{
    /// <summary>
    /// Shared by every row: once a replay request is sent from any row it turns false, and later
    /// replay clicks only float a notice; nothing in this class sets it back to true.
    /// </summary>
    static public bool CanPlayREC = true;
    private UILabel txt;
    private UISprite headSp;
    private UISprite BiaoQing;

    public ChatUnit unit;

    /// <summary>
    /// Captured in OnAwake before any text is set, then used as the height of one text line when
    /// the emoji sprite is pushed down.
    /// </summary>
    private float sizeY;//初始文字高度
    private Vector3 originalBiaoQingPos;//初始表情位置

    public UIDragScrollView dragView;
    private BoxCollider txtBox;
    /// <summary>
    /// Handle of the pending delayed call from a CrossBoss or UnionWar jump; it is stopped before a
    /// new jump schedules one and on destroy, so a stale callback does not fire.
    /// </summary>
    uint svDelayID;
    #region Override
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Children are found by name, and baseline sizes are stored here, before Updata ever
        // changes the text.
        txt = mTransform.Find("Label").GetComponent<UILabel>();
        headSp = mTransform.Find("Sprite").GetComponent<UISprite>();
        BiaoQing = mTransform.Find("BiaoQing").GetComponent<UISprite>();
        dragView = txt.GetComponent<UIDragScrollView>();
        txtBox = txt.GetComponent<BoxCollider>();
        sizeY = txt.localSize.y;
        originalBiaoQingPos = BiaoQing.transform.localPosition;

        headSp.gameObject.SetActive(false);
        // The listener sits on the label's own object, which carries the drag component, so clicks
        // on the text reach HyperlinkClick.
        UIEventListener.Get(dragView.gameObject).onClick = HyperlinkClick;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        txt = null;
        headSp = null;
        unit = null;
        BiaoQing = null;
        dragView = null;
        txtBox = null;
        BehaviourUtil.StopCoroutine(svDelayID);
    }
    #endregion

    /// <summary>
    /// A hidden row returns before unit is replaced, so unit keeps whatever data the row showed
    /// last.
    /// </summary>
    public void Updata(ChatUnit data, bool isActive)
    {
        mTransform.gameObject.SetActive(isActive);
        if (!isActive)
        {
            return;
        }

        unit = data;
        // Dragging is turned off while the panel type is PVP, and on for every other type.
        dragView.enabled = (ALDAREX.GameDataMgr.liaoTianData.chatSmallPanelType != ChatSmallPanelType.PVP);//活动无法滑动
        // A message counts as an emoji message when its content contains either of two marker
        // strings.
        bool isBiaoQing = unit.chatContent.Contains("！*y^(%￥&*&%￥#@") || unit.chatContent.Contains("！*Y^(%￥&*&%￥#@");
        string src = string.Empty;

        src = ALDAREX.GameDataMgr.liaoTianData.GetTotalChatTxt(unit);


        BiaoQing.gameObject.SetActive(isBiaoQing);
        if (isBiaoQing)
        {
            txt.text = src;
            // Rows are reused, so the sprite goes back to its stored position first; without this
            // the offsets below would add up on each update.
            BiaoQing.transform.localPosition = originalBiaoQingPos;
            float line = txt.localSize.x / 17;//fonwCount的值

            string chatSendTxt = unit.chatType == ChatType.privateChat ? unit.sendName + unit.recvName + "XX X" : unit.sendName;
            // Example: a world message from a 10-character sender gives 10 + 4 = 14, which is at
            // most 17, so the sprite drops one line; a private chat between 6- and 5-character
            // names gives 6 + 5 + 4 = 15 characters, 15 + 4 = 19, so it drops two lines.
            if (chatSendTxt.Length + 4 <= 17)//换一行表情偏移
            {
                BiaoQing.transform.localPosition -= new Vector3(0, sizeY, 0);
            }
            else if (chatSendTxt.Length + 4 > 17)//换两行表情偏移
            {
                BiaoQing.transform.localPosition -= new Vector3(0, 2 * sizeY, 0);
            }

            // The emoji id is the second field of the content after splitting on '@'.
            string[] split = JSUtil.SplitStr(unit.chatContent, new char[] { '@' });

            // The id is parsed only after the length check, so content without a numeric id
            // reaches the log branch.
            int emj = 0;
            // The sprite name changes only when the id parses and exists in the brow config, so a
            // failed lookup leaves the sprite showing its previous name.
            if (split.Length > 1 && int.TryParse(split[1], out emj) && CfgMgr.Instance.GetBrowCfgDic().ContainsKey(emj))
            {
                BiaoQing.spriteName = CfgMgr.Instance.GetBrowCfg(emj).brow_name;
            }
            else
            {
                // split[1] is read only when present, so content with no '@' still logs.
                Debug.LogError(EString.EFormat("自己发聊天异常，chat.chatType:{0},chat.sendID:{1},chat.recvID:{2},split[0]:{3},split[1]:{4}。", unit.chatType, unit.sendID, unit.recvID, split[0], split.Length > 1 ? split[1] : string.Empty));
            }
        }
        else
        {
            txt.text = src;
        }

        // The collider is fitted after the text is set, because the label's size and centre follow
        // its text.
        SetBoxView();
    }


    //碰撞器刷新
    private void SetBoxView()
    {
        // The box takes the label's centre and size with zero depth, so only the text area takes
        // clicks.
        txtBox.center = new Vector3(txt.localCenter.x, txt.localCenter.y, 0);
        txtBox.size = new Vector3(txt.localSize.x, txt.localSize.y, 0);
    }



    //跳转功能
    private void HyperlinkClick(GameObject go)
    {

        // The link is found at the last world position UICamera recorded, the point that was just
        // clicked.
        string urlStr = txt.GetUrlAtPosition(UICamera.lastWorldPosition);
        if (!string.IsNullOrEmpty(urlStr))
        {
            //活动面板或者战斗中锁定链接跳转
            if (ALDAREX.LevelMgr.IsLoading || ALDAREX.GameDataMgr.liaoTianData.IsFightingScene || ALDAREX.GameDataMgr.gveData.isInGveUI)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTT_WENHAO, 0, JSUtil.FormatUIString(400274));
                return;
            }

            // Fields are split on "$@&": field 0 is the jump type number, and field 1 is the
            // number that each case except VideoWorld and the GVE recruit types parses; int.Parse
            // throws if a field is not numeric.
            string[] strs = urlStr.Split(new string[] { "$@&" }, StringSplitOptions.None);

            switch ((ChatJumpType)int.Parse(strs[0]))
            {
                //跨服BOSS
                case ChatJumpType.CrossBoss:
                    {
                        //限制在跨服BOSS界面不能再跳进去
                        if (ALDAREX.UIMgr.isOpenFace(PanelID.CrossBossMainFace) || ALDAREX.UIMgr.isOpenFace(PanelID.CrossBossReadyFace))
                            return;

                        // Any earlier pending callback is stopped before a new one is scheduled,
                        // so only the latest jump dispatches.
                        BehaviourUtil.StopCoroutine(svDelayID);

                        ALDAREX.GameDataMgr.faceGotoData.FaceGoto(int.Parse(strs[1]), "");
                        // The event is dispatched 0.2 seconds after FaceGoto has run.
                        svDelayID = BehaviourUtil.DelayCall(0.2f, () =>
                        {
                            ZEvent ev = new ZEvent("EV_CHATSHARE_ENTERGVEMAIN");
                            ZEventCenter.DispatchEvent(ev);
                        });

                        break;
                    }
                //跨服宝石运镖
                case ChatJumpType.DartCar:
                    {
                        if (ALDAREX.UIMgr.isOpenFace(PanelID.BiaocheMainFace) || ALDAREX.UIMgr.isOpenFace(PanelID.BiaocheRobFace))
                            return;
                        BehaviourUtil.StopCoroutine(svDelayID);
                        // Fields 2 and 3 are joined again with the same separator and passed on as
                        // one argument.
                        ALDAREX.GameDataMgr.faceGotoData.FaceGoto(int.Parse(strs[1]), strs[2] + "$@&" + strs[3]);
                        break;
                    }
                //跨服战战场
                case ChatJumpType.CrossCity:
                    {
                        if (ALDAREX.UIMgr.isOpenFace(PanelID.CrossCityWarFace))
                            return;
                        // The link's city id is stored as both the jump city and the city to open
                        // before entering the war.
                        ALDAREX.GameDataMgr.crossCityWarData.jumpCityID = int.Parse(strs[1]);
                        ALDAREX.GameDataMgr.crossCityWarData.openCityID = ALDAREX.GameDataMgr.crossCityWarData.jumpCityID;
                        ALDAREX.GameDataMgr.haremData.openMethod = 1;//道具打开
                        if (ALDAREX.UIMgr.isOpenFace(PanelID.CrossCityWarFace))
                        {
                            ALDAREX.FaceCenter.CloseYouJian();
                            ALDAREX.FaceCenter.CloseYouJianChaKan();
                            ZEvent ev = new ZEvent("EV_CROSSCITYWAR_JUMP");
                            ZEventCenter.DispatchEvent(ev);
                        }
                        else
                        {
                            MsgCrossCityWar.Instance.ReqCrossCityWarInto();
                        }


                        break;
                    }
                //军团战
                case ChatJumpType.UnionWar:
                    {
                        if (ALDAREX.UIMgr.isOpenFace(PanelID.GrabInterServiceChildFace) || ALDAREX.UIMgr.isOpenFace(PanelID.GrabInterServiceFace))
                            return;

                        BehaviourUtil.StopCoroutine(svDelayID);

                        ALDAREX.GameDataMgr.faceGotoData.FaceGoto(int.Parse(strs[1]), "");
                        // After 0.2 seconds the request is sent only if startTime is zero or less;
                        // otherwise a notice is floated.
                        svDelayID = BehaviourUtil.DelayCall(0.2f, () =>
                        {
                            if (ALDAREX.GameDataMgr.grabInterServiceData.startTime <= 0)
                            {
                                MsgGrabInterService.Instance.Req15103();
                            }
                            else
                            {
                                FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTT_WENHAO, 0, JSUtil.FormatUIString(400270));
                            }

                        });

                        break;
                    }
                //洗点运镖，普通，军团
                case ChatJumpType.OpenYaBiao:
                    {
                        if (ALDAREX.UIMgr.isOpenFace(PanelID.BiaocheMainFace) || ALDAREX.UIMgr.isOpenFace(PanelID.BiaocheRobFace))
                            return;
                        ALDAREX.GameDataMgr.faceGotoData.FaceGoto(int.Parse(strs[1]), "");
                        break;
                    }
                case ChatJumpType.VideoWorld:
                    {
                        // Nothing happens when the unit carries no video id.
                        if (!string.IsNullOrEmpty(unit.videoID))
                        {
                            if (CanPlayREC)
                            {
                                // The exit target is set before the replay request so that leaving
                                // the replay returns to the chat face.
                                ALDAREX.GameDataMgr.levelData.ExitToPanelID = PanelID.LiaoTianFace;
                                MsgArena.Instance.ReqGetReplayData(unit.videoID);
                                CanPlayREC = false;
                            }
                            else
                            {
                                FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTT_WENHAO, 0, JSUtil.FormatUIString(59002));
                            }
                        }

                        break;
                    }
                case ChatJumpType.GVERecruitUnion://新征召队伍
                case ChatJumpType.GVERecruitWorld://新征召队伍
                case ChatJumpType.GVERecruitCross://新征召队伍
                    {
                        // Checks run in order (level, already in a team, power, recruit interval),
                        // and the first one that fails floats its notice and returns without a
                        // join request.
                        if (unit.gveContent != null)
                        {
                            if (ALDAREX.GameDataMgr.playerData.Level < ALDAREX.GameDataMgr.gveData.MINGVEOPENLV)
                            {
                                FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTT_WENHAO, 0, JSUtil.FormatUIString(200341, ALDAREX.GameDataMgr.gveData.MINGVEOPENLV.ToString()));
                                return;
                            }
                            if (!string.IsNullOrEmpty(ALDAREX.GameDataMgr.gveData.selfTeamUid))//是否已经在队伍中
                            {
                                FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTT_WENHAO, 0, JSUtil.FormatUIString(200344));
                                return;
                            }

                            if (ALDAREX.GameDataMgr.playerData.Power < unit.gveContent.LimitReqPower)//战力限制
                            {
                                FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTT_WENHAO, 0, JSUtil.FormatUIString(200340));
                                return;
                            }

                            if (!ALDAREX.GameDataMgr.gveData.IsCanReqRadioTeam(unit.gveContent.TeamUid))//招募间隔时间判定
                            {

                                // Remaining wait is the limit minus the time since the last
                                // request for this team, floored at 0 below; for example, a limit
                                // of 30 with 10 elapsed shows 20.
                                int timep = (int)(ALDAREX.GameDataMgr.gveData.WORLDRADIO_LIMITTIME - (TimeMgr.serverTime - ALDAREX.GameDataMgr.gveData.lastReqRadioTeamTimeDic[unit.gveContent.TeamUid]));
                                FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTT_WENHAO, 0, JSUtil.FormatUIString(200339, (timep < 0 ? 0 : timep).ToString()));
                                return;
                            }
                            MsgGve.Instance.ReqJoinTeam(unit.gveContent.TeamUid, unit.gveContent.FbType, 1);
                        }

                    }
                    break;
                default:
                    break;
            }
        }
        else//打开世界聊天
        {
            // A click that hits no link opens world chat.
            ALDAREX.FaceCenter.OpenLiaoTian(ChatType.World);
        }
    }
}
