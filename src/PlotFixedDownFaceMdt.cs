/*
 * Plays a scripted dialogue in a panel with two fixed speaker slots. Each PlayPlot call takes
 * entry plotCount from PlotManager.PlotFileList and activates the slot whose position equals the
 * entry's index. It then loads the entry's model through UIModelDisplayMgr, writes the name and
 * text, and schedules itself again. When the list is used up, OnJumpPlot ends the plot through
 * PlotMgr. A GAMELOST event also ends it early. OnClose cancels pending calls and resets the
 * counters, so reopening starts from the first entry.
 */
using CEvent;
using UI;
using UnityEngine;
using System.Collections.Generic;
using ZMG;

public class PlotFixedDownFaceMdt : MediatorBase<PlotUI_fixed_downPanel>
{
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.PlotFace_fixed_down);
        }
    }

    /// <summary>
    /// Position 0 holds the Obj_PloatItem01 slot and position 1 holds Obj_PloatItem02. PlayPlot
    /// selects a slot by the entry's index value.
    /// </summary>
    List<PlotItem_fixed_down> sfList = new List<PlotItem_fixed_down>();

    public override void OnInit()
    {
        PlotItem_fixed_down sdItem1 = new PlotItem_fixed_down();
        sdItem1.OnAwake(view.Obj_PloatItem01_go);

        PlotItem_fixed_down sdItem2 = new PlotItem_fixed_down();
        sdItem2.OnAwake(view.Obj_PloatItem02_go);

        sfList.Add(sdItem1);
        sfList.Add(sdItem2);

        UIEventListener.Get(view.Button_next_btn.gameObject).onClick = OnClickNext;
        UIEventListener.Get(view.Button_jump_go).onClick = OnJumpPlot;
    }

    /// <summary>
    /// State for the entry on screen. LoadModelFinish reads it when the model load completes.
    /// </summary>
    PlotManager.stFile curStFile = null;
    PlotItem_fixed_down curItem = null;
    /// <summary>
    /// Delay handles are kept so that OnClose and OnClickNext can cancel a pending PlayPlot.
    /// </summary>
    uint playNextDelayId;
    uint playDelayId;
    int plotCount;
    int modelID;
    /// <summary>
    /// Goes false on close so a model load that finishes afterwards does nothing.
    /// </summary>
    bool IsPanelState;

    public override void OnOpen()
    {
        IsPanelState = true;

        for (int i = 0; i < sfList.Count; ++i)
        {
            sfList[i].Init();
        }

        // The first entry is set up before PLOT_START is dispatched.
        PlayPlot();

        ZEventCenter.DispatchEvent(new ZEvent("PLOT_START", PlotManager.plot.id));
        ZEventCenter.DispatchEvent(new ZEvent("UI_TILE_VISIBLE", false));
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("GAMELOST", OnGameLose);

        BehaviourUtil.StopCoroutine(playNextDelayId);
        BehaviourUtil.StopCoroutine(playDelayId);

        IsPanelState = false;
        curStFile = null;
        curItem = null;
        plotCount = 0;
        modelID = 0;

        for (int i = 0; i < sfList.Count; ++i)
        {
            sfList[i].Clear();
        }

        ZEventCenter.DispatchEvent(new ZEvent("UI_TILE_VISIBLE", true));
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemBase.ClearItemBase(sfList);
        if (curItem != null)
        {
            curItem.OnDestroy();
        }
        curItem = null;
    }

    private void OnClickNext(GameObject go)
    {
        if (curItem == null)
        {
            return;
        }

        // Once the text has finished, a click cancels the auto-advance and plays the next entry at
        // once. Before that, the first click completes the text, and the next entry follows 2
        // seconds later in place of the scheduled auto-advance.
        if (curItem.IsDuihuaEnd)
        {
            BehaviourUtil.StopCoroutine(playNextDelayId);
            BehaviourUtil.StopCoroutine(playDelayId);
            PlayPlot();
        }
        else
        {
            curItem.CloseTanzi();
            BehaviourUtil.StopCoroutine(playNextDelayId);
            playDelayId = BehaviourUtil.DelayCall(2.0f, PlayPlot);
        }
    }

    bool isBreak = false;

    private void OnJumpPlot(GameObject go)
    {
        // A jump happens only on a real button click (go is non-null) in a checkpoint whose
        // bigType is 11. Internal calls pass null and never jump. A jump sends JUMP_STORY instead
        // of PLOT_END.
        bool isJump = go != null && SceneMgr.checkPoint.bigType == 11;
        ZEventCenter.RemoveEventListener("GAMELOST", OnGameLose);
        if (!isJump)
        {
            ZEventCenter.DispatchEvent(new ZEvent("PLOT_END", PlotManager.plot.id));
        }
        ALDAREX.PlotMgr.Close();

        // isBreak is set by OnGameLose so that a loss ends the plot without closing the dialogue
        // guide.
        if (!isBreak && ALDAREX.GuideMgr.CanCloseGuide(GuideFunctionType.dialogue))
        {
            ALDAREX.GuideMgr.CloseGuide();
        }
        if (isJump)
        {
            ALDAREX.GuideMgr.isJump= isJump;
            ZEventCenter.DispatchEvent(new ZEvent(SceneMgr.JUMP_STORY));
        }
    }

    private void PlayPlot()
    {
        // Added on every entry. OnJumpPlot and OnClose remove it.
        ZEventCenter.AddEventListener("GAMELOST", OnGameLose);

        // Example: with 3 entries, calls at plotCount 0, 1 and 2 play them, and the call at 3 ends
        // the plot.
        if (plotCount >= PlotManager.PlotFileList.Count)
        {
            OnJumpPlot(null);
            return;
        }

        int plotIndex = PlotManager.PlotFileList[plotCount].index;
        sfList[0].mTransform.gameObject.SetActive(plotIndex == 0);
        sfList[1].mTransform.gameObject.SetActive(plotIndex == 1);

        curStFile = PlotManager.PlotFileList[plotCount];
        curItem = sfList[plotIndex];
        modelID = PlotManager.PlotFileList[plotCount].id;

        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.IT_PlotFace, modelID, LoadModelFinish, PlotManager.PlotFileList[plotCount].isHero);

        sfList[plotIndex].SetName(PlotManager.PlotFileList[plotCount].name);
        sfList[plotIndex].SetFile(PlotManager.PlotFileList[plotCount].file);

        // Must follow SetFile, which computes DuihuaTime. Example: a 20-character text gives
        // DuihuaTime 2, so the next entry starts after 5 seconds.
        playNextDelayId = BehaviourUtil.DelayCall(sfList[plotIndex].DuihuaTime + 3.0f, PlayPlot);
        ++plotCount;

        // In auto guide, the jump button click is simulated 0.1 seconds later, which skips the
        // plot. This delay is not tracked for cancelling.
        if (GuideMgr.isAutoGuide)
        {
            BehaviourUtil.DelayCall(0.1f, ()=> {
                UIEventListener cc = UIEventListener.Get(view.Button_jump_go);
                cc.onClick(view.Button_jump_go);
            });
        }
    }

    public void OnGameLose(ZEvent e)
    {
        // isBreak is true only for the duration of the nested OnJumpPlot call.
        isBreak = true;
        OnJumpPlot(null);
        isBreak = false;
    }

    void LoadModelFinish()
    {
        if (false == IsPanelState)
            return;
        Vector3 modelEulers = Vector3.zero;
        Vector3 modelPosition = new Vector3(curStFile.posX, curStFile.posY, 0);
        float modelSize = curStFile.scale;
        if (curStFile.isHero)
        {
            HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)modelID);
            if (heroUnit == null)
            {
                EDebug.Log(EString.EFormat("hero表中找不到ID：{0}的武将。", modelID));
                // With no hero data, the model is left at its default transform and animation.
                return;
            }
            // Y rotation is the entry's rotY minus 180, so a rotY of 180 gives 0. X and Z come
            // from the hero's offset.
            modelEulers = new Vector3(heroUnit.OffsetRot.x, curStFile.rotY - 180, heroUnit.OffsetRot.z);

        }
        else
        {
           JSCMonstersCfg monstersCfg = CfgMgr.Instance.GetMonstersCfg(modelID);
            if (monstersCfg == null)
            {
                EDebug.Log(EString.EFormat("monster表中找不到ID：{0}的武将。", modelID));
                return;
            }
            modelEulers = new Vector3(monstersCfg.offsetRob.GetVector3().x, curStFile.rotY - 180, monstersCfg.offsetRob.GetVector3().z);
        }
        UIModelDisplayMgr.Instance.SetTransform(modelPosition, modelEulers, UIModelDisplayType.IT_PlotFace, modelID, modelSize);
        UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.IT_PlotFace, modelID, curStFile.isHero);
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.IT_PlotFace, modelID, curStFile.ani, curStFile.isHero);
    }
}
