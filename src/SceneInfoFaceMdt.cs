/*
 * Shows the details of the current check point in a popup and lets the player enter it, sweep it
 * once or in a batch, open team setup or close the popup. OnInit wraps each child of the enemy and
 * reward grids in icon items once and wires the buttons. OnOpen subscribes to chapter events,
 * reads the check point into _curCheck and fills the view through UpdatePanel, which ends in
 * ResRefreshData for the count labels. A sweep click runs the limit checks, subscribes ResSweep
 * and sends the request; the reply is stored in level data and the sweep popup opens with
 * sweepCount.
 */
using UI;
using CEvent;
using UnityEngine;
using System.Collections.Generic;
using ZMG;

public class SceneInfoFaceMdt : MediatorBase<SceneInfoUIPanel>
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.SceneInfoFace); }
    }

    /// <summary>
    /// One icon item per existing child of the enemy grid, built in OnInit; slots past the
    /// configured enemy count are cleared in UpdatePanel, not removed.
    /// </summary>
    private InstanceIconItem[] enemyArr;
    private InstanceIconItem[] rewardArr;
    /// <summary>
    /// Set on each OnOpen from level data; every display and button handler dereferences it, so
    /// none may run before the popup opens.
    /// </summary>
    private CheckPointUnit _curCheck = null;


    public override void OnInit()
    {
        RegisterNotifyEvent();
        // Prepares holiday pack data before UpdatePanel reads its DropitemID for the reward list.
        ALDAREX.GameDataMgr.newHolidayPackData.InitData();

        enemyArr = new InstanceIconItem[view.Grid_enemyZhenrong_grd.transform.childCount];
        for (int i = 0; i < enemyArr.Length; i++)
        {
            enemyArr[i] = new InstanceIconItem(view.Grid_enemyZhenrong_grd.transform.GetChild(i), IconType.Icon_npc);
        }
        rewardArr = new InstanceIconItem[view.Grid_reward_grd.transform.childCount];
        for (int i = 0; i < rewardArr.Length; i++)
        {
            rewardArr[i] = new InstanceIconItem(view.Grid_reward_grd.transform.GetChild(i), IconType.Icon_goods);
        }

        UIEventListener.Get(view.Button_close_go.gameObject).onClick = OnClosePanel;
        UIEventListener.Get(view.Button_add_enterCount_go).onClick = OnRestEnterCount;
        UIEventListener.Get(view.Button_enter_go.gameObject, 223).onClick = OnEnterCheck;
		UIEventListener.Get(view.Button_sweep_one_go.gameObject, 223).onClick = OnSweepOne;
		UIEventListener.Get(view.Button_sweep_ten_go.gameObject, 223).onClick = OnSweepTen;
        UIEventListener.Get(view.Button_buzhen_go.gameObject).onClick = OnOpenBuzhenPanel;
       
    }

    public override void OnOpen()
    {
       

        // Both events refresh only the count labels, not the whole panel.
        ZEventCenter.AddEventListener(PanelEventID.EV_CHAPTER_INFO, ResRefreshData);
        ZEventCenter.AddEventListener(PanelEventID.EV_CHAPTER_REST_COUNT, ResRefreshData);

        _curCheck = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit();
        UpdatePanel();

    }

    public override void OnClose()
    {
        sweepCount = 1;
        ZEventCenter.RemoveEventListener(PanelEventID.EV_CHAPTER_INFO, ResRefreshData);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_CHAPTER_REST_COUNT, ResRefreshData);
        // Removed here too in case a sweep request is still awaiting its reply, so ResSweep cannot
        // open the sweep popup after close.
        ZEventCenter.RemoveEventListener(PanelEventID.EV_CHAPTER_SWEEP, ResSweep);
    }

    public override void OnDestroy()
    {
        // The arrays are dropped after clearing, so OnInit must run again before UpdatePanel can
        // be used.
        for (int i = 0; i < enemyArr.Length; i++)
        {
            enemyArr[i].Clear();
        }
        enemyArr = null;
        for (int i = 0; i < rewardArr.Length; i++)
        {
            rewardArr[i].Clear();
        }
        rewardArr = null;
    }

    public void UpdatePanel()
    {
        JSCChapterCfg chapterCfg = CfgMgr.Instance.GetChapterCfg(ALDAREX.GameDataMgr.levelData.curChapterId);
        view.Label_check_name_txt.text = chapterCfg.chapter;

        view.Label_checkPoint_name_txt.text = _curCheck.cfg.name;

        // The three grade texts are shown one per line.
        view.Label_des_txt.text = EString.EFormat("{0}\n{1}\n{2}", _curCheck.cfg.gradetext1, _curCheck.cfg.gradetext2 , _curCheck.cfg.gradetext3);
        view.Label_pass_exp_txt.text = EString.EFormat("{0}",_curCheck.cfg.exp);
        view.Label_pass_gold_txt.text = EString.EFormat("{0}",_curCheck.cfg.copper);

        view.Sprite_nandu_sp.spriteName = GetCheckDifficultySpringName();
        view.Sprite_nandu_sp.MakePixelPerfect();
   

        // Player power shows green when it meets or exceeds the recommended power, red otherwise;
        // recommended 5000 with power 4800 gives a red 4800.
        view.Label_fight_txt.text = _curCheck.cfg.power <= ALDAREX.GameDataMgr.playerData.Power ? JSUtil.GetGreenTxt(ALDAREX.GameDataMgr.playerData.Power.ToString()) : JSUtil.GetRedTxt(ALDAREX.GameDataMgr.playerData.Power.ToString());
        view.Label_fight_tuijian_txt.text = _curCheck.cfg.power.ToString();
        view.Label_costAction_txt.text = _curCheck.cfg.action.ToString();

        // With 3 enemy ids and 5 slots, slots 0 to 2 show enemies and slots 3 and 4 are cleared.
        int[] enemys = JSUtil.GetArticle_Int(_curCheck.cfg.npcArr);
        for (int i = 0; i < enemyArr.Length; i++)
        {
            if (i < enemys.Length)
            {
                enemyArr[i].SetIconType((uint)enemys[i], (UI_Icon icon) => {
                    UI_Icon_npc npcIcon = icon as UI_Icon_npc;
                    npcIcon.SetTipsFace(true);
                });
            }
            else
            {
                enemyArr[i].Clear();
            }
        }

        int[] rewards = null;
        // For big type 1 the four activity checks cover every combination of the two activities,
        // so exactly one branch sets rewards, each appending the running activities' drop ids to
        // the configured list.
        if (_curCheck.cfg.bigType == 1)
        {
            if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.HolidayActivity) && !ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.NewHolidayPack))
            {
                rewards = JSUtil.GetArticle_Int(_curCheck.cfg.rewardArr + "," + ALDAREX.GameDataMgr.activityData.GetHolidayActivityDropProp());
            }
            if (!ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.HolidayActivity) && ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.NewHolidayPack))
            {
                rewards = JSUtil.GetArticle_Int(_curCheck.cfg.rewardArr + "," + ALDAREX.GameDataMgr.newHolidayPackData.DropitemID);
            }
            if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.HolidayActivity) && ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.NewHolidayPack))
            {
                string ids = EString.EFormat("{0},{1},{2}", _curCheck.cfg.rewardArr, ALDAREX.GameDataMgr.newHolidayPackData.DropitemID, ALDAREX.GameDataMgr.activityData.GetHolidayActivityDropProp());
                rewards = JSUtil.GetArticle_Int(ids);
            }
            if (!ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.HolidayActivity) && !ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.NewHolidayPack))
            {
                rewards = JSUtil.GetArticle_Int(_curCheck.cfg.rewardArr);
            }
        }
        else
        {
             rewards = JSUtil.GetArticle_Int(_curCheck.cfg.rewardArr);
        }

        for (int i = 0; i < rewardArr.Length; i++)
        {
            if (i < rewards.Length)
            {
                rewardArr[i].SetIconType((uint)rewards[i], delegate(UI_Icon icon)
                {
                    // The double marker shows only when double rewards are open for this big type
                    // and the item is neither activity drop, so appended activity drops never get
                    // it.
                    bool isDouble = ALDAREX.GameDataMgr.levelData.IsOpenDoubleRewards((FunctionType)_curCheck.cfg.bigType) && ((UI_Icon_goods)icon).UID != ALDAREX.GameDataMgr.activityData.GetHolidayActivityDropProp() && ((UI_Icon_goods)icon).UID != ALDAREX.GameDataMgr.newHolidayPackData.DropitemID;
                    UI_Icon_goods icon_goods = icon as UI_Icon_goods;
                    icon_goods.SetTipsFace(true);
                    icon_goods.SetDoubleActive(isDouble);
                });
            }
            else
            {
                rewardArr[i].Clear();
            }
        }

        // All stars light at 3 or more stars; otherwise bit i of starStatus decides, so starStatus
        // 5 (binary 101) lights stars 0 and 2 and dims star 1.
        for (int i = 0; i < view.Obj_stars_list.Count; i++)
        {
            bool state = false;
            if (_curCheck.stars >= 3)
            {
                state = true;
            }
            else
            {
                state = (_curCheck.starStatus & 1 << i) == 0 ? false : true;
            }

            // Unlit stars get a red channel of 0, a cyan tint, rather than being hidden.
            view.Obj_stars_list[i].GetComponent<UISprite>().color = new Color(state?1:0, 1, 1);
        }
        

       
        ResRefreshData(null);
    }

    #region  按钮回调
    private void OnClosePanel(GameObject go)
    {
        ALDAREX.FaceCenter.CloseSceneInfoFace();
    }

    private void OnRestEnterCount(GameObject go)
    {
        // The result is ignored; the button is visible only for Elite check points with 0
        // remaining entries, as set in ResRefreshData.
        ALDAREX.LevelMgr.CanEnterCP_Elite_count(_curCheck, 99999);
    }

	// 进入战斗
    private void OnEnterCheck(GameObject go)
    {
        // Only Fuben check points are blocked here: curPushMapState 2 and 1 each show their own
        // float text and stop, any other state enters.
        if (_curCheck.cfg.bigType == (uint)FunctionType.Fuben && ALDAREX.GameDataMgr.levelData.curPushMapState == 2)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_FLOAT_TEXT,0, JSUtil.FormatUIString(600009));
            return;
        }

        if (_curCheck.cfg.bigType == (uint)FunctionType.Fuben && ALDAREX.GameDataMgr.levelData.curPushMapState == 1)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_FLOAT_TEXT, 0, JSUtil.FormatUIString(600029));
            return;
        }

        ALDAREX.LevelMgr.EnterCheckPoint(_curCheck.id);
    }

	// 扫荡一次
	void OnSweepOne(GameObject go)
	{
		sweepCount = 1;
		int sweepTimes = 1;
		// Only Fuben and Elite are checked; other big types send the request directly.
		switch ((FunctionType)_curCheck.cfg.bigType)
		{
			case FunctionType.Fuben:
				if (!ALDAREX.LevelMgr.IsSweepOpening(_curCheck))
				{
					return;
				}
				if (!ALDAREX.LevelMgr.CanEnterCP_action(_curCheck, sweepTimes))
				{
					return;
				}
				break;
			case FunctionType.Elite:
				if (!ALDAREX.LevelMgr.IsSweepOpening(_curCheck))
				{
					return;
				}
				if (!ALDAREX.LevelMgr.CanEnterCP_Elite_count(_curCheck, sweepTimes))
				{
					return;
				}
				if (!ALDAREX.LevelMgr.CanEnterCP_action(_curCheck, sweepTimes))
				{
					return;
				}
				break;
		}

		// Subscribed only once a request is sent; ResSweep removes itself on the first reply.
		ZEventCenter.AddEventListener(PanelEventID.EV_CHAPTER_SWEEP, ResSweep);
		MsgLevel.Instance.ReqChapterSweep(ALDAREX.GameDataMgr.levelData.curMapID, (uint)sweepTimes, 1);
	}

	// 扫荡十次
	void OnSweepTen(GameObject go)
	{
		int sweepTimes = 1;
		switch ((FunctionType)_curCheck.cfg.bigType)
		{
			case FunctionType.Fuben:
				if (!IsCheckSweepTenOpen())
				{
					return;
				}
				if (!ALDAREX.LevelMgr.IsSweepOpening(_curCheck))
				{
					return;
				}
				// Fuben batches are stamina over per-run cost, clamped to 1..10: 120 stamina at
				// cost 6 gives 20, clamped to 10; stamina below one run clamps up to 1, leaving
				// CanEnterCP_action to reject it.
				sweepTimes = (int)Mathf.Clamp((ALDAREX.GameDataMgr.playerData.Tili / _curCheck.cfg.action), 1, 10);
				if (!ALDAREX.LevelMgr.CanEnterCP_action(_curCheck, sweepTimes))
				{
					return;
				}
				// Set only after every check passes; the sweep popup receives 10 even when
				// sweepTimes was clamped lower.
				sweepCount = 10;
				break;
			case FunctionType.Elite:
				if (!IsCheckSweepTenOpen())
				{
                    return;
				}
				if (!ALDAREX.LevelMgr.IsSweepOpening(_curCheck))
				{
					return;
				}
				// Elite batches are capped at 3 and by remaining entries: 2 remaining gives 2, 0
				// gives 0, which the count check then decides.
				sweepTimes = (int)Mathf.Min(_curCheck.surpEnterCount, 3);
				if (!ALDAREX.LevelMgr.CanEnterCP_Elite_count(_curCheck, sweepTimes))
				{
					return;
				}
				if (!ALDAREX.LevelMgr.CanEnterCP_action(_curCheck, sweepTimes))
				{
					return;
				}
				sweepCount = 3;
				break;
		}

		ZEventCenter.AddEventListener(PanelEventID.EV_CHAPTER_SWEEP, ResSweep);
		MsgLevel.Instance.ReqChapterSweep(ALDAREX.GameDataMgr.levelData.curMapID, (uint)sweepTimes, 2);
	}

    void OnOpenBuzhenPanel(GameObject go)
    {
        ALDAREX.FaceCenter.OpenTeamSelectFace(0);
    }


    #endregion

    #region 注册UI事件
    //注册通知事件
    private void RegisterNotifyEvent()
    {

        List<NotifyType> types = new List<NotifyType>();
        types.Add(NotifyType.NT_heroSetTeam);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_buzhen_go.gameObject, 40, types ,new Vector3(90, 25, 0));
    }
    #endregion

    #region 服务器
    /// <summary>
    /// Batch size handed to the sweep popup: 1 after a single sweep and on close, 10 or 3 after a
    /// passing Fuben or Elite batch click.
    /// </summary>
    private int sweepCount = 1;
    /// <summary>
    /// Ignores its argument, so UpdatePanel can call it with null; types other than Fuben and Elite
    /// change nothing.
    /// </summary>
    private void ResRefreshData(ZEvent ev)
    {
        FunctionType functionType = (FunctionType)_curCheck.cfg.bigType;
        switch (functionType)
        {
            case FunctionType.Fuben:
                // Fuben has no entry limit here: the add button is hidden and the batch label uses
                // 10.
                view.Label_surp_count_txt.text = JSUtil.FormatUIString(249);
                view.Button_add_enterCount_go.SetActive(false);

                view.Label_sweepCount_txt.text = JSUtil.FormatUIString(209,10);
                break;
            case FunctionType.Elite:
                 {
                     // A closed Elite check point shows its maximum instead of the remaining
                     // count; open with 0 of max 3 shows 0/3 and reveals the add button.
                     int surpCount = (_curCheck.state == CHECK_POINT_STATE.CLOSE ? _curCheck.cfg.maxSweepCount : (int)_curCheck.surpEnterCount);
                     view.Label_surp_count_txt.text = EString.EFormat("{0}/{1}", surpCount, _curCheck.cfg.maxSweepCount);
                     view.Button_add_enterCount_go.SetActive(_curCheck.surpEnterCount == 0 ? true : false);

                     view.Label_sweepCount_txt.text = JSUtil.FormatUIString(209, 3);
                 }
                break;
        }
    }

    void ResSweep(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener(PanelEventID.EV_CHAPTER_SWEEP, ResSweep);

        // Stored before opening the sweep popup, which plays results from this list.
        ALDAREX.GameDataMgr.levelData.SweepDataList = (List<ResChapterFinishData>)ev.arg;
        ALDAREX.FaceCenter.OpenSceneSweepFace(_curCheck,sweepCount);
    }
    #endregion
    #region 辅助方法
    /// <summary>
    /// Fails with a float text only when the current VIP level lacks batch sweep and the player
    /// level is below the function's unlock level; either condition alone unlocks it.
    /// </summary>
    private bool IsCheckSweepTenOpen()
    {
        VipUnit unit = ALDAREX.GameDataMgr.vipData.GetVipUnit();
        int funLimit = CfgMgr.Instance.GetFunctionCfg((int)FUNCTION_ID.SW_SWEEP10).level;
        if (!unit.cfg.sweep && ALDAREX.GameDataMgr.playerData.Level < funLimit)
        {
            string vip = "";
            // Names the first higher VIP level with sweep in the message; if none has it, vip
            // stays empty.
            for (int i = unit.cfg.vip_level + 1; i <= ALDAREX.GameDataMgr.vipData.VIP_MAX_LV; i++)
            {
				VipUnit lvUnit = ALDAREX.GameDataMgr.vipData.GetVipUnit((uint)i);
                if (lvUnit.cfg.sweep)
                {
                    vip = lvUnit.cfg.vip_name;
                    break;
                }
            }

            string floatStr = JSUtil.FormatUIString(262, 10, funLimit, vip);
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_FLOAT_TEXT,0, floatStr);
            return false;
        }
        return true;
    }

    private string GetCheckDifficultySpringName()
    {
        // Player power as a percentage of recommended power, kept fractional by the float cast:
        // 9500 over 10000 gives 95, which picks putong; above 110 picks rongyi, below 90 kunan.
        float dis = (float)ALDAREX.GameDataMgr.playerData.Power / _curCheck.cfg.power * 100;
        if (dis > 110)
        {
            return "rongyi";
        }
        else if (dis < 90)
        {
            return "kunan";
        }
        else
        {
            return "putong";
        }
    }
   

    #endregion
}
