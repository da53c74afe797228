/*
 * Builds the client-side state of one activity from its config entry and keeps it current. The
 * constructor runs OnInit, which reads the config and derives the type. InitPrivateActivityData
 * then either fills taskList and per-type parameters from config tables, or hands the id to shared
 * game data and server requests. Last, OnInit picks an ActivityFaceType. That face type later
 * selects how isRedPoint decides, and GetHaveSortTaskList refreshes, filters and orders tasks for
 * display. The time properties compare stored end times with the server clock, and
 * isShowInMainFace gates the main-screen entry by config position and a day window counted from
 * server start.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Display categories set by InitPrivateActivityFaceType; isRedPoint branches on them, and jihuoma,
/// shuangbeijingjichang and oppeEverydaySign have no branch there, so they never show a red point.
/// </summary>
public enum ActivityFaceType
{
	normal,
	yueka,
	vip,
	jijin,
	xecz,
	shuangbei,
	xiaofeipaihang,
	mianfeitili,
	shuangbeifuben,
	chongzhihongbao,
	oppeEverydaySign,
	shuangbeijingjichang,
	jihuoma,
}

/// <summary>
/// 私有活动数据
/// </summary>
public class ActivityUnit
{
	public int activityID;
	/// <summary>
	/// Cast straight from activityType_int (cfg.type) with no range check; isHideEntrance matches
	/// on the raw int instead.
	/// </summary>
	public ActitityType activityType;
	public int activityType_int;
	public JSCActivityCfg cfg;
	public string name;

	public string toggleIconName;
	public string bgIconName;
	public ActivityFaceType activityFaceType;

	public int isNewTips;

	/// <summary>
	/// These are compared with ZMG.TimeMgr.serverTime by the countdown properties; OnInit does not
	/// assign any of them.
	/// </summary>
	public uint activityStartTime;// 活动开始时间
	public uint activityRealEndTime;// 活动真实结束时间
	public uint activityEndTime;// 活动结束时间
	public uint activityShowFlag;//返回的是0就不显示活动 离开 活动显示为1

	public bool isFrist = true;
	/// <summary>
	/// Rewritten by each GetHaveSortTaskList call as the OR of every task's isTop, hidden tasks
	/// included.
	/// </summary>
	public bool isTop;// 红点
	public List<ActivityTaskUnit> taskList;

	public List<uint> taskIDList;
	public uint progressTotal;
	/// <summary>
	/// Replaced wholesale by updateHaveReward rather than appended to.
	/// </summary>
	public List<uint> isHaveReward;//已领取的奖励

	/// <summary>
	/// Created only by InitMoneytree, pre-filled with every matching exchange id at count 0;
	/// updateHaveExchange needs that instance to exist.
	/// </summary>
	public Dictionary<int, int> isHaveExchange;//已领兑换

	public string doubleContent01;

	/// <summary>
	/// Meaning depends on the activity type: SoulBox puts hot_hero in 1 and hot_hero2 in 2; XECZ
	/// puts the finalReward row id in 1 and the smallest row id in 2; XFPH puts a type-3 rank row
	/// id in 3; YuBiExchange puts the first needItemID1 value in 1.
	/// </summary>
	public int paramater1;
	public int paramater2;
	public int paramater3;

	public ActivityUnit(int _activityID)
	{
		OnInit(_activityID);
	}

	/// <summary>
	/// Can be called again to rebuild the unit, since the reward and task lists are recreated;
	/// isHaveExchange and the time fields are left as they were.
	/// </summary>
	public void OnInit(int _activityID)
	{
		isHaveReward = new List<uint>();
		//  初始化
		activityID = _activityID;
		// Everything below reads cfg, so the config entry must exist for this id.
		cfg = CfgMgr.Instance.GetActivityCfg(activityID);
		activityType_int = cfg.type;
		activityType = (ActitityType)activityType_int;

		name = cfg.name;
		toggleIconName = cfg.icon;
		bgIconName = cfg.bgPic;

		// Created before InitPrivateActivityData because most init methods append tasks here.
		taskList = new List<ActivityTaskUnit>();
		taskIDList = new List<uint>();

		isFrist = true;
		
		InitPrivateActivityData();

		// Runs after the data init, and isRedPoint then depends on this face type for every later
		// check.
		InitPrivateActivityFaceType();
	}

	//按照规则排序显示
	public List<ActivityTaskUnit> GetHaveSortTaskList()
	{
		// Cleared first so a task that stopped flagging isTop since the last call no longer keeps
		// it set.
		isTop = false;
		List<ActivityTaskUnit> temp = new List<ActivityTaskUnit>();
		for (int index = 0; index < taskList.Count; index++)
		{
			// Each task is refreshed before its flags are read; isRedPoint refreshes with false
			// instead.
			taskList[index].UpdateData(true);//刷新数据充值状态		
			if (!isTop)isTop = taskList[index].isTop;
			if (taskList[index].IsShow)
			{
				temp.Add(taskList[index]);
			}
		}
		// VIPTM uses its own ordering; every other type sorts by button state, then id.
		if (activityType == ActitityType.VIPTM)
		{
			temp.Sort(VipTaskSort);
		}
		else
		{
			temp.Sort(taskListSort);
		}

		return temp;
	}
	/// <summary>
	/// Orders by the numeric buttonState, lower first, and breaks ties by id. Example: states 2 and
	/// 1 put the state-1 task first, and two state-1 tasks with ids 7 and 4 give 4 before 7.
	/// </summary>
	private int taskListSort(ActivityTaskUnit a, ActivityTaskUnit b)
	{
		int result = JSUtil.CompareTo((int)a.buttonState, (int)b.buttonState);
		if (result == 0)
		{
			result = JSUtil.CompareTo(a.id, b.id);
		}
		return result;
	}
	/// <summary>
	/// Button state decides only when at least one of the pair is beenBuy; otherwise the pair is
	/// ordered by id alone. Example: two unbought tasks 9 and 3 give 3 first, while a beenBuy task
	/// is placed by its state value.
	/// </summary>
	private int VipTaskSort(ActivityTaskUnit a, ActivityTaskUnit b)
	{
		int result;
		if (a.buttonState == ActivityButtonState.beenBuy || b.buttonState == ActivityButtonState.beenBuy)
		{
			result = JSUtil.CompareTo((int)a.buttonState, (int)b.buttonState);
		}
		else
		{
			result = JSUtil.CompareTo(a.id, b.id);
		}	
		return result;
	}
	/// <summary>
	/// 倒计时
	/// </summary>
	public string countdown
	{
		get
		{
			// Formats the remaining seconds from countdown_double, which is 0 once the end time
			// has passed.
			return JSUtil.FormatStrTime_CH_day(countdown_double);
		}
	}
	public string countdown_real
	{
		get
		{
			return JSUtil.FormatStrTime_CH_day(countdown_double_real);
		}
	}

	public int countdown_double
	{
		get
		{
			// The check comes first because both values are uint, and subtracting a smaller end
			// time would wrap. Example: end 1300 and now 1200 give 100, while end 1000 and now
			// 1200 give 0.
			if (activityEndTime >= ZMG.TimeMgr.serverTime)
			{
				return (int)(activityEndTime - ZMG.TimeMgr.serverTime);
			}
			return 0;
		}
	}
	public int countdown_double_real
	{
		get
		{
			// Same guard as countdown_double, but measured to activityRealEndTime.
			if (activityRealEndTime >= ZMG.TimeMgr.serverTime)
			{
				return (int)(activityRealEndTime - ZMG.TimeMgr.serverTime);
			}
			return 0;
		}
	}
	/// <summary>
	/// 是否显示在主界面活动按钮里
	/// </summary>
	public bool isShowInMainFace
	{
		get
		{
			//不显示活动直接返回
			if (isHideEntrance())
			{
				return false;
			}
			//不是主界面弹出一体活动直接返回
			if (cfg.position != 1 && cfg.position != 3)
			{
				return false;
			}
			//活动的开始、结束时间
			int start = cfg.mainUiStartDays;
			int timeLimit = cfg.mainUiLastingDays;
			//配置的时间为-1直接返回
			if (start == -1 || timeLimit == -1)
			{
				return false;
			}
			//配置的时间为永久状态
			if (start == 0 || timeLimit == 0)
			{
				return true;
			}
			//把时间戳转为精确到天的格式进行相减
			double serverStartDays = ZMG.TimeMgr.serverStartTime - (ZMG.TimeMgr.serverStartTime - 18000d) % 86400d;
			double nowTime = ZMG.TimeMgr.serverTime - (ZMG.TimeMgr.serverTime - 18000d) % 86400d;
			double nowDays = (nowTime - serverStartDays) / 86400d;
			// The window is half-open. Example: start 2 and duration 5 show the entry on days 2
			// through 6, not on day 7.
			if ((nowDays >= start && nowDays < start + timeLimit))
			{
				return true;
			}

			return false;
		}
	}
	// 更新已领取奖励
	public void updateHaveReward(uint[] cur)
	{
		// Cleared before the copy, so a null array leaves no rewards recorded.
		isHaveReward.Clear();
		if (cur != null)
		{
			for (int i = 0; i < cur.Length; i++)
			{
				isHaveReward.Add(cur[i]);
			}
		}

	}
	// 更新已兑换的商品
	public void updateHaveExchange(uint id, uint num)
	{
		// Inserts or overwrites the count for the id; both uint values are cast to int for the key
		// and count.
		if (isHaveExchange.ContainsKey((int)id))
		{
			isHaveExchange[(int)id] = (int)num;
		}
		else
		{
			isHaveExchange.Add((int)id, (int)num);
		}
	}
	#region -私有方法
	/// <summary>
	/// 初始化特有的属性值
	/// </summary>
	private void InitPrivateActivityData()
	{
		// Types not listed here, and JHM, add no tasks and set no parameters, so their taskList
		// stays empty.
		switch (activityType)
		{
			case ActitityType.DoubleRecharge:
				InitDoubleRecharge();
				break;
			case ActitityType.SoulBox:
				InitSoulSSBox();
				InitSoulSSSBox();
				break;
			case ActitityType.XECZ:
				InitSmallRecharge();
				break;
			case ActitityType.XFPH:
				InitExpenseRank();
				break;
			case ActitityType.CZJJ:
				InitGrowthFund();
				break;
			case ActitityType.CJCZJJ:
				InitSuperGrowthFund();
				break;
			case ActitityType.DLJL:
				InitSevenSign();
				break;
			case ActitityType.CZFL:
				InitRebate();
				break;
			case ActitityType.LJCZ:
				InitRebateTotal();
				break;
			case ActitityType.JBFBSB:
			case ActitityType.JYFBSB:
			case ActitityType.ZBJLSB:
			case ActitityType.BWJYSB:
			case ActitityType.BWJLSB:
				// These types have no task table; only the config description is kept.
				doubleContent01 = cfg.Des;
				break;
			case ActitityType.SBJG:
				InitGachaGift();
				break;
			case ActitityType.QYSL:
				InitGachaGift();
				break;
			case ActitityType.FSQY:
				InitGachaGift();
				break;
			case ActitityType.DJLB:
				InitRushlevelGift();
				break;
			case ActitityType.LJXF_NEW:
				InitExpenseTotal();
				break;
			case ActitityType.DLJL_new:
				InitSevenSign();
				break;
			case ActitityType.CumulativeLogin:
				InitSevenSign();
				break;
			case ActitityType.NationalWelfare:
				// Builds one task per holiday day with ids 1..startDay. Example: 3 gives tasks 1,
				// 2 and 3, and 0 or less gives none.
				int startDay = ALDAREX.GameDataMgr.activityData.GetHolidayActivityDays();
				for (int i = 0; i < startDay; i++)
				{
					ActivityTaskUnit task = new ActivityTaskUnit(activityID, i + 1);
					taskList.Add(task);
				}
				break;
			case ActitityType.Moneytree:
				InitMoneytree();
				break;
			case ActitityType.OppoEveryDaySign:
				InitOppoEveryDaySign();
				break;
			case ActitityType.LimitTimePre:
				InitLimitGift();
				break;
			case ActitityType.LimitLvBuying:
				InitLimitLvGift();
				break;
			case ActitityType.LimitGodCard:
				InitGachaGift();
				break;
			case ActitityType.GoldX5:
				InitGoldX5();
				break;
			case ActitityType.National:
				InitNational();
				break;
            case ActitityType.RCLJCZ:
                InitRebateTotal();
                break;
			case ActitityType.EveryDayRecharge:
                InitSuperDailySign();
                break;
			case ActitityType.Recharge:
				InitRechargeTotal();
				break;
			case ActitityType.LevelSperical:
				InitLevelSpecial();
				break;
			case ActitityType.VIPTM:
				InitVIPBuyGift();
				break;
			case ActitityType.CheckInGiftGiving:
				InitCheckInGift();
				break;
			case ActitityType.HHQD:
				InitSuperDailySign();
				break;
			case ActitityType.JHM:
				break;
			case ActitityType.DigTreasure:
				InitDigTreasure();
				break;
			case ActitityType.NewServerRank:
				InitNewServerRank();
				break;
			case ActitityType.ChargeMall:
				InitChargeMall();
				break;
			case ActitityType.StarQuest:
				InitStarQuest();
				break;
			case ActitityType.SingleRebate :
				InitSingleRebate();
				break;
			case ActitityType.YuBiExchange:
				InitYuBiExchange();
				break;
			case ActitityType.ExpendRebate:
				InitExpendRebate();
				break;
		}
	}

	/// <summary>
	/// 双倍返还
	/// </summary>
	private void InitDoubleRecharge()
	{
		// Keeps only rows for this activity, then sorts by taskID, because dictionary order is not
		// meant to fix display order.
		Dictionary<int, JSCActivityDoubleGoldCfg>.Enumerator it = CfgMgr.Instance.GetActivityDoubleGoldCfgDic().GetEnumerator();
		while (it.MoveNext())
		{
			if (it.Current.Value.activityID == activityID)
			{
				ActivityTaskUnit task = new ActivityTaskUnit(activityID, it.Current.Value.id);
				taskList.Add(task);
			}
		}

		taskList.Sort(DoubleRechargeSort);
	}
	public int DoubleRechargeSort(ActivityTaskUnit a, ActivityTaskUnit b)
	{
		return JSUtil.CompareTo(a.taskID, b.taskID);
	}

	/// <summary>
	/// SS魂匣
	/// </summary>
	private void InitSoulSSBox()
	{
		// Stops at the first row for this activity in enumeration order; with no match paramater1
		// keeps its prior value.
		Dictionary<int, JSCSuperZhaomuCfg>.Enumerator it = CfgMgr.Instance.GetSuperZhaomuCfgDic().GetEnumerator();
		while (it.MoveNext())
		{
			if (it.Current.Value.activity_id == activityID)
			{
				paramater1 = it.Current.Value.hot_hero;
				return;
			}
		}
	}

	/// <summary>
	/// SSS魂匣
	/// </summary>
	private void InitSoulSSSBox()
	{
		Dictionary<int, JSCSuperZhaomuCfg>.Enumerator it = CfgMgr.Instance.GetSuperZhaomuCfgDic().GetEnumerator();
		while (it.MoveNext())
		{
			if (it.Current.Value.activity_id == activityID)
			{
				paramater2 = it.Current.Value.hot_hero2;
				return;
			}
		}
	}

	private void InitSmallRecharge()
	{
		Dictionary<int, JSCSmallRechargeCfg>.Enumerator it = CfgMgr.Instance.GetSmallRechargeCfgDic().GetEnumerator();
		// Starting at Int32.MaxValue lets the first matching id replace it. Example: matching ids
		// 12, 10 and 15 leave 10. With no match, MaxValue remains. paramater1 ends as the last
		// matching finalReward row.
		paramater2 = Int32.MaxValue;
		while (it.MoveNext())
		{
			if (it.Current.Value.activityID == activityID)
			{
				if (it.Current.Value.finalReward == 1)
				{
					paramater1 = it.Current.Value.id;
				}
				if (paramater2 > it.Current.Value.id)
				{
					paramater2 = it.Current.Value.id;
				}
			}
		}
	}
// 消费排名
	private void InitExpenseRank()
	{
		Dictionary<int, JSCExpenseRankCfg>.Enumerator it = CfgMgr.Instance.GetExpenseRankCfgDic().GetEnumerator();
		while (it.MoveNext())
		{
			// If several type-3 rows match, the last one enumerated wins.
			if (it.Current.Value.type == 3)
			{
				if (it.Current.Value.activityID == activityID)
				{
					paramater3 = it.Current.Value.id;
				}
			}
		}
		it.Dispose();
		// The tasks come from the exchange table, not the rank table used above.
		Dictionary<int, JSCExpenseRankExchangeCfg>.Enumerator it1 = CfgMgr.Instance.GetExpenseRankExchangeCfgDic().GetEnumerator();
		while (it1.MoveNext())
		{
			if (it1.Current.Value.activityID == activityID)
			{
				ActivityTaskUnit task = new ActivityTaskUnit(activityID, it1.Current.Value.id);
				taskList.Add(task);
			}
		}
	}
// 成长基金
	private void InitGrowthFund()
	{
		// No activityID filter: every growth fund row becomes a task. InitSuperGrowthFund and
		// InitRushlevelGift do the same with their tables.
		Dictionary<int, JSCGrowthFundCfg>.Enumerator it = CfgMgr.Instance.GetGrowthFundCfgDic().GetEnumerator();
		while (it.MoveNext())
		{
			ActivityTaskUnit task = new ActivityTaskUnit(activityID, it.Current.Value.id);
			taskList.Add(task);
		}
	}

	// 超级成长基金
	private void InitSuperGrowthFund()
	{
		Dictionary<int, JSCGrowthFundCfg>.Enumerator it = CfgMgr.Instance.GetGrowthFundCfgDic().GetEnumerator();
		while (it.MoveNext())
		{
			ActivityTaskUnit task = new ActivityTaskUnit(activityID, it.Current.Value.id);
			taskList.Add(task);
		}
	}
// 七天签到
	private void InitSevenSign()
	{
		Dictionary<int, JSCSevenSignCfg>.Enumerator it = CfgMgr.Instance.GetSevenSignCfgDic().GetEnumerator();
		while (it.MoveNext())
		{
			if (it.Current.Value.activityID == activityID)
			{
				ActivityTaskUnit task = new ActivityTaskUnit(activityID, it.Current.Value.id);
				taskList.Add(task);
			}
		}
	}
	
	private void InitRebate()
	{
		Dictionary<int, JSCRebateCfg>.Enumerator it = CfgMgr.Instance.GetRebateCfgDic().GetEnumerator();
		while (it.MoveNext())
		{
			if (it.Current.Value.activityID == activityID)
			{
				ActivityTaskUnit task = new ActivityTaskUnit(activityID, it.Current.Value.id);
				taskList.Add(task);
			}
		}
		// Ordered by each task's own paramater1, ascending.
		taskList.Sort(RebateSort);
	}
	public int RebateSort(ActivityTaskUnit a, ActivityTaskUnit b)
	{
		return JSUtil.CompareTo(a.paramater1, b.paramater1);
	}

	private void InitRebateTotal()
	{
		Dictionary<int, JSCRebateTotalCfg>.Enumerator it = CfgMgr.Instance.GetRebateTotalCfgDic().GetEnumerator();
		while (it.MoveNext())
		{
			if (it.Current.Value.activityID == activityID)
			{
				ActivityTaskUnit task = new ActivityTaskUnit(activityID, it.Current.Value.id);
				taskList.Add(task);
			}
		}
	}
	private void InitRechargeTotal()
	{
		Dictionary<int, JSCRebatePacketRewardCfg>.Enumerator it = CfgMgr.Instance.GetRebatePacketRewardCfgDic().GetEnumerator();
		while (it.MoveNext())
		{
			if (it.Current.Value.activityID == activityID)
			{
				ActivityTaskUnit task = new ActivityTaskUnit(activityID, it.Current.Value.id);
				taskList.Add(task);
			}
		}
	}

	/// <summary>
	/// 神将送礼
	/// </summary>
	private void InitGachaGift()
	{
		Dictionary<int, JSCActivityGachaGiftCfg>.Enumerator it = CfgMgr.Instance.GetActivityGachaGiftCfgDic().GetEnumerator();
		while (it.MoveNext())
		{
			if (it.Current.Value.activityId == activityID)
			{
				ActivityTaskUnit task = new ActivityTaskUnit(activityID, it.Current.Value.id);
				taskList.Add(task);
			}
		}
	}

	/// <summary>
	/// 等级礼包
	/// </summary>
	private void InitRushlevelGift()
	{
		Dictionary<int, JSCActivityRushlevelGiftCfg>.Enumerator it = CfgMgr.Instance.GetActivityRushlevelGiftCfgDic().GetEnumerator();
		while (it.MoveNext())
		{
			ActivityTaskUnit task = new ActivityTaskUnit(activityID, it.Current.Value.id);
			taskList.Add(task);
		}
	}
	
	/// <summary>
	/// 累计消费
	/// </summary>
	private void InitExpenseTotal()
	{
		Dictionary<int, JSCExpenseTotalCfg>.Enumerator it = CfgMgr.Instance.GetExpenseTotalCfgDic().GetEnumerator();
		while (it.MoveNext())
		{
			if (it.Current.Value.activityID == activityID)
			{
				ActivityTaskUnit task = new ActivityTaskUnit(activityID, it.Current.Value.id);
				taskList.Add(task);
			}
		}
	}

	
	private void InitSuperDailySign()
	{
		Dictionary<int,JSCSuperDailySignCfg>.Enumerator it = CfgMgr.Instance.GetSuperDailySignCfgDic().GetEnumerator();
		while (it.MoveNext())
		{
			if (it.Current.Value.activityID == activityID)
			{
				ActivityTaskUnit task = new ActivityTaskUnit(activityID, it.Current.Value.id);
				taskList.Add(task);
			}
		}
	}
	private void InitMoneytree()
	{
		// The only place isHaveExchange is created; every matching exchange starts at count 0
		// until updateHaveExchange changes it.
		isHaveExchange = new Dictionary<int, int>();
		Dictionary<int, JSCMoneytreeExchangeCfg>.Enumerator it = CfgMgr.Instance.GetMoneytreeExchangeCfgDic().GetEnumerator();
		while (it.MoveNext())
		{
			if (it.Current.Value.activityID == activityID)
			{
				isHaveExchange.Add(it.Current.Value.id, 0);
			}
		}
	}
	//限时礼包
	private void InitLimitGift()
	{
		// Adds no tasks; this type only sends a state request for the activity id.
		MsgLimitGift.Instance.ReqLimitGiftState((uint)activityID);
	}
	private void InitLimitLvGift()
	{
		// The shared state is set to LvGift.Error before the request is sent, so no earlier state
		// is left in place; InitGoldX5 does the same.
		ALDAREX.GameDataMgr.limitLvBuyingData.State = LvGift.Error;
		MsgLimitLvGift.Instance.ReqLimitLvGiftState((uint)activityID);
	}
	private void InitGoldX5()
	{
		ALDAREX.GameDataMgr.goldX5Data.State = LvGift.Error;
		MsgGoldX5.Instance.ReqGoldX5State((uint)activityID);
	}
	private void InitNational()
	{
		// Config data is loaded into the shared national data before the main-info request is
		// sent.
		ALDAREX.GameDataMgr.nationalData.InitCfgData((uint)activityID);
		MsgNational.Instance.ReqNationalMainInfo();
	}

	private void InitLevelSpecial()
	{
		MsgLevelSpecial.Instance.ReqLevelSpecialState((uint)activityID);
	}

	private void InitVIPBuyGift()
	{
		Dictionary<int, JSCActivityVipGiftCfg>.Enumerator it = CfgMgr.Instance.GetActivityVipGiftCfgDic().GetEnumerator();
		while (it.MoveNext())
		{
			if (it.Current.Value.activityID == activityID)
			{
				ActivityTaskUnit task = new ActivityTaskUnit(activityID, it.Current.Value.id);
				taskList.Add(task);
			}
		}

		
		// Tasks are built from config first, and the VIP data request follows.
		MsgActivity.Instance.ReqVipData(activityID);
	}

	private void InitCheckInGift()
	{
		// The id is stored on the shared data before OnInitData runs and the main-interface
		// request is sent.
		ALDAREX.GameDataMgr.checkInGiftGivingData.activityID = (uint)activityID;
		ALDAREX.GameDataMgr.checkInGiftGivingData.OnInitData();
		MsgCheckInGiftGiving.Instance.ReqMainInterfaceData((uint)activityID);
	}

	private void InitDigTreasure()
	{
		ALDAREX.GameDataMgr.digTreasureData.OnInit((uint)activityID, activityEndTime);
	}
	
	private void InitNewServerRank()
	{
		ALDAREX.GameDataMgr.newServerRankData.OnInit((uint)activityID);
	}
	private void InitChargeMall()
	{
		ALDAREX.GameDataMgr.chargeMallData.OnInit((uint)activityID);
	}
	
	private void InitOppoEveryDaySign()
	{
		ALDAREX.GameDataMgr.oppoEverydaySignData.OnInit((uint)activityID);
	}

	/// <summary>
	/// 星宿任务
	/// </summary>
	private void InitStarQuest()
	{
		ALDAREX.GameDataMgr.starQuestData.InitData((uint)activityID);
		MsgStarQuest.Instance.ReqStarQuestMainInfo((uint)activityID);
	}

	/// <summary>
	/// 单日充值返利
	/// </summary>
	private void InitSingleRebate()
	{
		Dictionary<int, JSCActivityDailyRechargeCfg>.Enumerator it = CfgMgr.Instance.GetActivityDailyRechargeCfgDic().GetEnumerator();
		while (it.MoveNext())
		{
			if (it.Current.Value.activityID == activityID)
			{
				ActivityTaskUnit task = new ActivityTaskUnit(activityID, it.Current.Value.id);
				taskList.Add(task);
			}
		}
	}
	
	private void InitYuBiExchange()
	{
		Dictionary<int, JSCActivityYubiExchangeCfg>.Enumerator it = CfgMgr.Instance.GetActivityYubiExchangeCfgDic().GetEnumerator();
		while (it.MoveNext())
		{
			if (it.Current.Value.activityId == activityID)
			{
				ActivityTaskUnit task = new ActivityTaskUnit(activityID, it.Current.Value.id);
				// Overwritten for each matching row, so the last one enumerated wins;
				// GetArticle_Int must return at least one element here.
				paramater1 =  JSUtil.GetArticle_Int(it.Current.Value.needItemID1)[0];
				taskList.Add(task);
			}
		}
	}
	
	/// <summary>
	/// 消费返利
	/// </summary>
	private void InitExpendRebate()
	{
		Dictionary<int, JSCActivityConsumeRebateCfg>.Enumerator it = CfgMgr.Instance.GetActivityConsumeRebateCfgDic().GetEnumerator();
		while (it.MoveNext())
		{
			if (it.Current.Value.activityId == activityID)
			{
				ActivityTaskUnit task = new ActivityTaskUnit(activityID, it.Current.Value.id);
				taskList.Add(task);
			}
		}
	}
	
	/// <summary>
	/// 领域类活动
	/// </summary>
	private void InitPrivateActivityFaceType()
	{
		// Several activity types can share one face type; for example CZJJ and CJCZJJ both map to
		// jijin. Any type not listed falls back to normal.
		switch (activityType)
		{
			case ActitityType.YK:
				activityFaceType = ActivityFaceType.yueka;
				break;
			case ActitityType.VIPLB:
				activityFaceType = ActivityFaceType.vip;
				break;
			case ActitityType.CZJJ:
			case ActitityType.CJCZJJ:
				activityFaceType = ActivityFaceType.jijin;
				break;
			case ActitityType.XECZ:
				activityFaceType = ActivityFaceType.xecz;
				break;
			case ActitityType.XSTL:
				activityFaceType = ActivityFaceType.mianfeitili;
				break;
			case ActitityType.JBFBSB:
			case ActitityType.JYFBSB:
			case ActitityType.ZBJLSB:
			case ActitityType.BWJYSB:
			case ActitityType.BWJLSB:
				activityFaceType = ActivityFaceType.shuangbei;
				break;
			case ActitityType.GKCCSB:
				activityFaceType = ActivityFaceType.shuangbeifuben;
				break;
			case ActitityType.GrabInServerArea:
				activityFaceType = ActivityFaceType.shuangbeijingjichang;
				break;	
			case ActitityType.JHM:
				activityFaceType = ActivityFaceType.jihuoma;
				break;
				case ActitityType.XFPH:
				activityFaceType = ActivityFaceType.xiaofeipaihang;
				break;
			case ActitityType.Recharge:
				activityFaceType = ActivityFaceType.chongzhihongbao;
				break;
			case ActitityType.OppoEveryDaySign:
				activityFaceType = ActivityFaceType.oppeEverydaySign;
				break;
			default:
				activityFaceType = ActivityFaceType.normal;
				break;
		}
	}

	/// <summary>
	/// 是否隐藏此活动
	/// </summary>
	public bool isHideEntrance()
	{
		// Hidden if either the id or the raw type int is in the shared hide collections.
		return ALDAREX.GameDataMgr.activityData.hideActivity.Contains(activityID) || ALDAREX.GameDataMgr.activityData.hideActivityType.Contains(activityType_int);
	}

	/// <summary>
	///通用红点
	/// </summary>
	public bool isRedPoint()
	{
		// A hidden activity never shows a red point, whatever its tasks say.
		if (isHideEntrance())
		{
			return false;
		}

		switch (activityFaceType)
		{
			case ActivityFaceType.normal:
			case ActivityFaceType.jijin:
				// Returns true at the first task that is both shown and in beenCanGet after a
				// refresh; an empty list gives false.
				for (int i = 0; i < taskList.Count; i++)
				{
					taskList[i].UpdateData(false);
					if (taskList[i].buttonState == (int)ActivityButtonState.beenCanGet && taskList[i].IsShow)
					{
						return true;
					}
				}

				break;
			case ActivityFaceType.yueka:
				if (ALDAREX.GameDataMgr.activityData.commonCanGet == 1 || ALDAREX.GameDataMgr.activityData.advanceCanGet == 1)
				{
					return true;
				}
				break;
			case ActivityFaceType.vip:
				// Depends only on shared daily or weekly flags, not on this unit's tasks.
				return ALDAREX.GameDataMgr.activityData.isEveryDay || ALDAREX.GameDataMgr.activityData.isEveryWeek;
			case ActivityFaceType.xecz:
				// Both conditions must hold: a nonzero jinRiLiBaoID and lingQuZhuangTai equal to
				// 1.
				return ALDAREX.GameDataMgr.activityData.jinRiLiBaoID != 0 && (ALDAREX.GameDataMgr.activityData.lingQuZhuangTai == 1);
			case ActivityFaceType.shuangbei:
				return ALDAREX.GameDataMgr.activityData.NotifyFBStateDic[activityType];
			case ActivityFaceType.shuangbeifuben:
				return ALDAREX.GameDataMgr.activityData.NotifyFBStateDic[activityType];
			case ActivityFaceType.xiaofeipaihang:
				return ALDAREX.GameDataMgr.activityData.expenseIsNotify;
			case ActivityFaceType.mianfeitili:
			{
				// The activity id is cast straight to TimeLimitActivityID for the lookup.
				return ALDAREX.GameDataMgr.activityData.CanReceiveStrengthAndEnergy((TimeLimitActivityID)activityID);
			}
			case ActivityFaceType.chongzhihongbao:
				for (int k = 0; k < taskList.Count; k++)
				{
					taskList[k].UpdateData(false);
					// && binds tighter than ||, so this reads (beenCanGet and stageOneIsOpen == 1)
					// or (stageTwoIsOpen == 1, isReceived == 0 and dailyLuckyMoney > 0). The
					// second group ignores the task, so when it holds the loop returns on its
					// first pass; with no tasks it returns false.
					if (taskList[k].buttonState == (int)ActivityButtonState.beenCanGet 
					    && ALDAREX.GameDataMgr.activityData.stageOneIsOpen == 1
					    || (ALDAREX.GameDataMgr.activityData.stageTwoIsOpen == 1&& ALDAREX.GameDataMgr.activityData.isReceived == 0 
					    && ALDAREX.GameDataMgr.activityData.dailyLuckyMoney > 0))
					{
						return true;
					}
				}
				break;
		}

		// Reached by yueka and chongzhihongbao when nothing matched, by normal and jijin after the
		// task loop, and by face types that have no case.
		return false;
	}
	#endregion
}
