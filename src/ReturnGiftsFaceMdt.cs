/*
 * Mediator for the return-gifts panel: a list of activity tabs and a list of task rows, both
 * recycled by wrap controls that map negative real indices onto activityList and tasklist. OnInit
 * asynchronously builds pools of 8 tab items and 5 task items; OnOpen either refreshes the
 * existing lists on reopen or reselects the current activity and rebuilds, then subscribes to
 * update, task-reward and task-push events and to the per-frame update, all of which OnClose
 * removes. Selecting a tab may send a first-time info request, the function button sends a claim
 * or buy request by activity type, and UpdateData rebuilds the task list from activityData.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Ixlarel.Asset;
using CEvent;

public class ReturnGiftsFaceMdt : UI.MediatorBase<ReturnGiftsFaceView>, IZUpdate
{
    /// <summary>
    /// Blocks repeat buy requests: cleared when a PrivilegePackage purchase is sent and restored
    /// one second later by a delayed call.
    /// </summary>
    bool canBuy = true;
    //项Item集合
    Dictionary<GameObject, HolidayActivityToggleItem> activityToggleItemDic = new Dictionary<GameObject, HolidayActivityToggleItem>();
    /// <summary>
    /// Like the toggle dictionary above, maps each pooled GameObject to its item wrapper so the
    /// wrap callbacks can find the wrapper for the object they are handed.
    /// </summary>
    Dictionary<GameObject, HolidayActivityTaskItem> activityTaskItemDic = new Dictionary<GameObject, HolidayActivityTaskItem>();
    List<ActivityUnit> activityList;
    ActivityData data;
    ActivityUnit curActivityUnit;
    List<ActivityTaskUnit> tasklist;
    UIScrollView infoSV;
    /// <summary>
    /// True when OnOpen runs for a reopen; that path skips reselecting and re-requesting.
    /// </summary>
    bool isReopen;
    /// <summary>
    /// Type shown by the last UpdateData; a change forces the task list back to the top.
    /// </summary>
    ActitityType beforeSeleteType;
    #region 实现方法
    public override int needPanelNum
    {
        get
        {
            return 3;
        }
    }
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.OpenReturnGiftsFace);
        }
    }

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener("EV_RETURNGIFTSFACE_UPDATE", UpdateData);
        ZEventCenter.RemoveEventListener("TASK_REWARD", TaskRewardBack);
        ZEventCenter.RemoveEventListener("TASK_PUSH", TaskInfoPush);
    }

    public override void OnOpen()
    {
        // The tab panel is drawn above the info panel, and both above the view itself.
        view.Info_pn.depth = view.depth + 1;
        view.Toggle_pn.depth = view.depth + 2;
        isReopen = (openType == UI.IMediator.OpenType.reopen);
        curActivityUnit = data.GetActivityUnit(data.curSeleteType);
        if (isReopen)
        {
            // On reopen the task list is re-sorted and the wraps refreshed without sending any
            // request.
            tasklist = curActivityUnit.GetHaveSortTaskList();
            view.Info_warp.minIndex = -tasklist.Count + 1;
            view.Info_warp.ResetAllItem(!curActivityUnit.isTop);
            if (curActivityUnit.isTop)
                infoSV.ResetPosition();
            view.Toggle_warp.ResetAllItem(true);
        }
        else
        {
            // A fresh open runs the tab logic with no clicked object, which may send the first
            // info request for the selected type, then rebuilds from current data.
            OnClickToggle(null);
            UpdateData(null);
        }
        view.HitProp_txt.text = JSUtil.FormatUIString(500099);
        // Listeners are added after the initial refresh, so that refresh is a direct call passing
        // a null event.
        ZEventCenter.AddEventListener("EV_RETURNGIFTSFACE_UPDATE", UpdateData);
        ZEventCenter.AddEventListener("TASK_REWARD",TaskRewardBack);
        ZEventCenter.AddEventListener("TASK_PUSH", TaskInfoPush);
        AllUpdate.AddUpdate(this);
    }

    public override void OnDestroy()
    {
        data = null;
        // Relies on OnInit and a refresh having run, since both lists are cleared directly.
        activityList.Clear();
        UI.ItemBase.ClearItemBase<HolidayActivityToggleItem>(activityToggleItemDic);
        UI.ItemBase.ClearItemBase<HolidayActivityTaskItem>(activityTaskItemDic);
        curActivityUnit = null;
        infoSV = null;
        tasklist.Clear();
    }

    /// <summary>
    /// Runs each frame while open: mirrors the unit's countdown text and closes the panel once
    /// countdown_double reaches exactly 0.
    /// </summary>
    public void ZUpdate()
    {
        view.CountDown_txt.text = curActivityUnit.countdown;
        if(curActivityUnit.countdown_double == 0)
        {
            ALDAREX.FaceCenter.CloseReturnGiftskFace();
        }
    }

    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.activityData;
        activityList = data.GetReturnGiftsList();
        infoSV = view.Info_pn.GetComponent<UIScrollView>();
        AssetMgr.LoadAssetAsync("UI/HuoDongUI/HolidayActivityToggleItem.prefab", (ao) =>
        {
            GameObject go = (GameObject)ao.GetAsset();
            // Eight tab objects are pooled and reused by the wrap; each one's click is also routed
            // to OnClickToggle.
            for (int i = 0; i < 8; i++)
            {
                GameObject item = NGUITools.AddChild(view.Toggle_warp.gameObject, go.gameObject);
                HolidayActivityToggleItem itemBase = new HolidayActivityToggleItem();
                itemBase.OnAwake(item);
                activityToggleItemDic.Add(item, itemBase);
                UIEventListener.Get(itemBase.mTransform.gameObject).onClick += OnClickToggle;
            }
            view.Toggle_warp.onInitializeItem = RefreshToggleItem;
            // Real indices run from 0 down to -(Count-1); with 3 activities minIndex is -2, and
            // realIndex 0, -1, -2 map to entries 0, 1, 2 via Mathf.Abs.
            view.Toggle_warp.minIndex = -activityList.Count + 1;
            view.Toggle_warp.maxIndex = 0;
            view.Toggle_warp.LieShu = 1;
            view.Toggle_warp.enabled = true;
            view.Toggle_warp.cullContent = false;
            view.Toggle_warp.OnStart();
            view.Toggle_warp.ResetAllItem(false);
            view.Toggle_pn.GetComponent<UIScrollView>().ResetPosition();
        });
        AssetMgr.LoadAssetAsync("UI/HuoDongUI/HolidayActivityTaskItem.prefab", (ao) =>
        {
            GameObject go = (GameObject)ao.GetAsset();
            // Five task rows are pooled; the task wrap's minimum index is set later in UpdateData
            // once tasklist is known.
            for (int i = 0; i < 5; i++)
            {
                GameObject item = NGUITools.AddChild(view.Info_warp.gameObject, go.gameObject);
                HolidayActivityTaskItem itemBase = new HolidayActivityTaskItem();
                itemBase.OnAwake(item);
                UIEventListener.Get(itemBase.Function_sp.gameObject).onClick += OnClickFunction;
                activityTaskItemDic.Add(item, itemBase);
            }
            view.Info_warp.onInitializeItem = RefreshTaskItem;
            view.Info_warp.maxIndex = 0;
            
            view.Info_warp.LieShu = 1;
            view.Info_warp.enabled = true;
            view.Info_warp.cullContent = false;
        });
    }

    /// <summary>
    /// Reads the selection from data.curSeleteType rather than from go, so it also works when
    /// called with null.
    /// </summary>
    void OnClickToggle(GameObject go)
    {
        curActivityUnit = data.GetActivityUnit(data.curSeleteType);
        view.Toggle_warp.ResetAllItem(true);
        switch (data.curSeleteType)
        {
            case ActitityType.CumulativeLogin:
                // When isFrist is set the type's info request is sent; otherwise the panel just
                // rebuilds from cached data.
                if (curActivityUnit.isFrist)
                {
                    MsgActivity.Instance.ReqReceiveCumulativeLogin(curActivityUnit.activityID);
                }
                else
                {
                    UpdateData(null);
                }
                break;
            case ActitityType.ChallengeGift:
            case ActitityType.PrivilegePackage:
                if (curActivityUnit.isFrist)
                {
                    MsgActivity.Instance.ReqEnjoyAndChallengeInfo((uint)curActivityUnit.activityID);
                }
                else
                {
                    UpdateData(null);
                }
                break;
            case ActitityType.EveryDayRecharge:
                if (curActivityUnit.isFrist)
                {
                    MsgActivity.Instance.ReqEveryDarrecharge((uint)curActivityUnit.activityID);
                }
                else
                {
                    UpdateData(null);
                }
                break;

        }
    }

    /// <summary>
    /// Acts on data.curSeleteTaskUnit; each type sends its request only when the button state
    /// matches, otherwise the click does nothing.
    /// </summary>
    void OnClickFunction(GameObject go)
    {
        switch (data.curSeleteType)
        {
            case ActitityType.CumulativeLogin:
                if (data.curSeleteTaskUnit.buttonState == ActivityButtonState.isCanReward)
                {
                    MsgActivity.Instance.ReqCumulativeLoginInfo(data.curSeleteTaskUnit.activityID);
                }
                break;
            case ActitityType.ChallengeGift:
                if (data.curSeleteTaskUnit.buttonState == ActivityButtonState.isCanReward)
                {
                    MsgTask.Instance.ReqTaskReward((uint)data.curSeleteTaskUnit.id, 3u);
                }
                break;
            case ActitityType.PrivilegePackage:
                if (data.curSeleteTaskUnit.buttonState == ActivityButtonState.buy)
                {
                    // Within one second of a purchase request, a second click returns without
                    // sending.
                    if (canBuy)
                    {
                        canBuy = false;
                        MsgActivity.Instance.ReqBuyEnjoyAndChallenge((uint)data.curSeleteTaskUnit.activityID, (uint)data.curSeleteTaskUnit.paramater1, (uint)data.curSeleteTaskUnit.paramater2);
                        BehaviourUtil.DelayCall(1f, () =>
                        {
                            canBuy = true;
                        });
                    }
                    else { return; }
                }
                break;
            case ActitityType.EveryDayRecharge:
                if (data.curSeleteTaskUnit.buttonState == ActivityButtonState.isCanReward)
                {
                    MsgActivity.Instance.ReqReceiveEveryDarrecharge((uint)data.curSeleteTaskUnit.activityID, (uint)data.curSeleteTaskUnit.id);
                }
                break;
        }
    }


    void RefreshToggleItem(GameObject go, int wrapIndex, int realIndex)
    {
        HolidayActivityToggleItem itemBase = activityToggleItemDic[go];
        int realIdx = Mathf.Abs(realIndex);
        // Rows past the list end are hidden; a hidden row is reactivated when it maps to a valid
        // entry again.
        if (realIdx >= activityList.Count)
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
            itemBase.Init(activityList[realIdx]);
        }
    }

    void RefreshTaskItem(GameObject go, int wrapIndex, int realIndex)
    {
        HolidayActivityTaskItem itemBase = activityTaskItemDic[go];
        // Same negative-index mapping as the tab list, against tasklist.
        int realIdx = Mathf.Abs(realIndex);
        if (realIdx >= tasklist.Count)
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
            itemBase.Init(tasklist[realIdx]);
        }
    }
    /// <summary>
    /// Closes the panel if no ReturnGifts activity remains; otherwise reloads the selected unit's
    /// sorted tasks and refreshes both wraps.
    /// </summary>
    public void UpdateData(ZEvent e)
    {
        if (!data.isHaveActivity(ActitityType.ReturnGifts))
        {
            ALDAREX.FaceCenter.CloseReturnGiftskFace();
            return;
        }
        bool isTop = false;
        curActivityUnit = data.GetActivityUnit(data.curSeleteType);
        tasklist = curActivityUnit.GetHaveSortTaskList();
        view.Info_warp.minIndex = -tasklist.Count + 1;
        // The scroll is reset to the top on a direct call with a null event, when the selected
        // type changed since the last call, or when curActivityUnit.isTop is true; an event-driven
        // refresh of the same type with isTop false keeps the scroll position.
        if (e == null || beforeSeleteType != data.curSeleteType || curActivityUnit.isTop)
            isTop = true;
        view.Toggle_warp.ResetAllItem(true);
        // Only these four types refresh the task wrap; any other type leaves it unchanged.
        switch (data.curSeleteType)
        {
            case ActitityType.CumulativeLogin:
            case ActitityType.EveryDayRecharge:
            case ActitityType.ChallengeGift:
            case ActitityType.PrivilegePackage:
                view.Info_warp.ResetAllItem(!isTop);
                if (isTop)
                    infoSV.ResetPosition();
                break;
            default:
                break;
        }
        beforeSeleteType = data.curSeleteType;
        view.BGAD_sp.spriteName = curActivityUnit.bgIconName;
    }

    /// <summary>
    /// Copies the reward list for the task id stored in taskData into propData, replacing any
    /// previous rewards, then opens the rewards panel.
    /// </summary>
    public void TaskRewardBack(ZEvent e)
    {
        uint id = ALDAREX.GameDataMgr.taskData.taskRwardId;
        List<PropUnit> unitList = ALDAREX.GameDataMgr.taskData.GetRewardList(id);
        ALDAREX.GameDataMgr.propData.ClearRewardsList();
        for (int i = 0; i < unitList.Count; i++)
        {
            ALDAREX.GameDataMgr.propData.AddRewardsList(unitList[i]);
        }

        ALDAREX.FaceCenter.OpenRewardsFace();


    }

    public void TaskInfoPush(ZEvent e)
    {
        // Only ChallengeGift and PrivilegePackage refresh on task pushes, passing the event so the
        // scroll is kept unless the type changed or the unit is marked top.
        ActitityType type = data.curSeleteType;
        switch (type)
        {
            case ActitityType.ChallengeGift:
            case ActitityType.PrivilegePackage:
                UpdateData(e);
                break;
        }
    }
    #endregion
}
