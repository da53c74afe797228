/*
 * Drives the team-creation panel. It keeps a selected dungeon type and toggle type, both starting
 * at 1, and turns each pair into a chapter ID with _data.GetChapterIDByReverse, which refreshes
 * the header text, sprites, weekly counts, toggle rows and the embedded power item. Selection
 * changes arrive as events that OnOpen registers and OnClose removes, and OnOpen dispatches the
 * current type so the first state is drawn through the same handler. The chapter ID is written
 * into _data.CreatFBInfo, which CreatFB reads for its confirm dialog, and EV_GVECREATFBOK then
 * switches to the room panel. Type changes and list toggles are throttled by the type list's tween
 * length.
 */
using System;
using UnityEngine;
using CEvent;
using UI;
using ZMG;

public class GveCreatTeamFaceMdt : MediatorBase<GveCreatTeamFaceView>
{
    GveData _data;
    int selectFBType;
    int selectTogType;
    /// <summary>
    /// Built here but given its GameObject only in OnInit; ChangePowerSuggest checks
    /// powerItem.mTransform, which OnDestroy sets to null, so suggestions stop after destroy.
    /// </summary>
    GveSelectPowerItem powerItem = new GveSelectPowerItem();
    /// <summary>
    /// Whether the type list is slid out; OpenFBSelectPanel flips it, and open and close reset it
    /// to false.
    /// </summary>
    bool isOpenSelectFBPanel = false;
    /// <summary>
    /// Server time of the last list toggle, read by isTwMoveEnd; 0 lets the first click through.
    /// </summary>
    double lastClickTime = 0;
    public override int needPanelNum
    {
        get { return 6; }
    }
    public override PanelVO uiData
    {
        get { return (PanelData.GetPanelVO(PanelID.GveCreatTeamFace)); }
    }
    public override void OnInit()
    {
        selectFBType = 1;
        selectTogType = 1;
        _data = ALDAREX.GameDataMgr.gveData;
        view.Tog_warp.LieShu = 1;
        view.Tog_warp.maxIndex = 0;
        // Real indices run downward from 0, so ResetTogItem reads the row count back as -minIndex
        // and hides any row whose absolute real index reaches MaxTogNum, e.g. with 3 rows 0, -1
        // and -2 show and -3 hides.
        view.Tog_warp.minIndex = -_data.MaxTogNum;
        view.Tog_warp.cullContent = false;
        view.Tog_warp.onInitializeItem = ResetTogItem;
        view.Tog_warp.OnStart();

        // The first prefab in the panel's AssetGOList becomes the power item, placed at a fixed
        // local offset under the panel root.
        GameObject go = view.mTransform.GetComponent<AssetGOList>().goList[0];
        GameObject goPowerItem = NGUITools.AddChild(view.mTransform.gameObject, go);
        powerItem.OnAwake(goPowerItem);
        powerItem.OnRootMdtInit(view.mTransform, new Vector3(455, -17, 0));

        UIEventListener.Get(view.Chat_go).onClick = OpenChatFace;
        UIEventListener.Get(view.HelpInfo_go).onClick = OpenHelpFace;
        UIEventListener.Get(view.Close_go).onClick = OnClickCloseFace;
        UIEventListener.Get(view.CreatTeam_go).onClick = CreatFB;

        UIEventListener.Get(view.selectFB_go).onClick = OpenFBSelectPanel;
        // The mask shares the selector's handler, so tapping it while the list is out slides the
        // list back.
        UIEventListener.Get(view.zheZhao_go).onClick = OpenFBSelectPanel;
    }
    public override void OnOpen()
    {
        // Sub-panels sit one depth above the panel; the power item uses depth + 2 in
        // ChangePowerSuggest so it draws above them.
        view.PanelZuoCeInfo_pn.depth = view.depth + 1;
        view.PanelFBTypeInfo_pn.depth = view.depth + 1;
        JSUtil.SetAnchor(view.mTransform.Find("BG/UIBg").GetComponent<UIWidget>(), 540, -540, -2, -2, go);
        // Cleared before the dispatch below so isTwMoveEnd lets that first ChangeFBType through.
        lastClickTime = 0;
        _data.isInGveUI = true;
        isOpenSelectFBPanel = false;

        ZEventCenter.AddEventListener("EV_GVHAVECHATCONTENT", ResetChatPoint);
        ZEventCenter.AddEventListener("EV_GVHCHANGESELECTFBTYPE", ChangeFBType);
        ZEventCenter.AddEventListener("EV_GVHCHANGESELECTTOGTYPE", ChangeTogType);
        ZEventCenter.AddEventListener("EV_GVELOADPOWERITEMOK", ChangePowerSuggest);
        ZEventCenter.AddEventListener("EV_GVECREATFBOK", CreatFBFinish);
        ZEventCenter.AddEventListener("EV_GVEWEEKINFO", ChangeFBType);

        // Relies on the ChangeFBType listener added just above to draw the initial chapter.
        ZEventCenter.DispatchEvent(new ZEvent("EV_GVHCHANGESELECTFBTYPE", selectFBType));

        // A null event only hides the dot; it can show again only when an event carries a flag.
        ResetChatPoint(null);
    }
    public override void OnClose()
    {
        lastClickTime = 0;
        isOpenSelectFBPanel = false;
        ZEventCenter.RemoveEventListener("EV_GVHAVECHATCONTENT", ResetChatPoint);
        ZEventCenter.RemoveEventListener("EV_GVHCHANGESELECTFBTYPE", ChangeFBType);
        ZEventCenter.RemoveEventListener("EV_GVHCHANGESELECTTOGTYPE", ChangeTogType);
        ZEventCenter.RemoveEventListener("EV_GVELOADPOWERITEMOK", ChangePowerSuggest);
        ZEventCenter.RemoveEventListener("EV_GVECREATFBOK", CreatFBFinish);
        ZEventCenter.RemoveEventListener("EV_GVEWEEKINFO", ChangeFBType);
    }
    public override void OnDestroy()
    {
        selectFBType = 1;
        selectTogType = 1;

        powerItem.OnDestroy();
        powerItem.mTransform = null;
    }
    public void ChangeFBType(ZEvent ev)
    {
        // A change during the list tween is dropped, not queued.
        if (!isTwMoveEnd()) { return; }

        int fbType = 1;
        // A missing event or arg falls back to type 1; a present arg must be a boxed int for the
        // cast.
        if (ev != null && ev.arg != null) { fbType = (int)ev.arg; }
        // Only a new type resets the toggle, e.g. type 2 with toggle 3 keeps toggle 3 on another
        // type-2 event but becomes type 1 with toggle 1 on a type-1 event.
        if (selectFBType != fbType) { selectFBType = fbType; selectTogType = 1; }

        GveChapterData data = _data.ChapterDic[_data.GetChapterIDByReverse(selectFBType, selectTogType)];
        view.selectFBDes_txt.text = data.cfg.chapter_name;
        view.FBBg_sp.spriteName = data.cfg.spriteName;
        view.FBPersonBg_sp.spriteName = data.cfg.bosspicName;
        view.ChapterName_txt.text = data.cfg.fuben_name;

        GveWeekInfo week = _data.GetWeekInfoByType(selectFBType);
        // Without weekly info the count labels keep their previous text.
        if (week != null)
        {
            view.rewardCount_txt.text = JSUtil.FormatUIString(200300, week.fbLeftRewardCount_Week, week.MaxRewardCount);
            view.helpCount_txt.text = JSUtil.FormatUIString(200301, week.fbLeftHelpCount_Week, week.MaxHelpCount);
        }

        view.Tog_warp.ResetAllItem();
        ChangePowerSuggest(null);

        // With the list out, this call flips it closed and plays the return tween; it still needs
        // at least two type entries.
        if (isOpenSelectFBPanel) { OpenFBSelectPanel(null); }
    }
    public void ChangeTogType(ZEvent ev)
    {
        // The arg is parsed from its string form, so it may arrive as any value whose text is an
        // integer.
        if (ev != null && ev.arg != null) { selectTogType = int.Parse(ev.arg.ToString()); }
        view.Tog_warp.ResetAllItem();
        ChangePowerSuggest(null);
    }
    public void ChangePowerSuggest(ZEvent ev)
    {
        if (powerItem.mTransform != null)
        {
            int chapterID = _data.GetChapterIDByReverse(selectFBType, selectTogType);
            // CreatFB later reads this ID to name the dungeon in the confirm dialog.
            _data.CreatFBInfo.ChapterID = chapterID;
            powerItem.OnRootMdtOpen(view.depth + 2, false);
            powerItem.SetSuggest(chapterID);
        }
    }
    public void CreatFB(GameObject go)
    {
        // Reads the type stored in CreatFBInfo, not this mediator's selectFBType; with no weekly
        // info for it the click does nothing.
        GveWeekInfo week = _data.GetWeekInfoByType(_data.CreatFBInfo.selectFBtype);
        if (week == null) { return; }
        // The create request is sent only from the dialog's callback, carrying the whole
        // CreatFBInfo.
        OpenSureFace(JSUtil.FormatUIString(200243), JSUtil.FormatUIString(200244,
            _data.ChapterDic[_data.CreatFBInfo.ChapterID].cfg.fuben_name,
            _data.GetTogName(_data.CreatFBInfo.selectDiftype, _data.CreatFBInfo.selectFBtype),
            _data.CreatFBInfo.limitReqPowerDes),
            new Action[] { () => { MsgGve.Instance.ReqCreatFB(_data.CreatFBInfo); } });
    }
    public void CreatFBFinish(ZEvent ev)
    {
        ALDAREX.FaceCenter.OpenGveRoomFace();
        // The team-created tween opens half a second after the room panel.
        BehaviourUtil.DelayCall(0.5f, new Action(() => { ALDAREX.FaceCenter.OpenGveTweenFace(GveTwType.CreatTeam); }));
    }
    #region 滚动列表

    public void ResetTogItem(GameObject go, int wrapIndex, int realIndex)
    {
        int count = -view.Tog_warp.minIndex;//真实下标的最大值
        int realIndexTmp = Mathf.Abs(realIndex);
        if (realIndexTmp >= count) { go.SetActive(false); return; }
        else { if (!go.activeSelf) { go.SetActive(true); } }

        // Each row redraws itself from the current type and toggle selection.
        view._togDic[go].ResetTogView(selectFBType, selectTogType);
    }
    #endregion
    #region 事件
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
    public void OnClickCloseFace(GameObject go)
    {
        ALDAREX.FaceCenter.CloseGveCreatTeamFace();
    }
    public void OpenSureFace(string tile, string content, Action[] backCalls = null)
    {
        ALDAREX.FaceCenter.OpenSureAgainFace(tile, content, JSUtil.FormatUIString(400062), JSUtil.FormatUIString(1006), backCalls);
    }
    #endregion

    #region 选择副本类型
    public void OpenFBSelectPanel(GameObject go)
    {
        // With one or no types there is nothing to choose, so the list never opens.
        if (view._fBTypeTogDic.Count <= 1) { return; }
        if (!isTwMoveEnd()) { return; }
        lastClickTime = TimeMgr.serverTime;
        isOpenSelectFBPanel = !isOpenSelectFBPanel;

        // Opening slides from startMovePos to endMovePos; closing plays the reverse.
        view.FBTypeList_grdTwPos.from = isOpenSelectFBPanel ? view.startMovePos : view.endMovePos;
        view.FBTypeList_grdTwPos.to = isOpenSelectFBPanel ? view.endMovePos : view.startMovePos;
        JSUtil.PlayTw(view.FBTypeList_grdTwPos);
        view.zheZhao_go.SetActive(isOpenSelectFBPanel);
    }
    private bool isTwMoveEnd()
    {
        // A toggle is accepted only once more than delay + duration has passed on serverTime since
        // the last one, e.g. 0.1 + 0.3 = 0.4.
        return (TimeMgr.serverTime - lastClickTime) > (view.FBTypeList_grdTwPos.duration + view.FBTypeList_grdTwPos.delay);
    }
    #endregion
}
