/*
 * Holds state for a consecutive sign-in activity: the activity id, consumption and day counters,
 * daily reward entries, and the sorted ids of grand rewards for that activity. OnInitData rebuilds
 * the grand reward ids from config and reads two prices; Reset clears the collections and zeroes
 * activityID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//连续签到免费送
public class CheckInGiftGivingData 
{
    public uint activityID = 0;
    public uint todayConsume;//今日消费
    public uint signInDays;//已签到天数
    public uint curDay;//当前天数

    public List<int> grandCheckList; //大奖已经检查的id
    public List<CheckEveryDay> daysRewardList;//每日奖励列表

    public int consumeCost;   // 消耗获取天数消耗价格
    public int complementCost;// 补签消费价格
    public Dictionary<uint, int> rewardDic;
    
	public CheckInGiftGivingData()
	{
		grandCheckList = new List<int>();
		daysRewardList = new List<CheckEveryDay>();
        rewardDic = new Dictionary<uint, int>();
	}

    /// <summary>
    /// activityID must be set first, since InitGrandRewardData keeps only config rows with that id
    /// and sorts their ids ascending.
    /// </summary>
    public void OnInitData()
    {
        InitGrandRewardData();
        consumeCost = CfgMgr.Instance.GetAllConfigCfg(1324).int_value;
        complementCost = CfgMgr.Instance.GetAllConfigCfg(1325).int_value;
    }

    private void InitGrandRewardData()
    {
        this.grandCheckList.Clear();

        Dictionary<int, JSCActivityConsumeSignRewardCfg>.Enumerator em = CfgMgr.Instance.GetActivityConsumeSignRewardCfgDic().GetEnumerator();
        while (em.MoveNext())
        {
            if (em.Current.Value.activityID == activityID)
            {
                grandCheckList.Add(em.Current.Value.id);
            }
        }
        em.Dispose();
        grandCheckList.Sort();
    }

    public void Reset()
    {
        activityID = 0;
        daysRewardList.Clear();
        grandCheckList.Clear();
        rewardDic.Clear();
    }
}


public class CheckEveryDay
{
    public uint id;
    public uint curDay;
    public CheckState checkState;

	public CheckEveryDay(){}
}
