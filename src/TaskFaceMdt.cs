/*
 * Runs a task panel with a daily tab and an achievement tab, each a wrap list of six reused
 * TaskItem rows built once the row prefab loads asynchronously. taskData.toggle (0 daily, 1
 * achievement) is the shared state: the tab handlers write it, and RefreshPanel, OneKey and the
 * guide lookup read it to decide which list to touch. OnOpen picks the start tab from that value,
 * provided the daily feature is open and has tasks, then requests the task list and subscribes to
 * the events that trigger RefreshPanel or TaskRewardBack. Wrap callbacks turn each row's
 * non-positive realIndex into a list position.
 */
using UnityEngine;
using CEvent;
using Ixlarel.Asset;
using System.Collections.Generic;
using UI;
using ZMG;

public class TaskFaceMdt : MediatorBase<TaskFaceView>
{
    #region public

    /// <summary>
    /// Set in OnOpen to the toggle of the tab chosen there.
    /// </summary>
    private UIToggle _curToggle;
   
    public enum TaskToggle
    {
        DailyTask,
        ArchieveTask,
    }
    /// <summary>
    /// Static, so the chosen tab is shared across instances; SetData writes it together with
    /// taskData.toggle, and OnOpen reloads it from taskData.toggle.
    /// </summary>
    public static TaskToggle FaceToggle;

    private int activeness;

    /// <summary>
    /// Activeness total from taskData, read at the end of OnOpen; the slider in RefreshDaily shows
    /// activeness divided by this.
    /// </summary>
    private int total;

    private UISlider slider;
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.TaskFace); }
    }

    private NotifyItem DailyTask_ny;

    private NotifyItem ArchieveTask_ny;
    /// <summary>
    /// Maps each row GameObject of both lists to its TaskItem so wrap callbacks can find the item
    /// for the row they receive; holds 12 rows once the prefab has loaded.
    /// </summary>
    Dictionary<GameObject, TaskItem> itemDic = new Dictionary<GameObject, TaskItem>();
    /// <summary>
    /// type follows TaskToggle order, 0 daily and 1 achievement; since OnOpen reads
    /// taskData.toggle, setting it before opening picks the start tab.
    /// </summary>
    public void SetData(int type)
    {
        FaceToggle = (TaskToggle)type;
        ALDAREX.GameDataMgr.taskData.toggle = type;
    }

    public override void OnDestroy()
    {
        slider = null;
        ItemBase.ClearItemBase<TaskItem>(itemDic);
        DailyTask_ny.Clear();
        DailyTask_ny = null;
        ArchieveTask_ny.Clear();
        ArchieveTask_ny = null;
        _curToggle = null;
    }

    public override void OnClose()
    {
        CEvent.ZEventCenter.RemoveEventListener("TASK_REQ",  RefreshPanel);
        CEvent.ZEventCenter.RemoveEventListener("TASK_REWARD", TaskRewardBack);
        CEvent.ZEventCenter.RemoveEventListener("TASK_PUSH", RefreshPanel);
        CEvent.ZEventCenter.RemoveEventListener("EV_CHAPTER_PUSH_BOX", RefreshPanel);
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
        // Both tab panels sit one level above the view, and the one-key panel one level above
        // them.
        view.ArchieveTask_pn.depth = view.depth + 1;
        view.DailyTask_pn.depth = view.depth + 1;
        view.OneKey_pn.depth = view.depth + 2;
        // minIndex is -(count - 1) with maxIndex 0, so 8 tasks span real indices 0 to -7;
        // CeilToInt of an int count leaves it unchanged.
        view.Archievewrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.taskData.GetTaskArchieveList().Count) - 1);
        view.Dailywrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.taskData.GetTaskDailyList().Count) - 1);

        FaceToggle = (TaskToggle)ALDAREX.GameDataMgr.taskData.toggle;

        view.DailyTaskTips_txt.gameObject.SetActive(false);
        // Daily feature closed: force the achievement tab and disable the daily toggle. Daily open
        // but empty: switch to achievement and show the tips label, leaving the toggle usable.
        if (!ALDAREX.GameDataMgr.functionData.isOpenDailyTask(false))
        {
            FaceToggle = TaskToggle.ArchieveTask;
            view.Toggle_DailyTask_tog.Set(false);
            view.Toggle_DailyTask_tog.enabled = false;
        }
            
        else
        {
            view.Toggle_DailyTask_tog.enabled = true;
            if (ALDAREX.GameDataMgr.taskData.GetTaskDailyList().Count == 0)
            {
                FaceToggle = TaskToggle.ArchieveTask;
                view.DailyTaskTips_txt.gameObject.SetActive(true);
            }
        }

        // Calling the tab handler directly sets taskData.toggle, the visible objects and the label
        // styles to match FaceToggle.
        if (FaceToggle == TaskToggle.ArchieveTask)
        {
            _curToggle = view.Toggle_ArchieveTask_tog;
            ToggleArchieveTask(null);
        }
        else if (FaceToggle == TaskToggle.DailyTask)
        {
            _curToggle = view.Toggle_DailyTask_tog;
            ToggleDailyTask(null);
        }
        MsgTask.Instance.ReqTaskList();

        // Red dots of both tabs are set here; afterwards RefreshPanel only updates the dot of the
        // visible tab.
        ArchieveTask_ny.SetShowState(ALDAREX.GameDataMgr.taskData.isArchieveTaskRedHint());
        DailyTask_ny.SetShowState(ALDAREX.GameDataMgr.taskData.isDiailyTaskRedHint());

        CEvent.ZEventCenter.AddEventListener("TASK_REQ", RefreshPanel);
        CEvent.ZEventCenter.AddEventListener("TASK_REWARD", TaskRewardBack);
        CEvent.ZEventCenter.AddEventListener("TASK_PUSH", RefreshPanel);
        CEvent.ZEventCenter.AddEventListener("EV_CHAPTER_PUSH_BOX", RefreshPanel);

        total = ALDAREX.GameDataMgr.taskData.GetActivenessTotal();
    }

    #endregion

    public override void OnInit()
    {
        // Wraps stay disabled until the prefab has loaded and the rows exist, so no wrap callback
        // runs against an empty itemDic.
        view.Archievewrap.enabled = false;
        view.Dailywrap.enabled = false;
        DailyTask_ny = new NotifyItem(view.DailyTask_ny.transform);
        ArchieveTask_ny = new NotifyItem(view.ArchieveTask_ny.transform);
        slider = view.activepoint_sp.GetComponent<UISlider>();

        // The callback empties itemDic, creates six rows under each list's container, wires each
        // wrap to its refresh callback with maxIndex 0, sets minIndex from the current list
        // lengths, then resets both lists and scroll views.
        AssetMgr.LoadAssetAsync("UI/TaskUI/TaskItem.prefab",ao=> 
        {
            ItemBase.ClearItemBase(itemDic);
            GameObject iconPre = (GameObject)ao.GetAsset();
            for (int i = 0; i < 6; i++)
            {
                GameObject item = NGUITools.AddChild(view.DailyTask_go, iconPre);             
                TaskItem taskItem = new TaskItem();
                taskItem.OnAwake(item);
                itemDic.Add(item, taskItem);
            }
            view.Dailywrap.LieShu = 1;
            view.Dailywrap.onInitializeItem = RefreshDaily;
            view.Dailywrap.maxIndex = 0;
            view.Dailywrap.enabled = true;
            view.Dailywrap.cullContent = false;

            for (int i = 0; i < 6; i++)
            {
                GameObject item = NGUITools.AddChild(view.ArchieveTask_go, iconPre);
                TaskItem taskItem = new TaskItem();
                taskItem.OnAwake(item);
                itemDic.Add(item, taskItem);
            }
            view.Archievewrap.LieShu = 1;
            view.Archievewrap.onInitializeItem = RefreshArchieve;
            view.Archievewrap.maxIndex = 0;
            view.Archievewrap.enabled = true;
            view.Archievewrap.cullContent = false;

            view.Archievewrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.taskData.GetTaskArchieveList().Count) - 1);
            view.Dailywrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.taskData.GetTaskDailyList().Count) - 1);

            view.Dailywrap.ResetAllItem();
            view.Daily_sv.ResetPosition();
            view.Archievewrap.ResetAllItem();
            view.Archieve_sv.ResetPosition();

        });

        //监听
        UIEventListener.Get(view.Toggle_ArchieveTask_tog.gameObject).onClick = ToggleArchieveTask;
        UIEventListener.Get(view.Toggle_DailyTask_tog.gameObject).onClick = ToggleDailyTask;
        UIEventListener.Get(view.oneKey_go.gameObject).onClick = OneKey;
    }

    #region TabBtn

    private void ToggleDailyTask(GameObject go)
    {
        // When the daily feature is closed, only the float text appears; taskData.toggle and the
        // visible tab stay as they were.
        if (!ALDAREX.GameDataMgr.functionData.isOpenDailyTask(false))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.BTN_NOT_OPEN, 0, JSUtil.FormatUIString(40604));
            return;
        }
        

        view.Dailywrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.taskData.GetTaskDailyList().Count) - 1);
        ALDAREX.GameDataMgr.taskData.toggle = 0;//当前面板为日常
        view.Toggle_DailyTask_tog.value = true;

        view.Obj_DailyTask_go.SetActive(true);
        view.Obj_ArchieveTask_go.SetActive(false);

        JSUtil.Lableliang(view.Label_DailyTask_txt);
        JSUtil.Lablehui(view.Lable_ArchieveTask_txt);

        // The selected tab's label sits at x -6 and the other at x -2; ToggleArchieveTask mirrors
        // this.
        view.Label_DailyTask_txt.transform.localPosition = new Vector3(-6, -4, 0);
        view.Lable_ArchieveTask_txt.transform.localPosition = new Vector3(-2, -4, 0);
        view.Dailywrap.ResetAllItem();
        view.Daily_sv.ResetPosition();


        // Only the daily tab refreshes the boxes.
        ReFreshBox();
    }

    private void ToggleArchieveTask(GameObject go) {
        // The OPEN_PANEL event with 117 is dispatched only while no guide step is set; unlike the
        // daily tab, this tab has no feature-open check.
        if (ALDAREX.GuideMgr.guideVO == null)
        {
            ZEventCenter.DispatchEvent(new ZEvent("OPEN_PANEL", 117));
        }
        view.Archievewrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.taskData.GetTaskArchieveList().Count) - 1);
        ALDAREX.GameDataMgr.taskData.toggle = 1;//当前面板为成就
        view.Toggle_ArchieveTask_tog.value = true;
        view.Obj_DailyTask_go.SetActive(false);
        view.Obj_ArchieveTask_go.SetActive(true);

        JSUtil.Lablehui(view.Label_DailyTask_txt);
        JSUtil.Lableliang(view.Lable_ArchieveTask_txt);

        view.Label_DailyTask_txt.transform.localPosition = new Vector3(-2, -4, 0);
        view.Lable_ArchieveTask_txt.transform.localPosition = new Vector3(-6, -4, 0);

        view.Archievewrap.ResetAllItem();
        view.Archieve_sv.ResetPosition();

      
    }

    #endregion

    private void OneKey(GameObject go) {
        // The request type runs opposite to toggle's numbering for daily: achievement (toggle 1)
        // sends 1, anything else sends 2. Nothing is sent when GetFinishTask returns null or no
        // ids.
        int type = 1;
        if (ALDAREX.GameDataMgr.taskData.toggle == 1)
        {
            type = 1;
        }
        else
        {
            type = 2;
        }
        object[] ids = ALDAREX.GameDataMgr.taskData.GetFinishTask(type);
        if (ids != null && ids.Length != 0)
        {
            MsgTask.Instance.ReqOneKey(ids, type);
        }
    }

    public void RefreshPanel(CEvent.ZEvent e)
    {
        // Only the tab named by taskData.toggle is rebuilt and has its red dot updated, and the
        // daily branch also refreshes the boxes; any other toggle value does nothing.
        if (ALDAREX.GameDataMgr.taskData.toggle == 1) {
            view.Archievewrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.taskData.GetTaskArchieveList().Count) - 1);
            view.Archievewrap.ResetAllItem();
            view.Archieve_sv.ResetPosition();
            ArchieveTask_ny.SetShowState(ALDAREX.GameDataMgr.taskData.isArchieveTaskRedHint());
        }
        else if (ALDAREX.GameDataMgr.taskData.toggle == 0)
        {
            view.Dailywrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.taskData.GetTaskDailyList().Count) - 1);
            view.Dailywrap.ResetAllItem();
            view.Daily_sv.ResetPosition();
            DailyTask_ny.SetShowState(ALDAREX.GameDataMgr.taskData.isDiailyTaskRedHint());
            ReFreshBox();
        }
    }

    public void ReFreshBox()
    {
        for (int i = 0; i < view.boxArr.Length; i++)
        {
            // Boxes are numbered from 1, so boxArr[0] gets 1.
            view.boxArr[i].Init(i + 1);
        }
    }

    private void RefreshArchieve(GameObject go, int wrapIndex, int realIndex)
    {
        List<TaskUnit> list = ALDAREX.GameDataMgr.taskData.GetTaskArchieveList();
        TaskItem tmp = itemDic[go];
        // realIndex runs from 0 down to minIndex, so Abs gives the list position: realIndex -3
        // shows list[3]. A row past the end, e.g. position 6 of a 5-item list, is hidden and left
        // uninitialised.
        int index = Mathf.Abs(realIndex);
        if (index >= list.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        tmp.Init((int)list[index].id);

    }

    private void RefreshDaily(GameObject go, int wrapIndex, int realIndex)
    {
        List<TaskUnit> list = ALDAREX.GameDataMgr.taskData.GetTaskDailyList();
        TaskItem tmp = itemDic[go];
        int index = Mathf.Abs(realIndex);
        if (index >= list.Count)
        {
            go.SetActive(false);
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            tmp.Init((int)list[index].id);
        }
        // The slider updates on every call, hidden rows included; the float cast keeps the
        // fraction, e.g. activeness 30 with total 120 gives 0.25.
        activeness = (int)(ALDAREX.GameDataMgr.playerData.Activeness);
        slider.value = (activeness / (float)total);
    }

    public void TaskRewardBack(CEvent.ZEvent e) {

        // Uses the id kept in taskData.taskRwardId. The prop reward list is cleared and refilled
        // before the rewards face opens, and the unit is deleted before the panel refresh.
        uint id = ALDAREX.GameDataMgr.taskData.taskRwardId;

        List<PropUnit> rewardList = ALDAREX.GameDataMgr.taskData.GetRewardList(id);
        ALDAREX.GameDataMgr.propData.ClearRewardsList();
        for (int i = 0; i < rewardList.Count; i++)
        {
            ALDAREX.GameDataMgr.propData.AddRewardsList(rewardList[i]);
        }
        ALDAREX.GameDataMgr.taskData.DeleteArchieveUnit(id);
        RefreshPanel(null);
        ALDAREX.FaceCenter.OpenRewardsFace();
    }

    public override UnityEngine.Transform GetGuideBtnTr(int type, uint itemID, string btnPath)
    {
        // Finds the row, or its child at btnPath, for the task a guide points at: type 1 daily, 2
        // achievement. If that tab isn't current, the wrap's OnStart runs and the tab is switched;
        // otherwise the list and scroll view are reset. An unknown task id returns null, and an
        // unknown type logs and returns null.
        Transform tweenL = null;
        if (type == 1) //日常任务
        {
            if (ALDAREX.GameDataMgr.taskData.toggle != 0)
            {
               
                view.Dailywrap.OnStart();
                ToggleDailyTask(null);
            }
            else
            {
                view.Dailywrap.ResetAllItem();
                view.Daily_sv.ResetPosition();
            }
            int index = 0;
            TaskUnit task = ALDAREX.GameDataMgr.taskData.GetTaskUnit(itemID);
            if (task == null)
            {
                return null;
            }
            List<TaskUnit> list = ALDAREX.GameDataMgr.taskData.GetTaskDailyList();
            index = list.IndexOf(task);
            // The task's list position minus one is passed, so a task at position 0 gives -1.
            tweenL = view.Dailywrap.zhiDing(index - 1,list.Count);
            if (tweenL != null && (!string.IsNullOrEmpty(btnPath)))
            {
                // A btnPath with no match leaves tweenL null, which is logged and returned.
                tweenL = tweenL.Find(btnPath);
                if (tweenL == null)
                {
                    EDebug.Log("新手引导--获取任务的动态按钮路径---即param3错误", false);
                }
            }
        }
        else if (type == 2) //成就任务
        {
            if (ALDAREX.GameDataMgr.taskData.toggle != 1)
            {
                view.Archievewrap.OnStart();
                ToggleArchieveTask(null);
            }
            else
            {
                view.Archievewrap.ResetAllItem();
                view.Archieve_sv.ResetPosition();
            }
            TaskUnit task = ALDAREX.GameDataMgr.taskData.GetTaskUnit(itemID);
            if (task == null)
            {
                return null;
            }
            int index = 0;
            List<TaskUnit> list = ALDAREX.GameDataMgr.taskData.GetTaskArchieveList();
            index = list.IndexOf(task);

            tweenL = view.Archievewrap.zhiDing(index - 1,list.Count);
            if (tweenL != null && (!string.IsNullOrEmpty(btnPath)))
            {
                tweenL = tweenL.Find(btnPath);
                if (tweenL == null)
                {
                    EDebug.Log("新手引导--获取任务的动态按钮路径---即param3错误", false);
                }
            }
        }
        else
        {
            EDebug.Log("新手引导--获取任务的动态按钮类型错误或者界面ID---即param2或param1错误", false);
        }
        return tweenL;

    }
}
