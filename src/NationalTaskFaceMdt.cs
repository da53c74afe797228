/*
 * Drives the task list popup for one activity type. SetTaskData stores the type and the title
 * strings and loads the sorted task list; OnOpen then writes those titles and rebuilds the list
 * from the stored type, so SetTaskData belongs before the panel opens. The wrap list recycles a
 * fixed pool of item objects: ResetTaskWarp sets minIndex from the task count, and SetTaskItem
 * maps each pooled object to a task or hides it. While the panel is open, task-push and refresh
 * events re-run ResetTaskWarp.
 */
using ZMG;
using CEvent;
using UI;
using UnityEngine;
using System.Collections.Generic;

public class NationalTaskFaceMdt : MediatorBase<NationalTaskFaceView>
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.NationalTaskFace); }
    }

    public override int needPanelNum
    {
        get { return 2; }
    }


    private string _topTileDes = "";
    private string _downTileDes = "";

    private ActitityType _ActType = ActitityType.None;

    private List<TaskUnit> _taskList = new List<TaskUnit> ();

    private List<string> _refTask_ListenerList = new List<string>();
    public void SetTaskData(ActitityType actType, int topTile, int downTile)
    {
        _ActType = actType;
        _topTileDes = JSUtil.FormatUIString(topTile);
        _downTileDes = JSUtil.FormatUIString(downTile);

        // Every activity type loads through the same sortTaskList call, and a null result is only
        // logged.
        switch (_ActType)
        {
            case ActitityType.National:
                {
                    _taskList = ALDAREX.GameDataMgr.taskData.sortTaskList(_ActType);
                }
                break;
            default:
                {
                    _taskList = ALDAREX.GameDataMgr.taskData.sortTaskList(_ActType);
                }
                break;
        }

        if (_taskList == null)
        {
            EDebug.LogError(EString.EFormat("未找到活动类型为:{0}的任务数据!", actType));
            return;
        }        
    }

    public override void OnInit()
    {
        // One column with culling off. Because maxIndex is 0 and minIndex is zero or negative,
        // realIndex runs 0, -1, -2 and on, and SetTaskItem turns these back into list positions
        // with Mathf.Abs.
        view.TaskList_warp.LieShu = 1;
        view.TaskList_warp.maxIndex = 0;
        view.TaskList_warp.cullContent = false;
        view.TaskList_warp.onInitializeItem = SetTaskItem;
        view.TaskList_warp.OnStart();

        UIEventListener.Get(view.closeBtn_go).onClick = OnClickCloseBtn;

        // Names of the events that trigger a list rebuild; added once in OnInit and used by every
        // open and close.
        _refTask_ListenerList.Add("TASK_PUSH");
        _refTask_ListenerList.Add("EV_NATIONALTASKREF");
    }

    public override void OnOpen()
    {
        for (int i = 0; i < _refTask_ListenerList.Count; i++)
        {
            ZEventCenter.AddEventListener(_refTask_ListenerList[i], ResetTaskWarp);
        }

        ResetTaskShowPanle();
        ResetTaskWarp(null);
    }

    public override void OnClose()
    {
        for (int i = 0; i < _refTask_ListenerList.Count; i++)
        {
            ZEventCenter.RemoveEventListener(_refTask_ListenerList[i], ResetTaskWarp);
        }

        _topTileDes = "";
        _downTileDes = "";

        // ResetTaskWarp reassigns _taskList on the next open, so clearing it here does not leave
        // the list empty for that open.
        _taskList.Clear();
    }

    public override void OnDestroy()
    {
        _refTask_ListenerList.Clear();
        base.OnDestroy();
    }

    //根据活动任务类型重置UI面板数据
    private void ResetTaskShowPanle()
    {
        view.topTile_txt.text = _topTileDes;
        view.downTile_txt.text = _downTileDes;

        JSUtil.ResetPanel(view.TaskList_pn, view.depth + 1);
    }

    //根据数据长度重置WarpList
    private void ResetTaskWarp(ZEvent ev)
    {
        switch (_ActType)
        {
            case ActitityType.National:
                {
                    _taskList = ALDAREX.GameDataMgr.taskData.sortTaskList(_ActType);
                }
                break;
            
            default:
                {
                    _taskList = ALDAREX.GameDataMgr.taskData.sortTaskList(_ActType);
                }
                break;
        }

        // With 5 tasks minIndex becomes -4, so the valid real indices are 0 to -4. An empty list
        // gives minIndex 1, and SetTaskItem then hides every item.
        view.TaskList_warp.minIndex = 1 - _taskList.Count;

        view.TaskList_warp.ResetAllItem();
    }

    public void SetTaskItem(GameObject go, int wrapIndex, int realIndex)
    {
        // Recovers the task count from the wrap's minIndex: 1 - (1 - count) = count. With 5 tasks,
        // realIndex -3 shows _taskList[3] and realIndex -5 is hidden.
        var minIndex = 1 - view.TaskList_warp.minIndex;
        var item = view.taskItemDic[go];
        var trueIndex = Mathf.Abs(realIndex);

        if (trueIndex >= minIndex)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            // Reactivates only pooled objects that an earlier out-of-range pass hid.
            if (go.activeSelf == false)
            {
                go.SetActive(true);
            }

            item.UpdateItemView(_taskList[trueIndex]);
        }
    }

    private void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseNationalTaskFace();
    }
}
