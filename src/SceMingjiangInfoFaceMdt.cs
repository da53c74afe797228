/*
 * Shows the detail view of the checkpoint for levelData.curMapID: monster name, country and
 * rotatable model, player power against the recommended power, the first-clear drop, copper, exp,
 * reward icons and action cost. Buttons close the view, open team selection, enter the checkpoint,
 * or sweep once. Loading the model is asynchronous: LoadModelFinish stores the monster config and
 * enables ZUpdate, which plays a random one-shot animation every 5 seconds. A sweep is a chain of
 * steps: the click runs its checks and sends the request, ResSweep stores the results and asks for
 * the remaining enter count, and ResMingjiangceRest opens the sweep face. OnClose removes both
 * chain listeners in case the panel closes partway through.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;
using ZMG;
using Ixlarel.Asset;

/// <summary>
/// 名将策详细界面
/// </summary>
public class SceMingjiangInfoFaceMdt : MediatorBase<MingjiangceInfoUIPanel>, IZUpdate
{
    /// <summary>
    /// Refreshed by every UpdatePanel call; the sweep steps read it and pass it to the sweep face.
    /// </summary>
    private CheckPointUnit _curCheckPoint;

    /// <summary>
    /// One wrapper per grid child, created once; the child count caps how many reward icons can
    /// show.
    /// </summary>
    List<InstanceIconItem> _rewardList = new List<InstanceIconItem>();

    #region monsters
    /// <summary>
    /// Assigned only in LoadModelFinish. ZUpdate reads its id only after isPlayAnimation becomes
    /// true, which happens after that assignment.
    /// </summary>
    private JSCMonstersCfg monsterCfg;
    /// <summary>
    /// Seconds accumulated since the last random animation.
    /// </summary>
    private float time;
    private bool isPlayAnimation;
    #endregion

    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.SceMingjiangceFace); } }

    public override void OnInit()
    {
        // Attaches a team-setup notify marker to the buzhen button at the given offset.
        RegisterNotifyEvent();
        for (int i = 0; i < view.Grid_reward_grd.transform.childCount; i++)
        {
            InstanceIconItem icon = new InstanceIconItem(view.Grid_reward_grd.transform.GetChild(i), IconType.Icon_goods);
            _rewardList.Add(icon);
        }

        UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;
        UIEventListener.Get(view.Button_buzhen_go).onClick = OnClickBuzhenBtn;
        UIEventListener.Get(view.Button_enter_go).onClick = OnClickEnterBtn;
        UIEventListener.Get(view.Button_sweep_go).onClick = OnClickSweepBtn;
    }

    public override void OnOpen()
    {
        // The texture is bound before UpdatePanel attaches the model, and unbound in OnClose.
        view.Texture_hero_fbx.Bind();
        // Stops ZUpdate from animating until the new model has finished loading.
        isPlayAnimation = false;
        AllUpdate.AddUpdate(this);
        UpdatePanel();
    }

    public override void OnClose()
    {
        view.Texture_hero_fbx.UnBind();
        // Removes any listeners a half-finished sweep chain left behind.
        CEvent.ZEventCenter.RemoveEventListener("EV_CHPATER_SWEEP", ResSweep);
        CEvent.ZEventCenter.RemoveEventListener("EV_MINGJIANGCE_ENTER_COUNT", ResMingjiangceRest);
        AllUpdate.RemoveUpdate(this);
        isPlayAnimation = false;
    }

    public override void OnDestroy()
    {
        // Each icon is cleared before the list itself is emptied.
        for (int i = 0; i < _rewardList.Count; i++)
        {
            _rewardList[i].Clear();
        }
        _rewardList.Clear();
        base.OnDestroy();
    }

    void RegisterNotifyEvent()
    {
        List<NotifyType> types = new List<NotifyType>();
        types.Add(NotifyType.NT_heroSetTeam);//英雄编队
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_buzhen_go, 40, types, new Vector3(90, 25));
    }

    void ResRefreshData(CEvent.ZEvent ev)
    {
        int count = _curCheckPoint.state == CHECK_POINT_STATE.NOT_OPEN ? _curCheckPoint.cfg.maxSweepCount : ALDAREX.GameDataMgr.levelData.enter_surp_cound;
        view.Label_enter_count_txt.text = EString.EFormat("{0}/{1}", count, _curCheckPoint.cfg.maxSweepCount);
    }

    /// <summary>
    /// 扫荡
    /// </summary>
    void ResSweep(CEvent.ZEvent ev)
    {
        // A one-shot listener; it is removed before it does anything else.
        CEvent.ZEventCenter.RemoveEventListener("EV_CHPATER_SWEEP", ResSweep);
        // The event argument is the list of sweep results, kept in levelData for later use.
        ALDAREX.GameDataMgr.levelData.SweepDataList = (List<ResChapterFinishData>)ev.arg;
        CEvent.ZEventCenter.AddEventListener("EV_MINGJIANGCE_ENTER_COUNT", ResMingjiangceRest);
        // The second step: the remaining enter count is requested, and its response triggers
        // ResMingjiangceRest.
        MsgLevel.Instance.ReqMingjiangceEnterCount();
    }

    /// <summary>
    /// 剩余次数
    /// </summary>
    void ResMingjiangceRest(CEvent.ZEvent ev)
    {
        CEvent.ZEventCenter.RemoveEventListener("EV_MINGJIANGCE_ENTER_COUNT", ResMingjiangceRest);
        // Opens the sweep face with the current checkpoint and 1, the same count the sweep request
        // used.
        ALDAREX.FaceCenter.OpenSceneSweepFace(_curCheckPoint, 1);
    }

    void UpdatePanel()
    {
        _curCheckPoint = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(ALDAREX.GameDataMgr.levelData.curMapID);

        // npcArr is parsed to ints, and the first id picks the monster shown, so the array needs
        // at least one entry.
        int[] idArray = JSUtil.GetArticle_Int(_curCheckPoint.cfg.npcArr);

        JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(idArray[0]);
        view.Label_name_txt.text = JSUtil.GetPurpleTxt(monsterCfg.name);
        

        // Loads asynchronously; LoadModelFinish runs when the model is ready.
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType._UIModelType_HeroTujian, monsterCfg.id, LoadModelFinish);

        view.Label_des_txt.text = _curCheckPoint.cfg.des;
        view.Sprite_country_sp.spriteName = HeroData.GetHeroCountry((HERO_COUNTRY)monsterCfg.country);
        // The player's power shows green when it meets or exceeds the recommended power and red
        // otherwise; for example, recommended 5000 with player 4800 gives a red "4800".
        view.Label_zhanli_txt.text = _curCheckPoint.cfg.power <= ALDAREX.GameDataMgr.playerData.Power ? JSUtil.GetGreenTxt(ALDAREX.GameDataMgr.playerData.Power.ToString()) : JSUtil.GetRedTxt(ALDAREX.GameDataMgr.playerData.Power.ToString());
        view.Label_tuijian_zhanli_txt.text = _curCheckPoint.cfg.power.ToString();

        view.Sprite_shoucitongguan_sp.spriteName = CfgMgr.Instance.GetItemCfg(_curCheckPoint.cfg.firsttimedrop).largeIcon;
        view.Label_shoucitongguan_txt.text = _curCheckPoint.cfg.firsttimedropnum.ToString();
        // The first-completion label shows only in the FIRST_COMPLETED state.
        view.Label_first_finish_txt.gameObject.SetActive(_curCheckPoint.state == CHECK_POINT_STATE.FIRST_COMPLETED);

        view.Label_tongguan_copper_txt.text = EString.EFormat("{0}", _curCheckPoint.cfg.copper);
        view.Label_tongguan_exp_txt.text = EString.EFormat("{0}", _curCheckPoint.cfg.exp);
        int[] rewardIdArray = JSUtil.GetArticle_Int(_curCheckPoint.cfg.rewardArr);
        // Reward ids fill the slots in order and unused slots are cleared; with 5 slots and 3 ids,
        // slots 0–2 get icons and 3–4 are cleared, and ids beyond the slot count are not shown.
        for (int i = 0; i < _rewardList.Count; i++)
        {
            if (i < rewardIdArray.Length)
                _rewardList[i].SetIconType((uint)rewardIdArray[i], icon => { ((UI_Icon_goods)icon).SetTipsFace(); });
            else
                _rewardList[i].Clear();
        }

        view.Label_action_txt.text = _curCheckPoint.cfg.action.ToString();//体力消耗
        // The sweep button's visibility uses IsSweepOpening with false as its second argument,
        // while the click handler calls it with one argument.
        view.Button_sweep_go.SetActive(ALDAREX.LevelMgr.IsSweepOpening(_curCheckPoint, false));
    }

    void LoadModelFinish()
    {
        // npcArr is parsed again to reach the same first monster, this time stored in the field
        // that ZUpdate uses.
        int[] idArray = JSUtil.GetArticle_Int(_curCheckPoint.cfg.npcArr);
        monsterCfg = CfgMgr.Instance.GetMonstersCfg(idArray[0]);

        UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType._UIModelType_HeroTujian, monsterCfg.id);
        UIModelDisplayMgr.Instance.SetTransform(JSUtil.GetVector3(monsterCfg.offsetPos), JSUtil.GetVector3(monsterCfg.offsetRob),
            UIModelDisplayType._UIModelType_HeroTujian, monsterCfg.id, monsterCfg.offsetScale);
        UIModelDisplayMgr.Instance.RelationSpin(view.Texture_hero_fbx.transform.GetComponent<SpinWithMouse>(), UIModelDisplayType._UIModelType_HeroTujian, monsterCfg.id);
        UIModelDisplayMgr.Instance.PlayMonsterAniamtion(UIModelDisplayType._UIModelType_HeroTujian, monsterCfg.id, AnimationRunner.AniType.loop);

        // From here on, ZUpdate starts its timed idle animations.
        isPlayAnimation = true;
    }
    public void ZUpdate()
    {
        if (!isPlayAnimation)
            return;
        // Every 5 seconds the timer resets, and the integer Random.Range(0, 3) gives 0, 1 or 2,
        // because the upper bound is excluded; each value picks one of three one-shot clips.
        time += Time.deltaTime;
        if (time > 5.0f)
        {
            time = 0;
            switch (UnityEngine.Random.Range(0, 3))
            {

                case 0:
                    UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType._UIModelType_HeroTujian, monsterCfg.id, "active", false);
                    break;
                case 1:
                    UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType._UIModelType_HeroTujian, monsterCfg.id, "passive1", false);
                    break;
                case 2:
                    UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType._UIModelType_HeroTujian, monsterCfg.id, "passive2", false);
                    break;

            }
        }
    }

    void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseSceneMingjiangceInfoFace();
    }

    void OnClickBuzhenBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenTeamSelectFace(0);
    }

    void OnClickEnterBtn(GameObject go)
    {
        ALDAREX.LevelMgr.EnterCheckPoint(ALDAREX.GameDataMgr.levelData.curMapID);
    }

    void OnClickSweepBtn(GameObject go)
    {
        // A 1-second lockout shared through levelData: a click during it only shows an error text,
        // and the delayed call below lifts it.
        if (!ALDAREX.GameDataMgr.levelData.CanMingJianClick)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_TEXT, 0, JSUtil.FormatUIString(50124));
            return;
        }

        ALDAREX.GameDataMgr.levelData.CanMingJianClick = false;
        BehaviourUtil.DelayCall(1,
        () =>
        {
            ALDAREX.GameDataMgr.levelData.CanMingJianClick = true;
        });


        // The checkpoint gets the current remaining count before the checks run.
        _curCheckPoint.surpEnterCount = (uint)ALDAREX.GameDataMgr.levelData.enter_surp_cound;
        // The checks run in order, and any failure returns without a request; the lockout still
        // ends when its timer fires.
        if (!ALDAREX.LevelMgr.IsSweepOpening(_curCheckPoint)) return;
        if (!ALDAREX.LevelMgr.CanEnterCP_bigCount(_curCheckPoint, 1)) return;
        if (!ALDAREX.LevelMgr.CanEnterCP_count(_curCheckPoint, 1)) return;
        if (!ALDAREX.LevelMgr.CanEnterCP_action(_curCheckPoint, 1)) return;

        // The listener is added before the request is sent, so the response is caught.
        CEvent.ZEventCenter.AddEventListener("EV_CHPATER_SWEEP", ResSweep);
        // The count is lowered locally right away and clamped at zero, so 0 becomes -1 and then 0.
        ALDAREX.GameDataMgr.levelData.enter_surp_cound -= 1;
        if (ALDAREX.GameDataMgr.levelData.enter_surp_cound < 0)
        {
            ALDAREX.GameDataMgr.levelData.enter_surp_cound = 0;
        }
        MsgLevel.Instance.ReqChapterSweep(ALDAREX.GameDataMgr.levelData.curMapID, 1);
    }
}
