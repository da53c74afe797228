/*
 * Drives the cross-server boss battle panel: it shows the boss model, the HP bar, the milestone
 * flags, the player and guild rankings, floating kill and damage tips, the gift effect, the news
 * ticker and the share button. OnOpen reads the shared CrossBossData, subscribes to server events
 * and resets per-open state. It then branches on ActivityState. In Battle it requests rankings,
 * and the reply reaches OnOpenCallBack, which reveals the main UI. While open, ZUpdate runs each
 * frame to refresh the attack button, the HP bar, the flags, the tips and the share countdown, and
 * to re-poll the server every 5 seconds. OnClose unsubscribes, cancels every delayed call it
 * tracked, restores music and clears the data flags that OnOpen raised.
 */
using System;
using CEvent;
using System.Collections.Generic;
using UnityEngine;
using ZMG;

public class CrossBossMainFaceMdt : UI.MediatorBase<CrossBossMainFaceView>,IZUpdate
{
    public override int needPanelNum
    {
        get { return 7; }
    }

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.CrossBossMainFace); }
    }

    /// <summary>
    /// Reference to the shared CrossBossData. OnOpen assigns it, and ZUpdate re-reads it after the
    /// Ready-state resync reinitialises that data.
    /// </summary>
    CrossBossData data;
    /// <summary>
    /// Config row 1, loaded once in OnInit. part_1, part_2 and boss_alive set the flag positions in
    /// SetHPFlag and the colour thresholds in SetFlagColor.
    /// </summary>
    JSCCrossBossBossidCfg bossFlagCfg;
    /// <summary>
    /// End point of the second leg of the gift fly-in. The effect travels here before the gift
    /// button pulses.
    /// </summary>
    Vector3 giftBoxBtn_localPos = new Vector3(-866, 103, 0);
    /// <summary>
    /// Durations in seconds of the two gift-effect legs: rise and scale up, then fly to the button.
    /// </summary>
    float firstGiftDuration = 0.3f, secondGiftDuration = 0.5f;
    /// <summary>
    /// Start delays of the two gift-effect legs, copied into the tweeners each time they are armed.
    /// </summary>
    float firstGiftDelay, secondGiftDelay;

    /// <summary>
    /// Wires the click and press handlers and configures both wrap lists. The handlers read `data`,
    /// which only OnOpen assigns.
    /// </summary>
    public override void OnInit()
    {
        bossFlagCfg = CfgMgr.Instance.GetCrossBossBossidCfg(1);
        UIEventListener.Get(view.BattleInfo_go).onClick = OnClick_WarPaper;
        UIEventListener.Get(view.BuffAdd_go).onClick = OnClick_AddBuff;
        UIEventListener.Get(view.Button_chat_go).onClick = OnClick_Chat;

        UIEventListener.Get(view.Button_Att_go).onClick = OnClick_AttBtn;
        UIEventListener.Get(view.Button_person_go).onClick = OnClick_PersonTog;
        UIEventListener.Get(view.Button_sociaty_go).onClick = OnClick_SociatyTog;

        // Both flags share OnPressFlag, which tells them apart by the GameObject it is passed.
        UIEventListener.Get(view.flag1_Tf.gameObject).onPress = OnPressFlag;
        UIEventListener.Get(view.flag2_Tf.gameObject).onPress = OnPressFlag;

        //gift
        UIEventListener.Get(view.Gift_go).onClick = OnCLick_GiftButton;

        UIEventListener.Get(view.Button_Share_go.gameObject).onClick = OnClickShare;
        InitWarp();
    }
    public override void OnOpen()
    {
        // Must run first, because OnOpenReset, SetUIByState and every handler below read `data`.
        data = ALDAREX.GameDataMgr.crossBossData;
        view.Model_fbx.Bind();
        JSUtil.SetAnchor(view.mTransform.Find("CommonUI/NationalMapBg").GetComponent<UIWidget>(), 540, -540, -2, -2, go);
        // Each listener added here is removed in OnClose with the same delegate, so any new
        // subscription needs a matching removal. EV_CSRESALLRANKINFOOK is the reply to
        // ReqAllRankInfo and routes to OnOpenCallBack, which shows the main UI.
        ZEventCenter.AddEventListener(PanelEventID.EV_CSRESPLUNDEROK, OpenBattleFace);
        ZEventCenter.AddEventListener(PanelEventID.EV_CSREHELPOTHEROK, UpdateView);
        ZEventCenter.AddEventListener(PanelEventID.EV_CSRESATTBOSSOK, AttBossOk);
        ZEventCenter.AddEventListener(PanelEventID.EV_CSRESDONTHELPOK, UpdateView);
        ZEventCenter.AddEventListener(PanelEventID.EV_CSPUSHALLRANKINFOOK, UpdateView);
        ZEventCenter.AddEventListener(PanelEventID.EV_CSRESALLRANKINFOOK, OnOpenCallBack);

        ZEventCenter.AddEventListener(PanelEventID.EV_CSPUSHGETOUTUNION, GetOutUnion);
        ZEventCenter.AddEventListener(PanelEventID.EV_CSPUSHPAOMADENG, PlayPaoMaDeng);
        ZEventCenter.AddEventListener(PanelEventID.EV_CSPUSHSELFGIFTINFO, CheckGiftRedPoint);

        SetMusicMute();
        // Resetting comes before the state check. If SetUIByState closes the face, the flags
        // lowered by OnClose are not raised again afterwards.
        OnOpenReset();
        SetUIByState();
        // A state that closes the face has already run OnClose; nothing more is started.
        if (!isOpen) return;
        LoadBossMode();
        SetHPFlag();
        AllUpdate.AddUpdate(this);

        //弹出聊天小窗
        delayID = BehaviourUtil.DelayCall(0.1f, () =>
        {
            // Runs 0.1 s after opening. The id is kept in delayID rather than IEnumeratorIDlist,
            // and OnClose stops it separately.
            ALDAREX.FaceCenter.OpenChatSmallFace(ChatSmallPanelType.CrossBoss);
        });

        // Sets isShareCDTime and the share button's enabled state from the time of the last
        // recorded share.
        SetShareBtn();
        // Seconds of server time since the last recorded cross-boss share.
        double deltaTime = TimeMgr.serverTime - ALDAREX.GameDataMgr.liaoTianData.GetCDTimeByShareCDDic(ChatJumpType.CrossBoss.ToString());
        // Remaining cooldown for the ZUpdate countdown. Example: cool_down 60 and a share 20 s ago
        // give 60 − 20 = 40. If 60 s or more have passed, the value is the full 60, which is not
        // counted down because isShareCDTime is false. Min caps the result at cool_down when
        // deltaTime is negative.
        shareCD = Mathf.Min((float)(deltaTime >= shareCDValue ? shareCDValue : shareCDValue - deltaTime), shareCDValue);
    }

    public override void OnClose()
    {
        // Undoes OnOpen: it unbinds the model, removes every listener, cancels delayed work and
        // tells the server this player left.
        view.Model_fbx.UnBind();
        ZEventCenter.RemoveEventListener(PanelEventID.EV_CSRESPLUNDEROK, OpenBattleFace);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_CSREHELPOTHEROK, UpdateView);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_CSRESATTBOSSOK, AttBossOk);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_CSRESDONTHELPOK, UpdateView);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_CSPUSHALLRANKINFOOK, UpdateView);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_CSRESALLRANKINFOOK, OnOpenCallBack);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_CSPUSHGETOUTUNION, GetOutUnion);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_CSPUSHPAOMADENG, PlayPaoMaDeng);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_CSPUSHSELFGIFTINFO, CheckGiftRedPoint);

        // Stops every tracked delayed call so that pending tips, tweens and callbacks cannot touch
        // the view after it closes, then empties the list for the next open.
        for (int i = 0; i < IEnumeratorIDlist.Count; i++)
            BehaviourUtil.StopCoroutine(IEnumeratorIDlist[i]);
        IEnumeratorIDlist.Clear();

        // isMute holds the player's gameMusic setting. The music channel ends up unmuted when that
        // setting is true and muted when it is false.
        SoundMgr.SetMute(!isMute, SoundTypeID.MUSIC);
        SoundMgr.StopSoundByID(104914); //版版战关闭

        //close up
        data.isCanPlayKillEff = false;
        // These flags and queues were raised or filled while open. Clearing them keeps a later
        // reopen from replaying old tips or damage entries.
        data.isCanOpenLiveFace = false;
        data.isOpenBattleUI = false;
        data.ClearTips();
        data.hurtBossQueue.Clear();
        // Sends the quit request on every close, including the immediate close from SetUIByState.
        MsgCrossBoss.Instance.ReqQuit();
        AllUpdate.RemoveUpdate(this);
        BehaviourUtil.StopCoroutine(delayID);
        ALDAREX.FaceCenter.CloseChatSmallFace();
    }

    public override void OnDestroy()
    {
    }

    /// <summary>
    /// Sets both lists to a single column with maxIndex 0 and minIndex 1, which is an empty range.
    /// ResetPersonTogWarp and ResetSociatyWarp later set minIndex to −(count − 1), so realIndex
    /// runs from 0 down to minIndex. With cullContent off, rows are not culled by the list.
    /// </summary>
    void InitWarp()
    {
        view.PlayerWarp.LieShu = 1;
        view.PlayerWarp.maxIndex = 0;
        view.PlayerWarp.minIndex = 1;
        view.PlayerWarp.cullContent = false;
        view.PlayerWarp.onInitializeItem = SetPlayerItem;
        view.PlayerWarp.OnStart();

        view.SociatyWarp.LieShu = 1;
        view.SociatyWarp.maxIndex = 0;
        view.SociatyWarp.minIndex = 1;
        view.SociatyWarp.cullContent = false;
        view.SociatyWarp.onInitializeItem = SetSociatyItem;
        view.SociatyWarp.OnStart();
    }

    bool isMute;
    /// <summary>
    /// Captures the gameMusic setting for OnClose. After 0.001 s it plays the event music if that
    /// setting is on and mutes the ordinary music channel. The delay id is tracked so that OnClose
    /// cancels it if the face closes at once.
    /// </summary>
    void SetMusicMute()
    {
        isMute = ALDAREX.GameDataMgr.playerData.gameMusic;
        IEnumeratorIDlist.Add(BehaviourUtil.DelayCall(0.001f, () =>
        {
            if (isMute) SoundMgr.PlaySound(104914); //版版战开启
            SoundMgr.SetMute(true, SoundTypeID.MUSIC);
        }));
    }

    /// <summary>
    /// Zeroes the tip timestamps so kill and damage tips can play on the first frames, and selects
    /// the player tab. It layers the sub-panels above the panel: gradient +1, both lists +2, HP
    /// text +3, news ticker +5. Tips elsewhere draw at +3 and +4.
    /// </summary>
    void OnOpenReset()
    {
        lastPlayKillTipsTime = 0;
        lastPlayHurtBossTime = 0;
        curTog = Toggle.person;

        view.JianBian_pn.depth = view.depth + 1;
        view.MainPlayer_pn.depth = view.depth + 2;
        view.MainSociaty_pn.depth = view.depth + 2;
        view.BossHpTxt_pn.depth = view.depth + 3;
        view.PaoMaDeng_pn.depth = view.depth + 5;
        view.PaoMaDeng_go.SetActive(false);

        isBossShakeing = false;
        data.isCanPlayKillEff = true;
        data.isOpenBattleUI = true;
        data.isCanOpenLiveFace = true;
        isPlayPaoMaDeng = false;
    }

    #region Set UI

    /// <summary>
    /// Attaches the model for data.bossID asynchronously. LoadBossModeCallBack then positions and
    /// animates it.
    /// </summary>
    void LoadBossMode()
    {
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.PUB_MODEL_DISPLAY, data.bossID, LoadBossModeCallBack, false);
    }

    void LoadBossModeCallBack()
    {
        // Config is looked up by bossID. A null result leaves the model unadjusted and the element
        // and name labels unchanged.
        JSCMonstersCfg modeCfg = CfgMgr.Instance.GetMonstersCfg(data.bossID);
        if (modeCfg != null)
        {
            UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.PUB_MODEL_DISPLAY, modeCfg.id);
            UIModelDisplayMgr.Instance.SetTransform(
                JSUtil.GetVector3(modeCfg.offsetPos), JSUtil.GetVector3(modeCfg.offsetRob), UIModelDisplayType.PUB_MODEL_DISPLAY, modeCfg.id, modeCfg.offsetScale);

            UIModelDisplayMgr.Instance.PlayAniamtion(
                UIModelDisplayType.PUB_MODEL_DISPLAY, modeCfg.id, AnimationRunner.AniType.Attack);

            UIModelDisplayMgr.Instance.RelationSpin(view.Model_fbx.transform.GetComponent<SpinWithMouse>(),
                   UIModelDisplayType.PUB_MODEL_DISPLAY, modeCfg.id);

            // 关闭模型特效
            GameObject model = UIModelDisplayMgr.Instance.GetModel(UIModelDisplayType.PUB_MODEL_DISPLAY, modeCfg.id);
            // Disables every particle child of the loaded model so that only the mesh and its
            // attack animation show.
            ParticleSystem[] system = model.GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem particle in system)
            {
                particle.gameObject.SetActive(false);
            }

            view.monsterAttribut_sp.spriteName = HeroData.GetHeroElement((HERO_ELEMENT)modeCfg.element);
            view.monsterName_txt.text = JSUtil.MonsterNameColor((HERO_ELEMENT)modeCfg.element, modeCfg.name);
            // Example: fontSize 20, spacingY 4 and height 48 give 48 − 8 = 40, which equals 2 ×
            // 20. Spacing then becomes 20 + bossNameSpacingY. Any other height uses
            // bossNameSpacingY alone.
            if (view.monsterName_txt.height - view.monsterName_txt.spacingY * 2 == view.monsterName_txt.fontSize * 2)
            {
                view.monsterName_txt.spacingY = view.monsterName_txt.fontSize + view.bossNameSpacingY;
            }
            else
            {
                view.monsterName_txt.spacingY = view.bossNameSpacingY;
            }
        }
    }

    #endregion

    #region Boss Flag

    /// <summary>
    /// Local x of the bar's start and end points. Positions are interpolated across the 825-unit
    /// span between them.
    /// </summary>
    float flagStartPosX = 383f;//起始位置
    float flagEndPosX = -442;//终点位置
    /// <summary>
    /// Each flag sits at the fraction of boss_alive reached by its cumulative part time. Example:
    /// part_1 300 and boss_alive 1200 give 0.25, so x = 383 − 0.25 × 825 = 176.75. Flag 2 uses
    /// part_1 + part_2. Tip values are ier_2 and ier_3 divided by 10000; for example, 1500 shows as
    /// 0.15.
    /// </summary>
    void SetHPFlag()
    {
        float part1Value = bossFlagCfg.part_1 / (float)bossFlagCfg.boss_alive;
        float flag1PosX = flagStartPosX - part1Value * (flagStartPosX - flagEndPosX);
        view.flag1Tips_txt.text = JSUtil.FormatUIString(200368, (float)bossFlagCfg.ier_2 / 10000);
        view.flag1_Tf.localPosition = new Vector3(flag1PosX, view.flag1_Tf.localPosition.y, view.flag1_Tf.localPosition.z);

        float part2Value = (bossFlagCfg.part_1 + bossFlagCfg.part_2) / (float)bossFlagCfg.boss_alive;
        float flag2PosX = flagStartPosX - part2Value * (flagStartPosX - flagEndPosX);
        view.flag2Tips_txt.text = JSUtil.FormatUIString(200368, (float)bossFlagCfg.ier_3 / 10000);
        view.flag2_Tf.localPosition = new Vector3(flag2PosX, view.flag2_Tf.localPosition.y, view.flag2_Tf.localPosition.z);
    }

    /// <summary>
    /// Shows only the pressed flag's tip while it is held. Releasing either flag hides both.
    /// </summary>
    void OnPressFlag(GameObject go, bool isOnPress)
    {
        view.flag1Tis_sp.gameObject.SetActive(isOnPress && go == view.flag1_Tf.gameObject);
        view.flag2Tis_sp.gameObject.SetActive(isOnPress && go == view.flag2_Tf.gameObject);
    }

    #endregion

    #region Update UI

    /// <summary>
    /// Common UI is refreshed first for every state. Error, DontOpen, Ready and ReadyOK show a
    /// message and close the face. Battle stamps lastLinkTimeOfMsg16302 so ZUpdate's 5-second
    /// resync counts from now, then requests rankings. Finish shows the end message and calls
    /// data.OnFinish. Any other state does nothing further.
    /// </summary>
    void SetUIByState()
    {
        SetCommonUI();

        switch (data.ActivityState)
        {
            case CrossBossType.Error:
            case CrossBossType.DontOpen:
            case CrossBossType.Ready:
            case CrossBossType.ReadyOK:
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftSuccess, 0, JSUtil.FormatUIString(200096));
                    CloseFace();
                    break;
                }
            case CrossBossType.Battle:
                {
                    data.lastLinkTimeOfMsg16302 = TimeMgr.serverTime;
                    MsgCrossBoss.Instance.ReqAllRankInfo();
                    break;
                }
            case CrossBossType.Finish:
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftSuccess, 0, JSUtil.FormatUIString(200145));
                    data.OnFinish();
                    break;
                }
        }
    }

    #region

    void SetCommonUI()
    {
        SetTopTitle();
        SetLeftGrid();
        CheckInspireRedPoint();
    }

    public void SetTopTitle()
    {
        // Falls back to the player's own Power until the server has sent selfData.
        view.FightNum_txt.text = data.selfData == null ? ALDAREX.GameDataMgr.playerData.Power.ToString() : data.selfData.rolePower.ToString();
        view.HelpTimes_txt.text = JSUtil.FormatUIString(916, data.leftHelpCount, data.maxHelpCount);
    }

    /// <summary>
    /// The war-report and buff buttons exist only during Battle. repositionNow makes the grid close
    /// the gap left by hidden buttons.
    /// </summary>
    public void SetLeftGrid()
    {
        bool isOpenUI = data.ActivityState == CrossBossType.Battle;
        view.BattleInfo_go.SetActive(isOpenUI);
        view.BuffAdd_go.SetActive(isOpenUI);
        view.LeftButtonList_grd.repositionNow = true;
    }

    /// <summary>
    /// Clears and hides all three buff tips, then shows only those that apply. Without both
    /// selfData and selfSociatyData, all three stay hidden.
    /// </summary>
    public void SetDownBuffTips()
    {

        view.GuiShuTipsNum_txt.text = "";
        view.YuanHuTipsName_txt.text = "";
        view.ZengYiTipsNum_txt.text = "";

        view.GuiShuTipsNum_txt.transform.parent.gameObject.SetActive(false);
        view.YuanHuTipsName_txt.transform.parent.gameObject.SetActive(false);
        view.ZengYiTipsNum_txt.transform.parent.gameObject.SetActive(false);

        if (data.selfData != null && data.selfSociatyData != null)
        {
            if (data.selfSociatyData.IsHaveBossBelong)
            {
                view.GuiShuTipsNum_txt.transform.parent.gameObject.SetActive(true);
                // When both the guild and the player hold boss ownership, text 200195 shows both
                // percentages. Otherwise 200190 shows only the guild percentage.
                if (data.selfData.IsHaveBossBelong)
                {
                    view.GuiShuTipsNum_txt.text = JSUtil.FormatUIString(200195, data.personBelongBuffPre, data.sociatyBelongBuffPre);
                }
                else
                {
                    view.GuiShuTipsNum_txt.text = JSUtil.FormatUIString(200190, data.sociatyBelongBuffPre);
                }
            }

            // A non-empty name for helpRoleID shows the helper row.
            if (!string.IsNullOrEmpty(data.GetWhoHelpName(data.selfData.helpRoleID)))
            {
                view.YuanHuTipsName_txt.transform.parent.gameObject.SetActive(true);
                view.YuanHuTipsName_txt.text = data.GetWhoHelpName(data.selfData.helpRoleID);
            }

            if (data.selfData.isHaveInspireBuff)
            {
                view.ZengYiTipsNum_txt.transform.parent.gameObject.SetActive(true);
                view.ZengYiTipsNum_txt.text = JSUtil.FormatUIString(200190, data.GetInspireAttPre());
            }
        }
    }

    /// <summary>
    /// Reply to ReqAllRankInfo, sent from SetUIByState and every 5 s from ZUpdate. Each reply
    /// therefore re-shows the UI, refreshes it and re-requests death state, war report and buff
    /// info.
    /// </summary>
    public void OnOpenCallBack(ZEvent ev)
    {
        view.MainUI_go.SetActive(true);
        UpdateView(null);
        MsgCrossBoss.Instance.ReqSelfIsDie();
        MsgCrossBoss.Instance.ReqWarPaper();
        MsgCrossBoss.Instance.ReqBuffInfo();
    }

    /// <summary>
    /// Shared refresh for several server events and both tab clicks. ev is not read, so callers
    /// pass null.
    /// </summary>
    void UpdateView(ZEvent ev)
    {
        SetTopTitle();
        SetTogUI((curTog == Toggle.person));
        SetDownBuffTips();
    }

    /// <summary>
    /// Shows the player-side objects and hides the guild-side ones, or the reverse. The selected
    /// tab gets sprite "yeqian1". Only the visible list is rebuilt.
    /// </summary>
    void SetTogUI(bool isPersonTog)
    {
        // Ownership marker is updated only once guild data exists, and otherwise keeps its last
        // state.
        if (data.selfSociatyData != null)
        {
            view.shiliGuiShu_go.SetActive(data.selfSociatyData.IsHaveBossBelong);
        }

        view.PlayerInfoList_go.SetActive(isPersonTog);
        view.topPerson.mTransform.gameObject.SetActive(isPersonTog); //玩家
        view.Button_person_sp.spriteName = isPersonTog ? "yeqian1" : "yeqian2";
        view.MainPlayer_pn.gameObject.SetActive(isPersonTog); //玩家

        view.playerDragScroll_go.SetActive(isPersonTog); //玩家
        view.playerTitle_go.SetActive(isPersonTog);  //玩家

        view.SociatyInfoList_go.SetActive(!isPersonTog); //公会
        view.topSociaty.mTransform.gameObject.SetActive(!isPersonTog); //公会
        view.Button_Sociaty_sp.spriteName = !isPersonTog ? "yeqian1" : "yeqian2";
        view.MainSociaty_pn.gameObject.SetActive(!isPersonTog); //公会

        view.sociatyDragScroll_go.SetActive(!isPersonTog); //公会
        view.sociatyTitle_go.SetActive(!isPersonTog); //公会

        if (isPersonTog)
        {
            ResetPersonTogWarp();
        }
        else
        {
            ResetSociatyWarp();
        }
    }

    #endregion

    #region Reset Player UI

    /// <summary>
    /// Re-fetches the sorted list before resizing the range, because SetPlayerItem indexes
    /// sortPersonRankList during ResetAllItem. Example: 5 entries give minIndex −4. An empty list
    /// gives minIndex 1, and every row hides.
    /// </summary>
    void ResetPersonTogWarp()
    {
        // 玩家
        sortPersonRankList = data.GetSortPlayerRankList();
        view.PlayerWarp.minIndex = -sortPersonRankList.Count + 1;
        view.PlayerWarp.ResetAllItem();
        ResetTopPersonItem();
        ResetSelfTogTitleUI();
    }

    void ResetSociatyWarp()
    {
        // 公会
        sortSociatyRankList = data.GetSortSociatyRankList();
        view.SociatyWarp.minIndex = -sortSociatyRankList.Count + 1;
        view.SociatyWarp.ResetAllItem();
        ResetTopSociatyItem();
        ResetSelfSociatyTitleUI();
    }

    /// <summary>
    /// Hides the top entry when there is none. When the top player is the user, the buff buttons
    /// and grid cells use the larger top sizes.
    /// </summary>
    void ResetTopPersonItem()
    {
        view.topPerson.mTransform.gameObject.SetActive(data.topPlayer != null);
        if (data.topPlayer != null)
        {
            bool isSelf = data.topPlayer.IsMe;
            view.topButton_YuanHu_sp.width
                = view.topButton_GuiShu_sp.width
                = view.topButton_ZengYi_sp.width
                = view.topButton_Foe_sp.width = isSelf ? view.topSizeX : view.normalSizeX;

            view.topButton_YuanHu_sp.height
                = view.topButton_GuiShu_sp.height
                = view.topButton_ZengYi_sp.height
                = view.topButton_Foe_sp.height = isSelf ? view.topSizeY : view.normalSizeY;

            view.topPerson.BuffList_grd.cellWidth = isSelf ? view.topCellWidth : view.normalCellWidth;

            view.topPerson.ResetPlayerItem(data.topPlayer);
        }
    }

    /// <summary>
    /// Leaves the previous rank, score and HP bars in place while selfData is null.
    /// </summary>
    void ResetSelfTogTitleUI()
    {
        if (data.selfData != null)
        {
            view.playerRankNum_txt.text = JSUtil.FormatUIString(200112, data.selfData.rank);
            view.playerIntgerNum_txt.text = JSUtil.FormatUIString(200113, data.selfData.score);
            view.mainSelfHP_sp.fillAmount = data.selfData.SelfHpFillAmount();
            view.mainHelpHP_sp.fillAmount = data.selfData.HelpHpFillAmount();
            view.mainSelfHP_sp.color = data.selfData.SelfHPColor();
            view.mainHelpHP_sp.color = data.selfData.HelpHPColor();
        }
    }

    void ResetTopSociatyItem()
    {
        view.topSociaty.mTransform.gameObject.SetActive(data.topSociaty != null);
        if (data.topSociaty != null)
        {
            view.topSociaty.ResetSociatyItem(data.topSociaty);
        }
    }

    /// <summary>
    /// Rank and score labels keep their old text until guild data arrives.
    /// </summary>
    void ResetSelfSociatyTitleUI()
    {
        if (data.selfSociatyData != null)
        {
            view.sociatyRankNum_txt.text = JSUtil.FormatUIString(200112, data.selfSociatyData.sociatyRank);
            view.sociatyIntgerNum_txt.text = JSUtil.FormatUIString(200143, data.selfSociatyData.sociatyScore);
        }
    }

    #endregion

    #region Warp

    List<CrossBossPlayerData> sortPersonRankList = new List<CrossBossPlayerData>();
    List<CrossBossSociatyData> sortSociatyRankList = new List<CrossBossSociatyData>();

    void SetPlayerItem(GameObject go, int wrapIndex, int realIndex)
    {
        // Recovers the list count from minIndex: −4 gives 1 − (−4) = 5. realIndex is 0 or
        // negative, so its absolute value is the list position; for example, realIndex −3 shows
        // entry 3.
        int listCount = 1 - view.PlayerWarp.minIndex;
        int abs = Mathf.Abs(realIndex);

        if (abs >= listCount)
        {
            go.SetActive(false); return;
        }
        else
        {
            if (!go.activeSelf) go.SetActive(true);
        }
        // PlayerItemDic maps each pooled row GameObject to its item component.
        view.PlayerItemDic[go].ResetPlayerItem(sortPersonRankList[abs]);
    }

    void SetSociatyItem(GameObject go, int wrapIndex, int realIndex)
    {
        // Same index mapping as SetPlayerItem, applied to the guild list.
        int listCount = 1 - view.SociatyWarp.minIndex;
        int abs = Mathf.Abs(realIndex);
        if (abs >= listCount)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            if (!go.activeSelf) go.SetActive(true);
        }
        view.SociatyItemDic[go].ResetSociatyItem(sortSociatyRankList[abs]);
    }

    #endregion

    #endregion

    #region OnClick

    enum Toggle
    {
        person,
        sociaty
    }

    /// <summary>
    /// Tab last chosen. UpdateView reads it on every refresh, and OnOpenReset resets it to person.
    /// </summary>
    Toggle curTog;

    void OnClick_PersonTog(GameObject go)
    {
        curTog = Toggle.person;
        UpdateView(null);
    }

    void OnClick_SociatyTog(GameObject go)
    {
        curTog = Toggle.sociaty;
        UpdateView(null);
    }

    void OnClick_WarPaper(GameObject go)
    {
        ALDAREX.FaceCenter.OpenCrossWarPaperFace();
    }

    /// <summary>
    /// Clears the red point before opening the inspire face so the dot disappears at once.
    /// </summary>
    void OnClick_AddBuff(GameObject go)
    {
        data.isRedPoint = false;
        CheckInspireRedPoint();
        ALDAREX.FaceCenter.OpenCrossInspireFace();
    }

    void OnClick_Chat(GameObject go)
    {
        ALDAREX.FaceCenter.OpenLiaoTian(ChatType.Union);
    }

    void OnCLick_GiftButton(GameObject go)
    {
        ALDAREX.FaceCenter.OpenCrossBossGiftFace(false);
    }

    #endregion

    #region Red Point

    public void CheckInspireRedPoint()
    {
        view.BuffAddNf_go.SetActive(data.isRedPoint);
    }

    /// <summary>
    /// A present ev.arg is cast to bool. true plays the gift fly-in, and the same flag is passed to
    /// data.GiftNf to decide the red dot. A null event or argument counts as false.
    /// </summary>
    public void CheckGiftRedPoint(ZEvent ev)
    {
        bool isPlayTween = false;
        if (ev != null && ev.arg != null)
        {
            isPlayTween = (bool)ev.arg;
            if (isPlayTween)
            {
                PlayGiftTw();
            }
        }
        view.GiftNf_go.SetActive(data.GiftNf(isPlayTween));
    }

    /// <summary>
    /// First leg starts at a random point within x −688..−142 and y −300..−180. The effect rises 70
    /// units and scales from 0 to 1 over firstGiftDuration while the gift button shakes.
    /// </summary>
    void PlayGiftTw()
    {
        view.giftEff_go.SetActive(true);
        float startPosX = UnityEngine.Random.Range(-142f, -688f);
        float startPosY = UnityEngine.Random.Range(-180f, -300f);
        view.giftEff_Tp.from = new Vector3(startPosX, startPosY, 0);
        view.giftEff_Tp.to = new Vector3(startPosX, startPosY + 70, 0);
        view.giftEff_Tp.duration = firstGiftDuration;
        view.giftEff_Tp.delay = firstGiftDelay;

        view.giftEff_Ts.from = Vector3.zero;
        view.giftEff_Ts.to = Vector3.one;
        view.giftEff_Ts.duration = firstGiftDuration;
        view.giftEff_Ts.delay = firstGiftDelay;

        JSUtil.PlayTw(view.giftShake_Tp);
        JSUtil.PlayTw(view.giftShake_Tr);

        JSUtil.PlayTw(view.giftEff_Ts);
        JSUtil.PlayTw(view.giftEff_Tp);
        // GiftFly later sets a different finish callback on this same tweener, so each PlayGiftTw
        // call re-registers GiftFly.
        view.giftEff_Ts.SetOnFinished(GiftFly);
    }

    /// <summary>
    /// After a 1 s hold, the effect shrinks from 1 to 0 while flying from where the first leg ended
    /// to giftBoxBtn_localPos over secondGiftDuration. On arrival it hides, and the gift button
    /// scales to 1.2 over 0.1 s, then back to 1 after duration + delay. Every delay is tracked so
    /// OnClose can cancel it.
    /// </summary>
    void GiftFly()
    {
        IEnumeratorIDlist.Add(BehaviourUtil.DelayCall(1f, () =>
        {
            view.giftEff_Ts.from = Vector3.one;
            view.giftEff_Ts.to = Vector3.zero;
            view.giftEff_Ts.duration = secondGiftDuration;
            view.giftEff_Ts.delay = secondGiftDelay;

            view.giftEff_Tp.from = view.giftEff_Tp.to;
            view.giftEff_Tp.to = giftBoxBtn_localPos;
            view.giftEff_Tp.duration = secondGiftDuration;
            view.giftEff_Tp.delay = secondGiftDelay;

            JSUtil.PlayTw(view.giftEff_Ts);
            JSUtil.PlayTw(view.giftEff_Tp);
            view.giftEff_Ts.SetOnFinished(() =>
            {
                view.giftEff_go.SetActive(false);
                view.giftBtn_Ts.from = Vector3.one;
                view.giftBtn_Ts.to = Vector3.one * 1.2f;
                view.giftBtn_Ts.duration = 0.1f;
                view.giftBtn_Ts.delay = 0;
                JSUtil.PlayTw(view.giftBtn_Ts);
                IEnumeratorIDlist.Add(BehaviourUtil.DelayCall(view.giftBtn_Ts.duration + view.giftBtn_Ts.delay, () =>
                    {
                        view.giftBtn_Ts.from = Vector3.one * 1.2f;
                        view.giftBtn_Ts.to = Vector3.one;
                        JSUtil.PlayTw(view.giftBtn_Ts);
                    }));
            });
        }));
    }


    /// <summary>
    /// In Battle, when attacking is allowed, the request is sent only while is16315ResOk is true;
    /// otherwise the click does nothing. A dead player sees the revive wait and a living one the
    /// attack cooldown. Finish shows the end message and calls OnFinish.
    /// </summary>
    void OnClick_AttBtn(GameObject go)
    {
        switch (data.ActivityState)
        {
            case CrossBossType.Battle:
                {
                    if (data.isCanAttBoss)
                    {
                        if (MsgCrossBoss.Instance.is16315ResOk)
                        {
                            //请求攻击BOSS
                            MsgCrossBoss.Instance.ReqAttBoss();
                        }
                    }
                    else if (data.IsDie)
                    {
                        FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftSuccess, 0, JSUtil.FormatUIString(200156, data.LeftToLiveTime));
                    }
                    else
                    {
                        FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftSuccess, 0, JSUtil.FormatUIString(200138, data.LeftAttBossCD()));
                    }
                    break;
                }
            case CrossBossType.Finish:
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftSuccess, 0, JSUtil.FormatUIString(200145));
                    data.OnFinish();
                    break;
                }
        }
    }

    #endregion

    #region Boss Tips

    /// <summary>
    /// Server-time stamps that rate-limit kill tips to one per 3 s and damage batches to one per
    /// gapHurtPlayTime seconds.
    /// </summary>
    double lastPlayKillTipsTime;
    double lastPlayHurtBossTime;
    /// <summary>
    /// Local position where kill tips spawn.
    /// </summary>
    Vector3 killPrefabStartPos = new Vector3(0, 434, 0);
    double gapHurtPlayTime = 2; //伤害飘字时间间隔

    #region Boss HP

    /// <summary>
    /// Runs every frame once OnOpen has registered it with AllUpdate. Tips play only in Battle and
    /// only after selfData arrives.
    /// </summary>
    public void ZUpdate()
    {
        SetAttBtnState();
        UpdateBossHP();
        SetFlagColor();

        //Tips
        if (data != null && data.ActivityState == CrossBossType.Battle && data.selfData != null)
        {
            PlayKillTips();
            data.PlayCommonTips(view.depth + 4);
            PlayHurtBossTips();
        }

        //收到状态机冲突情况
        if (data.ActivityState == CrossBossType.Battle && TimeMgr.serverTime - data.lastLinkTimeOfMsg16302 >= 5)
        {
            data.lastLinkTimeOfMsg16302 = TimeMgr.serverTime;
            MsgCrossBoss.Instance.ReqOpenTime((uint)CrossBossType.Battle);
            MsgCrossBoss.Instance.ReqAllRankInfo();
        }

        // If the state still reads Ready after 5 s, the shared data is reset and reinitialised and
        // the reference re-read. The open flags are raised again, except isOpenBattleUI, and the
        // Battle state is re-requested.
        if (data.ActivityState == CrossBossType.Ready && TimeMgr.serverTime - data.lastLinkTimeOfMsg16302 >= 5)
        {
            data.lastLinkTimeOfMsg16302 = TimeMgr.serverTime;
            ALDAREX.GameDataMgr.crossBossData.Reset();
            ALDAREX.GameDataMgr.crossBossData.Init();
            data = ALDAREX.GameDataMgr.crossBossData;
            isBossShakeing = false;
            data.isCanPlayKillEff = true;
            data.isCanOpenLiveFace = true;
            MsgCrossBoss.Instance.ReqOpenTime((uint)CrossBossType.Battle);
            MsgCrossBoss.Instance.ReqAllRankInfo();
        }

        //share cd
        if (isShareCDTime)
        {
            // Counts down in frame time; the label truncates, so 12.7 shows "12s". At zero or
            // below it restores the full cooldown, stops counting and re-enables the button.
            // SetButtonState then replaces the seconds label with the normal text.
            shareCD -= Time.deltaTime;
            view.Share_txt.text = EString.EFormat("{0}s", (int)shareCD);
            if (shareCD <= 0)
            {
                shareCD = shareCDValue;
                isShareCDTime = false;
                SetButtonState(view.Button_Share_go.gameObject, !isShareCDTime);
            }
        }
    }

    /// <summary>
    /// Runs each frame. A boss at 0 HP shows 200127 and a disabled button. A ready attack shows
    /// 200109 and an enabled button. A cooldown shows the remaining seconds plus "S". In Finish,
    /// the message and OnFinish repeat on each frame the state stays Finish.
    /// </summary>
    void SetAttBtnState()
    {
        switch (data.ActivityState)
        {
            case CrossBossType.Battle:
                {
                    if (data.bossLeftHP <= 0)
                    {
                        SetAttButtonView(JSUtil.FormatUIString(200127), false, false);
                    }
                    else if (data.isCanAttBoss)
                    {
                        SetAttButtonView(JSUtil.FormatUIString(200109), true, true);
                    }
                    else
                    {
                        SetAttButtonView(data.LeftAttBossCD() + "S", false, false);
                    }
                    break;
                }
            case CrossBossType.Finish:
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftSuccess, 0, JSUtil.FormatUIString(200145));
                    data.OnFinish();
                    break;
                }
        }
    }

    /// <summary>
    /// btnSate toggles the collider, so the click handler cannot fire while it is false. btnColor
    /// picks a white or black sprite tint.
    /// </summary>
    void SetAttButtonView(string str, bool btnSate, bool btnColor)
    {
        view.AttCD_txt.text = str;
        view.Button_Att_BoxCollider.enabled = btnSate;
        view.Button_Att_Sp.color = btnColor ? Color.white : Color.black;
    }

    /// <summary>
    /// At most once per 3 s of server time, it schedules a tip 0.4 s later. The user's own kill
    /// queue is drained before the general one, one entry per call.
    /// </summary>
    public void PlayKillTips()
    {
        if (data.isCanPlayKillEff && TimeMgr.serverTime - lastPlayKillTipsTime >= 3)
        {
            lastPlayKillTipsTime = TimeMgr.serverTime;
            IEnumeratorIDlist.Add(BehaviourUtil.DelayCall(0.4f, () =>
            {
                if (data.selfKillTipsQueue.Count > 0)
                {
                    ALDAREX.JSTextMgr.SetText(TEXT_ID.Text_CrossBossKillTips, killPrefabStartPos, view.depth + 3, data.selfKillTipsQueue.Dequeue());
                }
                else if (data.killTipsQueue.Count > 0)
                {
                    ALDAREX.JSTextMgr.SetText(TEXT_ID.Text_CrossBossKillTips, killPrefabStartPos, view.depth + 3, data.killTipsQueue.Dequeue());
                }
            }
            ));
        }
    }

    /// <summary>
    /// Every gapHurtPlayTime seconds, if damage entries are queued, the boss shakes and up to
    /// maxPlayHurtNum entries are shown. DirectionTypeList is cleared per batch and randomCount per
    /// entry, so each entry in a batch tries for an unused direction.
    /// </summary>
    public void PlayHurtBossTips()
    {
        if (TimeMgr.serverTime - lastPlayHurtBossTime >= gapHurtPlayTime)
        {
            lastPlayHurtBossTime = TimeMgr.serverTime;
            if (data.hurtBossQueue.Count > 0)
            {
                BossShake();
                DirectionTypeList.Clear();
                for (int i = 0; i < maxPlayHurtNum; i++)
                {
                    if (data.hurtBossQueue.Count <= 0) break;
                    randomCount = 0;

                    HurtBossInfo hurtBossInfo = data.hurtBossQueue.Dequeue();
                    ALDAREX.JSTextMgr.SetText(TEXT_ID.Text_CrossBossDropHP, Vector3.zero, view.depth + 3, RandomDirectionType(),
                        (int)hurtBossInfo.harmNum, hurtBossInfo.roleName, hurtBossInfo.unionName, hurtBossInfo.isOneSocation, true);
                }
            }
        }
    }

    /// <summary>
    /// Picks 0..maxPlayHurtNum − 1, since the int overload excludes the upper bound. A slot already
    /// in DirectionTypeList triggers another random try, up to 200 retries counted in randomCount.
    /// After that the used slot is returned anyway.
    /// </summary>
    protected int RandomDirectionType()
    {
        int index = UnityEngine.Random.Range(0, maxPlayHurtNum);
        if (DirectionTypeList.Contains(index))
        {
            randomCount++;
            if (randomCount <= 200)
            {
                return RandomDirectionType();
            }
        }
        else
        {
            DirectionTypeList.Add(index);
        }
        return index;
    }

    /// <summary>
    /// Direction slots already used in the current batch. AttBossOk also adds to it without
    /// clearing.
    /// </summary>
    List<int> DirectionTypeList = new List<int>();//'' 伤害飘字方向
    int randomCount;
    int maxPlayHurtNum = 8;
    /// <summary>
    /// Interval in seconds between HP bar snapshots. The trailing bar eases over this interval
    /// minus 0.7.
    /// </summary>
    const double REF_BOSSHP_CD = 2; //BOSS跳动CD
    /// <summary>
    /// Sprites and the HP number update every frame. Every REF_BOSSHP_CD seconds it snapshots
    /// frontHpFillAmount, sets nextFillAmount to last + 2 / bossSingleHPLength (e.g. 0.5 + 2/100 =
    /// 0.52), sets the front bar, moves the marker to fill × 820 − 170 (0.5 gives 240) and skips
    /// easing that frame. Between snapshots the background bar eases by ExponentialDecline over
    /// elapsed time.
    /// </summary>
    void UpdateBossHP()
    {
        if (data.ActivityState == CrossBossType.Battle)
        {
            view.WBhp1_sp.spriteName = data.nextHpSpName;
            view.WBhp2_sp.spriteName = data.frontHpSpName;
            view.WBhpbarBG1_sp.spriteName = data.frontHpSpName;
            view.WBhp_txt.text = JSUtil.FormatUIString(200170, data.bossLeftHPNum); //减伤不计入数值

            if (TimeMgr.serverTime - lastRefBossHpTime >= REF_BOSSHP_CD)
            {
                lastRefBossHpTime = TimeMgr.serverTime;
                lastFillAmount = data.frontHpFillAmount;
                nextFillAmount = (float)(lastFillAmount * data.bossSingleHPLength + REF_BOSSHP_CD) / data.bossSingleHPLength;
                view.WBhp2_sp.fillAmount = data.frontHpFillAmount;
                view.WBjiemian_sp.transform.localPosition =
                   new Vector3(view.WBhp2_sp.fillAmount * 820 - 170, view.WBjiemian_sp.transform.localPosition.y, view.WBjiemian_sp.transform.localPosition.z);
                return;
            }

            view.WBhpbarBG1_sp.fillAmount = CrossBossData.ExponentialDecline(nextFillAmount, lastFillAmount, (float)REF_BOSSHP_CD - 0.7f, (float)(TimeMgr.serverTime - lastRefBossHpTime));
        }
    }

    /// <summary>
    /// Server time of the last HP snapshot and the two fill values ExponentialDecline eases
    /// between.
    /// </summary>
    double lastRefBossHpTime;
    float lastFillAmount, nextFillAmount;

    #endregion

    #region Attack Boss

    /// <summary>
    /// ev.arg carries the score and ev.arg1 the damage. Missing or unparsable values are logged and
    /// stay −1. It refreshes the view, floats the user's own damage with their name and union,
    /// shakes the boss and shows the score text 1 s later.
    /// </summary>
    public void AttBossOk(ZEvent ev)
    {
        int getScore = -1, harmNum = -1;
        if (ev != null && ev.arg != null && ev.arg1 != null)
        {
            try
            {
                getScore = int.Parse(ev.arg.ToString());
                harmNum = int.Parse(ev.arg1.ToString());
            }
            catch (Exception e)
            {
                EDebug.LogError(e);
            }
        }
        UpdateView(null);
        //tips
        ALDAREX.JSTextMgr.SetText(TEXT_ID.Text_CrossBossDropHP, Vector3.zero, view.depth + 3, RandomDirectionType(),
                        harmNum, ALDAREX.GameDataMgr.playerData.Name, ALDAREX.GameDataMgr.playerData.UnionName, true, false);

        BossShake();

        IEnumeratorIDlist.Add(BehaviourUtil.DelayCall(1f, () =>
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftSuccess, Vector3.zero, JSUtil.FormatUIString(200120, "", "", getScore), false);
            }));
    }

    /// <summary>
    /// Guards against overlapping shakes. bossShakeCount waits two tween durations before stopping
    /// the tween and restoring Model_ShakeOldPos.
    /// </summary>
    bool isBossShakeing = false;
    float bossShakeCount = 2;
    void BossShake()
    {
        if (!isBossShakeing)
        {
            isBossShakeing = true;
            SoundMgr.PlaySound(104912);
            JSUtil.PlayTw(view.Model_ShakeTw);
            IEnumeratorIDlist.Add(BehaviourUtil.DelayCall(view.Model_ShakeTw.duration * bossShakeCount, () =>
            {
                isBossShakeing = false;
                view.Model_ShakeTw.enabled = false;
                view.Model_ShakeTw.transform.localPosition = view.Model_ShakeOldPos;
            }));

            // Clear before Play restarts the lightning effect from nothing on each shake.
            view.shandian_ps.Clear();
            view.shandian_ps.Play();
        }
    }

    #endregion

    #region Pao ma deng

    public void PlayPaoMaDeng(ZEvent ev)
    {
        PaoMaDeng();
    }

    bool isPlayPaoMaDeng;
    /// <summary>
    /// Plays one ticker message at a time. The user's own gift messages come before system ones,
    /// and each is removed once shown. Text scrolls from x 424 to −424 − width so it leaves fully.
    /// On finish it clears the guard and calls itself for the next message; with both lists empty
    /// it hides the ticker.
    /// </summary>
    public void PaoMaDeng()
    {
        if (!isPlayPaoMaDeng)
        {
            LiaoTianData liaoTianData = ALDAREX.GameDataMgr.liaoTianData;
            bool isActive = liaoTianData.systemCrossBossGiftList.Count > 0 || liaoTianData.selfCrossBossGiftList.Count > 0;
            view.PaoMaDeng_go.SetActive(isActive);

            view.PaoMaDeng_txt.transform.localPosition = new Vector3(424, 0, 0);
            if (isActive)
            {
                isPlayPaoMaDeng = true;
                if (liaoTianData.selfCrossBossGiftList.Count > 0)
                {
                    view.PaoMaDeng_txt.text = liaoTianData.selfCrossBossGiftList[0].content;
                    liaoTianData.selfCrossBossGiftList.RemoveAt(0);
                }
                else
                {
                    view.PaoMaDeng_txt.text = liaoTianData.systemCrossBossGiftList[0].content;
                    liaoTianData.systemCrossBossGiftList.RemoveAt(0);
                }
                var tween = view.PaoMaDeng_txt.gameObject.GetComponent<TweenPosition>();
                tween.from = new Vector3(424, 0, 0);
                tween.to = new Vector3(-424 - view.PaoMaDeng_txt.localSize.x, 0, 0);
                tween.ResetToBeginning();
                tween.PlayForward();
                tween.SetOnFinished(() =>
                {
                    isPlayPaoMaDeng = false;
                    PaoMaDeng();
                });
            }
        }
    }

    #endregion

    /// <summary>
    /// Lights each flag once the server time elapsed since data.startTime reaches its cumulative
    /// part time, the same thresholds SetHPFlag places flags by. Example: with part_1 300, flag 1
    /// is black at 299 s and white with its effect at 300 s.
    /// </summary>
    void SetFlagColor()
    {
        if (bossFlagCfg != null)
        {
            bool part1 = TimeMgr.serverTime - data.startTime >= bossFlagCfg.part_1;
            bool part2 = TimeMgr.serverTime - data.startTime >= bossFlagCfg.part_1 + bossFlagCfg.part_2;

            view.flag1eff_go.SetActive(part1);
            view.flag2eff_go.SetActive(part2);
            view.flag1_sp.color = part1 ? Color.white : Color.black;
            view.flag2_sp.color = part2 ? Color.white : Color.black;
        }
    }

    #endregion

    #region Other

    public void OpenBattleFace(ZEvent ev)
    {
        ALDAREX.FaceCenter.OpenCrossBattleFace();
    }

    /// <summary>
    /// Shows the union name in the message, then calls data.OnFinish.
    /// </summary>
    public void GetOutUnion(ZEvent ev)
    {
        FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftSuccess, 0, JSUtil.FormatUIString(200173, ALDAREX.GameDataMgr.shiLiData.unionName));
        data.OnFinish();
    }

    void CloseFace()
    {
        ALDAREX.FaceCenter.CloseCrossBossMainFace();
    }
    #region 分享

    /// <summary>
    /// Uses share config 3. Sharing stops early if chat is limited on that config's channel. In
    /// Battle it sends the jump type, the "$@&amp;" separator and 802, records the share time and
    /// puts the button into cooldown. In Finish only a message shows.
    /// </summary>
    void OnClickShare(GameObject go)
    {
        JSCChatShareCfg cfg = CfgMgr.Instance.GetChatShareCfg(3);
        if (ALDAREX.GameDataMgr.liaoTianData.IsChatLimit((ChatType)cfg.channel, true)) return;
        switch (data.ActivityState)
        {
            case CrossBossType.Battle:
                {
                    ALDAREX.GameDataMgr.liaoTianData.SendShare((int)ChatJumpType.CrossBoss + "$@&" + 802);
                    ALDAREX.GameDataMgr.liaoTianData.AddCDToShareDic(ChatJumpType.CrossBoss.ToString(), TimeMgr.serverTime);
                    SetShareBtn();
                    break;
                }
            case CrossBossType.Finish:
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftSuccess, 0, JSUtil.FormatUIString(200145));
                    break;
                }
        }
    }

    void SetShareBtn()
    {
        // True while less than cool_down seconds have passed since the recorded share. The ZUpdate
        // countdown starts from shareCD, which holds the full cooldown whenever no countdown is
        // running.
        isShareCDTime = TimeMgr.serverTime - ALDAREX.GameDataMgr.liaoTianData.GetCDTimeByShareCDDic(ChatJumpType.CrossBoss.ToString()) < shareCDValue;
        SetButtonState(view.Button_Share_go.gameObject, !isShareCDTime);
    }

    /// <summary>
    /// Read from config on every access, so config changes apply without reopening.
    /// </summary>
    protected float shareCDValue { get { return CfgMgr.Instance.GetChatShareCfg(3).cool_down; } }
    private void SetButtonState(GameObject go, bool isState)
    {
        // Also restores the normal label, overwriting the seconds text from the countdown.
        view.Share_txt.text = JSUtil.FormatUIString(400268);
        go.GetComponent<UIButton>().isEnabled = isState;
    }

    bool isShareCDTime;
    float shareCD;

    #endregion

    #endregion

    /// <summary>
    /// Id of the delayed chat-window open. OnClose stops it separately from IEnumeratorIDlist.
    /// </summary>
    private uint delayID;

    /// <summary>
    /// Ids of the delayed calls started by music, tips, shakes and gift tweens. OnClose stops and
    /// clears them all so no callback runs against a closed view.
    /// </summary>
    List<uint> IEnumeratorIDlist = new List<uint>();
}
