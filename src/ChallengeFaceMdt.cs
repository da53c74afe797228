/*
 * Runs a paged challenge panel that lists function entries two per item, with open functions
 * first, and scrolls it with left and right buttons. OnInit wires the buttons and the tip events,
 * OnOpen sets panel depths, optionally resets the scroll, asks for server data and rebuilds
 * through SetView, and OnClose and OnDestroy remove what was registered. SetView sorts the ids,
 * cuts them into pairs and binds each pair to a ChallengeItem, creating the items only on the
 * first build. A one-shot enter-count reply later rewrites the reward text of the matching entry.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;
using CEvent;

public class ChallengeFaceMdt : MediatorBase<ChallengeFaceView>
{
    /// <summary>
    /// 是否请求过七杀太虚数据
    /// </summary>
    private bool isReqTaixuData = true;
    /// <summary>
    /// Event names that all trigger Notify; the same list is used to remove the listeners in
    /// OnDestroy.
    /// </summary>
    private List<string> notifyEvents = new List<string>();
    public List<ChallengeItem> challengeItems = new List<ChallengeItem>();
    bool isMove = false;
    /// <summary>
    /// Page count used by the scroll buttons; SetView overwrites it with the number of item pages.
    /// </summary>
    int maxBar = 6;
    /// <summary>
    /// When true, the next OnOpen moves the scroll back to the start and then clears it, so the
    /// reset happens once.
    /// </summary>
    bool isFirst = false;
    int currentBar = 0;
    /// <summary>
    /// Must be called before OnOpen for its values to affect that open.
    /// </summary>
    public void SetData(bool isReqTxData,bool isFirst)
    {
        isReqTaixuData = isReqTxData;
        this.isFirst = isFirst;
    }

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ChallengeFace);
        }
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("EV_GVEWEEKINFO", ResetView);
        ZEventCenter.RemoveEventListener("EV_TAIXU_ENTER_COUNT", ResTaixuhuanjingEnterCount);
    }
    public override int needPanelNum
    {
        get
        {
            return 3;
        }
    }
    public override void OnOpen()
    {
        ZEventCenter.AddEventListener("EV_GVEWEEKINFO", ResetView);
        if (ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)Fuid.BLACK, false))
        {
            MsgGve.Instance.ReqGveIsOpen();
        }
        UIPanel panel = view.mTransform.GetComponent<UIPanel>();
        // The item panel and the buttons sit one and two steps above the root panel, keeping the
        // buttons drawn over the scrolling items.
        view.Panel_Item_pn.depth = panel.depth + 1;
        view.Button_pn.depth = panel.depth + 2;
        isMove = false;
        view.BoxFill_go.SetActive(isMove);
        if (isFirst)
        {
            view.Panel_Item_pn.transform.localPosition = Vector3.zero;
            view.Panel_Item_pn.clipOffset = Vector2.zero;
            currentBar = 0;
            isFirst = false;
        }

        // The handler removes its own listener when the reply arrives, so each open that requests
        // the count handles exactly one reply.
        if (isReqTaixuData == true)
        {
            ZEventCenter.AddEventListener("EV_TAIXU_ENTER_COUNT", ResTaixuhuanjingEnterCount);
            MsgLevel.Instance.ReqTaixuEnterCount();
        }
        if (challengeItems != null && challengeItems.Count > 0)
        {
            for (int i = 0; i < challengeItems.Count; i++)
            {
                challengeItems[i].Refreshdata();
            }
        }
        // A null event is passed so the tip states are pushed at once, not only when one of the
        // listened events fires.
        Notify(null);
        SetView();
    }

    public override void OnDestroy()
    {
        for (int i = 0; i < notifyEvents.Count; i++)
        {
            ZEventCenter.RemoveEventListener(notifyEvents[i], Notify);
        }
        ItemBase.ClearItemBase<ChallengeItem>(challengeItems);
    }
    public override void OnInit()
    {
        UIEventListener.Get(view.LeftButton_sp.gameObject).onClick = OnLeftClick;
        UIEventListener.Get(view.RightButton_sp.gameObject).onClick = OnRightClick;

        // The Contains checks stop a name from being added again if OnInit runs more than once.
        if (!notifyEvents.Contains("USING_PROP")) notifyEvents.Add("USING_PROP");
        if (!notifyEvents.Contains("EV_ROB_LOG_PUSH")) notifyEvents.Add("EV_ROB_LOG_PUSH");
        if (!notifyEvents.Contains("EV_ROB_LOG_ENTER")) notifyEvents.Add("EV_ROB_LOG_ENTER");
        if (!notifyEvents.Contains("KRUUNU_UpdateInfo_Buff")) notifyEvents.Add("KRUUNU_UpdateInfo_Buff");
        if (!notifyEvents.Contains("PROVINGGROUNDS_14031")) notifyEvents.Add("PROVINGGROUNDS_14031");
        for (int i = 0; i < notifyEvents.Count; i++)
        {
            ZEventCenter.AddEventListener(notifyEvents[i], Notify);
        }
    }

    private void SetView()
    {

        List<int> groups = new List<int>();
        groups.Add((int)Fuid.HEISHAJIE);
        groups.Add((int)Fuid.BLACK);
        groups.Add((int)Fuid.SEVENMURDER);
        groups.Add((int)Fuid.GANGSTER);
        groups.Add((int)Fuid.PVP);
        groups.Add((int)Fuid.PASSPOET);
        groups.Add((int)Fuid.RONGBING);
        groups.Add((int)Fuid.SINGLE_ARENA);
        groups.Add((int)Fuid.KUULU);        
        groups.Add((int)Fuid.HOUANGLYSBOSS);
        // Open functions come first; in review mode hidden ids are dropped, so the count can fall
        // below ten.
        List<int> sortedGroups = SortList(groups);

        int onceShowSize = 2;
        // Ceiling division into pages of two, also stored as maxBar: ten ids give 5 pages, nine
        // give 4 full pages plus a fifth page with one id.
        int count = maxBar = sortedGroups.Count % onceShowSize == 0 ? sortedGroups.Count / onceShowSize : sortedGroups.Count / onceShowSize + 1;
        List<List<int>> datas = new List<List<int>>();
        for (int i = 0; i < count; i++)
        {
            if (i != count - 1)
            {
                datas.Add(GetRange(sortedGroups, i * onceShowSize, onceShowSize));
            }
            else
            {
                // For the last page, an odd total takes only the remainder, for example nine ids
                // with i = 4 take 9 - 8 = 1 id.
                if (sortedGroups.Count % onceShowSize == 0)
                {
                    datas.Add(GetRange(sortedGroups, i * onceShowSize, onceShowSize));
                }
                else
                {
                    datas.Add(GetRange(sortedGroups, i * onceShowSize, sortedGroups.Count - i * onceShowSize));
                }
            }
        }
        // Items are instantiated only on the first build; later builds reuse them in order,
        // binding item i to page i.
        if (challengeItems == null || challengeItems.Count == 0)
        {
            var itemAssets = Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>(ChallengeItem.NAME);
            for (int i = 0; i < count; i++)
            {
                GameObject itemGO = GameObject_Instantiate.Instantiate(itemAssets);
                itemGO.ChangeParent(view.Grid_go.gameObject, true);
                ChallengeItem item = new ChallengeItem();
                item.OnAwake(itemGO);
                item.SetData(datas[i]);
                challengeItems.Add(item);
            }
        }
        else
        {
            for (int i = 0; i < challengeItems.Count; i++)
            {
                challengeItems[i].SetData(datas[i]);
            }
        }
        UIGrid grid = view.Grid_go.GetComponent<UIGrid>();
        grid.repositionNow = true;
        // The grid repositions on its next update, and the scroll view is set up for the current
        // item count.
        JSUtil.SettingScrollView(grid,view.Panel_Item_pn, challengeItems.Count);
    }

    /// <summary>
    /// Stable split that keeps the input order inside the open group and inside the closed group,
    /// then appends the closed ones after the open ones.
    /// </summary>
    List<int> SortList(List<int> flist)
    {
        List<int> oflist = new List<int>();
        List<int> toflist = new List<int>();

        for (int i = 0; i < flist.Count; i++)
        {
            if(VersionMgr.Instance.isReview)
            {
                if (!ALDAREX.JSSDKMgr.isHideFunctionID(flist[i]))
                {
                    if (ALDAREX.GameDataMgr.functionData.IsOpenFunction(flist[i], false))
                    {
                        oflist.Add(flist[i]);
                    }
                    else
                    {
                        toflist.Add(flist[i]);
                    }
                }
            }
            else
            {
                if (ALDAREX.GameDataMgr.functionData.IsOpenFunction(flist[i], false))
                {
                    oflist.Add(flist[i]);
                }
                else
                {
                    toflist.Add(flist[i]);
                }
            }          
        }

        oflist.AddRange(toflist);

        return oflist;
    }

    /// <summary>
    /// Walks the whole list and keeps items from index on until count are taken; an index at or
    /// past the end gives an empty list.
    /// </summary>
    public List<int> GetRange(List<int> groups, int index, int count)
    {
        List<int> result = new List<int>();
        for (int i = 0; i < groups.Count; i++)
        {
            if (i >= index && result.Count < count)
            {
                result.Add(groups[i]);
            }
        }
        return result;
    }

    /// <summary>
    /// The event argument is ignored; each call re-evaluates all three tip states from the stored
    /// game data.
    /// </summary>
    void Notify(ZEvent e)
    {        
        ALDAREX.NotifyMgr.Notify(NotifyType.NotifyTip_Challenge_Rob, ALDAREX.GameDataMgr.robData.NotifyRob(null), 0);
        ALDAREX.NotifyMgr.Notify(NotifyType.NotifyTip_Challenge_Kruunu, ALDAREX.GameDataMgr.kruunuData.NotifyKruunu(null), 0);
        ALDAREX.NotifyMgr.Notify(NotifyType.NotifyTip_ProvingGrounps, ALDAREX.GameDataMgr.provingGroundsData.IsNotify(), 0);
    }

    public void ResetView(ZEvent ev)
    {
        SetView();
    }

    /// <summary>
    /// Does nothing with fewer than three items; otherwise it moves three pages and clamps at
    /// maxBar, for example with maxBar 5 the value goes from 0 to 3/5 = 0.6, then 6 clamps to 5,
    /// giving 1.0.
    /// </summary>
    void OnRightClick(GameObject go)
    {
        if (challengeItems.Count < 3) return;
        currentBar += 3;
        if (currentBar >= maxBar)
        {
            currentBar = maxBar;
        }
        view.Bar_scrollBar.value = currentBar / (float)maxBar;
    }

    /// <summary>
    /// Mirrors OnRightClick: it moves three pages back and clamps at 0, for example with maxBar 5
    /// it goes from 5 to 2, giving 0.4.
    /// </summary>
    void OnLeftClick(GameObject go)
    {
        if (challengeItems.Count < 3) return;
        currentBar -= 3;
        if (currentBar <= 0)
        {
            currentBar = 0;
        }
        view.Bar_scrollBar.value = currentBar / (float)maxBar;
    }
    public override void OnGuideReset()
    {
        view.Grid_go.GetComponent<UIGrid>().animateSmoothly = false;
        view.Grid_go.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// 七杀太虚
    /// 无尽试炼进入次数
    /// </summary>
    /// <param name="ev"></param>
    void ResTaixuhuanjingEnterCount(ZEvent ev)
    {
        // The listener is removed first, so only this reply is handled until OnOpen requests the
        // count again.
        ZEventCenter.RemoveEventListener("EV_TAIXU_ENTER_COUNT", ResTaixuhuanjingEnterCount);
        // ev.arg is read as the used count, and the text shows what is left over the maximum, for
        // example a maximum of 5 with 2 used gives "3/5".
        string countstr = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.levelData.TAIXU_MAX_ENTER_COUNT - (uint)ev.arg, ALDAREX.GameDataMgr.levelData.TAIXU_MAX_ENTER_COUNT);
        foreach (var item in challengeItems)
        {
            var kk = item.GetItemByFunctionId((int)Fuid.TAIXU);
            if(kk!=null)
            {
                // If the function is open, string 2305 is shown filled with the count; otherwise
                // string 2301 is shown.
                kk.Reward_txt.text =ALDAREX.GameDataMgr.functionData.IsOpenTaiXu(false)? JSUtil.FormatUIString(2305, countstr) : JSUtil.FormatUIString(2301);
            }
        }
    }

}

public class ChallengeFaceView : ChallengeUIPanel
{

}
