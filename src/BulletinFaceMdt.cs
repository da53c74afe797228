/*
 * Lists the bulletin notices. OnInit builds a fixed pool of six title rows in a wrap list, OnOpen
 * listens for the bulletin reply and sends the request, and OnBulletin parses the reply, resets
 * the list and shows the first notice. A row maps back to its notice through rowIndexDic, which
 * the wrap callback updates each time it reuses the row, and OnClose removes the listener so
 * replies after closing are ignored.
 */
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;

/// <summary>
/// The login bulletin: asks the HTTP service for the notices, lists their titles in Toggle_warp
/// (rows copied from TogglePre_go) and shows the title and text of the notice clicked, the first
/// one at open.
/// </summary>
public class BulletinFaceMdt : MediatorBase<BulletinUIPanel>
{
    private const int ROW_COUNT = 6;
    private SDKData.Notice[] notices = new SDKData.Notice[0];
    private Dictionary<GameObject, int> rowIndexDic = new Dictionary<GameObject, int>();

    public override PanelVO uiData => PanelData.GetPanelVO(PanelID.BulletinFace);

    public override void OnInit()
    {
        for (int i = 0; i < ROW_COUNT; i++)
        {
            GameObject row = NGUITools.AddChild(view.Toggle_warp.gameObject, view.TogglePre_go);
            row.SetActive(true);
            UIEventListener.Get(row).onClick = OnClickNotice;
        }
        view.TogglePre_go.SetActive(false);
        view.Toggle_warp.LieShu = 1;
        view.Toggle_warp.maxIndex = 0;
        view.Toggle_warp.cullContent = false;
        view.Toggle_warp.onInitializeItem = RefreshToggle;
        UIEventListener.Get(view.Close_btn.gameObject).onClick = OnClickClose;
    }

    public override void OnOpen()
    {
        ZEventCenter.AddEventListener(PanelEventID.REQ_BULLETIN_SUCCESS, OnBulletin);
        ALDAREX.JSSDKMgr.ReqHttpBulletin();
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener(PanelEventID.REQ_BULLETIN_SUCCESS, OnBulletin);
    }

    private void OnBulletin(ZEvent ev)
    {
        SDKData.HTTPBulletinData data = JSON.parse<SDKData.HTTPBulletinData>(ev.arg.ToString());
        // Any missing level of the reply gives an empty list.
        notices = data != null && data.data != null && data.data.noticeList != null ? data.data.noticeList : new SDKData.Notice[0];
        // Real indexes run from 0 downward, so with 3 notices minIndex is -2 and the rows receive
        // 0, -1 and -2.
        view.Toggle_warp.minIndex = -(notices.Length - 1);
        view.Toggle_warp.ResetAllItem();
        ShowNotice(0);
    }

    private void RefreshToggle(GameObject go, int wrapIndex, int realIndex)
    {
        // A negative real index maps to its notice by absolute value, and rows past the last
        // notice are hidden.
        int index = Mathf.Abs(realIndex);
        go.SetActive(index < notices.Length);
        if (index < notices.Length)
        {
            rowIndexDic[go] = index;
            go.transform.Find("toggleInfo_txt").GetComponent<UILabel>().text = notices[index].title;
        }
    }

    private void OnClickNotice(GameObject go)
    {
        int index;
        if (rowIndexDic.TryGetValue(go, out index))
        {
            ShowNotice(index);
        }
    }

    private void ShowNotice(int index)
    {
        // With no notices index 0 is out of range, so both labels are cleared.
        bool has = index < notices.Length;
        view.InfoTile_txt.text = has ? notices[index].title : "";
        view.Info_txt.text = has ? notices[index].context : "";
    }

    private void OnClickClose(GameObject go)
    {
        ALDAREX.FaceCenter.CloseBulletinFace();
    }
}
