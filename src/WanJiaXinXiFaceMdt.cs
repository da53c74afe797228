/*
 * Mediator for a panel that shows another player's profile and friend, blacklist, chat, lineup and
 * sparring actions. SetData stores the target's id and name, and copies both into the shared
 * wanJiaXinXiData. OnOpen hides the content and buttons, listens for GET_OTHEE_PLAYER_DATA and
 * asks the server for the player. UpdatePanel then reveals the buttons and calls setPanel, which
 * fills the view from playerData.currentOtherPlayer. playerInfoType, set by the caller, picks the
 * button labels and what the friend and blacklist buttons do. Most actions end by closing the
 * panel through FaceCenter.CloseWanJiaXinXi.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;
using CEvent;
using ZMG;

public class WanJiaXinXiFaceMdt : MediatorBase<WanJiaXinXiFaceView>
{
    /// <summary>
    /// Built in OnInit and released in OnDestroy.
    /// </summary>
    private InstanceIconItem icon;
    //玩家id
    int roleId;
    string roleName;
    /// <summary>
    /// Replaced in setPanel by the server-filled currentOtherPlayer; SetBuddyInfo may then
    /// overwrite its name.
    /// </summary>
    private OtherPlayer playerInfo = new OtherPlayer();
    bool isPlayerInfo = false;
    /// <summary>
    /// Relationship to the viewed player; None means no relationship. It is reset in OnClose, so
    /// each open relies on a fresh SetData.
    /// </summary>
    PlayerInfoType playerInfoType;
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.WanJiaXinXiFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 1;
        }
    }

    /// <summary>
    /// Runs once, before any open; the click handlers and icon wired here are reused across opens.
    /// </summary>
    public override void OnInit()
    {
        UIEventListener.Get(view.btnGuanBi_sp.gameObject).onClick = closeClick;
        UIEventListener.Get(view.btnJiaHaoYou_sp.gameObject).onClick = jiaHaoYouClick;//加好友 移出黑名单 接受申请
        UIEventListener.Get(view.btnLaHei_sp.gameObject).onClick = laHeiClick;//拉黑 删除好友
        UIEventListener.Get(view.btnSiLiao_sp.gameObject).onClick = siLiaoClick;
        UIEventListener.Get(view.btnZhengRong_sp.gameObject).onClick = zhengRongClick;
        UIEventListener.Get(view.btnQieCuo_sp.gameObject).onClick = QieCuoClick;
        UIEventListener.Get(view.btnFifthHeroQieCuo_sp.gameObject).onClick = FifthHeroQieCuoClick;
        icon = new InstanceIconItem(this.view.Icon_go, IconType.Icon_player);

    }

    /// <summary>
    /// Expected layout: [0] int role id, [1] name (via ToString), [2] OtherPlayer, [3]
    /// PlayerInfoType. For example, SetData(1001, "abc") gives sendID 1001, sendName "abc" and type
    /// None. A non-int at [0] throws on the cast.
    /// </summary>
    public override void SetData(params object[] datas)
    {
        if (datas != null && datas.Length > 0)
        {
            roleId = (int)datas[0];
            // Written to shared data so setPanel's blacklist check and siLiaoClick can read the
            // target later.
            ALDAREX.GameDataMgr.wanJiaXinXiData.sendID = roleId;
            if (datas.Length > 1)
            {
                this.roleName = datas[1].ToString();
                ALDAREX.GameDataMgr.wanJiaXinXiData.sendName = roleName;
            }
            if (datas.Length > 2 && datas[2] != null)
            {
                this.isPlayerInfo = true;
                playerInfo = (OtherPlayer)datas[2];
            }

            // A missing or null type falls back to None.
            if (datas.Length > 3 && datas[3] != null)
            {
                playerInfoType = (PlayerInfoType)datas[3];
            }
            else
            {
                playerInfoType = PlayerInfoType.None;
            }
        }
    }

    /// <summary>
    /// Called from UpdatePanel after the server reply, so currentOtherPlayer is expected to hold
    /// the requested player.
    /// </summary>
    public void setPanel()
    {
        playerInfo = ALDAREX.GameDataMgr.playerData.currentOtherPlayer;
        // For example, vipLv 3 selects sprite "vip3".
        view.VIP_sp.spriteName = EString.EFormat("vip{0}", playerInfo.vipLv);
        icon.SetIconType(delegate ()
        {
            icon.PlayerIcon.InitHeadOrFrame(playerInfo.head, playerInfo.headFrame);
        });
        view.name_txt.text = playerInfo.name;

        // For example, lv 45 and name "abc" show "Lv45 abc".
        view.name_txt.text = EString.EFormat("Lv{0} {1}", playerInfo.lv, playerInfo.name);
        view.zhanLi_txt.text = playerInfo.power.ToString();
        if (!string.IsNullOrEmpty(playerInfo.unionName))
            view.gongHui_txt.text = playerInfo.unionName;
        else
            view.gongHui_txt.text = JSUtil.FormatUIString(33);
        // Default labels are set first; the switch then overrides one label for Buddy, Black or
        // Waiting, while None keeps all defaults.
        view.siLiao_txt.text = JSUtil.FormatUIString(40230);
        view.zhenRong_txt.text = JSUtil.FormatUIString(40231);
        view.laHei_txt.text = JSUtil.FormatUIString(40232);
        view.jiaHaoYou_txt.text = JSUtil.FormatUIString(40233);
        switch (playerInfoType)
        {
            case PlayerInfoType.Buddy:
                view.jiaHaoYou_txt.text = JSUtil.FormatUIString(40234);
                SetBuddyInfo();
                break;
            case PlayerInfoType.Black:
                view.laHei_txt.text = JSUtil.FormatUIString(40235);
                SetBuddyInfo();
                break;
            case PlayerInfoType.Waiting:
                view.jiaHaoYou_txt.text = JSUtil.FormatUIString(40237);
                SetBuddyInfo();
                break;
            default:
                break;
        }
        // This local shadows the field and is read back from the shared sendID that SetData wrote.
        int roleId = ALDAREX.GameDataMgr.wanJiaXinXiData.sendID;
        bool isBlack = false;
        // Linear scan of the blacklist; a match disables the private-chat button.
        List<BuddyUnit> blacks = ALDAREX.GameDataMgr.buddyData.GetBlackList();
        for(int i = 0; i < blacks.Count; i++)
        {
            if(blacks[i].id == roleId)
            {
                isBlack = true;
                break;
            }
        }
        // The button stays visible but greyed and unclickable.
        SetButtonState(view.btnSiLiao_sp.gameObject, !isBlack);
    }

    /// <summary>
    /// Only acts when the player is in the friends list. A differing head or frame re-runs the icon
    /// setup with playerInfo's values, and the friend entry's name replaces playerInfo.name and the
    /// name label.
    /// </summary>
    private void SetBuddyInfo()
    {
        if (ALDAREX.GameDataMgr.buddyData.IsHaveBuddy(playerInfo.roleId))
        {
            BuddyUnit buddy = ALDAREX.GameDataMgr.buddyData.GetBuddyUnit(playerInfo.roleId);
            if (buddy.head != playerInfo.head || buddy.headFrame != playerInfo.headFrame)
            {
                icon.SetIconType(delegate()
                {
                    icon.PlayerIcon.InitHeadOrFrame(playerInfo.head, playerInfo.headFrame);
                });
            }
            if(buddy.Name != playerInfo.name)
            {
                playerInfo.name = buddy.Name;
                view.name_txt.text = EString.EFormat("Lv{0} {1}", playerInfo.lv, playerInfo.name);
            }
        }
    }
    
    /// <summary>
    /// Buddy asks to confirm removal, Black shows a failure float text, Waiting accepts the
    /// request, and any other type sends an add request. The panel closes right after in every
    /// case, while a confirm dialog stays open and its callback still uses the roleId field.
    /// </summary>
    private void jiaHaoYouClick(GameObject go)
    {
        switch (playerInfoType)
        {
            case PlayerInfoType.Buddy:
                ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(40226, view.name_txt.text), DialogType.Cancel_Sure, new System.Action[] { RemoveBuddy });
                break;
            case PlayerInfoType.Black:
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ADD_FAILURED, 0, JSUtil.FormatUIString(40236));
                break;
            case PlayerInfoType.Waiting:
                AcceptBuddy();
                break;
            default:
                AddBuddy();
                break;
        }
        ALDAREX.FaceCenter.CloseWanJiaXinXi();
    }
    /// <summary>
    /// Black asks to confirm removal from the blacklist; otherwise a confirm dialog opens only if
    /// CanAddBlack allows it. The panel closes in both cases.
    /// </summary>
    private void laHeiClick(GameObject go)
    {
        switch (playerInfoType)
        {
            case PlayerInfoType.Black:
                ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(40227, view.name_txt.text), DialogType.Cancel_Sure, new System.Action[] { RemoveBalck });
                break;
            default:
                if (ALDAREX.GameDataMgr.buddyData.CanAddBlack((uint)roleId))
                    ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(40225, view.name_txt.text), DialogType.Cancel_Sure, new System.Action[] { AddBalck }); break;
        }
        ALDAREX.FaceCenter.CloseWanJiaXinXi();
    }

    void AcceptBuddy()
    {
        MsgBuddy.Instance.ReqAcceptBuddy((uint)roleId);

       
        ALDAREX.FaceCenter.CloseWanJiaXinXi();
    }
    /// <summary>
    /// The request is sent only when CanAddBuddy allows it.
    /// </summary>
    void AddBuddy()
    {
        if (ALDAREX.GameDataMgr.buddyData.CanAddBuddy((uint)roleId, true))
            MsgBuddy.Instance.ReqAddBuddy((uint)roleId);
    }

    void RemoveBalck()
    {
        MsgBuddy.Instance.ReqRemoveBalck((uint)roleId);
    }
    void RemoveBuddy()
    {
        MsgBuddy.Instance.ReqRemoveBuddy((uint)roleId);
        ALDAREX.FaceCenter.CloseWanJiaXinXi();
    }

    /// <summary>
    /// Checks CanAddBlack again when the dialog is confirmed, not only when it opened.
    /// </summary>
    void AddBalck()
    {
        if(ALDAREX.GameDataMgr.buddyData.CanAddBlack((uint)roleId))
            MsgBuddy.Instance.ReqAddBalck((uint)roleId);
    }
    /// <summary>
    /// Does nothing if IsChatLimit reports private chat is limited. Otherwise it copies the target
    /// into the chat data, registers a chat entry stamped with server time, opens private chat and
    /// closes this panel.
    /// </summary>
    private void siLiaoClick(GameObject go)
    {
        if (ALDAREX.GameDataMgr.liaoTianData.IsChatLimit(ChatType.privateChat, true))
        {
            return;
        }
        ALDAREX.GameDataMgr.liaoTianData.IsChatWithPlayer = true;
        ALDAREX.GameDataMgr.liaoTianData.sendID = ALDAREX.GameDataMgr.wanJiaXinXiData.sendID;
        ALDAREX.GameDataMgr.liaoTianData.sendName = ALDAREX.GameDataMgr.wanJiaXinXiData.sendName;

        ALDAREX.GameDataMgr.liaoTianData.AddPrivatePlayer(new ChatUnit()
        {
            sendID = (uint)ALDAREX.GameDataMgr.wanJiaXinXiData.sendID,
            sendName = ALDAREX.GameDataMgr.wanJiaXinXiData.sendName,
            sendVipLv = playerInfo.vipLv,
            headFrame = playerInfo.headFrame,
            head = playerInfo.head,
            chatTime = (uint)TimeMgr.serverTime
        });

        ALDAREX.FaceCenter.OpenLiaoTian(ChatType.privateChat);
        ALDAREX.FaceCenter.CloseWanJiaXinXi();
    }

    private void QieCuoClick(GameObject go)
    {
        // Sparring is allowed only while gveData.FBState equals Error; any other state shows a
        // float text and stops.
        if (ALDAREX.GameDataMgr.gveData.FBState != GveFBState.Error)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ADD_FAILURED, 0, JSUtil.FormatUIString(200356));
            return;
        }
        // Enters a random checkpoint from those with big type 20.
        ALDAREX.LevelMgr.EnterCheckPoint(ALDAREX.GameDataMgr.levelData.GetRandomIdByList(ALDAREX.GameDataMgr.levelData.GetCheckpointCfgListByBigType(20)), "", COUNTRY.NONE, OFFICE_NAME.NONE, "");
    }
    /// <summary>
    /// 五英雄切磋
    /// </summary>
    /// <param name="go"></param>
    private void FifthHeroQieCuoClick(GameObject go)
    {
        if (ALDAREX.GameDataMgr.gveData.FBState != GveFBState.Error)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ADD_FAILURED, 0, JSUtil.FormatUIString(200356));
            return;
        }
        // Same as QieCuoClick, but passes the extra arguments ending in true.
        ALDAREX.LevelMgr.EnterCheckPoint(ALDAREX.GameDataMgr.levelData.GetRandomIdByList(ALDAREX.GameDataMgr.levelData.GetCheckpointCfgListByBigType(20)), "", COUNTRY.NONE, OFFICE_NAME.NONE, "",0,0,"",true);
    }

    private void zhengRongClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenTeamFace((uint)roleId);
    }

    private void closeClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseWanJiaXinXi();
    }

    /// <summary>
    /// Releases the icon created in OnInit.
    /// </summary>
    public override void OnDestroy()
    {
        playerInfo = null;
        icon.OnDestroy();
        icon = null;
    }

	/// <summary>
	/// Removes the listener in case no reply arrived while open, and clears the per-open flags.
	/// </summary>
	public override void OnClose()
	{
		CEvent.ZEventCenter.RemoveEventListener(PanelEventID.GET_OTHEE_PLAYER_DATA, UpdatePanel);
        playerInfoType = PlayerInfoType.None;
        isPlayerInfo = false;
    }
	/// <summary>
	/// Content and buttons stay hidden until the reply. The listener is added before the request is
	/// sent.
	/// </summary>
	public override void OnOpen()
	{
        SetBtnState(false);
        view.MainObj_go.SetActive(false);
        CEvent.ZEventCenter.AddEventListener(PanelEventID.GET_OTHEE_PLAYER_DATA, UpdatePanel);
        MsgHero.Instance.ReqCheckPlayerInfo((uint)roleId);
	}

    /// <summary>
    /// One-shot handler: it unsubscribes itself, so later events of the same id do not refresh an
    /// open panel. Any GET_OTHEE_PLAYER_DATA event triggers it.
    /// </summary>
    void UpdatePanel(ZEvent ev)
    { 
        view.MainObj_go.SetActive(true);
        CEvent.ZEventCenter.RemoveEventListener(PanelEventID.GET_OTHEE_PLAYER_DATA, UpdatePanel);
        SetBtnState(true);
        setPanel();
    }
    void SetBtnState(bool isActive)
    {
        view.btnJiaHaoYou_sp.gameObject.SetActive(isActive);
        view.btnLaHei_sp.gameObject.SetActive(isActive);
        view.btnSiLiao_sp.gameObject.SetActive(isActive);
        view.btnZhengRong_sp.gameObject.SetActive(isActive);
        view.btnQieCuo_sp.gameObject.SetActive(isActive);
        view.btnFifthHeroQieCuo_sp.gameObject.SetActive(isActive);
    }
    /// <summary>
    /// Needs UIButton and BoxCollider on the object; disabling the collider stops clicks.
    /// </summary>
    void SetButtonState(GameObject go, bool isState)
    {
        go.GetComponent<UIButton>().disabledColor = isState ? Color.white : Color.black;
        go.GetComponent<BoxCollider>().enabled = isState;
    }
}
