/*
 * Runs the ranking panel: a two-level tab list of category headers and ranking entries, plus one
 * scrolling ranking list per ranking kind. SetData records the ranking id and its category type
 * and sets IsRefresh. OnOpen subscribes to the reply events and, if IsRefresh is set, rebuilds the
 * tabs and sends a request. When a "TOP_INFO" event arrives, UpdateViewData clears the busy flag,
 * updates tab highlighting and passes the matching TopData block to UpdateData. UpdateData shows
 * one list and stores rankList, which RefreshItemData reads as the wrap content recycles its rows.
 * topBelongId, selectTopItemView, rankList and the busy and error flags are shared by all of these
 * steps.
 */
using CEvent;
using System;
using System.Collections.Generic;
using UnityEngine;
using UI;
using ZMG;
using Ixlarel.Asset;

public class TopInfoFaceMdt : MediatorBase<TopInfoFaceView> {
    public override PanelVO uiData {
        get { return PanelData.GetPanelVO(PanelID.TopInfo); }
    }

    /// <summary>
    /// Cast to TopType to choose both the request to send and the list to show. It is replaced by
    /// SetData and by UpdateSelectState.
    /// </summary>
    private int topBelongId = 101;
    //排行榜ID
    private int type = 1;//排行榜类型
    /// <summary>
    /// Lets the wrap-content callback find the controller for a pooled tab GameObject.
    /// </summary>
    private Dictionary<GameObject, TabTopItem> tabItemDic = new Dictionary<GameObject, TabTopItem>();
    /// <summary>
    /// Flat model list for the tab column. A row at realIndex r shows entry |r|.
    /// </summary>
    private List<TabTopItemView> tabTopItemViews = new List<TabTopItemView>();

    TopData.FightingPower.RankInfo[] rankList;//排行榜具体内容
    /// <summary>
    /// Holds the rows of every ranking grid in one dictionary. The keys are the row GameObjects, so
    /// rows from different grids do not collide.
    /// </summary>
    private Dictionary<UnityEngine.GameObject, TopItem> itemDic = new Dictionary<UnityEngine.GameObject, TopItem>();
    /// <summary>
    /// Set by SetData and consumed by the next OnOpen, so reopening the panel without new data
    /// keeps the old tabs.
    /// </summary>
    private bool IsRefresh = false;
    private GameObject itemObject;
    /// <summary>
    /// Busy flag set while a ranking request is outstanding. New tab clicks are dropped until a
    /// reply or an error event clears it.
    /// </summary>
    bool IsTab = false;
    /// <summary>
    /// Causes UpdateViewData to ignore replies after an error event. It is cleared only when the
    /// next tab click is accepted.
    /// </summary>
    bool isError = false;//数据是否错误
    /// <summary>
    /// The remembered entry. It keeps its tab highlighted when the list is rebuilt, and
    /// UpdateViewData uses it for highlighting.
    /// </summary>
    TabTopItemView selectTopItemView;

    public override void OnDestroy() {
        UI.ItemBase.ClearItemBase(itemDic);
        UI.ItemBase.ClearItemBase(tabItemDic);
        itemObject = null;
    }

    /// <summary>
    /// Removes the listeners that OnOpen adds, so each open and close pair stays balanced.
    /// </summary>
    public override void OnClose() {
        ZEventCenter.RemoveEventListener("TOP_INFO", UpdateViewData);
        ZEventCenter.RemoveEventListener("TOP_INFO_ERROR", UpdateInfoError);
    }

    public override void OnInit() {
        GameObject templeGO = AssetMgr.GetLoadedAsset<GameObject>("UI/TopUI/TabTopItem.prefab");

        // Ten tab rows are created once. The wrap content recycles them for however many tab
        // entries there are.
        for (int i = 0; i < 10; i++) {
            GameObject go = NGUITools.AddChild(view.tob_WC.gameObject, templeGO);
            TabTopItem item = new TabTopItem();
            item.OnAwake(go);

            if (!tabItemDic.ContainsKey(go))
                tabItemDic.Add(go, item);
        }

        // Indices run from minIndex, which is negative, up to maxIndex 0, and the callback uses
        // Mathf.Abs to get the list position.
        view.tob_WC.onInitializeItem = RefreshTabItemData;
        view.tob_WC.LieShu = 1;
        view.tob_WC.maxIndex = 0;
        view.tob_WC.enabled = true;
        view.tob_WC.cullContent = false;
    }

    public override void OnOpen() {
        ZEventCenter.AddEventListener("TOP_INFO", UpdateViewData);
        ZEventCenter.AddEventListener("TOP_INFO_ERROR", UpdateInfoError);
        // Sets sub-panel depths relative to this panel. The power list is drawn at +1, the title
        // background at +2 above it, and the rest at +3. With view depth 10 these are 11, 12 and
        // 13.
        view.SvPower_pn.depth = view.depth + 1;
        view.TitleBG_pn.depth = view.depth + 2;
        view.SvLevel_pn.depth = view.depth + 3;
        view.SvCheckPoint_pn.depth = view.depth + 3;
        view.SvArena_pn.depth = view.depth + 3;
        view.BGKuang_pn.depth = view.depth + 3;
        view.TabScrollView_pn.depth = view.depth + 3;
        view.SvUnion_pn.depth = view.depth + 3;
        view.SvProvingGrounds_pn.depth = view.depth + 3;
        view.SvArenaInterService_pn.depth = view.depth + 3;
        view.SvCrossBossUnion_pn.depth = view.depth + 3;
        view.SvCrossBossPersion_pn.depth = view.depth + 3;
        view.SvPeakTrial_pn.depth = view.depth + 3;
        view.SvExploreLand_pn.depth = view.depth + 3;
        // Rebuilds the tabs and requests data for topBelongId only after SetData has supplied a
        // new target.
        if (IsRefresh == true) {
            ResetTabItemViewList(type,topBelongId);
        }

        IsRefresh = false;
    }

    /// <summary>
    /// datas[0] must be a boxed int. If no config exists for the id, type keeps its previous value.
    /// </summary>
    public override void SetData(params object[] datas) {
        if (datas != null) {
            if (datas.Length > 0)
                topBelongId = (int) datas[0];
        }
        JSCTopCfg topCfg = CfgMgr.Instance.GetTopCfg(topBelongId);
        if (topCfg != null)
            type = topCfg.type;
        IsRefresh = true;
    }

    public override int needPanelNum
    {
        get { return 10;}
    }

    /// <summary>
    /// Called by the wrap content as it recycles a row. A row whose index lies past the end of the
    /// list is hidden; otherwise it is reactivated and rebound.
    /// </summary>
    private void RefreshTabItemData(GameObject go,int wrapIndex,int realIndex){
        TabTopItem tabTopItem = tabItemDic[go];
        var index = Mathf.Abs(realIndex);

        if (tabTopItemViews != null && index >= tabTopItemViews.Count) {
            go.SetActive(false);
            return;
        }
        if (tabTopItemViews != null && index < tabTopItemViews.Count) {
            if (!go.activeSelf) go.SetActive(true);
            tabTopItem.SetData(tabTopItemViews[index]);
        }
    }

    /// <summary>
    /// Builds the flat tab list. Type 1 gives [header 1, its entries, header 2]; type 2 gives
    /// [header 1, header 2, its entries]; any other type leaves the list empty. An entry is marked
    /// selected if its id equals tabId or matches selectTopItemView. A header click passes -1, so
    /// in that case no request is sent.
    /// </summary>
    public void ResetTabItemViewList(int type,int tabId=0) {
        tabTopItemViews.Clear();
        TabTopItemView view2=null;
        TabTopItemView view3 = null;

        List<JSCTopCfg> topCfgs = GetTopCfgListByType(type);
        switch (type)
        {
            case 1:
                view2=new TabTopItemView();
                view2.layer = 1;
                view2.isSelect = true;
                view2.type = 1;
                view2.name = JSUtil.FormatUIString(156);
                tabTopItemViews.Add(view2);

                for (var i = 0; i < topCfgs.Count; i++)
                {
                    TabTopItemView topItemView = new TabTopItemView();
                    topItemView.layer = 2;
                    topItemView.type = type;
                    topItemView.topCfg = topCfgs[i];
                    topItemView.isSelect = tabId == topCfgs[i].id || (selectTopItemView != null && selectTopItemView.topCfg != null && selectTopItemView.topCfg.id == topCfgs[i].id);
                    if (tabId == topCfgs[i].id) {
                        selectTopItemView = topItemView;
                    }
                    tabTopItemViews.Add(topItemView);
                }

                view3 = new TabTopItemView();
                view3.layer = 1;
                view3.type = 2;
                view3.isSelect = false;
                view3.name = JSUtil.FormatUIString(155);
                tabTopItemViews.Add(view3);
                break;
            case 2:
                view2 = new TabTopItemView();
                view2.layer = 1;
                view2.type = 1;
                view2.isSelect = false;
                view2.name = JSUtil.FormatUIString(156);
                tabTopItemViews.Add(view2);

                view3 = new TabTopItemView();
                view3.layer = 1;
                view3.type = 2;
                view3.isSelect = true;
                view3.name = JSUtil.FormatUIString(155);
                tabTopItemViews.Add(view3);

                for (var i = 0; i < topCfgs.Count; i++)
                {
                    // Two config ids are left out of the second group's list.
                    if (topCfgs[i].id != 1002 && topCfgs[i].id != 1003)
                    { 
                    TabTopItemView topItemView = new TabTopItemView();
                    topItemView.layer = 2;
                    topItemView.topCfg = topCfgs[i];
                    topItemView.type = type;
                    topItemView.isSelect = tabId == topCfgs[i].id || (selectTopItemView != null && selectTopItemView.topCfg != null && selectTopItemView.topCfg.id == topCfgs[i].id);
                    if (tabId == topCfgs[i].id) {
                        selectTopItemView = topItemView;
                    }
                    tabTopItemViews.Add(topItemView);
                    }
                }
                break;
        }
        // For 5 tabs, minIndex is -4, so realIndex -3 shows entry 3.
        view.tob_WC.minIndex = tabTopItemViews != null && tabTopItemViews.Count > 0 ? -(tabTopItemViews.Count - 1) : 0;
        view.tob_WC.ResetAllItem(false);
        view.top_sv.ResetPosition();
        if (tabId > 0)
            RequestMsg(tabId, type);
    }

    /// <summary>
    /// Filters a copy of every config by type. The order of the result is the order the config
    /// dictionary enumerates its values.
    /// </summary>
    private List<JSCTopCfg> GetTopCfgListByType(int type){
        List<JSCTopCfg> cfgs = new List<JSCTopCfg>();
        List<JSCTopCfg> result = new List<JSCTopCfg>(CfgMgr.Instance.GetTopCfgDic().Values);

        for (var i = 0; i < result.Count; i++) {           
            if (result[i].type == type)
                cfgs.Add(result[i]);
        }
        return cfgs;
    }

    /// <summary>
    /// A header click only rebuilds the tabs and frees the busy flag at once, because it sends no
    /// request. An entry click remembers the selection and sends a request, and the flag stays set
    /// until a reply or an error event arrives.
    /// </summary>
    public void UpdateTabItem(TabTopItemView tabTopItemView) {
        if (IsTab == true) return;
        IsTab = true;
        isError = false;
        if (tabTopItemView.layer == 1)
        {
            ResetTabItemViewList(tabTopItemView.type, -1);
            IsTab = false;
            return;
        }
        selectTopItemView = tabTopItemView;
        RequestMsg(tabTopItemView.topCfg.id,tabTopItemView.type);
    }

    /// <summary>
    /// Also dispatched locally by RequestMsg when the player has no union, so that the busy flag is
    /// released.
    /// </summary>
    public void UpdateInfoError(ZEvent ev) {
        isError = true;
        IsTab = false;
    }

    /// <summary>
    /// Headers are ignored. For an entry, topBelongId becomes the entry's id, and UpdateData later
    /// switches on that value. Each pooled row is highlighted if it holds this entry or is the
    /// header of the same type, so picking a type-2 entry also highlights header 2.
    /// </summary>
    public void UpdateSelectState(TabTopItemView tabTopItemView) {
        if (tabTopItemView.layer == 1)
            return;
        List<TabTopItem> items = new List<TabTopItem> (tabItemDic.Values);
        topBelongId = tabTopItemView.topCfg.id;
        for (var i = 0; i < items.Count; i++) {
            if (items[i] != null && items[i].tabTopItemView != null) {
                items[i].tabTopItemView.isSelect = (tabTopItemView == items[i].tabTopItemView) ||
                                                   (tabTopItemView.type == items[i].tabTopItemView.type && items[i].tabTopItemView.layer == 1);
                items[i].UpdateSelect();
            }
        }
    }

    /// <summary>
    /// Hides both result containers, then shows the ranking container for type 1 and for the two
    /// cross-boss cases. A Grab request leaves it hidden.
    /// </summary>
    private void RequestMsg(int topBelongId, int type) {
        view.ArenaInterService_go.SetActive(false);
        view.Ranking_go.SetActive(false);

        if (type == 1)
        {
            view.Ranking_go.SetActive(true);
            switch ((TopType) topBelongId) {
                case TopType.FightingPower:
                    MsgTop.Instance.ReqTopInfoFightPower();
                    break;
                case TopType.CheckPoint:
                    MsgTop.Instance.ReqTopInfoCheckPoint();
                    break;
                case TopType.Level:
                    MsgTop.Instance.ReqTopInfoLevel();
                    break;
                case TopType.ArenaPVP:
                    MsgTop.Instance.ReqTopInfoArena();
                    break;
                case TopType.Union:
                    // Without a union, this shows a float text and dispatches the error event
                    // instead of sending a request.
                    if (ALDAREX.GameDataMgr.playerData.UnionID > 0)
                        MsgTop.Instance.Req10859();
                    else {
                        FloatTextMgr.FloatText(FLOAT_TEXT_ID.OPEN_LEVEL, 0, new object[] { JSUtil.FormatUIString(7029) });
                        ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO_ERROR"));
                    }
                    break;
                case TopType.ProvingGrounds:
                    MsgTop.Instance.Req10863();
                    break;
                case TopType.PeakTrial:
                    MsgTop.Instance.Req10877();
                    break;
                case TopType.ExploreLand:
                    MsgExploreLand.Instance.ReqResetTopInfo();
                    break;
            }
        }
        else if (type == 2)
        {
            switch ((TopType) topBelongId) {
                case TopType.Grab:
                    MsgGrabInterService.Instance.Req15115();
                    break;
                case TopType.CrossBossUnion:
                    view.Ranking_go.SetActive(true);
                    MsgTop.Instance.Req10875();
                    break;
                case TopType.CrossBossPersion:
                    view.Ranking_go.SetActive(true);
                    MsgTop.Instance.Req10873();
                    break;
            }
        }
    }

    /// <summary>
    /// Clears the busy flag before anything else, so even an ignored reply unlocks the tabs. The
    /// event argument string selects which TopData block is shown.
    /// </summary>
    public void UpdateViewData(ZEvent data) {
        IsTab = false;
        if (isError == true) return;
        UpdateSelectState(selectTopItemView);

        if (data.arg == null)
        {
            return;
        }

        if (data.arg.ToString() == "fightingPowerData")
        {
            UpdateData(ALDAREX.GameDataMgr.topData.fightingPowerData);
        }
        else if (data.arg.ToString() == "arenaPVPData")
        {
            UpdateData(ALDAREX.GameDataMgr.topData.arenaPVPData);
        }
        else if (data.arg.ToString() == "LevelData")
        {
            UpdateData(ALDAREX.GameDataMgr.topData.LevelData);
        }
        else if (data.arg.ToString() == "CheckPointData")
        {
            UpdateData(ALDAREX.GameDataMgr.topData.CheckPointData);
        }
        else if (data.arg.ToString() == "unionData")
        {
            UpdateData(ALDAREX.GameDataMgr.topData.unionData);
        }
        else if (data.arg.ToString() == "provingGroundData")
        {
            UpdateData(ALDAREX.GameDataMgr.topData.provingGroundData);
        }
        else if (data.arg.ToString() == "arenaInterServiceData")
        {
            UpdateArenaInterService();
        }
        else if (data.arg.ToString() == "GrabUnionTopItem")
        {
            UpdateData(ALDAREX.GameDataMgr.topData.grabUnionData);
        }
        else if (data.arg.ToString() == "CrossBossUnionTopItem")
        {
            UpdateData(ALDAREX.GameDataMgr.topData.crossBossUnionData);
        }
        else if (data.arg.ToString() == "CrossBossPersionTopItem")
        {
            UpdateData(ALDAREX.GameDataMgr.topData.crossBossPersionData);
        }else if (data.arg.ToString() == "PeakTrialData")
        {
            UpdateData(ALDAREX.GameDataMgr.topData.PeakTrialData);
        }
        else if (data.arg.ToString() == "ExploreLandData")
        {
            UpdateData(ALDAREX.GameDataMgr.topData.ExploreLandData);
        }
    }

    /// <summary>
    /// Creates six rows only when the grid is still empty, then rebinds the wrap content to the
    /// current rankList.
    /// </summary>
    private void UpdateArenaInterService(){
        ShowPnl(view.GridArenaInterService_go);
        var child = view.GridArenaInterService_WC.transform.childCount;
        if (child == 0)
        {
            GameObject temple = AssetMgr.GetLoadedAsset<GameObject>("UI/TopUI/ArenaInterServiceTopItem.prefab");
            for (int i = 0; i < 6; i++) {
                GameObject go = NGUITools.AddChild(view.GridArenaInterService_WC.gameObject, temple);
                TopItem item = new ArenaInterServiceTopItem();
                item.OnAwake(go);
                if (!itemDic.ContainsKey(go))
                    itemDic.Add(go, item);
            }
        }
        view.GridArenaInterService_WC.onInitializeItem = RefreshItemData;
        view.GridArenaInterService_WC.minIndex = rankList!=null && rankList.Length > 0 ? -(rankList.Length - 1) : 0;
        view.GridArenaInterService_WC.LieShu = 1;
        view.GridArenaInterService_WC.maxIndex = 0;
        view.GridArenaInterService_WC.ResetAllItem(false);
        view.GridArenaInterService_WC.enabled = true;
        view.GridArenaInterService_WC.cullContent = false;
        JSUtil.SettingScrollView(view.GridArenaInterService_WC, view.SvArenaInterService_pn, rankList != null ? rankList.Length : 0);
    }
    
    /// <summary>
    /// Fills the header and chooses the grid, scroll view and panel from topBelongId. A missing
    /// record or a rank of 0 or less shows a placeholder text at size 30; rank 12 shows "12" at
    /// size 40.
    /// </summary>
    private void UpdateData(TopData.FightingPower dataObj)
    { 
        MUIWrapContent itemGo = null;
        UIScrollView scrollView = null;
        UIPanel uiPan = null;
        view.RankLable_txt.text = JSUtil.FormatUIString(100);
        view.RankContext_txt.text = string.Empty;
        view.Ranking_txt.text = dataObj == null || dataObj.rank <= 0  ? JSUtil.FormatUIString(145) : dataObj.rank.ToString();
        view.Ranking_txt.fontSize = dataObj == null || dataObj.rank <= 0 ? 30 : 40;
        switch ((TopType) topBelongId) {
            case TopType.CheckPoint:
                ShowPnl(view.GridCheckPoint_go);
                view.TitleName_txt.text = JSUtil.FormatUIString(138);
                view.RankContext_txt.text = JSUtil.FormatUIString(133, dataObj.star);
                itemGo = view.GridCheckPoint_WC;
                scrollView = view.GridCheckPoint_SV;
                uiPan = view.SvCheckPoint_pn;
                break;
            case TopType.Level:
                ShowPnl(view.GridLevel_go);
                view.TitleName_txt.text = JSUtil.FormatUIString(137);
                view.RankContext_txt.text = JSUtil.FormatUIString(134, ALDAREX.GameDataMgr.playerData.Level);
                itemGo = view.GridLevel_WC;
                scrollView = view.GridLevel_SV;
                uiPan = view.SvLevel_pn;
                break;
            case TopType.ArenaPVP:
                ShowPnl(view.GridArena_go);
                view.TitleName_txt.text = JSUtil.FormatUIString(135);
                view.RankContext_txt.text = JSUtil.FormatUIString(128);
                itemGo = view.GridArena_WC;
                scrollView = view.GridArena_SV;
                uiPan = view.SvArena_pn;
                break;
            case TopType.FightingPower:
                ShowPnl(view.GridPower_go);
                view.TitleName_txt.text = JSUtil.FormatUIString(136);
                view.RankContext_txt.text = JSUtil.FormatUIString(139, dataObj.power);
                itemGo = view.GridPower_WC;
                scrollView = view.SvPower_SV;
                uiPan = view.SvPower_pn;
                break;
            case TopType.Union:
                ShowPnl(view.GridUnion_go);
                view.TitleName_txt.text = JSUtil.FormatUIString(147);
                itemGo = view.GridUnion_WC;
                scrollView = view.GridUnion_SV;
                uiPan = view.SvUnion_pn;
                break;
            case TopType.ProvingGrounds:
                ShowPnl(view.GridProvingGrounds_go);
                view.TitleName_txt.text = JSUtil.FormatUIString(50329);
                view.RankContext_txt.text = JSUtil.GetGreenTxt(JSUtil.FormatUIString(50177, dataObj.power));
                itemGo = view.GridProvingGrounds_WC;
                scrollView = view.GridProvingGrounds_SV;
                uiPan = view.SvProvingGrounds_pn;
                break;
            case TopType.Grab:
                // Shares its grid with the Union case. Rows are created only when the grid is
                // empty, so the grid keeps the row class from whichever config filled it first.
                ShowPnl(view.GridUnion_go);
                view.TitleName_txt.text = JSUtil.FormatUIString(160);
                itemGo = view.GridUnion_WC;
                scrollView = view.GridUnion_SV;
                uiPan = view.SvUnion_pn;
                break;
            case TopType.CrossBossUnion:
                ShowPnl(view.CrossBossUnion_go);
                view.TitleName_txt.text = JSUtil.FormatUIString(200198);
                view.RankLable_txt.text = JSUtil.FormatUIString(200200);
                itemGo = view.GridCrossBossUnion_WC;
                scrollView = view.GridCrossBossUnion_SV;
                uiPan = view.SvCrossBossUnion_pn;
                break;
            case TopType.CrossBossPersion:
                ShowPnl(view.CrossBossPersion_go);
                view.TitleName_txt.text = JSUtil.FormatUIString(200199);
                view.RankLable_txt.text = JSUtil.FormatUIString(40966);
                itemGo = view.GridCrossBossPersion_WC;
                scrollView = view.GridCrossBossPersion_SV;
                uiPan = view.SvCrossBossPersion_pn;
                break;
            case TopType.PeakTrial:
                ShowPnl(view.GridPeakTrial_go);
                view.TitleName_txt.text = JSUtil.FormatUIString(600116);
                if (dataObj != null)
                    view.RankContext_txt.text = JSUtil.GetGreenTxt(JSUtil.FormatUIString(50177, dataObj.power));
                itemGo = view.GridPeakTrials_WC;
                scrollView = view.GridPeakTrials_SV;
                uiPan = view.SvPeakTrial_pn;
                break;
            case TopType.ExploreLand:
                ShowPnl(view.GridExploreLand_go);
                view.TitleName_txt.text = JSUtil.FormatUIString(600401);
                if (dataObj != null)
                    view.RankContext_txt.text = JSUtil.GetGreenTxt(JSUtil.FormatUIString(50177, dataObj.power));
                itemGo = view.GridExploreLands_WC;
                scrollView = view.GridExploreLands_SV;
                uiPan = view.SvExploreLand_pn;
                break;
        }

        // A null record keeps the previous rankList.
        if (dataObj != null)
            rankList = dataObj.rankList;
        
        var child = itemGo.transform.childCount;
        JSCTopCfg topCfg = CfgMgr.Instance.GetTopCfg(topBelongId);
        // The first time a grid is used, it gets six rows. Their prefab and class both come from
        // the config's itemName.
        if (child == 0) {
            GameObject temple = AssetMgr.GetLoadedAsset<GameObject>("UI/TopUI/" + topCfg.itemName + ".prefab");
            for (int i = 0; i < 6; i++) {
                GameObject go = NGUITools.AddChild(itemGo.gameObject, temple);
                TopItem item = GetTopItem(topCfg.itemName);
                item.OnAwake(go);
                if (!itemDic.ContainsKey(go))
                    itemDic.Add(go, item);
            }
        }
        
        itemGo.onInitializeItem = RefreshItemData;
        itemGo.minIndex = rankList!=null && rankList.Length > 0 ? -(rankList.Length - 1) : 0;
        itemGo.LieShu = 1;
        itemGo.maxIndex = 0;
        itemGo.ResetAllItem(false);
        itemGo.enabled = true;
        itemGo.cullContent = false;
        JSUtil.SettingScrollView(itemGo, uiPan, rankList != null ? rankList.Length : 0);
        
        // After 0.3 s, resets the chosen scroll view and seven fixed ones. The closure uses the
        // scrollView chosen in this call.
        BehaviourUtil.DelayCall(0.3f, () => {
            scrollView.ResetPosition();
            view.SvPower_SV.ResetPosition();
            view.GridArena_SV.ResetPosition();
            view.GridCheckPoint_SV.ResetPosition();
            view.GridLevel_SV.ResetPosition();
            view.GridProvingGrounds_SV.ResetPosition();
            view.GridCrossBossUnion_SV.ResetPosition();
            view.GridCrossBossPersion_SV.ResetPosition();
        });
    }

    /// <summary>
    /// Hides all eleven result containers and then shows one. A new container must be added here,
    /// or it stays visible beside the others.
    /// </summary>
    private void ShowPnl(GameObject pnl){
        view.GridPower_go.SetActive(false);
        view.GridLevel_go.SetActive(false);
        view.GridArena_go.SetActive(false);
        view.GridCheckPoint_go.SetActive(false);
        view.GridProvingGrounds_go.SetActive(false);
        view.GridUnion_go.SetActive(false);
        view.GridArenaInterService_go.SetActive(false);
        view.CrossBossUnion_go.SetActive(false);
        view.CrossBossPersion_go.SetActive(false);
        view.GridPeakTrial_go.SetActive(false);
        view.GridExploreLand_go.SetActive(false);
        pnl.SetActive(true);
    }

    /// <summary>
    /// Matches itemName exactly and is case-sensitive. A name with no match gives a plain TopItem.
    /// </summary>
    private TopItem GetTopItem(string name) {
        TopItem item = new TopItem();
        if (name == "ArenaTopItem"){
            item = new ArenaTopItem();
        }else if (name == "CheckPointTopItem"){
            item = new CheckPointTopItem();
        }else if (name == "LevelTopItem"){
            item = new LevelTopItem();
        }else if (name == "PowerTopItem"){
            item = new PowerTopItem();
        }else if (name == "TabTopItem"){
            item = new TabTopItem();
        }else if (name == "UnionTopItem"){
            item = new UnionTopItem();
        } else if (name == "ProvingGroundsTopItem")
        {
            item = new ProvingGroundsTopItem();
        }
        else if (name == "GrabUnionTopItem")
        {
            item = new GrabUnionTopItem();
        }
        else if (name == "CrossBossUnionTopItem")
        {
            item = new CrossBossUnionTopItem();
        }
        else if (name == "CrossBossPersionTopItem")
        {
            item = new CrossBossPersionTopItem();
        }
        else if (name == "PeakTrialTopItem")
        {
            item = new PeakTrialTopItem();
        }
        else if (name == "ExploreLandTopItem")
        {
            item = new ExploreLandTopItem();
        }
        

        return item;
    }

    /// <summary>
    /// Uses the same |realIndex| mapping as the tab list. A null rankList hides every row.
    /// </summary>
    private void RefreshItemData(GameObject go,int wrapIndex,int realIndex){
        TopItem pvpTopItem = itemDic[go];
        var index = Mathf.Abs(realIndex);
        if (rankList == null || index >= rankList.Length) {
            go.SetActive(false);
            return;
        }
        if (rankList != null && index < rankList.Length) {
            if (!go.activeSelf) go.SetActive(true);
            pvpTopItem.SetData(rankList[index]);
        }
    }

    private void OnClick_Close(GameObject go) {
        ALDAREX.FaceCenter.CloseBattleInfoFace();
    }
}
