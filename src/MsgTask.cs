/*
 * Handles task traffic with the server. Init registers five response handlers on JsClient, the Req
 * methods send requests, and the Res handlers write results into GameDataMgr.taskData and raise
 * ZEventCenter events. The list, push and one-key handlers run each mission through AnalysisTask,
 * which upserts a TaskUnit and collects activity red-dot types in the shared notifyTypes list.
 * Notify then reads that list to refresh red dots, so each batch clears the list first and calls
 * Notify after it. Reward claims are gated by isTaskRes, so only one 10903 request is pending at a
 * time.
 */
using CEvent;
using System.Collections.Generic;

public class MsgTask
{
    /// <summary>
    /// Backing field for the lazily created singleton; the first read of Instance creates it.
    /// </summary>
    protected static MsgTask _instance;
    public static MsgTask Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgTask();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Handlers are reached only after this registration, so Init has to run before any task
    /// responses arrive.
    /// </summary>
    public void Init()
    {
        JsClient.instance.AddEventListener("10902", ResPushTask);
        JsClient.instance.AddEventListener("10901", ResTaskList);
        JsClient.instance.AddEventListener("10903", ResTaskReward);
        JsClient.instance.AddEventListener("10905", ResOpenBox);
        JsClient.instance.AddEventListener("10907", ResOneKey);
    }



    /// <summary>
    /// 请求列表
    /// </summary>
    public void ReqTaskList()
    {
        Request10901 requestMsg = new Request10901();
        JsClient.instance.Request("10901", requestMsg);
    }

    public void ResTaskList(ServerMessage serverMsg)
    {
        // Only a success code with a body is processed; any other response is ignored without a
        // log.
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Response10901 msg = (Response10901)serverMsg.msgBody;
            if (msg.missionList == null)
            {
                EDebug.Log("推送的任务为空");
                return;
            }
            Response10901.Mission[] arr = msg.missionList;
            if (arr == null)
                return;

            // Clearing here means Notify refreshes only the activities touched by this list, not
            // those left over from earlier batches.
            notifyTypes.Clear();
            for (int i = 0; i < arr.Length; i++)
            {
                AnalysisTask(arr[i].missionID, arr[i].kind, arr[i].count, arr[i].state);
            }
            // The full list refreshes red dots at once, unlike the push path, which defers it.
            Notify();
            ZEventCenter.DispatchEvent(new ZEvent("TASK_REQ"));
        }
    }


    /// <summary>
    /// 主动推送
    /// </summary>
    public void ResPushTask(ServerMessage serverMsg)
    {
        // The body is cast before it is checked, and no result code is checked; a null body or
        // mission list only logs and returns.
        Push10902 msg = (Push10902)serverMsg.msgBody;
        if (msg == null || msg.missionList == null)
        {
            EDebug.Log("推送的任务为空");
            return;
        }
        Push10902.Mission[] arr = msg.missionList;
        if (arr == null)
            return;
        // The clear is needed for the same reason as in ResTaskList: Notify should see only this
        // push's activity types.
        notifyTypes.Clear();
        for (int i = 0; i < arr.Length; i++)
        {
            AnalysisTask(arr[i].missionID, arr[i].kind, arr[i].count, arr[i].state);
        }
        // The red-dot refresh is scheduled through JSActionTimerMgr under the key
        // "MsgTask.ResPushTask" with argument 2, not run now. The scheduled Notify reads
        // notifyTypes when it fires, so a batch that clears the list first changes what it
        // refreshes.
        ALDAREX.JSActionTimerMgr.AddActionTimer("MsgTask.ResPushTask", Notify, 2);
        ZEventCenter.DispatchEvent(new ZEvent("TASK_PUSH"));
    }



    /// <summary>
    /// Activity red-dot types gathered by AnalysisTask for the current batch; duplicates are
    /// harmless because Notify only tests Contains.
    /// </summary>
    private List<NotifyType> notifyTypes = new List<NotifyType>();
    /// <summary>
    /// 任务解析
    /// </summary>
    private void AnalysisTask(uint id, uint kind, uint count, uint state)
    {
        // Upsert by mission id. An existing TaskUnit is updated in place, so references other code
        // holds stay current; an unknown id gets a new unit added to the list.
        bool isHaveKey = ALDAREX.GameDataMgr.taskData.IsHaveTask(id);
        if (isHaveKey)
        {
            TaskUnit task = ALDAREX.GameDataMgr.taskData.GetTaskUnit(id);
            task.king = kind;
            task.count = count;
            task.state = state;
        }
        else
        {
            TaskUnit task = new TaskUnit();
            task.id = id;
            task.king = kind;
            task.count = count;
            task.state = state;
            ALDAREX.GameDataMgr.taskData.AddTaskUnitInList(task);
        }
        // Only kind 3 missions are tied to an activity config. Their config atype picks the
        // red-dot types to refresh. For example, a JNH task adds both NT_JiaNianHua and
        // NT_BanYueQingDian, while an atype with no case adds nothing.
        if (kind == 3)
        {
            JSCActivitytaskCfg cfg = CfgMgr.Instance.GetActivitytaskCfg((int)id);
            switch ((ActitityType)cfg.atype)
            {
                case ActitityType.JNH://家年华
                    notifyTypes.Add(NotifyType.NT_JiaNianHua);
                    notifyTypes.Add(NotifyType.NT_BanYueQingDian);
                    break;
                case ActitityType.JJZW://竞技之王
                    notifyTypes.Add(NotifyType.NT_JingJiZhiWang);
                    break;
                case ActitityType.ZXTZ://主线挑战
                    notifyTypes.Add(NotifyType.NT_ZhuXianTiaoZhan);
                    break;
                case ActitityType.JYTZ://精英挑战
                    notifyTypes.Add(NotifyType.NT_JingYingTiaoZhan);
                    break;
                case ActitityType.DBTZ://夺宝挑战
                    notifyTypes.Add(NotifyType.NT_DuoBaoTiaoZhan);
                    break;
                case ActitityType.XSZK://限时折扣
                    notifyTypes.Add(NotifyType.NT_XianShiZheKou);
                    break;
                case ActitityType.ChallengeGifts://0元购
                    notifyTypes.Add(NotifyType.NT_ChallengeGifts);
                    break;
                case ActitityType.ChallengeGift://0元购
                    notifyTypes.Add(NotifyType.NT_ChallengeGift);
                    break;
            }
        }
    }

    /// <summary>
    /// 红点通知
    /// </summary>
    private void Notify()
    {
        // The task-perform and task-box red dots are recomputed on every call, whatever the batch
        // held.
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_TASK_PERFORM, ALDAREX.GameDataMgr.taskData.isTaskRedHint());
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_TASK_BOX, ALDAREX.GameDataMgr.taskData.TaskBoxRedHint());
        // Both carnival-related types go to dynamicActivitiesData.Notify instead of a single
        // NotifyMgr call.
        if (notifyTypes.Contains(NotifyType.NT_JiaNianHua) || notifyTypes.Contains(NotifyType.NT_BanYueQingDian))
            ALDAREX.GameDataMgr.dynamicActivitiesData.Notify();
        if (notifyTypes.Contains(NotifyType.NT_JingJiZhiWang))
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_JingJiZhiWang, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.JJZW));
        if (notifyTypes.Contains(NotifyType.NT_JingYingTiaoZhan))
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_JingYingTiaoZhan, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.JYTZ));
        if (notifyTypes.Contains(NotifyType.NT_ZhuXianTiaoZhan))
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_ZhuXianTiaoZhan, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.ZXTZ));
        if (notifyTypes.Contains(NotifyType.NT_DuoBaoTiaoZhan))
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_DuoBaoTiaoZhan, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.DBTZ));
        if (notifyTypes.Contains(NotifyType.NT_XianShiZheKou))
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_XianShiZheKou, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.XSZK));
        if (notifyTypes.Contains(NotifyType.NT_ChallengeGifts))
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_ChallengeGifts, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.ChallengeGifts));
        if (notifyTypes.Contains(NotifyType.NT_ChallengeGift))
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_ChallengeGift, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.ChallengeGift));
    }



    /// <summary>
    /// True when no reward claim is pending. It is set false by ReqTaskReward and set true again
    /// only by ResTaskReward.
    /// </summary>
    bool isTaskRes = true;
    /// <summary>
    /// 领取任务奖励
    /// </summary>
    public void ReqTaskReward(uint missionID, uint kind)
    {
        // While a claim is pending, further calls are silently dropped, not queued.
        if (!isTaskRes) return;
        isTaskRes = false;
        Request10903 requestMsg = new Request10903();
        requestMsg.missionID = missionID;
        requestMsg.kind = kind;
        JsClient.instance.Request("10903", requestMsg);
    }
    public void ResTaskReward(ServerMessage serverMsg)
    {
        // The gate reopens before the code check, so a failed claim also allows a retry.
        isTaskRes = true;
        if (serverMsg.code == 0)
        {
            // The mission id comes from the original request carried in serverMsg.self; the
            // response body is not read.
            Request10903 requestMsg = (Request10903)serverMsg.self;
            uint id = requestMsg.missionID;
            ALDAREX.GameDataMgr.taskData.taskRwardId = id;
            ALDAREX.GameDataMgr.godWillTreasureData.taskRwardId = id;
            // GetTaskUnit(id) must find the task here to supply the name for the TLOG_TASK event.
            ZEventCenter.DispatchEvent(new ZEvent("TLOG_TASK", id.ToString(), ALDAREX.GameDataMgr.taskData.GetTaskUnit(id).name));
            ZEventCenter.DispatchEvent(new ZEvent("TASK_REWARD"));
        }
    }

    /// <summary>
    /// 打开宝箱
    /// </summary>
    public void ReqOpenBox(uint boxID)
    {
        // The box id travels in the relationID field.
        Request10905 requestMsg = new Request10905();
        requestMsg.relationID = boxID;
        JsClient.instance.Request("10905", requestMsg);
    }
    public void ResOpenBox(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            ZEventCenter.DispatchEvent(new ZEvent("TASK_OPENBOX"));
        }
    }

    /// <summary>
    /// 一键领取
    /// </summary>
    public void ReqOneKey(object[] ids, int kind)
    {
        Request10907 requestMsg = new Request10907();
        requestMsg.missionIDs = ids;
        requestMsg.kind = (uint)kind;
        JsClient.instance.Request("10907", requestMsg);
    }
    /// <summary>
    /// On success, updates task data from the one-key claim result, rebuilds the rewards list from
    /// the returned currencies and items, and opens the rewards face.
    /// </summary>
    public void ResOneKey(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response10907 msg = (Response10907)serverMsg.msgBody;

            // Cleared so the Notify call below reflects only the new missions in this response.
            notifyTypes.Clear();

            if (msg.finishedMissions != null)
            {
                for (int i = 0; i < msg.finishedMissions.Length; i++)
                {
                    // Finished missions that are not kind 3 are deleted from task data. Kind 3
                    // missions stay and are marked state 3, but only when their id also appears in
                    // godWillTreasureData.pushTaskArr.
                    if (msg.finishedMissions[i].kind != 3)
                    {
                        ALDAREX.GameDataMgr.taskData.DeleteTaskUnit(msg.finishedMissions[i].missionID);
                    }
                    else
                    {
                        for (int j = 0; j < ALDAREX.GameDataMgr.godWillTreasureData.pushTaskArr.Count; j++)
                        {
                            if (msg.finishedMissions[i].kind == 3 && msg.finishedMissions[i].missionID == ALDAREX.GameDataMgr.godWillTreasureData.pushTaskArr[j].missionID)
                            {
                                TaskUnit task = ALDAREX.GameDataMgr.taskData.GetTaskUnit(ALDAREX.GameDataMgr.godWillTreasureData.pushTaskArr[j].missionID);
                                task.state = 3; //3 已领取
                            }
                        }
                    }
                    
                }
            }
            if (msg.newMissions != null)
            {
                for (int i = 0; i < msg.newMissions.Length; i++)
                {
                    // Newly unlocked missions go through the same upsert as pushes and fill
                    // notifyTypes before Notify runs.
                    AnalysisTask(msg.newMissions[i].missionID, msg.newMissions[i].kind, msg.newMissions[i].count, msg.newMissions[i].state);
                }
            }
            Notify();

            // The rewards list is cleared before it is rebuilt, so the face shows only this
            // claim's rewards.
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            //奖励解析
            if (msg.properties != null)
            {
                // Each currency is added only when its amount is above zero. Note the mapping in
                // the code: energy goes under ItemData.POWER and vigour under ItemData.ENERGY.
                if (msg.properties.copper > 0)
                {
                    PropUnit prop = new PropUnit();
                    prop.id = ItemData.COPPERID;
                    prop.num = msg.properties.copper;
                    ALDAREX.GameDataMgr.propData.AddRewardsList(prop);
                }
                if (msg.properties.energy > 0)
                {
                    PropUnit prop = new PropUnit();
                    prop.id = ItemData.POWER;
                    prop.num = msg.properties.energy;
                    ALDAREX.GameDataMgr.propData.AddRewardsList(prop);
                }
                if (msg.properties.vigour > 0)
                {
                    PropUnit prop = new PropUnit();
                    prop.id = ItemData.ENERGY;
                    prop.num = msg.properties.vigour;
                    ALDAREX.GameDataMgr.propData.AddRewardsList(prop);
                }
                if (msg.properties.gold > 0)
                {
                    PropUnit prop = new PropUnit();
                    prop.id = ItemData.GOLD;
                    prop.num = msg.properties.gold;
                    ALDAREX.GameDataMgr.propData.AddRewardsList(prop);
                }
                if (msg.properties.activeness > 0)
                {
                    PropUnit prop = new PropUnit();
                    prop.id = ItemData.ACTIVEVALUE;
                    prop.num = msg.properties.activeness;
                    ALDAREX.GameDataMgr.propData.AddRewardsList(prop);
                }
            }
            if (msg.itemList!=null)
            {
                for (int i = 0; i < msg.itemList.Length; i++)
                {
                    PropUnit prop = new PropUnit();
                    prop.id = msg.itemList[i].itemID;
                    prop.num = msg.itemList[i].itemNum;
                    ALDAREX.GameDataMgr.propData.AddRewardsList(prop);
                }
            }

            // 弹框
           ALDAREX.FaceCenter.OpenRewardsFace();
            // This raises the same event as ResPushTask, so listeners refresh task views as they
            // would for a server push.
            ZEventCenter.DispatchEvent(new ZEvent("TASK_PUSH"));
        }
    }
}
