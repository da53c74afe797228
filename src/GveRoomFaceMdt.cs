/*
 * Runs the Gve room panel. OnInit builds one player row per team slot in a wrap list and wires
 * every button. OnOpen subscribes to team events, fills the chapter info and slides the side info
 * panel in. All state is read from and written to the shared GveData: team members, leader and
 * ready state, chapter, and the invite broadcast cooldown. The event handlers and the per-frame
 * ZUpdate use it to refresh the buttons, red dots and invite tint. OnClose undoes the
 * subscriptions, slides the panel out and stops delayed calls, and OnDestroy releases the row
 * items and head icon.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using UI;
using ZMG;

public class GveRoomFaceMdt : MediatorBase<GveRoomFaceView>,IZUpdate {

    /// <summary>
    /// Alpha endpoints for the info panel tween: sliding in goes from fromAlpha to toAlpha, and
    /// sliding out uses the same pair reversed.
    /// </summary>
    float fromAlpha = 0.4f;
    float toAlpha = 1f;

    /// <summary>
    /// Position endpoints for the same slide: in goes from x 468.7 to the origin, and out goes
    /// back.
    /// </summary>
    Vector3 fromPos = new Vector3(468.7f, 0, 0);
    Vector3 toPos = Vector3.zero;

    /// <summary>
    /// Whether the invite button group is shown; TeamInvitaion flips it, and it is reset to false
    /// on both open and close.
    /// </summary>
    bool isRadioOpen = false;
    /// <summary>
    /// Whether the info panel is slid in; Move does nothing when asked for the state it already
    /// has.
    /// </summary>
    bool isTeamOpen = false;
    /// <summary>
    /// Set from the view's position tween (delay plus duration). It serves as Move's minimum gap
    /// between slides and as the delay before the panel is hidden after sliding out. It is 0 until
    /// the first OnOpen(GameObject).
    /// </summary>
    float duration = 0;
    double lastMoveTime = 0;

    GveData _data;

    /// <summary>
    /// Keyed by the row GameObject so ResetPlayerItem can find the item behind whatever row the
    /// wrap list hands it.
    /// </summary>
    Dictionary<GameObject, GveTeamPlayerItem> _TeamPlayerItemDic = new Dictionary<GameObject, GveTeamPlayerItem>();
    /// <summary>
    /// Set only by OnOperationOpen; the give-leader, kick and look buttons do nothing while it is
    /// still null.
    /// </summary>
    GvePlayerData operationPlayer;

    InstanceIconItem operationHeadIcon;

    /// <summary>
    /// Handles returned by DelayCall in Move, kept so OnClose can stop callbacks that are still
    /// pending.
    /// </summary>
    List<uint> delayIDList = new List<uint>();

    public override int needPanelNum {
        get {
            return 6;
        }
    }

    public override PanelVO uiData {
        get {
            return PanelData.GetPanelVO(PanelID.GveRoomFace);
        }
    }

    public override void OnInit() {

        _data = ALDAREX.GameDataMgr.gveData;

        // Row indices are 1-based: with MaxTeamPlayer 5 the items get 1 to 5.
        for (int i = 0; i < _data.MaxTeamPlayer; i++) {
            GameObject go = NGUITools.AddChild(view.InfoWarp_warp.gameObject, view.GvePlayerItem_go);
            GveTeamPlayerItem item = new GveTeamPlayerItem();
            item.OnAwake(go);
            item.index = i+1;
            _TeamPlayerItemDic.Add(go, item);
        }

        view.InfoWarp_warp.LieShu = 1f;
        // Both wrap lists run from maxIndex 0 down to a negative minIndex, so the reset callbacks
        // take Mathf.Abs of realIndex to get 0-based slots.
        view.InfoWarp_warp.maxIndex = 0;
        view.InfoWarp_warp.cullContent = false;
        // The item callback is hooked before OnStart is called.
        view.InfoWarp_warp.onInitializeItem = ResetPlayerItem;
        view.InfoWarp_warp.OnStart();

        view.Tog_warp.LieShu = 1f;
        view.Tog_warp.maxIndex = 0;
        view.Tog_warp.minIndex = -_data.MaxTogNum;
        view.Tog_warp.cullContent = false;
        view.Tog_warp.onInitializeItem = ResetTogItem;
        view.Tog_warp.OnStart();

        UIEventListener.Get(view.Chat_go).onClick = OpenChatFace;
        UIEventListener.Get(view.HelpInfo_go).onClick = OpenHelpFace;

        UIEventListener.Get(view.Close_go).onClick = OnClickRoomClose;

        
        UIEventListener.Get(view.TeamInvitaion_go).onClick = TeamInvitaion;

        // All three broadcast buttons share SendRadio, which tells them apart by the clicked
        // object.
        UIEventListener.Get(view.Union_go).onClick = SendRadio;
        UIEventListener.Get(view.World_go).onClick = SendRadio;
        UIEventListener.Get(view.CrossWorld_go).onClick = SendRadio;

        UIEventListener.Get(view.Audit_go).onClick = Audit;
        UIEventListener.Get(view.BeginFighting_go).onClick = BeginFighting;

        // These are the slide-out and slide-in arrows, which call the GameObject overloads, not
        // the mediator's lifecycle OnClose and OnOpen.
        UIEventListener.Get(view.Button_into_go).onClick = OnClose;
        UIEventListener.Get(view.Button_out_go).onClick = OnOpen;

        UIEventListener.Get(view.ReadyBtn_sp.gameObject).onClick = ChangeRedayState;

        UIEventListener.Get(view.LookOther_go.gameObject).onClick = OnClickLookOther;
        UIEventListener.Get(view.GiveLeader_go.gameObject).onClick = OnClickGiveLeader;
        UIEventListener.Get(view.QuitTeam_go.gameObject).onClick = OnClickQuitTeam;

        // Clicking either the mask or the close sprite hides the operation popup.
        UIEventListener.Get(view.operationZhezhao_go.gameObject).onClick = OnClickOperationZheZhao;
        UIEventListener.Get(view.Btn_guanBi_sp.gameObject).onClick = OnClickOperationZheZhao;

        operationHeadIcon = new InstanceIconItem(view.operationPlayer_go, IconType.Icon_player);

        isTeamOpen = false;
    } 

    public override void OnOpen() {
        

        var topback = view.mTransform.Find("BG/UIBg").GetComponent<UIWidget>();
        JSUtil.SetAnchor(topback, 540, -540, -2, -2, go, 2);

        // Each listener added here is removed in OnClose; two different events both route to
        // SetLeaderButton.
        ZEventCenter.AddEventListener("EV_GVEDOOTHERTHING", OpenSureFace);
        ZEventCenter.AddEventListener("EV_GVHAVECHATCONTENT", ChatPoint);
        ZEventCenter.AddEventListener("EV_GVEHAVEPLAYERJIONTEAMRED", AuditPoint);
        ZEventCenter.AddEventListener("EV_GVEOPENOPREATIONUI", OnOperationOpen);
        ZEventCenter.AddEventListener("EV_GVETEAMINFOCHANGE", SetLeaderButton);
        ZEventCenter.AddEventListener("EV_GVEUPDATEALLDATA",SetLeaderButton);
        ZEventCenter.AddEventListener("EV_GVEOPENLOOKOTHERFACE", LookTeam);

        // Cleared so the slide-in below is not skipped by the timestamp left from an earlier
        // session.
        lastMoveTime = 0;

        isRadioOpen = false;

        _data.isInGveUI = true;
        view.AuditRedPoint_go.SetActive(false);

        // Layering: the side panels sit at depth+1, the mask at depth+2 via OnRootMdtOpen, and the
        // operation popup at depth+4.
        view.PanelZuoCeInfo_pn.depth = view.depth + 1;
        view.PanelFBTypeInfo_pn.depth = view.depth + 1;

        // May close the whole face if the chapter in CreatFBInfo is not in ChapterDic.
        SetRoomView();
        OnRootMdtOpen(view.depth+2,true);

        // Sets duration first and then slides the info panel in.
        OnOpen(null);  
        // Registers ZUpdate for every frame; OnClose unregisters it first.
        AllUpdate.AddUpdate(this);
    }

    public override void OnClose() {
        AllUpdate.RemoveUpdate(this);

        ZEventCenter.RemoveEventListener("EV_GVEDOOTHERTHING", OpenSureFace);
        ZEventCenter.RemoveEventListener("EV_GVHAVECHATCONTENT", ChatPoint);
        ZEventCenter.RemoveEventListener("EV_GVEHAVEPLAYERJIONTEAMRED", AuditPoint);
        ZEventCenter.RemoveEventListener("EV_GVEOPENOPREATIONUI", OnOperationOpen);

        ZEventCenter.RemoveEventListener("EV_GVETEAMINFOCHANGE", SetLeaderButton);
        ZEventCenter.RemoveEventListener("EV_GVEUPDATEALLDATA", SetLeaderButton);
        ZEventCenter.RemoveEventListener("EV_GVEOPENLOOKOTHERFACE", LookTeam);

        // Slides the info panel out through Move(false).
        OnRootMdtClose();
        isRadioOpen = false;
        view.Radio_go.SetActive(false);

        //停掉延时回调
        for (int i = 0; i < delayIDList.Count; i++) {
            BehaviourUtil.StopCoroutine(delayIDList[i]);
        }
        delayIDList.Clear();
    }

    public override void OnDestroy() {
        // Hands the row items created in OnInit to ClearItemBase.
        ItemBase.ClearItemBase<GveTeamPlayerItem>(_TeamPlayerItemDic);
        operationHeadIcon.Clear();
        isTeamOpen = false;
    }

    /// <summary>
    /// 设置 有相关副本 副本信息
    /// </summary>
    public void SetRoomView() {
        // When there is no chapter entry for the chapter in CreatFBInfo, the room face is closed
        // instead of being shown without data.
        if (_data.ChapterDic.ContainsKey(_data.CreatFBInfo.ChapterID) == true) {
            GveChapterData chapter = _data.ChapterDic[_data.CreatFBInfo.ChapterID];

            view.FBBg_sp.spriteName = chapter.cfg.spriteName;
            view.ChapterName_txt.text = chapter.cfg.fuben_name;
            view.selectFBDes_txt.text = chapter.cfg.chapter_name;
            view.FBPersonBg_sp.spriteName = chapter.cfg.bosspicName;

            // The chapter timer text shows only while FBState is Ready.
            view.chapterTime_txt.gameObject.SetActive(_data.FBState == GveFBState.Ready);
            // Re-runs ResetTogItem on every tog row.
            view.Tog_warp.ResetAllItem(false);

            SetLeaderButton(null);
        } else {
            ALDAREX.FaceCenter.CloseGveRoomFace();
        }
    }

    public void SetLeaderButton(ZEvent ev) {
        // A missing self counts as not the leader. The leader sees Audit and BeginFighting, and
        // everyone else sees the Ready button.
        bool get = _data.self!=null && _data.self.isLeaderInTeam;

        view.Audit_go.SetActive(get);

        view.ReadyBtn_sp.gameObject.SetActive(!get);
        view.BeginFighting_go.SetActive(get);

        view.TeamInvitaion_go.SetActive(true);

        if (_data.self != null) {
            // Line states other than OnLine and Ready leave the ready sprite and text unchanged.
            switch (_data.self.serverLineState) {
                case GveLineState.OnLine:
                    view.ReadyBtn_sp.spriteName = "tongyonganniuhuang";
                    view.ReadyDes_txt.text = JSUtil.FormatUIString(200264);
                    break;
                case GveLineState.Ready:
                    view.ReadyBtn_sp.spriteName = "axgan_zonghong";
                    view.ReadyDes_txt.text = JSUtil.FormatUIString(200265);
                    break;
            }
        }

        // The list covers every team slot, so slots without a player are still reset and drawn as
        // empty.
        view.InfoWarp_warp.minIndex = -_data.MaxTeamPlayer;
        view.InfoWarp_warp.ResetAllItem(false);
    }

    /// <summary>
    /// 点击邀请好友 这里是弹出 世界 联盟 跨服按钮
    /// </summary>
    public void TeamInvitaion(GameObject go) {
        // A null go is the internal call from SendRadio, which skips this cooldown check so the
        // group can close. Example: a limit of 30 with 12.4 elapsed leaves 17.6, which the int
        // cast truncates to 17.
        if (go != null && TimeMgr.serverTime - _data.lastSendRadioTime < _data.WORLDRADIO_LIMITTIME) {
            int cdTime = (int)(_data.WORLDRADIO_LIMITTIME - (TimeMgr.serverTime - _data.lastSendRadioTime));
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.NormalTip, 0, JSUtil.FormatUIString(200357, cdTime));
            return;
        }

        isRadioOpen = !isRadioOpen;

        if (isRadioOpen == true) {  
            view.Radio_go.SetActive(true);
            view.radioGrid.repositionNow = true;
            PlayRadioTw();
        } else {
            view.Radio_go.SetActive(false);
        }
    }

    //各自的缓动
    private void PlayRadioTw() {
        // Entries are staggered by their key. Key 0 moves over 0.17 with its fade delayed 0.07;
        // key 2 moves over 0.37 with its fade delayed 0.27.
        var enumerator = view.RadioTwDic.GetEnumerator();
        while (enumerator.MoveNext()) {
            enumerator.Current.Value.twPos.from = view.readioFrom;
            enumerator.Current.Value.twPos.to = Vector3.zero;
            enumerator.Current.Value.twPos.duration = enumerator.Current.Key * 0.1f + 0.17f;
            enumerator.Current.Value.twPos.delay = 0;
            enumerator.Current.Value.twAplha.from = 0;
            enumerator.Current.Value.twAplha.to = 1f;
            enumerator.Current.Value.twAplha.duration = 0.3f;
            enumerator.Current.Value.twAplha.delay = enumerator.Current.Key * 0.1f + 0.07f;

            JSUtil.PlayTw(enumerator.Current.Value.twPos);
            JSUtil.PlayTw(enumerator.Current.Value.twAplha);
        }
        enumerator.Dispose();
    }

    /// <summary>
    /// 发送广播 邀请好友
    /// </summary>
    public void SendRadio(GameObject go) {
        bool canSend = false;
        // World is always allowed, Union only when unionID is above 0 (otherwise a tip is shown),
        // and any other button, here CrossWorld, is allowed.
        if (go == view.World_go) {
            canSend = true;
        } else if (go == view.Union_go) {
            if (ALDAREX.GameDataMgr.shiLiData.unionID > 0) {
                canSend = true;
            } else {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.NormalTip, 0, JSUtil.FormatUIString(200172));
            }
        } else {
            canSend = true;
        }


        // While the cooldown is running nothing is sent and the group stays open.
        if (canSend == true && TimeMgr.serverTime - _data.lastSendRadioTime >= _data.WORLDRADIO_LIMITTIME) {
            string teamMessage = _data.PackMyRadioTeamData();
            // With an empty message nothing is sent and the cooldown does not restart, but the
            // group is still closed below.
            if (string.IsNullOrEmpty(teamMessage) == false) {
                if (go == view.World_go) {
                    MsgLiaoTian.Instance.ReqWorldChat(teamMessage, 0, "", 0, "");
                } else if (go == view.Union_go) {
                    MsgLiaoTian.Instance.ReqUnionChat(teamMessage, 0, "", 0, "");
                } else if (go == view.CrossWorld_go) {
                    MsgLiaoTian.Instance.ReqCrossChat(teamMessage, 0, "", 0, "");
                }

                // Starts the cooldown that TeamInvitaion checks and ZUpdate shows as a black tint.
                _data.lastSendRadioTime = TimeMgr.serverTime;
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.NormalTip, 0, JSUtil.FormatUIString(200338));
            }

            // isRadioOpen is true here, so this toggles it back and hides the group.
            TeamInvitaion(null);
        }
    }

    public void Audit(GameObject go) {
        ALDAREX.FaceCenter.OpenGveAuditFace();
    }

    public void BeginFighting(GameObject go) {
        _data.BeginFighting();
    }

    public void AuditPoint(ZEvent ev) {
        view.AuditRedPoint_go.SetActive(_data.isHaveNewAudit());
    }

    public void OpenChatFace(GameObject go) {
        ALDAREX.FaceCenter.OpenLiaoTian(ChatType.GveTeam);
    }

    public void OpenHelpFace(GameObject go) {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(200298), JSUtil.FormatUIString(200299));
    }

    public void ChatPoint(ZEvent ev) {
        // Hidden first, so an event without an arg clears the dot; the arg is unboxed as bool.
        view.ChatPoint_go.SetActive(false);
        if (ev != null && ev.arg != null) {
            view.ChatPoint_go.SetActive(_data.isHaveNewChat((bool)ev.arg));
        }
    }

    public void OpenSureFace(ZEvent ev) {
        // The single action asks the server to leave the team; the room close button routes here
        // too.
        ALDAREX.FaceCenter.OpenSureAgainFace(JSUtil.FormatUIString(200261),JSUtil.FormatUIString(200262), JSUtil.FormatUIString(400062)
            , JSUtil.FormatUIString(1006), new Action[] { () => { MsgGve.Instance.ReqQuitTeam(); } }, false);
    }

    public void ResetTogItem(GameObject go, int wrapIndex, int realIndex) {

        realIndex = Mathf.Abs(realIndex);
        // -minIndex is the item count, so for example with MaxTogNum 3, slots 0 to 2 are shown and
        // slot 3 and higher are hidden.
        if (realIndex >= -view.Tog_warp.minIndex) {
            go.SetActive(false);
            return;
        }

        if (!go.activeSelf) {
            go.SetActive(true);
        }
        view._togDic[go].ResetTogView(_data.CreatFBInfo.selectFBtype, _data.CreatFBInfo.selectDiftype, true);
    }

    public void OnClickRoomClose(GameObject go) {
        OpenSureFace(null);
    }

    /// <summary>
    /// 设置 房间外的父面板的  depth
    /// </summary>
    public void OnRootMdtOpen(int zhezhao_pnDepth, bool isShow) {
        view.zhezhao_pn.depth = zhezhao_pnDepth;
    }

    public void OnRootMdtClose() {
        OnClose(null);
    }

    public void OnOpen(GameObject go) {
        // For example, a delay of 0.1 plus a duration of 0.3 gives a duration of 0.4.
        duration = view.twPos.delay + view.twPos.duration;
        Move(true);
    }

    public void OnClose(GameObject go) {
        Move(false);
    }

    public void Move (bool isOpen) {
        // With duration 0.4 and a last move at 100, a call at 100.2 is dropped.
        if (TimeMgr.serverTime - lastMoveTime < duration) {
            return;
        }

        // The timestamp advances even when isTeamOpen already matches, so a repeated request
        // restarts the gap.
        lastMoveTime = TimeMgr.serverTime;

        if (isTeamOpen != isOpen) {
            isTeamOpen = isOpen;

            // Sliding in shows Info_go at once. Sliding out keeps it visible until the tween ends
            // and then hides it while showing the out arrow.
            if (isOpen == true) {
                view.Info_go.SetActive(isOpen);
                view.Button_out_go.SetActive(!isOpen);
                view.twAplha.from = fromAlpha;
                view.twAplha.to = toAlpha;
                view.twPos.from = fromPos;
                view.twPos.to = toPos;
            } else {
                view.twAplha.from = toAlpha;
                view.twAplha.to = fromAlpha;
                view.twPos.from = toPos;
                view.twPos.to = fromPos;

                delayIDList.Add(BehaviourUtil.DelayCall(duration, () => {
                    view.Info_go.SetActive(isOpen);
                    view.Button_out_go.SetActive(true);
                }));
            }

            view.Button_into_go.SetActive(isOpen);

            JSUtil.PlayTw(view.twAplha);
            JSUtil.PlayTw(view.twPos);
        }
    }

    public void ResetPlayerItem(GameObject go, int wrapIndex, int realIndex) {

        realIndex = Mathf.Abs(realIndex);
        if (realIndex >= -view.InfoWarp_warp.minIndex) {
            go.SetActive(false);
            return;
        }

        if (!go.activeSelf) {
            go.SetActive(true);
        }

        // Slots past the number of players get null and are drawn as empty.
        if (realIndex >= _data.playerList.Count) {
            _TeamPlayerItemDic[go].SetPlayeView(null);
        } else {
            _TeamPlayerItemDic[go].SetPlayeView(_data.playerList[realIndex]);
        }
    }

    public void ChangeRedayState(GameObject go) {
        ALDAREX.GameDataMgr.gveData.ChangeReadyState(_data.self);
    }

    public void LookTeam(ZEvent ev) {
        if (ev != null && ev.arg != null) {
            // The arg is unboxed as uint and passed to OpenTeamFace.
            ALDAREX.FaceCenter.OpenTeamFace((uint)ev.arg, false);
        }
    }

    public void OnOperationOpen(ZEvent ev) {
        // The arg must be a GvePlayerData; it is kept for the give-leader and kick buttons.
        operationPlayer = (GvePlayerData)ev.arg;
        view.operationMax_pn.depth = view.depth+4;
        view.operation_go.SetActive(true);
        view.operationLV_txt.text = operationPlayer.roleLv.ToString();
        view.operationname_txt.text = operationPlayer.roleName;
        // The head and frame are applied in the callback given to SetIconType.
        operationHeadIcon.SetIconType(() => {
            operationHeadIcon.PlayerIcon.InitHeadOrFrame(operationPlayer.headID, operationPlayer.headFrameID);
        });
        view.operation_grd.repositionNow = true;
    }

    public void OnOperationClose() {
        view.operation_go.SetActive(false);
    }

    public void OnClickOperationZheZhao(GameObject go) {
        OnOperationClose();
    }

    public void OnClickLookOther(GameObject go) {
        if (operationPlayer != null) {
            OnClickOperationZheZhao(null);
        }
    }

    public void OnClickGiveLeader(GameObject go) {
        if (operationPlayer != null) {
            // Both giving the leader role and kicking go through ReqChangeTeamLeader and differ
            // only in the TeamSubOpType passed.
            MsgGve.Instance.ReqChangeTeamLeader(operationPlayer.roleID, (uint)TeamSubOpType.Leader);
            OnClickOperationZheZhao(null);
        }
    }

    public void OnClickQuitTeam(GameObject go) {
        if (operationPlayer != null) {
            MsgGve.Instance.ReqChangeTeamLeader(operationPlayer.roleID, (uint)TeamSubOpType.Kick);
            OnClickOperationZheZhao(null);
        }
    }

    public void ZUpdate() {
        // Advances the shared data every frame before the invite button is tinted.
        _data.ZUpdate();

        // White when off cooldown and black during it; clicking during the cooldown reports the
        // remaining time through TeamInvitaion.
        if (TimeMgr.serverTime - _data.lastSendRadioTime >= _data.WORLDRADIO_LIMITTIME) {
            view.TeamInvitaion_sp.color = Color.white;
            view.TeamInvitaion_box.enabled = true;
        } else {
            view.TeamInvitaion_sp.color = Color.black;
        }
    }
}
