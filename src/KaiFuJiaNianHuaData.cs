/*
 * Keeps per-day activity data in one shared instance, as a list of HuoDongShuJu, each holding
 * YeQianJiHe tab lists. init must run first: setYeQianShuJu and setMoNi index huoDongShuJuList by
 * cfg.day - 1 and YeQianJiHe by cfg.taskclass - 1. setYeQianShuJu builds or updates one HuoDong
 * from the carnival and activity-task configs. paiXu then orders each tab with TaskSort_Daily, and
 * the red-hint methods scan entry states up to the days limit. moNi fills every day name from the
 * carnival configs and then dispatches EV_KFJNH_UPDATA.
 */
using System.Collections.Generic;

public class KaiFuJiaNianHuaData
{

	/// <summary>
	/// Created on first access and shared afterwards.
	/// </summary>
	public static KaiFuJiaNianHuaData Instance
	{
		get
		{
			if (_instance == null)
				_instance = new KaiFuJiaNianHuaData();
			return _instance;
		}
	}

	public void init()
	{
		// Builds five days with four tab lists each, so configs must keep day within 1..5 and
		// taskclass within 1..4.
		for (int i = 0; i < 5; i++)
		{
			// 初始化每天的活动数据
			HuoDongShuJu huoDongShuJu = new HuoDongShuJu();
			for (int j = 0; j < 4; j++)
			{
				List<HuoDong> huoDongs = new List<HuoDong>();

				huoDongShuJu.YeQianJiHe.Add(huoDongs);
			}
			huoDongShuJuList.Add(huoDongShuJu);
		}
	}

	public void moNi()
	{
		// Looks up carnival ids 1..Count; for example, a dictionary of 3 entries gives ids 1, 2
		// and 3.
		for (int i = 0; i < CfgMgr.Instance.GetCarnivalCfgDic().Count; i++)
		{
			setMoNi((uint)CfgMgr.Instance.GetCarnivalCfg(i+1).id);
		}

		// Dispatched only after every day name is set, so listeners read a complete list.
		CEvent.ZEvent evt = new CEvent.ZEvent("EV_KFJNH_UPDATA");
		CEvent.ZEventCenter.DispatchEvent(evt);
	}


	/// <summary>
	/// Copies only the day name and adds no tasks.
	/// </summary>
	private void setMoNi(uint EventID)
	{
		
		var cfg = CfgMgr.Instance.GetCarnivalCfg((int)EventID);
		huoDongShuJuList[cfg.day - 1].dayname = cfg.dayname;


	}

	private static KaiFuJiaNianHuaData _instance;

	public List<HuoDongShuJu> huoDongShuJuList = new List<HuoDongShuJu>();
	
	public void setYeQianShuJu(uint EventID, uint _zhuangTai)
	{
		var cfg = CfgMgr.Instance.GetCarnivalCfg((int)EventID);


		uint zhuangTai = _zhuangTai;

		var taskActiveCfg = CfgMgr.Instance.GetActivitytaskCfg(cfg.taskid);

		HuoDong huoDong = new HuoDong();
		huoDong.taskID = cfg.taskid;
		huoDong.zhuangTai = zhuangTai;
		huoDong.eventID = EventID;

		huoDong.Rewardlist = new List<TaskReward>();

		// Each of the four reward slots is used only when its item id is nonzero. The label is the
		// item name, X, then the count, so a count of 5 ends in "X5".
		if (taskActiveCfg.rewardID_1 != 0)
		{
			TaskReward reward = new TaskReward();
			reward.num = taskActiveCfg.rewardNum_1;
			reward.propLabel = EString.EFormat("{0}X{1}", CfgMgr.Instance.GetItemCfg(taskActiveCfg.rewardID_1).name, taskActiveCfg.rewardNum_1);
			reward.id = (uint)taskActiveCfg.rewardID_1;
			huoDong.Rewardlist.Add(reward);

		}

		if (taskActiveCfg.rewardID_2 != 0)
		{
			TaskReward reward = new TaskReward();
			reward.num = taskActiveCfg.rewardNum_2;
			reward.propLabel = EString.EFormat("{0}X{1}", CfgMgr.Instance.GetItemCfg(taskActiveCfg.rewardID_2).name, taskActiveCfg.rewardNum_2);
			reward.id = (uint)taskActiveCfg.rewardID_2;
			huoDong.Rewardlist.Add(reward);

		}

		if (taskActiveCfg.rewardID_3 != 0)
		{
			TaskReward reward = new TaskReward();
			reward.num = taskActiveCfg.rewardNum_3;
			reward.propLabel = EString.EFormat("{0}X{1}", CfgMgr.Instance.GetItemCfg(taskActiveCfg.rewardID_3).name, taskActiveCfg.rewardNum_3);
			reward.id = (uint)(taskActiveCfg.rewardID_3);
			huoDong.Rewardlist.Add(reward);

		}

		if (taskActiveCfg.rewardID_4 != 0)
		{
			TaskReward reward = new TaskReward();
			reward.num = taskActiveCfg.rewardNum_4;
			reward.propLabel = EString.EFormat("{0}X{1}", CfgMgr.Instance.GetItemCfg(taskActiveCfg.rewardID_4).name, taskActiveCfg.rewardNum_4);
			reward.id = (uint)(taskActiveCfg.rewardID_4);
			huoDong.Rewardlist.Add(reward);

		}


		huoDongShuJuList[cfg.day - 1].dayname = cfg.dayname;

		// taskclass 1..4 names the matching tab. Any other value sets no name, and
		// YeQianJiHe[taskclass - 1] below then goes out of range.
		if (cfg.taskclass == 1)
		{
			huoDongShuJuList[cfg.day - 1].yeQian_1Name = cfg.taskname;



		}
		else if (cfg.taskclass == 2)
		{

			huoDongShuJuList[cfg.day - 1].yeQian_2Name = cfg.taskname;
		}
		else if (cfg.taskclass == 3)
		{

			huoDongShuJuList[cfg.day - 1].yeQian_3Name = cfg.taskname;
		}
		else if (cfg.taskclass == 4)
		{

			huoDongShuJuList[cfg.day - 1].yeQian_4Name = cfg.taskname;
		}

		// Records which tab holds the entry whose task name equals UI string 40611, by storing
		// that entry's taskclass in shopToggle.
		if (cfg.taskname == JSUtil.FormatUIString(40611))
		{
			huoDongShuJuList[cfg.day - 1].shopToggle = cfg.taskclass;
		}

		// With no task unit, a new entry keeps taskUnit unset and an existing entry keeps its old
		// unit.
		TaskUnit unit = ALDAREX.GameDataMgr.taskData.GetTaskUnit((uint)cfg.taskid);
	
		if (unit != null)
		{
			huoDong.taskUnit = unit;
		}


		for (int j = 0; j < huoDongShuJuList[cfg.day - 1].YeQianJiHe[cfg.taskclass - 1].Count; j++)
		{
			if (huoDongShuJuList[cfg.day - 1].YeQianJiHe[cfg.taskclass - 1][j].eventID == EventID)
			{
				// A status of 1, once stored, is kept; later calls do not overwrite it.
				if (huoDongShuJuList[cfg.day - 1].YeQianJiHe[cfg.taskclass - 1][j].zhuangTai != 1)
				{
					huoDongShuJuList[cfg.day - 1].YeQianJiHe[cfg.taskclass - 1][j].zhuangTai = zhuangTai;

				}

				if (unit != null)
				{
					huoDongShuJuList[cfg.day - 1].YeQianJiHe[cfg.taskclass - 1][j].taskUnit = unit;
				}

				return;
			}
		}

		// Reached only when no entry with this EventID exists, so this method adds each event at
		// most once per tab.
		huoDongShuJuList[cfg.day - 1].YeQianJiHe[cfg.taskclass - 1].Add(huoDong);

	}


	/// <summary>
	/// Sorts every tab of every day in place.
	/// </summary>
	public void paiXu()
	{

		for (int i = 0; i < huoDongShuJuList.Count; i++)
		{
			for (int j = 0; j < huoDongShuJuList[i].YeQianJiHe.Count; j++)
			{
				huoDongShuJuList[i].YeQianJiHe[j].Sort(TaskSort_Daily);
			}


		}
	}

	public bool JianNianHuaDayRedHint(int index01)
	{
		// days limits which days can hint: with days 3, indexes 0..2 are checked and 3 upward
		// return false.
		if (days <= index01)
		{
			return false;
		}
		for (int j = 0; j < huoDongShuJuList[index01].YeQianJiHe.Count; j++)
		{
			if (JianNianHuaToggleRedHint(index01, j))
				return true;
		}
		return false;
	}

	public bool JianNianHuaToggleRedHint(int index01, int index02)
	{
		if (days <= index01)
		{
			return false;
		}
		// A day whose first tab name is still empty counts as not set up, so it shows no hint.
		if (huoDongShuJuList[index01].yeQian_1Name == "")
		{
			return false;
		}
		for (int k = 0; k < huoDongShuJuList[index01].YeQianJiHe[index02].Count; k++)
		{
			// Only state 2 raises a hint.
			if (huoDongShuJuList[index01].YeQianJiHe[index02][k].state == 2)
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Puts state 2 first, then 1, then other values, with 3 last; ties fall back to ascending
	/// taskID. For example, states 3, 1, 2, 0 sort as 2, 1, 0, 3.
	/// </summary>
	public int TaskSort_Daily(HuoDong a, HuoDong b)
	{
		int ret = 0;
		if (a.state == 3)
		{
			if (b.state == 3)
			{
				ret = 0;
			}
			else
			{
				ret = 1;
			}
		}
		else if (b.state == 3)
		{
			ret = -1;
		}

		if (ret == 0)
		{
			if (a.state == 2)
			{
				if (b.state == 2)
				{
					ret = 0;
				}
				else
				{
					ret = -1;
				}
			}
			else if (b.state == 2)
			{
				ret = 1;
			}
		}

		if (ret == 0)
		{
			if (a.state == 1)
			{
				if (b.state == 1)
				{
					ret = 0;
				}
				else
				{
					ret = -1;
				}
			}
			else if (b.state == 1)
			{
				ret = 1;
			}
		}

		if (ret == 0)
		{
			ret = a.taskID.CompareTo(b.taskID);
		}

		return ret;
	}

	/// <summary>
	/// Of these fields, only days is read here, as the limit in the red-hint checks.
	/// </summary>
	public uint startTime;
	public uint days;
	public uint goalPoint;
	public uint rewardTime;
	public uint canReward;
	public uint itemID;
	public uint itemNum;
}
