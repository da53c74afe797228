/*
 * Drives the entry panel. Its boxes and text backgrounds open the create-team or find-team panels,
 * and it shows type 1's weekly reward and help counts, a chat dot and a title tween. It joins the
 * per-frame update from OnInit until OnDestroy, and each ZUpdate ticks the shared _data, which is
 * fetched only in OnOpen. OnOpen registers listeners, starts the tween and asks the server through
 * ReqIsOffLine, while OnClose stops the delayed calls, removes the listeners and closes any
 * confirm dialog.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using UI;
using ZMG;

public class GveEntranceFaceMdt : MediatorBase<GveEntranceFaceView>, IZUpdate
{
    private TweenPosition tiletp;
    /// <summary>
    /// Holds the IDs returned by DelayCall so OnClose can stop pending effect calls.
    /// </summary>
    private List<uint> IEnumeratorIDList = new List<uint>();
    private GveData _data;
    public override int needPanelNum
    {
        get { return 1; }
    }
    public override PanelVO uiData
    {
        get { return (PanelData.GetPanelVO(PanelID.GveEntranceFace)); }
    }
    public override void OnInit()
    {
        tiletp = view.Tile_go.GetComponent<TweenPosition>();

        UIEventListener.Get(view.CreatTeamBox_go).onClick = OpenCreatTeamFace;
        UIEventListener.Get(view.CreatTeamTxtBG_go).onClick = OpenCreatTeamFace;

        UIEventListener.Get(view.FindTeamBox_go).onClick = OpenFindTeamFace;
        UIEventListener.Get(view.FindTeamTxtBG_go).onClick = OpenFindTeamFace;

        UIEventListener.Get(view.Chat_go).onClick = OpenChatFace;
        UIEventListener.Get(view.HelpInfo_go).onClick = OpenHelpFace;

        // Registration lasts until OnDestroy, so ZUpdate keeps running while the panel is closed.
        AllUpdate.AddUpdate(this);
    }
    public override void OnOpen()
    {
        _data = ALDAREX.GameDataMgr.gveData;
        _data.isInGveUI = true;
        JSUtil.SetAnchor(view.mTransform.Find("BG").GetComponent<UIWidget>(), 540, -540, -2, -2, go);
        ZEventCenter.AddEventListener("EV_GVHAVECHATCONTENT", ResetChatPoint);
        ZEventCenter.AddEventListener("EV_GVEWEEKINFO", SetWeekInfo);

        // Filled from cached data first; EV_GVEWEEKINFO refreshes it when new data arrives.
        SetWeekInfo(null);
        ResetChatPoint(null);
        PlayTween();

        MsgGve.Instance.ReqIsOffLine();
    }
    public override void OnClose()
    {
        // Hidden first, so stopping the pending delayed call below leaves the effect off.
        view.eff_go.SetActive(false);
        for (int i = 0; i < IEnumeratorIDList.Count; i++)
        {
            BehaviourUtil.StopCoroutine(IEnumeratorIDList[i]);
        }
        ZEventCenter.RemoveEventListener("EV_GVHAVECHATCONTENT", ResetChatPoint);
        ZEventCenter.RemoveEventListener("EV_GVEWEEKINFO", SetWeekInfo);
        ALDAREX.FaceCenter.CloseSureAgainFace();
    }
    public override void OnDestroy()
    {
        tiletp = null;
        AllUpdate.RemoveUpdate(this);
    }

    #region 事件
    public void OpenCreatTeamFace(GameObject go)
    {
        ALDAREX.FaceCenter.OpenGveCreatTeamFace();
    }
    public void OpenFindTeamFace(GameObject go)
    {
        ALDAREX.FaceCenter.OpenGveReqJionTeamFace();
    }
    public void OpenChatFace(GameObject go)
    {
        ALDAREX.FaceCenter.OpenLiaoTian(ChatType.World);
    }
    public void OpenHelpFace(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(200298), JSUtil.FormatUIString(200299));
    }
    public void ResetChatPoint(ZEvent ev)
    {
        view.ChatPoint_go.SetActive(false);
        if (ev != null && ev.arg != null) { view.ChatPoint_go.SetActive(_data.isHaveNewChat((bool)ev.arg)); }
    }
    public void SetWeekInfo(ZEvent ev)
    {
        // Always type 1; missing data logs an error and leaves the labels unchanged.
        GveWeekInfo week = _data.GetWeekInfoByType(1);
        if (week != null)
        {
            view.rewardCount_txt.text = JSUtil.FormatUIString(200300, week.fbLeftRewardCount_Week, week.MaxRewardCount);
            view.helpCount_txt.text = JSUtil.FormatUIString(200301, week.fbLeftHelpCount_Week, week.MaxHelpCount);
        }
        else { EDebug.LogError("Gve：weekInfo == null"); }
    }
    #endregion
    public void ZUpdate()
    {
        _data.ZUpdate();
    }
    public void PlayTween()
    {
        JSUtil.PlayTw(tiletp);
        view.eff_go.SetActive(false);
        // The effect turns on 0.15 s after the title tween starts, and its ID is kept so OnClose
        // can cancel it.
        IEnumeratorIDList.Add(BehaviourUtil.DelayCall(0.15f, new Action(() => { view.eff_go.SetActive(true); })));
    }
}
