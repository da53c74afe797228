/*
 * Drives the union dungeon boss panel. On open it binds the boss model display, subscribes to the
 * boss info and boss reset events, and requests info for the current boss. Each info event runs
 * UpdatePanel, which reads the shared shiliFubenData current boss and fills the health bars, kill
 * rewards, damage rankings and enter button state. The arrow buttons move curIndex in that shared
 * data, then either redraw at once or request fresh info. Listeners are removed in OnClose, so
 * events that arrive after closing are not handled here.
 */
using System;
using UnityEngine;
using UI;
using CEvent;
using ZMG;

//功能描述：实力副本-BOSS界面 
public class ShiliFubenFaceMdt : MediatorBase<ShiliFubenFaceView>
{
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ShiliFubenFace);
        }
    }

    public JSCUnionLevelLootCfg config = null;
    /// <summary>
    /// Copy of shiliFubenData._curBoss taken in UpdatePanel. The reward icon callbacks and the
    /// model callback read it later.
    /// </summary>
    public ShiliBossUnit _curBoss = null;

    /// <summary>
    /// Challenge limit from the union level config, set in UpdatePanel and compared against
    /// challengeTimes in OnEnterClick.
    /// </summary>
    public int maxTimes;

    /// <summary>
    /// The enter button's collider, switched on and off apart from the button's enabled state at
    /// the end of UpdatePanel.
    /// </summary>
    public BoxCollider enterBox = null;
    bool isPlayAnimation = false;
    float time;
    JSCMonstersCfg monsterCfg;

    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }

    public override void OnClose()
    {
        // Pairs with the Bind in OnOpen, so each opening binds the display once.
        view.BossShow_fbx.UnBind();  //重置动画特效
        isPlayAnimation = false;

        //关闭界面后移出对服务器的监听
        ZEventCenter.RemoveEventListener("EV_SHILIFUBEN_BOSSINFO", UpdatePanel);
        ZEventCenter.RemoveEventListener("EV_SHILI_RESTBOSS", RestBoss);
    }

    public override void OnOpen()
    {
        // Damage tips and the model panel stay hidden until the first UpdatePanel, so old values
        // do not show while the request is pending.
        view.Obj_HurtTips_go.SetActive(false);
        isPlayAnimation = false;
        UIPanel panel = this.view.mTransform.GetComponent<UIPanel>();
        // Puts the model panel one layer above this panel so the model draws over it.
        view.BossShow_pn.depth = panel.depth + 1;
        //这个特效得添加在UI下同时要移出张力场景
        view.BossShow_fbx.Bind(UIModelDisplayType.BossInfoFace);
        view.BossShow_pn.gameObject.SetActive(false);

        // Listeners are added before the request below, so the reply event is not missed.
        ZEventCenter.AddEventListener("EV_SHILIFUBEN_BOSSINFO", UpdatePanel);
        ZEventCenter.AddEventListener("EV_SHILI_RESTBOSS", RestBoss);

        MsgShiLi.Instance.ReqBossFaceInfo(ALDAREX.GameDataMgr.shiliFubenData.curBossID);  
    }

    public override void OnDestroy()
    {
        config = null;
        _curBoss = null;
        enterBox = null;
    }

    public override void OnInit()
    {
        enterBox = view.Enter_btn.GetComponent<BoxCollider>();
        UIEventListener.Get(view.Enter_btn.gameObject).onClick = OnEnterClick;
        UIEventListener.Get(view.Charts_btn.gameObject).onClick = OnChartsClick;
        UIEventListener.Get(view.LeftArrow_btn.gameObject).onClick = OnLeftArrowClick;
        UIEventListener.Get(view.RightArrow_btn.gameObject).onClick = OnRightArrowClick;
        UIEventListener.Get(view.FubenInfo_btn.gameObject).onClick = OnFubenInfoClick;
        UIEventListener.Get(view.Rest_btn.gameObject).onClick = ResetButtonClick;
    }

    private void OnFubenInfoClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenShiliFubenInfoFace();
    }

    private void OnRightArrowClick(GameObject go)
    {
        // Moves only when the shared data reports a next boss, and redraws from cached data with
        // no server request.
        if (ALDAREX.GameDataMgr.shiliFubenData.ifRight)
        {
            ALDAREX.GameDataMgr.shiliFubenData.curIndex++;
            UpdatePanel(null);
        }
    }

    private void OnLeftArrowClick(GameObject go)
    {
        if (ALDAREX.GameDataMgr.shiliFubenData.ifLeft)
        {
            // The state check reads shiliFubenData._curBoss after curIndex has changed. A dead or
            // not-started boss triggers a server request for the boss at the new index; any other
            // state redraws from cached data.
            ALDAREX.GameDataMgr.shiliFubenData.curIndex--;
            //查看前一个BOSS的信息时请求同服务器的更新
            if (ALDAREX.GameDataMgr.shiliFubenData._curBoss.state == shiliBossState.SHILIBOSSSTATE_DEAD ||
                ALDAREX.GameDataMgr.shiliFubenData._curBoss.state == shiliBossState.SHILIBOSSSTATE_NONE)
            { 
                MsgShiLi.Instance.ReqBossFaceInfo(ALDAREX.GameDataMgr.shiliFubenData.GetCurIndexBossID());
            }
            else
            {
                UpdatePanel(null);
            }
        }
    }

    private void OnChartsClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenShiliBossHurtChartsFace();
    }

    private void OnEnterClick(GameObject go)
    {
        // Entry needs ifCurIndex; otherwise message 40338 is shown.
        if (ALDAREX.GameDataMgr.shiliFubenData.ifCurIndex)
        {
            // Remaining tries are maxTimes minus challengeTimes. For example, maxTimes 3 and
            // challengeTimes 3 leave 0, so message 40337 is shown and nothing is entered.
            if (maxTimes - ALDAREX.GameDataMgr.shiliFubenData.challengeTimes > 0)
            {
                // The boss id is stored as a string in bossData, and the same string is passed to
                // EnterCheckPoint.
                ALDAREX.GameDataMgr.bossData.CurSeleteBossId = EString.EFormat("{0}", _curBoss.bossID);
                ALDAREX.LevelMgr.EnterCheckPoint(_curBoss.CheckpointId,
                                         EString.EFormat("{0}", _curBoss.bossID),
                                        COUNTRY.NONE, OFFICE_NAME.NONE, "", 0, 0, "", false, FunctionFightType.FFT_ShiLiBoss);
            }
            else
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.KMGChongBang, 0, JSUtil.FormatUIString(40337).ToString());
            }
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.KMGChongBang, 0, JSUtil.FormatUIString(40338).ToString());
        }
    }

    //接受到Event后弹出界面
    public void UpdatePanel(ZEvent e)
    {
        view.Obj_HurtTips_go.SetActive(true);
        view.BossShow_pn.gameObject.SetActive(true);
        view.Rest_btn.gameObject.SetActive(ALDAREX.GameDataMgr.shiliFubenData.IsAllowActiveResetBtn());
        _curBoss = ALDAREX.GameDataMgr.shiliFubenData._curBoss;
        // On this early return the tips, the model panel and the reset button have already been
        // updated, but everything else keeps its previous values.
        if (_curBoss == null)
        {
            EDebug.Log("莫名的bug,ALDAREX.GameDataMgr.shiliFubenData.curIndex" + ALDAREX.GameDataMgr.shiliFubenData.curIndex);
            return;
        }
 
        // Read again on each redraw, so a change of union level takes effect on the next update.
        maxTimes = CfgMgr.Instance.GetUnionUpgradeCfg((int)ALDAREX.GameDataMgr.shiLiData.unionLv).bossChallengeTimes;
        CreatHeroModel();

        view.EnterNum_txt.text = JSUtil.FormatUIString(40317, maxTimes - ALDAREX.GameDataMgr.shiliFubenData.challengeTimes, maxTimes);
        // Slot numbers 1 to 4 map to killRewards indices 0 to 3; slots beyond the reward count are
        // cleared.
        SetRewardIcon(view.RewardItem01_inicon, 1);
        SetRewardIcon(view.RewardItem02_inicon, 2);
        SetRewardIcon(view.RewardItem03_inicon, 3);
        SetRewardIcon(view.RewardItem04_inicon, 4);

        view.RightArrow_btn.gameObject.SetActive(ALDAREX.GameDataMgr.shiliFubenData.ifRight);
        view.LeftArrow_btn.gameObject.SetActive(ALDAREX.GameDataMgr.shiliFubenData.ifLeft);

        view.MyselfUpName_txt.text = ALDAREX.GameDataMgr.shiLiData.unionName;
        view.MyselfIcon_sp.spriteName = ALDAREX.GameDataMgr.shiLiData.banner;
        view.MyselfBar_sp.fillAmount = _curBoss.bossHpPer;
        view.MyselfBar_txt.text = _curBoss.bossHpPerStr;

        view.OppositeIcon_sp.spriteName = _curBoss.pkUnionBanner;
        view.OppositeBar_sp.fillAmount = _curBoss.PKbossHpPer;
        view.OppositeBar_txt.text = _curBoss.PKbossHpPerStr;
        // With no opponent union name, the opponent bar text and background are hidden, and the
        // name label shows message 40339 instead.
        view.OppositeBar_txt.gameObject.SetActive(!string.IsNullOrEmpty(_curBoss.pkUnionName));
        view.OppositeBG_go.SetActive(!string.IsNullOrEmpty(_curBoss.pkUnionName));

        if (!string.IsNullOrEmpty(_curBoss.pkUnionName))
        {
            view.OppositeName_txt.text = _curBoss.pkUnionName;
        }
        else
        {
            view.OppositeName_txt.text = JSUtil.FormatUIString(40339);
        }
        // A dead boss blanks the opponent name, overriding both branches above.
        if (_curBoss.state == shiliBossState.SHILIBOSSSTATE_DEAD)
        {
            view.OppositeName_txt.text = "";
        }

        // All four rows are hidden first, so rows from a previous boss do not stay visible when
        // the new list is shorter.
        view.ChartsFirstItem_go.SetActive(false);
        view.ChartsSecondItem_go.SetActive(false);
        view.ChartsThirdItem_go.SetActive(false);
        view.ChartsMyselfItem_go.SetActive(false);

        // Rows follow the list count. For example, a count of 2 shows the first and second rows
        // and leaves the third hidden. The player's own row is only considered when the list is
        // not empty.
        if (_curBoss.hurtList.Count != 0)
        {
            view.ChartsFirstItem_go.SetActive(true);
            view.FirstName_txt.text = _curBoss.hurtList[0].roleName;
            view.FirstHurt_txt.text = _curBoss.GetPerStr(_curBoss.hurtList[0].hurtValue, 2);
            if (_curBoss.hurtList.Count > 1)
            {
                view.ChartsSecondItem_go.SetActive(true);
                view.SecondName_txt.text = _curBoss.hurtList[1].roleName;
                view.SecondHurt_txt.text = _curBoss.GetPerStr(_curBoss.hurtList[1].hurtValue, 2);
            }
            if (_curBoss.hurtList.Count > 2)
            {
                view.ChartsThirdItem_go.SetActive(true);
                view.ThirdName_txt.text = _curBoss.hurtList[2].roleName;
                view.ThirdHurt_txt.text = _curBoss.GetPerStr(_curBoss.hurtList[2].hurtValue, 2);
            }
            // The own row shows only for non-zero damage, and it formats the value with
            // HurtToString rather than GetPerStr.
            if (_curBoss.Myself.hurtValue != 0)
            {
                view.ChartsMyselfItem_go.SetActive(true);
                view.Myselfrang_txt.text = EString.EFormat("{0}", _curBoss.Myself.ranking);
                view.MyselfName_txt.text = _curBoss.Myself.roleName;
                view.MyselfHurt_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.haremData.HurtToString(_curBoss.Myself.hurtValue));
            }
        }

        view.RuleInfo_txt.text = ALDAREX.GameDataMgr.shiliFubenData.buffCfg.showtext;

        // ifCurIndex sets both the button's enabled flag and its visual state.
        if (ALDAREX.GameDataMgr.shiliFubenData.ifCurIndex)
        {
            view.Enter_btn.enabled = true;
            view.Enter_btn.SetState(UIButtonColor.State.Normal, true);
        }
        else
        {
            view.Enter_btn.enabled = false;
            view.Enter_btn.SetState(UIButtonColor.State.Disabled, true);
        }

        if (ALDAREX.GameDataMgr.shiliFubenData.ifCurIndex)
        {
            view.OppositeName_txt.gradientTop = Color.yellow;
            view.OppositeName_txt.gradientBottom = Color.green;
            view.OppositeIcon_sp.color = Color.white;
        }
        else
        {
            view.OppositeName_txt.gradientTop = Color.gray;
            view.OppositeName_txt.gradientBottom = Color.gray;
            view.OppositeIcon_sp.color = Color.gray;
        }
        // The collider stays on for a dead boss even while the button is disabled, so clicks still
        // reach OnEnterClick, which then shows message 40338 when ifCurIndex is false.
        enterBox.enabled = ALDAREX.GameDataMgr.shiliFubenData.ifCurIndex || _curBoss.state == shiliBossState.SHILIBOSSSTATE_DEAD;
    }

    /// <summary>
    /// num is 1-based. For example, num 3 with two kill rewards clears the icon.
    /// </summary>
    public void SetRewardIcon(InstanceIconItem icon, int num)
    {
        if (num <= _curBoss.killRewards.Count)
        {
            // The callback captures num and reads _curBoss when it runs, not when it is
            // registered.
            icon.SetIconType(
                    () =>
                    {
                        icon.GoodsIcon.Initialize(_curBoss.killRewards[num - 1].id);
                        icon.GoodsIcon.SetGoodNum(_curBoss.killRewards[num - 1].num);
                        icon.GoodsIcon.SetTipsFace(true);
                    });
        }
        else
        {
            icon.Clear();
        }
    }

    private void CreatHeroModel()
    {
        // The callback starts with a null check on _curBoss, which OnDestroy sets to null.
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.BossInfoFace, _curBoss.monterID, ()=>
        {
            if(_curBoss == null)
            {
                return;
            }
            monsterCfg = CfgMgr.Instance.GetMonstersCfg(_curBoss.monterID);
            
            // Position and rotation offsets come from the monster config strings, parsed into
            // vectors.
            UIModelDisplayMgr.Instance.SetTransform(JSUtil.GetVector3(monsterCfg.offsetPos), JSUtil.GetVector3(monsterCfg.offsetRob), UIModelDisplayType.BossInfoFace, monsterCfg.id, 1f);
            UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.BossInfoFace, monsterCfg.id, false);
            UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.BossInfoFace, _curBoss.monterID, AnimationRunner.AniType.AT_STAND);
            UIModelDisplayMgr.Instance.RelationSpin(view.BossShow_fbx.transform.GetComponent<SpinWithMouse>(), UIModelDisplayType.BossInfoFace, _curBoss.monterID);
            isPlayAnimation = true;
        }, false);
    }

    public void RestBoss(ZEvent e)
    {
        // needPrestige is the cost that ShiliFuBenResetFaceMdt.UpdateUI stored for this reset.
        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.KMGChongBang, 0, JSUtil.FormatUIString(400049, ALDAREX.GameDataMgr.shiliFubenData.needPrestige));
        //重置实力功能的固定数据（包括魔神BOSS血量进度条）
        ALDAREX.GameDataMgr.shiliFubenData.RestBossList();
        MsgShiLi.Instance.ReqBossFaceInfo(ALDAREX.GameDataMgr.shiliFubenData.curBossID);
    }

    public void ResetButtonClick(GameObject go)
    {
        // Opens the reset panel, whose reset button sends ReqBOSSRest.
        ALDAREX.FaceCenter.OpenshiliFuBenResetFace();
    }
}
