/*
 * Shows the end-of-stage panel for ordinary, GVE, peak trial and explore-land stages: clear time,
 * copper earned and item rewards. OnOpen reads the stage type from game data and, when SetData
 * asked for it, sends the matching finish request. The "FightWinData" event then runs UpdatePanel,
 * which schedules the time and copper animations and builds one popping icon per reward item.
 * Delayed call ids and added tweens are recorded, so OnClose can stop and remove them.
 */
using System.Collections.Generic;
using UnityEngine;
using ZMG;

public class TaixuFinishFaceMdt : UI.MediatorBase<TaixuFinishUIPanel>
{

    private List<InstanceIconItem> iconList = new List<InstanceIconItem>();

    /// <summary>
    /// Tweens added to reward icons, destroyed in OnClose.
    /// </summary>
    private List<UITweener> tweenList = new List<UITweener>();

    /// <summary>
    /// Ids of pending delayed calls, stopped in OnClose.
    /// </summary>
    public List<uint> _delayIds = new List<uint>();

    private bool IsReqCheckFinish;
    private bool IsGveCheckPoint;//是否是gve关卡
    private bool IsPeakTrialCheckPoint;//是否是巅峰试炼关卡
    private bool IsExploreLandCheckPoint;//是否是 探索秘境
    private TweenAlpha gveTa;
    /// <summary>
    /// Copper count-up and time typewriter components, found or added in OnInit and destroyed in
    /// OnDestroy.
    /// </summary>
    private RollNumber roll;
    private LabelWriteEffect we;

    /// <summary>
    /// Argument 0, cast to bool, says whether OnOpen should send the stage finish request.
    /// </summary>
    public override void SetData(params object[] datas)
    {
        if (datas != null && datas.Length != 0)
        {
            IsReqCheckFinish = (bool)datas[0];
        }
      
    }
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.TaixuFinishFace);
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
    /// Reuses the count-up and typewriter components if the labels already have them, and adds them
    /// otherwise.
    /// </summary>
    public override void OnInit()
    {
        roll = view.Label_copper_txt.GetComponent<RollNumber>();
        if (null == roll)
        {
            roll = view.Label_copper_txt.gameObject.AddComponent<RollNumber>();
        }

        we = view.Label_time_txt.GetComponent<LabelWriteEffect>();
        if (null == we)
        {
            we = view.Label_time_txt.AddComponent<LabelWriteEffect>();
        }

        gveTa = view.GveBuff_go.GetComponent<TweenAlpha>();

        //fullmask
        JSUtil.SetAnchor(view.mTransform.Find("Texture_BJ").GetComponent<UITexture>(), 256, -552, -2, 2, go);
        JSUtil.SetAnchor(view.mTransform.Find("background").GetComponent<UITexture>(), 540, -540, -2, 2, go);
        UIEventListener.Get(view.Button_back_go).onClick = OnClickBackBtn;
        UIEventListener.Get(view.Button_exit_go).onClick = OnClickExitBtn;
        UIEventListener.Get(view.Button_hurt_go).onClick = OnHurtRecordClick;
    }

    public override void OnOpen()
    {
        CEvent.ZEventCenter.AddEventListener("FightWinData", this.UpdatePanel);
        IsGveCheckPoint = GveData.IsGveCheckPoint((int)ALDAREX.GameDataMgr.levelData.curMapID);
        IsPeakTrialCheckPoint = ALDAREX.GameDataMgr.peakTrialData.IsPeakTrialCheckPoint();
        IsExploreLandCheckPoint = ALDAREX.GameDataMgr.exploreLandData.IsExploreLandCheckPoint();

        view.GveBuff_go.SetActive(false);
        // The exit button appears only in peak trial stages; other stages use the back button
        // alone.
        view.Button_exit_go.SetActive(IsPeakTrialCheckPoint);

        // The request flag is cleared first, so each SetData sends at most one request. The
        // branches are checked in order, so a GVE stage never sends the peak trial, explore-land
        // or default request.
        if (IsReqCheckFinish)
        {
            IsReqCheckFinish = false;
            if (IsGveCheckPoint)
            {
                // A GVE stage schedules the time text here directly, without waiting for
                // UpdatePanel.
                _delayIds.Add(BehaviourUtil.DelayCall(1.6f, AddTimeAnimation));
                JSCGVECheckpointCfg cfg = CfgMgr.Instance.GetGVECheckpointCfg((int)ALDAREX.GameDataMgr.levelData.curMapID);
                if (cfg.win_buff != 0)
                {
                    view.GveBuff_go.SetActive(true);
                    JSCBuffCfg buffCfg = CfgMgr.Instance.GetBuffCfg(cfg.win_buff);
                    view.buffName_txt.text = cfg.buff_name;
                    view.buffTime_txt.text = JSUtil.FormatUIString(58005, cfg.buff_time);
                    // buff_checkpoint is a string in config; it is parsed to an int to look up the
                    // checkpoint name.
                    view.buffDes_txt.text = CfgMgr.Instance.GetGVECheckpointCfg(int.Parse(cfg.buff_checkpoint)).name + "：";
                    // para1 / 100 is integer division when para1 is an integer, so 1550 shows 15.
                    // A missing buff config shows -1.
                    view.buffPre_txt.text = JSUtil.FormatUIString(200315, buffCfg == null ? -1 : buffCfg.para1 / 100);

                    if (gveTa != null)
                    {
                        gveTa.ResetToBeginning();
                        gveTa.enabled = true;
                    }
                }
            }
            else if (IsPeakTrialCheckPoint)
            {
                MsgPeakTrial.Instance.ReqBattleFinish(ALDAREX.GameDataMgr.levelData.curMapID);
            }
            else if (IsExploreLandCheckPoint)
            {
                EDebug.Log("执行探索秘境的内容", false);
                MsgExploreLand.Instance.ReqEndEvent(ALDAREX.GameDataMgr.exploreLandData.CurSelFogPos, ALDAREX.GameDataMgr.exploreLandData.CurSelType);
            }
            else
            {
                GameMgr.instance.ReqCheckFinish();
            }
        }
    }

    /// <summary>
    /// Clears the stage flags and the peak trial request flag, unsubscribes, stops every pending
    /// delayed call and destroys the added tweens, so nothing fires after the panel closes.
    /// </summary>
    public override void OnClose()
    {
        IsGveCheckPoint = false;
        IsPeakTrialCheckPoint = false;
        IsExploreLandCheckPoint = false;
        ALDAREX.GameDataMgr.peakTrialData.IsReq16471 = false;

        CEvent.ZEventCenter.RemoveEventListener("FightWinData", this.UpdatePanel);
        for (int i = 0; i < _delayIds.Count; i++)
        {
            BehaviourUtil.StopCoroutine(_delayIds[i]);
        }
        _delayIds.Clear();

        for (int i = 0; i < tweenList.Count; i++)
        {
            if (tweenList[i] != null)
            {
                Object.Destroy(tweenList[i]);
            }
        }
        tweenList.Clear();
    }

    /// <summary>
    /// Destroys the count-up and typewriter components even when OnInit found them on the labels
    /// rather than adding them.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        UI.ItemBase.ClearItemBase<InstanceIconItem>(this.iconList);
        gveTa = null;
        if (roll != null)
        {
            Object.Destroy(roll);
        }
        roll = null;
        if (we != null)
        {
            Object.Destroy(we);
        }
        we = null;
    }

    /// <summary>
    /// Schedules the time text at 1.6 s and the copper count at 2.1 s. It clones one icon per
    /// reward into the grid; each icon starts at scale zero and gets its pop tween once its type is
    /// set.
    /// </summary>
    private void UpdatePanel(CEvent.ZEvent zv)
    {
        if (IsPeakTrialCheckPoint)
        {
            MsgPeakTrial.Instance.ReqPeakTrialFace();
        }
        _delayIds.Add(BehaviourUtil.DelayCall(2.1f, AddCopperAnimation));
        _delayIds.Add(BehaviourUtil.DelayCall(1.6f, AddTimeAnimation));

        if (ALDAREX.LevelMgr.resFinishData != null)
        {
            for (int i = 0; i < ALDAREX.LevelMgr.resFinishData.itemList.Count; i++)
            {
                GameObject Inicon_inicon = GameObject_Instantiate.Instantiate(view.Inicon_inicon.gameObject);
                GameObject_Hierarchy.ChangeParent(Inicon_inicon, view.Grid_grd.gameObject, true);
                InstanceIconItem iconItem = new InstanceIconItem(Inicon_inicon, IconType.Icon_goods);
                iconList.Add(iconItem);
                // The index is passed through SetIconType, so the callback reads the matching
                // entry of itemList.
                iconItem.SetIconType(i, delegate (int ii) {
                    iconItem.GoodsIcon.mTransform.localScale = Vector3.zero;
                    iconItem.GoodsIcon.Initialize(ALDAREX.LevelMgr.resFinishData.itemList[ii].id);
                    iconItem.GoodsIcon.SetGoodNum(ALDAREX.LevelMgr.resFinishData.itemList[ii].num);

                    AddTweenAnimation(iconItem.GoodsIcon.mTransform.gameObject);

                });
            }
            // Asks the grid to lay out the new clones.
            view.Grid_grd.repositionNow = true;
        }
    }



    /// <summary>
    /// Shows the remaining time as minutes and seconds: maxTime - time of 125 gives 2 and 5. GVE
    /// stages use their own format. In explore-land stages the label is hidden, but the text still
    /// plays.
    /// </summary>
    private void AddTimeAnimation()
    {
        view.Label_time_txt.gameObject.SetActive(!IsExploreLandCheckPoint);
        int show_time = GameMgr.instance.maxTime - GameMgr.instance.time;
        string s = "";
        if (IsGveCheckPoint)
        {
            s = JSUtil.FormatUIString(200324, show_time / 60, show_time % 60);
        }
        else
        {
            s = JSUtil.FormatUIString(407, show_time / 60, show_time % 60);
        }
        we.Play(s, 0.02f);
    }

    /// <summary>
    /// Starts the label at "0" and rolls it to addCopper over 0.4 s; DelaySetRollNum then sets the
    /// final text. Peak trial and explore-land stages hide the copper icon.
    /// </summary>
    private void AddCopperAnimation()
    {
        view.Label_copper_txt.text = "0";
        if (ALDAREX.GameDataMgr.peakTrialData.IsPeakTrialCheckPoint() || IsExploreLandCheckPoint)
        {
            view.Sprite_copper_go.SetActive(false);
        }
        else
        {
            view.Sprite_copper_go.SetActive(true);
        }

        roll.MoveTo(0.4f, 0, 0, (int)ALDAREX.LevelMgr.resFinishData.addCopper);
        JSUtil.DelaySetRollNum(0.4f, roll, view.Label_copper_txt, ALDAREX.LevelMgr.resFinishData.addCopper.ToString());
        view.Grid_reward_grd.repositionNow = true;

    }



    /// <summary>
    /// Finds the icon's position by matching its parent with a list item root; with no match the
    /// index stays 0. Each icon then scales from 0 to 1 and spins 360° over 0.3 s, starting at
    /// waittime + index * 0.3 s, with a sound at the same moment. Icon 2 outside explore-land
    /// starts at 2.5 + 0.6 = 3.1 s.
    /// </summary>
    private void AddTweenAnimation(GameObject go)
    {
        float waittime = IsExploreLandCheckPoint ? 0.5f : 2.5f;
        int index = 0;
        for (int i = 0; i < iconList.Count; i++)
        {
            if (iconList[i].mTransform.gameObject == go.transform.parent.gameObject)
            {
                index = i;
            }
        }
        TweenScale gs = go.AddComponent<TweenScale>();
        gs.from = Vector3.zero;
        gs.to = Vector3.one;
        gs.delay = waittime + index * 0.3f;
        gs.duration = 0.3f;
        gs.PlayForward();
        _delayIds.Add(BehaviourUtil.DelayCall(waittime + index * 0.3f, delegate ()
         {
             ZMG.SoundMgr.PlaySound(248);
         }));
        tweenList.Add(gs);
        TweenRotation tr = go.AddComponent<TweenRotation>();
        tr.from = Vector3.zero;
        tr.to = new Vector3(0, 0, 360);
        tr.delay = waittime + index * 0.3f;
        tr.duration = 0.3f;
        tr.PlayForward();
        tweenList.Add(tr);
    }

    private void OnClickBackBtn(GameObject go)
    {
        // In a peak trial the back button does nothing until IsReq16471 is true. Then it exits if
        // there is an award, shows a prompt if the needed team is empty, and otherwise re-enters
        // the current peak trial checkpoint.
        if (IsPeakTrialCheckPoint)
        {
           
            if (ALDAREX.GameDataMgr.peakTrialData.IsReq16471)
            {
                if (ALDAREX.GameDataMgr.peakTrialData.isHaveAward)
                {
                    ALDAREX.GameDataMgr.levelData.ExitCheckPoint();
                }
                else
                {
                    if (ALDAREX.GameDataMgr.peakTrialData.GetFightingTeam(ALDAREX.GameDataMgr.peakTrialData.peakTrialInfo.curNeedTeam).Length == 0)
                    {
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.PROMPT, 0, JSUtil.FormatUIString(600449));
                    }
                    else
                    {
                        ALDAREX.GameDataMgr.levelData.EnterCheckPoint((int)ALDAREX.GameDataMgr.peakTrialData.peakTrialInfo.curcustomID,FunctionFightType.FFT_PeakTrial);
                    }
                }
            } 
        }
        else
        {
            ALDAREX.GameDataMgr.levelData.ExitCheckPoint();
        }
      
    }

    private void OnClickExitBtn(GameObject go)
    {
        ALDAREX.GameDataMgr.levelData.ExitCheckPoint();
    }


    private void OnHurtRecordClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHurtRecordFace();
    }

}
