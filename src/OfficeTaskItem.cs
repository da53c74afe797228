/*
 * Displays one office-system task row in one of three looks: locked with an unlock countdown
 * (state 0), in progress with a jump or item-submit button (state 1), or completed (any other
 * state). UpdateView stores the TaskUnit, starts an async icon load and switches the child objects
 * on or off. ZUpdate is registered with AllUpdate in OnAwake; it refreshes the countdown once per
 * server second and calls UpdateView again when the countdown ends. Clicks send unlock or submit
 * requests through MsgOfficeSystem. Unlocking before the countdown ends goes through a
 * confirmation dialog whose gold cost ZUpdate keeps current while IsOpenDialog is set.
 */
using System;
using Ixlarel.Asset;
using UnityEngine;
using UI;
using ZMG;
using static Ixlarel.Asset.ABLoadOperation;
/// <summary>
/// 权势任务 Item
/// </summary>
public class OfficeTaskItem : ItemBase, IZUpdate 
{
    /// <summary>
    /// Prefab path for this item; static so it can be read without an instance.
    /// </summary>
    public static string NAME = "UI/OfficeSystemUI/OfficeTaskItem.prefab";

#region UI
    [HideInInspector]
	public GameObject GoodIcon_go;
	[HideInInspector]
	public UILabel TaskName_txt;
	[HideInInspector]
	public UILabel TaskIntroduction_txt;
	[HideInInspector]
	public GameObject TaskButton_go;
	[HideInInspector]
	public UILabel TaskBtnState_txt;
	[HideInInspector]
	public UILabel TaskNeedNum_txt;
	[HideInInspector]
	public GameObject TaskComplete_go;
    [HideInInspector]
	public GameObject Countdown_go;
	[HideInInspector]
	public UILabel CountDown_txt;
	[HideInInspector]
	public GameObject openTaskBtn_go;
    public UISprite       TaskIcon_sp;
    public GameObject Content_go;
#endregion    
    
    private TaskUnit        taskUnit;       // 数据
    private bool            IsOpenDialog;   // 是否打开解锁任务的弹窗
    private NotifyItem      NotifyOpenTask;
    private NotifyItem      NotifySubmitTask;
    /// <summary>
    /// Server time of the last countdown label refresh; ZUpdate compares against it to refresh at
    /// most once per second. It starts at 0, so the first tick refreshes at once.
    /// </summary>
    private double currentCountDownTime;// 当前倒计时的时间
    private double currentCountDownMinuteTime;
    /// <summary>
    /// Pending icon load, kept so a later UpdateView or OnDestroy can drop its callback through
    /// ClearOnLoad.
    /// </summary>
    private AssetOperation chaceAo;
    /// <summary>
    /// Gold cost of unlocking now. ZUpdate recomputes it each second, but only while the dialog is
    /// open, and OnSureOpen checks the player's gold against it.
    /// </summary>
    private int needGoldNum;
    /// <summary>
    /// True when the deadline had already passed at the last UpdateView, which includes timeCount
    /// -1. ZUpdate uses it so the end of the countdown triggers only one re-render.
    /// </summary>
    private bool IsFinishCount;     // 是否完成倒计时

    // Call by AOT
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // These paths must match the prefab hierarchy: a missing child makes Find return null, and
        // the following member access throws.
        Content_go = mTransform.Find("Content_go").gameObject;
        GoodIcon_go = mTransform.Find("Content_go/GoodIcon_go").gameObject;
		TaskName_txt = mTransform.Find("Content_go/TaskName_txt").GetComponent<UILabel>();
		TaskIntroduction_txt = mTransform.Find("Content_go/TaskIntroduction_txt").GetComponent<UILabel>();
		TaskButton_go = mTransform.Find("Content_go/TaskButton_go").gameObject;
		TaskBtnState_txt = mTransform.Find("Content_go/TaskButton_go/TaskBtnState_txt").GetComponent<UILabel>();
		TaskNeedNum_txt = mTransform.Find("Content_go/TaskNeedNum_txt").GetComponent<UILabel>();
		TaskComplete_go = mTransform.Find("Content_go/TaskComplete_go").gameObject;
		Countdown_go = mTransform.Find("Countdown_go").gameObject;
		CountDown_txt = mTransform.Find("Countdown_go/CountDown_txt").GetComponent<UILabel>();
		openTaskBtn_go = mTransform.Find("Countdown_go/openTaskBtn_go").gameObject;
		TaskIcon_sp = GoodIcon_go.transform.Find("TaskIcon_sp").GetComponent<UISprite>();

        // 红点
        NotifyOpenTask = new NotifyItem(TaskButton_go.transform.Find("Notify_SubmitTask").transform);
        NotifySubmitTask = new NotifyItem(openTaskBtn_go.transform.Find("Notify_OpenTask").transform);

        //事件初始化
        UIEventListener.Get(openTaskBtn_go).onClick = OnClickOpenTaskBtn;
        UIEventListener.Get(TaskButton_go).onClick = OnClickTaskBtn;
        IsOpenDialog = false;
        // Registers for per-frame ZUpdate calls; OnDestroy removes it again, and the two calls
        // must stay paired.
        AllUpdate.AddUpdate(this);
    }
	
	public void UpdateView(TaskUnit taskUnit)
	{
        // Stored before the null check, so passing null stops ZUpdate work for this item and
        // leaves the widgets as they were.
        this.taskUnit = taskUnit;

        if (taskUnit == null)
        {
            return;
        }

        // Drops the callback of an earlier icon load, so a slow load for a previous task cannot
        // overwrite this task's icon.
        if(chaceAo != null)
        {
            chaceAo.ClearOnLoad();
            chaceAo = null;
        }

        JSCGZTasklistCfg cfg = CfgMgr.Instance.GetGZTasklistCfg((int)taskUnit.id);
        // The atlas prefab path comes from cfg.icontype and the sprite name from cfg.icon; both
        // are applied only when the load completes.
        chaceAo = AssetMgr.LoadAssetAsync(EString.EFormat("Assets/Res/UI/Icon/{0}.prefab", cfg.icontype),
            (AssetOperation ao) =>
            {
                TaskIcon_sp.atlas = ((GameObject)ao.GetAsset()).GetComponent<UIAtlas>();
                // 规则：spriteName为配置表.xlsx/GZTasklist(钦差之路)/SmallText-->单元格 icon 的对应 AB 名称
                // 如GZTasklist--> icon = officialposition_1   --->     officialposition_1.tt
                TaskIcon_sp.spriteName = cfg.icon;
            } );

        TaskName_txt.text = taskUnit.name;
        TaskIntroduction_txt.text = taskUnit.content;
        // Example: timeCount 1000 with serverTime 1200 gives -200, so the flag is true. timeCount
        // -1 also gives true for any positive server time.
        IsFinishCount = taskUnit.timeCount - ZMG.TimeMgr.serverTime <= 0;

        // State 0 is locked: only the countdown block shows. The label text and whether the unlock
        // button appears depend on timeCount.
        if (taskUnit.state == 0)
        {
            Content_go.SetActive(false);
            Countdown_go.SetActive(true);
            TaskButton_go.SetActive(false);
            TaskComplete_go.SetActive(false);
            TaskNeedNum_txt.gameObject.SetActive(true);
            // -1 is the value the click handlers write after an unlock request; it hides the
            // unlock button and shows a fixed text.
            if (taskUnit.timeCount == -1)
            {
                openTaskBtn_go.SetActive(false);
                CountDown_txt.text = JSUtil.FormatUIString(400138);
            }
            else if (taskUnit.timeCount - ZMG.TimeMgr.serverTime < 0)
            {
                openTaskBtn_go.SetActive(true);
                CountDown_txt.text = JSUtil.FormatUIString(400151);
            }
            else if (taskUnit.timeCount - ZMG.TimeMgr.serverTime >= 0)
            {
                openTaskBtn_go.SetActive(true);
            }
                
        }
        else if (taskUnit.state == 1)
        {
            Content_go.SetActive(true);
            TaskButton_go.SetActive(true);
            Countdown_go.SetActive(false);
            TaskComplete_go.SetActive(false);
            TaskNeedNum_txt.gameObject.SetActive(true);

            // 如果是自动完成的任务
            if (taskUnit.JumpID != 0)
            {
                TaskBtnState_txt.text = JSUtil.FormatUIString(400136);    //的按钮文本变为月俸（官员任务是自动完成的所以翻译是月俸）
                AnalysisTaskDataByTaskSystem();
                TaskNeedNum_txt.text = EString.EFormat("{0}/{1}", JSUtil.NumToString_wan(taskUnit.count, 1), JSUtil.NumToString_wan(taskUnit.sum, 1));
            }
            else         //提交物品
            {
                TaskBtnState_txt.text = JSUtil.FormatUIString(400137);    //提交
                // The player's owned count of the required prop. A missing PropUnit counts as
                // zero, so the label reads 0/sum.
                PropUnit needPropItem = ALDAREX.GameDataMgr.propData.GetPropUnit(taskUnit.NeedSubmitPropItem.id);
                if (needPropItem == null)
			    {
				    needPropItem = new PropUnit(){ id = taskUnit.NeedSubmitPropItem.id, num = 0 };
			    }
                TaskNeedNum_txt.text = EString.EFormat("{0}/{1}", JSUtil.NumToString_wan(needPropItem.num, 1), JSUtil.NumToString_wan(taskUnit.sum, 1));
            }
        }
        else
        {
            // Any other state is completed: only the completion mark shows, and the count label is
            // hidden.
            Content_go.SetActive(true);
            TaskComplete_go.SetActive(true);
            Countdown_go.SetActive(false);
            TaskButton_go.SetActive(false);
            TaskNeedNum_txt.gameObject.SetActive(false);
        }

        // 红点显示
        NotifyOpenTask.SetShowState(false);
        NotifySubmitTask.SetShowState(false);
    }

    private void OnClickOpenTaskBtn(GameObject go)
    {
        // While the countdown is still running, unlocking costs gold and needs confirmation.
        // Otherwise the unlock is requested with false as the last argument.
        if (taskUnit.timeCount - ZMG.TimeMgr.serverTime > 0)
        {
            IsOpenDialog = true;
            // 打开TIPS
            int needGoldCount = ALDAREX.GameDataMgr.officeSystemData.GetGoldCountByTime(taskUnit.timeCount - (int)ZMG.TimeMgr.serverTime, ALDAREX.GameDataMgr.officeSystemData.GetUnlockTaskCfg(ALDAREX.GameDataMgr.officeSystemData.curOfficeID, (int)taskUnit.id).wait_time * 3600);
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(400142, needGoldCount), DialogType.None, new Action[] { OnSureOpen, OnCancel }, new string[] { JSUtil.FormatUIString(24), JSUtil.FormatUIString(23) }, false, false);
            return;
        }
        // Set to -1 locally before the request, which hides the unlock button on the next render
        // and stops the countdown in ZUpdate.
        taskUnit.timeCount = -1;
        IsOpenDialog = false;
        MsgOfficeSystem.Instance.ReqOfficeOpenTask((uint)ALDAREX.GameDataMgr.officeSystemData.curOfficeID, (uint)ALDAREX.GameDataMgr.officeSystemData.GetUnlockTaskCfg(ALDAREX.GameDataMgr.officeSystemData.curOfficeID, (int)taskUnit.id).id, false);
        
    }

    private void OnSureOpen()
    {
        uint hasGoldNum = ALDAREX.GameDataMgr.propData.GetPropUnitCount(ItemData.GOLD);
        // needGoldNum holds the cost from the last one-second refresh in ZUpdate while the dialog
        // was open.
        if (hasGoldNum < needGoldNum)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ITEM_NOT_ENOUGH, 0, JSUtil.FormatUIString(400118));
            return;
        }
        // The listener is added before the request so the reply is caught; TaskOpenCallBack
        // removes it on the first reply.
        CEvent.ZEventCenter.AddEventListener("EV_OFFICE_OPEN_TASK", TaskOpenCallBack);
        MsgOfficeSystem.Instance.ReqOfficeOpenTask((uint)ALDAREX.GameDataMgr.officeSystemData.curOfficeID, (uint)ALDAREX.GameDataMgr.officeSystemData.GetUnlockTaskCfg(ALDAREX.GameDataMgr.officeSystemData.curOfficeID, (int)taskUnit.id).id, true);
        IsOpenDialog = false;
    }

    private void OnCancel()
    {
        IsOpenDialog = false;
    }

    private void OnClickTaskBtn(GameObject go)
    {
        //如果是自动完成的任务
        if (taskUnit.JumpID != 0)
        {
            ALDAREX.GameDataMgr.faceGotoData.FaceGoto(taskUnit.JumpID);
            return;
        }

        if (taskUnit.NeedSubmitPropItem == null)
        {
            EDebug.LogError("没有要提交的物品");
            return;
        }
        PropUnit needPropItem = ALDAREX.GameDataMgr.propData.GetPropUnit(taskUnit.NeedSubmitPropItem.id);
        if(needPropItem == null)
        {
            needPropItem = new PropUnit(){ id = taskUnit.NeedSubmitPropItem.id, num = 0 };
        }
        // The owned count must reach taskUnit.sum; for example, owning 3 with sum 5 shows the
        // not-enough message and sends nothing.
        if(needPropItem.num < taskUnit.sum)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ITEM_NOT_ENOUGH, 0, JSUtil.FormatUIString(400141));
            return;
        }
        // Sends the current office id, this task's unlock config id, the prop id and
        // NeedSubmitPropItem.num.
        MsgOfficeSystem.Instance.ReqOfficeSubmitItem((uint)ALDAREX.GameDataMgr.officeSystemData.curOfficeID, (uint)ALDAREX.GameDataMgr.officeSystemData.GetUnlockTaskCfg(ALDAREX.GameDataMgr.officeSystemData.curOfficeID, (int)taskUnit.id).id, taskUnit.NeedSubmitPropItem.id, taskUnit.NeedSubmitPropItem.num);
    }

    private void TaskOpenCallBack(CEvent.ZEvent ev)
    {
        CEvent.ZEventCenter.RemoveEventListener("EV_OFFICE_OPEN_TASK", TaskOpenCallBack);
        // With timeCount at -1, neither ZUpdate condition can hold, so the countdown stops
        // updating.
        this.taskUnit.timeCount = -1;
    }

    public void ZUpdate()
    {
        if (taskUnit == null)
        {
            return;
        }
        // Only locked tasks have a countdown; other states need no per-frame work.
        if (taskUnit.state == 0)
        {
            // Refreshes the label at most once per second of server time, and only while the
            // deadline is still ahead.
            if (taskUnit.timeCount - ZMG.TimeMgr.serverTime > 0 && ZMG.TimeMgr.serverTime - currentCountDownTime >= 1)
            {
                currentCountDownTime = ZMG.TimeMgr.serverTime;
                CountDown_txt.text = JSUtil.FormatUIString(400152, JSUtil.FormatStrTime(taskUnit.timeCount - (int)ZMG.TimeMgr.serverTime));
                // While the confirmation dialog is open, its text is rewritten through the
                // EV_DIALOG_SETCONTENT event so the shown gold cost follows the remaining time.
                if (IsOpenDialog)
                {
                    needGoldNum = ALDAREX.GameDataMgr.officeSystemData.GetGoldCountByTime(taskUnit.timeCount - (int)ZMG.TimeMgr.serverTime, ALDAREX.GameDataMgr.officeSystemData.GetUnlockTaskCfg(ALDAREX.GameDataMgr.officeSystemData.curOfficeID, (int)taskUnit.id).wait_time * 3600);
                    CEvent.ZEvent arg = new CEvent.ZEvent("EV_DIALOG_SETCONTENT");
                    arg.arg = JSUtil.FormatUIString(400142, needGoldNum);
                    CEvent.ZEventCenter.DispatchEvent(arg);
                }
            }
            // True on the first tick after the deadline passes. UpdateView then sets
            // IsFinishCount, so this runs once rather than every frame.
            if (taskUnit.timeCount != -1 && taskUnit.timeCount - ZMG.TimeMgr.serverTime <= 0 && !IsFinishCount)
            {
                UpdateView(taskUnit);
            }
        }
    }

    /// <summary>
    /// 由于这里的信息是通过任务ID读取任务系统,所以需要特殊强行赋值
    /// 用途：显示
    /// </summary>
    private void AnalysisTaskDataByTaskSystem()
    {
        // Only count is copied; the other fields stay as given to UpdateView. If the task system
        // lacks the task, the old count stays and an error is logged.
        TaskUnit taskUnitInTaskSys = ALDAREX.GameDataMgr.taskData.GetTaskUnit(taskUnit.id);

        if (taskUnitInTaskSys == null)
        {
            EDebug.LogError("任务不同步！");
            return;
        }
        taskUnit.count = taskUnitInTaskSys.count;
    }

    // Call by AOT
    public override void OnDestroy()
    {
        base.OnDestroy();
        needGoldNum = 0;
        GoodIcon_go = null;
		TaskName_txt = null;
		TaskIntroduction_txt = null;
		TaskButton_go = null;
		TaskBtnState_txt = null;
		TaskNeedNum_txt = null;
		TaskComplete_go = null;
        Countdown_go = null;
		CountDown_txt = null;
		openTaskBtn_go = null;
        taskUnit = null;
        Content_go = null;
        TaskIcon_sp = null;
        // The badges are cleared before their references are dropped.
        NotifyOpenTask.Clear();
        NotifyOpenTask = null;
        NotifySubmitTask.Clear();
        NotifySubmitTask = null;
        // Drops the pending icon callback, so a load that finishes after destruction does not
        // reach the released sprite.
        if(chaceAo != null)
        {
            chaceAo.ClearOnLoad();
            chaceAo = null;
        }
        // Unregisters from the per-frame updater, matching AddUpdate in OnAwake.
        AllUpdate.RemoveUpdate(this);
    }
}
