/*
 * A dropdown item for picking the power requirement of a team in a chapter. Clicking
 * curSelectBg_go toggles a list that tweens into view, and a mask object that closes the list on
 * click is shown with it. The list rows show the chapter's reqLimitPowerDes entries. A choice
 * arrives either as an event argument or as an index from SetSuggest; it updates CreatFBInfo on
 * the shared GveData and the label, then closes the list. SetSuggest must run before the list
 * opens or a choice is made, because it loads the chapter data that rows and labels read. The
 * owner sets parent, position, panel depth and slide direction through the OnRootMdt methods.
 */
using System;
using System.Collections.Generic;
using CEvent;
using UnityEngine;
using ZMG;

public class GveSelectPowerItem : UI.ItemBase
{
    UISprite ItemBg_sp;
    UILabel ItemTile_txt;
    UILabel curSelectDes_txt;
    GameObject curSelectBg_go;
    UIPanel TwPanel_pn;
    GameObject ScrollArea_go;
    GameObject AreaBg_go;
    GameObject AreaDragScroll_go;
    MUIWrapContent Area_warp;
    GameObject AreaItem_go;
    GameObject ZheZhao_go;

    Dictionary<GameObject, AreaItem> _AreaItemDic = new Dictionary<GameObject, AreaItem>();


    /// <summary>
    /// Current open state; Move compares the request against it, so asking for the state already
    /// shown changes nothing.
    /// </summary>
    bool isOpen = false;

    /// <summary>
    /// Offset for the panel and for the hidden list position, 227 units on y.
    /// </summary>
    Vector3 topPos = new Vector3(0, 227, 0);
    Vector3 downPos = Vector3.zero;

    bool isGotoTop = false;
    int panelDepth = 0;

    /// <summary>
    /// Server time of the last accepted Move, used to ignore toggles while the tween may still be
    /// running.
    /// </summary>
    double lastMoveTime = 0;

    GveData _data = null;

    TweenPosition AreaTwPos = null;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        ItemBg_sp = mTransform.Find("ItemBg_sp").GetComponent<UISprite>();
        ItemTile_txt = mTransform.Find("ItemTile_txt").GetComponent<UILabel>();
        curSelectDes_txt = mTransform.Find("curSelectDes_txt").GetComponent<UILabel>();
        curSelectBg_go = mTransform.Find("curSelectBg_go").gameObject;
        TwPanel_pn = mTransform.Find("TwPanel_pn").GetComponent<UIPanel>();
        ScrollArea_go = mTransform.Find("TwPanel_pn/ScrollArea_go").gameObject;
        AreaBg_go = mTransform.Find("TwPanel_pn/ScrollArea_go/AreaBg_go").gameObject;
        AreaDragScroll_go = mTransform.Find("TwPanel_pn/ScrollArea_go/AreaDragScroll_go").gameObject;
        Area_warp = mTransform.Find("TwPanel_pn/ScrollArea_go/Area_warp").GetComponent<MUIWrapContent>();
        ZheZhao_go = mTransform.Find("ZheZhao_go").gameObject;
        AreaItem_go = mTransform.Find("TwPanel_pn/ScrollArea_go/AreaItem_go").gameObject;

        AreaTwPos = ScrollArea_go.GetComponent<TweenPosition>();

        ZheZhao_go.SetActive(false);
        ScrollArea_go.SetActive(false);

        isOpen = false;

        lastMoveTime = 0;

        _data = ALDAREX.GameDataMgr.gveData;

        AreaInit();

        UIEventListener.Get(ZheZhao_go).onClick = OnClose;
        UIEventListener.Get(curSelectBg_go).onClick = OnOpen;

        // The event argument is parsed as a list index in ChangeTile(ZEvent); the listener is
        // removed again in OnDestroy.
        ZEventCenter.AddEventListener("EV_GVHCHANGEPOWERTOGTYPE", ChangeTile);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        ZEventCenter.RemoveEventListener("EV_GVHCHANGEPOWERTOGTYPE", ChangeTile);

        ClearItemBase(_AreaItemDic);

        ItemBg_sp = null;
        ItemTile_txt = null;
        curSelectDes_txt = null;
        curSelectBg_go = null;
        TwPanel_pn = null;
        ScrollArea_go = null;
        AreaBg_go = null;
        AreaDragScroll_go = null;
        Area_warp = null;
        AreaItem_go = null;
        ZheZhao_go = null;
        isOpen = false;
        isGotoTop = false;
        panelDepth = 0;
        lastMoveTime = 0;
        AreaTwPos = null;
    }

    public void OnRootMdtInit(Transform parent, Vector3 localPosition)
    {
        mTransform.SetParent(parent, false);
        mTransform.localPosition = localPosition;
    }

    public void OnRootMdtOpen(int panelDepth, bool isGotoTop)
    {
        this.panelDepth = panelDepth;
        this.isGotoTop = isGotoTop;

        TwPanel_pn.depth = panelDepth;
    }

    public void OnOpen(GameObject go)
    {
        Move(!isOpen);
    }

    public void OnClose(GameObject go)
    {
        Move(false);
    }

    public void SetSuggest(int chapterID)
    {
        // Throws if chapterID is not in ChapterDic. The suggested power value from the config is
        // turned into its position in reqLimitPower, and that position, not the power value, is
        // what ChangeTile receives.
        _ChapterData = _data.ChapterDic[chapterID];

        int indexX = _ChapterData.cfg.suggest_power;

        int index = _ChapterData.reqLimitPower.IndexOf(indexX);

        ChangeTile(index);
    }

    void AreaInit()
    {
        Area_warp.LieShu = 1;
        Area_warp.maxIndex = 0;
        Area_warp.cullContent = false;

        // Six row objects are created once and recycled by the wrap list; rows past the data count
        // are hidden in ResetAreaItem.
        for (int i = 0; i < 6; i++)
        {
            GameObject go = NGUITools.AddChild(Area_warp.gameObject, AreaItem_go);
            go.SetActive(true);

            AreaItem joItem = new AreaItem();
            joItem.OnAwake(go);
            joItem.index = i;
            _AreaItemDic.Add(go, joItem);
        }
        Area_warp.OnStart();

        Area_warp.onInitializeItem = ResetAreaItem;
    }

    GveChapterData _ChapterData;

    public void ChangeTile(CEvent.ZEvent ev)
    {
        // The argument's string form must be an integer, or int.Parse throws.
        int index = int.Parse(ev.arg.ToString());
        ChangeTile(index);
    }

    public void ChangeTile(int index)
    {
        _data.CreatFBInfo.ChangeLimitPower(index);

        // The index must be valid for reqLimitPowerDes, which is read from the chapter that
        // SetSuggest stored.
        curSelectDes_txt.text = _ChapterData.reqLimitPowerDes[index];

        // Closing goes through Move, so it is ignored if it comes within the tween time of the
        // last accepted move.
        OnClose(null);
    }

    public void ResetAreaItem(GameObject go, int wrapIndex, int realIndex)
    {
        // Same negative-index scheme as the list's setup in Move: minIndex is minus the count, so
        // realIndex 0 to -(count-1) maps to rows 0 to count-1.
        int dataCount = -Area_warp.minIndex;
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

        _AreaItemDic[go].SetContent(_ChapterData.reqLimitPowerDes[index]);
    }

    public void Move(bool isOpen)
    {
        // Rejects calls that come before duration plus delay has passed since the last accepted
        // move, so an open and a close can't overlap. For example, with duration 0.3 and delay 0,
        // a second click 0.2 later is ignored. The time is stamped even when the state is already
        // the requested one.
        if (TimeMgr.serverTime - lastMoveTime < AreaTwPos.duration + AreaTwPos.delay)
        {
            return;
        }

        lastMoveTime = TimeMgr.serverTime;

        if (this.isOpen != isOpen)
        {
            this.isOpen = isOpen;

            // The area stays active after closing; only its position tweens away.
            ScrollArea_go.SetActive(true);

            ZheZhao_go.SetActive(isOpen);

            if (isOpen)
            {
                // Rows are refreshed only on opening and sized to the chapter's reqLimitPower
                // count.
                Area_warp.minIndex = -_ChapterData.reqLimitPower.Count;
                Area_warp.ResetAllItem(false);
            }

            // With isGotoTop the panel sits at y 227 and the list slides from y -227 to 0 when
            // opening, and back when closing. Otherwise the panel sits at 0 and the list slides
            // from y 227 to 0, and back.
            if (isGotoTop)
            {
                TwPanel_pn.transform.localPosition = topPos;
                ScrollArea_go.transform.localPosition = isOpen ? -topPos : downPos;

                AreaTwPos.from = isOpen ? -topPos : downPos;
                AreaTwPos.to = isOpen ? downPos : -topPos;
            }
            else
            {
                TwPanel_pn.transform.localPosition = Vector3.zero;
                ScrollArea_go.transform.localPosition = isOpen ? topPos : downPos;

                AreaTwPos.from = isOpen ? topPos : downPos;
                AreaTwPos.to = isOpen ? downPos : topPos;
            }

            // Restarting from the new start position makes each toggle play the full slide.
            AreaTwPos.ResetToBeginning();
            AreaTwPos.enabled = true;
        }
    }
}
