/*
 * Shows the god-will treasure task list and keeps it in sync with task events. OnInit loads the
 * item prefab asynchronously and builds six reusable rows under the wrap content, which calls
 * RefreshDaily to bind each visible row to an entry of data.pushTaskArr. UpdateFace re-sorts that
 * shared list, resizes the wrap range and redraws, so any change in task state is shown in its new
 * order. OnOpen and OnClose add and remove the same four event listeners, and OnDestroy releases
 * the rows.
 */
using UnityEngine;
using CEvent;
using System.Collections.Generic;
using System;
using UI;
using Ixlarel.Asset;

public class GodWillTaskFaceMdt : MediatorBase<GodWillTaskFaceView>
{
    private TaskUnit taskUnit1;

    private GodWillTreasureData data;
    /// <summary>
    /// Maps each cloned row GameObject to its item wrapper, so RefreshDaily can find a row's
    /// wrapper from the object the wrap content hands back. A row that is not in here throws on
    /// lookup.
    /// </summary>
    private Dictionary<GameObject, GodWillTeskItem> buyItemDic = new Dictionary<GameObject, GodWillTeskItem>();
    
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.OpenGodWillTaskUI); }
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("PUSHGODWILLTREASURE_RECRIVETASKREWARD", UpdateFace);
        ZEventCenter.RemoveEventListener("TASK_REWARD", TaskRewardBack);
        ZEventCenter.RemoveEventListener("TASK_PUSH", UpdateFace);
        ZEventCenter.RemoveEventListener("TASK_REQ", UpdateFace);
    }

    public override int needPanelNum
    {
        get { return 3; }
    }

    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.godWillTreasureData;
        // The rows exist only after this callback runs, so redraws that happen before the prefab
        // arrives have no rows to fill.
        AssetMgr.LoadAssetAsync("UI/GodWillTreasureUI/GodWillTaskItem.prefab", (ao) =>
        {
            // Clears any earlier rows first, so a repeated load does not add duplicate keys to
            // buyItemDic.
            ItemBase.ClearItemBase<GodWillTeskItem>(buyItemDic);
            GameObject go2 = (GameObject)ao.GetAsset();
            // Six rows are recycled by the wrap content however many tasks exist; rows past the
            // end of the list are hidden in RefreshDaily.
            for (int i = 0; i < 6; i++)
            {
                GameObject go = NGUITools.AddChild(view.ArchieveTask_wrap.gameObject, go2);
                GodWillTeskItem item = new GodWillTeskItem();
                item.OnAwake(go);
                buyItemDic.Add(go, item);
            }
            view.ArchieveTask_wrap.LieShu = 1;
            view.ArchieveTask_wrap.onInitializeItem = RefreshDaily;
            // Real indices run from 0 down to minIndex, so 5 tasks give a range of 0 to -4, which
            // is one row per task.
            view.ArchieveTask_wrap.minIndex = -(Mathf.CeilToInt(data.pushTaskArr.Count) - 1);
            view.ArchieveTask_wrap.maxIndex = 0;
            view.ArchieveTask_wrap.enabled = true;
            view.ArchieveTask_wrap.cullContent = false;
            view.ArchieveTask_wrap.ResetAllItem(false);
            view.dragScroll_sv.ResetPosition();
        });

        UIEventListener.Get(view.Button_Close_btn.gameObject).onClick = OnCloseTesk;
        //一键领取
        UIEventListener.Get(view.Button_OneKeyCollection_btn.gameObject).onClick = OnKeyCollectionTesk;
    }

    public override void OnOpen()
    {
        view.Task_pn.depth = view.depth + 1;
        // Redraws once with the current data before listening, because the listeners only fire on
        // later changes.
        UpdateFace(null);

        ZEventCenter.AddEventListener("PUSHGODWILLTREASURE_RECRIVETASKREWARD", UpdateFace);
        ZEventCenter.AddEventListener("TASK_REWARD", TaskRewardBack);
        ZEventCenter.AddEventListener("TASK_PUSH", UpdateFace);
        ZEventCenter.AddEventListener("TASK_REQ", UpdateFace);     
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        data = null;
        taskUnit1 = null;
        ItemBase.ClearItemBase<GodWillTeskItem>(buyItemDic);
    }

    public void OnCloseTesk(GameObject go)
    {
        ALDAREX.FaceCenter.CloseGodWillTaskFace();
    }

    public void OnKeyCollectionTesk(GameObject go)
    {
        // Only tasks that are already finished are sent; when there are none, no request is made.
        object[] taskArr = data.GetFinishTask();
        if (taskArr != null && taskArr.Length > 0)
        {
            MsgTask.Instance.ReqOneKey(taskArr, 3);
            // Redraws at once without waiting for the reply; the reward and push events trigger
            // another redraw when the reply arrives.
            UpdateFace(null);
        }
    }

    private void RefreshDaily(GameObject go, int wrapIndex, int realIndex)
    {
        GodWillTeskItem item = buyItemDic[go];
        // Real indices are zero or negative, so their absolute value is the position in
        // pushTaskArr: real index -2 becomes task 2.
        int index = Mathf.Abs(realIndex);
        // Rows beyond the list are hidden rather than filled, which covers lists shorter than six
        // and an empty list.
        if (index >= data.pushTaskArr.Count)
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
        item.UpdateFace((int)data.pushTaskArr[index].eventID, (int)data.pushTaskArr[index].missionID);
    }

    public void UpdateFace(ZEvent ev)
    {
        // Sorting in place changes the shared list that RefreshDaily reads by index, so the sort
        // must come before ResetAllItem.
        data.pushTaskArr.Sort(Sort);
        view.ArchieveTask_wrap.minIndex = -(Mathf.CeilToInt(data.pushTaskArr.Count) - 1);
        view.ArchieveTask_wrap.ResetAllItem(false);
        view.dragScroll_sv.ResetPosition();
    }

    /// <summary>
    /// Orders tasks by state, with 2 first, then 1, then 3, then any other state, and breaks ties
    /// by id. Example: a in state 1 and b in state 3 pass the first check with 0, then get -1 from
    /// the second, so a comes before b. Each TaskUnit lookup must return an object, since its state
    /// is read without a null check.
    /// </summary>
    public int Sort(Push16156.Event _a, Push16156.Event _b)
    {
        TaskUnit a = ALDAREX.GameDataMgr.taskData.GetTaskUnit(_a.missionID);
        TaskUnit b = ALDAREX.GameDataMgr.taskData.GetTaskUnit(_b.missionID);
        int result = 0;
        if (a.state == 2u)
        {
            if (b.state == 2u)
            {
                result = 0;
            }
            else
            {
                result = -1;
            }
        }
        else if (b.state == 2u)
        {
            result = 1;
        }

        if (result == 0)
        {
            if (a.state == 1u)
            {
                if (b.state == 1u)
                {
                    result = 0;
                }
                else
                {
                    result = -1;
                }
            }
            else if (b.state == 1u)
            {
                result = 1;
            }
        }

        if (result == 0)
        {
            if (a.state == 3u)
            {
                if (b.state == 3u)
                {
                    result = 0;
                }
                else
                {
                    result = -1;
                }
            }
            else if (b.state == 3u)
            {
                result = 1;
            }
        }

        // The id comparison is reached only when both tasks fall in the same state group, so the
        // order is stable for equal states.
        if (result == 0)
        {
            result = JSUtil.CompareTo(a.id, b.id);
        }
        return result;
    }

    public void TaskRewardBack(CEvent.ZEvent e)
    {
        // The reward id comes from the treasure data, not from the event, so it must already be
        // set when TASK_REWARD fires.
        uint rewardId = ALDAREX.GameDataMgr.godWillTreasureData.taskRwardId;
        List<PropUnit> RewardList = ALDAREX.GameDataMgr.taskData.GetRewardList(rewardId);
        // Clears the shared reward list before adding, so the rewards face shows only this reward.
        ALDAREX.GameDataMgr.propData.ClearRewardsList();

        for (int i = 0; i < RewardList.Count; i++)
        {
            ALDAREX.GameDataMgr.propData.AddRewardsList(RewardList[i]);
        }

        ALDAREX.FaceCenter.OpenRewardsFace();

        UpdateFace(null);
    }
}
