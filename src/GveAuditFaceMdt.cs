/*
 * Shows the pending join requests for the player's team and keeps the list current while the panel
 * is open. OnOpen sets the shared GveData's isInAudit flag, listens for the change event and
 * registers for per-frame updates. ZUpdate then asks the data to check join info at most every
 * half second, and each change event resizes the wrap list so that ResetAuditItem binds one
 * request per row. OnClose undoes the flag, the update registration and the listener, and the
 * clear button sends every pending ID to the server in one request.
 */
using CEvent;
using UI;
using UnityEngine;
using ZMG;

public class GveAuditFaceMdt : MediatorBase<GveAuditFaceView>, IZUpdate
{
    GveData _data;

    public override int needPanelNum { get { return 2; } }
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.GveAuditUI); } }

    public override void OnInit()
    {
        _data = ALDAREX.GameDataMgr.gveData;

        view.Info_warp.LieShu = 1;
        view.Info_warp.maxIndex = 0;
        view.Info_warp.cullContent = false;
        // The wrap list counts downward: minIndex is set to minus the request count, so rows get
        // realIndex 0, -1, -2 and so on, and the absolute value indexes reqJoinIDList.
        view.Info_warp.onInitializeItem = ResetAuditItem;
        view.Info_warp.OnStart();

        UIEventListener.Get(view.Close_go).onClick = OnClickCloseBtn;

        UIEventListener.Get(view.ClearListBtn_go).onClick = OnClickClearBtn;
    }

    double lastCheekTime = 0;
    public override void OnOpen()
    {
        // Resetting to 0 makes the first ZUpdate after opening trigger a check at once.
        lastCheekTime = 0;
        _data.isInAudit = true;

        view.PanelInfo_pn.depth = view.depth + 1;

        JSUtil.SetAnchor(view.mTransform.Find("BG/UIBg").GetComponent<UIWidget>(), 540, -540, -2, -2, go);

        ZEventCenter.AddEventListener("EV_GVEAUDITINFOHAVECHANGE", CheekAuditList);

        ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_GVEHAVEPLAYERJIONTEAMRED"));

        CheekAuditList(null);

        AllUpdate.AddUpdate(this);
    }

    public override void OnClose()
    {
        lastCheekTime = 0;
        _data.isInAudit = false;
        AllUpdate.RemoveUpdate(this);

        ZEventCenter.RemoveEventListener("EV_GVEAUDITINFOHAVECHANGE", CheekAuditList);
    }

    public override void OnDestroy() { }

    public void CheekAuditList(CEvent.ZEvent ev)
    {
        // With 3 pending requests minIndex becomes -3, so ResetAuditItem shows rows 0 to 2 and
        // hides the others.
        view.Info_warp.minIndex = -_data.reqJoinIDList.Count;
        view.Info_warp.ResetAllItem(true);
    }

    public void ResetAuditItem(GameObject go, int wrapIndex, int realIndex)
    {
        int dataCount = -view.Info_warp.minIndex;

        int index = Mathf.Abs(realIndex);
        if (index >= dataCount)
        {
            go.SetActive(false);
            return;
        }
        else if (!go.activeSelf)
        {
            go.SetActive(true);
        }

        // Assumes every ID in reqJoinIDList has an entry in reqJionDic and that every row object
        // is a key of view._auditDic; a missing key throws.
        view._auditDic[go].ResetTogView(_data.reqJionDic[_data.reqJoinIDList[index]]);
    }

    public void ZUpdate()
    {
        // Throttle: with lastCheekTime at 10.0, a frame at 10.4 does nothing and a frame at 10.6
        // checks and stores 10.6.
        if (TimeMgr.serverTime - lastCheekTime > 0.5)
        {
            lastCheekTime = TimeMgr.serverTime;
            _data.CheckJoinInfo();
        }
    }

    /// <summary>
    /// 关闭窗口
    /// </summary>
    public void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseGveAuditFace();
    }

    public void OnClickClearBtn(GameObject go)
    {
        // With no pending requests a tip is shown instead of sending an empty clear request.
        if (_data.reqJoinIDList.Count > 0)
        {
            MsgGve.Instance.ReqClearReqList(_data.reqJoinIDList.ToArray());
        }
        else
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_COMMON_TIP, FLOAT_TEXT_TYPE.NORMAL, JSUtil.FormatUIString(200328));
        }
    }
}
