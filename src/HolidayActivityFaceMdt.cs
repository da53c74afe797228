/*
 * Drives a holiday-activity window with a vertical list of activity tabs and a second list showing
 * the selected activity's tasks. OnInit builds fixed pools of tab and task rows from prefabs
 * loaded asynchronously and binds them to the two wrap lists. OnOpen then either redraws from
 * cached state on reopen or runs the tab path, which may ask the server first. Server events, as
 * well as the tab path, end in UpdateData, which rebuilds the task list from the shared
 * ActivityData. Listeners and the per-frame countdown are added in OnOpen and removed in OnClose.
 */
using Ixlarel.Asset;
using System.Collections.Generic;
using UnityEngine;
using ZMG;

public class HolidayActivityFaceMdt : UI.MediatorBase<HolidayActivityFaceView>, IZUpdate
{

    private List<ActivityUnit> activityList = null;
    private ActivityData data = null;
    private ActivityUnit curActivityUnit = null;
    private List<ActivityTaskUnit> tasklist = null;
    /// <summary>
    /// Number of pooled tab rows. It is not the number of activities: the wrap list reuses these
    /// rows while scrolling, and rows past the end are hidden.
    /// </summary>
    private const int TOGGLE_WRAP_MAX = 8;
    /// <summary>
    /// Keyed by the pooled row object, so the wrap callbacks can find the wrapper for the row they
    /// are handed.
    /// </summary>
    private Dictionary<GameObject, HolidayActivityToggleItem> activityToggleItemDic = new Dictionary<GameObject, HolidayActivityToggleItem>();
    private const int TASK_WRAP_MAX = 5;
    private Dictionary<GameObject, HolidayActivityTaskItem> activityTaskItemDic = new Dictionary<GameObject, HolidayActivityTaskItem>();
    private UIScrollView infoSV = null;
    private bool isReopen = false;
    /// <summary>
    /// Type shown by the previous UpdateData call. It is compared with the current selection to
    /// decide whether the task list should start again from the top.
    /// </summary>
    private ActitityType beforeSeleteType;

    public override int needPanelNum { get { return 3; } }
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.HolidayActivityFace);
        }
    }

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        CEvent.ZEventCenter.RemoveEventListener("EV_HOLIDAYACTIVITY_UPDATE", UpdateData);
        CEvent.ZEventCenter.RemoveEventListener("TASK_REWARD", TaskRewardBack);
        CEvent.ZEventCenter.RemoveEventListener("TASK_PUSH", TaskInfoPush);
    }

    public override void OnOpen()
    {
        // Both sub-panels are placed above the window's own depth, with the tab panel one level
        // above the task panel.
        view.Info_pn.depth = view.depth + 1;
        view.Toggle_pn.depth = view.depth + 2;
        isReopen = openType == UI.IMediator.OpenType.reopen;
        curActivityUnit = data.GetActivityUnit(data.curSeleteType);
        if (isReopen)
        {
            // A reopen redraws from the cached task list without sending a server request.
            tasklist = curActivityUnit.GetHaveSortTaskList();
            // The list runs from index 0 down to a negative minimum, so N tasks need minIndex
            // -(N-1); for example, 4 tasks give -3.
            view.Info_warp.minIndex = -tasklist.Count + 1;
            view.Info_warp.ResetAllItem(!curActivityUnit.isTop);
            if (curActivityUnit.isTop)
            {
                infoSV.ResetPosition();
            }
            view.Toggle_warp.ResetAllItem(true);
        }
        else
        {
            // A first open goes through the tab path, which may request data from the server, and
            // then calls UpdateData directly so the view is drawn at once.
            OnClickToggle(null);
            UpdateData(null);
        }
        view.HitProp_txt.text = JSUtil.FormatUIString(40847, CfgMgr.Instance.GetItemCfg(data.GetHolidayActivityDropProp()).name);
        // These listeners are the counterpart of the removals in OnClose, so each open registers
        // them only once.
        CEvent.ZEventCenter.AddEventListener("EV_HOLIDAYACTIVITY_UPDATE", UpdateData);
        CEvent.ZEventCenter.AddEventListener("TASK_REWARD", TaskRewardBack);
        CEvent.ZEventCenter.AddEventListener("TASK_PUSH", TaskInfoPush);
        AllUpdate.AddUpdate(this);
    }

    public override void OnDestroy()
    {
        data = null;
        // Each pooled wrapper is released here along with the cached lists.
        activityList.Clear();
        UI.ItemBase.ClearItemBase(activityToggleItemDic);
        UI.ItemBase.ClearItemBase(activityTaskItemDic);
        curActivityUnit = null;
        infoSV = null;
        tasklist.Clear();
    }

    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.activityData;
        activityList = data.GetHolidayActivityList();
        infoSV = view.Info_pn.GetComponent<UIScrollView>();

        // The prefab loads asynchronously, so the tab list is configured only inside the callback.
        // Until it runs, the pool is empty.
        AssetMgr.LoadAssetAsync("UI/HuoDongUI/HolidayActivityToggleItem.prefab", (o) =>
        {
            GameObject item = (GameObject)o.GetAsset();
            for (int i = 0; i < TOGGLE_WRAP_MAX; ++i)
            {
                GameObject go = NGUITools.AddChild(view.Toggle_warp.gameObject, item.gameObject);
                HolidayActivityToggleItem holidayActivityToggleItem = new HolidayActivityToggleItem();
                holidayActivityToggleItem.OnAwake(go);
                activityToggleItemDic.Add(go, holidayActivityToggleItem);
                UIEventListener.Get(holidayActivityToggleItem.mTransform.gameObject).onClick += OnClickToggle;
            }
            view.Toggle_warp.onInitializeItem = RefreshToggleItem;
            // With minIndex set to -(N-1) and maxIndex set to 0, realIndex takes values from 0 to
            // -(N-1), which RefreshToggleItem maps back through Mathf.Abs.
            view.Toggle_warp.minIndex = -activityList.Count + 1;
            view.Toggle_warp.maxIndex = 0;
            view.Toggle_warp.LieShu = 1;
            view.Toggle_warp.enabled = true;
            view.Toggle_warp.cullContent = false;
            view.Toggle_warp.OnStart();
            view.Toggle_warp.ResetAllItem(false);
            view.Toggle_pn.GetComponent<UIScrollView>().ResetPosition();
        });

        AssetMgr.LoadAssetAsync("UI/HuoDongUI/HolidayActivityTaskItem.prefab", (o) =>
        {
            GameObject item = (GameObject)o.GetAsset();
            for (int i = 0; i < TASK_WRAP_MAX; ++i)
            {
                GameObject go = NGUITools.AddChild(view.Info_warp.gameObject, item.gameObject);
                HolidayActivityTaskItem holidayActivityTaskItem = new HolidayActivityTaskItem();
                holidayActivityTaskItem.OnAwake(go);
                UIEventListener.Get(holidayActivityTaskItem.Function_sp.gameObject).onClick += OnClickFunction;
                activityTaskItemDic.Add(go, holidayActivityTaskItem);
            }
            view.Info_warp.onInitializeItem = RefreshTaskItem;
            // Only maxIndex is set here. minIndex depends on the task count and is set in OnOpen
            // or UpdateData once a task list exists.
            view.Info_warp.maxIndex = 0;
            view.Info_warp.LieShu = 1;
            view.Info_warp.enabled = true;
            view.Info_warp.cullContent = false;
        });
    }

    /// <summary>
    /// The clicked object is ignored. The selection is read from data.curSeleteType, so it must
    /// already hold the new type when this runs.
    /// </summary>
    private void OnClickToggle(GameObject go)
    {
        curActivityUnit = data.GetActivityUnit(data.curSeleteType);
        view.Toggle_warp.ResetAllItem(true);
        switch (data.curSeleteType)
        {
            case ActitityType.NationalWelfare:
                // When isFrist is set, the server is asked for this activity's info and the
                // refresh is expected to come back through the update event. Otherwise the cached
                // data is redrawn directly.
                if (curActivityUnit.isFrist)
                {
                    MsgActivity.Instance.ReqNationalWelfareInfo((uint)curActivityUnit.activityID);
                }
                else {
                    UpdateData(null);
                }
                break;

            case ActitityType.HolidayGifts:
            case ActitityType.ChallengeGifts:
                if (curActivityUnit.isFrist)
                {
                    MsgActivity.Instance.ReqChallengeInfo((uint)curActivityUnit.activityID);
                }
                else {
                    UpdateData(null);
                }
                break;

            case ActitityType.HolidayRechange:
                if (curActivityUnit.isFrist)
                {
                    MsgActivity.Instance.ReqHolidayRechangeInfo((uint)curActivityUnit.activityID);
                }
                else {
                    UpdateData(null);
                }
                break;
        }
    }

    /// <summary>
    /// Acts on data.curSeleteTaskUnit, not on the clicked object. Each activity type sends its
    /// request only when the button is in the state that type accepts, and any other state does
    /// nothing.
    /// </summary>
    private void OnClickFunction(GameObject go)
    {
        switch (data.curSeleteType)
        {
            case ActitityType.NationalWelfare:
                if (data.curSeleteTaskUnit.buttonState == ActivityButtonState.get)
                {
                    MsgActivity.Instance.ReqNationalWelfareReward((uint)data.curSeleteTaskUnit.activityID);
                }
                break;

            case ActitityType.ChallengeGifts:
                if (data.curSeleteTaskUnit.buttonState == ActivityButtonState.get)
                {
                    MsgTask.Instance.ReqTaskReward((uint)data.curSeleteTaskUnit.id, 3);
                }
                break;

            case ActitityType.HolidayGifts:
                if (data.curSeleteTaskUnit.buttonState == ActivityButtonState.buy)
                {
                    MsgActivity.Instance.ReqHolidayGiftsReward((uint)data.curSeleteTaskUnit.activityID, (uint)data.curSeleteTaskUnit.paramater1, (uint)data.curSeleteTaskUnit.paramater2);
                }
                break;

            case ActitityType.HolidayRechange:
                if (data.curSeleteTaskUnit.buttonState == ActivityButtonState.exchange)
                {
                    // A positive third prop ID means the exchange costs two props, at indices 1
                    // and 2. Both are checked and the request is sent straight away with a count
                    // of 1.
                    if (data.curSeleteTaskUnit.propIDArr[2] > 0)
                    {
                        if (ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)data.curSeleteTaskUnit.propIDArr[1], data.curSeleteTaskUnit.propNumArr[1]) &&
                            ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)data.curSeleteTaskUnit.propIDArr[2], data.curSeleteTaskUnit.propNumArr[2]))
                        {
                            MsgActivity.Instance.ReqHolidayRechangeReward((uint)data.curSeleteTaskUnit.activityID, (uint)data.curSeleteTaskUnit.id, 1);
                        }
                        else {
                            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ZERO, 0, JSUtil.FormatUIString(40721));//道具不足
                        }
                    }
                    else
                    {
                        // With a single cost prop, only index 1 is checked. The prop at index 0
                        // and the task are then stored in propData for the using-prop window that
                        // is opened next.
                        if (ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)data.curSeleteTaskUnit.propIDArr[1], data.curSeleteTaskUnit.propNumArr[1]))
                        {
                            ALDAREX.GameDataMgr.propData.curPropID = data.curSeleteTaskUnit.propIDArr[0];
                            ALDAREX.GameDataMgr.propData.usingPropFaceType = UsingPropFaceType.Rechange;
                            ALDAREX.GameDataMgr.propData.rechangeActivityTask = data.curSeleteTaskUnit;
                            ALDAREX.FaceCenter.OpenUsingpropFace();
                        }
                        else
                        {
                            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ZERO, 0, JSUtil.FormatUIString(40721));//道具不足
                        }
                    }
                }
                break;
        }
    }

    private void RefreshToggleItem(GameObject go, int wrapIndex, int realIndex)
    {
        HolidayActivityToggleItem holidayActivityToggleItem = activityToggleItemDic[go];
        // Wrap indices are zero or negative, so the absolute value gives the list position; for
        // example, realIndex -2 shows activityList[2]. Rows at or beyond the count are hidden, and
        // hidden rows are shown again when reused.
        int index = Mathf.Abs(realIndex);
        if (index >= activityList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        holidayActivityToggleItem.Init(activityList[index]);
    }

    private void RefreshTaskItem(GameObject go, int wrapIndex, int realIndex)
    {
        HolidayActivityTaskItem holidayActivityTaskItem = activityTaskItemDic[go];
        // Same mapping as the tab rows, applied to tasklist. It requires that tasklist was set by
        // OnOpen or UpdateData before the list draws.
        int index = Mathf.Abs(realIndex);
        if (index >= tasklist.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        holidayActivityTaskItem.Init(tasklist[index]);
    }

    public void UpdateData(CEvent.ZEvent e)
    {
        // The window closes itself once the holiday activity no longer exists in data.
        if(!data.isHaveActivity(ActitityType.HolidayActivity) )
        {
            ALDAREX.FaceCenter.CloseHolidayActivityFace();
            return;
        }

        bool isTop = false;
        curActivityUnit = data.GetActivityUnit(data.curSeleteType);
        tasklist = curActivityUnit.GetHaveSortTaskList();
        view.Info_warp.minIndex = -tasklist.Count + 1;
        // The list goes back to the top on a direct call (e is null), on a change of activity type
        // since the last update, or when the unit's isTop flag is set. A pushed event for the same
        // type keeps the current position.
        if (e == null || beforeSeleteType != data.curSeleteType || curActivityUnit.isTop)
        {
            isTop = true;
        }
        view.Toggle_warp.ResetAllItem(true);
        switch (data.curSeleteType)
        {
            case ActitityType.NationalWelfare:
            case ActitityType.ChallengeGifts:
            case ActitityType.HolidayGifts:
            case ActitityType.HolidayRechange:
                // ResetAllItem receives the inverse of isTop, and the scroll view position is
                // reset only when isTop is true.
                view.Info_warp.ResetAllItem(!isTop);
                if (isTop)
                {
                    infoSV.ResetPosition();
                }
                break;

        }
        // Recorded after the redraw so the next call can tell whether the selection changed.
        beforeSeleteType = data.curSeleteType;
        view.BGAD_sp.spriteName = curActivityUnit.bgIconName;
    }

    //奖励
    public void TaskRewardBack(CEvent.ZEvent e)
    {
        // The rewards list in propData is cleared before it is filled, so rewards from an earlier
        // claim do not carry over into the rewards window.
        uint rewardId = ALDAREX.GameDataMgr.taskData.taskRwardId;
        List<PropUnit> proplist = ALDAREX.GameDataMgr.taskData.GetRewardList(rewardId);
        ALDAREX.GameDataMgr.propData.ClearRewardsList();
        for (int i = 0; i < proplist.Count; ++i)
        {
            ALDAREX.GameDataMgr.propData.AddRewardsList(proplist[i]);
        }
        ALDAREX.FaceCenter.OpenRewardsFace();
    }

    ///推送
    public void TaskInfoPush(CEvent.ZEvent e)
    {
        // Only ChallengeGifts and HolidayGifts redraw on a task push. The event is passed on, so
        // the list stays where it is unless the type changed or the unit has isTop set.
        switch (data.curSeleteType)
        {
            case ActitityType.NationalWelfare:
                break;

            case ActitityType.ChallengeGifts:
            case ActitityType.HolidayGifts:
                UpdateData(e);
                break;

            case ActitityType.HolidayRechange:
                break;
        }
    }

    #region-倒计时
    /// <summary>
    /// Runs every frame while the window is registered with AllUpdate, between OnOpen and OnClose.
    /// It copies the selected unit's countdown text.
    /// </summary>
    public void ZUpdate()
    {
        view.CountDown_txt.text = curActivityUnit.countdown;
    }
    #endregion
}
