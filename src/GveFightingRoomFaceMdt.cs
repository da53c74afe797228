/*
 * Drives the in-fight room panel. It shows one scene item per scene of the current chapter, a
 * scrolling player list, a chapter countdown, kill notices and a slide-in info panel. ResetView
 * rebuilds the scene items from _data.ChapterDic at curCustomsChapterID and schedules
 * CheekPopTweenUI, which opens a win, fail or begin tween from the stored chapter result and then
 * resets it. ZUpdate, registered between OnOpen and OnClose, ticks _data, the countdown, the
 * active scene items and the kill-notice queue. Move toggles the info panel, guarded by the tween
 * length and current state, and _delayList holds delayed calls so OnClose can stop them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using UI;
using ZMG;

public class GveFightingRoomFaceMdt : MediatorBase<GveFightingRoomFaceView>, IZUpdate
{
    /// <summary>
    /// Alpha and position pairs used by Move: opening plays from to to, closing plays them
    /// reversed.
    /// </summary>
    private float fromAlpha = 0.4f;
    private float toAlpha = 1f;
    private Vector3 fromPos = new Vector3(468.7f, 0, 0);
    private Vector3 toPos = Vector3.zero;

    /// <summary>
    /// Scene items are only added until OnDestroy; extras beyond the current chapter's scene count
    /// are hidden.
    /// </summary>
    private List<GveSceneItem> _sceneItemList = new List<GveSceneItem>();
    private Dictionary<GameObject, GveTeamPlayerItem> _playerItemDic = new Dictionary<GameObject, GveTeamPlayerItem>();
    /// <summary>
    /// Set while a kill notice shows; the 4-second delayed call in PlayKillTw clears it.
    /// </summary>
    private bool isPlayTw;
    private List<uint> _delayList = new List<uint>();
    public override int needPanelNum
    {
        get { return 6; }
    }
    /// <summary>
    /// Current panel state; Move returns early when asked for the state it already has.
    /// </summary>
    private bool isOpen;
    private float duration;
    /// <summary>
    /// Server time of the last accepted Move call, used with duration to throttle toggles.
    /// </summary>
    private double lastMoveTime;
    private GveData _data;
    private GveChapterData _chapterData;
    public override PanelVO uiData
    {
        get { return (PanelData.GetPanelVO(PanelID.GveFightingRoomFace)); }
    }
    public override void OnInit()
    {
        isOpen = false;
        _data = ALDAREX.GameDataMgr.gveData;

        // All MaxTeamPlayer rows are created up front, keyed by GameObject, with a 1-based index.
        for (int i = 0; i < _data.MaxTeamPlayer; i++)
        {
            GameObject go = NGUITools.AddChild(view.InfoWarp_warp.gameObject, view.GvePlayerItem_go);
            GveTeamPlayerItem th = new GveTeamPlayerItem();
            th.OnAwake(go);
            th.index = i + 1;
            _playerItemDic.Add(go, th);
        }
        view.InfoWarp_warp.LieShu = 1;
        // minIndex is set later by PlayerDataHaveChange from the player count.
        view.InfoWarp_warp.maxIndex = 0;
        view.InfoWarp_warp.cullContent = false;
        view.InfoWarp_warp.onInitializeItem = ResetPlayerItem;
        view.InfoWarp_warp.OnStart();

        // The buttons bind to the GameObject overloads of OnClose and OnOpen, which only slide the
        // info panel, not the panel lifecycle.
        UIEventListener.Get(view.Button_into_go).onClick = OnClose;
        UIEventListener.Get(view.Button_out_go).onClick = OnOpen;
        UIEventListener.Get(view.Chat_go).onClick = OpenChatFace;
	}
    public override void OnOpen()
    {
        JSUtil.SetAnchor(view.BG_go.GetComponent<UIWidget>(), 540, -540, -2, -2, go);

        ZEventCenter.AddEventListener("EV_GVHAVECHATCONTENT", ResetChatPoint);
        ZEventCenter.AddEventListener("EV_GVEDOOTHERTHING", OpenSureFace);
        ZEventCenter.AddEventListener("EV_GVEUPDATEALLDATA", ResetView);
        ZEventCenter.AddEventListener("EV_GVEBEGINDOWNTIMESHOW", HideTime);
        // Dispatching true shows the countdown through the HideTime listener added just above.
        ZEventCenter.DispatchEvent(new ZEvent("EV_GVEBEGINDOWNTIMESHOW", true));
        isPlayTw = false;
        // Resetting lastMoveTime lets the OnOpen(null) below pass Move's throttle immediately.
        lastMoveTime = 0;
        _data.isInGveUI = true;
        view.kill_go.SetActive(false);
        ResetView(null);
        ResetChatPoint(null);
        // Adds the team listeners that refresh the player list and open other players' views.
        OnRootMdtOpen(view.depth + 2, false);
        OnOpen(null);
        AllUpdate.AddUpdate(this);
    }
    public override void OnClose()
    {
        OnRootMdtClose();
        AllUpdate.RemoveUpdate(this);

        ZEventCenter.RemoveEventListener("EV_GVHAVECHATCONTENT", ResetChatPoint);
        ZEventCenter.RemoveEventListener("EV_GVEDOOTHERTHING", OpenSureFace);
        ZEventCenter.RemoveEventListener("EV_GVEUPDATEALLDATA", ResetView);
        ZEventCenter.RemoveEventListener("EV_GVEBEGINDOWNTIMESHOW", HideTime);
        for (int i = 0; i < _delayList.Count; i++)
        {
            BehaviourUtil.StopCoroutine(_delayList[i]);
        }
        // Cleared after stopping so IDs from one opening are not stopped again in the next.
        _delayList.Clear();
    }
    public override void OnDestroy()
    {
        ItemBase.ClearItemBase(_playerItemDic);
        ItemBase.ClearItemBase<GveSceneItem>(_sceneItemList);
        isOpen = false;
    }
    #region 数据
    public void ResetView(ZEvent ev)
    {
        // Every call, including each EV_GVEUPDATEALLDATA, schedules one result check 0.5 s later.
        _delayList.Add(BehaviourUtil.DelayCall(0.5f, new Action(() => { CheekPopTweenUI(); })));

        // An unknown chapter ID leaves the scene items and _chapterData as they were.
        if (_data.ChapterDic.ContainsKey(_data.curCustomsChapterID))
        {
            _chapterData = _data.ChapterDic[_data.curCustomsChapterID];
            Dictionary<int, GveSceneData> _sceneDic = _chapterData.SceneDic;
            // The list only grows, e.g. 3 items with 5 scenes adds 2, while 5 items with 3 scenes
            // adds none and hides items 3 and 4.
            int itemIndex = _sceneItemList.Count;
            if (itemIndex < _sceneDic.Count)
            {
                for (int i = itemIndex; i < _sceneDic.Count; i++)
                {
                    GameObject go = NGUITools.AddChild(view.AllScene_go.gameObject, view.GveSceneItem_go);
                    GveSceneItem th = new GveSceneItem();
                    th.OnAwake(go);
                    _sceneItemList.Add(th);
                }
            }
            for (int i = 0; i < _sceneItemList.Count; i++)
            {
                _sceneItemList[i].mTransform.gameObject.SetActive(i < _sceneDic.Count);
            }
            int index = 0;
            // Items are filled in the dictionary's enumeration order.
            foreach (var data in _sceneDic)
            {
                _sceneItemList[index].SetSceneView(data.Value);
                index++;
            }
        }
    }
    public void CheekPopTweenUI()
    {
        // Outside Fighting and End the stored result is kept for a later check.
        if (_data.FBState == GveFBState.Fighting || _data.FBState == GveFBState.End)
        {
            switch (_data.chapterResult)
            {
                case ChapterResult.ChapterFail:
                    ALDAREX.FaceCenter.CloseLiaoTian();
                    ALDAREX.FaceCenter.OpenGveTweenFace(GveTwType.ChapterFail);
                    break;
                case ChapterResult.ChapterWin:
                    ALDAREX.FaceCenter.CloseLiaoTian();
                    ALDAREX.FaceCenter.OpenGveTweenFace(GveTwType.ChapterWin);
                    break;
                // Error also means no pending result, since it is written back below; the begin
                // tween plays once per pushChapterStart flag.
                case ChapterResult.Error:
                    if (_data.pushChapterStart)
                    {
                        _data.pushChapterStart = false;
                        ALDAREX.FaceCenter.OpenGveTweenFace(GveTwType.ChapterBegin);
                    }
                    break;
                default:
                    break;
            }
            // Reset so the next ResetView does not replay the same tween.
            _data.chapterResult = ChapterResult.Error;
        }
    }
    public void PlayKillTw()
    {
        // One notice at a time; ZUpdate calls this every frame, so the next queued sprite dequeues
        // once the 4-second call clears isPlayTw.
        if (!isPlayTw && _data.killtips.Count > 0)
        {
            isPlayTw = true;
            view.kill_go.SetActive(true);
            view.kill_sp.spriteName = _data.killtips.Dequeue();
            JSUtil.PlayTw(view.killTa);
            JSUtil.PlayTw(view.killTs);
            JSUtil.PlayTw(view.killTp);
            _delayList.Add(BehaviourUtil.DelayCall(4f, new Action(() => { isPlayTw = false; view.kill_go.SetActive(false); })));
        }
    }
    public void HideTime(ZEvent ev)
    {
        if (ev != null && ev.arg != null)
        {
            // The arg is a boxed bool: true shows the countdown, false hides it.
            view.chapterTime_txt.gameObject.SetActive((bool)ev.arg);
        }
    }
    #endregion
    #region 事件
    public void LookOther(ZEvent ev)
    {
        if (ev != null && ev.arg != null)
        {
            // The arg must be a boxed uint for the cast.
            uint id = (uint)ev.arg;
            ALDAREX.FaceCenter.OpenTeamFace(id, false);
        }
    }
    /// <summary>
    /// 播放动画依赖面板
    /// 在外面都要添加监听、移除监听
    /// </summary>
    /// <param name="zhezhao_pnDepth">遮罩层级</param>
    public void OnRootMdtOpen(int zhezhao_pnDepth, bool isShow)
    {
        view.zhezhao_pn.depth = zhezhao_pnDepth;
        ZEventCenter.AddEventListener("EV_GVETEAMINFOCHANGE", PlayerDataHaveChange);
        ZEventCenter.AddEventListener("EV_GVEUPDATEALLDATA", PlayerDataHaveChange);
        ZEventCenter.AddEventListener("EV_GVEOPENLOOKOTHERFACE", LookOther);
    }
    public void OnRootMdtClose()
    {
        ZEventCenter.RemoveEventListener("EV_GVETEAMINFOCHANGE", PlayerDataHaveChange);
        ZEventCenter.RemoveEventListener("EV_GVEUPDATEALLDATA", PlayerDataHaveChange);
        ZEventCenter.RemoveEventListener("EV_GVEOPENLOOKOTHERFACE", LookOther);
        OnClose(null);
    }
    public void OnOpen(GameObject go)
    {
        // duration is computed only here, so until the first call Move's throttle is 0.
        duration = view.twPos.delay + view.twPos.duration;

        Move(true);
        PlayerDataHaveChange(null);
    }
    public void OnClose(GameObject go)
    {
        Move(false);
    }
    public void PlayerDataHaveChange(ZEvent ev)
    {
        // Example: 3 players give minIndex -3, so real indices 0, -1 and -2 show and map to
        // playerList[0..2].
        view.InfoWarp_warp.minIndex = -_data.playerList.Count;
        view.InfoWarp_warp.ResetAllItem(false);
    }
    public void ResetPlayerItem(GameObject go, int wrapIndex, int realIndex)
    {
        int count = -view.InfoWarp_warp.minIndex;//真实下标的最大值
        int realIndexTmp = Mathf.Abs(realIndex);
        if (realIndexTmp >= count) { go.SetActive(false); return; }
        else { if (!go.activeSelf) { go.SetActive(true); } }

        _playerItemDic[go].SetPlayeView(_data.playerList[realIndexTmp]);
    }
    public void Move(bool isOpen)
    {
        // Example: with duration 0.5, a call within 0.5 of the last is dropped; an accepted call
        // updates lastMoveTime even if the state already matches.
        if ((TimeMgr.serverTime - lastMoveTime) < duration) { return; }
        lastMoveTime = TimeMgr.serverTime;
        if (this.isOpen == isOpen) { return; }

        this.isOpen = isOpen;
        if (isOpen)
        {
            view.Info_go.SetActive(isOpen);
            view.Button_out_go.SetActive(!isOpen);
            view.twAplha.from = fromAlpha;
            view.twAplha.to = toAlpha;
            view.twPos.from = fromPos;
            view.twPos.to = toPos;
        }
        else
        {
            view.twAplha.from = toAlpha;
            view.twAplha.to = fromAlpha;
            view.twPos.from = toPos;
            view.twPos.to = fromPos;
            _delayList.Add(BehaviourUtil.DelayCall(duration, new Action(() => { view.Info_go.SetActive(isOpen); view.Button_out_go.SetActive(true); })));
        }
        // The collapse button is visible only while the panel is open.
        view.Button_into_go.SetActive(isOpen);
        JSUtil.PlayTw(view.twAplha);
        JSUtil.PlayTw(view.twPos);
    }
    public void ZUpdate()
    {
        _data.ZUpdate();

        // Skipped while a chapter ID is set but _chapterData was never assigned by ResetView.
        if (_data.curCustomsChapterID != 0 && _chapterData != null && _chapterData.ChapterID!=0)
        {
            // Remaining time is truncated to whole units before the minutes format.
            view.chapterTime_txt.text = JSUtil.FormatStrTime_Minutes((int)_chapterData.leftChapterTime());
        }
        for (int i = 0; i < _sceneItemList.Count; i++)
        {
            // Only active scene items are ticked, so hidden extras stay idle.
            if (_sceneItemList[i].mTransform.gameObject.activeSelf) { _sceneItemList[i].ZUpdate(); }
        }
        PlayKillTw();
    }
    public void OpenSureFace(ZEvent ev)
    {
        // Confirming sends the quit-team request; false is passed as the dialog's last argument.
        ALDAREX.FaceCenter.OpenSureAgainFace(JSUtil.FormatUIString(200261), JSUtil.FormatUIString(200262), JSUtil.FormatUIString(400062), JSUtil.FormatUIString(1006), new Action[] { () =>
        {
            MsgGve.Instance.ReqQuitTeam();
        }}, false);
    }
    public void OpenChatFace(GameObject go)
    {
        ALDAREX.FaceCenter.OpenLiaoTian(ChatType.GveTeam);
    }
    public void ResetChatPoint(ZEvent ev)
    {
        view.ChatPoint_go.SetActive(false);
        if (ev != null && ev.arg != null) { view.ChatPoint_go.SetActive(_data.isHaveNewChat((bool)ev.arg)); }
    }
    public void OpenHelpFace(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(200298), JSUtil.FormatUIString(200299));
    }
	#endregion
}
