/*
 * Shows a scrolling list of cross-boss gift entries and redraws it whenever gift or rank data
 * arrives. InitWarp clones a fixed pool of rows into the wrap once, and the wrap calls
 * ReSetGiftItem to fill or hide each row. OnOpen marks the shared crossBossData as showing this
 * panel, subscribes ResetView to three events and sends one of two requests depending on SetData.
 * ResetView pulls the gift list and widens the wrap's index range so that rows past the list's end
 * are hidden.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;
using CEvent;

public class CrossBossGiftFaceMdt : MediatorBase<CrossBossGiftFaceView>
{
    public override int needPanelNum
    {
        get{ return 2; }
    }

    public override PanelVO uiData
    {
        get{ return PanelData.GetPanelVO(PanelID.CrossBossGiftFace); }
    }

    /// <summary>
    /// Number of row objects cloned once in InitWarp; the wrap recycles these same rows through
    /// ReSetGiftItem.
    /// </summary>
    const int maxItemNum = 7;

    private List<CrossBossGiftInfo> giftList = new List<CrossBossGiftInfo>();
    /// <summary>
    /// Keyed by the cloned row object, so ReSetGiftItem can find the wrapper for the row the wrap
    /// hands it.
    /// </summary>
    private Dictionary<GameObject, CrossBossGiftItem> giftItemDic = new Dictionary<GameObject, CrossBossGiftItem>();

    private CrossBossData _data;

    /// <summary>
    /// Set through SetData before the panel opens; OnOpen uses it to choose between the
    /// yesterday-gift request and the all-rank request.
    /// </summary>
    private bool _isReq16327OnOpen = false;

    public void SetData(bool type)
    {
        _isReq16327OnOpen = type;
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Close_go).onClick = OnClickCloseBtn;

        InitWarp();
    }

    public override void OnOpen()
    {
        view.PanelInfo_pn.depth = view.depth + 1;
        _data = ALDAREX.GameDataMgr.crossBossData;
        _data.isOpenGiftFace = true;
        // Dispatched before the listeners below are added, so this dispatch does not call this
        // mediator's own ResetView.
        ZEventCenter.DispatchEvent(new ZEvent("EV_CSPUSHSELFGIFTINFO"));
        ZEventCenter.AddEventListener("EV_CSPUSHSELFGIFTINFO", ResetView);
        ZEventCenter.AddEventListener("EV_CSREQYERSTERDAYGIFTINFO", ResetView);
        ZEventCenter.AddEventListener("EV_CSRESALLRANKINFOOK", ResetView);

        if(_isReq16327OnOpen)
        {
            MsgCrossBoss.Instance.ReqYesterDayGiftInfo();
        }else
        { 
            MsgCrossBoss.Instance.ReqAllRankInfo();
        }
    }

    public override void OnClose()
    {
        _data.isOpenGiftFace = false;
        // These removals match the three additions in OnOpen, so ResetView is not left subscribed
        // while the panel is closed.
        ZEventCenter.RemoveEventListener("EV_CSPUSHSELFGIFTINFO", ResetView);
        ZEventCenter.RemoveEventListener("EV_CSREQYERSTERDAYGIFTINFO", ResetView);
        ZEventCenter.RemoveEventListener("EV_CSRESALLRANKINFOOK", ResetView);
    }


    public override void OnDestroy()
    {
        ItemBase.ClearItemBase<CrossBossGiftItem>(giftItemDic);
    }

    //初始化warp
    private void InitWarp()
    {
        GameObject preGo = view.mTransform.GetComponent<AssetGOList>().goList[0];
        for(int i = 0; i < maxItemNum; ++i)
        {

            GameObject childItemGo = NGUITools.AddChild(view.Info_warp.gameObject, preGo);

            CrossBossGiftItem giftItem = new CrossBossGiftItem();
            giftItem.OnAwake(childItemGo);
            giftItemDic.Add(childItemGo, giftItem);
        }
      
        view.Info_warp.LieShu = 1;
        view.Info_warp.maxIndex = 0;
        // With minIndex 1, ReSetGiftItem gets a border of 1 - 1 = 0 and hides every row until
        // ResetView sets a real range.
        view.Info_warp.minIndex = 1;
        view.Info_warp.cullContent = false;
        view.Info_warp.onInitializeItem = ReSetGiftItem;
        view.Info_warp.OnStart();

    }

    //重置view
    void ResetView(ZEvent ev)
    {
        giftList = _data.GetGiftList();
        // For 5 gifts this gives minIndex -4, so real indices 0 down to -4 cover the list; an
        // empty list gives 1 and hides all rows.
        view.Info_warp.minIndex = -giftList.Count + 1;
        view.Info_warp.ResetAllItem(false);
    }

    public void ReSetGiftItem(GameObject go, int wrapIndex, int realIndex)
    {
        // Equals the gift count once ResetView has run; for example, 5 gifts give a border of 5,
        // so realIndex -3 shows giftList[3] and realIndex -5 is hidden.
        int absBorderNum = 1 - view.Info_warp.minIndex; 
        int absRealIdex = Mathf.Abs(realIndex);
        if (absRealIdex >= absBorderNum)
        {
            go.SetActive(false);
            return;
        }else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
        }

        CrossBossGiftItem giftItem = giftItemDic[go];
        giftItem.ResetGiftItem(giftList[absRealIdex]);
    }


    private void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseCrossBossGiftFace();
    }

}
