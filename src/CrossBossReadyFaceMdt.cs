/*
 * Runs the waiting screen before the cross-server boss fight. It shows the boss model and name,
 * the player's power and help count, and an attack button whose text and clickability follow
 * CrossBossData.ActivityState. OnOpen subscribes to four events, binds the model display, changes
 * music, loads the model and registers for ZUpdate; OnClose undoes these and stops the delayed
 * calls whose IDs were kept. Each ZUpdate refreshes the attack button. While the state is Error,
 * ZUpdate also resets and re-initialises crossBossData and asks the server again, no sooner than 5
 * units of TimeMgr.serverTime after the last try. Pressing attack in ReadyOK sets
 * isNeedOpenCBMainUI and requests the open time, and the EV_CSRESCANOPENMAINUI reply opens the
 * main boss screen only in ReadyOK or Battle.
 */
using System.Collections.Generic;
using CEvent;
using UnityEngine;
using ZMG;
using UI;

public class CrossBossReadyFaceMdt : MediatorBase<CrossBossReadyFaceView>, IZUpdate
{
    private CrossBossData _data;
    /// <summary>
    /// IDs of delayed calls started by this panel; OnClose stops each one so none fire after the
    /// panel has closed.
    /// </summary>
    private List<uint> IEnumeratorIDList = new List<uint>();

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.CrossBossReadyFace); }
    }

    public override int needPanelNum
    {
        get { return 5; }
    }

    /// <summary>
    /// Holds playerData.gameMusic as read on open; OnClose passes its negation to SoundMgr.SetMute
    /// for music.
    /// </summary>
    private bool isMute;
    /// <summary>
    /// ID of the delayed chat-open call, stopped in OnClose so the chat cannot open after the panel
    /// has closed.
    /// </summary>
    private uint delayID;
    public override void OnInit()
    {
        UIEventListener.Get(view.HelpInfo_go).onClick = OnClick_HelpInfo;
        UIEventListener.Get(view.Button_chat_go).onClick = OnClick_Chat;
        UIEventListener.Get(view.Button_Att_go).onClick = OnClick_AttBtn;
        UIEventListener.Get(view.RankInfo_go).onClick = OnClick_RankInfo;
        UIEventListener.Get(view.Gift_go).onClick = OnCLick_GiftButton;
    }

    public override void OnOpen()
    {
        JSUtil.SetAnchor(view.mTransform.Find("CommonUI/NationalMapBg").GetComponent<UIWidget>(), 540, -540, -2, -2, go, 2);
        ZEventCenter.AddEventListener("EV_CSPUSHGETOUTUNION", GetOutUnion);
        ZEventCenter.AddEventListener("EV_CSCANJOINING", LoadBossMode);
        ZEventCenter.AddEventListener("EV_CSRESCANOPENMAINUI", CanOpenCrossBoss); //请求开始时间的返回
        ZEventCenter.AddEventListener("EV_CHATSHARE_ENTERGVEMAIN", EnterMainFace);

        _data = ALDAREX.GameDataMgr.crossBossData;
        // Starts the retry clock at open, so ZUpdate's first Error retry waits at least 5 units.
        _data.lastLinkTimeOfMsg16323 = TimeMgr.serverTime;

        view.Model_fbx.Bind(UIModelDisplayType.Boss);
        view.RewardInfo_pn.depth = view.depth + 2;

        SetMusicMute();

        // The same handler also serves EV_CSCANJOINING; its event argument is not read, so null is
        // passed here.
        LoadBossMode(null);
        SetUITile();
        AllUpdate.AddUpdate(this);

		// 跨服boss进入界面时打开聊天框,延迟0.1s调用,防止聊天界面被叠着
		delayID = BehaviourUtil.DelayCall(0.1f, ()=>{
			ALDAREX.FaceCenter.OpenChatSmallFace(ChatSmallPanelType.CrossBoss);
		});
    }

    public override void OnClose()
    {
        for (int i = 0; i < IEnumeratorIDList.Count; i++)
        {
            BehaviourUtil.StopCoroutine(IEnumeratorIDList[i]);
        }

        IEnumeratorIDList.Clear();

        SoundMgr.SetMute(!isMute, SoundTypeID.Music);
        SoundMgr.StopSoundByID(104914);

        view.Model_fbx.UnBind();

        ZEventCenter.RemoveEventListener("EV_CSPUSHGETOUTUNION", GetOutUnion);
        ZEventCenter.RemoveEventListener("EV_CSCANJOINING", LoadBossMode);
        ZEventCenter.RemoveEventListener("EV_CSRESCANOPENMAINUI", CanOpenCrossBoss);
        ZEventCenter.RemoveEventListener("EV_CHATSHARE_ENTERGVEMAIN", EnterMainFace);

        AllUpdate.RemoveUpdate(this);

		BehaviourUtil.StopCoroutine(delayID);
		ALDAREX.FaceCenter.CloseChatSmallFace();
    }

    public override void OnDestroy()
    {
    }

    public void SetUITile()
    {
        view.FightNum_txt.text = _data.selfData == null ? ALDAREX.GameDataMgr.playerData.Power.ToString() : _data.selfData.rolePower.ToString();
        view.HelpTimes_txt.text = JSUtil.FormatUIString(916, _data.leftHelpCount, _data.maxHelpCount);
    }

    private void SetMusicMute()
    {
        isMute = ALDAREX.GameDataMgr.playerData.gameMusic;
        // The music change runs after a 0.001 s delay rather than at once. Its ID is kept so
        // OnClose can stop it if the panel closes first.
        IEnumeratorIDList.Add(BehaviourUtil.DelayCall(0.001f, () =>
        {
            // 开启背景音乐
            if (isMute)
            {
                SoundMgr.PlaySound(104914);
            }
            SoundMgr.SetMute(true, SoundTypeID.Music);
        }));
    }

    private void LoadBossMode(ZEvent ev)
    {
        int monsterID = _data.bossID;
        // Model loading finishes in LoadBossModeCallBack, which reads _data.bossID again at that
        // point.
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.Boss, monsterID, LoadBossModeCallBack);
    }

    //加载模型
    private void LoadBossModeCallBack()
    {
        JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(_data.bossID);
        // With no config for the boss, nothing is set, and the model pose and labels stay as they
        // were.
        if (monsterCfg != null)
        {
            UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.Boss, monsterCfg.id);
            UIModelDisplayMgr.Instance.SetTransform(JSUtil.GetVector3(monsterCfg.offsetPos),
                JSUtil.GetVector3(monsterCfg.offsetRob),
                UIModelDisplayType.Boss,
                monsterCfg.id,
                monsterCfg.offsetScale);
            UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.Boss, monsterCfg.id, AnimationRunner.AniType.Run);
            UIModelDisplayMgr.Instance.RelationSpin(view.Model_fbx.transform.GetComponent<SpinWithMouse>(), UIModelDisplayType.Boss, monsterCfg.id);

            var m = UIModelDisplayMgr.Instance.GetModel(UIModelDisplayType.Boss, monsterCfg.id);
            // Every particle system under the model is switched off.
            var partists = m.GetComponentsInChildren<ParticleSystem>();
            foreach (var p in partists)
            {
                p.gameObject.SetActive(false);
            }

            view.monsterAttribut_sp.spriteName = HeroData.GetHeroElement((HERO_ELEMENT)monsterCfg.element);
            view.monsterName_txt.text = JSUtil.MonsterNameColor((HERO_ELEMENT)monsterCfg.element, monsterCfg.name);
            // The test reads spacingY before it is overwritten, so the result depends on the
            // previous spacing. Example: fontSize 20, spacingY 4 and height 48 give 48 - 8 = 40,
            // which equals 2 × 20, so spacingY becomes 20 + bossNameSpacingY; any other height
            // gives bossNameSpacingY.
            if (view.monsterName_txt.height - view.monsterName_txt.spacingY * 2 == view.monsterName_txt.fontSize*2)
            {
                view.monsterName_txt.spacingY = view.monsterName_txt.fontSize+view.bossNameSpacingY;
            }
            else
            {
                view.monsterName_txt.spacingY = view.bossNameSpacingY;
            }
        }
    }

    private void OnClick_AttBtn(GameObject go)
    {
        // Error, DontOpen and Finish float message 200202, and Ready floats the time left. ReadyOK
        // flags the main UI and requests the open time, whose reply reaches CanOpenCrossBoss.
        // Battle only clears isOpenBattleUI.
        switch (_data.ActivityState)
        {
            case CrossBossType.Error:
            case CrossBossType.DontOpen:
            case CrossBossType.Finish:
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.FLOAT_NUM, 0, JSUtil.FormatUIString(200202));
                break;
            case CrossBossType.Ready:
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.FLOAT_NUM, 0, JSUtil.FormatUIString(200157, JSUtil.FormatStrTime((int)_data.ActivityLeftTime)));
                break;
            case CrossBossType.ReadyOK:
                _data.isNeedOpenCBMainUI = true;
                MsgCrossBoss.Instance.ReqOpenTime(1);
                break;
            case CrossBossType.Battle:
                _data.isOpenBattleUI = false;
                break;
        }
    }

    /// <summary>
    /// Uses the same state rules as the attack button, triggered by the chat-share event instead of
    /// a click.
    /// </summary>
    private void EnterMainFace(ZEvent ev)
    {
        switch (_data.ActivityState)
        {
            case CrossBossType.Error:
            case CrossBossType.DontOpen:
            case CrossBossType.Finish:
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.FLOAT_NUM, 0, JSUtil.FormatUIString(200202));
                break;
            case CrossBossType.Ready:
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.FLOAT_NUM, 0, JSUtil.FormatUIString(200157, JSUtil.FormatStrTime((int)_data.ActivityLeftTime)));
                break;
            case CrossBossType.ReadyOK:
                _data.isNeedOpenCBMainUI = true;
                MsgCrossBoss.Instance.ReqOpenTime(1);
                break;
            case CrossBossType.Battle:
                _data.isOpenBattleUI = false;
                break;
        }
    }

    /// <summary>
    /// Handles the open-time reply: ReadyOK and Battle open the main face, Finish floats two joined
    /// messages, and any other state floats the start and end times from config entry 1.
    /// </summary>
    public void CanOpenCrossBoss(ZEvent ev)
    {
        if (_data.ActivityState == CrossBossType.ReadyOK || _data.ActivityState == CrossBossType.Battle)
        {
            ALDAREX.FaceCenter.OpenCrossBossMainFace();
        }
        else if (_data.ActivityState == CrossBossType.Finish)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FLOAT_NUM, 0, JSUtil.FormatUIString(200165) + "," + JSUtil.FormatUIString(200145));
        }
        else
        {
            var dic = CfgMgr.Instance.GetCrossBossCfgDic();
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FLOAT_NUM, 0, JSUtil.FormatUIString(200158, dic[1].start_time, dic[1].end_time));
        }
    }

    private void SetAttBtnState()
    {
        // Called every update tick; the Battle case leaves the button as it was.
        switch (_data.ActivityState)
        {
            case CrossBossType.Error:
            case CrossBossType.DontOpen:
            case CrossBossType.Finish:
                SetAttButtonView(JSUtil.FormatUIString(348), false, false);
                break;
            case CrossBossType.Ready:
                SetAttButtonView(JSUtil.FormatStrTime((int)_data.ActivityLeftTime), false, false);
                break;
            case CrossBossType.ReadyOK:
                SetAttButtonView(JSUtil.FormatUIString(200126), true, true);
                break;
            case CrossBossType.Battle:
                _data.isOpenBattleUI = false;
                break;
        }
    }

    /// <summary>
    /// btnSate turns the button's collider on or off; btnColor picks a white or black sprite tint.
    /// </summary>
    private void SetAttButtonView(string str, bool btnSate, bool btnColor)
    {
        view.AttCD_txt.text = str;
        view.Button_Att_BoxCollider.enabled = btnSate;
        view.Button_Att_Sp.color = btnColor ? UnityEngine.Color.white : UnityEngine.Color.black;
    }


    public void ZUpdate()
    {
        SetAttBtnState(); //设置战斗开始按钮
        if (
            _data != null && _data.ActivityState == CrossBossType.Error &&
            (TimeMgr.serverTime - _data.lastLinkTimeOfMsg16323 >= 5)
        )
        {
            // The timestamp is updated before the request, so the next retry waits another 5 units
            // even if the reply is still Error.
            _data.lastLinkTimeOfMsg16323 = TimeMgr.serverTime;

            // Reset runs before Init, then the join check is sent again, and its EV_CSCANJOINING
            // reply reloads the boss model.
            ALDAREX.GameDataMgr.crossBossData.Reset();
            ALDAREX.GameDataMgr.crossBossData.Init();

            MsgCrossBoss.Instance.ReqCanJoining();
        }
    }

    private void OnClick_HelpInfo(UnityEngine.GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(500022), JSUtil.FormatUIString(200174));
    }


    private void OnClick_Chat(UnityEngine.GameObject go)
    {
        ALDAREX.FaceCenter.OpenLiaoTian(ChatType.Union);
    }

    public void OnClick_RankInfo(UnityEngine.GameObject go)
    {
        ALDAREX.FaceCenter.OpenCrossBossRankFace();
    }

    // 退出公会 弹窗
    public void GetOutUnion(ZEvent ev)
    {
        // The union name is read from shiLiData at the moment the push arrives.
        FloatTextMgr.FloatText(FLOAT_TEXT_ID.FLOAT_NUM, 0, JSUtil.FormatUIString(200173, ALDAREX.GameDataMgr.shiLiData.unionName));
    }

    private void OnCLick_GiftButton(GameObject go)
    {
        ALDAREX.FaceCenter.OpenCrossBossGiftFace(true);
    }

    private void CloseFace()
    {
        ALDAREX.FaceCenter.CloseCrossReadyFace();
    }
}
