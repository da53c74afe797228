/*
 * Drives the office panel through its view. OnInit builds the item wrappers and starts two
 * asynchronous asset loads: the task list items, and the office tree cells for countries 1 to 4.
 * Each load callback sets its own flag. Only after both have finished does IsLoadOK allow
 * DefaultClickFirstOffice and RefreshView to act. Clicks send requests through MsgOfficeSystem.
 * The replies come back as ZEventCenter events, which are registered in OnOpen and removed in
 * OnClose, and these call RefreshView. While a request is pending, SetButtonState(false) locks the
 * buttons, cell selection and panel closing. This class never writes curTogType or curOfficeID, so
 * the display follows whatever officeSystemData holds when RefreshView runs.
 */
using UnityEngine;
using CEvent;
using Ixlarel.Asset;
using static Ixlarel.Asset.ABLoadOperation;
using System.Collections.Generic;
using ZMG;
using UI;

public class OfficeSystemFaceMdt : MediatorBase<OfficeSystemView>
{
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.OfficeSystemFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 7;
        }
    }

    /// <summary>
    /// The panel may close only while isCanBackUp is true. SetButtonState clears it while a request
    /// waits for its result event.
    /// </summary>
    public override bool CanClosePanle
    {
        get
        {
            return isCanBackUp;
        }
    }

    /// <summary>
    /// Stage of the selected office. ChangeRightView, RightViewUpDate and updeteDetail each switch
    /// on it to pick which right-hand content to show.
    /// </summary>
    public enum OfficePaneState
    {
        Lock,
        Task,
        LevelUp
    }

    /// <summary>
    /// isCanBackUp and CanSelectCell are only ever assigned together, by SetButtonState(bool).
    /// </summary>
    bool isCanBackUp;
    bool CanSelectCell;
    OfficeSystemData officeSystemData;
    InstanceIconItem heroicon;
    /// <summary>
    /// Set to IsTaskLoad &amp;&amp; IsTreeLoad by each load callback. RefreshView and
    /// DefaultClickFirstOffice do nothing until both loads are done, because the tree cells and
    /// task items they update do not exist before then.
    /// </summary>
    bool IsLoadOK;
    bool IsTaskLoad;
    bool IsTreeLoad;
    /// <summary>
    /// Set by the four country toggle clicks and consumed by the next UpdateToggle. This way the
    /// scroll views reset only after a country switch, not on every refresh.
    /// </summary>
    bool IsResetPosition;
    /// <summary>
    /// Mirrors SkipAnimation_tog. SuccessLevelUp reads it to decide whether to show the level-up
    /// face and hold the buttons locked for 1.4 s.
    /// </summary>
    bool IsSkipAnimation;
    Vector3 effectPos = Vector3.zero;
    /// <summary>
    /// Handle returned by the delayed re-enable in SuccessLevelUp. OnClose passes it to
    /// StopCoroutine so the pending call is stopped when the panel closes.
    /// </summary>
    uint delayID;
    /// <summary>
    /// Maps each of the 8 pooled task GameObjects to its wrapper. TaskItemRefreshEquip looks
    /// wrappers up here by the object the wrap content hands it.
    /// </summary>
    Dictionary<GameObject, OfficeTaskItem> officeTaskItemDic = new Dictionary<GameObject, OfficeTaskItem>();
    /// <summary>
    /// Keyed by country 1 to 4, then by cell root GameObject. OnClickSeleteOfficeCellItem uses it
    /// to turn a clicked object back into its office ID.
    /// </summary>
    Dictionary<int, Dictionary<GameObject, OfficeCellItem>> OfficeTreeDic = new Dictionary<int, Dictionary<GameObject, OfficeCellItem>>();
    /// <summary>
    /// The same cell items as OfficeTreeDic, held as lists per country. They are searched by
    /// OfficeID in the center updates and scanned for red points in IsRedThisCountry.
    /// </summary>
    Dictionary<int, List<OfficeCellItem>> OfficeTreeListDic = new Dictionary<int, List<OfficeCellItem>>();
    /// <summary>
    /// One wrapper per consume slot in the view, made once in OnInit. UpdateTaskView and
    /// UpdateLevelUpView fill or hide them for each office.
    /// </summary>
    List<OfficeConsumeItem> UnLockConsumeList = new List<OfficeConsumeItem>();
    List<OfficeConsumeItem> LevlUpConsumeList = new List<OfficeConsumeItem>();
    /// <summary>
    /// Not cached. Every read fetches the unit for the current country and office again, so the
    /// value always matches the latest data.
    /// </summary>
    OfficePaneState curRightPanelState
    {
        get
        {
            return ALDAREX.GameDataMgr.officeSystemData.GetOfficeCellUnit(officeSystemData.curTogType, officeSystemData.curOfficeID).PanelState;
        }
    }

    OfficeCellUnit curOfficeCellUnit
    {
        get
        {
            return ALDAREX.GameDataMgr.officeSystemData.GetOfficeCellUnit(officeSystemData.curTogType, officeSystemData.curOfficeID);
        }
    }

    /// <summary>
    /// Order matters here. The four per-country maps must exist before the tree load callback runs
    /// CreateTree, which indexes OfficeTreeDic[country] and OfficeTreeListDic[country]. The two
    /// asset loads are started last.
    /// </summary>
    public override void OnInit()
    {
        officeSystemData = ALDAREX.GameDataMgr.officeSystemData;
        heroicon = new InstanceIconItem(view.OfficeHeroSelect_go, IconType.Icon_hero);

        // Keys 1 to 4 are the country numbers also used by curTogType and GetCountryOfficeTreeCfg.
        // A country outside this range has no map.
        OfficeTreeDic.Clear();
        OfficeTreeDic.Add(1, new Dictionary<GameObject, OfficeCellItem>());
        OfficeTreeDic.Add(2, new Dictionary<GameObject, OfficeCellItem>());
        OfficeTreeDic.Add(3, new Dictionary<GameObject, OfficeCellItem>());
        OfficeTreeDic.Add(4, new Dictionary<GameObject, OfficeCellItem>());

        OfficeTreeListDic.Clear();
        OfficeTreeListDic.Add(1, new List<OfficeCellItem>());
        OfficeTreeListDic.Add(2, new List<OfficeCellItem>());
        OfficeTreeListDic.Add(3, new List<OfficeCellItem>());
        OfficeTreeListDic.Add(4, new List<OfficeCellItem>());

        for (int i = 0; i < view.UnLockConsumeList.Count; i++)
        {
            OfficeConsumeItem item = new OfficeConsumeItem();
            item.OnAwake(view.UnLockConsumeList[i].gameObject);
            UnLockConsumeList.Add(item);
        }

        for (int i = 0; i < view.UpdateConsumeList.Count; i++)
        {
            OfficeConsumeItem item = new OfficeConsumeItem();
            item.OnAwake(view.UpdateConsumeList[i].gameObject);
            LevlUpConsumeList.Add(item);
        }
        RegisterOnClickEvent();
        CreateCenterItem();
        CreateTaskItem();
    }

    /// <summary>
    /// Releases every item wrapper and clears the load flags. After a new OnInit, the panel again
    /// waits for both loads before it draws anything.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        officeSystemData = null;
        ItemBase.ClearItemBase(OfficeTreeDic[1]);
        ItemBase.ClearItemBase(OfficeTreeDic[2]);
        ItemBase.ClearItemBase(OfficeTreeDic[3]);
        ItemBase.ClearItemBase(OfficeTreeDic[4]);
        OfficeTreeDic.Clear();

        var Enumer = OfficeTreeListDic.GetEnumerator();
        while (Enumer.MoveNext())
        {
            ItemBase.ClearItemBase(Enumer.Current.Value);
        }
        OfficeTreeListDic.Clear();
        ItemBase.ClearItemBase(officeTaskItemDic);
        if (heroicon != null)
        {
            heroicon.Clear();
        }
        IsLoadOK = false;
        IsTaskLoad = false;
        IsTreeLoad = false;
        IsSkipAnimation = false;
        ItemBase.ClearItemBase(UnLockConsumeList);
        ItemBase.ClearItemBase(LevlUpConsumeList);
    }

    public override void OnOpen()
    {
        // Stacks the sub-panels above the main panel. The right panel sits at +1, the attribute
        // and task list panels at +2, and TaskAttitude at +3 so it draws over them.
        view.RightPanel_pn.depth = view.depth + 1;
        view.UnLockAttitude_pn.depth = view.depth + 2;
        view.LevelUpAttitude_pn.depth = view.depth + 2;
        view.Panel_att_pn.depth = view.depth + 2;
        view.TaskAttitude_pn.depth = view.depth + 3;
        view.TaskList_pn.depth = view.depth + 2;

        view.CaoWeiOfficeCellItemList_pn.depth = view.depth + 1;
        view.SunWuOfficeCellItemList_pn.depth = view.depth + 1;
        view.ShuHanOfficeCellItemList_pn.depth = view.depth + 1;
        view.QunXiongOfficeCellItemList_pn.depth = view.depth + 1;
        // Reads the toggle here so IsSkipAnimation matches the toggle's current value each time
        // the panel opens.
        IsSkipAnimation = view.SkipAnimation_tog.value;

        // Clears any locked button state left over from a request that was pending when the panel
        // last closed.
        SetButtonState(true);
        // Each listener added here has a matching RemoveEventListener in OnClose. A handler
        // missing from either list would be left behind or never called.
        ZEventCenter.AddEventListener("EV_OFFICE_UPDATEVIEW", RefreshView);
        ZEventCenter.AddEventListener("EV_OFFICE_LEVEL_UP", SuccessLevelUp);
        ZEventCenter.AddEventListener("LOGIN_SERVER", OnLoginServer);
        ZEventCenter.AddEventListener("EV_OFFICE_UNLOCK", FinalUnLockCallBack);
        ZEventCenter.AddEventListener("EV_OFFICE_CANCEL_UNLOCK", CancelFinalUnLockCallBack);
        // On a first open the loads may still be running, in which case this does nothing and the
        // later load callback makes the request instead.
        DefaultClickFirstOffice();
    }

    public override void OnClose()
    {
        BehaviourUtil.StopCoroutine(delayID);
        ZEventCenter.RemoveEventListener("EV_OFFICE_UPDATEVIEW", RefreshView);
        ZEventCenter.RemoveEventListener("EV_OFFICE_LEVEL_UP", SuccessLevelUp);
        ZEventCenter.RemoveEventListener("LOGIN_SERVER", OnLoginServer);
        ZEventCenter.RemoveEventListener("EV_OFFICE_UNLOCK", FinalUnLockCallBack);
        ZEventCenter.RemoveEventListener("EV_OFFICE_CANCEL_UNLOCK", CancelFinalUnLockCallBack);
    }

    void RegisterOnClickEvent()
    {
        UIEventListener.Get(view.Button_help_btn.gameObject, 225).onClick = (GameObject value) =>
        {
            ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(400132), JSUtil.FormatUIString(400133));
        };

        UIEventListener.Get(view.Button_Details_sp.gameObject).onClick = OnClickXiangqingBtn;
        UIEventListener.Get(view.Button_close_sp.gameObject).onClick = OnClickAttributeBtn;
        UIEventListener.Get(view.CaoWeiCountry_tog.gameObject, 225).onClick = OnClickWeiToggle;
        UIEventListener.Get(view.ShuHanCountry_tog.gameObject, 225).onClick = OnClickShuToggle;
        UIEventListener.Get(view.SunWuCountry_tog.gameObject, 225).onClick = OnClickWuToggle;
        UIEventListener.Get(view.QunXiongCountry_tog.gameObject, 225).onClick = OnClickQunToggle;
        UIEventListener.Get(view.beginLock_go, 225).onClick = OnClickBeginLock;
        UIEventListener.Get(view.TaskbeginLock_go, 255).onClick = OnClickTaskBeginLock;
        UIEventListener.Get(view.LevelUpBtn_go, 255).onClick = OnClickLevelUpBtn;
        UIEventListener.Get(view.LoadOfficeHeroBtn_go, 255).onClick = OnClickOfficeHeroSelectBtn;
        UIEventListener.Get(view.UnLoadOfficeHeroBtn_go, 225).onClick = OnClickUnLoadOfficeHeroBtn;
        UIEventListener.Get(view.SkipAnimation_tog.gameObject).onClick = OnClickSkipAnimation;
        UIEventListener.Get(view.TaskCancelLock_go).onClick = OnClickTaskCancelLock;
    }

    /// <summary>
    /// Called from OnOpen and from both load callbacks, but only acts once IsLoadOK is true. If
    /// IsDefaultClick is set, it goes through the Wei toggle path, which requests fixed office id
    /// 1. Otherwise it re-requests the detail of the current office.
    /// </summary>
    void DefaultClickFirstOffice()
    {
        if (IsLoadOK)
        {
            if(officeSystemData.IsDefaultClick)
            {
                OnClickWeiToggle(null);
            }
            else
            {
                MsgOfficeSystem.Instance.ReqOfficeDetail((uint)officeSystemData.curOfficeID);
            }
        }
    }

    /// <summary>
    /// The wrap content uses one column, with maxIndex 0 and a negative minIndex set later in
    /// UpdateTaskView. Real indices therefore run from 0 downward. Eight pooled items are reused
    /// for any number of tasks.
    /// </summary>
    void CreateTaskItem()
    {
        view.TaskWarp.onInitializeItem = TaskItemRefreshEquip;
        view.TaskWarp.LieShu = 1;
        view.TaskWarp.maxIndex = 0;
        AssetMgr.LoadAssetAsync(OfficeTaskItem.NAME, (AssetOperation ao) =>
        {
            GameObject loadTaskGo = (GameObject)ao.GetAsset();
            for (int i = 0; i < 8; i++)
            {
                GameObject item = NGUITools.AddChild(view.TaskWarp.gameObject, loadTaskGo);
                OfficeTaskItem itemCs = new OfficeTaskItem();
                itemCs.OnAwake(item);
                officeTaskItemDic.Add(item, itemCs);
            }
            IsTaskLoad = true;
            // Recomputed in both callbacks because the two loads can finish in either order. Only
            // the callback that finishes second sees IsLoadOK true.
            IsLoadOK = IsTaskLoad && IsTreeLoad;
            DefaultClickFirstOffice();
        });
    }
    //官职树的加载
    void CreateCenterItem()
    {
        // A single loaded cell prefab is the template for all four country trees. Each tree goes
        // under its own item and line parents.
        AssetMgr.LoadAssetAsync(OfficeCellItem.NAME, (AssetOperation ao) =>
        {
            GameObject groupGo = (GameObject)ao.GetAsset();
            var weiList = officeSystemData.GetCountryOfficeTreeCfg(1);

            CreateTree(weiList, groupGo, view.CaoWeiItemTr.gameObject, view.CaoWeiLineTr.gameObject, 1);

            var shuList = officeSystemData.GetCountryOfficeTreeCfg(2);
            CreateTree(shuList, groupGo, view.ShuHanItemTr.gameObject, view.ShuHanLineTr.gameObject, 2);

            var wuList = officeSystemData.GetCountryOfficeTreeCfg(3);
            CreateTree(wuList, groupGo, view.SunWuItemTr.gameObject, view.SunWuLineTr.gameObject, 3);

            var qunList = officeSystemData.GetCountryOfficeTreeCfg(4);
            CreateTree(qunList, groupGo, view.QunXiongItemTr.gameObject, view.QunXiongLineTr.gameObject, 4);
            IsTreeLoad = true;
            IsLoadOK = IsTaskLoad && IsTreeLoad;
            DefaultClickFirstOffice();
        });
    }

    /// <summary>
    /// For each config row, a cell is cloned at the position derived from iconpos and its
    /// connecting lines are drawn. The cell is then registered under its country in both maps. The
    /// click handler later finds the cell through the clicked object's parent, so bg_go must stay a
    /// direct child of the cloned cell root.
    /// </summary>
    void CreateTree(List<JSCGZLineCfg> cfgList, GameObject itemGo, GameObject itemParent, GameObject lineParent, int country)
    {
        for (int i = 0; i < cfgList.Count; i++)
        {
            GameObject itemNode = NGUITools.AddChild(itemParent, itemGo);
            itemNode.transform.localPosition = officeSystemData.GetItemPosition(cfgList[i].iconpos);
            var lineUnitList = officeSystemData.GetOfficeLineUnitListByCfg(cfgList[i]);
            CreateLine(lineUnitList, lineParent);
            OfficeCellItem item = new OfficeCellItem();
            item.OnAwake(itemNode);
            item.SetOfficeID(cfgList[i].positionID);
            OfficeTreeDic[country].Add(itemNode, item);
            OfficeTreeListDic[country].Add(item);
            UIEventListener.Get(item.bg_go).onClick = OnClickSeleteOfficeCellItem;
        }
    }

    /// <summary>
    /// Each line is a clone of view.Xian_go. The clone is activated, placed and rotated from the
    /// line unit, and its sprite height is set to Length truncated to an int. For example, a Length
    /// of 37.8 gives a height of 37.
    /// </summary>
    void CreateLine(List<OfficeLineUnit> lineList, GameObject parent)
    {
        if (lineList.Count == 0)
        {
            return;
        }
        for (int i = 0; i < lineList.Count; i++)
        {
            GameObject node = NGUITools.AddChild(parent, view.Xian_go);
            node.SetActive(true);
            node.transform.localPosition = lineList[i].position;
            node.transform.localEulerAngles = lineList[i].localRotation;
            node.GetComponent<UISprite>().height = (int)lineList[i].Length;
        }
    }

    void OnClickDetal(GameObject go)
    {
    }
    /// <summary>
    /// Slides the panel with the tween forward. After a fixed 0.32 s delay it resets both scroll
    /// views, then turns each panel off and on again. That cycle re-runs the components' OnDisable
    /// and OnEnable.
    /// </summary>
    void OnClickXiangqingBtn(GameObject go)
    {
        view.Obj_offset_go.GetComponent<TweenPosition>().PlayForward();
        BehaviourUtil.DelayCall(0.32f, () =>
        {
            view.panelAttScrollView.ResetPosition();
            view.Panel_att_pn.gameObject.SetActive(false);
            view.Panel_att_pn.gameObject.SetActive(true);

            view.taskAttScrollView.ResetPosition();
            view.TaskAttitude_pn.gameObject.SetActive(false);
            view.TaskAttitude_pn.gameObject.SetActive(true);
        });
    }

    /// <summary>
    /// The reverse of OnClickXiangqingBtn. It plays the tween backward, then after 0.32 s resets
    /// the level-up, unlock and task scroll views and cycles their panels off and on.
    /// </summary>
    void OnClickAttributeBtn(GameObject go)
    {
        view.Obj_offset_go.GetComponent<TweenPosition>().PlayReverse();
        BehaviourUtil.DelayCall(0.32f, () =>
        {
            view.LevelUpAttitudeScrollView.ResetPosition();
            view.UnLockAttitudeScrollView.ResetPosition();
            view.TaskScrollView.ResetPosition();
            view.UnLockAttitude_pn.gameObject.SetActive(false);
            view.UnLockAttitude_pn.gameObject.SetActive(true);

            view.LevelUpAttitude_pn.gameObject.SetActive(false);
            view.LevelUpAttitude_pn.gameObject.SetActive(true);

            view.TaskList_pn.gameObject.SetActive(false);
            view.TaskList_pn.gameObject.SetActive(true);
        });
    }

    void OnClickBeginLock(GameObject go)
    {
        // Clicks are ignored until officeSystemData reports IsPushOfficeList.
        if(!officeSystemData.IsPushOfficeList)
        {
            return;
        }
        // When unlocking is allowed, a confirmation dialog opens, and its first action,
        // OnSureBeginLock, sends the request. When it is refused, the config's if_unlock field
        // picks the message: 0 shows one text, and any other value shows the other.
        if (officeSystemData.IsAllowUnLock(officeSystemData.curTogType, officeSystemData.curOfficeID))
        {
            var officeCfg = CfgMgr.Instance.GetGZCfg(officeSystemData.curOfficeID);
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(400164, officeSystemData.GetCountryName(officeSystemData.curTogType), officeCfg.name), DialogType.None, new System.Action[]{OnSureBeginLock}, new string[] { JSUtil.FormatUIString(23), JSUtil.FormatUIString(24) });
        }
        else
        {
            if (CfgMgr.Instance.GetGZCfg(officeSystemData.curOfficeID).if_unlock == 0)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.SUCCE_FAIL, 0, JSUtil.FormatUIString(400153));
            }
            else
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.SUCCE_FAIL, 0, JSUtil.FormatUIString(400139));
            }
        }
    }

    void OnClickTaskBeginLock(GameObject go)
    {
        // Buttons are locked before the request. FinalUnLockCallBack unlocks them again on every
        // reply, including "ERROR".
        if (officeSystemData.IsAllowUnLockTask(officeSystemData.curTogType, officeSystemData.curOfficeID))
        {
            SetButtonState(false);
            MsgOfficeSystem.Instance.ReqOfficeFinalUnlock((uint)officeSystemData.curOfficeID);
        }
        else
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.SUCCE_FAIL, 0, JSUtil.FormatUIString(400143));
        }
    }

    void OnClickLevelUpBtn(GameObject go)
    {
        if (officeSystemData.IsAllowLevelUp(officeSystemData.curTogType, officeSystemData.curOfficeID))
        {
            // The attribute values from before the level-up are cached here. SuccessLevelUp caches
            // the values from after it into cacheNewAttitudeList before opening the level-up face.
            officeSystemData.CacheOldAttitudeValue(officeSystemData.curOfficeID, officeSystemData.cacheOldAttitudeList);
            SetButtonState(false);
            MsgOfficeSystem.Instance.ReqOfficeLevel((uint)officeSystemData.curOfficeID);
        }
        else
        {
            // A refusal at exactly level 50 gets its own message. UpdateLevelUpView uses the same
            // level 50 to show the full-level tip.
            if(curOfficeCellUnit.level == 50)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.SUCCE_FAIL, 0, JSUtil.FormatUIString(400155));
            }
            else
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.SUCCE_FAIL, 0, JSUtil.FormatUIString(400144));
            }
        }
    }

    void OnClickOfficeHeroSelectBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenOfficeHeroSelectFace();
    }

    void OnClickUnLoadOfficeHeroBtn(GameObject go)
    {
        // A heroID of 0 or below means no hero is placed, so there is nothing to remove. Otherwise
        // the request sends hero 0 for the current office.
        if (curOfficeCellUnit.heroID <= 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.SUCCE_FAIL, 0, JSUtil.FormatUIString(400201));
        }
        else
        {
            MsgOfficeSystem.Instance.ReqOfficeWearHero((uint)officeSystemData.curOfficeID, 0);
        }
    }

    /// <summary>
    /// Ignored while a request is pending. Only the current country's center panel is active, so
    /// the clicked cell is looked up in the map for curTogType, using the parent of bg_go as the
    /// key.
    /// </summary>
    void OnClickSeleteOfficeCellItem(GameObject go)
    {
        if(!CanSelectCell)
        {
            return;
        }
        var officeID = OfficeTreeDic[officeSystemData.curTogType][go.transform.parent.gameObject].OfficeID;
        MsgOfficeSystem.Instance.ReqOfficeDetail((uint)officeID);
    }

    /// <summary>
    /// Sends a detail request for a fixed office id rather than changing curTogType directly.
    /// IsResetPosition makes the next UpdateToggle reset the four scroll views.
    /// </summary>
    void OnClickWeiToggle(GameObject go)
    {
        int selectID = 1;
        IsResetPosition = true;
        OnClickToggle(selectID);
    }

    void OnClickShuToggle(GameObject go)
    {
        int selectID = 11;
        IsResetPosition = true;
        OnClickToggle(selectID);
    }

    void OnClickWuToggle(GameObject go)
    {
        int selectID = 21;
        IsResetPosition = true;
        OnClickToggle(selectID);
    }

    void OnClickQunToggle(GameObject go)
    {
        int selectID = 31;
        IsResetPosition = true;
        OnClickToggle(selectID);
    }

    void OnClickSkipAnimation(GameObject go)
    {
        IsSkipAnimation = view.SkipAnimation_tog.value;
    }

    /// <summary>
    /// Opens a confirmation dialog, and only its first action, OnSureTaskCancelLock, sends the
    /// cancel request.
    /// </summary>
    void OnClickTaskCancelLock(GameObject go)
    {
        ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(400165), DialogType.None, new System.Action[]{OnSureTaskCancelLock}, new string[] { JSUtil.FormatUIString(23), JSUtil.FormatUIString(24) });
    }

    void OnClickToggle(int selectID)
    {
        MsgOfficeSystem.Instance.ReqOfficeDetail((uint)selectID);
    }

    void OnSureBeginLock()
    {
        //发送协议
        MsgOfficeSystem.Instance.ReqOfficeBeginUnlock((uint)officeSystemData.curOfficeID);
    }

    /// <summary>
    /// Locks the buttons until CancelFinalUnLockCallBack reports the result.
    /// </summary>
    void OnSureTaskCancelLock()
    {
        SetButtonState(false);
        MsgOfficeSystem.Instance.ReqOfficeCancelUnLock((uint)officeSystemData.curOfficeID);
    }

    /// <summary>
    /// Redraws everything for the current country and office. Order matters: ChangeRightView picks
    /// the right-hand panel before RightViewUpDate fills it. UpdateRedPoint runs last so the
    /// country dots read cell items that CenterViewUpdate has just passed the latest units to.
    /// </summary>
    void RefreshView(ZEvent ev)
    {
        if(!IsLoadOK)
        {
            return;
        }
        // Uses the dictionary indexer, so curOfficeID must be a configured office id. A missing
        // key throws instead of giving null.
        JSCGZCfg cfg = CfgMgr.Instance.GetGZCfgDic()[officeSystemData.curOfficeID];
        UpdateToggle();
        ActiveCenterOffice(officeSystemData.curTogType);
        CenterViewUpdate();
        view.OfficeNameTitle_txt.text = cfg.name + JSUtil.FormatUIString(400154, curOfficeCellUnit.level);
        updeteDetail();
        ChangeRightView();
        RightViewUpDate();
        UpdateRedPoint();
    }

    void SuccessLevelUp(ZEvent ev)
    {
        // The reply's arg is "ERROR" on failure. In that case only the buttons are unlocked and
        // nothing is redrawn.
        if(ev.arg != null && ev.arg == "ERROR")
        {
            SetButtonState(true);
            return;
        }
        // Unless skipping, the new attribute values are cached and the level-up face opens. The
        // buttons then stay locked for 1.4 s through a delayed call whose handle OnClose can stop.
        // With skipping, they unlock at once.
        if(!IsSkipAnimation)
        {
            officeSystemData.CacheOldAttitudeValue(officeSystemData.curOfficeID, officeSystemData.cacheNewAttitudeList);
            ALDAREX.FaceCenter.OpenOfficeLevelUpFace();
            delayID = BehaviourUtil.DelayCall(1.4f, () =>
            {
                SetButtonState(true);
            });
        }
        else
        {
            SetButtonState(true);
        }
        RefreshView(null);
    }

    void FinalUnLockCallBack(ZEvent ev)
    {
        if (ev.arg != null && ev.arg == "ERROR")
        {
            SetButtonState(true);
            return;
        }
        // On success, the unlock success face opens, the buttons unlock, and the view redraws with
        // the new state.
        ALDAREX.FaceCenter.OpenOfficeUnLockSuccessFace();
        SetButtonState(true);
        RefreshView(null);
    }

    /// <summary>
    /// Same pattern as FinalUnLockCallBack but with no extra face: unlock the buttons on any reply,
    /// and redraw only when the reply is not "ERROR".
    /// </summary>
    void CancelFinalUnLockCallBack(ZEvent ev)
    {
        if (ev.arg != null && ev.arg == "ERROR")
        {
            SetButtonState(true);
            return;
        }
        SetButtonState(true);
        RefreshView(null);
    }

    /// <summary>
    /// Hides all four center panels, then shows the one for countryType 1 to 4. Any other value
    /// leaves all of them hidden.
    /// </summary>
    void ActiveCenterOffice(int countryType)
    {
        view.CaoWeiCenterPanel_go.SetActive(false);
        view.ShuHanCenterPanel_go.SetActive(false);
        view.SunWuCenterPanel_go.SetActive(false);
        view.QunXiongCenterPanel_go.SetActive(false);
        switch (countryType)
        {
            case 1:
                view.CaoWeiCenterPanel_go.SetActive(true);
                break;
            case 2:
                view.ShuHanCenterPanel_go.SetActive(true);
                break;
            case 3:
                view.SunWuCenterPanel_go.SetActive(true);
                break;
            case 4:
                view.QunXiongCenterPanel_go.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Hides all three state panels, then shows the one that matches the current office's
    /// PanelState.
    /// </summary>
    void ChangeRightView()
    {
        view.LockStatePanel_go.SetActive(false);
        view.TaskStatePanel_go.SetActive(false);
        view.LevelUpStatePanel_go.SetActive(false);
        switch(curRightPanelState)
        {
            case OfficePaneState.Lock:
                view.LockStatePanel_go.SetActive(true);
                break;
            case OfficePaneState.Task:
                view.TaskStatePanel_go.SetActive(true);
                break;
            case OfficePaneState.LevelUp:
                view.LevelUpStatePanel_go.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// The current country's cells get a full UpdateView and a red point update. Each unit is
    /// matched to its cell by OfficeID with a linear Find, and units without a cell are skipped.
    /// CenterRedPointViewUpdate returns early for the current country, so the other three get red
    /// points only and no cell is updated twice.
    /// </summary>
    void CenterViewUpdate()
    {
        List<OfficeCellUnit> officeCellUnitList = officeSystemData.OfficeCellUnitDic[officeSystemData.curTogType];
        for (int i = 0; i < officeCellUnitList.Count; i++)
        {
            var officeCellItem = OfficeTreeListDic[officeSystemData.curTogType].Find((OfficeCellItem value) =>
            {
                return value.OfficeID == officeCellUnitList[i].officeID;
            });
            if (officeCellItem != null)
            {
                officeCellItem.UpdateView(officeCellUnitList[i]);
                officeCellItem.UpdateRedPoint(officeCellUnitList[i]);
            }
        }
        CenterRedPointViewUpdate(1);
        CenterRedPointViewUpdate(2);
        CenterRedPointViewUpdate(3);
        CenterRedPointViewUpdate(4);
    }

    void CenterRedPointViewUpdate(int country)
    {
        if (officeSystemData.curTogType == country)
        {
            return;
        }
        List<OfficeCellUnit> officeCellUnitList = officeSystemData.OfficeCellUnitDic[country];
        for (int i = 0; i < officeCellUnitList.Count; i++)
        {
            var officeCellItem = OfficeTreeListDic[country].Find((OfficeCellItem value) =>
            {
                return value.OfficeID == officeCellUnitList[i].officeID;
            });
            if (officeCellItem != null)
            {
                officeCellItem.UpdateRedPoint(officeCellUnitList[i]);
            }
        }
    }

    void RightViewUpDate()
    {
        switch (curRightPanelState)
        {
            case OfficePaneState.Lock:
                UpdateLockView();
                break;
            case OfficePaneState.Task:
                UpdateTaskView();
                break;
            case OfficePaneState.LevelUp:
                UpdateLevelUpView();
                break;
        }
    }

    /// <summary>
    /// A null unlock condition is shown as an empty label. placed_hero_per is divided by 100 as an
    /// integer, so for example 1550 displays as 15 and the fraction is dropped.
    /// </summary>
    void UpdateLockView()
    {
        var cfg = CfgMgr.Instance.GetGZCfg(officeSystemData.curOfficeID);
        string txt = officeSystemData.GetOfficeUnLockCondition(officeSystemData.curOfficeID);
        view.unLockCondition_txt.text = txt == null ? "" : txt;

        officeSystemData.GetAttritudeAddTxt(officeSystemData.curOfficeID, view.equipLockAttributeValueOne_txt, view.equipLockAttributeValueTwo_txt);
        view.LockIntroductionThree_txt.text = JSUtil.FormatUIString(400203, officeSystemData.GetAllowPutHeroNameList(officeSystemData.curOfficeID, 6));
        view.LockIntroduction_txt.text = JSUtil.FormatUIString(400202, cfg.placed_hero_per / 100);
        view.LockIntroductionTwo_txt.text = JSUtil.FormatUIString(400156);
        view.UnLockAttitudeScrollView.ResetPosition();
    }

    void UpdateTaskView()
    {
        // The count is already an int, so CeilToInt leaves it unchanged. With 5 tasks, minIndex is
        // -4 and the wrap produces real indices 0 to -4, which TaskItemRefreshEquip maps to tasks
        // 0 to 4.
        view.TaskWarp.minIndex = -(Mathf.CeilToInt(curOfficeCellUnit.taskList.Count) - 1);
        view.TaskWarp.enabled = true;
        view.TaskWarp.cullContent = false;
        view.TaskWarp.ResetAllItemAndResetPositions();
        view.TaskScrollView.ResetPosition();

        // Slots are filled in order. For example, with 4 slots and 2 consumed props, slots 0 and 1
        // show the props and slots 2 and 3 get UpdateView(null, false).
        var propList = officeSystemData.GetUnLockConsum(officeSystemData.curOfficeID);
        for (int i = 0; i < UnLockConsumeList.Count; i++)
        {
            if(i > propList.Count - 1)
            {
                UnLockConsumeList[i].UpdateView(null, false);
            }
            else
            {
                UnLockConsumeList[i].UpdateView(propList[i], true);
            }
        }
        // Asks the grid to lay out its children again, since the number of visible slots may have
        // changed.
        view.UnLockConsumeGrid.repositionNow = true;
    }

    /// <summary>
    /// Fills the level-up panel. The hero icon shows only when a hero is placed, and then it is
    /// initialized with that hero's id.
    /// </summary>
    void UpdateLevelUpView()
    {
        var cfg = CfgMgr.Instance.GetGZCfg(officeSystemData.curOfficeID);
        if (curOfficeCellUnit.heroID != 0)
        {
            heroicon.mTransform.gameObject.SetActive(true);
            heroicon.SetIconType(() =>
            {
                heroicon.HeroIcon.Initialize((uint)curOfficeCellUnit.heroID);
            });
        }
        else
        {
            heroicon.mTransform.gameObject.SetActive(false);
        }

        view.LevelUpCondition_txt.text = cfg.demand_Des;

        officeSystemData.GetAttritudeAddLevelTxt(officeSystemData.curOfficeID, view.equipLevelUpAttributeValueOne_txt, view.equipLevelUpAttributeValueTwo_txt, view.equipLevelUpAttributeValueThree_txt);
        int per = 0;
        // With a hero placed, the percentage depends on that hero's loyalty level. This method
        // requests the hero data and leaves the label to UpdateLevelUpIntroduction when
        // EV_HERO_REQ_INFO arrives. Without a hero, the base placed_hero_per / 100 is shown at
        // once.
        if (curOfficeCellUnit.heroID != 0)
        {
            ZEventCenter.AddEventListener("EV_HERO_REQ_INFO", UpdateLevelUpIntroduction);
            ALDAREX.GameDataMgr.heroData.GetHeroUnitSer((uint)curOfficeCellUnit.heroID);
        }
        else
        {
            per = cfg.placed_hero_per;
            view.LevelUpIntroduction_txt.text = JSUtil.FormatUIString(400135, per / 100);
        }
        view.LevelUpIntroductionTwo_txt.text = JSUtil.FormatUIString(400156);

        // Uses the same slot rule as UpdateTaskView: slots beyond the list's count are hidden with
        // null.
        var propList = officeSystemData.GetUpDateConsum(officeSystemData.curOfficeID);
        for (int i = 0; i < LevlUpConsumeList.Count; i++)
        {
            if (i > propList.Count - 1)
            {
                LevlUpConsumeList[i].UpdateView(null, false);
            }
            else
            {
                LevlUpConsumeList[i].UpdateView(propList[i], true);
            }
        }
        view.LevelUpConsumeGrid.repositionNow = true;
        view.OfficeFullLevelTip_txt.gameObject.SetActive(curOfficeCellUnit.level == 50);
        view.LevelUpAttitudeScrollView.ResetPosition();
    }

    /// <summary>
    /// The Task state shows the task attribute object and the second content label. The other
    /// states show DetailContent_txt. Both texts are filled whatever the state is.
    /// </summary>
    void updeteDetail()
    {
        view.TaskAttitude_go.SetActive(curRightPanelState == OfficePaneState.Task);
        view.DetailContent_txt.gameObject.SetActive(curRightPanelState != OfficePaneState.Task);
        view.DetailContentTwo_txt.gameObject.SetActive(curRightPanelState == OfficePaneState.Task);
        view.DetailContent_txt.text = officeSystemData.GetDetailInfoByDifficult(officeSystemData.curOfficeID);
        view.Label_DetailsTitle_txt.text = curRightPanelState == OfficePaneState.Task ? JSUtil.FormatUIString(400161) : JSUtil.FormatUIString(308);//详细

        view.DetailContentTwo_txt.text = JSUtil.FormatUIString(400203, officeSystemData.GetAllowPutHeroNameList(officeSystemData.curOfficeID, 6));
        officeSystemData.GetAttritudeAddTxt(officeSystemData.curOfficeID, view.equipTaskAttributeValueOne_txt, view.equipTaskAttributeValueTwo_txt);
    }

    /// <summary>
    /// Real indices are 0 or negative because minIndex is below zero, so Abs turns them into task
    /// indices. Items past the end of the task list are hidden, and they are reactivated when
    /// reused for a valid index.
    /// </summary>
    void TaskItemRefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        int index = Mathf.Abs(realIndex);
        OfficeTaskItem item = officeTaskItemDic[go];
        if (index >= curOfficeCellUnit.taskList.Count)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
        }
        officeTaskItemDic[go].UpdateView(curOfficeCellUnit.taskList[index]);
    }

    /// <summary>
    /// The single switch for the panel's busy state. It also sets whether the panel may close and
    /// whether tree cells respond to clicks.
    /// </summary>
    void SetButtonState(bool isState)
    {
        isCanBackUp = isState;
        CanSelectCell = isState;
        //官职面板按钮
        SetButtonState(view.Button_Details_sp.gameObject, isState);
        SetButtonState(view.LoadOfficeHeroBtn_go.gameObject, isState);
        SetButtonState(view.SkipAnimation_tog.gameObject, isState);
        SetButtonState(view.LevelUpBtn_go.gameObject, isState);
        SetButtonState(view.Button_help_btn.gameObject, isState);
        //官职国家的three可点击性
        SetButtonState(view.CaoWeiCountry_tog.gameObject, isState);
        SetButtonState(view.ShuHanCountry_tog.gameObject, isState);
        SetButtonState(view.SunWuCountry_tog.gameObject, isState);
        SetButtonState(view.QunXiongCountry_tog.gameObject, isState);
        //解锁取消解锁按钮
        SetButtonState(view.TaskCancelLock_go.gameObject, isState);
        SetButtonState(view.TaskbeginLock_go.gameObject, isState);
        SetButtonState(view.UnLoadOfficeHeroBtn_go.gameObject, isState);
    }

    /// <summary>
    /// Unlocked objects are tinted white (1, 1, 1). Locked objects are tinted (0, 1, 1) and have
    /// their collider disabled so they take no clicks. Each object passed here must carry both a
    /// UISprite and a BoxCollider.
    /// </summary>
    void SetButtonState(GameObject go, bool isState)
    {
        go.GetComponent<UISprite>().color = new Color(isState ? 1 : 0, 1, 1);
        go.GetComponent<BoxCollider>().enabled = isState;
    }

    /// <summary>
    /// The four action dots use the same IsAllow checks that the click handlers test before sending
    /// a request. Each country dot lights if any cell in that country reports IsRedPoint.
    /// </summary>
    void UpdateRedPoint()
    {
        bool beginUnLock = false;
        bool taskUnLock = false;
        bool isUpLevel = false;
        bool isSeleceHero = false;
        beginUnLock =  officeSystemData.IsAllowUnLock(officeSystemData.curTogType, officeSystemData.curOfficeID);
        taskUnLock = officeSystemData.IsAllowUnLockTask(officeSystemData.curTogType, officeSystemData.curOfficeID);
        isUpLevel = officeSystemData.IsAllowLevelUp(officeSystemData.curTogType, officeSystemData.curOfficeID);
        isSeleceHero = officeSystemData.IsAllowsSeleceHero(officeSystemData.curTogType, officeSystemData.curOfficeID);

        view.beginUnLock_ny.SetShowState(beginUnLock);
        view.finalUnlock_ny.SetShowState(taskUnLock);
        view.officeUpdate_ny.SetShowState(isUpLevel);
        view.selectHero_ny.SetShowState(isSeleceHero);

        view.Notify_Wei.SetShowState(IsRedThisCountry(1));
        view.Notify_Shu.SetShowState(IsRedThisCountry(2));
        view.Notify_Wu.SetShowState(IsRedThisCountry(3));
        view.Notify_Qun.SetShowState(IsRedThisCountry(4));
    }

    /// <summary>
    /// Registered by UpdateLevelUpView. A null arg is ignored and the listener stays. Otherwise it
    /// removes itself, so it handles one reply per request.
    /// </summary>
    void UpdateLevelUpIntroduction(ZEvent ev)
    {
        if(ev.arg == null)
        {
            return;
        }
        HeroUnit heroUnit = (HeroUnit)ev.arg;
        ZEventCenter.RemoveEventListener("EV_HERO_REQ_INFO", UpdateLevelUpIntroduction);
        var cfg = CfgMgr.Instance.GetGZCfg(officeSystemData.curOfficeID);
        // For example, a loyalty gz_add of 500 plus a placed_hero_per of 1500 gives 2000, shown as
        // 20 after integer division by 100. The office used is whichever is current when the reply
        // arrives.
        var addper = CfgMgr.Instance.GetZCLoyalLevelCfg((int)heroUnit.loyaltyLevel).gz_add + cfg.placed_hero_per;
        view.LevelUpIntroduction_txt.text = JSUtil.FormatUIString(400135, addper / 100);
    }

    /// <summary>
    /// Stops at the first cell with a red point. A country with no cells returns false.
    /// </summary>
    bool IsRedThisCountry(int country)
    {
        for(int i = 0; i < OfficeTreeListDic[country].Count; i++)
        {
            if(OfficeTreeListDic[country][i].IsRedPoint)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Selects the toggle for the current country, so a change made by a request reply also shows
    /// in the tabs. The scroll views reset only after a toggle click, and the flag is then cleared
    /// so later refreshes keep their scroll position.
    /// </summary>
    void UpdateToggle()
    {
        switch(officeSystemData.curTogType)
        {
            case 1:
                view.CaoWeiCountry_tog.value = true;
                break;
            case 2:
                view.ShuHanCountry_tog.value = true;
                break;
            case 3:
                view.SunWuCountry_tog.value = true;
                break;
            case 4:
                view.QunXiongCountry_tog.value = true;
                break;
        }

        if(IsResetPosition)
        {
            view.weiScrollView.ResetPosition();
            view.shuScrollView.ResetPosition();
            view.wuScrollView.ResetPosition();
            view.qunScrollView.ResetPosition();
            IsResetPosition = false;
        }
    }

    /// <summary>
    /// Unlocks the buttons and redraws whatever the panel's state was, so a request still pending
    /// at login no longer holds the panel locked.
    /// </summary>
    void OnLoginServer(ZEvent ev)
    {
        SetButtonState(true);
        RefreshView(null);
    }
}
