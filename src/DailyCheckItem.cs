/*
 * Shows one stage entry in the daily challenge info list and handles its enter and sweep buttons.
 * UpdateView picks the stage in one of two ways. If ID is -1 it uses the daily endless level,
 * otherwise it uses ID as a checkpoint id. It then shows a level requirement, a locked text, or
 * some mix of the buttons. Entering stores the stage in levelData.curMapID before calling
 * EnterCheckPoint. Sweeping subscribes to EV_CHPATER_SWEEP and sends the request; ResSweep then
 * unsubscribes and opens the sweep result face.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;
using DRARIRO;
using CEvent;

public class DailyCheckItem : ItemBase
{
    /// <summary>
    /// A value of -1 marks the endless slot, whose stage comes from DailyEndlessLevel; any other
    /// value is used directly as a checkpoint id.
    /// </summary>
    public int ID;

    private UILabel _label_level;
    private GameObject _button_enter;
    private GameObject _button_sweep;

    private UILabel endless_level;

    private CheckPointUnit _checkUnit;

    private JSCEndlessCheckpointCfg curCfg;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        _label_level = mTransform.Find("Label_level").GetComponent<UILabel>();
        endless_level = mTransform.Find("Endless_level").GetComponent<UILabel>();

        _button_enter = mTransform.Find("Button_nandu").gameObject;
        _button_sweep = mTransform.Find("Button_sweep").gameObject;

        UIEventListener.Get(_button_enter).onClick = OnClickEnterBtn;
        UIEventListener.Get(_button_sweep).onClick = OnClickSweepBtn;
    }

    public override void OnDestroy()
    {
        // Destroys the item's own GameObject before the base cleanup, then drops every cached
        // reference.
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();

        _label_level = null;
        _button_enter = null;
        _button_sweep = null;
        endless_level = null;

        _checkUnit = null;

        curCfg = null;
    }

    public void UpdateView(int id)
    {
        ID = id;

        int curIndex = ALDAREX.GameDataMgr.levelData.DailyEndlessLevel;

        // The level index is clamped for the lookup: 101 becomes 100 and 0 becomes 1, so 57 stays
        // 57 and a player at 0 looks up stage 1.
        if (ID == -1)
        {
            int checkPointId = ALDAREX.GameDataMgr.levelData.GetCfgJointId(ALDAREX.GameDataMgr.levelData.curChapterId
                , curIndex == 101 ? 100 : (curIndex == 0 ? 1 : curIndex));
            curCfg = CfgMgr.Instance.GetEndlessCheckpointCfg(checkPointId);
            // curCfg is only set on this path; both click handlers read it again when ID is -1.
            _checkUnit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)curCfg.checkpointid);
        }
        else
        {
            _checkUnit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)ID);
        }

        endless_level.gameObject.SetActive(false);
        // A role level below the stage requirement hides both buttons and shows the required level
        // instead.
        if (_checkUnit.cfg.need_role_level > ALDAREX.GameDataMgr.playerData.Level)
        {
            _label_level.text = JSUtil.FormatUIString(3002, _checkUnit.cfg.need_role_level);
            _button_sweep.gameObject.SetActive(false);
            _button_enter.gameObject.SetActive(false);
        }
        else
        {
            if (_checkUnit.state != 0)
            {
                if (ID == -1)
                {
                    // Inside this branch state is never 0, so the label is always cleared and
                    // endless_level always shown.
                    _label_level.text = _checkUnit.state != 0 ? "" : JSUtil.FormatUIString(3031);
                    endless_level.gameObject.SetActive((uint)_checkUnit.state != 0);
                    endless_level.text = JSUtil.FormatUIString(600303, curIndex == 101 ? 100 : curIndex);

                    // Sweep needs an index above 1. Enter stays visible while the index is within
                    // GetEndlessCheckMax for this stage's types, so a max of 100 with index 101
                    // hides it.
                    _button_sweep.gameObject.SetActive(curIndex > 1 && (uint)_checkUnit.state != 0);
                    _button_enter.gameObject.SetActive(curIndex <= ALDAREX.GameDataMgr.levelData.GetEndlessCheckMax(_checkUnit.cfg.bigType, _checkUnit.cfg.child_type)  && (uint)_checkUnit.state != 0);
                }
                else
                {
                    _label_level.text = "";
                    // For normal stages sweep and enter are exclusive: exactly one of them is
                    // shown.
                    _button_sweep.gameObject.SetActive(ALDAREX.LevelMgr.IsSweepOpening(_checkUnit, false, false));
                    _button_enter.gameObject.SetActive(!ALDAREX.LevelMgr.IsSweepOpening(_checkUnit, false, false));
                }
            }
            else
            {
                // A state of 0 counts as not unlocked, so text 3031 is shown and both buttons are
                // hidden.
                _label_level.text = JSUtil.FormatUIString(3031);
                _button_sweep.gameObject.SetActive(false);
                _button_enter.gameObject.SetActive(false);
            }
        }
    }

    private void OnClickEnterBtn(GameObject go)
    {
        // The stored value is what gets passed to EnterCheckPoint; if it comes out as 0 the call
        // is skipped.
        ALDAREX.GameDataMgr.levelData.curMapID = (uint)(ID == -1 ? curCfg.checkpointid : ID);

        FunctionFightType functionFightType = FunctionFightType.FFT_None;
        if(ID == -1)
        {
            functionFightType = FunctionFightType.FFT_DailyEndless;

            // Endless runs pass their drop coefficient and buff through levelData, so these are
            // written before entering.
            ALDAREX.GameDataMgr.levelData.DailyEndlessDropCoefficient = curCfg.reward_k;
            ALDAREX.GameDataMgr.levelData.recordDailyEndlessBuff = curCfg.buff;
        }

        if(ALDAREX.GameDataMgr.levelData.curMapID > 0)
            ALDAREX.LevelMgr.EnterCheckPoint(ALDAREX.GameDataMgr.levelData.curMapID, "", COUNTRY.NONE, OFFICE_NAME.NONE, "", 0, 0, "", false, functionFightType);
    }

    private void OnClickSweepBtn(GameObject go)
    {
        if(_checkUnit == null)
        {
            return;
        }

        // If the CanEnterCP_action check fails, the click ends without sending a request.
        if(!ALDAREX.LevelMgr.CanEnterCP_action(_checkUnit, 1, true))
        {
            return;
        }

        // The listener is added before the request so the reply is caught; ResSweep removes it
        // again, so each subscription handles one reply.
        ZEventCenter.AddEventListener("EV_CHPATER_SWEEP", ResSweep);
        ALDAREX.GameDataMgr.levelData.curMapID = (uint)(ID == -1 ? curCfg.checkpointid : ID);
        MsgLevel.Instance.ReqChapterSweep(ALDAREX.GameDataMgr.levelData.curMapID, 1, 1);
        //扫荡每次1次 可以扫荡n次
    }

    private void ResSweep(ZEvent ev)
    {
        ALDAREX.FaceCenter.CloseDailyDekaronInfoFace();
        ZEventCenter.RemoveEventListener("EV_CHPATER_SWEEP", ResSweep);
        // ev.arg is cast to the list of sweep results, which is stored before the sweep face
        // opens.
        ALDAREX.GameDataMgr.levelData.SweepDataList = (List<ResChapterFinishData>)ev.arg;
        ALDAREX.FaceCenter.OpenSceneSweepFace(_checkUnit, 1, 0, 0);
    }
}
