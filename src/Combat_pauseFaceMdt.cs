/*
 * Runs the combat pause panel: opening it unlocks game time, decides whether quitting is blocked
 * and highlights the saved graphics quality, and closing it locks time again. The close and back
 * buttons close the panel and dispatch GAME_PAUSE. The quit button is refused, ends the fight as a
 * win in the listed fight types, or exits the checkpoint. Each quality button updates the toggles,
 * saves the setting and broadcasts it.
 */
using UnityEngine;
using CEvent;
using UI;
using ZMG;

public class Combat_pauseFaceMdt : MediatorBase<CombatPauseUIPanel>
{
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.CombatPauseFace); } }

    Color seleteCor = new Color(1.0f, 1.0f, 1.0f);
    /// <summary>
    /// Unselected labels use RGB 124, 91, 75 out of 255; selected labels use white.
    /// </summary>
    Color unSeleteCor = new Color(124.0f / 255.0f, 91.0f / 255.0f, 75.0f / 255.0f);
    /// <summary>
    /// True means quitting is refused: the checkpoint is a guide checkpoint that has no stars yet.
    /// </summary>
    private bool isCanBack;

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick = OnClickContinueBtn;
        UIEventListener.Get(view.Button_back_go).onClick = OnClickContinueBtn;
        UIEventListener.Get(view.Button_quilt_go).onClick = OnClickBackBtn;

        UIEventListener.Get(view.Button_low_go).onClick = OnClickQualityLowBtn;
        UIEventListener.Get(view.Button_medium_go).onClick = OnClickQualityMediumBtn;
        UIEventListener.Get(view.Button_high_go).onClick = OnClickQualityHighBtn;
    }

    public override void OnOpen()
    {
        //战斗第一章点了引导退出时
        isCanBack = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.guide_or_not == 1 && ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().stars == 0;
        // The red channel drops to 0 while quitting is blocked; otherwise the sprite stays white.
        view.Button_quilt_go.transform.GetComponent<UISprite>().color = new Color(isCanBack ? 0 : 1, 1, 1);
        // Unlocked while the panel is open; OnClose sets the lock again.
        GameMgr.instance.IsTimeLock = false;

        SetGameQuatilyToggle(ALDAREX.GameDataMgr.playerData.gameQuatilly);
    }
    public override void OnClose()
    {
        GameMgr.instance.IsTimeLock = true;
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    //放弃战斗
    void OnClickBackBtn(GameObject go)
    {
        if (isCanBack)
        {
            // A blocked quit only shows a floating tip.
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIPS, 0, JSUtil.FormatUIString(40407));
            return;
        }
        if (GameMgr.instance.functionType == FunctionType.ChapterFight || GameMgr.instance.functionType == FunctionType.ChapterBattle || GameMgr.instance.functionType == FunctionType.DemonTrial || GameMgr.instance.functionType == FunctionType.DevilTrial || GameMgr.instance.functionType == FunctionType.SpecialChapter || GameMgr.instance.functionType == FunctionType.ChallengeGhost || GameMgr.instance.functionType == FunctionType.ExploreLand)
        {
            // In these fight types quitting dispatches GAME_PAUSE and then COMBAT_WIN instead of
            // exiting the checkpoint.
            ZEventCenter.DispatchEvent(new ZEvent("GAME_PAUSE"));
            ZEventCenter.DispatchEvent(new ZEvent("COMBAT_WIN"));
            return;
        }
        GameMgr.instance.ReActiveGameSpeedBtn(false);
        // All other types disable the speed button, set the finish state to 3 and exit; the exit
        // flag is false for peak trial and explore land checkpoints.
        ALDAREX.LevelMgr.reqFinishData.state = 3;
        ALDAREX.LevelMgr.ExitCheckPoint((!ALDAREX.GameDataMgr.peakTrialData.IsPeakTrialCheckPoint() && !ALDAREX.GameDataMgr.exploreLandData.IsExploreLandCheckPoint()));
        ZEventCenter.DispatchEvent(new ZEvent("EV_FIGHTINGBACK"));
    }

    void OnClickContinueBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseCombatPauseFace();
        ZEventCenter.DispatchEvent(new ZEvent("GAME_PAUSE"));
    }
    //画面质量设置
    void OnClickQualityLowBtn(GameObject go)
    {
        // 0 is low, 1 medium and 2 high; the same value drives the toggle, the saved setting and
        // the event.
        SetGameQuatilyToggle(0);
        ALDAREX.GameDataMgr.playerData.WriteSystemSetData(GameSystermType.gameQuatily, 0);
        ZEventCenter.DispatchEvent(new ZEvent("SET_GAME_QUATILY", 0));
    }

    void OnClickQualityMediumBtn(GameObject go)
    {
        SetGameQuatilyToggle(1);
        ALDAREX.GameDataMgr.playerData.WriteSystemSetData(GameSystermType.gameQuatily, 1);
        ZEventCenter.DispatchEvent(new ZEvent("SET_GAME_QUATILY", 1));
    }

    void OnClickQualityHighBtn(GameObject go)
    {
        SetGameQuatilyToggle(2);
        ALDAREX.GameDataMgr.playerData.WriteSystemSetData(GameSystermType.gameQuatily, 2);
        ZEventCenter.DispatchEvent(new ZEvent("SET_GAME_QUATILY", 2));
    }
    /// <summary>
    /// Lights exactly one toggle for values 0 to 2; any other value leaves all three unlit.
    /// </summary>
    void SetGameQuatilyToggle(int quatily)
    {
        SetGameQuatilyState(view.Sprite_high_selete_sp, view.Label_high_txt, quatily == 2);
        SetGameQuatilyState(view.Sprite_medium_selete_sp, view.Label_medium_txt, quatily == 1);
        SetGameQuatilyState(view.Sprite_low_selete_sp, view.Label_low_txt, quatily == 0);
    }
    //设置每个质量发亮状态和颜色
    void SetGameQuatilyState(UISprite bg, UILabel lb, bool isState)
    {
        bg.spriteName = isState ? "xuanzeanniu_xuanzhong" : "xuanzeanniu_weixuanzhong";
        lb.color = isState ? seleteCor : unSeleteCor;
    }
}
