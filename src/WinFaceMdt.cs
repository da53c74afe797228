/*
 * Drives the end-of-battle result panel around WinFaceView, and declares a small arena result
 * view. OnInit anchors the backgrounds and wires four buttons. OnOpen takes the captain's id,
 * fills the mission grade rows, starts the view's tween sequence and puts the captain's model,
 * playing its victory animation, into the panel texture. OnClose undoes the update registration,
 * the model binding and any pending listener. Retry either re-enters the current checkpoint at
 * once or, in one mode, first asks the server for the entry count and re-enters when
 * EV_MINGJIANGCE_ENTER_COUNT arrives.
 */
using CEvent;
using UnityEngine;
using Ixlarel.Asset;
using static Ixlarel.Asset.ABLoadOperation;
using System;
using ZMG;
using EDataType = System.UInt32;

/// <summary>
/// 功能：胜利界面
/// </summary>
public class WinFaceMdt : UI.MediatorBase<WinFaceView>, IZUpdate
{
    private float startime;

    /// <summary>
    /// Resolves the panel's configuration entry by its PanelID each time it is read.
    /// </summary>
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.WinFace);
        }
    }

    /// <summary>
    /// Releases the hero rows that WinFaceView.OnClick builds into view.items.
    /// </summary>
    public override void OnDestroy()
    {
        UI.ItemBase.ClearItemBase(view.items);
    }

    /// <summary>
    /// Overwritten with the captain's id in OnOpen before any model call reads it; OnClose hides
    /// the model under the same id.
    /// </summary>
    int _heroId = 1003;
    int nextId = -1;

    /// <summary>
    /// Both listener removals are here because the retry request may still be unanswered when the
    /// panel closes; otherwise the reply would re-enter a checkpoint after the panel is gone.
    /// </summary>
    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);

        view.Texture_hero_fbx.UnBind();
        UIModelDisplayMgr.Instance.SetActive(UIModelDisplayType.WinFace,_heroId,false);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_MINGJIANGCE_ENTER_COUNT, ResMingjiangceRest);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_MINGJIANGCE_ENTER_COUNT, ResMingjiangceNext);
    }
    /// <summary>
    /// The captain id must be set before the model calls below. view.open resets the reward counter
    /// and plays the tweens that OnAwake queued.
    /// </summary>
    public override void OnOpen()
    {
        _heroId = HeroMgr.instance.captain.id;

        GradeStar();

        AllUpdate.AddUpdate(this);

        view.open();

        // The texture is bound to the WinFace display slot before the model is attached, so the
        // model renders into this panel.
        view.Texture_hero_fbx.Bind(UIModelDisplayType.WinFace);
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.WinFace,_heroId, delegate()
            {
                // Runs once the model is attached. It looks the hero up again to apply its
                // highlight shader and its own position and rotation offsets before the victory
                // animation starts.
                HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)_heroId);
                UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.WinFace, (int)hero.id, true);
                UIModelDisplayMgr.Instance.SetTransform(hero.OffsetPos, hero.OffsetRot, UIModelDisplayType.WinFace, _heroId);
                UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.WinFace, _heroId, AnimationRunner.AniType.VICTORY);
            });
    }

    /// <summary>
    /// Handlers are assigned with '=', so calling OnInit again replaces them rather than stacking
    /// them.
    /// </summary>
    public override void OnInit()
    {
        JSUtil.SetAnchor(view.Textureditu_go.GetComponent<UITexture>(), 440, -540, -2, 2,go,2);
        JSUtil.SetAnchor(view.mTransform.Find("background").GetComponent<UITexture>(), 540, -540, -2, 2, go, 2);
        UIEventListener.Get(view.RestBtn_sp.gameObject).onClick = OnRestButtonClick;
        UIEventListener.Get(view.ContinueBtn_sp.gameObject).onClick = OnContinueButtonClick;
        UIEventListener.Get(view.BackBtn_sp.gameObject).onClick = OnBackButtonClick;
        UIEventListener.Get(view.StatisticsBtn_sp.gameObject).onClick = OnHurtRecordClick;
    }

    /// <summary>
    /// Each refusal shows a floating text from a UI string id and stops. Only the three function
    /// types checked at the end lead to a re-entry; any other type does nothing.
    /// </summary>
    void OnRestButtonClick(GameObject go)
    {
        //! 大闹天工、平定东华、教场不能重来
        if (GveData.IsGveCheckPoint((int)ALDAREX.GameDataMgr.levelData.curMapID))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.SPREAD_FLOW, 0, JSUtil.FormatUIString(200291));
            return;
        }

        CheckPointUnit checkUnit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(ALDAREX.GameDataMgr.levelData.curMapID);
        // Asks the level manager whether the current checkpoint may be entered again, which guards
        // against re-entering when entry is no longer allowed.
        if (!ALDAREX.LevelMgr.CanEnterCP_action(checkUnit, 1))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.SPREAD_FLOW, 0, JSUtil.FormatUIString(200094));
            return;
        }

        if (GameMgr.instance.functionType == FunctionType.Minggejue || GameMgr.instance.functionType == FunctionType.NEW_HERO)
        {
            ALDAREX.LevelMgr.EnterCheckPoint(ALDAREX.GameDataMgr.levelData.curMapID);
        }
        else if (GameMgr.instance.functionType == FunctionType.MINGJIANGCE)
        {
            // The listener is added before the request, so a fast reply is not missed.
            // ResMingjiangceRest removes itself, so each click produces one re-entry.
            ZEventCenter.AddEventListener(PanelEventID.EV_MINGJIANGCE_ENTER_COUNT, ResMingjiangceRest);
            MsgLevel.Instance.ReqMingjiangceEnterCount();
        }
    }

    void OnContinueButtonClick(GameObject go)
    {
        ALDAREX.GameDataMgr.levelData.ExitCheckPoint();
    }

    /// <summary>
    /// Unlike Continue, this sets the exit target to the main panel before leaving the checkpoint.
    /// </summary>
    void OnBackButtonClick(GameObject go)
    {
        ALDAREX.GameDataMgr.levelData.ExitToPanelID = PanelID.MainFace;
        ALDAREX.GameDataMgr.levelData.ExitCheckPoint();
    }

    void OnHurtRecordClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHurtRecordFace();
    }
    /// <summary>
    /// One-shot reply handler: it unsubscribes first, then re-enters the current map.
    /// </summary>
    void ResMingjiangceRest(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener(PanelEventID.EV_MINGJIANGCE_ENTER_COUNT, ResMingjiangceRest);
        ALDAREX.LevelMgr.EnterCheckPoint(ALDAREX.GameDataMgr.levelData.curMapID);
    }
    /// <summary>
    /// One-shot handler like ResMingjiangceRest, but it enters the checkpoint held in nextId, cast
    /// to uint.
    /// </summary>
    void ResMingjiangceNext(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener(PanelEventID.EV_MINGJIANGCE_ENTER_COUNT, ResMingjiangceNext);
        ALDAREX.LevelMgr.EnterCheckPoint((uint)nextId);
    }
    #region 基础&UI
    /// <summary>
    /// Left empty; OnOpen registers it and OnClose removes it, so it runs each frame while the
    /// panel is open without doing anything.
    /// </summary>
    public void ZUpdate()
    {
    }

    /// <summary>
    /// Mission 1 is always shown green. Missions 2 and 3 turn green when their GameMgr flag is set;
    /// otherwise they get a grey-brown text and the grey star sprite. Each row's text comes from
    /// the checkpoint's *_lose grade fields.
    /// </summary>
    public void GradeStar()
    {
            view.Mission1_txt.text = ALDAREX.LevelMgr.checkPointCfg.gradetext1_lose;
            view.Mission1_txt.color = Color.green;
            view.Mission2_txt.text = ALDAREX.LevelMgr.checkPointCfg.gradetext2_lose;
            view.Mission3_txt.text = ALDAREX.LevelMgr.checkPointCfg.gradetext3_lose;
            if (!GameMgr.instance.missionTwo)
            {
            view.Mission2_txt.color = new Color(88f / 255f, 81f / 255f, 76f / 255f);
                view.Star2_sp.spriteName = "huisexingxing";
            }
            else
            {
                view.Mission2_txt.color = Color.green;
            }
            if (!GameMgr.instance.missionThree)
            {
            view.Mission3_txt.color = new Color(88f / 255f, 81f / 255f, 76f / 255f);
                view.Star3_sp.spriteName = "huisexingxing";
            }
            else
            {
                view.Mission3_txt.color = Color.green;
            }
    }
    #endregion
}

/// <summary>
/// Arena result view that wraps three generated icon objects as goods icons and caches the lose
/// background texture on awake.
/// </summary>
public class ArenaResult_AISFaceView : ArenaResult_AISPanel
{
    public InstanceIconItem Icon1;
    public InstanceIconItem Icon2;
    public InstanceIconItem Icon3;
    public UITexture loseBG;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        Icon1 = new InstanceIconItem(Icon1_inicon, IconType.Icon_goods);
        Icon2 = new InstanceIconItem(Icon2_inicon, IconType.Icon_goods);
        Icon3 = new InstanceIconItem(Icon3_inicon, IconType.Icon_goods);
        loseBG = mTransform.Find("lose_go/BG").GetComponent<UITexture>();
    }

    /// <summary>
    /// The icons are destroyed before the base teardown, and the references are cleared afterwards.
    /// </summary>
    public override void OnDestroy()
    {
        Icon1.OnDestroy();
        Icon2.OnDestroy();
        Icon3.OnDestroy();

        base.OnDestroy();
        Icon1 = null;
        Icon2 = null;
        Icon3 = null;
        loseBG = null;
    }
}
