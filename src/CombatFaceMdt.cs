/*
 * Runs the combat HUD: it anchors the widgets, builds one skill icon per hero, lights the
 * team-skill gems as rage builds, and swaps in mode-specific panels for each level type. OnInit
 * registers the long-lived event listeners and builds the fixed widgets. OnOpen joins AllUpdate so
 * ZUpdate runs each frame, applies the game speed and sets up the GVE view; OnClose undoes these
 * steps and OnDestroy removes the listeners and tears down every item. ZUpdate drives the
 * slow-motion recovery, the round labels, smoothed rage and HP bars, periodic auto-casting, the
 * countdown and GVE buff expiry. teamSkillEffectItem is loaded asynchronously on first need, so
 * code that uses it is deferred through ShowTeamSkillEffet's callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CEvent;
using Ixlarel.Asset;
using UI;
using UnityEngine;
using ZMG;

/// <summary>
/// Implements IZUpdate, but ZUpdate only runs between OnOpen, which adds this object to AllUpdate,
/// and OnClose, which removes it.
/// </summary>
public class CombatFaceMdt : UI.MediatorBase<CombatFaceView>, IZUpdate
{
    #region variable
    //滴答跳动的框框
    TweenColor _timeTween = null;
    //回合计时的
    private float AutoUseSkillPeriodic = 0.1f;
    //手动操作后的金币数
    private float curCopperNum = 0;
    //自动操作后的间隔
    private float AutoUseSkillLaterPeriodic = 1f;

    //队伍技能
    private bool canUsingTeamSkill = true;
    //已创建的英雄icon列表
    private List<CombatSkillItem> heroSkillList = new List<CombatSkillItem>();
    /// <summary>
    /// Cached from NpcMgr by LoadBiaocheHeadIcon; once non-null, that method returns early, so the
    /// head icon is created only once.
    /// </summary>
    private Biaoche _biaoche = null;
    //预估次数
    private float _sumWay;
    //太虚点提示
    private TaixuTip _taixuTip = null;
    //当前执有英雄
    private TaixuCurNpcElement _npcElement = null;
    //使用技能计时器
    private float AutoUseSkillTime = 0;
    /// <summary>
    /// Handle of the 0.1 s delayed auto-start call made in OnOpen; OnClose stops it.
    /// </summary>
    private uint DelayID = 0;
    /// <summary>
    /// Handle of the delayed call that re-shows the HUD after a skill cast; OnGameWin and OnDestroy
    /// stop it.
    /// </summary>
    private uint skillDelayID = 0;
    /// <summary>
    /// Each OnAddCopper overwrites this, so OnClose can stop only the latest pending copper
    /// animation.
    /// </summary>
    private uint addCopperDelayID = 0;
    //是否自动释放技能
    private bool ifMotion;
    //是否显示队伍技能提示高亮
    private bool ifShowSupperSkill;

    //是否正在减速
    private bool isDecelerationing;
    //伤害减速倍数
    private float decelerationingTimeScale = 1.0f;
    //最小减速倍数
    private float mindecelerationTimeScale = 0.2f;
    //减速倍数变化速度
    private float decelerationSpeed = 2.0f;
    /// <summary>
    /// Collects delayed-call handles that OnDestroy stops together, so no pending callback runs
    /// against destroyed items.
    /// </summary>
    private List<uint> delayIdList = new List<uint>();

    //指引用路点坐标显示
    private GameObject rotePointTarge = null;

    //类型打断时间增加条数字处理列表
    private List<int> breakID = new List<int>();
    //类型打断时间增加条是否可用
    private bool canBreak = false;

    //技能点击后的参数
    private int skillItemIndex;
    private float waittime;

    /// <summary>
    /// Head icon for the escort object, created by LoadBiaocheHeadIcon.
    /// </summary>
    private UIBiaocheIcon item;
    /// <summary>
    /// Friend NPC head icon; each FRIEND_NPC_STATE event replaces it with a new one.
    /// </summary>
    private UIFriendNpcIcon friendNpcItem;

    #endregion
    #region UI

    /// <summary>
    /// Optional panels, each created by one loader method and destroyed in OnDestroy.
    /// </summary>
    private WorldBossHeadItem worldBossHeadItem;
    private MainMissionItem mainMissionItem;
    private ShowMissionItem showMissionItem;
    private LevelTipItem levelTipItem;
    private ShowStartOrEndItem showStartOrEndItem;

    //自动按钮
    private AutoBtnItem autoBtnItem;
    /// <summary>
    /// Built only when ifMotion is true; ShowAutoButton links it into autoBtnItem if it already
    /// exists.
    /// </summary>
    private AutoSkillBtnItem autoSkillBtnItem;

    //合体技组件
    private TeamSkillEffectItem teamSkillEffectItem;
    /// <summary>
    /// Team-skill sub-widgets loaded lazily: the hit counter for skill types other than 3 and the
    /// progress bar for type 3.
    /// </summary>
    private TeamSkillHitNumItem teamSkillHitNumItem;
    private TeamSkillLeiBarItem teamSkillLeiBarItem;
    #endregion

    /// <summary>
    /// Panel metadata this mediator is registered under.
    /// </summary>
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.CombatFace); }
    }

    /// <summary>
    /// The order matters: the auto-skill button is built before the auto button so ShowAutoButton
    /// can link them, and Init runs last because it reads the checkpoint's function type and
    /// config.
    /// </summary>
    public override void OnInit()
    {
        // Pins each widget at a pixel offset from a screen side, so the layout holds across aspect
        // ratios.
        JSUtil.AddUIAnchorByPixel(view.Skills_go, UIAnchor.Side.Right, new Vector2(-924f, -426.2f), go, 0);
        JSUtil.AddUIAnchorByPixel(view.TeamSkill_go, UIAnchor.Side.Right, new Vector2(-320f, -550.4f), go, 0);
        JSUtil.AddUIAnchorByPixel(view.mTransform.Find("BG/Sprite").gameObject, UIAnchor.Side.Right, new Vector2(-138f, -426f), go, 0);
        JSUtil.AddUIAnchorByPixel(view.Gold_sp.gameObject, UIAnchor.Side.Right, new Vector2(-392f, 490f), go, 0);
        JSUtil.AddUIAnchorByPixel(view.PauseBtn_sp.gameObject, UIAnchor.Side.Right, new Vector2(-74, 488f), go, 0);
        JSUtil.AddUIAnchorByPixel(view.GveBackBtn_sp.gameObject, UIAnchor.Side.Right, new Vector2(-76, 478f), go, 0);
        JSUtil.AddUIAnchorByPixel(view.gameSpeed_sp.gameObject, UIAnchor.Side.Right, new Vector2(-73f, 359f), go, 0);
        JSUtil.AddUIAnchorByPixel(view.gadskills_go, UIAnchor.Side.Left, new Vector2(-23, -1437f), go, 0);

        // These listeners are removed only in OnDestroy, so they stay active through close and
        // reopen.
        ZEventCenter.AddEventListener("HERO_DEAD", OnHeroDead);//队伍英雄死亡
        ZEventCenter.AddEventListener("ON_SKILL_CLICK", OnSkillClick);//点击技能的响应
        ZEventCenter.AddEventListener("ATK_BOSS", OnAtkBoss);//世界BOSS技能使用
        ZEventCenter.AddEventListener("FRIEND_NPC_STATE", LoadFriendHeadIcon);
        ZEventCenter.AddEventListener("FOCUS_ATTACK", OnFocusAttack);
        ZEventCenter.AddEventListener("SHOW_END", ShowEnd);
        ZEventCenter.AddEventListener("GET_COPPER", OnAddCopper);//第一次收到金币数目
        // Progress show/hide events, which drive the break indicator, are subscribed only for
        // chapters up to 2; OnDestroy removes them unconditionally.
        if (ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.chapter_id <= 2)
        {
            ZEventCenter.AddEventListener("PD_PROGRESS_HIDE", ProgressHide);
            ZEventCenter.AddEventListener("PD_PROGRESS_SHOW", ProgressShow);
        }


        ZEventCenter.AddEventListener("SETTING_GAME_SPEED", SettingGameSpeed);//开关点击加速按钮
        ZEventCenter.AddEventListener("CREAT_NPC_HERO", AddHeroUsingSkillIcon);//创建英雄
        ZEventCenter.AddEventListener("TAIXUTIP_PLAY_END", PlayTaixuTipEnd);//播放提示结束后
        ZEventCenter.AddEventListener("GAMEWIN", OnGameWin);
        ZEventCenter.AddEventListener("TeamSkill_RRFRESH", OnRefreshTeamSkill);
        // Starts slow motion: saves the current scale and drops to the minimum. A second press
        // while slowed returns early, so the saved target is never overwritten with the reduced
        // scale.
        UIEventListener.Get(view.DecelerationBtn_sp.gameObject).onClick = (delegate (GameObject go)
        {
            if (isDecelerationing)
            {
                return;
            }
            isDecelerationing = true;
            decelerationingTimeScale = Time.timeScale;
            Time.timeScale = mindecelerationTimeScale;

        });

        UIEventListener.Get(view.PauseBtn_sp.gameObject).onClick = OnPauseButtonClick;
        UIEventListener.Get(view.gameSpeed_sp.gameObject).onClick = OnGameSpeedClick;
        UIEventListener.Get(view.GveBackBtn_sp.gameObject).onClick = OnGveBackButtonClick;
        // canBreak starts false until a PD_PROGRESS_SHOW event adds a wave.
        breakID.Clear();
        canBreak = false;
        //是否有计时器
        if (ALDAREX.LevelMgr.checkPointCfg.is_time_not == 1)
        {
            view.Label_time_txt.gameObject.SetActive(true);
            _timeTween = view.Label_time_txt.GetComponent<TweenColor>();
        }
        else
        {
            view.Label_time_txt.gameObject.SetActive(false);
        }
        view.endmask_go.SetActive(false);
        // Emptying the list first makes RefreshHeroIcons create an icon for every current hero.
        heroSkillList.Clear();
        view.gameSpeed_sp.gameObject.SetActive(ALDAREX.LevelMgr.checkPointCfg.isSpeedup == 1);
        InitTeamSkillView();
        RefreshHeroIcons(null);
        // Both counters start at the checkpoint's team-skill limit; OnSkillClickAction adds rage
        // only while residueDegree is above zero.
        ZMG.TeamSkillMgr.residueDegree = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.Super_Skill_Limit;
        ZMG.TeamSkillMgr.allTimes = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.Super_Skill_Limit;

        //是否还有手动操作
        ifMotion = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.ifMotion == 1 && ALDAREX.GameDataMgr.playerData.Level >= CfgMgr.Instance.GetFunctionCfg(28).level && ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.ifAuto == 1;
        //是否有提示框
        if (ALDAREX.LevelMgr.checkPointCfg.ifUseHint)
        {
            ShowHint();
        }
        //是否有主线人物信息
        if (ALDAREX.LevelMgr.checkPointCfg.bigType == 10)
        {
            ShowMainMission();
        }
        //是否有自动切换手动操作
        if (ifMotion)
        {
            ShowAutoSkillButton();
        }
        //重置开始战斗不是自动战斗
        GameMgr.instance.isAuto = false;
        if (ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.ifAuto == 1)
        {
            ShowAutoButton();
        }
        Init();
    }

    /// <summary>
    /// The first refresh may arrive before the effect prefab exists, so it loads the prefab and
    /// refreshes from the load callback.
    /// </summary>
    private void OnRefreshTeamSkill(ZEvent ev)
    {
        if (teamSkillEffectItem == null)
        {
            ShowTeamSkillEffet(() =>
            {
                RefreshTeamSkill();
            });
            return;
        }
        RefreshTeamSkill();
    }


    /// <summary>
    /// SetGveUI must run before the speed branch below because it sets isGvePoint; isNewOpen makes
    /// its first buff refresh use the opening display mode.
    /// </summary>
    public override void OnOpen()
    {
        gveLastUpdateTime = 0;
        isNewOpen = true;
        _gveData = ALDAREX.GameDataMgr.gveData;
        ZEventCenter.AddEventListener("EV_GVEUPDATEALLDATA", SetGveUI);
        ZEventCenter.AddEventListener("EV_GVECHAPTERCHELLENGEFAIL", SetGveUI);
        AllUpdate.AddUpdate(this);
        // Pinch zoom is turned off only on a guide level that has no stars yet.
        bool ifPinch = !(ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.guide_or_not == 1 && ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().stars == 0);
        GesturesMgr.instance.SetPinch(ifPinch);
        SetGveUI(null);
        // The GAMESPEED scale is applied only outside GVE, whose button always shows the x1
        // sprite; OnClose removes the scale unconditionally.
        if (!isGvePoint)
        {
            //是否有加速。
            ZMG.TimeMgr.AddTimeScale(ALDAREX.LevelMgr.GameSpeed, "GAMESPEED");
            view.gameSpeed_sp.spriteName = "x" + ALDAREX.LevelMgr.PaserGameSpeed(ALDAREX.LevelMgr.GameSpeed);
        }
        else
        {
            view.gameSpeed_sp.spriteName = "x" + ALDAREX.LevelMgr.PaserGameSpeed(1);
        }
        AutoUseSkillLaterPeriodic = 1.0f;
        view.suodingEff_go.SetActive(false);
        // When the checkpoint starts in auto mode, switches the auto button on after 0.1 s unless
        // it already shows its effect; otherwise the button effects are refreshed to the current
        // state.
        if (ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.ifStartAuto && !GameMgr.instance.isAuto)
        {
            DelayID = BehaviourUtil.DelayCall(0.1f, delegate ()
            {
                if (autoBtnItem != null && !autoBtnItem.ifShowEff)
                {
                    autoBtnItem.SetData(true);
                }

            });
        }
        else
        {
            if (autoBtnItem != null)
            {
                autoBtnItem.RefreshEffect();
            }
            if (autoSkillBtnItem != null)
            {
                autoSkillBtnItem.RefreshEffect();
            }
        }

        // 新手关 隐藏暂停金币雷达
        if (ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.bigType == 11)
        {
            view.Gold_sp.gameObject.SetActive(false);
            view.Label_time_txt.gameObject.SetActive(false);
            view.PauseBtn_sp.gameObject.SetActive(false);
        }
        view.gadskills_go.SetActive(false);
        //新手图腾
        if (ALDAREX.LevelMgr.functionType == 13)
        {
            view.PauseBtn_sp.gameObject.SetActive(false);
        }

        //假装月亮技能
        if (ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.passType == 24)
        {
            isGadSkill1 = isGadSkill2 = isGadSkill3 = true;
            JSUtil.SetNotHui(view.gadskill1_sp);
            JSUtil.SetNotHui(view.gadskill2_sp);
            JSUtil.SetNotHui(view.gadskill3_sp);
            view.gadskills_go.SetActive(true);
            if (ALDAREX.GameDataMgr.playerData.fictitiousHeroData.Count > 0)
            {
                view.gadskill1_sp.gameObject.SetActive(true);
                view.mrt1_sp.spriteName = ALDAREX.GameDataMgr.playerData.fictitiousHeroData[0].hfItemCfg.type;
                view.gadskill1_sp.spriteName = ALDAREX.GameDataMgr.playerData.fictitiousHeroData[0].hfItemCfg.icon;
                view.gadskill1_txt.text = ALDAREX.GameDataMgr.playerData.fictitiousHeroData[0].hfItemCfg.nameInlevel;
                UIEventListener.Get(view.gadskill1_sp.gameObject).onClick = (delegate (GameObject go)
                {
                    if (isGadSkill1)
                    {
                        JSUtil.SetHui(view.gadskill1_sp);
                        JSUtil.SetHui(view.mrt1_sp);
                        ZEventCenter.DispatchEvent(new ZEvent("GADSKILL", ALDAREX.GameDataMgr.playerData.fictitiousHeroData[0].hfItemCfg.skill_id_hero));
                    }
                    isGadSkill1 = false;
                });
            }
            else
            {
                view.gadskill1_sp.gameObject.SetActive(false);
            }

            if (ALDAREX.GameDataMgr.playerData.fictitiousHeroData.Count > 1)
            {
                view.gadskill2_sp.gameObject.SetActive(true);
                view.mrt2_sp.spriteName = ALDAREX.GameDataMgr.playerData.fictitiousHeroData[1].hfItemCfg.type;
                view.gadskill2_sp.spriteName = ALDAREX.GameDataMgr.playerData.fictitiousHeroData[1].hfItemCfg.icon;
                view.gadskill2_txt.text = ALDAREX.GameDataMgr.playerData.fictitiousHeroData[1].hfItemCfg.nameInlevel;
                UIEventListener.Get(view.gadskill2_sp.gameObject).onClick = (delegate (GameObject go)
                {
                    if (isGadSkill2)
                    {
                        JSUtil.SetHui(view.gadskill2_sp);
                        JSUtil.SetHui(view.mrt2_sp);
                        ZEventCenter.DispatchEvent(new ZEvent("GADSKILL", ALDAREX.GameDataMgr.playerData.fictitiousHeroData[1].hfItemCfg.skill_id_hero));
                    }
                    isGadSkill2 = false;
                });
            }
            else
            {
                view.gadskill2_sp.gameObject.SetActive(false);
            }

            if (ALDAREX.GameDataMgr.playerData.fictitiousHeroData.Count > 2)
            {
                view.gadskill3_sp.gameObject.SetActive(true);
                view.mrt3_sp.spriteName = ALDAREX.GameDataMgr.playerData.fictitiousHeroData[2].hfItemCfg.type;
                view.gadskill3_sp.spriteName = ALDAREX.GameDataMgr.playerData.fictitiousHeroData[2].hfItemCfg.icon;
                view.gadskill3_txt.text = ALDAREX.GameDataMgr.playerData.fictitiousHeroData[2].hfItemCfg.nameInlevel;
                UIEventListener.Get(view.gadskill3_sp.gameObject).onClick = (delegate (GameObject go)
                {
                    if (isGadSkill3)
                    {
                        JSUtil.SetHui(view.gadskill3_sp);
                        JSUtil.SetHui(view.mrt3_sp);
                        ZEventCenter.DispatchEvent(new ZEvent("GADSKILL", ALDAREX.GameDataMgr.playerData.fictitiousHeroData[2].hfItemCfg.skill_id_hero));
                    }
                    isGadSkill3 = false;
                });
            }
            else
            {
                view.gadskill3_sp.gameObject.SetActive(false);
            }
        }

        //弹出聊天碎片界面
        delayID = BehaviourUtil.DelayCall(0.1f, delegate ()
        {
            ALDAREX.FaceCenter.OpenChatSmallFace(ChatSmallPanelType.CommonLevel, true);

        });
    }
    /// <summary>
    /// Separate from DelayID, which differs only in case; this one holds the chat-panel delay.
    /// </summary>
    private uint delayID;

    /// <summary>
    /// Undoes OnOpen: it stops the per-frame updates, the pending delays and the GAMESPEED scale,
    /// and turns pinch zoom back on.
    /// </summary>
    public override void OnClose()
    {
        gveLastUpdateTime = 0;
        isNewOpen = false;
        isHaveGveActiveBuff = false;
        ZEventCenter.RemoveEventListener("EV_GVEUPDATEALLDATA", SetGveUI);
        ZEventCenter.RemoveEventListener("EV_GVECHAPTERCHELLENGEFAIL", SetGveUI);
        AllUpdate.RemoveUpdate(this);
        if (autoBtnItem != null)
        {
            autoBtnItem.ClearEff();
        }
        if (autoSkillBtnItem != null)
        {
            autoSkillBtnItem.ClearEff();
        }
        GesturesMgr.instance.SetPinch(true);
        BehaviourUtil.StopCoroutine(DelayID);
        BehaviourUtil.StopCoroutine(addCopperDelayID);
        ZMG.TimeMgr.DelTimeScale(ALDAREX.LevelMgr.GameSpeed, "GAMESPEED");
        BehaviourUtil.StopCoroutine(delayID);
        ALDAREX.FaceCenter.CloseChatSmallFace();
    }

    /// <summary>
    /// Pending delayed calls are stopped first so none of them fire into the items destroyed below.
    /// </summary>
    public override void OnDestroy()
    {
        for (int a = 0; a < delayIdList.Count; a++)
        {
            BehaviourUtil.StopCoroutine(delayIdList[a]);
        }
        delayIdList.Clear();
        ZEventCenter.RemoveEventListener("HERO_DEAD", OnHeroDead);
        ZEventCenter.RemoveEventListener("ON_SKILL_CLICK", OnSkillClick);
        ZEventCenter.RemoveEventListener("ATK_BOSS", OnAtkBoss);
        // TEAM_SKILL_END, BATTLE_ENDED and ROTEPOINT_GUIDE are subscribed conditionally elsewhere,
        // but are removed here regardless.
        ZEventCenter.RemoveEventListener("TEAM_SKILL_END", OnTeamSkillEnd);
        ZEventCenter.RemoveEventListener("BATTLE_ENDED", CallbackNpcBirthty);
        ZEventCenter.RemoveEventListener("FOCUS_ATTACK", OnFocusAttack);
        ZEventCenter.RemoveEventListener("SHOW_END", ShowEnd);
        ZEventCenter.RemoveEventListener("FRIEND_NPC_STATE", LoadFriendHeadIcon);
        ZEventCenter.RemoveEventListener("GET_COPPER", OnAddCopper);
        ZEventCenter.RemoveEventListener("PD_PROGRESS_HIDE", ProgressHide);
        ZEventCenter.RemoveEventListener("PD_PROGRESS_SHOW", ProgressShow);
        ZEventCenter.RemoveEventListener("SETTING_GAME_SPEED", SettingGameSpeed);
        ZEventCenter.RemoveEventListener("CREAT_NPC_HERO", AddHeroUsingSkillIcon);
        ZEventCenter.RemoveEventListener("TAIXUTIP_PLAY_END", PlayTaixuTipEnd);
        ZEventCenter.RemoveEventListener("GAMEWIN", OnGameWin);
        ZEventCenter.RemoveEventListener("TeamSkill_RRFRESH", OnRefreshTeamSkill);
        ZEventCenter.RemoveEventListener("ROTEPOINT_GUIDE", SetRotePointGuideActive);
        curCopperNum = 0;
        heroSkillList.Clear();
        breakID.Clear();
        _timeTween = null;
        if (autoBtnItem != null)
        {
            autoBtnItem.OnDestroy();
            autoBtnItem = null;
        }
        if (autoSkillBtnItem != null)
        {
            autoSkillBtnItem.OnDestroy();
            autoSkillBtnItem = null;
        }
        autoSkillBtnItem = null;
        if (worldBossHeadItem != null)
        {
            worldBossHeadItem.OnDestroy();
            worldBossHeadItem = null;
        }
        if (mainMissionItem != null)
        {
            mainMissionItem.OnDestroy();
            mainMissionItem = null;
        }
        if (showMissionItem != null)
        {
            showMissionItem.OnDestroy();
            showMissionItem = null;
        }
        if (levelTipItem != null)
        {
            levelTipItem.OnDestroy();
            levelTipItem = null;
        }
        if (showStartOrEndItem != null)
        {
            showStartOrEndItem.OnDestroy();
            showStartOrEndItem = null;
        }
        if (teamSkillEffectItem != null)
        {
            teamSkillEffectItem.OnDestroy();
            teamSkillEffectItem = null;
        }
        if (teamSkillHitNumItem != null)
        {
            teamSkillHitNumItem.OnDestroy();
            teamSkillHitNumItem = null;
        }
        if (teamSkillLeiBarItem != null)
        {
            teamSkillLeiBarItem.OnDestroy();
            teamSkillLeiBarItem = null;
        }

        if (_taixuTip != null)
        {
            _taixuTip.OnDestroy();
            _taixuTip = null;
        }
        if (_npcElement != null)
        {
            _npcElement.OnDestroy();
            _npcElement = null;
        }
        if (null != _biaoche)
        {
            _biaoche = null;
        }
        if (item != null)
        {
            item.OnDestroy();
            item = null;
        }
        if (friendNpcItem != null)
        {
            friendNpcItem.OnDestroy();
            friendNpcItem = null;
        }
        rotePointTarge = null;
        // A team skill still running at teardown is ended here so its time scale, buffs and
        // effects are rolled back.
        if (ZMG.TeamSkillMgr.isUseingSkill)
        {
            OnTeamSkillEnd(null);
            ZMG.TeamSkillMgr.OnGameWin();
        }
        BehaviourUtil.StopCoroutine(skillDelayID);
        // Releases the GVE buff items created by SetGveBuffTips.
        UI.ItemBase.ClearItemBase(gveBuffItemList);
    }









    /// <summary>
    /// Picks the per-mode widgets from the level's function type. It then reads the slow-motion and
    /// reward-item config and creates the route-point marker.
    /// </summary>
    private void Init()
    {
        switch ((FunctionType)ALDAREX.LevelMgr.functionType)
        {
            case FunctionType.Function_Type_Taixu://太虚
                // When NPCs are not auto-created, this listener shows the next-round tip after
                // each BATTLE_ENDED.
                if (!ALDAREX.LevelMgr.checkPointCfg.isAutoCreatNpc)
                {
                    ZEventCenter.AddEventListener("BATTLE_ENDED", CallbackNpcBirthty);
                    LoadTaixuElement();
                }
                view.Sprite_npc_boshu_sp.gameObject.SetActive(true);
                LoadTaixuTip();
                break;
            case FunctionType.Function_Type_Daily:
                view.Sprite_npc_boshu_sp.gameObject.SetActive(false);
                LoadDailyTip();
                break;
            case FunctionType.Function_Type_Hunt:
                view.Sprite_npc_boshu_sp.gameObject.SetActive(true);
                LoadDailyTip();
                // For Hunt levels, the daily wheel panel opens 3.5 s after the tip is loaded.
                BehaviourUtil.DelayCall(3.5f, ALDAREX.FaceCenter.OpenDailyZhuanpanFace);
                break;
            case FunctionType.Function_Type_Fire:
                view.Sprite_npc_boshu_sp.gameObject.SetActive(false);
                LoadDailyTip();
                break;
            case FunctionType.Function_Type_Exchange:
                view.Sprite_npc_boshu_sp.gameObject.SetActive(false);
                LoadDailyTip();
                break;
            case FunctionType.Function_Type_Labor:
                view.Sprite_npc_boshu_sp.gameObject.SetActive(false);
                LoadDailyTip();
                break;
            case FunctionType.Function_Type_JingJiChang:
            case FunctionType.FUNC_WORLD_BOSS:
            case FunctionType.Function_Type_PRO_PVP:
                view.Label_boci_txt.gameObject.SetActive(true);
                if (ALDAREX.LevelMgr.checkPointCfg.hidestartext == 0)
                {
                    ShowMission();
                }
                break;
            case FunctionType.Function_Type_GuideLevel:
            case FunctionType.Function_Type_ShiTu:
                if (ALDAREX.LevelMgr.checkPointCfg.hidestartext == 0)
                {
                    ShowMission();
                }
                break;
            case FunctionType.PlotCombat://剧情战斗
                ZEventCenter.DispatchEvent(new ZEvent("PLOT_END"));
                break;
        }
        CheckPointUnit checkPointUnit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit();
        // Sets the recovery rate used by ZUpdate while slow motion wears off.
        decelerationSpeed = CfgMgr.Instance.GetAllConfigCfg(1093).int_value / 10;
        // A positive isCameraSlow both shows the deceleration button and becomes the slowest time
        // scale it sets.
        if (checkPointUnit.cfg.isCameraSlow > 0)
        {
            view.DecelerationBtn_sp.gameObject.SetActive(true);
            mindecelerationTimeScale = checkPointUnit.cfg.isCameraSlow;
        }
        else
        {
            view.DecelerationBtn_sp.gameObject.SetActive(false);
        }
        // An item_id of 0 means the level has no reward item, so the counter is hidden; otherwise
        // it shows that item's large icon.
        if (checkPointUnit.cfg.item_id == 0)
        {
            view.Gold_sp.gameObject.SetActive(false);
        }
        else
        {
            view.Gold_sp.spriteName = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)checkPointUnit.cfg.item_id, 0).config.largeIcon;
            view.Gold_sp.MakePixelPerfect();
            // The double badge needs both double-reward support for the level type and an active
            // double reward on this checkpoint.
            view.GoldNum_double_go.SetActive(ALDAREX.GameDataMgr.levelData.IsSupportDoubleCopperAndExp(FunctionType.Function_Type_ChuangGuan) && ALDAREX.GameDataMgr.levelData.IsOpenDoubleRewardByCurCheck());
        }
        LoadRotePointTip();
    }

    /// <summary>
    /// 显示自动切换手动按钮
    /// </summary>
    private void ShowAutoSkillButton()
    {
        // Uses GetLoadedAsset, so the prefab must already be loaded; the button is created hidden.
        GameObject go = GameObject.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/CombatUI/AutoSkillBtnItem.prefab"));
        GameObject_Hierarchy.ChangeParent(go, view.mTransform.gameObject);
        go.transform.localPosition = new Vector3(887f, 96, 0f);
        JSUtil.AddUIAnchorByPixel(go, UIAnchor.Side.Right, new Vector2(-73f, 96f), this.go, 0);
        autoSkillBtnItem = new AutoSkillBtnItem();
        autoSkillBtnItem.OnAwake(go);
        autoSkillBtnItem.SetShow(false);
    }

    /// <summary>
    /// 显示自动按钮
    /// </summary>
    private void ShowAutoButton()
    {
        // The button is named AutoBtn_sp and linked to the auto-skill button when that one exists.
        GameObject go = GameObject.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/CombatUI/AutoBtnItem.prefab"));
        go.name = "AutoBtn_sp";
        GameObject_Hierarchy.ChangeParent(go, view.mTransform.gameObject);
        go.transform.localPosition = new Vector3(887f, 222f, 0f);
        JSUtil.AddUIAnchorByPixel(go, UIAnchor.Side.Right, new Vector2(-73f, 222f), this.go, 0);
        autoBtnItem = new AutoBtnItem();
        autoBtnItem.OnAwake(go);
        if (autoSkillBtnItem != null)
        {
            autoBtnItem.SetSkillBtn(autoSkillBtnItem);
        }
    }

    /// <summary>
    /// 刷新英雄列表_缓存显示
    /// </summary>
    private void RefreshHeroIcons(ZEvent ev)
    {
        // Creates icons only for heroes past the current icon count. With 3 heroes and 1 icon,
        // heroes 1 and 2 get icons; after OnInit's Clear every hero gets one.
        List<Hero> allHeros = HeroMgr.instance.GetAllHeros();
        for (int a = 0; a < allHeros.Count; a++)
        {
            if (a >= heroSkillList.Count)
            {
                AddHeroUsingSkillIcon(new ZEvent("CREAT_NPC_HERO", allHeros[a]));
            }
        }
    }

    /// <summary>
    /// 添加英雄显示-选择技能
    /// </summary>
    /// <param name="ev"></param>
    public void AddHeroUsingSkillIcon(ZEvent ev)
    {
        // The new icon's slot is the current list count, and it is parented to the Skills_go child
        // at that index, so Skills_go needs one child per possible hero.
        Hero tempHero = (Hero)ev.arg;
        int tempHeroSkillListCount = heroSkillList.Count;
        GameObject tempSkillItem = GameObject.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/CombatUI/CombatSkillItem.prefab"));
        GameObject_Hierarchy.ChangeParent(tempSkillItem, view.Skills_go.transform.GetChild(tempHeroSkillListCount).gameObject);
        tempSkillItem.name = tempHeroSkillListCount + "";
        CombatSkillItem combatSkillItem = new CombatSkillItem();
        combatSkillItem.OnAwake(tempSkillItem);

        combatSkillItem.HeroId = (uint)tempHero.id;
        //显示队长标签
        if (tempHero.isCaptain)
        {
            combatSkillItem.captain_sp.gameObject.SetActive(true);
        }
        combatSkillItem.icon_sp.spriteName = tempHero.largeIcon;
        combatSkillItem.iconbg_sp.spriteName = tempHero.largeIcon;
        combatSkillItem.hero = tempHero;
        combatSkillItem.index = tempHeroSkillListCount;
        combatSkillItem.skill_sp.fillAmount = 0;
        // The hero's active skill and its config are cached on the icon for ZUpdate's break check
        // and for AutoUseSkill.
        combatSkillItem.skill = combatSkillItem.hero.GetActiveSkill();
        combatSkillItem.skillmpJson = combatSkillItem.skill.mpJson;
        combatSkillItem.islife = true;
        heroSkillList.Add(combatSkillItem);
        // Right-aligns all slots: x = (4 - count + a) * 180.5. With 2 icons the slots sit at 361
        // and 541.5; with 4 they sit at 0, 180.5, 361 and 541.5.
        for (int a = 0; a < heroSkillList.Count; a++)
        {
            view.Skills_go.transform.GetChild(a).localPosition = new Vector3((4 - heroSkillList.Count + a) * 180.5f, 0, 0f);
        }
    }
    /// <summary>
    /// The event argument is a bool: false disables the speed button's collider and greys it, true
    /// restores it.
    /// </summary>
    private void SettingGameSpeed(ZEvent e)
    {
        bool isCanGameSpeed = (bool)e.arg;
        view.gameSpeed_sp.GetComponent<BoxCollider>().enabled = isCanGameSpeed;
        if (isCanGameSpeed)
            JSUtil.SetNotHui(view.gameSpeed_sp);
        else
            JSUtil.SetHui(view.gameSpeed_sp);
    }

    /// <summary>
    /// Called every frame from ZUpdate; it keeps polling NpcMgr until an escort exists, then
    /// creates the icon once.
    /// </summary>
    private void LoadBiaocheHeadIcon()
    {
        if (null != _biaoche)
            return;

        _biaoche = NpcMgr.instance.GetBiaoche();

        if (null == _biaoche)
            return;

        GameObject iconPrefab = AssetMgr.GetLoadedAsset<GameObject>(EString.EFormat("UI/CombatUI/{0}.prefab", "BiaocheUI"));

        GameObject iconObject = NGUITools.AddChild(view.Biaoche_go, iconPrefab);
        item = new UIBiaocheIcon();
        item.OnAwake(iconObject);
        item.Init(_biaoche);
    }

    /// <summary>
    /// 初始化太虚提示
    /// </summary>
    private void LoadTaixuTip()
    {
        // Asynchronous, so _taixuTip stays null until the prefab loads.
        AssetMgr.LoadAssetAsync("UI/CombatUI/CombatTaixu/TaixuTip.prefab", delegate (ABLoadOperation.AssetOperation ao)
        {
            GameObject _obj = GameObject.Instantiate(ao.GetAsset() as GameObject);
            GameObject_Hierarchy.ChangeParent(_obj, view.mTransform.gameObject);
            _taixuTip = new TaixuTip();
            _taixuTip.OnAwake(_obj);
            _taixuTip.RefreshFile(GameMgr.instance.taixuTip.image);
        }
        );
    }

    /// <summary>
    /// 太虚提示内容播放结束后
    /// </summary>
    private void PlayTaixuTipEnd(ZEvent ev)
    {
        // After the tip finishes, the round flow continues. With auto-created NPCs the next group
        // is triggered; otherwise BATTLE_ENDED carries the current and total rounds.
        _taixuTip.OnDestroy();
        _taixuTip = null;
        if (null == GameMgr.instance)
            return;
        if (GameMgr.instance.checkPoint.cfg.isAutoCreatNpc)
        {
            CEvent.ZEventCenter.DispatchEvent(new ZEvent("CurentGroupDeath_NPC"));
        }
        else
        {
            ZEventCenter.DispatchEvent(new ZEvent("BATTLE_ENDED", NpcMgr.instance.curRound, NpcMgr.instance.TotalRound));
        }

    }

    /// <summary>
    /// 初始化当前轮回出战对象
    /// </summary>
    private void LoadTaixuElement()
    {
        // Creates the current-element widget used by CallbackNpcBirthty and hidden by OnAtkBoss.
        AssetMgr.LoadAssetAsync("UI/CombatUI/CombatTaixu/CurNpcElement.prefab", delegate (ABLoadOperation.AssetOperation ao)
        {
            GameObject _obj = GameObject.Instantiate(ao.GetAsset() as GameObject);
            GameObject_Hierarchy.ChangeParent(_obj, view.mTransform.gameObject);
            _npcElement = new TaixuCurNpcElement();
            _npcElement.OnAwake(_obj);
            _npcElement.Init();
        });

    }

    /// <summary>
    /// 初始化好友NPC
    /// </summary>
    private void LoadFriendHeadIcon(ZEvent ev)
    {
        // The event argument is the friend NPC the icon is initialised with.
        GameObject iconPrefab = AssetMgr.GetLoadedAsset<GameObject>("UI/CombatUI/FriendNpcUI.prefab");
        GameObject iconObject = NGUITools.AddChild(view.FriendNpc_go, iconPrefab);
        friendNpcItem = new UIFriendNpcIcon();
        friendNpcItem.OnAwake(iconObject);
        friendNpcItem.Init((CombatEntity)ev.arg);
    }

    /// <summary>
    /// 加载轮回显示
    /// </summary>
    private void LoadDailyTip()
    {
        // The loaded panel's depth is matched to this panel's depth before the tip is initialised
        // with the function type and the checkpoint's largeTip.
        AssetMgr.LoadAssetAsync("UI/CombatUI/CombatDaily/DailyTip.prefab", delegate (ABLoadOperation.AssetOperation ao)
        {
            GameObject _obj = GameObject.Instantiate(ao.GetAsset() as GameObject);
            GameObject_Hierarchy.ChangeParent(_obj, view.mTransform.gameObject);
            _obj.GetComponent<UIPanel>().depth = view.panel.depth;
            Combat_daily_tip tip = new Combat_daily_tip();
            tip.OnAwake(_obj);
            tip.Init(ALDAREX.LevelMgr.functionType, ALDAREX.LevelMgr.checkPointCfg.largeTip);
        }
        );
    }

    /// <summary>
    /// 图腾位置指引引导显示对象初始化
    /// </summary>
    private void LoadRotePointTip()
    {
        // Creates the marker hidden and subscribes to ROTEPOINT_GUIDE, which OnDestroy removes.
        rotePointTarge = GameObject.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/CombatUI/RotePointTip.prefab"));
        GameObject_Hierarchy.ChangeParent(rotePointTarge, view.mTransform.gameObject);
        rotePointTarge.SetActive(false);
        ZEventCenter.AddEventListener("ROTEPOINT_GUIDE", SetRotePointGuideActive);
    }

    /// <summary>
    /// 图腾位置指引引导显示
    /// </summary>
    private void SetRotePointGuideActive(ZEvent ev)
    {
        // arg is the visibility flag; when true, arg1 and arg2 are the start and end objects.
        bool active = (bool)ev.arg;

        if (active)
        {                                    // 射线起点
            GameObject startPointTran = (GameObject)ev.arg1;
            GameObject endPointTran = (GameObject)ev.arg2;
            // Converts both ends to NGUI space and flattens z, then puts the marker 0.3 units from
            // the start toward the end, with its up axis on that line. Start (0,0) and end (3,4)
            // give direction (0.6,0.8) and an offset of (0.18,0.24).
            Vector3 nguiStratPos = UI3DWidgetMgr.WorldToNgui(startPointTran.transform.position);
            Vector3 nguiEndPos = UI3DWidgetMgr.WorldToNgui(endPointTran.transform.position);
            Vector3 direction = nguiEndPos - nguiStratPos;
            direction.z = 0;
            direction = direction.normalized;
            Vector3 newPosition = nguiStratPos + direction * 0.3f;
            rotePointTarge.transform.position = newPosition;
            rotePointTarge.transform.up = direction;
            rotePointTarge.SetActive(true);
            EDebug.Log(string.Format("当前指引点>>>>起点对象名称:[{0}],结束点对象名称[{1}]", startPointTran.name, endPointTran.name));
        }
        else
        {
            rotePointTarge.SetActive(false);
        }
    }

    /// <summary>
    /// Points the lock-on effect at the event's Transform and hides it again after the particle
    /// system's start-delay multiplier elapses.
    /// </summary>
    private void OnFocusAttack(ZEvent ev)
    {
        view.suoding_Eff.targetTf = (Transform)ev.arg;
        view.suodingEff_go.SetActive(true);
        BehaviourUtil.DelayCall(view.suodingEff_ps.main.startDelayMultiplier, () =>
        {
            view.suodingEff_go.SetActive(false);
        });
    }



    #region 队伍技能

    /// <summary>
    /// Maps each team-skill element to its gem sprite; any other type gets an empty name.
    /// </summary>
    private string GetBaoshiName(TeamSkillMgr.TeamSkillType type)
    {
        switch (type)
        {
            case TeamSkillMgr.TeamSkillType.Fire:
                return "huo_baoshi";
            case TeamSkillMgr.TeamSkillType.Wind:
                return "feng_baoshi";
            case TeamSkillMgr.TeamSkillType.Thunder:
                return "lei_baoshi";
            case TeamSkillMgr.TeamSkillType.Water:
                return "shui_baoshi";
        }
        return "";
    }

    /// <summary>
    /// Resets all four gems to unlit, then lights the first N of them with the current skill's gem,
    /// where N is the rage. Rage 2 lights gems 1 and 2 and leaves 3 and 4 unlit; at rage above 3
    /// the full-bar effects appear. Does nothing when team skills are disabled.
    /// </summary>
    private void RefreshTeamSkill()
    {
        if (!canUsingTeamSkill)
        {
            return;
        }

        string _bg = "weidianliang_baoshi";
        //技能宝石
        view.Skill1_sp.spriteName = _bg;
        view.Skill2_sp.spriteName = _bg;
        view.Skill3_sp.spriteName = _bg;
        view.Skill4_sp.spriteName = _bg;

        if (teamSkillEffectItem != null)
        {
            teamSkillEffectItem.SetHideState();
        }
        if (ZMG.TeamSkillMgr.rage > 0)
        {
            view.Skill1_sp.spriteName = GetBaoshiName((TeamSkillMgr.TeamSkillType)ZMG.TeamSkillMgr.curSelectSkill.mpJson.type);
            teamSkillEffectItem.ui_hetiji_guang1_ps.gameObject.SetActive(true);
        }
        if (ZMG.TeamSkillMgr.rage > 1)
        {
            view.Skill2_sp.spriteName = view.Skill1_sp.spriteName;
            teamSkillEffectItem.ui_hetiji_guang2_ps.gameObject.SetActive(true);
        }
        if (ZMG.TeamSkillMgr.rage > 2)
        {
            view.Skill3_sp.spriteName = view.Skill1_sp.spriteName;
            teamSkillEffectItem.ui_hetiji_guang3_ps.gameObject.SetActive(true);
        }
        if (ZMG.TeamSkillMgr.rage > 3)
        {
            view.Skill4_sp.spriteName = view.Skill1_sp.spriteName;
            teamSkillEffectItem.ui_hetiji_guang4_ps.gameObject.SetActive(true);
            teamSkillEffectItem.TeamSkilldian_go.SetActive(true);
            teamSkillEffectItem.TeamSkillEffliuguang_go.SetActive(true);
            // The full-rage prompt plays once per fill because ifShowSupperSkill is cleared here
            // and set again when the skill is used.
            if (ZMG.SceneMgr.checkPoint.is_superskill_prompt && ifShowSupperSkill)
            {
                view.TeamSkillTips_sp.gameObject.SetActive(true);
                view.teamSkill_ta.ResetToBeginning();
                view.teamSkill_ta.PlayForward();
                ifShowSupperSkill = false;
            }
        }
    }

    /// <summary>
    /// 初始化队伍技能的组件
    /// </summary>
    private void InitTeamSkillView()
    {
        // Disables team skills for PlotCombat and for peak-trial arena checkpoints; every other
        // mode allows them.
        switch ((FunctionType)ALDAREX.LevelMgr.functionType)
        {
            case FunctionType.Function_Type_JingJiChang:
                canUsingTeamSkill = !ALDAREX.GameDataMgr.peakTrialData.IsPeakTrialCheckPoint();
                break;
            case FunctionType.PlotCombat://剧情战斗不能团队技能
                canUsingTeamSkill = false;
                break;
            default:
                canUsingTeamSkill = true;
                break;
        }
        // GetCurSkill must run before curSelectSkill is read for the prompt text and sprites.
        ZMG.TeamSkillMgr.GetCurSkill((int)ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().id);
        view.TeamSkillTips_txt.text = string.Format("{0}", ZMG.TeamSkillMgr.curSelectSkill.mpJson.superskill_prompt);
        view.Property_sp.spriteName = ZMG.TeamSkillMgr.curSelectSkill.mpJson.btnicon;
        view.Property_btn.normalSprite = view.Property_sp.spriteName;
        view.teamrage_sp.spriteName = ZMG.TeamSkillMgr.curSelectSkill.mpJson.rageres;
        // When team skills are disabled, the button loses its collider, the frame is tinted with
        // Color(0,1,1), and all gems stay unlit.
        if (!canUsingTeamSkill)
        {
            view.TeamSkillTips_sp.gameObject.SetActive(false);
            view.full_sp.enabled = false;
            view.Property_sp.transform.GetComponent<BoxCollider>().enabled = false;
            view.SkillBG_go.transform.GetComponent<UISprite>().color = new Color(0, 1, 1);
            view.Property_sp.color = new Color(0, 1, 1);
            view.teamrage_sp.color = new Color(0, 1, 1);
            string _item = "weidianliang_baoshi";
            view.Skill1_sp.spriteName = _item;
            view.Skill2_sp.spriteName = _item;
            view.Skill3_sp.spriteName = _item;
            view.Skill4_sp.spriteName = _item;
        }
        else
        {
            // The click and press handlers are attached only when team skills are usable.
            UIEventListener.Get(view.Property_sp.gameObject).onClick += OnUseTeamSkill;
            UIEventListener.Get(view.full_sp.gameObject).onPress += OnTeamSkillLevelExp;
            view.TeamSkillTips_sp.gameObject.SetActive(false);
            ifShowSupperSkill = true;
            view.full_sp.enabled = false;
            view.teamrage_sp.gameObject.SetActive(false);
        }
        RefreshTeamSkill();
    }

    /// <summary>
    /// Each press-down adds team-skill experience unless the skill type is 2; full_sp is only
    /// enabled while a team skill runs.
    /// </summary>
    private void OnTeamSkillLevelExp(GameObject go, bool state)
    {
        if (state && ZMG.TeamSkillMgr.curSelectSkill.mpJson.type != 2)
        {
            ZMG.TeamSkillMgr.AddExp();
        }
    }

    /// <summary>
    /// Ends any running team skill and breaks every hero's current skill before the HUD closes.
    /// </summary>
    private void OnGameWin(ZEvent e)
    {
        if (ZMG.TeamSkillMgr.isUseingSkill)
        {
            OnTeamSkillEnd(null);
            ZMG.TeamSkillMgr.OnGameWin();
            List<Hero> allHeros = HeroMgr.instance.GetAllHeros();
            for (int a = 0; a < allHeros.Count; a++)
            {
                allHeros[a].fightCtrl.BreakSkill(true);
            }
        }

        BehaviourUtil.StopCoroutine(skillDelayID);
        ALDAREX.FaceCenter.CloseCombatFace();
    }

    /// <summary>
    /// Continues only when TeamSkillMgr.UseSkill succeeds, loading the effect prefab first if it is
    /// missing.
    /// </summary>
    private void OnUseTeamSkill(GameObject go)
    {
        if (ZMG.TeamSkillMgr.UseSkill())
        {
            if (teamSkillEffectItem == null)
            {
                ShowTeamSkillEffet(() =>
                {
                    OnUseTeamSkillAction();
                });
                return;
            }
            OnUseTeamSkillAction();
        }
    }

    /// <summary>
    /// Greys the speed button and removes the GAMESPEED scale outside GVE. It then hides the gems,
    /// shows the rage ring with the "(hold)" sprite and listens for TEAM_SKILL_END, which
    /// OnTeamSkillEnd uses to undo all of this.
    /// </summary>
    private void OnUseTeamSkillAction()
    {
        ZEventCenter.DispatchEvent("SETTING_GAME_SPEED", false);
        teamSkillEffectItem.SetData();
        if (!isGvePoint)
        {
            ZMG.TimeMgr.DelTimeScale(ALDAREX.LevelMgr.GameSpeed, "GAMESPEED");
        }

        ZEventCenter.AddEventListener("TEAM_SKILL_END", OnTeamSkillEnd);
        view.full_sp.enabled = true;
        ifShowSupperSkill = true;
        view.TeamSkillTips_sp.gameObject.SetActive(false);
        HeroMgr.instance.AddBuffOnTeamSkill();

        view.Skill1_sp.gameObject.SetActive(false);
        view.Skill2_sp.gameObject.SetActive(false);
        view.Skill3_sp.gameObject.SetActive(false);
        view.Skill4_sp.gameObject.SetActive(false);
        view.teamrage_sp.gameObject.SetActive(true);
        view.Property_sp.spriteName = ZMG.TeamSkillMgr.curSelectSkill.mpJson.btnicon + "(hold)";
        view.Property_btn.normalSprite = view.Property_sp.spriteName;
        // Type 3 sets gradePoint to 0.8 and shows its progress bar after 1 s; other types show the
        // hit counter.
        if (ZMG.TeamSkillMgr.curSelectSkill.mpJson.type == 3)
        {
            ZMG.TeamSkillMgr.gradePoint = 0.8f;
            delayIdList.Add(BehaviourUtil.DelayCall(1f, ShowTeamSkillLeiBar));
        }
        else
        {
            ShowTeamHitNum();
        }
        if (ZMG.TeamSkillMgr.curSelectSkill.mpJson.ui_mask)
        {
            TweenAlpha tween = view.UIeffBG_go.GetComponent<TweenAlpha>();
            tween.ResetToBeginning();
            tween.PlayForward();
        }

        // Only type 2 spawns cyclone widgets, so only that type listens for their creation events.
        if (ZMG.TeamSkillMgr.curSelectSkill.mpJson.type == 2)
        {
            ZEventCenter.AddEventListener("TEAM_SKILL_CYCLONE_CREATE", CreateCyclone);
        }
        ZMG.UIEffectMgr.PlayUIEffect(ZMG.TeamSkillMgr.effectid);
        RefreshTeamSkill();
    }

    /// <summary>
    /// Undoes OnUseTeamSkillAction: it restores the speed scale and button, removes both listeners
    /// and the team buff, and brings the gems back.
    /// </summary>
    private void OnTeamSkillEnd(ZEvent ev)
    {
        if (!isGvePoint)
        {
            ZMG.TimeMgr.AddTimeScale(ALDAREX.LevelMgr.GameSpeed, "GAMESPEED");
        }
        ZEventCenter.DispatchEvent("SETTING_GAME_SPEED", true);
        ZEventCenter.RemoveEventListener("TEAM_SKILL_END", OnTeamSkillEnd);
        ZEventCenter.RemoveEventListener("TEAM_SKILL_CYCLONE_CREATE", CreateCyclone);
        HeroMgr.instance.RemoveBuffOnTeamEnd();
        view.Skill1_sp.gameObject.SetActive(true);
        view.Skill2_sp.gameObject.SetActive(true);
        view.Skill3_sp.gameObject.SetActive(true);
        view.Skill4_sp.gameObject.SetActive(true);
        view.teamrage_sp.gameObject.SetActive(false);
        view.Property_sp.spriteName = ZMG.TeamSkillMgr.curSelectSkill.mpJson.btnicon;
        view.Property_btn.normalSprite = view.Property_sp.spriteName;
        view.full_sp.enabled = false;
        // The mask tween is reconfigured to fade from 0.5 to 0 over 1 s before it is replayed.
        if (ZMG.TeamSkillMgr.curSelectSkill.mpJson.ui_mask)
        {
            TweenAlpha tween = view.UIeffBG_go.GetComponent<TweenAlpha>();
            tween.from = 0.5f;
            tween.to = 0f;
            tween.duration = 1f;
            tween.ResetToBeginning();
            tween.PlayForward();
        }

        ZMG.UIEffectMgr.Clear();
        // Every cyclone widget is cleared and the list emptied, so CreateCyclone starts fresh next
        // time.
        for (int a = 0; a < view.CycloneList.Count; a++)
        {
            view.CycloneList[a].Clear();
        }
        view.CycloneList.Clear();
    }

    #endregion

    /// <summary>
    /// Returns on the last round: with TotalRound 5, rounds 0 to 3 show the tip and round 4 does
    /// not.
    /// </summary>
    private void CallbackNpcBirthty(ZEvent ev)
    {
        if (NpcMgr.instance.curRound >= NpcMgr.instance.TotalRound - 1)
        {
            return;
        }
        AssetMgr.LoadAssetAsync("UI/CombatUI/CombatTaixu/NpcActiveTip.prefab", delegate (ABLoadOperation.AssetOperation ao)
        {
            GameObject _obj = GameObject.Instantiate(ao.GetAsset() as GameObject);
            GameObject_Hierarchy.ChangeParent(_obj, view.mTransform.gameObject);
            NpcActiveTip _la = new NpcActiveTip();
            _la.OnAwake(_obj);
            int[] roundArr = JSUtil.GetArticle_Int(GameMgr.instance.taixuTip.order);
            // While the order table has a later entry, the tip shows the next round as curRound +
            // 2 (1-based) with its element, and plays the element 3 s later. Otherwise it shows
            // text 408 and turns the element widget off.
            if (NpcMgr.instance.curRound < roundArr.Length - 1)
            {
                HERO_ELEMENT element = NpcMgr.instance.GetElement(NpcMgr.instance.curRound + 1);
                _la.RefreshFile(NpcMgr.instance.curRound + 2, element);
                delayIdList.Add(BehaviourUtil.JSDelayCall(3f, _npcElement.Play, element));
            }
            else
            {
                _la.RefreshFile(JSUtil.FormatUIString(408));
                _npcElement.SetElementState(false);
            }
            // Five seconds after the tip, the next NPC group is triggered.
            delayIdList.Add(BehaviourUtil.JSDelayCall(5f, DispatchEvent));
        }
         );

    }

    void DispatchEvent()
    {
        ZEventCenter.DispatchEvent(new ZEvent("CurentGroupDeath_NPC"));
    }

    /// <summary>
    /// During slow motion the scale climbs by decelerationSpeed times Time.deltaTime each frame.
    /// Because deltaTime is scaled, a 1/60 s frame at scale 0.2 with speed 2 adds about 0.0067.
    /// Once the scale reaches the saved target it is clamped there and slow motion ends.
    /// </summary>
    public void ZUpdate()
    {
        if (isDecelerationing)
        {
            Time.timeScale += decelerationSpeed * Time.deltaTime;
            if (Time.timeScale >= decelerationingTimeScale)
            {
                Time.timeScale = decelerationingTimeScale;
                isDecelerationing = false;
            }
        }
        LoadBiaocheHeadIcon();
        //显示回合字样
        if (view.Sprite_npc_boshu_sp.gameObject.activeSelf)
        {
            // Hunt levels always show 5 rounds, others use NpcMgr's total; the displayed round is
            // curRound + 1 clamped to 1..total, so round index 7 of 5 shows 5.
            int totalRounds = 0;
            if (ALDAREX.LevelMgr.functionType == (int)FunctionType.Function_Type_Hunt)
            {
                totalRounds = 5;
            }
            else
            {
                totalRounds = NpcMgr.instance.TotalRound;
            }
            int curN = Mathf.Clamp(NpcMgr.instance.curRound + 1, 1, totalRounds);
            view.Label_npc_boshu_txt.text = JSUtil.FormatUIString(405, curN, totalRounds);
        }

        //收费关卡显示回合数 
        if (view.Label_boci_txt.gameObject.activeSelf)
        {
            // Same clamp as above, for the round counter used in arena, world boss and PvP modes.
            int TotalRound = NpcMgr.instance.TotalRound;
            int curN = Mathf.Clamp(NpcMgr.instance.curRound + 1, 1, TotalRound);
            view.Label_boci_txt.text = EString.EFormat("{0}/{1}", curN, TotalRound);
        }

        // Only living icons are updated; dead ones stay in the list so slot indices stay valid.
        for (int a = 0; a < heroSkillList.Count; a++)
        {
            CombatSkillItem item = heroSkillList[a];
            if (item.islife)
            {
                Hero hero = heroSkillList[a].hero;
                if (null == hero)
                    continue;

                item.UpdateBuffState();

                float rageRatio = hero.rage / hero.maxRage;
                // Each bar moves a share of the remaining gap per frame, dt * 2.5. From 0 toward 1
                // with dt 0.02 it gains 0.05, then 0.0475, and so on.
                item.skill_sp.fillAmount = item.skill_sp.fillAmount + (rageRatio - item.skill_sp.fillAmount) * Time.deltaTime * 2.5f;
                float hpRatio = hero.hp / hero.maxHp;
                item.hp_sp.fillAmount = item.hp_sp.fillAmount + (hpRatio - item.hp_sp.fillAmount) * Time.deltaTime * 2.5f;

                // The showJin flag makes the no-skill overlay toggle only when the state changes,
                // not every frame.
                if (hero.disUseActionSkill)
                {
                    if (!item.showJin)
                    {
                        item.showJin = true;
                        item.NoUseSkill_go.SetActive(true);
                    }
                }
                else if (item.showJin)
                {
                    item.showJin = false;
                    item.NoUseSkill_go.SetActive(false);
                }
                // Below full rage the ready effects are reset and effFrist is re-armed. Once rage
                // is full, the effect starts and the icon's collider is enabled after efftime
                // passes 0.2 s.
                if (rageRatio < 1f)
                {
                    item.nuqiranshao_go.SetActive(false);
                    item._tweenScale.enabled = false;
                    if (item.kaishifang_ps.isPlaying)
                    {
                        item.kaishifang_ps.Stop();
                        item.kaishifang_ps.gameObject.SetActive(false);
                    }
                    item.effFrist = true;
                    item.efftime = 0;
                }
                else if (item.effFrist)
                {
                    item.efftime += Time.deltaTime;
                    if (!item.kaishifang_ps.isPlaying)
                    {
                        item.kaishifang_ps.Play();
                        item.nuqiranshao_go.SetActive(true);
                        item.kaishifang_ps.gameObject.SetActive(true);
                    }
                    if (item.efftime > 0.2f)
                    {
                        item.efftime = 0;
                        item.effFrist = false;
                        item.mTransform.GetComponent<BoxCollider>().enabled = true;
                    }
                }
                JSCSkillCfg skillmpJson = item.skillmpJson;
                // The break marker shows only while some wave's progress bar is up, the skill is
                // breakable and the hero can pay for it; otherwise it is hidden.
                if (canBreak && skillmpJson.break_or_not == 1)
                {
                    if (item.hero.fightCtrl.ActiveSkillFillConsume(item.skill))//当前英雄是否有可以释放的浪技能
                    {
                        if (!item.showBreak)
                        {
                            item.BreakSkill_go.SetActive(true);
                            item.showBreak = true;
                        }
                    }
                    else if (item.showBreak)
                    {
                        item.BreakSkill_go.SetActive(false);
                        item.showBreak = false;
                    }
                }
                else
                {
                    if (item.showBreak)
                    {
                        item.BreakSkill_go.SetActive(false);
                        item.showBreak = false;
                    }
                }
            }
        }

        RefreshShowTeamSkill();

        AutoUseSkillTime += Time.deltaTime;
        if (AutoUseSkillTime >= AutoUseSkillPeriodic)
        {
            AutoUseSkillTime = 0;
            AutoUseSkill();
        }

        // The countdown starts its colour tween once 10 or fewer remain, and nothing here turns it
        // off again.
        if (ALDAREX.LevelMgr.checkPointCfg.is_time_not == 1)
        {
            view.Label_time_txt.text = JSUtil.GetTime(GameMgr.instance.time);
            if (GameMgr.instance.time <= 10 && !_timeTween.enabled)
            {
                _timeTween.enabled = true;
            }
        }

        // Expired GVE buffs are checked once per gveGapTime of server time; a hidden buff triggers
        // a grid reposition.
        if ((ZMG.TimeMgr.serverTime - gveLastUpdateTime) >= gveGapTime)
        {
            gveLastUpdateTime = ZMG.TimeMgr.serverTime;
            if (isHaveGveActiveBuff)
            {
                for (int a = 0; a < gveBuffItemList.Count; a++)
                {
                    if (gveBuffItemList[a].mTransform.gameObject.activeSelf)
                    {
                        gveBuffItemList[a].UpdateTime();
                        if (!gveBuffItemList[a].buffInfo.isActive)//时效性buff到时 隐藏
                        {
                            gveBuffItemList[a].mTransform.gameObject.SetActive(false);
                            view.buff_grd.repositionNow = true;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 实时刷新队伍技能按钮
    /// </summary>
    public void RefreshShowTeamSkill()
    {
        // While a team skill runs, the rage ring drains from 0.51 fill at progress 0 to 0 at
        // progress 1. The bar effect moves on a radius-95 arc centred at (0,10), from about
        // (-36,-78) at progress 0 to about (-42,95) at progress 1.
        if (ZMG.TeamSkillMgr.isUseingSkill)
        {
            //技能类型为3时，技能序号读条
            if (ZMG.TeamSkillMgr.curSelectSkill.mpJson.type == 3 && teamSkillLeiBarItem != null)
            {
                teamSkillLeiBarItem.ComSkillLei_uis.value = ZMG.TeamSkillMgr.progresslei;
            }
            //背景变灰
            view.teamrage_sp.fillAmount = 0.51f - ZMG.TeamSkillMgr.progress * 0.51f;
            //setting effect
            float x = 95 * Mathf.Cos(-2.2933629f * ZMG.TeamSkillMgr.progress - Mathf.PI / 2 - 0.3926991f);
            float y = 95 * Mathf.Sin(-2.2933629f * ZMG.TeamSkillMgr.progress - Mathf.PI / 2 - 0.3926991f) + 10;
            if (teamSkillEffectItem != null)
            {
                teamSkillEffectItem.TeamSKillBarEff_go.transform.localPosition = new Vector3(x, y, 0f);
            }
        }
    }

    /// <summary>
    /// Pauses only when time is running: it pushes a zero GAMESPEED scale and opens the pause
    /// panel. The GAME_PAUSE listener removes itself on the first callback and restores the level
    /// speed.
    /// </summary>
    private void OnPauseButtonClick(GameObject go)
    {
        if (Time.timeScale > 0)
        {
            ZEventCenter.AddEventListener("GAME_PAUSE", OnPauseBack);
            ZMG.TimeMgr.AddTimeScale(0, "GAMESPEED");
            ALDAREX.FaceCenter.OpenCombatPauseeFace();
        }
    }

    private void OnPauseBack(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener("GAME_PAUSE", OnPauseBack);
        ZMG.TimeMgr.AddTimeScale(ALDAREX.LevelMgr.GameSpeed, "GAMESPEED");
    }

    /// <summary>
    /// The GVE back button asks for the fight to be force-quit.
    /// </summary>
    private void OnGveBackButtonClick(GameObject go)
    {
        ZEventCenter.DispatchEvent(new ZEvent("EV_COERCEQUITFIGHTING"));
    }

    /// <summary>
    /// Skips while the shared cooldown runs, auto or auto-skill is off, the level is won, or a team
    /// skill is active. It casts at most one skill per call: the first living hero whose
    /// UseSkillAuto succeeds.
    /// </summary>
    private void AutoUseSkill()
    {
        if (GameMgr.instance.isPublicCD || !GameMgr.instance.isAutoSkill || !GameMgr.instance.isAuto || ALDAREX.LevelMgr.IsWin
                || ZMG.TeamSkillMgr.isUseingSkill)
        {
            return;
        }
        int frozenNum = 0;
        for (int i = 0; i < heroSkillList.Count; i++)
        {
            CombatSkillItem item = heroSkillList[i];
            if (item.islife)
            {
                Skill skill = item.skill;
                if (item.hero.fightCtrl.UseSkillAuto(skill))
                {
                    JSCSkillCfg skillCfg = CfgMgr.Instance.GetSkillCfg(skill.mTplID);
                    // The wait is the sum of zoom-in and wait times scaled by atkSpeed, plus
                    // zoom-out and 0.1, but never below activetime * atkSpeed + 0.1. With zoom-in
                    // 0.5, wait 1.0, atkSpeed 1.2 and zoom-out 0.3 that is 2.2; an activetime of
                    // 2.0 raises it to 2.5.
                    float _waittime = skillCfg.zoomintime * item.hero.atkSpeed + skillCfg.waittime * item.hero.atkSpeed + skill.mpJson.zoomouttime + 0.1f;
                    _waittime = Mathf.Max(_waittime, skillCfg.activetime * item.hero.atkSpeed + 0.1f);
                    OnSkillClickAction(item.index, _waittime);
                    AutoUseSkillTime = -AutoUseSkillLaterPeriodic - _waittime;
                    return;
                }
                else if (item.hero.isSkillFrozen)
                {
                    frozenNum++;
                }
            }
        }
        // Only living, frozen heroes are counted but the comparison is with all icons, so every
        // icon must be alive and frozen; with no icons both counts are 0 and FreezeSkill is also
        // called.
        if (frozenNum == heroSkillList.Count && !GameMgr.instance.isFrozen)
        {
            GameMgr.instance.FreezeSkill(null);
        }
    }

    /// <summary>
    /// arg is the hero id and arg1 the icon index. The wait passed on has no activetime floor,
    /// unlike AutoUseSkill's.
    /// </summary>
    private void OnSkillClick(ZEvent e)
    {
        if (GameMgr.instance.isPublicCD || ZMG.TeamSkillMgr.isUseingSkill)
        {
            return;
        }
        int roleid = (int)e.arg;
        Hero hero = HeroMgr.instance.GetHero(roleid);
        Skill activeSkill = hero.GetActiveSkill();
        if (activeSkill == null)
        {
            UnityEngine.Debug.LogError(EString.EFormat("英雄 {0} id{1}没有主动技能，这是个很严重的问题", hero.name, hero.id));
            return;
        }
        hero.fightCtrl.UseSkillUI(activeSkill.index, delegate
        {
            JSCSkillCfg skillCfg = CfgMgr.Instance.GetSkillCfg(activeSkill.mTplID);
            OnSkillClickAction((int)e.arg1, skillCfg.zoomintime * hero.atkSpeed + skillCfg.waittime * hero.atkSpeed + activeSkill.mpJson.zoomouttime + 0.1f);
        }
        );
    }

    /// <summary>
    /// 技能点击后的具体逻辑
    /// </summary>
    /// <param name="skillItemIndex"></param>
    /// <param name="waittime"></param>
    private void OnSkillClickAction(int skillItemIndex, float waittime)
    {
        this.skillItemIndex = skillItemIndex;
        this.waittime = waittime;

        if (teamSkillEffectItem == null)
        {
            ShowTeamSkillEffet(delegate
            {
                OnSkillClickAction();
            });
            return;
        }
        OnSkillClickAction();
    }
    /// <summary>
    /// Each cast adds one rage while uses remain, and flies a trail from the icon's x minus 640.
    /// The gems refresh only when the trail finishes.
    /// </summary>
    private void OnSkillClickAction()
    {
        teamSkillEffectItem.SetHideState();
        if (canUsingTeamSkill && ZMG.TeamSkillMgr.residueDegree > 0)
        {
            ZMG.TeamSkillMgr.AddRage();
            teamSkillEffectItem.TeamSkillTuoWeix_go.SetActive(true);
            TweenPosition posx = teamSkillEffectItem.TeamSkillTuoWeix_go.GetComponent<TweenPosition>();
            TweenPosition posy = teamSkillEffectItem.TeamSkillTuoWeiy_go.GetComponent<TweenPosition>();
            posx.from = new Vector3(-640 + view.Skills_go.transform.GetChild(skillItemIndex).gameObject.transform.localPosition.x, 0, 0);
            posx.ResetToBeginning();
            posy.ResetToBeginning();
            posx.PlayForward();
            posy.PlayForward();
            posx.SetOnFinished(RefreshTeamSkill);
        }
        // Starts the shared cooldown that blocks both manual and automatic casts for the wait.
        GameMgr.instance.EnterPublicCD(waittime);
        if (autoBtnItem != null)
        {
            autoBtnItem.ClearEff();
        }
        if (autoSkillBtnItem != null)
        {
            autoSkillBtnItem.ClearEff();
        }
        // Unless effect_nf is 1, the whole HUD is hidden for the cast's wait and then shown again
        // with the auto button effects restored.
        if (ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.effect_nf != 1)
        {
            view.mTransform.gameObject.SetActive(false);
            skillDelayID = BehaviourUtil.DelayCall(waittime, delegate
            {
                view.mTransform.gameObject.SetActive(true);
                if (autoBtnItem != null)
                {
                    autoBtnItem.RefreshEffect();
                }
                if (autoSkillBtnItem != null)
                {
                    autoSkillBtnItem.RefreshEffect();
                }
            });
        }
    }
    /// <summary>
    /// Speed changes are refused in GVE with a floating message.
    /// </summary>
    private void OnGameSpeedClick(GameObject obj)
    {
        if (isGvePoint)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_1, 0, JSUtil.FormatUIString(200325));
            return;
        }

        // While slowed, the speed step applies to the saved target scale rather than the reduced
        // one, and the new level speed becomes the recovery target.
        if (isDecelerationing)
        {
            ALDAREX.GameDataMgr.functionData.IsOpenGameSpeed(ALDAREX.LevelMgr.PaserGameSpeed(decelerationingTimeScale), true);
            ALDAREX.LevelMgr.SetGameSpeed(false);
            decelerationingTimeScale = ALDAREX.LevelMgr.GameSpeed;
            view.gameSpeed_sp.spriteName = "x" + ALDAREX.LevelMgr.PaserGameSpeed(decelerationingTimeScale);
        }
        else
        {
            // Outside slow motion, Time.timeScale as read after IsOpenGameSpeed becomes both the
            // level speed and the recovery target.
            ALDAREX.GameDataMgr.functionData.IsOpenGameSpeed(ALDAREX.LevelMgr.PaserGameSpeed(Time.timeScale), true);
            ALDAREX.LevelMgr.GameSpeed = Time.timeScale;
            decelerationingTimeScale = Time.timeScale;
            view.gameSpeed_sp.spriteName = "x" + ALDAREX.LevelMgr.PaserGameSpeed(Time.timeScale);
        }
    }

    private void OnHeroDead(ZEvent ev)
    {
        RemoveSkill((CombatEntity)ev.arg);
    }

    /// <summary>
    /// Marks every icon whose hero is this entity as dead: it zeroes the fills, stops the ready
    /// effect and destroys the item. The entry stays in the list so other slot indices do not
    /// shift.
    /// </summary>
    public void RemoveSkill(CombatEntity hero)
    {
        CombatSkillItem _item = null;
        for (int a = 0; a < heroSkillList.Count; a++)
        {
            if (heroSkillList[a].hero == hero)
            {
                _item = heroSkillList[a];
                _item.hp_sp.fillAmount = 0f;
                _item.skill_sp.fillAmount = 0f;
                _item.icon_sp.fillAmount = 0f;
                _item.kaishifang_ps.Stop();
                _item.islife = false;
                _item.OnDestroy();
            }
        }
    }

    private void OnAddCopper(ZEvent ev)
    {
        if (null != ev.args)
        {
            // args are the fly speed, effect id, start position and copper amount; the duration is
            // distance over the first value, so a distance of 4 at 8 takes 0.5 s.
            object[] datas = ev.args;
            //params(延迟时间，effectid，飞来的头像起点，固定的钱数，掉落的奖励钱数)
            float time = (float)datas[0];
            int effectid = (int)datas[1];
            float tTime = 1f * Vector3.Distance((Vector3)datas[2], view.Gold_sp.transform.position) / time;
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_20, 0, new object[] {CfgMgr.Instance.GetEffectCfg(effectid).srcname,  view.Gold_sp.transform.localPosition, tTime, (Vector3)datas[2]});
            addCopperDelayID = BehaviourUtil.DelayCall(tTime, delegate ()
            {
                // Endless daily fights multiply the award by the drop coefficient. The label then
                // rolls from the old total to the new one over 2 s, e.g. 100 to 150 for an award
                // of 50.
                float coinAmount = ALDAREX.GameDataMgr.levelData.IsDailyEndlessFight() ? ALDAREX.GameDataMgr.levelData.DailyEndlessDropCoefficient * (float)datas[3] : (float)datas[3];
                GameObject go = view.Gold_sp.gameObject;

                //滚动数字变化
                RollNumber rollNumber = view.GoldNum_txt.GetComponent<RollNumber>();
                if (null == rollNumber)
                    rollNumber = view.GoldNum_txt.gameObject.AddComponent<RollNumber>();
                rollNumber.MoveTo(2f, (int)curCopperNum, (int)(coinAmount + curCopperNum));
                //停留1秒后数字定格
                JSUtil.DelaySetRollNum(2f, rollNumber, view.GoldNum_txt, ((int)(coinAmount + curCopperNum)).ToString());

                //数字逐渐变大变小
                TweenScale[] tweens = view.GoldNum_txt.GetComponents<TweenScale>();
                // The two scale tweens are created on first use and reused: grow to 1.5x over 0.3
                // s, then after 0.4 s shrink back to 1.
                if (tweens == null || tweens.Length == 0)
                {
                    tweens = new TweenScale[2];
                    tweens[0] = view.GoldNum_txt.AddComponent<TweenScale>();
                    tweens[1] = view.GoldNum_txt.AddComponent<TweenScale>();
                }

                tweens[0].delay = 0;
                tweens[0].from = view.GoldNum_txt.transform.localScale;
                tweens[0].to = Vector3.one * 1.5f;
                tweens[0].duration = 0.3f;

                tweens[1].delay = 0.4f;
                tweens[1].duration = 0.3f;
                tweens[1].from = view.GoldNum_txt.transform.localScale;
                tweens[1].to = Vector3.one;

                curCopperNum += coinAmount;

                // Only modes outside the five listed write the copper total into the finish
                // request.
                if (ALDAREX.LevelMgr.functionType != (int)FunctionType.Function_Type_Daily &&
                    ALDAREX.LevelMgr.functionType != (int)FunctionType.Function_Type_Fire &&
                    ALDAREX.LevelMgr.functionType != (int)FunctionType.Function_Type_Exchange &&
                    ALDAREX.LevelMgr.functionType != (int)FunctionType.Function_Type_Labor &&
                    ALDAREX.LevelMgr.functionType != (int)FunctionType.Function_Type_Taixu)
                {
                    ALDAREX.LevelMgr.reqFinishData.copper = (uint)(curCopperNum);
                }
            });
        }
    }

    /// <summary>
    /// The bar prefab loads on first use; each use resets it to 0 and calls its team-skill reset.
    /// </summary>
    public void ShowTeamSkillLeiBar()
    {
        if (teamSkillLeiBarItem == null)
        {
            AssetMgr.LoadAssetAsync("UI/CombatUI/CombatHetiji/TeamSkillLeiBarItem.prefab", delegate (ABLoadOperation.AssetOperation ao)
                   {
                       GameObject _obj = GameObject.Instantiate(ao.GetAsset() as GameObject);
                       GameObject_Hierarchy.ChangeParent(_obj, view.mTransform.gameObject);
                       teamSkillLeiBarItem = new TeamSkillLeiBarItem();
                       teamSkillLeiBarItem.OnAwake(_obj);
                       teamSkillLeiBarItem.SetData(0);
                       teamSkillLeiBarItem.OnTeamSkillReset(null);
                   }
            );
            return;
        }
        teamSkillLeiBarItem.SetData(0);
        teamSkillLeiBarItem.OnTeamSkillReset(null);
    }

    /// <summary>
    /// The hit counter is told whether the skill type is something other than 2.
    /// </summary>
    public void ShowTeamHitNum()
    {
        if (teamSkillHitNumItem == null)
        {
            AssetMgr.LoadAssetAsync("UI/CombatUI/CombatHetiji/TeamSkillHitNumItem.prefab", delegate (ABLoadOperation.AssetOperation ao)
            {
                GameObject _obj = GameObject.Instantiate(ao.GetAsset() as GameObject);
                GameObject_Hierarchy.ChangeParent(_obj, view.mTransform.gameObject);
                teamSkillHitNumItem = new TeamSkillHitNumItem();
                teamSkillHitNumItem.OnAwake(_obj);
                teamSkillHitNumItem.SetData(ZMG.TeamSkillMgr.curSelectSkill.mpJson.type != 2);
            }
            );
            return;
        }
        teamSkillHitNumItem.SetData(ZMG.TeamSkillMgr.curSelectSkill.mpJson.type != 2);
    }

    /// <summary>
    /// Always loads and creates a new effect item under SkillBG_go, then runs the callback; callers
    /// check for null first so one instance is reused.
    /// </summary>
    public void ShowTeamSkillEffet(Action action)
    {
        AssetMgr.LoadAssetAsync("UI/CombatUI/TeamSkillEffectItem.prefab", delegate (ABLoadOperation.AssetOperation ao)
        {
            GameObject _obj = GameObject.Instantiate(ao.GetAsset() as GameObject);
            GameObject_Hierarchy.ChangeParent(_obj, view.SkillBG_go);
            teamSkillEffectItem = new TeamSkillEffectItem();
            teamSkillEffectItem.OnAwake(_obj);
            if (action != null)
            {
                action();
            }
        }
        );
    }

    /// <summary>
    /// Builds the world boss head and hides both round labels, which also stops ZUpdate from
    /// rewriting them.
    /// </summary>
    private void OnAtkBoss(ZEvent ev)
    {
        Boss _boss = (Boss)ev.arg;

        GameObject _obj = GameObject.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/CombatUI/WorldBossHeadItem.prefab"));
        GameObject_Hierarchy.ChangeParent(_obj, view.mTransform.gameObject);
        JSUtil.AddUIAnchorByPixel(_obj, UIAnchor.Side.Left, new Vector2(415, 420), go, 0);
        worldBossHeadItem = new WorldBossHeadItem();
        worldBossHeadItem.OnAwake(_obj);
        worldBossHeadItem.SetData(_boss);
        view.Label_boci_txt.gameObject.SetActive(false);
        view.Sprite_npc_boshu_sp.gameObject.SetActive(false);

        if (_npcElement != null)
        {
            _npcElement.mTransform.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 显示目标信息
    /// </summary>
    public void ShowMission()
    {
        AssetMgr.LoadAssetAsync("UI/CombatUI/CombatShowMission/ShowMissionItem.prefab", delegate (ABLoadOperation.AssetOperation ao)
        {
            GameObject _obj = GameObject.Instantiate(ao.GetAsset() as GameObject);
            GameObject_Hierarchy.ChangeParent(_obj, view.mTransform.gameObject);
            showMissionItem = new ShowMissionItem();
            showMissionItem.OnAwake(_obj);
            showMissionItem.SetData();
        }
        );
    }

    /// <summary>
    /// 显示开始
    /// </summary>
    public void ShowStart()
    {
        // The start banner is shown 0.5 s after its prefab loads.
        AssetMgr.LoadAssetAsync("UI/CombatUI/CombatStarShow/ShowStartOrEndItem.prefab", delegate (ABLoadOperation.AssetOperation ao)
        {
            GameObject _obj = GameObject.Instantiate(ao.GetAsset() as GameObject);
            GameObject_Hierarchy.ChangeParent(_obj, view.mTransform.gameObject);
            showStartOrEndItem = new ShowStartOrEndItem();
            showStartOrEndItem.OnAwake(_obj);
            BehaviourUtil.DelayCall(0.5f, delegate
            {
                showStartOrEndItem.SetData(true);
            });
        }
        );
    }

    /// <summary>
    /// 显示结束
    /// </summary>
    public void ShowEnd(ZEvent ev)
    {
        // Uses an already-loaded prefab so the end banner appears at once, reusing the start/end
        // item if it exists.
        view.endmask_go.SetActive(true);
        if (showStartOrEndItem == null)
        {
            GameObject _obj = GameObject.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/CombatUI/ShowStartOrEndItem.prefab"));
            GameObject_Hierarchy.ChangeParent(_obj, view.mTransform.gameObject);
            showStartOrEndItem = new ShowStartOrEndItem();
            showStartOrEndItem.OnAwake(_obj);
        }
        showStartOrEndItem.SetData(false);
    }

    /// <summary>
    /// 显示提示
    /// </summary>
    private void ShowHint()
    {
        AssetMgr.LoadAssetAsync("UI/CombatUI/CombatLevelTip/LevelTipItem.prefab", delegate (ABLoadOperation.AssetOperation ao)
        {
            GameObject _obj = GameObject.Instantiate(ao.GetAsset() as GameObject);
            levelTipItem = new LevelTipItem();
            GameObject_Hierarchy.ChangeParent(_obj, view.mTransform.gameObject);
            levelTipItem.OnAwake(_obj);
            levelTipItem.SetData();
        }
        );
    }

    /// <summary>
    /// 显示队长信息
    /// </summary>
    private void ShowMainMission()
    {
        GameObject _obj = GameObject.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/CombatUI/MainMissionItem.prefab"));
        mainMissionItem = new MainMissionItem();
        GameObject_Hierarchy.ChangeParent(_obj, view.mTransform.gameObject);
        JSUtil.AddUIAnchorByPixel(_obj, UIAnchor.Side.Left, new Vector2(960, 0f), go, 0);
        mainMissionItem.OnAwake(_obj);
        mainMissionItem.SetData();
    }

    /// <summary>
    /// 创建英雄疾风
    /// </summary>
    /// <param name="e"></param>
    public void CreateCyclone(ZEvent e)
    {
        //技能持续时间
        float holeTime = ZMG.TeamSkillMgr.curSelectSkill.mpJson.skillonetime;
        // Reuses the first cyclone widget that is not holding; only when all are busy is a new one
        // loaded and appended.
        for (int a = 0; a < view.CycloneList.Count; a++)
        {
            if (!view.CycloneList[a].ishold)
            {
                view.CycloneList[a].Init(holeTime);
                return;
            }
        }
        AssetMgr.LoadAssetAsync("UI/CombatUI/CombatHetiji/TeamSkillFengItem.prefab", delegate (ABLoadOperation.AssetOperation ao)
        {
            GameObject _obj = NGUITools.AddChild(view.TeamEff_go, ao.GetAsset() as GameObject);
            TeamSkillFengItem item = new TeamSkillFengItem();
            item.OnAwake(_obj);
            item.Init(holeTime);
            view.CycloneList.Add(item);
        }
        );
    }

    /// <summary>
    /// 进度条隐藏
    /// </summary>
    /// <param name="ev"></param>
    private void ProgressHide(ZEvent ev)
    {
        // List.Remove drops one entry, so a wave shown twice needs two hides before canBreak
        // clears.
        int curWave = (int)ev.arg;
        if (breakID.Contains(curWave))
        {
            breakID.Remove(curWave);
            if (breakID.Count == 0)
            {
                canBreak = false;
            }
        }
    }

    /// <summary>
    /// 进度条显示
    /// </summary>
    /// <param name="ev"></param>
    private void ProgressShow(ZEvent ev)
    {
        // Duplicate wave numbers are kept as separate entries.
        int curWave = (int)ev.arg;
        breakID.Add(curWave);
        canBreak = true;
    }

    /// <summary>
    /// Type 9 returns the transform of the icon whose HeroId matches, with the last match winning;
    /// other types return null.
    /// </summary>
    public override Transform GetGuideBtnTr(int type, uint itemID, string btnPath)
    {
        Transform _tr = null;
        switch (type)
        {
            //技能
            case 9:
                for (int a = 0; a < heroSkillList.Count; a++)
                {
                    if (heroSkillList[a].HeroId == itemID)
                    {
                        _tr = heroSkillList[a].mTransform;
                    }
                }
                break;
        }
        return _tr;
    }



    #region gve界面
    private GveData _gveData;
    private bool isGvePoint = false;
    private bool isHaveGveActiveBuff = false;
    private bool isNewOpen = false;
    private double gveLastUpdateTime = 0;
    /// <summary>
    /// Minimum server-time gap between GVE buff expiry checks in ZUpdate.
    /// </summary>
    private const double gveGapTime = 1;
    private List<GveBuffItem> gveBuffItemList = new List<GveBuffItem>();
    /// <summary>
    /// 设置GVE界面，使用loaddata或者effect界面变化是触发
    /// </summary>
    /// <param name="ev"></param>
    public void SetGveUI(ZEvent ev)
    {
        // GVE mode swaps pause for back, and back is hidden when the scene ends the chapter.
        isHaveGveActiveBuff = false;
        isGvePoint = GveData.IsGveCheckPoint((int)ALDAREX.GameDataMgr.levelData.curMapID);
        view.GVEUI_go.SetActive(isGvePoint);
        view.PauseBtn_sp.gameObject.SetActive(!isGvePoint);
        view.GveBackBtn_sp.gameObject.SetActive(isGvePoint);
        if (isGvePoint)
        {
            JSCGVECheckpointCfg gveCheckpointCfg = CfgMgr.Instance.GetGVECheckpointCfg((int)ALDAREX.GameDataMgr.levelData.curMapID);
            view.GveBackBtn_sp.gameObject.SetActive(!(ALDAREX.GameDataMgr.gveData.ChapterDic[gveCheckpointCfg.chapter_id].SceneDic[gveCheckpointCfg.id].isChapterEnd));
            SetGveBuffTips();
        }
    }

    /// <summary>
    /// 设置gve界面上的buff tips
    /// </summary>
    private void SetGveBuffTips()
    {
        // Reuses buff items by position and adds one only when the active count outgrows the list.
        // With 3 items and 2 active buffs, items 0 and 1 show and item 2 is hidden.
        isHaveGveActiveBuff = false;
        uint mapId = ALDAREX.GameDataMgr.levelData.curMapID;
        if (_gveData.BuffDic.ContainsKey(mapId))
        {
            int tempActiveGveBuffNum = 0;
            foreach (KeyValuePair<uint, GveBuffInfo> item in _gveData.BuffDic[mapId])
            {
                if (item.Value.isActive)
                {
                    isHaveGveActiveBuff = true;
                    if (gveBuffItemList.Count < tempActiveGveBuffNum + 1)
                    {
                        GameObject tempBuffItem = NGUITools.AddChild(view.buff_grd.gameObject, view.buffItem_go);
                        GveBuffItem tempItem = new GveBuffItem();
                        tempItem.OnAwake(tempBuffItem);
                        gveBuffItemList.Add(tempItem);
                    }
                    // The first refresh after opening passes mode 1 and true; later refreshes pass
                    // 2 and false because isNewOpen is cleared below.
                    gveBuffItemList[tempActiveGveBuffNum].SetBuffView(item.Value, isNewOpen ? 1 : 2, isNewOpen);
                    ++tempActiveGveBuffNum;
                }
            }

            for (int i = 0; i < gveBuffItemList.Count; i++)
            {
                gveBuffItemList[i].mTransform.gameObject.SetActive(i < tempActiveGveBuffNum);
            }
            view.buff_grd.gameObject.SetActive(true);
            view.buff_grd.repositionNow = true;
        }
        else
        {
            view.buff_grd.gameObject.SetActive(false);
        }
        isNewOpen = false;
    }
    #endregion




    #region gut
    /// <summary>
    /// One-shot flags for the three passType 24 buttons; OnOpen resets them to true.
    /// </summary>
    private bool isGadSkill1 = true;
    private bool isGadSkill2 = true;
    private bool isGadSkill3 = true;
    #endregion
}
