/*
 * Drives the peak trial ready panel: the player's four teams fill 16 slots on the left, and the
 * four enemy checkpoint lineups of the current layer fill 16 slots on the right. OnInit builds the
 * slot objects and wires the buttons. OnOpen registers the per-frame update and the EV_FACE_UPDATE
 * listener, then redraws. OnClose saves the teams and unregisters both. UpdateFace rebuilds
 * everything from the shared peakTrialData. While data.isIconDraging is set, ZUpdate keeps the
 * dragged icon under the pointer and swaps heroes when it enters another occupied slot. Starting a
 * fight first checks remaining tries, team contents, captain and loaded hero info.
 */
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using UI;
using ZMG;

public class PeakTrialReadyFaceMdt : UI.MediatorBase<PeakTrialReadyFaceView>, IZUpdate
{
    /// <summary>
    /// Panel config looked up by PanelID.PeakTrialReadyFace.
    /// </summary>
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.PeakTrialReadyFace); } }
            
    /// <summary>
    /// canClosePanel is set to true before closing so that CanClosePanle allows the close. The peak
    /// trial main face is then reopened.
    /// </summary>
    override public void SendCloseEvent()
    {
        canClosePanel = true;
        ALDAREX.FaceCenter.ClosePeakTrialReadyFace();
        ALDAREX.FaceCenter.OpenPeakTrialFace();
    }

    /// <summary>
    /// Set to false by OnOpen and back to true only by SendCloseEvent.
    /// </summary>
    private bool canClosePanel = true;
    override public bool CanClosePanle { get { return canClosePanel; } }

    /// <summary>
    /// Shared peakTrialData. It also carries the drag state (curHeroItem, beforeHeroItemIndex,
    /// isIconDraging) that ZUpdate and SetCurHeroItem read and change.
    /// </summary>
    private PeakTrialData data;
    /// <summary>
    /// Captured in OnInit and used by ZUpdate to turn the mouse's screen position into world space.
    /// </summary>
    private Camera mCamera;  
    /// <summary>
    /// Last clamped pointer position in world space. SetCurHeroItem places the newly dragged icon
    /// here.
    /// </summary>
    private Vector3 mousePos = Vector3.zero;  
    
    /// <summary>
    /// Slot index is team index * 4 + (loc - 1). For example, team index 2 with loc 3 gives 8 + 2 =
    /// 10.
    /// </summary>
    PeakTrialReadyItem[] ourHeroItems;
    /// <summary>
    /// Enemy slots use the same layout: group g fills indices g*4 to g*4+3.
    /// </summary>
    InstanceIconItem[] enemyHeroItems;

    /// <summary>
    /// Per-team hero lists, refreshed by UpdateOurGroup and cleared on close and on destroy.
    /// </summary>
    List<PeakTrialHeroReadyInfo> ourHerolist01;
    List<PeakTrialHeroReadyInfo> ourHerolist02;
    List<PeakTrialHeroReadyInfo> ourHerolist03;
    List<PeakTrialHeroReadyInfo> ourHerolist04;

    public override void OnClose()
    {
        MsgPeakTrial.Instance.ReqSaveTeme();
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener("EV_FACE_UPDATE", UpdateFace);
        
        ourHerolist01.Clear();
        ourHerolist02.Clear();
        ourHerolist03.Clear();
        ourHerolist04.Clear();

        // The hero data update is stopped only on a plain close, not on other close types.
        if (closeType == IMediator.CloseType.close)
        {
            data.RemoveUpdateHeroData();
        }
        //关闭时关闭自由布阵
        ALDAREX.GameDataMgr.peakTrialData.IsReq16471 = false;
    }    
    /// <summary>
    /// Drag state is reset so no stale drag continues. IsRequestInfoed(false) starts fetching hero
    /// info if any is missing. UpdateFace(null) draws the panel right away instead of waiting for
    /// an event.
    /// </summary>
    public override void OnOpen()
    {
        canClosePanel = false;
        data.isIconDraging = false;
        AllUpdate.AddUpdate(this);
        IsRequestInfoed(false);
        ZEventCenter.AddEventListener("EV_FACE_UPDATE", UpdateFace);
        UpdateFace(null);
    }
    /// <summary>
    /// Releases every slot object built in OnInit; both arrays must have been filled by then.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        data = null;
        mCamera = null;

        for (int i = 0; i < ourHeroItems.Length; i++)
        {
            ourHeroItems[i].OnDestroy();
        }
        ourHeroItems = null;

        for (int i = 0; i < enemyHeroItems.Length; i++)
        {
            enemyHeroItems[i].OnDestroy();
        }
        enemyHeroItems = null;

        ourHerolist01.Clear();
        ourHerolist02.Clear();
        ourHerolist03.Clear();
        ourHerolist04.Clear();
    }    
    /// <summary>
    /// Builds 16 player slots and 16 enemy slots from the four left and four right groups, at
    /// offsets 0, 4, 8 and 12. These offsets assume each group has at most four children.
    /// </summary>
    public override void OnInit()
    {
        //背景不是全屏，点击需要关闭，所以手动调整到全屏，元素布局手动调整
        JSUtil.SetAnchor(view.NationalMap_go.GetComponent<UIWidget>(), 540, -540, -2, 2, this.go);

        // Camera used later for screen-to-world conversion while dragging.
        this.mCamera = UICamera.currentCamera;
        this.data = ALDAREX.GameDataMgr.peakTrialData;

        this.ourHeroItems = new PeakTrialReadyItem[16];
        this.enemyHeroItems = new InstanceIconItem[16];

        for (var i = 0; i < this.view.LeftGroup01_go.transform.childCount; i++)
        {
            this.ourHeroItems[i] = new PeakTrialReadyItem();
            this.ourHeroItems[i].OnAwake(this.view.LeftGroup01_go.transform.GetChild(i).gameObject);
            this.ourHeroItems[i].SetIndex(i);
            this.ourHeroItems[i].SetType(true);
        }
        for (var i = 0; i < this.view.LeftGroup02_go.transform.childCount; i++)
        {
            this.ourHeroItems[i + 4] = new PeakTrialReadyItem();
            this.ourHeroItems[i + 4].OnAwake(this.view.LeftGroup02_go.transform.GetChild(i).gameObject);
            this.ourHeroItems[i + 4].SetIndex(i + 4);
            this.ourHeroItems[i + 4].SetType(true);
        }
        for (var i = 0; i < this.view.LeftGroup03_go.transform.childCount; i++)
        {
            this.ourHeroItems[i + 8] = new PeakTrialReadyItem();
            this.ourHeroItems[i + 8].OnAwake(this.view.LeftGroup03_go.transform.GetChild(i).gameObject);
            this.ourHeroItems[i + 8].SetIndex(i + 8);
            this.ourHeroItems[i + 8].SetType(true);
        }
        for (var i = 0; i < this.view.LeftGroup04_go.transform.childCount; i++)
        {
            this.ourHeroItems[i + 12] = new PeakTrialReadyItem();
            this.ourHeroItems[i + 12].OnAwake(this.view.LeftGroup04_go.transform.GetChild(i).gameObject);
            this.ourHeroItems[i + 12].SetIndex(i + 12);
            this.ourHeroItems[i + 12].SetType(true);
        }

        for (var i = 0; i < this.view.RightGroup01_go.transform.childCount; i++)
        {
            this.enemyHeroItems[i] = new InstanceIconItem(this.view.RightGroup01_go.transform.GetChild(i), IconType.Icon_npc);
        }
        for (var i = 0; i < this.view.RightGroup02_go.transform.childCount; i++)
        {
            this.enemyHeroItems[i + 4] = new InstanceIconItem(this.view.RightGroup02_go.transform.GetChild(i), IconType.Icon_npc);
        }
        for (var i = 0; i < this.view.RightGroup03_go.transform.childCount; i++)
        {
            this.enemyHeroItems[i + 8] = new InstanceIconItem(this.view.RightGroup03_go.transform.GetChild(i), IconType.Icon_npc);
        }
        for (var i = 0; i < this.view.RightGroup04_go.transform.childCount; i++)
        {
            this.enemyHeroItems[i + 12] = new InstanceIconItem(this.view.RightGroup04_go.transform.GetChild(i), IconType.Icon_npc);
        }
        
        // Finish markers must exist before UpdateFinishItems runs from UpdateFace.
        this.InitFinishItems();

        UIEventListener.Get(this.view.FightingBtn_sp.gameObject).onClick = this.OnFightClick;
        UIEventListener.Get(this.view.EmbattleBtn_sp.gameObject).onClick = this.OnEmbattlenClick;
        UIEventListener.Get(this.view.QuickEnbattleBtn_sp.gameObject).onClick = this.OnQuickEmbattlenClick;
        UIEventListener.Get(this.view.giveupBtn_sp.gameObject).onClick = this.OnGiveUpClick;
    }

    PeakTrialReadyFinishItem[] ReadyFinishItems;
    /// <summary>
    /// Creates one finish marker per team, TeamVS1 to TeamVS4, each with a 1-based index.
    /// </summary>
    private void InitFinishItems()
    {
        ReadyFinishItems = new PeakTrialReadyFinishItem[4];
        this.ReadyFinishItems[0] = new PeakTrialReadyFinishItem();
        this.ReadyFinishItems[0].OnAwake(view.TeamVS1_go.gameObject);
        this.ReadyFinishItems[0].SetIndex(1);

        this.ReadyFinishItems[1] = new PeakTrialReadyFinishItem();
        this.ReadyFinishItems[1].OnAwake(view.TeamVS2_go.gameObject);
        this.ReadyFinishItems[1].SetIndex(2);

        this.ReadyFinishItems[2] = new PeakTrialReadyFinishItem();
        this.ReadyFinishItems[2].OnAwake(view.TeamVS3_go.gameObject);
        this.ReadyFinishItems[2].SetIndex(3);

        this.ReadyFinishItems[3] = new PeakTrialReadyFinishItem();
        this.ReadyFinishItems[3].OnAwake(view.TeamVS4_go.gameObject);
        this.ReadyFinishItems[3].SetIndex(4);

    }

    /// <summary>
    /// The checks run in order, and the first one that fails stops the fight. The order is: no
    /// tries left, empty fighting team, no captain, hero info not yet loaded. For example, with
    /// todayMaxTimes 3 and todayChallengeTimes 3 the difference is 0, so only the float text is
    /// shown.
    /// </summary>
    private void OnFightClick(GameObject go)
    {
        EDebug.Log("-------->开始挑战--关卡ID为：" + data.peakTrialInfo.curcustomID);
        if(data.peakTrialInfo.todayMaxTimes - data.peakTrialInfo.todayChallengeTimes <= 0u)//次数为0时不能进入checkpoint界面
        {
            FLOAT_TEXT_ID ft_id = (FLOAT_TEXT_ID)1;
            object[] ft_params = { JSUtil.FormatUIString(600120) };
            ZMG.FloatTextMgr.FloatText(ft_id, 0, ft_params);
        }
        else if (data.GetFightingTeam(data.peakTrialInfo.curNeedTeam).Length == 0)
        {
            FLOAT_TEXT_ID ft_id = (FLOAT_TEXT_ID)1;
            object[] ft_params = { JSUtil.FormatUIString(40992) };
            ZMG.FloatTextMgr.FloatText(ft_id, 0, ft_params);
        }
        else if (!data.isHaveCaptain(this.data.peakTrialInfo.curNeedTeam))
        {
            FLOAT_TEXT_ID ft_id = (FLOAT_TEXT_ID)1;
            object[] ft_params = { JSUtil.FormatUIString(40992) };
            ZMG.FloatTextMgr.FloatText(ft_id, 0, ft_params);
        }
        else if (!IsRequestInfoed(true))
        {
            return;
        }
        else
        {
            // curNeedTeam is 1-based, so team 2 reads GetTeamList(1). If the team has fewer heroes
            // than the checkpoint's monster_num, a dialog appears: its first button opens the
            // embattle face, and its second goes on to OnEnterCheckPoint anyway.
            if (data.GetTeamList(data.peakTrialInfo.curNeedTeam - 1).Count < CfgMgr.Instance.GetDFSLCheckpointCfg((int)data.peakTrialInfo.curcustomID).monster_num)
            {
                var hinttxt = JSUtil.FormatUIString(3902);
                System.Action[] action =
                    {
                        () =>{
                            ALDAREX.FaceCenter.OpenPeakTrialEmbattleFace(1);
                        },
                        OnEnterCheckPoint
                    };

                var selecttxt = new string[] { JSUtil.FormatUIString(3903), JSUtil.FormatUIString(3904) };

                ALDAREX.FaceCenter.OpenDialogFace(hinttxt, DialogType.None, action, selecttxt, false, true);
            }
            else
            {
                OnEnterCheckPoint();
            }
        }
        
    }

    /// <summary>
    /// Saves the teams first so the server holds the current layout before the fight. If the team's
    /// power is below the checkpoint's power, a dialog offers either the team face or fighting
    /// anyway. Otherwise the fight starts at once.
    /// </summary>
    private void OnEnterCheckPoint()
    {
        MsgPeakTrial.Instance.ReqSaveTeme();

        CheckPointUnit point = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(data.peakTrialInfo.curcustomID);
        if (data.GetTeamPower(this.data.peakTrialInfo.curNeedTeam) < point.cfg.power)
        {
            // Dialog offset set before opening this taller, three-line message.
            ALDAREX.GameDataMgr.dialogData.offsetY = -80f;
            string content = JSUtil.GetYellowTxt(JSUtil.FormatUIString(218)) + JSUtil.GetGreenTxt(point.cfg.power.ToString()) + "\n" +
                JSUtil.GetRedTxt(JSUtil.FormatUIString(217) + data.GetTeamPower(this.data.peakTrialInfo.curNeedTeam).ToString()) + "\n" +
                JSUtil.FormatUIString(216);
            var action = new System.Action[]
            {
                ()=> 
                {
                    ALDAREX.FaceCenter.OpenTeamFace(0u, false);
                },
                ()=> 
                {
                    // ExitToPanelID is set before EnterCheckPoint so that leaving the battle
                    // returns to this panel.
                    ALDAREX.GameDataMgr.levelData.ExitToPanelID = PanelID.PeakTrialReadyFace;
                    ALDAREX.GameDataMgr.levelData.EnterCheckPoint((int)this.data.peakTrialInfo.curcustomID, FunctionFightType.FFT_PeakTrial);
                }                   
            };
            var selecttxt = new string[] { JSUtil.FormatUIString(29), JSUtil.FormatUIString(30) };

            ALDAREX.FaceCenter.OpenDialogFace(content, DialogType.None, action, selecttxt, false, true);
        }
        else
        {
            ALDAREX.GameDataMgr.levelData.ExitToPanelID = PanelID.PeakTrialReadyFace;
            ALDAREX.GameDataMgr.levelData.EnterCheckPoint((int)data.peakTrialInfo.curcustomID, FunctionFightType.FFT_PeakTrial);
        }
    }

    private void OnEmbattlenClick(GameObject go)
    {
        //打开阵容面板
        ALDAREX.FaceCenter.OpenPeakTrialEmbattleFace(1);
    }

    /// <summary>
    /// Rearranges the teams through peakTrialData.
    /// </summary>
    private void OnQuickEmbattlenClick(GameObject go)
    {
        ALDAREX.GameDataMgr.peakTrialData.QuickEmbattle();
    }

    /// <summary>
    /// Confirms giving up: the first button only closes the dialog, and the second sends ReqGiveUp.
    /// </summary>
    private void OnGiveUpClick(GameObject go)
    {
        string hintStr = JSUtil.FormatUIString(600113);
        System.Action[] action =
        {
            () =>{
                ALDAREX.FaceCenter.CloseDialogFace();
            },
            () =>{
                MsgPeakTrial.Instance.ReqGiveUp();
            }
        };
        var buttonTexts = new string[] { JSUtil.FormatUIString(600114), JSUtil.FormatUIString(600115) };
        ALDAREX.FaceCenter.OpenDialogFace(hintStr, DialogType.None, action, buttonTexts, false, true);
    }

    /// <summary>
    /// Chooses the fight button text from the state of the first checkpoint entry.
    /// IsRequestInfoed(false) quietly restarts the hero info fetch if needed, and then all groups
    /// and finish markers are redrawn.
    /// </summary>
    private void UpdateFace(ZEvent ev)
    {
        this.view.FightingBtn_txt.text = JSUtil.FormatUIString(600108);
        if (data.customInfo[0].state == 1)
        {
            this.view.FightingBtn_txt.text = JSUtil.FormatUIString(600110);
        }
        IsRequestInfoed(false);
        UpdateOurGroup();
        UpdateEnemyGroud();
        UpdateFinishItems();
    }

    /// <summary>
    /// Hides all 16 player slots first so empty locations do not keep an old hero. Each team's list
    /// then fills its slots, and the heroes' power is summed into that team's total.
    /// </summary>
    private void UpdateOurGroup()
    {
        uint power01 = 0;
        uint power02 = 0;
        uint power03 = 0;
        uint power04 = 0;

        for (var i = 0; i < this.ourHeroItems.Length; i++)
        {
            this.ourHeroItems[i].HideIcon(false);
        }

        // loc is 1-based, so loc - 1 maps loc 1 to 4 onto slots 0 to 3. Teams 2, 3 and 4 use +3,
        // +7 and +11 for the same reason.
        this.ourHerolist01 = data.GetTeamList(0);
        for (var i = 0; i < ourHerolist01.Count; i++)
        {
            this.ourHeroItems[ourHerolist01[i].loc - 1].UpdateItem(ourHerolist01[i]);
            power01 += ourHerolist01[i].heroUnit.power;
        }
        this.ourHerolist02 = data.GetTeamList(1);
        for (var i = 0; i < ourHerolist02.Count; i++)
        {
            this.ourHeroItems[ourHerolist02[i].loc + 3].UpdateItem(ourHerolist02[i]);
            power02 += ourHerolist02[i].heroUnit.power;
        }
        this.ourHerolist03 = data.GetTeamList(2);
        for (var i = 0; i < ourHerolist03.Count; i++)
        {
            this.ourHeroItems[ourHerolist03[i].loc + 7].UpdateItem(ourHerolist03[i]);
            power03 += ourHerolist03[i].heroUnit.power;
        }
        this.ourHerolist04 = data.GetTeamList(3);
        for (var i = 0; i < ourHerolist04.Count; i++)
        {
            this.ourHeroItems[ourHerolist04[i].loc + 11].UpdateItem(ourHerolist04[i]);
            power04 += ourHerolist04[i].heroUnit.power;
        }

        this.view.LeftGroup01Power_txt.text = power01.ToString();
        this.view.LeftGroup02Power_txt.text = power02.ToString();
        this.view.LeftGroup03Power_txt.text = power03.ToString();
        this.view.LeftGroup04Power_txt.text = power04.ToString();
    }

    /// <summary>
    /// Reads the checkpoint configs for the current layer and uses the first four, one per
    /// right-hand group. Enemy slot g*4 + k shows monster k+1 of config g.
    /// </summary>
    private void UpdateEnemyGroud()
    {
        List<JSCDFSLCheckpointCfg> idList = ALDAREX.GameDataMgr.peakTrialData.GetLayerAllIDData((int)ALDAREX.GameDataMgr.peakTrialData.peakTrialInfo.curLayerNum);
        
        ShowEnemySlots(this.view.RightGroup01_go.transform, idList[0]);
        ShowEnemySlots(this.view.RightGroup02_go.transform, idList[1]);
        ShowEnemySlots(this.view.RightGroup03_go.transform, idList[2]);
        ShowEnemySlots(this.view.RightGroup04_go.transform, idList[3]);
        #region
        // A monster id of 0 hides the slot, so no icon from earlier stays showing.
        if (idList[0].monster1 > 0)
        {
            SetIcon(enemyHeroItems[0], idList[0].monster1, ALDAREX.GameDataMgr.peakTrialData.GetMonsterStar(idList[0].monster1), ALDAREX.GameDataMgr.peakTrialData.GetMonsterQuatily(idList[0].monster1));
        }
        if (idList[0].monster2 > 0)
        {
            SetIcon(enemyHeroItems[1], idList[0].monster2, ALDAREX.GameDataMgr.peakTrialData.GetMonsterStar(idList[0].monster2), ALDAREX.GameDataMgr.peakTrialData.GetMonsterQuatily(idList[0].monster2));
        }
        if (idList[0].monster3 > 0)
        {
            SetIcon(enemyHeroItems[2], idList[0].monster3, ALDAREX.GameDataMgr.peakTrialData.GetMonsterStar(idList[0].monster3), ALDAREX.GameDataMgr.peakTrialData.GetMonsterQuatily(idList[0].monster3));
        }
        if (idList[0].monster4 > 0)
        {
            SetIcon(enemyHeroItems[3], idList[0].monster4, ALDAREX.GameDataMgr.peakTrialData.GetMonsterStar(idList[0].monster4), ALDAREX.GameDataMgr.peakTrialData.GetMonsterQuatily(idList[0].monster4));
        }

        if (idList[1].monster1 > 0)
        {
            SetIcon(enemyHeroItems[4], idList[1].monster1, ALDAREX.GameDataMgr.peakTrialData.GetMonsterStar(idList[1].monster1), ALDAREX.GameDataMgr.peakTrialData.GetMonsterQuatily(idList[1].monster1));
        }
        if (idList[1].monster2 > 0)
        {
            SetIcon(enemyHeroItems[5], idList[1].monster2, ALDAREX.GameDataMgr.peakTrialData.GetMonsterStar(idList[1].monster2), ALDAREX.GameDataMgr.peakTrialData.GetMonsterQuatily(idList[1].monster2));
        }
        if (idList[1].monster3 > 0)
        {
            SetIcon(enemyHeroItems[6], idList[1].monster3, ALDAREX.GameDataMgr.peakTrialData.GetMonsterStar(idList[1].monster3), ALDAREX.GameDataMgr.peakTrialData.GetMonsterQuatily(idList[1].monster3));
        }
        if (idList[1].monster4 > 0)
        {
            SetIcon(enemyHeroItems[7], idList[1].monster4, ALDAREX.GameDataMgr.peakTrialData.GetMonsterStar(idList[1].monster4), ALDAREX.GameDataMgr.peakTrialData.GetMonsterQuatily(idList[1].monster4));
        }

        if (idList[2].monster1 > 0)
        {
            SetIcon(enemyHeroItems[8], idList[2].monster1, ALDAREX.GameDataMgr.peakTrialData.GetMonsterStar(idList[2].monster1), ALDAREX.GameDataMgr.peakTrialData.GetMonsterQuatily(idList[2].monster1));
        }
        if (idList[2].monster2 > 0)
        {
            SetIcon(enemyHeroItems[9], idList[2].monster2, ALDAREX.GameDataMgr.peakTrialData.GetMonsterStar(idList[2].monster2), ALDAREX.GameDataMgr.peakTrialData.GetMonsterQuatily(idList[2].monster2));
        }
        if (idList[2].monster3 > 0)
        {
            SetIcon(enemyHeroItems[10], idList[2].monster3, ALDAREX.GameDataMgr.peakTrialData.GetMonsterStar(idList[2].monster3), ALDAREX.GameDataMgr.peakTrialData.GetMonsterQuatily(idList[2].monster3));
        }
        if (idList[2].monster4 > 0)
        {
            SetIcon(enemyHeroItems[11], idList[2].monster4, ALDAREX.GameDataMgr.peakTrialData.GetMonsterStar(idList[2].monster4), ALDAREX.GameDataMgr.peakTrialData.GetMonsterQuatily(idList[2].monster4));
        }

        if (idList[3].monster1 > 0)
        {
            SetIcon(enemyHeroItems[12], idList[3].monster1, ALDAREX.GameDataMgr.peakTrialData.GetMonsterStar(idList[3].monster1), ALDAREX.GameDataMgr.peakTrialData.GetMonsterQuatily(idList[3].monster1));
        }
        if (idList[3].monster2 > 0)
        {
            SetIcon(enemyHeroItems[13], idList[3].monster2, ALDAREX.GameDataMgr.peakTrialData.GetMonsterStar(idList[3].monster2), ALDAREX.GameDataMgr.peakTrialData.GetMonsterQuatily(idList[3].monster2));
        }
        if (idList[3].monster3 > 0)
        {
            SetIcon(enemyHeroItems[14], idList[3].monster3, ALDAREX.GameDataMgr.peakTrialData.GetMonsterStar(idList[3].monster3), ALDAREX.GameDataMgr.peakTrialData.GetMonsterQuatily(idList[3].monster3));
        }
        if (idList[3].monster4 > 0)
        {
            SetIcon(enemyHeroItems[15], idList[3].monster4, ALDAREX.GameDataMgr.peakTrialData.GetMonsterStar(idList[3].monster4), ALDAREX.GameDataMgr.peakTrialData.GetMonsterQuatily(idList[3].monster4));
        }
        #endregion
        // Each enemy group's power comes from its checkpoint id, not from adding up monsters.
        this.view.RightGroup01Power_txt.text = ALDAREX.GameDataMgr.peakTrialData.GetIDForPower(idList[0].id).ToString();
        this.view.RightGroup02Power_txt.text = ALDAREX.GameDataMgr.peakTrialData.GetIDForPower(idList[1].id).ToString();
        this.view.RightGroup03Power_txt.text = ALDAREX.GameDataMgr.peakTrialData.GetIDForPower(idList[2].id).ToString();
        this.view.RightGroup04Power_txt.text = ALDAREX.GameDataMgr.peakTrialData.GetIDForPower(idList[3].id).ToString();
    }
    
    /// <summary>
    /// One finish marker per customInfo entry, in order.
    /// </summary>
    private void UpdateFinishItems() 
    {
        for (int i = 0; i < data.customInfo.Count; i++)
        {
            ReadyFinishItems[i].UpdateItem(data.customInfo[i].state);
        }
    }

    /// <summary>
    /// Refuses the swap if either the target slot or the dragged slot belongs to a finished
    /// checkpoint. Otherwise it swaps the two positions in data and returns the old dragged icon to
    /// its slot. The target then becomes the dragged item, the group is redrawn, and the new icon
    /// is placed under the pointer at depth 100 so it draws on top.
    /// </summary>
    private void SetCurHeroItem(PeakTrialReadyItem targetItem)
    {
        if (ALDAREX.GameDataMgr.peakTrialData.IsFinishCheckIndex(targetItem.index) || ALDAREX.GameDataMgr.peakTrialData.IsFinishCheckIndex(data.curHeroItem.index) )
        {
            FLOAT_TEXT_ID ft_id = (FLOAT_TEXT_ID)1;
            object[] ft_params = { JSUtil.FormatUIString(600112) };
            ZMG.FloatTextMgr.FloatText(ft_id, 0, ft_params);
            return;
        }
        data.ChangeLocation(data.curHeroItem.heroPosInfo, targetItem.heroPosInfo);
        data.curHeroItem.ResetPosition();
        data.curHeroItem = targetItem;
        UpdateOurGroup();

        data.curHeroItem.HeroIconTr.position = new Vector3(mousePos.x, mousePos.y, 0);
        data.curHeroItem.SetDepth(100);
    }

    /// <summary>
    /// Clamps each axis between DrapLimitDownLeft and DrapLimitTopRight. For example, with x limits
    /// -1 and 1, a pointer at x = 1.4 becomes 1, while y is handled on its own.
    /// </summary>
    private Vector3 ResetPos(Vector3 pos)
    {
        if (pos.x < this.view.DrapLimitDownLeft_go.transform.position.x) 
        { 
            pos.x = this.view.DrapLimitDownLeft_go.transform.position.x; 
        }
        if (pos.y < this.view.DrapLimitDownLeft_go.transform.position.y) 
        { 
            pos.y = this.view.DrapLimitDownLeft_go.transform.position.y; 
        }
        if (pos.x > this.view.DrapLimitTopRight_go.transform.position.x) 
        { 
            pos.x = this.view.DrapLimitTopRight_go.transform.position.x;
        }
        if (pos.y > this.view.DrapLimitTopRight_go.transform.position.y)
        {
            pos.y = this.view.DrapLimitTopRight_go.transform.position.y;
        }
        return pos;
    }

    /// <summary>
    /// Returns false at the first hero whose info is not yet loaded, and true when every hero is
    /// loaded, including when the list is empty. The isUpdateHeroData flag makes sure
    /// AddUpdateHeroData starts only once until OnClose removes it.
    /// </summary>
    private bool IsRequestInfoed(bool istps)
    {
        var allheros = data.GetAllHeroList();
        for (var i = 0; i < allheros.Count; i++)
        {
            if (!allheros[i].IsRequestInfoed)
            {
                if (istps)
                {
                    FLOAT_TEXT_ID ft_id = (FLOAT_TEXT_ID)1;
                    object[] ft_params = { JSUtil.FormatUIString(40943) };
                    ZMG.FloatTextMgr.FloatText(ft_id, 0, ft_params);
                }
                if(!data.isUpdateHeroData)
                {
                    data.isUpdateHeroData = true;
                    data.AddUpdateHeroData();
                }
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Child i is active only when monster i+1 is above 0. Only the first four children are
    /// touched.
    /// </summary>
    private void ShowEnemySlots(Transform group, JSCDFSLCheckpointCfg cfg)
    {
        bool[] filled = { cfg.monster1 > 0, cfg.monster2 > 0, cfg.monster3 > 0, cfg.monster4 > 0 };
        for (int i = 0; i < group.childCount && i < filled.Length; i++)
        {
            group.GetChild(i).gameObject.SetActive(filled[i]);
        }
    }

    /// <summary>
    /// Setup runs in the callback, after the icon type is in place, so NpcIcon is filled only once
    /// it exists.
    /// </summary>
    public void SetIcon(InstanceIconItem icon, int id, int star, int quatily)
    {
        icon.SetIconType(
                () =>
                {
                    icon.NpcIcon.Initialize((uint)id);
                    icon.NpcIcon.SetActiveStars(star);
                    icon.NpcIcon.SetQuatily(quatily);
                });
    }

    #region IZUpdate
    /// <summary>
    /// Runs every frame but acts only while an icon is being dragged.
    /// </summary>
    public void ZUpdate()
    {
        if (data.isIconDraging)
        {
            // The pointer is clamped before use, so the icon can never leave the drag area.
            mousePos = mCamera.ScreenToWorldPoint(Input.mousePosition);
            mousePos = ResetPos(mousePos);
            data.curHeroItem.HeroIconTr.position = new Vector3(mousePos.x, mousePos.y, 0);

            // A beforeHeroItemIndex above -1 means the hover has already swapped the dragged hero
            // into another slot. When the pointer leaves that slot, the hero is swapped back to
            // the recorded slot and the marker is reset. Hovering thus previews a swap, and
            // leaving undoes it.
            if (data.beforeHeroItemIndex > (-1) && !data.curHeroItem.WithinTheItem(mousePos))
            {
                SetCurHeroItem(ourHeroItems[data.beforeHeroItemIndex]);
                data.beforeHeroItemIndex = -1;
            }
            else 
            {
                // Looks for an occupied slot that holds a different hero and lies under the
                // pointer. It records the current slot, swaps, and stops so at most one swap
                // happens per frame.
                for (int i = 0; i < ourHeroItems.Length; i++)
                {
                    if (ourHeroItems[i].heroInfo != null && 
						ourHeroItems[i].heroInfo.heroUnit.id != data.curHeroItem.heroInfo.heroUnit.id && 
						ourHeroItems[i].WithinTheItem(mousePos))
                    {
                        data.beforeHeroItemIndex = data.curHeroItem.index;
                        SetCurHeroItem(ourHeroItems[i]);
                        break;
                    }
                }
            }
        }    
    }
    #endregion
}
