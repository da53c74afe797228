/*
 * Keeps the player's task units and derives what the task panels show from the static config
 * tables. Each TaskUnit stores only id, king, count and state. Its other properties fetch the
 * config row for that id on every read, from the table that king selects. TaskData holds the units
 * in a list and in a dictionary keyed by id, which must stay in step. It filters and sorts the
 * units per kind to build the lists, the main-panel text and the red hints. A main-panel click
 * either requests a reward or jumps to the task's target.
 */
using System.Collections.Generic;
using UnityEngine;
using ZMG;

/// <summary>
/// 任务单元
/// </summary>
public class TaskUnit
{ 
    public uint id;
    /// <summary>
    /// Holds the TASK_KIND value that taskKind casts back, so it picks the config table for every
    /// derived property.
    /// </summary>
    public uint king;
    public uint count;
    /// <summary>
    /// Compared against TASK_STATE values by the sorts and filters; the achievement and daily lists
    /// also drop raw states 0 and 3.
    /// </summary>
    public uint state;
    /// <summary>
    /// Rebuilt from config by SetTaskReward; it is empty until that method runs.
    /// </summary>
    public List<TaskReward> Rewardlist;

    /// <summary>
    /// Only activity-kind tasks read atype from their activity config; every other kind reports
    /// None, so GetTaskByActType never matches them.
    /// </summary>
    public ActitityType ActType
    {
        get
        {
            if (king == (uint)TASK_KIND.TK_ACTIVITY)
                return (ActitityType)(activityTaskConfig.atype);
            return ActitityType.None;

        }

    }

    public int timeCount = -1;
    public TaskUnit()
    {
        timeCount = -1;
        Rewardlist = new List<TaskReward>();
    } 

    /// <summary>
    /// One displayable reward. Entries with type 1 carry an icon name and a fixed ItemData id.
    /// Entries with type 0 are items identified by config id, with an empty icon and a text label.
    /// </summary>
    public class TaskReward
    {
        public int type;
        public string icon;
        public int num;
        public string propLabel;
        public uint id;
    }

    /// <summary>
    /// Clears and rebuilds Rewardlist from the config for this task's kind. Nonzero currency fields
    /// are added first as type 1 entries, then nonzero item slots as type 0 entries. Kinds other
    /// than achievement, daily, activity and god-will end with an empty list. Clearing first keeps
    /// repeated calls, such as one from each GetRewardList, from piling up duplicates.
    /// </summary>
    public void SetTaskReward()
    {
        Rewardlist.Clear();
        // Achievement rewards: copper, pyenergy, spenergy and Gold in that order, then up to three
        // item slots, each skipped when its field is 0.
        if (taskKind == TASK_KIND.TK_ARCHIEVE)
        {
            if (archieveConfig.copper != 0)
            {
                TaskUnit.TaskReward info = new TaskUnit.TaskReward();
                info.type = 1;
                info.icon = "icon_qianbi";
                info.num = archieveConfig.copper;
                info.id = ItemData.COPPERID;
                Rewardlist.Add(info);
            }

            if (archieveConfig.pyenergy != 0)
            {
                TaskUnit.TaskReward info = new TaskUnit.TaskReward();
                info.type = 1;
                info.icon = "icon_ti";
                info.num = archieveConfig.pyenergy;
                info.id = ItemData.POWER;
                Rewardlist.Add(info);
            }

            if (archieveConfig.spenergy != 0)
            {
                TaskUnit.TaskReward info = new TaskUnit.TaskReward();
                info.type = 1;
                info.icon = "icon_jingli";
                info.num = archieveConfig.spenergy;
                info.id = ItemData.ENERGY;
                Rewardlist.Add(info);
            }

            if (archieveConfig.Gold != 0)
            {
                TaskUnit.TaskReward info = new TaskUnit.TaskReward();
                info.type = 1;
                info.icon = "icon_yuanbao";
                info.num = archieveConfig.Gold;
                info.id = ItemData.GOLD;
                Rewardlist.Add(info);
            } 
            if (archieveConfig.reward1 != 0)
            {
                TaskUnit.TaskReward info = new TaskUnit.TaskReward();
                info.type = 0;
                info.icon = "";
                info.num = archieveConfig.reward1count;
                // Fills the {0}X{1} pattern with the item's config name and the count, so the
                // label shows the name followed by X and the amount.
                info.propLabel = EString.EFormat("{0}X{1}", CfgMgr.Instance.GetItemCfg(archieveConfig.reward1).name, archieveConfig.reward1count);
                info.id = (uint)archieveConfig.reward1;
                Rewardlist.Add(info);
            }

            if (archieveConfig.reward2 != 0)
            {
                TaskUnit.TaskReward info = new TaskUnit.TaskReward();
                info.type = 0;
                info.icon = "";
                info.num = archieveConfig.reward2count;
                info.propLabel = EString.EFormat("{0}X{1}", CfgMgr.Instance.GetItemCfg(archieveConfig.reward2).name, archieveConfig.reward2count);
                info.id = (uint)archieveConfig.reward2;
                Rewardlist.Add(info);
            }

            if (archieveConfig.reward3 != 0)
            {
                TaskUnit.TaskReward info = new TaskUnit.TaskReward();
                info.type = 0;
                info.icon = "";
                info.num = archieveConfig.reward3count;
                info.propLabel = EString.EFormat("{0}X{1}", CfgMgr.Instance.GetItemCfg(archieveConfig.reward3).name, archieveConfig.reward3count);
                info.id = (uint)archieveConfig.reward3;
                Rewardlist.Add(info);
            }
        }
        else if (taskKind == TASK_KIND.TK_DAILY)
        {
            if (dailyTaskConfig.activepoint != 0)
            {
                TaskUnit.TaskReward info = new TaskUnit.TaskReward();
                info.type = 1;
                info.icon = "icon_huoyue";
                info.num = dailyTaskConfig.activepoint;
                info.id = ItemData.ACTIVEVALUE;
                Rewardlist.Add(info);
            }

            if (dailyTaskConfig.copper != 0)
            {
                TaskUnit.TaskReward info = new TaskUnit.TaskReward();
                info.type = 1;
                info.icon = "icon_qianbi";
                info.num = dailyTaskConfig.copper;
                info.id = ItemData.COPPERID;
                Rewardlist.Add(info);
            } 
            if (dailyTaskConfig.pyenergy != 0)
            {
                TaskUnit.TaskReward info = new TaskUnit.TaskReward();
                info.type = 1;
                info.icon = "icon_ti";
                // The entry is added before num and id are set. It is the same object, so the list
                // still sees the values written next.
                Rewardlist.Add(info);
                info.num = dailyTaskConfig.pyenergy;
                info.id = ItemData.POWER;
            }

            if (dailyTaskConfig.spenergy != 0)
            {
                TaskUnit.TaskReward info = new TaskUnit.TaskReward();
                info.type = 1;
                info.icon = "icon_jingli";
                info.num = dailyTaskConfig.spenergy;
                info.id = ItemData.ENERGY;
                Rewardlist.Add(info);
            }

            if (dailyTaskConfig.Gold != 0)
            {
                TaskUnit.TaskReward info = new TaskUnit.TaskReward();
                info.type = 1;
                info.icon = "icon_yuanbao";
                info.num = dailyTaskConfig.Gold;
                info.id = ItemData.GOLD;
                Rewardlist.Add(info);
            }
            if(dailyTaskConfig.reward1 != 0)
            {
                TaskUnit.TaskReward info = new TaskUnit.TaskReward();
                info.type = 0;
                info.icon = "";
                info.num = dailyTaskConfig.reward1count;
                info.propLabel = EString.EFormat("{0}X{1}", CfgMgr.Instance.GetItemCfg(dailyTaskConfig.reward1).name, dailyTaskConfig.reward1count);
                info.id = (uint)dailyTaskConfig.reward1;
                Rewardlist.Add(info);
            }

            if (dailyTaskConfig.reward2 != 0)
            {
                TaskUnit.TaskReward info = new TaskUnit.TaskReward();
                info.type = 0;
                info.icon = "";
                info.num = dailyTaskConfig.reward2count;
                info.propLabel = EString.EFormat("{0}X{1}", CfgMgr.Instance.GetItemCfg(dailyTaskConfig.reward2).name, dailyTaskConfig.reward2count);
                info.id = (uint)dailyTaskConfig.reward2;
                Rewardlist.Add(info);
            }

            if (dailyTaskConfig.reward3 != 0)
            {
                TaskUnit.TaskReward info = new TaskUnit.TaskReward();
                info.type = 0;
                info.icon = "";
                info.num = dailyTaskConfig.reward3count;
                info.propLabel = EString.EFormat("{0}X{1}", CfgMgr.Instance.GetItemCfg(dailyTaskConfig.reward3).name, dailyTaskConfig.reward3count);
                info.id = (uint)dailyTaskConfig.reward3;
                Rewardlist.Add(info);
            }
        }
        else if (taskKind == TASK_KIND.TK_ACTIVITY || taskKind == TASK_KIND.TK_GODWILLTASK)
        {
            if (activityTaskConfig.rewardID_1 != 0)
            {
                TaskUnit.TaskReward info = new TaskUnit.TaskReward();
                info.type = 0;
                info.icon = "";
                info.num = activityTaskConfig.rewardNum_1;
                info.propLabel = EString.EFormat("{0}X{1}", CfgMgr.Instance.GetItemCfg(activityTaskConfig.rewardID_1).name, activityTaskConfig.rewardNum_1);
                info.id = (uint)activityTaskConfig.rewardID_1;
                Rewardlist.Add(info);
            }

            if (activityTaskConfig.rewardID_2 != 0)
            {
                TaskUnit.TaskReward info = new TaskUnit.TaskReward();
                info.type = 0;
                info.icon = "";
                info.num = activityTaskConfig.rewardNum_2;
                info.propLabel = EString.EFormat("{0}X{1}", CfgMgr.Instance.GetItemCfg(activityTaskConfig.rewardID_2).name, activityTaskConfig.rewardNum_2);
                info.id = (uint)activityTaskConfig.rewardID_2;
                Rewardlist.Add(info);
            }
            if (activityTaskConfig.rewardID_3 != 0)
            {
                TaskUnit.TaskReward info = new TaskUnit.TaskReward();
                info.type = 0;
                info.icon = "";
                info.num = activityTaskConfig.rewardNum_3;
                info.propLabel = EString.EFormat("{0}X{1}", CfgMgr.Instance.GetItemCfg(activityTaskConfig.rewardID_3).name, activityTaskConfig.rewardNum_3);
                info.id = (uint)activityTaskConfig.rewardID_3;
                Rewardlist.Add(info);
            }
            if (activityTaskConfig.rewardID_4 != 0)
            {
                TaskUnit.TaskReward info = new TaskUnit.TaskReward();
                info.type = 0;
                info.icon = "";
                info.num = activityTaskConfig.rewardNum_4;
                info.propLabel = EString.EFormat("{0}X{1}", CfgMgr.Instance.GetItemCfg(activityTaskConfig.rewardID_4).name, activityTaskConfig.rewardNum_4);
                info.id = (uint)activityTaskConfig.rewardID_4;
                Rewardlist.Add(info);
            } 
        }
    }

    /// <summary>
    /// Target handed to faceGotoData.FaceGoto when the player acts on an unfinished task; kinds
    /// without a config mapping give 0.
    /// </summary>
    public int JumpID
    {
        get
        {
            if (taskKind == TASK_KIND.TK_ARCHIEVE)
            {
                return archieveConfig.jump;
            }
            else if (taskKind == TASK_KIND.TK_DAILY)
            {
                return dailyTaskConfig.jump;
            }
            else if (taskKind == TASK_KIND.TK_ACTIVITY || taskKind == TASK_KIND.TK_GODWILLTASK)
            {
                return activityTaskConfig.jump;
            }
            else if (taskKind == TASK_KIND.TK_OFFICE)
            {
                return gzTasklistCfg.jump;
            }
            return 0;
        }
    }

    /// <summary>
    /// Only achievements have a showname; GetArchieveTaskOfMain uses it for achievements whose type
    /// is 1.
    /// </summary>
    public string showname
    {
        get
        {
            if (taskKind == TASK_KIND.TK_ARCHIEVE)
            {
                return archieveConfig.showname;
            }
            return "";
        }
    }

    /// <summary>
    /// Target amount that count is measured against in the progress text. Achievements with mtype 1
    /// always report 1; other achievements report paramater1.
    /// </summary>
    public uint sum
    {
        get
        {
            if (taskKind == TASK_KIND.TK_ARCHIEVE)
            {
                if (archieveConfig.mtype != 1)
                {
                    return (uint)archieveConfig.paramater1;
                }
                return 1;
            }
            else if (taskKind == TASK_KIND.TK_DAILY)
            {
                return (uint)dailyTaskConfig.paramater1;
            }
            else if (taskKind == TASK_KIND.TK_ACTIVITY)
            {
                return (uint)activityTaskConfig.paramater1;
            }
            else if (taskKind == TASK_KIND.TK_OFFICE)
            {
                // Office tasks take the target from paramater1 or paramater2 depending on the
                // listed finish types; any type in neither list gives 0. For example, type 6
                // returns paramater2, the same value NeedSubmitPropItem uses as the amount to hand
                // in.
                int finishType = gzTasklistCfg.type;

                if (finishType == 1
                || finishType == 2
                || finishType == 3
                || finishType == 4
                || finishType == 7
                || finishType == 8
                || finishType == 9
                || finishType == 10
                || finishType == 11
                || finishType == 12
                || finishType == 13
                || finishType == 14
                || finishType == 15
                || finishType == 16
                || finishType == 17
                || finishType == 18
                || finishType == 23
                || finishType == 24
                || finishType == 25
                || finishType == 26
                || finishType == 27
                || finishType == 28
                || finishType == 29
                          || finishType == 30
                          || finishType == 32
                          || finishType == 33
                          || finishType == 34
                          || finishType == 35
                          || finishType == 36
                          || finishType == 37
                          || finishType == 38
                          || finishType == 39
                          || finishType == 40
                          || finishType == 42
                          || finishType == 43
                          || finishType == 44
                          || finishType == 45
                          || finishType == 46
                          || finishType == 47
                          || finishType == 48
                          || finishType == 49
                          || finishType == 50
                          || finishType == 51
                          || finishType == 52
                          || finishType == 53
                          || finishType == 54)
                    return (uint)gzTasklistCfg.paramater1;
                else if (finishType == 5
                        || finishType == 6
                           || finishType == 19
                           || finishType == 20
                           || finishType == 21
                           || finishType == 22
                           || finishType == 31
                           || finishType == 41
                        )
                    return (uint)gzTasklistCfg.paramater2;
                return 0;
            }
            return 0;
        }
    }

    /// <summary>
    /// Activity-kind tasks fall through to the empty string, as do god-will tasks and unknown
    /// kinds.
    /// </summary>
    public string name
    {
        get
        {
            if (taskKind == TASK_KIND.TK_ARCHIEVE)
            {
                return archieveConfig.name;
            }
            else if (taskKind == TASK_KIND.TK_DAILY)
            {
                return dailyTaskConfig.name;
            }
            else if (taskKind == TASK_KIND.TK_ACTIVITY)
            {
            }
            else if (taskKind == TASK_KIND.TK_OFFICE)
            {
                return gzTasklistCfg.name;
            }
            return "";
        }
    }

    public string content
    {
        get
        {
            if (taskKind == TASK_KIND.TK_ARCHIEVE)
            {
                return archieveConfig.content;
            }
            else if (taskKind == TASK_KIND.TK_DAILY)
            {
                return dailyTaskConfig.content;
            }
            else if (taskKind == TASK_KIND.TK_ACTIVITY)
            {
                // Among activity tasks, only the JNH and National activity types expose their
                // config content; all others return the empty string.
                ActitityType activityType = ActType;
                if (activityType == ActitityType.JNH || activityType == ActitityType.National)
                {
                    return activityTaskConfig.content;
                }
            }
            else if (taskKind == TASK_KIND.TK_OFFICE)
            {
                return gzTasklistCfg.content;
            }
            return "";
        }
    }
    /// <summary>
    /// Only office tasks with finish type 6 need an item handed in, built as id from paramater1 and
    /// amount from paramater2. Every other case returns null, so callers must check for it.
    /// </summary>
    public PropUnit NeedSubmitPropItem
    {
        get
        {
            if (taskKind == TASK_KIND.TK_OFFICE)
            {
                int finishType = gzTasklistCfg.type;
                if (finishType == 6)
                    return new PropUnit { id = (uint)gzTasklistCfg.paramater1, num =(uint)gzTasklistCfg.paramater2 };
            }
            return null;
        }
    }

    /// <summary>
    /// Plain cast of king; values outside the enum pass through unchanged and match none of the
    /// kind branches.
    /// </summary>
    public TASK_KIND taskKind
    {
        get
        {
            return (TASK_KIND)king;
        }
    }

    /// <summary>
    /// Archive, daily and activity tasks read mtype, while office tasks read the config type field
    /// that also drives sum. GetArchieveTaskOfMain checks this value against 1.
    /// </summary>
    public int type
    {
        get
        {
            if (taskKind == TASK_KIND.TK_ARCHIEVE)
            {
                return archieveConfig.mtype;
            }
            else if (taskKind == TASK_KIND.TK_DAILY)
            {
                return dailyTaskConfig.mtype;
            }
            else if (taskKind == TASK_KIND.TK_ACTIVITY)
            {
                return activityTaskConfig.mtype;
            }
            else if (taskKind == TASK_KIND.TK_OFFICE)
            {
                return gzTasklistCfg.type;
            }
            return 0;
        }
    }

    /// <summary>
    /// The whole lookup is guarded by the achievement-table lookup for this id; when that yields
    /// null, every kind returns 0. Office and other kinds also return 0, so the level gate in
    /// GetTaskArchieveList passes them at any level.
    /// </summary>
    public int startLevel
    {
        get
        {  
            if (archieveConfig != null)
            {
                if (taskKind == TASK_KIND.TK_ARCHIEVE)
                {
                    return archieveConfig.start_level;
                } 
                else if (taskKind == TASK_KIND.TK_DAILY)
                {
                    return dailyTaskConfig.start_level;
                }
                else if (taskKind == TASK_KIND.TK_ACTIVITY)
                {
                    return activityTaskConfig.start_level;
                }
                else if (taskKind == TASK_KIND.TK_OFFICE)
                {
                } 
                return 0;
            }
            return 0;
        }
    }

    /// <summary>
    /// These four accessors do a fresh CfgMgr lookup on each read, with the unit id cast to int,
    /// and nothing is cached on the unit.
    /// </summary>
    private JSCArchievetaskCfg archieveConfig
    {
        get
        {
            return CfgMgr.Instance.GetArchievetaskCfg((int)id);
        }
    }

    private JSCDailytaskCfg dailyTaskConfig
    {
        get
        {
            return CfgMgr.Instance.GetDailytaskCfg((int)id);
        }
    }

    private JSCActivitytaskCfg activityTaskConfig
    {
        get
        {
            return CfgMgr.Instance.GetActivitytaskCfg((int)id);
        }
    }

    private JSCGZTasklistCfg gzTasklistCfg
    {
        get
        {
            return CfgMgr.Instance.GetGZTasklistCfg((int)id);
        }
    }
}

/// <summary>
/// 任务数据
/// </summary>
public class TaskData
{
    /// <summary>
    /// _taskList keeps insertion order for iteration; _taskDic gives lookup by id.
    /// AddTaskUnitInList, DeleteTaskUnit, DeleteArchieveUnit and Reset change both together, so
    /// each unit is in both or neither.
    /// </summary>
    private List<TaskUnit> _taskList;
    private Dictionary<uint, TaskUnit> _taskDic;
    public uint taskRwardId;
    //是否可以接受任務
    public bool taskState;
    public int CurTaskID;

    /// <summary>
    /// Set after a reward request from a main-panel click, to block repeat requests; cleared once
    /// more than 5 seconds have passed since lastRwardTime.
    /// </summary>
    public bool isRwarding;

    /// <summary>
    /// Time.time of the last throttle reset, compared in the two main-panel click handlers.
    /// </summary>
    public float lastRwardTime;

    public int toggle = 0;

    public TaskData()
    {
        _taskList = new List<TaskUnit>();
        _taskDic = new Dictionary<uint, TaskUnit>();
        // Starts true, so a fresh instance reports that tasks can be accepted.
        taskState = true;
    }
    /// <summary>
    /// 是否有此任务
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool IsHaveTask(uint id)
    {
        if (_taskDic.ContainsKey(id))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 获得任务列表
    /// </summary>
    /// <returns></returns>
    public List<TaskUnit> GetTaskList()
    {
        // Returns the live internal list, not a copy; callers that add or remove through it bypass
        // _taskDic and break the id lookup.
        return _taskList;
    }
    /// <summary>
    /// 根据任务类型获得列表
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public List<TaskUnit> GetTaskList(TASK_KIND type)
    {
        // Builds a new list each call, in insertion order and unsorted, and includes units in
        // every state.
        List<TaskUnit> kindTasks = new List<TaskUnit>();
        for (int i = 0; i < _taskList.Count; i++)
        {
            if (_taskList[i].king == (uint)type)
            {
                kindTasks.Add(_taskList[i]);
            }
        }
        return kindTasks;
    }
    /// <summary>
    /// 获得成就任务列表并排序
    /// </summary>
    /// <returns></returns>
    public List<TaskUnit> GetTaskArchieveList()
    {
        // Keeps achievement tasks whose startLevel the player has reached and whose raw state is
        // neither 0 nor 3, then orders them with TaskSort_Archieve. The main-panel methods rely on
        // index 0 being the most urgent entry.
        List<TaskUnit> achievementTasks = new List<TaskUnit>();
        for (int i = 0; i < _taskList.Count; i++)
        {
            if (_taskList[i].king == (uint)TASK_KIND.TK_ARCHIEVE && ALDAREX.GameDataMgr.playerData.Level >= _taskList[i].startLevel)
            {
                if (_taskList[i].state != 3 && _taskList[i].state != 0)
                    achievementTasks.Add(_taskList[i]);
            }
        }
        achievementTasks.Sort(new System.Comparison<TaskUnit>(TaskSort_Archieve));
        return achievementTasks;
    }
    /// <summary>
    /// 获得日常任务列表并排序
    /// </summary>
    /// <returns></returns>
    public List<TaskUnit> GetTaskDailyList()
    {
        // Same filter as the achievement list but without a level gate, ordered by TaskSort_Daily
        // so claimable tasks come first.
        List<TaskUnit> dailyTasks = new List<TaskUnit>();
        for (int i = 0; i < _taskList.Count; i++)
        {
            if (_taskList[i].king == (uint)TASK_KIND.TK_DAILY)
            {
                if (_taskList[i].state != 3 && _taskList[i].state != 0)
                    dailyTasks.Add(_taskList[i]);
            }
        }
        dailyTasks.Sort(new System.Comparison<TaskUnit>(TaskSort_Daily));
        return dailyTasks;
    }

    /// <summary>
    /// Collects the ids of tasks of the given kind that are in TS_CANREWAED, in list order. Each id
    /// is boxed as a uint in an object array; an empty array means nothing can be claimed.
    /// </summary>
    public object[] GetFinishTask(int kind)
    {
        List<TaskUnit> claimableTasks = new List<TaskUnit>();
        for (int i = 0; i < _taskList.Count; i++)
        {
            if ((int)_taskList[i].king == kind)
            {
                if (_taskList[i].state == (uint)TASK_STATE.TS_CANREWAED)
                    claimableTasks.Add(_taskList[i]);
            }
        }

        object[] ids = new object[claimableTasks.Count];
        for (int i = 0; i < claimableTasks.Count; i++)
            ids[i] = claimableTasks[i].id;

        return ids;
    }
    /// <summary>
    /// 获得集年华（包括国标活动）任务列表
    /// </summary>
    /// <returns></returns>
    public List<TaskUnit> GetTaskActivityList()
    {
        // Only state 0 is excluded here, and the result keeps insertion order without sorting.
        List<TaskUnit> activityTasks = new List<TaskUnit>();
        for (int i = 0; i < _taskList.Count; i++)
        {
            if (_taskList[i].king == (uint)TASK_KIND.TK_ACTIVITY)
            {
                if (_taskList[i].state != 0)
                    activityTasks.Add(_taskList[i]);
            }
        }
        return activityTasks;
    }

    public List<TaskUnit> GetGodWillTaskList()
    {
        List<TaskUnit> godWillTasks = new List<TaskUnit>();
        for (int i = 0; i < _taskList.Count; i++)
        {
            if (_taskList[i].king == (uint)TASK_KIND.TK_GODWILLTASK)
            {
                if (_taskList[i].state != 0)
                    godWillTasks.Add(_taskList[i]);
            }
        }
        return godWillTasks;
    }
    /// <summary>
    /// 按照活动类型获取、排序集年华（包括国标活动）任务列表
    /// </summary>
    /// <param name="ActivityType"></param>
    /// <returns></returns>
    public List<TaskUnit> sortTaskList(ActitityType ActivityType)
    {
        // National activities are ordered by raw state, then id; every other activity type uses
        // the daily ordering.
        List<TaskUnit> result = GetTaskByActType(ActivityType);
        if(ActivityType == ActitityType.National)
        {
            result.Sort(new System.Comparison<TaskUnit>(TaskSort_National)); 
        }
        else
        {
            result.Sort(new System.Comparison<TaskUnit>(TaskSort_Daily));
        }  

        return result;
    }

    public List<TaskUnit> GetTaskByActType(ActitityType ActivityType)
    {
        List<TaskUnit> result = new List<TaskUnit>();
        for (int i = 0; i < _taskList.Count; i++)
        {
            // Matches kind first, so ActType's config lookup only affects activity tasks; units in
            // state 0 are skipped.
            if (_taskList[i].king == (uint)TASK_KIND.TK_ACTIVITY && _taskList[i].ActType == ActivityType)
            {
                if (_taskList[i].state != 0)
                    result.Add(_taskList[i]);
            }
        }
        return result;
    }
    /// <summary>
    /// 根据任务ID获得任务对象
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public TaskUnit GetTaskUnit(uint id)
    {
        // Logs and returns null when the id is not held. Callers that go through IsHaveTask first
        // avoid the null case.
        if (_taskDic.ContainsKey(id))
        {
            return _taskDic[id];
        }
        else
        {
            EDebug.Log(string.Format("数据库中找不到ID{0}的任务", id));
        }
        return null;
    }
    /// <summary>
    /// 删除任务列表中任务
    /// </summary>
    /// <param name="id"></param>
    public void DeleteArchieveUnit(uint id)
    {
        // Removes the unit only when it exists and is an achievement. The red-hint notification
        // below is sent either way, carrying the combined daily and achievement hint.
        if (IsHaveTask(id))
        {
            TaskUnit unit = GetTaskUnit(id);
            if (unit.king == (uint)TASK_KIND.TK_ARCHIEVE)
            {
                _taskList.Remove(unit);
                _taskDic.Remove(unit.id);
            }
        }

        ALDAREX.NotifyMgr.Notify(NotifyType.NT_TASK_PERFORM, isTaskRedHint(), 0);
    }
    /// <summary>
    /// 删除任务列表中任务
    /// </summary>
    public void DeleteTaskUnit(uint id)
    {
        // Removes any kind; an unknown id is ignored silently.
        if (IsHaveTask(id))
        {
            TaskUnit unit = GetTaskUnit(id);
            _taskList.Remove(unit);
            _taskDic.Remove(unit.id);
        }
    }
    /// <summary>
    /// 添加任务进列表
    /// </summary>
    /// <param name="unit"></param>
    public void AddTaskUnitInList(TaskUnit unit)
    {
        // A duplicate id is logged and the existing unit is kept; the new unit is not stored.
        // Callers that want to replace one must delete it first.
        if (!IsHaveTask(unit.id))
        {
            _taskList.Add(unit);
            _taskDic.Add(unit.id, unit);
        }
        else
        {
            EDebug.Log("此任务已存在");
        }
    }
    /// <summary>
    /// 获得任务活力总和
    /// </summary>
    /// <returns></returns>
    public int GetActivenessTotal()
    {
        // Reads int_value from the shared config entry 1020; nothing in the held tasks changes the
        // result.
        return CfgMgr.Instance.GetAllConfigCfg(1020).int_value;
    }
    /// <summary>
    /// 日常任务排序
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <returns></returns>
    public int TaskSort_Daily(TaskUnit a, TaskUnit b)
    {
        // Ordering used for daily lists: TS_CANREWAED first, then TS_UNFINISH, then TS_GET, then
        // any other state, with ties broken by JSUtil.CompareTo on the ids. For example, a
        // claimable task a against an unfinished task b gives -1 at the first stage, so a sorts
        // ahead.
        int reg = 0;
        if (a.state == (uint)TASK_STATE.TS_CANREWAED)
        { 
            if (b.state == (uint)TASK_STATE.TS_CANREWAED)
            {
                reg = 0;
            }
            else
                reg = -1;
        }
        else
        {
            if (b.state == (uint)TASK_STATE.TS_CANREWAED)
                reg = 1;
        }

        // Each later stage runs only while reg is still 0, meaning both states sat on the same
        // side of every earlier test.
        if (reg == 0)
        {
            if (a.state == (uint)TASK_STATE.TS_UNFINISH)
            {
                if (b.state == (uint)TASK_STATE.TS_UNFINISH)
                {
                    reg = 0;
                }
                else
                    reg = -1;
            }
            else
            {
                if (b.state == (uint)TASK_STATE.TS_UNFINISH)
                    reg = 1;
            }
        }

        if (reg == 0)
        {
            if (a.state == (uint)TASK_STATE.TS_GET)
            {
                if (b.state == (uint)TASK_STATE.TS_GET)
                {
                    reg = 0;
                }
                else
                    reg = -1;
            }
            else
            {
                if (b.state == (uint)TASK_STATE.TS_GET)
                    reg = 1;
            }
        }

        if (reg == 0)
        {
            reg = JSUtil.CompareTo(a.id, b.id);
        }
        return reg;
    }
    /// <summary>
    /// 成就任务排序
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <returns></returns>
    private int TaskSort_Archieve(TaskUnit a, TaskUnit b)
    {
        // Same as the daily ordering but with only two state tiers: TS_CANREWAED, then
        // TS_UNFINISH, then all other states together, with ties by id.
        int reg = 0;
        if (a.state == (uint)TASK_STATE.TS_CANREWAED)
        {
            if (b.state == (uint)TASK_STATE.TS_CANREWAED)
            {
                reg = 0;
            }
            else
                reg = -1;
        }
        else
        {
            if (b.state == (uint)TASK_STATE.TS_CANREWAED)
                reg = 1;
        }

        if (reg == 0)
        {
            if (a.state == (uint)TASK_STATE.TS_UNFINISH)
            {
                if (b.state == (uint)TASK_STATE.TS_UNFINISH)
                {
                    reg = 0;
                }
                else
                    reg = -1;
            }
            else
            {
                if (b.state == (uint)TASK_STATE.TS_UNFINISH)
                    reg = 1;
            }
        }
        if (reg == 0)
        {
            reg = JSUtil.CompareTo(a.id, b.id);
        }
        return reg;
    }

    /// <summary>
    /// 国标活动任务排序
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <returns></returns>
    public int TaskSort_National(TaskUnit a, TaskUnit b)
    {
        // Sorts by raw state value ascending, then by id ascending, both by unsigned subtraction
        // cast to int. For example, equal states with ids 12 and 10 give 2, so id 10 comes first.
        if (a.state == b.state)
            return (int)(a.id - b.id);
        else
            return (int)(a.state - b.state);
    }

    /// <summary>
    /// 点击每日任务进行任务
    /// </summary>
    public void OnClickDailyTaskOfMain()
    {
        // When the daily feature is not open, the player gets floating text 40604 and nothing else
        // happens.
        if (!ALDAREX.GameDataMgr.functionData.isOpenDailyTask())
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.Normal, 0, JSUtil.FormatUIString(40604));
            return;
        }

        List<TaskUnit> ldt = GetTaskDailyList();
        // Because the daily sort puts claimable tasks first and unfinished tasks next, a top entry
        // in TS_GET means neither kind is present, so the click does nothing.
        if (ldt.Count > 0 && ldt[0].state != (uint)TASK_STATE.TS_GET)
        {
            TaskUnit unit = ldt[0];
            // Throttle: with lastRwardTime at 0, a click at time 10 resets it to 10 and sends a
            // request. A click at 12 is blocked, since 2 is not over 5. A click at 16 resets the
            // throttle and may request again. The reset happens on any click past the window, not
            // only on reward clicks.
            if (Time.time - lastRwardTime > 5)
            {
                lastRwardTime = Time.time;
                isRwarding = false;
            }
            if (unit.state == (uint)TASK_STATE.TS_CANREWAED && !this.isRwarding)
            {
                // The hero list is cached before the reward request is sent.
                ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
                MsgTask.Instance.ReqTaskReward(unit.id, unit.king);
                isRwarding = true;
            }
            else if (unit.state == (uint)TASK_STATE.TS_UNFINISH)
            {
                // Unfinished tasks send the player to the task's jump target instead.
                ALDAREX.GameDataMgr.faceGotoData.FaceGoto(unit.JumpID);
            }
        }

    }
    /// <summary>
    /// 点击成就任务进行任务
    /// </summary>
    public void OnClickArchieveTaskOfMain()
    {
        // Same flow as the daily click, but over the level-gated achievement list and without the
        // feature-open check.
        List<TaskUnit> lda = GetTaskArchieveList();
        if (lda.Count > 0 && lda[0].state != (uint)TASK_STATE.TS_GET)
        {
            TaskUnit unit = lda[0];
            if (Time.time - lastRwardTime > 5)
            {
                lastRwardTime = Time.time;
                isRwarding = false;
            }
            if (unit.state == (uint)TASK_STATE.TS_CANREWAED && !this.isRwarding)
            {
                ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
                MsgTask.Instance.ReqTaskReward(unit.id, unit.king);
                isRwarding = true;
            }
            else if (unit.state == (uint)TASK_STATE.TS_UNFINISH)
            {
                ALDAREX.GameDataMgr.faceGotoData.FaceGoto(unit.JumpID);
            }
        }
    }

    /// <summary>
    /// True exactly when some listed achievement is claimable, since the sort puts claimable
    /// entries at index 0.
    /// </summary>
    public bool ArchieveIfOverOfMain()
    {
        List<TaskUnit> lda = GetTaskArchieveList();
        if (lda.Count > 0 && lda[0].state != (uint)TASK_STATE.TS_GET)
        {
            TaskUnit unit = lda[0];
            if (unit.state == (uint)TASK_STATE.TS_CANREWAED)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 获得成就主面板文本
    /// </summary>
    /// <returns></returns>
    public string GetArchieveTaskOfMain()
    {
        // Three outcomes. An in-progress task shows prefix 2109, the name and a count over sum
        // progress, such as 2 against a sum of 5. A claimable task shows the name with string
        // 2108. An empty list, or only TS_GET entries, gives string 2113.
        List<TaskUnit> lda = GetTaskArchieveList();
        string taskInfo = "";
        if (lda.Count > 0 && lda[0].state != (uint)TASK_STATE.TS_GET)
        {
            if (lda[0].state != (uint)TASK_STATE.TS_CANREWAED)
            {
                // Achievements with type 1 show no count over sum progress; sum reports 1 for
                // those, as the mtype check there shows.
                if (lda[0].type != 1)
                {
                    taskInfo = EString.EFormat("{3}{0}({1}/{2})", lda[0].name, lda[0].count, lda[0].sum, JSUtil.FormatUIString(2109));
                }
                else
                {
                    taskInfo = EString.EFormat("{2}{0}", lda[0].name, lda[0].showname, JSUtil.FormatUIString(2109));
                }
            }
            else
            {
                taskInfo = EString.EFormat("{2}{0}({1})", lda[0].name, JSUtil.FormatUIString(2108), JSUtil.FormatUIString(2109));
            }
        }
        else
        {
            taskInfo = EString.EFormat("{0}", JSUtil.FormatUIString(2113));
        }
        return taskInfo;
    }
    /// <summary>
    /// 获得主面板文本
    /// </summary>
    /// <returns></returns>
    public string GetDailyTaskOfMain()
    {
        List<TaskUnit> ldt = GetTaskDailyList();
        string taskInfo = "";

        // The closed-feature check comes after the list is built, and returns string 40604 in
        // place of any task text.
        if (!ALDAREX.GameDataMgr.functionData.isOpenDailyTask())
        {
            taskInfo = JSUtil.FormatUIString(40604);
            return taskInfo;
        }
        // Same three outcomes as the achievement text, with prefix 2110 and empty text 2112, and
        // no type-based variant.
        if (ldt.Count > 0 && ldt[0].state != (uint)TASK_STATE.TS_GET)
        {
            if (ldt[0].state != (uint)TASK_STATE.TS_CANREWAED)
            {
                taskInfo = EString.EFormat("{3}{0}({1}/{2})", ldt[0].name, ldt[0].count, ldt[0].sum, JSUtil.FormatUIString(2110));
            }
            else
            {
                taskInfo = EString.EFormat("{2}{0}({1})", ldt[0].name, JSUtil.FormatUIString(2108), JSUtil.FormatUIString(2110));
            }
        }
        else
        {
            taskInfo = EString.EFormat("{0}", JSUtil.FormatUIString(2112));
        }
        return taskInfo;
    }

    /// <summary>
    /// Expects an id that is held, since the unit from GetTaskUnit is used without a null check. It
    /// rebuilds the unit's rewards, then copies each id and num into a new PropUnit, casting num to
    /// uint.
    /// </summary>
    public List<PropUnit> GetRewardList(uint id)
    {
        List<PropUnit> listProp = new List<PropUnit>();
        TaskUnit unit = GetTaskUnit(id);
        unit.SetTaskReward();
        for (int i = 0; i < unit.Rewardlist.Count; i++)
        {
            PropUnit prop = new PropUnit();
            prop.id = unit.Rewardlist[i].id;
            prop.num = (uint)unit.Rewardlist[i].num;
            listProp.Add(prop);
        }
        return listProp;
    }

    /// <summary>
    /// Combined hint: true when either the daily or the achievement list holds a claimable task.
    /// DeleteArchieveUnit sends this value.
    /// </summary>
    public bool isTaskRedHint()
    {
        if (isDiailyTaskRedHint() || isArchieveTaskRedHint())
            return true;
        return false;
    }
    public bool isDiailyTaskRedHint()
    {
        // Uses the filtered daily list, so tasks in states 0 or 3 never raise the hint.
        List<TaskUnit> ldt = GetTaskDailyList();
        for (int i = 0; i < ldt.Count; i++)
        {
            if (ldt[i].state == (uint)TASK_STATE.TS_CANREWAED)
            {
                return true;
            }
        }
        return false;
    }

    public bool isArchieveTaskRedHint()
    {
        List<TaskUnit> lda = GetTaskArchieveList();
        for (int i = 0; i < lda.Count; i++)
        {
            if (lda[i].state == (uint)TASK_STATE.TS_CANREWAED)
            {
                return true;
            }
        }
        return false;
    }

    public bool isTaskFnish(uint id)
    {
        // For an unsigned id this only rejects 0.
        if (id <= 0)
            return false;
        if (IsHaveTask(id))
        {
            TaskUnit unit = GetTaskUnit(id);
            if (unit.state == (uint)TASK_STATE.TS_CANREWAED)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Scans activity-kind tasks of every activity type in the raw list, without the state-0 filter
    /// used by the activity lists.
    /// </summary>
    public bool JiaNianHuaRedHint()
    {
        for (int i = 0; i < _taskList.Count; i++)
        {
            if (_taskList[i].king == (uint)TASK_KIND.TK_ACTIVITY)
            {
                if (_taskList[i].state == (uint)TASK_STATE.TS_CANREWAED)
                    return true;
            }
        }
        return false;
    }

    public bool TaskBoxRedHint()
    {
        // Checks daily treasure configs 1 to 5. It is true when the player's activeness reaches
        // one box's threshold and that box's reward unit shows a count of 0.
        for (int i = 0; i < 5; ++i)
        {
            JSCDailytreasureCfg cfg = CfgMgr.Instance.GetDailytreasureCfg(i + 1);
            if (ALDAREX.GameDataMgr.playerData.Activeness >= cfg.activeness && ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit((uint)cfg.treasureID).count == 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Empties both collections together, keeping the list and the dictionary in step.
    /// </summary>
    public void Reset()
    {
        _taskList.Clear();
        _taskDic.Clear();
    }
}
