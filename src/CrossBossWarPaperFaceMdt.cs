/*
 * Shows a scrolling list of cross-server boss war reports. OnOpen requests the reports and listens
 * for both the reply event and the push event; each one rebuilds paperList from
 * data.GetSortWarPaperList and resets the wrap content. Rows are drawn through view.paperItemDic,
 * keyed by the row GameObject.
 */
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;
using ZMG;

public class CrossBossWarPaperFaceMdt : MediatorBase<CrossBossWarPaperFaceView>
{
    private List<CrossBossWarPaper> paperList = new List<CrossBossWarPaper>();
    private CrossBossData data;
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.CrossBossWarPaperFace); }
    }

    public override int needPanelNum
    {
        get { return 2; }
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;

        view.Title_txt.text = JSUtil.FormatUIString(200166);
        view.ItemList_warp.LieShu = 1;
        view.ItemList_warp.maxIndex = 0;
        // Until ResetWarp runs, SetWarPaperItem gets reportCount 1 - 1 = 0 and hides every row.
        view.ItemList_warp.minIndex = 1;  // minIndex要为 1
        view.ItemList_warp.cullContent = false;
        view.ItemList_warp.onInitializeItem = SetWarPaperItem;
    }

    public override void OnOpen()
    {
        data = ALDAREX.GameDataMgr.crossBossData;

        JSUtil.ResetPanel(view.ItemList_pn, view.depth + 1);
        ZEventCenter.AddEventListener("EV_CSRESWARPAPEROK", ResetWarp);
        ZEventCenter.AddEventListener("EV_CSPUSHWARPAPEROK", ResetWarp);

        MsgCrossBoss.Instance.ReqWarPaper();
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("EV_CSRESWARPAPEROK", ResetWarp);
        ZEventCenter.RemoveEventListener("EV_CSPUSHWARPAPEROK", ResetWarp);
    }

    public override void OnDestroy()
    {
    }

    public void ResetWarp(ZEvent ev)
    {
        paperList = data.GetSortWarPaperList();

        // Sets minIndex to 1 - Count. With 4 reports it becomes -3, so reportCount = 1 - (-3) = 4
        // and real indexes 0 to -3 map to paperList[0..3].
        view.ItemList_warp.minIndex = -paperList.Count + 1;
        view.ItemList_warp.OnStart();

        // When the rows are taller than the panel's view, for example 10 rows × 100 against a
        // 600-high view, the list is reset to its bottom; otherwise it is reset to its top.
        if (paperList.Count * view.ItemList_warp.cellHeight > view.ItemList_pn.GetViewSize().y)
        {
            view.ItemList_warp.ResetAllItemDown();
            view.warpPnScrollView.ResetPositionDown();
        }
        else
        {
            view.ItemList_warp.ResetAllItem(false);
            view.warpPnScrollView.ResetPosition();
        }
    }

    public void SetWarPaperItem(GameObject go, int wrapIndex, int realIndex)
    {
	    int reportCount = 1 - view.ItemList_warp.minIndex;
	    int index = Mathf.Abs(realIndex);
	    if (index >= reportCount)
	    {
		    go.SetActive(false);
		    return;
	    }

	    if (!go.activeSelf) go.SetActive(true);

	    // Reads the paperList stored by the latest ResetWarp.
	    view.paperItemDic[go].InitView(paperList[index]);
    }

    // 关闭界面 点击关闭按钮
    public void OnClickCloseBtn(UnityEngine.GameObject go)
    {
        ALDAREX.FaceCenter.CloseCrossWarPaperFace();
    }
}
