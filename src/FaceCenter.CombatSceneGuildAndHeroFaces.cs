/*
 * Opens and closes the game's UI panels for combat, chapter scenes, sweeps, teams, runes, chat,
 * ShiLi, mail, red packets and heroes, each through a pair of methods on the shared FaceCenter.
 * Almost every Open method creates its mediator on first use, registers it with UIMgr once, may
 * hand it data, and then asks UIMgr to open that mediator's uiData. Each Close method asks UIMgr
 * to close the same uiData, but only if the mediator already exists. Because the mediator fields
 * live for the life of FaceCenter, any value set on a mediator carries over to its next opening
 * unless a later call overwrites it. OpenSceneFace does more than this: it also picks the current
 * chapter, may show a chapter reward box once, and may start an animation shown on first opening.
 */
using static ALDAREX;
using UnityEngine;

public partial class FaceCenter
{
    #region OpenCombat_AIS_PVPFace 显示AI对战未准备杯赛界面

    /// <summary>
    /// Builds the mediator only when the field is null, so UIMgr.Register runs once per FaceCenter
    /// and later calls reopen the same instance.
    /// </summary>
    public void OpenCombat_AIS_PVPFace()
    {
        if (combat_AIS_PVPFaceMdt == null)
        {
            combat_AIS_PVPFaceMdt = new Combat_AIS_PVPFaceMdt();
            UIMgr.Register(combat_AIS_PVPFaceMdt);
        }
        UIMgr.Open(combat_AIS_PVPFaceMdt.uiData);
    }

    #endregion

    #region CloseCombat_AIS_PVPFace 关闭AI对战未准备杯赛界面

    /// <summary>
    /// If the open method has never run, the field is still null and this call does nothing.
    /// </summary>
    public void CloseCombat_AIS_PVPFace()
    {
        if (combat_AIS_PVPFaceMdt != null)
        {
            UIMgr.Close(combat_AIS_PVPFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenCombat_robFace 显示战机场界面
    /// <summary>
    /// The datas array is handed to the mediator exactly as the caller passed it, with no checks on
    /// its length or contents.
    /// </summary>
    public void OpenCombat_robFace(params object[] datas)
    {
        if (combat_robFaceMdt == null)
        {
            combat_robFaceMdt = new Combat_RobFaceMdt();
            UIMgr.Register(combat_robFaceMdt);
        }
        // SetData runs before UIMgr.Open on every call, so the mediator holds this call's data
        // when it opens, not data left over from a previous opening.
        combat_robFaceMdt.SetData(datas);
        UIMgr.Open(combat_robFaceMdt.uiData);
    }
    #endregion

    #region CloseCombat_robFace 关闭战机场界面
    /// <summary>
    /// Closes the panel but leaves the mediator and its data in place for the next
    /// OpenCombat_robFace call.
    /// </summary>
    public void CloseCombat_robFace()
    {
        if (combat_robFaceMdt != null)
        {
            UIMgr.Close(combat_robFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenCombatPauseeFace 显示战斗暂停面板
    /// <summary>
    /// Pause panel, following the same create-once, register-once, open pattern and taking no data.
    /// </summary>
    public void OpenCombatPauseeFace()
    {
        if (combat_pauseMdt == null)
        {
            combat_pauseMdt = new Combat_pauseFaceMdt();
            UIMgr.Register(combat_pauseMdt);
        }
        UIMgr.Open(combat_pauseMdt.uiData);
    }
    #endregion

    #region CloseCombatPauseFace 关闭战斗暂停面板
    /// <summary>
    /// Does nothing before the pause panel has been opened at least once.
    /// </summary>
    public void CloseCombatPauseFace()
    {
        if (combat_pauseMdt != null)
        {
            UIMgr.Close(combat_pauseMdt.uiData);
        }
    }
    #endregion

    #region OpenWinFace 显示战斗胜利界面
    /// <summary>
    /// The win and lose panels use separate mediators, and neither open method closes the other
    /// panel.
    /// </summary>
    public void OpenWinFace()
    {
        if (winFaceMdt == null)
        {
            winFaceMdt = new WinFaceMdt();
            UIMgr.Register(winFaceMdt);
        }
        UIMgr.Open(winFaceMdt.uiData);
    }
    #endregion

    #region CloseWinFace 关闭战斗胜利界面
    public void CloseWinFace()
    {
        if (winFaceMdt != null)
        {
            UIMgr.Close(winFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenLoseFace 显示战斗失败界面
    /// <summary>
    /// Lose panel, built and registered the same way as the win panel above.
    /// </summary>
    public void OpenLoseFace()
    {
        if (loseFaceMdt == null)
        {
            loseFaceMdt = new LoseFaceMdt();
            UIMgr.Register(loseFaceMdt);
        }
        UIMgr.Open(loseFaceMdt.uiData);
    }
    #endregion

    #region CloseLoseFace 关闭战斗失败界面
    public void CloseLoseFace()
    {
        if (loseFaceMdt != null)
        {
            UIMgr.Close(loseFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenHurtRecordFace 显示战斗数据界面
    /// <summary>
    /// Like OpenCombat_robFace, the params array goes to the mediator unchanged before the panel
    /// opens.
    /// </summary>
    public void OpenHurtRecordFace(params object[] datas)
    {
        if (hurtRecordMdt == null)
        {
            hurtRecordMdt = new HurtRecordFaceMdt();
            UIMgr.Register(hurtRecordMdt);
        }
        hurtRecordMdt.SetData(datas);
        UIMgr.Open(hurtRecordMdt.uiData);
    }
    #endregion

    #region CloseHurtRecordFace 关闭战斗数据界面
    /// <summary>
    /// Closing keeps the data set by the last OpenHurtRecordFace call on the mediator.
    /// </summary>
    public void CloseHurtRecordFace()
    {
        if (hurtRecordMdt != null)
        {
            UIMgr.Close(hurtRecordMdt.uiData);
        }
    }
    #endregion

    #region OpenSceneFace 显示场景界面

    /// <summary>
    /// 显示场景界面
    /// </summary>
    /// <param name="isShowOpenAnimation">true是要显示打开动画，false是不要显示打开动画，默认false</param>
    /// <param name="toggle">0：征途界面，1精英界面， 2：无尽界面</param>
    public void OpenSceneFace(bool isShowOpenAnimation = false, int toggle = 0)
    {
        // The scene mediator is created and registered only on the first call; later calls go
        // straight to setting data.
        if (sceneFaceMdt == null)
        {
            sceneFaceMdt = new SceneFaceMdt();
            UIMgr.Register(sceneFaceMdt);
        }
        // The flag is passed on every call, so leaving out the argument sends false even if an
        // earlier call sent true.
        sceneFaceMdt.SetData(isShowOpenAnimation);
        // Each listed case sets curChapterId to the highest chapter id that GetMaxChapterID
        // returns for its FunctionType. A toggle value that matches no case leaves curChapterId as
        // it was.
        switch (toggle)
        {
            case (int)SceneToggle.Elite:
                ALDAREX.GameDataMgr.levelData.curChapterId = ALDAREX.GameDataMgr.levelData.GetMaxChapterID(FunctionType.Elite);
                break;
            case (int)SceneToggle.Endless:
                ALDAREX.GameDataMgr.levelData.curChapterId = ALDAREX.GameDataMgr.levelData.GetMaxChapterID(FunctionType.Endless);
                break;
            case (int)SceneToggle.TreasureChest:
                ALDAREX.GameDataMgr.levelData.curChapterId = ALDAREX.GameDataMgr.levelData.GetMaxChapterID(FunctionType.TreasureMap);
                break;
        }
        // curChapterId is written before this Open and before the reward lookup below, so both use
        // the chapter chosen by the switch.
        UIMgr.Open(sceneFaceMdt.uiData);
        //判断章节奖励领取或者
        JSCChapterRewardCfg tmpCfg = ALDAREX.GameDataMgr.levelData.GetChapterRewardCfgByChapterId(ALDAREX.GameDataMgr.levelData.curChapterId);
        // All three must hold: a config exists, its yes_or_no is 1, and PlayerPrefs has no key
        // built from "zjbx" plus the config id. For example, a config with id 12 gives the key
        // "zjbx12".
        if (tmpCfg != null && tmpCfg.yes_or_no == 1 && !PlayerPrefs.HasKey(EString.EFormat("{0}{1}", "zjbx", tmpCfg.id)))
        {
            // The key is stored before the box opens, so the box appears only once while
            // PlayerPrefs keeps the key, even if the player closes it at once.
            PlayerPrefs.SetInt(EString.EFormat("{0}{1}", "zjbx", tmpCfg.id), 1);
            OpenCheckAimBoxFace(tmpCfg);
            // Returning here skips the first-open animation below. IsFirstOpenSceneFace stays
            // true, so the animation can still run on a later OpenSceneFace call.
            return;
        }

        #region 首次打开征途界面动画引导
        // The test is strictly greater than 10, so a level-10 player does not get the animation
        // and a level-11 player does. The flag is cleared before the animation opens, so it runs
        // only once.
        if (ALDAREX.GameDataMgr.levelData.IsFirstOpenSceneFace && ALDAREX.GameDataMgr.playerData.Level > 10u)
        {
            ALDAREX.GameDataMgr.levelData.IsFirstOpenSceneFace = false;
            // Uses GetCurShowChapterId rather than curChapterId, with openType 0, which the
            // parameter note on OpenCheckStartAndEndAniFace describes as the new-chapter
            // animation.
            ALDAREX.FaceCenter.OpenCheckStartAndEndAniFace(ALDAREX.GameDataMgr.levelData.GetCurShowChapterId(), 0);
        }
        #endregion
    }

    #endregion

    #region CloseSceneFace 关闭场景界面
    /// <summary>
    /// Only the scene panel is closed; curChapterId and the first-open flag keep whatever
    /// OpenSceneFace set.
    /// </summary>
    public void CloseSceneFace()
    {
        if (sceneFaceMdt != null)
        {
            UIMgr.Close(sceneFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenSceneInfoFace 显示关卡信息界面
    /// <summary>
    /// Opens the level info panel without passing any data to its mediator.
    /// </summary>
    public void OpenSceneInfoFace()
    {
        if (sceneInfoFaceMdt == null)
        {
            sceneInfoFaceMdt = new SceneInfoFaceMdt();
            UIMgr.Register(sceneInfoFaceMdt);
        }
        UIMgr.Open(sceneInfoFaceMdt.uiData);
    }
    #endregion

    #region CloseSceneInfoFace 关闭关卡信息界面
    /// <summary>
    /// Does nothing if the level info panel has never been opened.
    /// </summary>
    public void CloseSceneInfoFace()
    {
        if (sceneInfoFaceMdt != null)
        {
            UIMgr.Close(sceneInfoFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenSceneSweepFace 显示扫荡界面
    /// <summary>
    /// When the caller leaves them out, sweepCount is 1 and propId and demandNum are 0. All four
    /// values are passed to SetData separately before the panel opens.
    /// </summary>
    public void OpenSceneSweepFace(CheckPointUnit data, int sweepCount = 1, uint propId = 0, uint demandNum = 0)
    {
        if (sceneSweepFaceMdt == null)
        {
            sceneSweepFaceMdt = new SceneSweepFaceMdt();
            UIMgr.Register(sceneSweepFaceMdt);
        }
        sceneSweepFaceMdt.SetData(data, sweepCount, propId, demandNum);
        UIMgr.Open(sceneSweepFaceMdt.uiData);
    }
    #endregion

    #region CloseSceneSweepFace 关闭扫荡界面
    /// <summary>
    /// Closes the sweep panel; the values passed to its SetData remain on the mediator.
    /// </summary>
    public void CloseSceneSweepFace()
    {
        if (sceneSweepFaceMdt != null)
        {
            UIMgr.Close(sceneSweepFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenAwardPushMapFace 主动推送扫荡界面
    /// <summary>
    /// Takes the same parameters and defaults as OpenSceneSweepFace but uses its own mediator, so
    /// the two panels are separate.
    /// </summary>
    public void OpenAwardPushMapFace(CheckPointUnit data, int sweepCount = 1, uint propId = 0, uint demandNum = 0)
    {
        if (sceneAwardPushMapFaceMdt == null)
        {
            sceneAwardPushMapFaceMdt = new SceneAwardPushMapFaceMdt();
            UIMgr.Register(sceneAwardPushMapFaceMdt);
        }
        // Here the four values go into one object array in the order data, sweepCount, propId,
        // demandNum. The int and uint values are boxed, and changing the order changes what each
        // array position holds.
        sceneAwardPushMapFaceMdt.SetData(new object[] { data, sweepCount, propId, demandNum });
        UIMgr.Open(sceneAwardPushMapFaceMdt.uiData);
    }
    #endregion

    #region CloseAwardPushMapFace 关闭主动扫荡界面
    /// <summary>
    /// Does nothing if the pushed sweep panel was never opened.
    /// </summary>
    public void CloseAwardPushMapFace()
    {
        if (sceneAwardPushMapFaceMdt != null)
        {
            UIMgr.Close(sceneAwardPushMapFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenScePushMapFace 显示关卡信息界面
    /// <summary>
    /// Uses a different mediator from OpenSceneInfoFace, even though both regions carry the same
    /// Chinese title.
    /// </summary>
    public void OpenScePushMapFace()
    {
        if (scePushMapFaceMdt == null)
        {
            scePushMapFaceMdt = new ScePushMapFaceMdt();
            UIMgr.Register(scePushMapFaceMdt);
        }
        UIMgr.Open(scePushMapFaceMdt.uiData);
    }
    #endregion

    #region CloseScePushMapFace 关闭关卡信息界面
    /// <summary>
    /// Closes only the ScePushMapFaceMdt panel and not the level info panel opened by
    /// OpenSceneInfoFace.
    /// </summary>
    public void CloseScePushMapFace()
    {
        if (scePushMapFaceMdt != null)
        {
            UIMgr.Close(scePushMapFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenHeroGoldPeiyangFace 显示获得明将策界面
    /// <summary>
    /// Opens the HeroGoldPeiyang panel with no data.
    /// </summary>
    public void OpenHeroGoldPeiyangFace()
    {
        if (heroGoldPeiyangFaceMdt == null)
        {
            heroGoldPeiyangFaceMdt = new HeroGoldPeiyangFaceMdt();
            UIMgr.Register(heroGoldPeiyangFaceMdt);
        }
        UIMgr.Open(heroGoldPeiyangFaceMdt.uiData);
    }
    #endregion

    #region CloseHeroGoldPeiyangFace 关闭获得明将策界面
    public void CloseHeroGoldPeiyangFace()
    {
        if (heroGoldPeiyangFaceMdt != null)
        {
            UIMgr.Close(heroGoldPeiyangFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenSceneMingjiangceInfoFace 显示明将策界面
    /// <summary>
    /// The mediator type is SceMingjiangInfoFaceMdt and the field is sceMingjiangceMdt; all other
    /// code must use that field name.
    /// </summary>
    public void OpenSceneMingjiangceInfoFace()
    {
        if (sceMingjiangceMdt == null)
        {
            sceMingjiangceMdt = new SceMingjiangInfoFaceMdt();
            UIMgr.Register(sceMingjiangceMdt);
        }
        UIMgr.Open(sceMingjiangceMdt.uiData);
    }
    #endregion

    #region CloseSceneMingjiangceInfoFace 关闭明将策界面
    public void CloseSceneMingjiangceInfoFace()
    {
        if (sceMingjiangceMdt != null)
        {
            UIMgr.Close(sceMingjiangceMdt.uiData);
        }
    }
    #endregion

    #region OpenCheckAimBoxFace 显示征途目标宝箱界面
    public void OpenCheckAimBoxFace(JSCChapterRewardCfg aimBox)
    {
        // A null config returns before the mediator is created or registered, so this call cannot
        // open the box with no data.
        if (aimBox == null)
        {
            return;
        }
        if (sceAimMdt == null)
        {
            sceAimMdt = new SceAimBoxUI();
            UIMgr.Register(sceAimMdt);
        }
        // The config goes to the mediator before Open on every call, so one mediator instance can
        // show any chapter's box.
        sceAimMdt.SetData(aimBox);
        UIMgr.Open(sceAimMdt.uiData);
    }
    #endregion

    #region CloseCheckAimBoxFace 关闭征途目标宝箱界面
    /// <summary>
    /// Closes the aim box without touching the "zjbx" PlayerPrefs key, so closing does not make the
    /// box show again.
    /// </summary>
    public void CloseCheckAimBoxFace()
    {
        if (sceAimMdt != null)
        {
            UIMgr.Close(sceAimMdt.uiData);
        }
    }
    #endregion

    #region CheckStartAndEndAniFace 显示征途起点、终点动画界面
    /// <param name="openType">0表示新章节开启界面动画，1表示翻页过程中到终点动画</param>
    public void OpenCheckStartAndEndAniFace(int chapterId, int openType)
    {
        // OpenSceneFace also calls this on the first scene opening. Both callers share this one
        // mediator, so data from a later call replaces data from an earlier one.
        if (sceStartAndEndAniMdt == null)
        {
            sceStartAndEndAniMdt = new SceStartAndEndAnimFaceMdt();
            UIMgr.Register(sceStartAndEndAniMdt);
        }
        // chapterId and openType are passed on every call. See the parameter note above for what
        // openType 0 and 1 mean.
        sceStartAndEndAniMdt.SetData(chapterId, openType);
        UIMgr.Open(sceStartAndEndAniMdt.uiData);
    }
    #endregion

    #region CloseCheckStartAndEndAniFace 关闭征途起点、终点动画界面
    public void CloseCheckStartAndEndAniFace()
    {
        if (sceStartAndEndAniMdt != null)
        {
            UIMgr.Close(sceStartAndEndAniMdt.uiData);
        }
    }
    #endregion

    #region OpenTeamFace 显示展示出征队伍界面

    /// <summary>
    /// 显示展示出征队伍界面
    /// </summary>
    /// <param name="playerID">玩家的ID 默认0是自己</param>
    public void OpenTeamFace(uint playerID = 0, bool isCross5V5 = false)
    {
        // If mainFaceMdt is open, the hallows view flag is cleared before the team panel opens.
        // mainFaceMdt has to exist before this method runs, because its isOpen is read directly.
        if (mainFaceMdt.isOpen)
        {
            ALDAREX.GameDataMgr.hallowsData.IsHallowsViewShow = false;
        }
        if (teamFaceMdt == null)
        {
            teamFaceMdt = new TeamFaceMdt();
            UIMgr.Register(teamFaceMdt);
        }
        // isCross5V5 is set on every call, so when the argument is left out, a true value from an
        // earlier call is replaced with false.
        teamFaceMdt.isCross5V5 = isCross5V5;
        // The player id goes into the shared teamData rather than the mediator, so any code
        // reading teamData.playerID sees this value. The default is 0.
        ALDAREX.GameDataMgr.teamData.playerID = playerID;
        UIMgr.Open(teamFaceMdt.uiData);
    }
    #endregion

    #region CloseTeamFace 关闭展示出征队伍界面
    public void CloseTeamFace()
    {
        if (teamFaceMdt != null)
        {
            UIMgr.Close(teamFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenTeamSelectFace 显示武将选择界面
    /// <summary>
    /// The page index is passed to the mediator on every call, and the default is 0.
    /// </summary>
    public void OpenTeamSelectFace(int seletePage = 0)
    {
        if (teamSelectFaceMdt == null)
        {
            teamSelectFaceMdt = new TeamSelectFaceMdt();
            UIMgr.Register(teamSelectFaceMdt);
        }
        teamSelectFaceMdt.SetData(seletePage);
        UIMgr.Open(teamSelectFaceMdt.uiData);
    }
    #endregion  

    #region CloseTeamSelectFace 关闭武将选择界面
    public void CloseTeamSelectFace()
    {
        if (teamSelectFaceMdt != null)
        {
            UIMgr.Close(teamSelectFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenMingGeFace 显示铭刻界面
    /// <summary>
    /// Opens the MingGe panel with no data.
    /// </summary>
    public void OpenMingGeFace()
    {
        if (mingGeFaceMdt == null)
        {
            mingGeFaceMdt = new MingGeFaceMdt();
            UIMgr.Register(mingGeFaceMdt);
        }
        UIMgr.Open(mingGeFaceMdt.uiData);
    }
    #endregion

    #region OpenMingGeShuXinFace 显示铭刻符文面板
    /// <summary>
    /// The four arguments are put into one array in the order _runeID, _but1, _but2, _weiZhi.
    /// </summary>
    public void OpenMingGeShuXinFace(string _runeID, int _but1, int _but2, int _weiZhi)
    {
        if (mingGeShuXinFaceMdt == null)
        {
            mingGeShuXinFaceMdt = new MingGeShuXinFaceMdt();
            UIMgr.Register(mingGeShuXinFaceMdt);
        }
        // The three int values are boxed into the object array. The receiving SetData takes only
        // this one array.
        mingGeShuXinFaceMdt.SetData(new object[] { _runeID, _but1, _but2, _weiZhi });
        UIMgr.Open(mingGeShuXinFaceMdt.uiData);
    }
    #endregion

    #region CloseMingGeShuXinFace 关闭铭刻符文面板
    /// <summary>
    /// Does nothing if OpenMingGeShuXinFace has never run.
    /// </summary>
    public void CloseMingGeShuXinFace()
    {
        if (mingGeShuXinFaceMdt != null)
        {
            UIMgr.Close(mingGeShuXinFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenYiJieFengJie 议戒逢节
    /// <summary>
    /// Opens the YiJieFengJie panel with no data, using the usual create-once, register-once
    /// pattern.
    /// </summary>
    public void OpenYiJieFengJie()
    {
        if (yiJieFengJieFaceMdt == null)
        {
            yiJieFengJieFaceMdt = new YiJieFengJieFaceMdt();
            UIMgr.Register(yiJieFengJieFaceMdt);
        }
        UIMgr.Open(yiJieFengJieFaceMdt.uiData);
    }
    #endregion

    #region CloseYiJieFengJie 关闭议戒逢节
    public void CloseYiJieFengJie()
    {
        if (yiJieFengJieFaceMdt != null)
        {
            UIMgr.Close(yiJieFengJieFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenShuXingJiaCheng 显示武将属性加成
    /// <summary>
    /// The params array goes to SetData unchanged before the panel opens.
    /// </summary>
    public void OpenShuXingJiaCheng(params object[] datas)
    {
        if (shuXingJiaChengFaceMdt == null)
        {
            shuXingJiaChengFaceMdt = new ShuXingJiaChengFaceMdt();
            UIMgr.Register(shuXingJiaChengFaceMdt);
        }
        shuXingJiaChengFaceMdt.SetData(datas);
        UIMgr.Open(shuXingJiaChengFaceMdt.uiData);
    }
    #endregion

    #region CloseShuXingJiaCheng 关闭武将属性加成
    public void CloseShuXingJiaCheng()
    {
        if (shuXingJiaChengFaceMdt != null)
        {
            UIMgr.Close(shuXingJiaChengFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenPaoMaDeng 公告跑马灯
    /// <summary>
    /// Opens the announcement marquee panel with no data.
    /// </summary>
    public void OpenPaoMaDeng()
    {
        if (paoMaDengFaceMdt == null)
        {
            paoMaDengFaceMdt = new PaoMaDengFaceMdt();
            UIMgr.Register(paoMaDengFaceMdt);
        }
        UIMgr.Open(paoMaDengFaceMdt.uiData);
    }
    #endregion

    #region ClosePaoMaDeng 公告跑马灯
    /// <summary>
    /// Does nothing if the marquee panel has never been opened.
    /// </summary>
    public void ClosePaoMaDeng()
    {
        if (paoMaDengFaceMdt != null)
        {
            UIMgr.Close(paoMaDengFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenLiaoTian 聊天
    public void OpenLiaoTian(ChatType _chatType)
    {
        if (liaoTianFaceMdt == null)
        {
            liaoTianFaceMdt = new LiaoTianFaceMdt();
            UIMgr.Register(liaoTianFaceMdt);
        }
        // The chat type is stored in shared liaoTianData before checking whether the panel is
        // open, so it is set whether the panel is opened or only refreshed.
        ALDAREX.GameDataMgr.liaoTianData.uiTogType = _chatType;
        // If the chat panel is already open, it is refreshed in place through SetButton and
        // SetMainView instead of going through UIMgr.Open again.
        if (liaoTianFaceMdt.isOpen)
        {
            liaoTianFaceMdt.SetButton();
            liaoTianFaceMdt.SetMainView(_chatType);
        }
        else
        {
            UIMgr.Open(liaoTianFaceMdt.uiData);
        }
    }
    #endregion

    #region CloseLiaoTian 聊天
    /// <summary>
    /// Closes the chat panel; liaoTianData.uiTogType keeps the last chat type set.
    /// </summary>
    public void CloseLiaoTian()
    {
        if (liaoTianFaceMdt != null)
        {
            UIMgr.Close(liaoTianFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenShiLi 势力
    public void OpenShiLi(bool isChangeSLName = false)
    {

        if (shiLiFaceMdt == null)
        {
            shiLiFaceMdt = new ShiLiFaceMdt();
            UIMgr.Register(shiLiFaceMdt);
        }
      // isChangeSLName is set on every call, so when the argument is left out, true from an
      // earlier call becomes false.
      shiLiFaceMdt.isChangeSLName = isChangeSLName;
        UIMgr.Open(shiLiFaceMdt.uiData);
       
    }
    #endregion

    #region CloseShiLi 势力
    /// <summary>
    /// 关闭势力界面
    /// </summary>
    /// <param name="isMainMsg">是否进入首页消息界面。true是首页消息；false是首页帝国界面(区分势力上缴分成奖励点击确定后是首页消息界面还是首页势力诶面</param>
    public void CloseShiLi(bool isMainMsg = true)
    {
        // The flag is written before the null check, so it changes even when the ShiLi panel was
        // never created.
        ALDAREX.GameDataMgr.shiLiData.isMainMsg = isMainMsg;
        if (shiLiFaceMdt != null)
        {
            UIMgr.Close(shiLiFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenJunQiXuanZe 君奇选择
    /// <summary>
    /// Opens the JunQiXuanZe panel with no data.
    /// </summary>
    public void OpenJunQiXuanZe()
    {
        if (junQiXuanZeFaceMdt == null)
        {
            junQiXuanZeFaceMdt = new JunQiXuanZeFaceMdt();
            UIMgr.Register(junQiXuanZeFaceMdt);
        }
        UIMgr.Open(junQiXuanZeFaceMdt.uiData);
    }
    #endregion

    #region CloseJunQiXuanZe 君奇选择
    public void CloseJunQiXuanZe()
    {
        if (junQiXuanZeFaceMdt != null)
        {
            UIMgr.Close(junQiXuanZeFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenZhanDuiShengJi 战神崛起队伍升级
    /// <summary>
    /// Opens the ZhanDuiShengJi panel with no data.
    /// </summary>
    public void OpenZhanDuiShengJi()
    {
        if (zhanDuiShengJiFaceMdt == null)
        {
            zhanDuiShengJiFaceMdt = new ZhanDuiShengJiFaceMdt();
            UIMgr.Register(zhanDuiShengJiFaceMdt);
        }
        UIMgr.Open(zhanDuiShengJiFaceMdt.uiData);
    }
    #endregion

    #region CloseZhanDuiShengJi 战神崛起队伍升级
    public void CloseZhanDuiShengJi()
    {
        if (zhanDuiShengJiFaceMdt != null)
        {
            UIMgr.Close(zhanDuiShengJiFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenShiLiHongBao 势力红包
    /// <summary>
    /// Opens the ShiLiHongBao panel with no data.
    /// </summary>
    public void OpenShiLiHongBao()
    {
        if (shiLiHongBaoFaceMdt == null)
        {
            shiLiHongBaoFaceMdt = new ShiLiHongBaoFaceMdt();
            UIMgr.Register(shiLiHongBaoFaceMdt);
        }
        UIMgr.Open(shiLiHongBaoFaceMdt.uiData);
    }
    #endregion

    #region CloseShiLiHongBao 势力红包
    public void CloseShiLiHongBao()
    {
        if (shiLiHongBaoFaceMdt != null)
        {
            UIMgr.Close(shiLiHongBaoFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenShiLiHuoDong 势力随机组队
    /// <summary>
    /// Same pattern as the others, but the field is named shiLiHuoDongFace, without the Mdt suffix.
    /// </summary>
    public void OpenShiLiHuoDong()
    {
        if (shiLiHuoDongFace == null)
        {
            shiLiHuoDongFace = new ShiLiHuoDongFaceMdt();
            UIMgr.Register(shiLiHuoDongFace);
        }
        UIMgr.Open(shiLiHuoDongFace.uiData);
    }
    #endregion

    #region CloseShiLiHuoDong 势力随机组队
    public void CloseShiLiHuoDong()
    {
        if (shiLiHuoDongFace != null)
        {
            UIMgr.Close(shiLiHuoDongFace.uiData);
        }
    }
    #endregion

    #region OpenShiLiChaZhao 势力搜索
    /// <summary>
    /// Opens the ShiLi search panel through the shiLiChaZhaoFace field.
    /// </summary>
    public void OpenShiLiChaZhao()
    {
        if (shiLiChaZhaoFace == null)
        {
            shiLiChaZhaoFace = new ShiLiChaZhaoFaceMdt();
            UIMgr.Register(shiLiChaZhaoFace);
        }
        UIMgr.Open(shiLiChaZhaoFace.uiData);
    }
    #endregion

    #region CloseShiLiChaZhao 势力搜索
    public void CloseShiLiChaZhao()
    {
        if (shiLiChaZhaoFace != null)
        {
            UIMgr.Close(shiLiChaZhaoFace.uiData);
        }
    }
    #endregion

    #region OpenShiLiGuanLiCaoZuo 势力管理操作
    /// <summary>
    /// 势力管理操作
    /// </summary>
    /// <param name="uid">玩家uid</param>
    /// <param name="positionId">职位id</param>
    /// <param name="uName">玩家名称</param>
    /// <param name="uLevel">玩家等级</param>
    /// <param name="banner">玩家banner照片</param>
    /// <param name="head">玩家头像</param>
    /// <param name="headFrame">头像框</param>
    public void OpenShiLiGuanLiCaoZuo(uint uid, uint positionId, string uName, uint uLevel, string banner, uint head, uint headFrame, uint vipLv)
    {
        // On first use the mediator is created and registered. After that, each call overwrites
        // all eight member fields.
        if (shiLiGuanLiCaoZuoFace == null)
        {
            shiLiGuanLiCaoZuoFace = new ShiLiGuanLiCaoZuoFaceMdt();
            UIMgr.Register(shiLiGuanLiCaoZuoFace);
        }
        // The eight values are copied one by one onto public fields of the mediator before Open,
        // so the panel opens holding this call's member data.
        shiLiGuanLiCaoZuoFace.uid = uid;
        shiLiGuanLiCaoZuoFace.positionId = positionId;
        shiLiGuanLiCaoZuoFace.uName = uName;
        shiLiGuanLiCaoZuoFace.uLevel = uLevel;
        shiLiGuanLiCaoZuoFace.banner = banner;
        shiLiGuanLiCaoZuoFace.head = head;
        shiLiGuanLiCaoZuoFace.headFrame = headFrame;
        shiLiGuanLiCaoZuoFace.vipLv = vipLv;

        UIMgr.Open(shiLiGuanLiCaoZuoFace.uiData);
    }
    #endregion

    #region CloseShiLiGuanLiCaoZuo 势力管理操作
    public void CloseShiLiGuanLiCaoZuo()
    {
        if (shiLiGuanLiCaoZuoFace != null)
        {
            UIMgr.Close(shiLiGuanLiCaoZuoFace.uiData);
        }
    }
    #endregion

    #region OpenShiLiQuanXianSheZhi 势力权限设置
    /// <summary>
    /// uid and positionId are written onto the mediator on every call before the panel opens.
    /// </summary>
    public void OpenShiLiQuanXianSheZhi(uint uid, uint positionId)
    {
        if (shiLiQuanXianSheZhiFace == null)
        {
            shiLiQuanXianSheZhiFace = new ShiLiQuanXianSheZhiFaceMdt();
            UIMgr.Register(shiLiQuanXianSheZhiFace);
        }
        shiLiQuanXianSheZhiFace.uid = uid;
        shiLiQuanXianSheZhiFace.positionId = positionId;
        UIMgr.Open(shiLiQuanXianSheZhiFace.uiData);
    }
    #endregion

    #region CloseShiLiQuanXianSheZhi 势力权限设置
    public void CloseShiLiQuanXianSheZhi()
    {
        if (shiLiQuanXianSheZhiFace != null)
        {
            UIMgr.Close(shiLiQuanXianSheZhiFace.uiData);
        }
    }
    #endregion

    #region OpenShiLiJiBai 势力膜拜
    /// <summary>
    /// Opens the ShiLiJiBai panel with no data.
    /// </summary>
    public void OpenShiLiJiBai()
    {
        if (shiLiJiBaiFace == null)
        {
            shiLiJiBaiFace = new ShiLiJiBaiFaceMdt();
            UIMgr.Register(shiLiJiBaiFace);
        }
        UIMgr.Open(shiLiJiBaiFace.uiData);
    }
    #endregion

    #region CloseShiLiJiBai 势力膜拜
    public void CloseShiLiJiBai()
    {
        if (shiLiJiBaiFace != null)
        {
            UIMgr.Close(shiLiJiBaiFace.uiData);
        }
    }
    #endregion

    #region OpenShiLiJieZhu 势力解除
    /// <summary>
    /// Opens the ShiLiJieZhu panel with no data.
    /// </summary>
    public void OpenShiLiJieZhu()
    {
        if (shiLiJieZhuFace == null)
        {
            shiLiJieZhuFace = new ShiLiJieZhuFaceMdt();
            UIMgr.Register(shiLiJieZhuFace);
        }
        UIMgr.Open(shiLiJieZhuFace.uiData);
    }
    #endregion

    #region CloseShiLiJieZhu 势力解除
    public void CloseShiLiJieZhu()
    {
        if (shiLiJieZhuFace != null)
        {
            UIMgr.Close(shiLiJieZhuFace.uiData);
        }
    }
    #endregion

    #region OpenQianDao 签到
    /// <summary>
    /// Opens the QianDao panel with no data.
    /// </summary>
    public void OpenQianDao()
    {
        if (qianDaoFace == null)
        {
            qianDaoFace = new QianDaoFaceMdt();
            UIMgr.Register(qianDaoFace);
        }
        UIMgr.Open(qianDaoFace.uiData);
    }
    #endregion

    #region CloseQianDao 签到
    public void CloseQianDao()
    {
        if (qianDaoFace != null)
        {
            UIMgr.Close(qianDaoFace.uiData);
        }
    }
    #endregion

    #region OpenQianDaoQueRen 签到确认
    /// <summary>
    /// Unlike most methods, this one hands over its value through setPanel(vipLv) rather than
    /// SetData, and it does so before UIMgr.Open.
    /// </summary>
    public void OpenQianDaoQueRen(int vipLv)
    {
        if (qianDaoQueRenFace == null)
        {
            qianDaoQueRenFace = new QianDaoQueRenFaceMdt();
            UIMgr.Register(qianDaoQueRenFace);
        }
        qianDaoQueRenFace.setPanel(vipLv);
        UIMgr.Open(qianDaoQueRenFace.uiData);
    }
    #endregion

    #region CloseQianDaoQueRen 签到确认
    public void CloseQianDaoQueRen()
    {
        if (qianDaoQueRenFace != null)
        {
            UIMgr.Close(qianDaoQueRenFace.uiData);
        }
    }
    #endregion

    #region OpenShiLiGongGaoXiuGai 势力公告修改
    /// <summary>
    /// type is stored on the mediator on every call, so each opening shows the type from that call.
    /// </summary>
    public void OpenShiLiGongGaoXiuGai(int type)
    {
        if (shiLiGongGaoXiuGaiFace == null)
        {
            shiLiGongGaoXiuGaiFace = new ShiLiGongGaoXiuGaiFaceMdt();
            UIMgr.Register(shiLiGongGaoXiuGaiFace);
        }
        shiLiGongGaoXiuGaiFace.type = type;
        UIMgr.Open(shiLiGongGaoXiuGaiFace.uiData);
    }
    #endregion

    #region CloseShiLiGongGaoXiuGai 势力公告修改
    public void CloseShiLiGongGaoXiuGai()
    {
        if (shiLiGongGaoXiuGaiFace != null)
        {
            UIMgr.Close(shiLiGongGaoXiuGaiFace.uiData);
        }
    }
    #endregion

    #region OpenYouJian 邮件
    /// <summary>
    /// Opens the mail list panel with no data.
    /// </summary>
    public void OpenYouJian()
    {
        if (youJianFace == null)
        {
            youJianFace = new YouJianFaceMdt();
            UIMgr.Register(youJianFace);
        }
        UIMgr.Open(youJianFace.uiData);
    }
    #endregion

    #region CloseYouJian 邮件
    public void CloseYouJian()
    {
        if (youJianFace != null)
        {
            UIMgr.Close(youJianFace.uiData);
        }
    }
    #endregion

    #region OpenYouJianChaKan 邮件查看
    /// <summary>
    /// The mail id goes to the mediator through setData before Open, so one mediator shows
    /// whichever mail was requested last.
    /// </summary>
    public void OpenYouJianChaKan(string mailId)
    {
        if (youJianChaKanFaceMdt == null)
        {
            youJianChaKanFaceMdt = new YouJianChaKanFaceMdt();
            UIMgr.Register(youJianChaKanFaceMdt);
        }
        youJianChaKanFaceMdt.setData(mailId);
        UIMgr.Open(youJianChaKanFaceMdt.uiData);
    }
    #endregion

    #region CloseYouJianChaKan 邮件查看
    public void CloseYouJianChaKan()
    {
        if (youJianChaKanFaceMdt != null)
        {
            UIMgr.Close(youJianChaKanFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenYouJianTanChuang 邮件弹窗
    /// <summary>
    /// The field name is spelled youJianTanCHuangFaceMdt, with a capital H, and the close method
    /// uses the same spelling.
    /// </summary>
    public void OpenYouJianTanChuang()
    {
        if (youJianTanCHuangFaceMdt == null)
        {
            youJianTanCHuangFaceMdt = new YouJianTanChuangFaceMdt();
            UIMgr.Register(youJianTanCHuangFaceMdt);
        }
        UIMgr.Open(youJianTanCHuangFaceMdt.uiData);
    }
    #endregion

    #region CloseYouJianTanChuang 邮件弹窗
    public void CloseYouJianTanChuang()
    {
        if (youJianTanCHuangFaceMdt != null)
        {
            UIMgr.Close(youJianTanCHuangFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenHongBaoLeiXing 红包（势力，邮件）
    /// <summary>
    /// Opens the HongBaoLeiXing panel with no data.
    /// </summary>
    public void OpenHongBaoLeiXing()
    {
        if (hongBaoLeiXingFace == null)
        {
            hongBaoLeiXingFace = new HongBaoLeiXingFaceMdt();
            UIMgr.Register(hongBaoLeiXingFace);
        }
        UIMgr.Open(hongBaoLeiXingFace.uiData);
    }
    #endregion

    #region CloseHongBaoLeiXing 红包（势力，邮件）
    public void CloseHongBaoLeiXing()
    {
        if (hongBaoLeiXingFace != null)
        {
            UIMgr.Close(hongBaoLeiXingFace.uiData);
        }
    }
    #endregion

    #region OpenHongBaoPaiHang 红包排行
    /// <summary>
    /// Opens the HongBaoPaiHang panel with no data.
    /// </summary>
    public void OpenHongBaoPaiHang()
    {
        if (hongBaoPaiHangFace == null)
        {
            hongBaoPaiHangFace = new HongBaoPaiHangFaceMdt();
            UIMgr.Register(hongBaoPaiHangFace);
        }
        UIMgr.Open(hongBaoPaiHangFace.uiData);
    }
    #endregion

    #region CloseHongBaoPaiHang 红包排行
    public void CloseHongBaoPaiHang()
    {
        if (hongBaoPaiHangFace != null)
        {
            UIMgr.Close(hongBaoPaiHangFace.uiData);
        }
    }
    #endregion

    #region OpenShiLiRuHuiQuanXian 势力入会权限
    /// <summary>
    /// Opens the ShiLiRuHuiQuanXian panel with no data.
    /// </summary>
    public void OpenShiLiRuHuiQuanXian()
    {
        if (shiLiRuHuiQuanXianFace == null)
        {
            shiLiRuHuiQuanXianFace = new ShiLiRuHuiQuanXianFaceMdt();
            UIMgr.Register(shiLiRuHuiQuanXianFace);
        }
        UIMgr.Open(shiLiRuHuiQuanXianFace.uiData);
    }
    #endregion

    #region CloseShiLiRuHuiQuanXian 势力入会权限
    public void CloseShiLiRuHuiQuanXian()
    {
        if (shiLiRuHuiQuanXianFace != null)
        {
            UIMgr.Close(shiLiRuHuiQuanXianFace.uiData);
        }
    }
    #endregion

    #region OpenYongYouShiLi 拥有势力
    /// <summary>
    /// Opens the YongYouShiLi panel; its close method does extra work, shown below.
    /// </summary>
    public void OpenYongYouShiLi()
    {
        if (yongYouShiLiFaceMdt == null)
        {
            yongYouShiLiFaceMdt = new YongYouShiLiFaceMdt();
            UIMgr.Register(yongYouShiLiFaceMdt);
        }
        UIMgr.Open(yongYouShiLiFaceMdt.uiData);
    }
    #endregion

    #region CloseYongYouShiLi 拥有势力
    public void CloseYongYouShiLi()
    {
        if (yongYouShiLiFaceMdt != null)
        {
            // UpdateScience(null) runs before UIMgr.Close, and both happen only when the mediator
            // exists.
            yongYouShiLiFaceMdt.UpdateScience(null);
            UIMgr.Close(yongYouShiLiFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenWanJiaXinXi 玩家信息
    /// <summary>
    /// The params array goes to SetData unchanged before the player info panel opens.
    /// </summary>
    public void OpenWanJiaXinXi(params object[] datas)
    {
        if (wanJiaXinXiFaceMdt == null)
        {
            wanJiaXinXiFaceMdt = new WanJiaXinXiFaceMdt();
            UIMgr.Register(wanJiaXinXiFaceMdt);
        }
        wanJiaXinXiFaceMdt.SetData(datas);
        UIMgr.Open(wanJiaXinXiFaceMdt.uiData);
    }
    #endregion

    #region CloseWanJiaXinXi 玩家信息
    public void CloseWanJiaXinXi()
    {
        if (wanJiaXinXiFaceMdt != null)
        {
            UIMgr.Close(wanJiaXinXiFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenLiaoTianBiaoQing 聊天表情
    /// <summary>
    /// Opens the chat emoji panel with no data, using a mediator separate from the chat panel's.
    /// </summary>
    public void OpenLiaoTianBiaoQing()
    {
        if (liaoTianBiaoQingFaceMdt == null)
        {
            liaoTianBiaoQingFaceMdt = new LiaoTianBiaoQingFaceMdt();
            UIMgr.Register(liaoTianBiaoQingFaceMdt);
        }
        UIMgr.Open(liaoTianBiaoQingFaceMdt.uiData);
    }
    #endregion

    #region CloseLiaoTianBiaoQing 聊天表情
    public void CloseLiaoTianBiaoQing()
    {
        if (liaoTianBiaoQingFaceMdt != null)
        {
            UIMgr.Close(liaoTianBiaoQingFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenHeroFace 武将界面
    /// <summary>
    /// 武将界面
    /// </summary>
    public void OpenHeroFace()
    {
        // Opens the main hero panel with no data.
        if (heroFaceMdt == null)
        {
            heroFaceMdt = new HeroFaceMdt();
            UIMgr.Register(heroFaceMdt);
        }
        UIMgr.Open(heroFaceMdt.uiData);
    }
    #endregion

    #region CloseHeroFace 武将界面
    /// <summary>
    /// 武将界面
    /// </summary>
    public void CloseHeroFace()
    {
        if (heroFaceMdt != null)
        {
            UIMgr.Close(heroFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenHeroInfoFace 武将界面
    /// <summary>
    /// 武将界面
    /// </summary>
    public void OpenHeroInfoFace()
    {
        // Hero info panel, with its own mediator separate from the main hero panel's.
        if (heroInfoFaceMdt == null)
        {
            heroInfoFaceMdt = new HeroInfoFaceMdt();
            UIMgr.Register(heroInfoFaceMdt);
        }
        UIMgr.Open(heroInfoFaceMdt.uiData);
    }
    #endregion

    #region CloseHeroInfoFace 武将界面
    /// <summary>
    /// 武将界面
    /// </summary>
    public void CloseHeroInfoFace()
    {
        if (heroInfoFaceMdt != null)
        {
            UIMgr.Close(heroInfoFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenHeroJinhuaFace 武将进化界面
    /// <summary>
    /// The field heroJinhuaFaceMdt holds a HeroJinhuaWindow, and it is registered and opened the
    /// same way as the Mdt types.
    /// </summary>
    public void OpenHeroJinhuaFace()
    {
        if (heroJinhuaFaceMdt == null)
        {
            heroJinhuaFaceMdt = new HeroJinhuaWindow();
            UIMgr.Register(heroJinhuaFaceMdt);
        }
        UIMgr.Open(heroJinhuaFaceMdt.uiData);
    }
    #endregion

    #region CloseHeroJihuaFace 武将进化界面
    /// <summary>
    /// This close method is spelled CloseHeroJihuaFace but closes the panel opened by
    /// OpenHeroJinhuaFace.
    /// </summary>
    public void CloseHeroJihuaFace()
    {
        if (heroJinhuaFaceMdt != null)
        {
            UIMgr.Close(heroJinhuaFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenHeroShengxingFace 武将升星界面
    /// <summary>
    /// The field heroShengxingFaceMdt holds a HeroShengxingWindow.
    /// </summary>
    public void OpenHeroShengxingFace()
    {
        if (heroShengxingFaceMdt == null)
        {
            heroShengxingFaceMdt = new HeroShengxingWindow();
            UIMgr.Register(heroShengxingFaceMdt);
        }
        UIMgr.Open(heroShengxingFaceMdt.uiData);
    }
    #endregion

    #region CloseHeroShengxingFace 武将升星界面
    public void CloseHeroShengxingFace()
    {
        if (heroShengxingFaceMdt != null)
        {
            UIMgr.Close(heroShengxingFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenHeroShengjiFace 武将升级界面
    /// <summary>
    /// The field heroShengjiFaceMdt holds a HeroShengjiWindow.
    /// </summary>
    public void OpenHeroShengjiFace()
    {
        if (heroShengjiFaceMdt == null)
        {
            heroShengjiFaceMdt = new HeroShengjiWindow();
            UIMgr.Register(heroShengjiFaceMdt);
        }
        UIMgr.Open(heroShengjiFaceMdt.uiData);
    }
    #endregion

    #region CloseHeroShengjiFace 武将升级界面
    public void CloseHeroShengjiFace()
    {
        if (heroShengjiFaceMdt != null)
        {
            UIMgr.Close(heroShengjiFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenHeroWuhunFace 武魂升级界面
    /// <summary>
    /// The field heroWuhunFaceMdt holds a HeroWuhunshengjiWindow.
    /// </summary>
    public void OpenHeroWuhunFace()
    {
        if (heroWuhunFaceMdt == null)
        {
            heroWuhunFaceMdt = new HeroWuhunshengjiWindow();
            UIMgr.Register(heroWuhunFaceMdt);
        }
        UIMgr.Open(heroWuhunFaceMdt.uiData);
    }
    #endregion

    #region CloseHeroWuhunFace 武魂升级界面
    public void CloseHeroWuhunFace()
    {
        if (heroWuhunFaceMdt != null)
        {
            UIMgr.Close(heroWuhunFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenHeroJuexingFace 绝醒界面
    /// <summary>
    /// The field heroJuexingMdt holds a HeroJuexingWindow.
    /// </summary>
    public void OpenHeroJuexingFace()
    {
        if (heroJuexingMdt == null)
        {
            heroJuexingMdt = new HeroJuexingWindow();
            UIMgr.Register(heroJuexingMdt);
        }
        UIMgr.Open(heroJuexingMdt.uiData);
    }
    #endregion

    #region CloseHeroJuexingFace 绝醒界面
    public void CloseHeroJuexingFace()
    {
        if (heroJuexingMdt != null)
        {
            UIMgr.Close(heroJuexingMdt.uiData);
        }
    }
    #endregion

    #region OpenHeroQuanzhenyingFace 卡牌全阵营
    /// <summary>
    /// Opens the HeroQuanzhenying panel with no data.
    /// </summary>
    public void OpenHeroQuanzhenyingFace()
    {
        if (heroQuanzhenyingMdt == null)
        {
            heroQuanzhenyingMdt = new HeroQuanzhenyingFaceMdt();
            UIMgr.Register(heroQuanzhenyingMdt);
        }
        UIMgr.Open(heroQuanzhenyingMdt.uiData);
    }
    #endregion

    #region CloseHeroQuanzhenyingFace 卡牌全阵营
    public void CloseHeroQuanzhenyingFace()
    {
        if (heroQuanzhenyingMdt != null)
        {
            UIMgr.Close(heroQuanzhenyingMdt.uiData);
        }
    }
    #endregion

    #region OpenHeroFlyUpFace 突破，名将台
    /// <summary>
    /// Opens the HeroFlyUp panel with no data; its info panel below takes a hero.
    /// </summary>
    public void OpenHeroFlyUpFace()
    {
        if (heroFlyUpFaceMdt == null)
        {
            heroFlyUpFaceMdt = new HeroFlyUpFaceMdt();
            UIMgr.Register(heroFlyUpFaceMdt);
        }
        UIMgr.Open(heroFlyUpFaceMdt.uiData);
    }
    #endregion

    #region CloseHeroFlyUpFace 突破，名将台
    public void CloseHeroFlyUpFace()
    {
        if (heroFlyUpFaceMdt != null)
        {
            UIMgr.Close(heroFlyUpFaceMdt.uiData);
        }
    }
    #endregion

    #region OpenHeroFlyUpInfoFace 突破，名将台加成
    public void OpenHeroFlyUpInfoFace(HeroUnit hero)
    {
        if (heroFlyUpInfoFaceMdt == null)
        {
            heroFlyUpInfoFaceMdt = new HeroFlyUpInfoFaceMdt();
            UIMgr.Register(heroFlyUpInfoFaceMdt);
        }
        // The single HeroUnit is wrapped in a one-element object array, because SetData here takes
        // an array.
        heroFlyUpInfoFaceMdt.SetData(new object[] { hero });
        UIMgr.Open(heroFlyUpInfoFaceMdt.uiData);
    }
    #endregion

    #region CloseHeroFlyUpInfoFace 突破，名将台加成
    /// <summary>
    /// Does nothing if OpenHeroFlyUpInfoFace has never run; otherwise the last hero passed stays on
    /// the mediator.
    /// </summary>
    public void CloseHeroFlyUpInfoFace()
    {
        if (heroFlyUpInfoFaceMdt != null)
        {
            UIMgr.Close(heroFlyUpInfoFaceMdt.uiData);
        }
    }
    #endregion
}
