/*
 * Data holders for an office screen: line placement, attribute key and name pairs, and per-cell
 * units. OfficeCellUnit maps its numeric state to a panel state. AnalysisTask turns the cell's
 * current event into per-task states: tasks before the active one get state 2, tasks after it get
 * state 0, and the active task takes the event's state and start time. Reset returns the cell and
 * its tasks to defaults.
 */
using System.Collections.Generic;
using UnityEngine;

public class OfficeLineUnit
{
	public Vector3 position;
	public Vector3 localRotation;
	public float Length;
}

public class OfficeAttitude
{
	public string key;
	public string attName;
}


public class OfficeCellUnit
{
	public class EventInfo
	{
		public uint eventID;
		public uint startTime;
		public uint eventState;
	}

	/// <summary>
	/// Recomputed from state on every read.
	/// </summary>
	public OfficeSystemFaceMdt.OfficePaneState PanelState { get { return GetPanelState(state); } }

	public int state;
	public int heroID;
	public int level;
	public int officeID;
	public bool IsFinishTask;
	public float extraAdd;
	public int country;
	public int placeHeroPer;
	public EventInfo eventInfo;
	public List<TaskUnit> taskList;

	public OfficeCellUnit()
	{
		state = 0;
		heroID = 0;
		level = 0;
		extraAdd = 0f;
		taskList = new List<TaskUnit>();
		eventInfo = new EventInfo();
		eventInfo.eventID = 0;
		eventInfo.startTime = 0;
		eventInfo.eventState = 0;
		IsFinishTask = false;
	}
	/// <summary>
	/// State 1 maps to Task, 0 maps to Lock, and any other value, e.g. 2 or -1, maps to LevelUp.
	/// </summary>
	OfficeSystemFaceMdt.OfficePaneState GetPanelState(int state)
	{
		if (state == 1)
			return OfficeSystemFaceMdt.OfficePaneState.Task;
		if (state == 0)
			return OfficeSystemFaceMdt.OfficePaneState.Lock;
		return OfficeSystemFaceMdt.OfficePaneState.LevelUp;
	}

	public void AnalysisTask()
	{
		if (eventInfo != null)
		{
			// An eventID of 0 gives every task state 2 with timeCount -1 and sets IsFinishTask.
			if (eventInfo.eventID == 0)
			{
				for (int i = 0; i < taskList.Count; i++)
				{
					taskList[i].state = 2;
					taskList[i].timeCount = -1;
				}
				IsFinishTask = true;
				return;
			}
			// The event's config names the active task; the first task whose id matches tasklistID
			// is chosen.
			JSCGZUnlockTaskCfg cfg = CfgMgr.Instance.GetGZUnlockTaskCfg((int)eventInfo.eventID);
			int activeIndex = 0;
			TaskUnit activeUnit = null;
			for (int i = 0; i < taskList.Count; i++)
			{
				if (taskList[i].id == cfg.tasklistID)
				{
					activeUnit = taskList[i];
					activeIndex = i;
					break;
				}
			}
			// When no task matches, the method logs and returns, leaving the tasks and
			// IsFinishTask unchanged.
			if (activeUnit == null)
			{
				EDebug.LogError("任务表错误");
				return;
			}
			activeUnit.state = eventInfo.eventState;
			activeUnit.timeCount = (int)eventInfo.startTime;
			// With five tasks and the active one at index 2, tasks 0 and 1 get state 2, tasks 3
			// and 4 get state 0, and all four get timeCount -1; task 2 keeps the event values.
			for (int i = 0; i < taskList.Count; i++)
			{
				if (i < activeIndex)
				{
					taskList[i].state = 2;
					taskList[i].timeCount = -1;
				}
				else if (i > activeIndex)
				{
					taskList[i].state = 0;
					taskList[i].timeCount = -1;
				}
			}
			IsFinishTask = false;
		}
	}

	/// <summary>
	/// eventInfo is replaced by a new zeroed object, so any holder of the old object still sees the
	/// old values. officeID, country, placeHeroPer and the task count are left as they are.
	/// </summary>
	public void Reset()
	{
		state = 0;
		heroID = 0;
		level = 0;
		extraAdd = 0f;
		IsFinishTask = false;
		eventInfo = new EventInfo();
		for (int i = 0; i < taskList.Count; i++)
		{
			taskList[i].state = 0;
			taskList[i].timeCount = -1;
		}
	}
}
