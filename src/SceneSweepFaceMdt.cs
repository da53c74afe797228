/*
 * Presents a sweep's results one row at a time, then the accumulated extra drops, and offers a
 * repeat sweep from the same popup. SetData stores the check point and batch size before opening;
 * OnOpen resets the view and starts Play, which adds one row per entry of SweepDataList on a
 * repeating delay while ZUpdate eases the grid upward. After the last row, OpenExtraReward builds
 * and shows the extra drop block, then PlayEnd enables scrolling and queues the boss tip. A repeat
 * sweep's reply replaces SweepDataList and restarts the sequence through Reste and Play.
 */
using UI;
using CEvent;
using UnityEngine;
using System.Collections.Generic;
using ZMG;

public class SceneSweepFaceMdt : MediatorBase<SceSweepUIPanel>,IZUpdate
{
    private const float DELAY_TIME = 0.5f;
    private const float MOVE_SPEED = 5;
    /// <summary>
    /// Rows that fit before the grid starts lifting; each later row adds one 208-unit step.
    /// </summary>
    private const int SHOW_ITEM_MAX_NUM = 2;

    /// <summary>
    /// Handles of the pending delayed calls, kept so Reste can stop them and no stale playback
    /// continues after close or a new sweep.
    /// </summary>
    uint _delayId = 0;
    uint _delayId_extra = 0;
    uint _delayId_boss_tip = 0;
    int _move_count = 0;
    /// <summary>
    /// Index of the next SweepDataList entry to show.
    /// </summary>
    int _index = 0;

    CheckPointUnit _curCheck = null;
    int _sweepCount = 0;

    private List<SweepItem> _itemList = new List<SweepItem>();
    private List<Sce_sweep_reward> _sweep_reward_list = new List<Sce_sweep_reward>();
    float _delay_time = DELAY_TIME;
    /// <summary>
    /// Must run before the popup opens, since OnOpen dereferences _curCheck; sweepCount sets the
    /// button label and whether a repeat is single or batch.
    /// </summary>
    public void SetData(CheckPointUnit data, int sweepCount = 1, uint propId = 0, uint demandNum = 0)
    {
        _curCheck = data;
        _sweepCount = sweepCount;
    }

    #region MediatorBase
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.SceSweepFace); }
    }
    public override int needPanelNum
    {
        get { return 3; }
    }
    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go.gameObject).onClick = OnClosePanel;
        UIEventListener.Get(view.SpriteBG_go.gameObject).onClick = OnStopPlayAni;
        UIEventListener.Get(view.Button_once_go.gameObject).onClick = OnSweepAgain;
        UIEventListener.Get(view.Button_ok_go.gameObject).onClick = OnClosePanel;
    }

    public override void OnOpen()
    {
        ZEventCenter.AddEventListener(PanelEventID.USING_PROP, PushPropCount);

		AllUpdate.AddUpdate(this);

        // The BJ panel sits on top, the scroll panel just under it, both above the popup's own
        // depth.
        view.BJ_pn.depth = view.panel.depth + 2;
        view.Panel_sweep_pn.depth = view.panel.depth + 1;

        // Reste clears anything left from an earlier showing before playback starts.
        Reste();
        RefreshSweepBtnState();
        Play();
        PushPropCount(null);
    }

    public void ZUpdate()
    {
		// Eases the grid toward _move_count rows up; after row 3 the target is 208, moving row 3
		// from -520 to -312 and row 2 to -104, where rows 2 and 1 sat.
		view.Grid_item_grd.transform.localPosition = Vector3.Lerp(view.Grid_item_grd.transform.localPosition,
			new Vector3(0, _move_count * 208, 0), Time.deltaTime * MOVE_SPEED);
    }

    public override void OnClose()
    {

        ZEventCenter.RemoveEventListener(PanelEventID.USING_PROP, PushPropCount);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_CHAPTER_SWEEP, ResSweep);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_TAIXU_ENTER_COUNT, ResEnterCount);

        AllUpdate.RemoveUpdate(this);

        _curCheck = null;
        _sweepCount = 1;
        
        Reste();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
    #endregion

    /// <summary>
    /// Returns the popup to its pre-playback state on open, close and before each replay: cancels
    /// pending delays and destroys rows and extra reward items.
    /// </summary>
    private void Reste()
    {
        _move_count = 0;
        _index = 0;
        _delay_time = DELAY_TIME;

        // A SpringPanel left from a drag would keep moving the panel, so it is destroyed before
        // the position reset.
        if (view.Panel_sweep_pn.GetComponent<SpringPanel>() != null)
        {
            Object.Destroy(view.Panel_sweep_pn.GetComponent<SpringPanel>());
        }
        view.Panel_sweep_pn.transform.localPosition = new Vector3(0,313,0);
        view.Panel_sweep_pn.clipOffset = Vector2.zero;

        view.Grid_item_grd.transform.localPosition = Vector3.zero;
        // The extra reward block waits outside the scroll panel, hidden, until
        // ShowSweepExtraReward moves it back.
        view.SceSweepReward_go.transform.parent = view.mTransform;
        view.SceSweepReward_go.SetActive(false);

		view.SpriteScroll_box.enabled = false;

        BehaviourUtil.StopCoroutine(_delayId);
        BehaviourUtil.StopCoroutine(_delayId_extra);
        BehaviourUtil.StopCoroutine(_delayId_boss_tip);

        ItemBase.ClearItemBase(_itemList);
        ItemBase.ClearItemBase(_sweep_reward_list);
    }

    #region 显示扫荡奖励

    /// <summary>
    /// Shows one row per call and reschedules itself after _delay_time; with 3 results, calls 1 to
    /// 3 create rows and the fourth opens the extra rewards.
    /// </summary>
    private void Play()
    {
        if (_index >= ALDAREX.GameDataMgr.levelData.SweepDataList.Count)
        {
            OpenExtraReward();
            return;
        }
        CreatItem(ALDAREX.GameDataMgr.levelData.SweepDataList[_index],_index + 1);
        _delayId = BehaviourUtil.DelayCall(_delay_time, Play);
        ++_index;
        SoundMgr.PlaySound(248);
    }


    private void PlayEnd()
    {
        // Toggling the scroll panel object off and on runs its components' disable and enable
        // handling now that every row and the reward block are its children.
        view.Panel_sweep_pn.gameObject.SetActive(false);
        view.Panel_sweep_pn.gameObject.SetActive(true);
		view.SpriteScroll_box.enabled = true;
        OpenBossTipPanel();
    }
    
    private void CreatItem(ResChapterFinishData data, int posIndex)
    {
        GameObject go = GameObject_Instantiate.Instantiate(Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/SceneUI/SweepItem.prefab"));
        GameObject_Hierarchy.ChangeParent(go, view.Grid_item_grd.gameObject, true);
        // Row 1 is centred at -104, row 2 at -312, and so on.
        go.transform.localPosition = new Vector3(0, -208 * (posIndex - 0.5f),0);

        SweepItem item = new SweepItem();
        item.OnAwake(go);
        item.UpdateView(data, posIndex, false);
        _itemList.Add(item);

        // With 5 results, rows 3 to 5 each lift the grid, so _move_count ends at 3.
        if (posIndex > SHOW_ITEM_MAX_NUM)
        {
            ++_move_count;
        }
    }

    private void OpenBossTipPanel()
    {
        _delayId_boss_tip = BehaviourUtil.DelayCall(0.2f, ALDAREX.GameDataMgr.bossData.OpenBossTipPanel);
    }

    private void OpenExtraReward()
    {
        // More than one row means one extra lift to make room for the reward block; a single row
        // needs none.
        if (_itemList.Count > 1)
        {
            ++_move_count;
        }

        Vector3 pos = view.Sprite_font_sp.transform.localPosition;
        // The header sits higher with its backdrop when extra drops exist, lower without them.
        if (CreatExtraReward())
        {
            view.Sprite_font_sp.transform.localPosition = new Vector3(pos.x, -113, 0);
            view.Sprite_ditu_go.SetActive(true);
        }
        else
        {

            view.Sprite_font_sp.transform.localPosition = new Vector3(pos.x, -218, 0);
            view.Sprite_ditu_go.SetActive(false);
        }

        _delayId_extra = BehaviourUtil.DelayCall(0.3f, ShowSweepExtraReward);
    }

    private void ShowSweepExtraReward()
    {
        view.SceSweepReward_go.transform.parent = view.Panel_sweep_pn.transform;
        view.SceSweepReward_go.SetActive(true);
        PlayEnd();
    }

    private bool CreatExtraReward()
    {
        // Extra drops come from the check point of curMapID, not from _curCheck.
        CheckPointUnit check = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(ALDAREX.GameDataMgr.levelData.curMapID);
        int[] swipedrops = JSUtil.GetArticle_Int(check.cfg.swipedrop);
        int[] swipednums = JSUtil.GetArticle_Int(check.cfg.swipedropcount);

        if (swipedrops == null || swipedrops.Length == 0 || swipedrops[0] == 0)
        {
            return false;
        }

        for (int i = 0; i < swipedrops.Length; ++i)
        {
            // Per-sweep counts scale with the result count: 2 per sweep over 3 results shows 6.
            // swipedropcount needs at least as many entries as swipedrop.
            uint rewardCount = (uint)(swipednums[i] * ALDAREX.GameDataMgr.levelData.SweepDataList.Count);
            Sce_sweep_reward reward = CreatSweepReward((uint)swipedrops[i], rewardCount, view.Grid_grd.gameObject, false);
            _sweep_reward_list.Add(reward);
        }
        view.Grid_grd.repositionNow = true;
        return true;
    }
    #endregion


    #region UI事件
    /// <summary>
    /// Fuben, Elite and DaTaixu enable the repeat button; HunDunZhiMen only while enter_surp_cound
    /// is above 0; other types disable it. Quick sweep hides it outright.
    /// </summary>
    private void RefreshSweepBtnState()
    {
        bool btnState = true;
         
        view.Label_sweep_txt.text = JSUtil.FormatUIString(202, _sweepCount);
        FunctionType functionType = (FunctionType)_curCheck.cfg.bigType;
        switch (functionType)
        {
        case FunctionType.Fuben:
        case FunctionType.Elite:
        case FunctionType.DaTaixu:
            btnState = true;
            break;
        case FunctionType.HunDunZhiMen:
			btnState = ALDAREX.GameDataMgr.levelData.enter_surp_cound > 0 ? true : false;
			break;
        default:
            btnState = false;
            break;
        }
        SetBtnState(view.Button_once_go, btnState);
		view.Button_once_go.SetActive(!ALDAREX.GameDataMgr.quickSweepData.isQuickSweep);

    }

    private void SetBtnState(GameObject go, bool active)
    {
        // Disabling the collider blocks clicks; a zero red channel tints the button.
        go.transform.GetComponent<BoxCollider>().enabled = active;
        go.transform.GetComponent<UISprite>().color = new Color(active ? 1 : 0, 1, 1);
    }


    public static Sce_sweep_reward CreatSweepReward(uint id, uint num, GameObject par, bool isDouble)
    {
        GameObject go = GameObject_Instantiate.Instantiate(Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/SceneUI/sweepReward.prefab"));
        GameObject_Hierarchy.ChangeParent(go, par, true);
        AddRewardItemTween(go);

        Sce_sweep_reward sc = new Sce_sweep_reward();
        sc.OnAwake(go);
        sc.Init(id, num, isDouble);
        return sc;
    }

    public static void AddRewardItemTween(GameObject go)
    {
        // A short pop: up to 1.2 over 0.05 seconds, then after 0.05 seconds back to 1 over 0.1
        // seconds.
        TweenScale ts = go.AddComponent<TweenScale>();
        ts.from = Vector3.one;
        ts.to = Vector3.one * 1.2f;
        ts.duration = 0.05f;
        ts.PlayForward();

        TweenScale ts2 = go.AddComponent<TweenScale>();
        ts2.from = Vector3.one * 1.2f;
        ts2.to = Vector3.one;
        ts2.duration = 0.1f;
        ts2.delay = 0.05f;
        ts2.PlayForward();
    }
    #endregion

    #region 服务器

    /// <summary>
    /// Removes itself so only one reply is handled, stores the new results and replays them.
    /// </summary>
    void ResSweep(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener(PanelEventID.EV_CHAPTER_SWEEP, ResSweep);

        ALDAREX.GameDataMgr.levelData.SweepDataList = (List<ResChapterFinishData>)ev.arg;

        CheckPointUnit _curCheck = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit();
        switch ((FunctionType)_curCheck.cfg.bigType)
        {
            case FunctionType.Fuben:
            case FunctionType.Elite:
                ResEnterCount(null);
                break;
            case FunctionType.DaTaixu:
                // DaTaixu first requests the entry count; ResEnterCount replays on its reply.
                ZEventCenter.AddEventListener(PanelEventID.EV_TAIXU_ENTER_COUNT, ResEnterCount);
                MsgLevel.Instance.ReqTaixuEnterCount();
                break;
        }
        Reste();
        RefreshSweepBtnState();
        Play();
        PushPropCount(null);
    }

    void ResEnterCount(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener(PanelEventID.EV_TAIXU_ENTER_COUNT, ResEnterCount);
        Reste();
        RefreshSweepBtnState();
        Play();
    }
    #endregion

    #region 辅助方法
    /// <summary>
    /// Hidden when there is no target id, a zero amount or no item config; owning 3 of 5 shows 3/5
    /// in red, 5 or more in green.
    /// </summary>
    private void PushPropCount(ZEvent ev)
    {
        uint aimPropID = ALDAREX.GameDataMgr.faceGotoData.GetAimPropID();
        uint aimPropNum = ALDAREX.GameDataMgr.faceGotoData.GetAimPropNum();
        if (aimPropID == 0 || aimPropNum <= 0 || CfgMgr.Instance.GetItemCfg((int)aimPropID) == null)
        {
            view.Sprite_tip_ditu_sp.gameObject.SetActive(false);
            return;
        }

        view.Sprite_tip_ditu_sp.gameObject.SetActive(true);
        PropUnit pu = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(aimPropID);
        string tipText = EString.EFormat("{0}:{1}/{2}", pu.Name, pu.num, aimPropNum);
        view.Label_tip_txt.text = pu.num >= aimPropNum ? JSUtil.GetGreenTxt(tipText) : JSUtil.GetRedTxt(tipText);

    }
    #endregion

    #region 按钮回调
    private void OnClosePanel(GameObject go)
    {
        ALDAREX.FaceCenter.CloseSceneSweepFace();
    }

    /// <summary>
    /// Does nothing after the last row; otherwise cancels the pending call and plays the rest with
    /// zero delay, which lasts until the next Reste.
    /// </summary>
    private void OnStopPlayAni(GameObject go)
    {
        if (_index >= ALDAREX.GameDataMgr.levelData.SweepDataList.Count)
        {
            return;
        }
        BehaviourUtil.StopCoroutine(_delayId);
        _delay_time = 0;
        Play();
    }

    private void OnSweepAgain(GameObject go)
    {
        int sweepTimes = 1;
        int sweepType = 1;
        // Matches the info popup: 1 for a single sweep, 2 for any other batch size.
        if (_sweepCount != 1)
        {
            sweepType = 2;
        }

        switch ((FunctionType)_curCheck.cfg.bigType)
        {
            case FunctionType.Fuben:
                if (_sweepCount != 1)
                {
                    // Batch sizes follow the info popup's batch button: stamina over cost clamped
                    // to 1..10 for Fuben, at most 3 remaining entries for Elite.
                    sweepTimes = (int)Mathf.Clamp((ALDAREX.GameDataMgr.playerData.Tili / _curCheck.cfg.action), 1, 10);
                }
                if (!ALDAREX.LevelMgr.CanEnterCP_action(_curCheck, sweepTimes))
                {
                    return;
                }
                break;
            case FunctionType.Elite:
                if (_sweepCount != 1)
                {
                    sweepTimes = (int)Mathf.Min(_curCheck.surpEnterCount, 3);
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
            case FunctionType.DaTaixu:
                if (!ALDAREX.LevelMgr.CanEnterCP_bigCount(_curCheck, sweepTimes))
                {
                    return;
                }
                if (!ALDAREX.LevelMgr.CanEnterCP_action(_curCheck, sweepTimes))
                {
                    return;
                }
                break;
            case FunctionType.HunDunZhiMen:
                // HunDunZhiMen is throttled instead: CanMingJianClick turns false for 1 second,
                // and a click meanwhile only shows a float text.
                if (!ALDAREX.GameDataMgr.levelData.CanMingJianClick)
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_FLOAT_TEXT, 0, JSUtil.FormatUIString(50124));
                    return;
                }
                ALDAREX.GameDataMgr.levelData.CanMingJianClick = false;
                BehaviourUtil.DelayCall(1, () => { ALDAREX.GameDataMgr.levelData.CanMingJianClick = true; });
                break;
        }

		// Lowered locally for every type before the reply, floored at 0; RefreshSweepBtnState
		// reads it on replay.
		ALDAREX.GameDataMgr.levelData.enter_surp_cound -= 1;

		if(ALDAREX.GameDataMgr.levelData.enter_surp_cound<0)
		{
			ALDAREX.GameDataMgr.levelData.enter_surp_cound=0;
		}

        ZEventCenter.AddEventListener(PanelEventID.EV_CHAPTER_SWEEP, ResSweep);
        MsgLevel.Instance.ReqChapterSweep(ALDAREX.GameDataMgr.levelData.curMapID, (uint)sweepTimes, (uint)sweepType);
    }
    #endregion
}
