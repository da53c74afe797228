/*
 * Builds one tab per day for a new-server ranking activity, using two config tables, and keeps the
 * tabs in togDic keyed by day. OnInit clears the old state, stores the activity ID, builds the
 * tabs with their ranking tiers from config, and then requests server data through
 * MsgNewServerRank. ComperChange compares the live activity with the stored one and either
 * rebuilds or clears. GetTogInfoSortList hands out a reused list sorted by day. Player data on
 * each tier is filled by AddPlayer and emptied by ClearServer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class NewServerRankData
{
	public Dictionary<uint, NewServerRankTogInfo> togDic = new Dictionary<uint, NewServerRankTogInfo>();
	/// <summary>
	/// Reused buffer returned by GetTogInfoSortList, so every caller gets the same instance; it is
	/// refilled on each call and emptied by Clear.
	/// </summary>
	List<NewServerRankTogInfo> togList = new List<NewServerRankTogInfo>();
	public const int FIVEMINREQMSGLIMITE = 5;//一般一次请求的限制；
	public const int REQMSGLIMITE = 60;//一般一次请求的限制；
	public uint activityID;
	public uint activityEndTime;

	public ActivityUnit curActivityUnit;
	/// <summary>
	/// activityID
	/// </summary>
	public void OnInit(uint activityID)
	{
		// Clearing first matters because InitCfg skips days that already exist but still appends
		// tiers, so a second init without it would duplicate every tier.
		Clear();
		this.activityID = activityID;
		InitCfg();
		InitServer();
	}

	public void InitCfg()
	{
		// The first config row for a given day creates that day's tab; later rows with the same
		// day are ignored.
		foreach (var item in CfgMgr.Instance.GetNewServerRankingConfigCfgDic())
		{
			uint day = (uint)item.Value.days;
			if (!togDic.ContainsKey(day))
			{
				NewServerRankTogInfo rankTogInfo = new NewServerRankTogInfo();
				rankTogInfo.Init(item.Value);
				togDic.Add(day, rankTogInfo);
			}
		}
		// Tier rows whose day has no tab are dropped.
		foreach (var item in CfgMgr.Instance.GetNewServerRankingCfgDic())
		{
			uint day = (uint)item.Value.days;
			if (togDic.ContainsKey(day))
			{
				NewServerRankInfo rankInfo = new NewServerRankInfo();
				rankInfo.Init(item.Value);
				togDic[day].todayRankList.Add(rankInfo);
				// If several joinable tiers share a day, the last one enumerated sets that tab's
				// join range.
				if(rankInfo.isJoinRanking)//参与活动事件；
				{
					togDic[day].joinMinRank = rankInfo.minRank;
					togDic[day].joinMaxRank = rankInfo.cfg.max;
				}
			}
		}
		foreach (var item in togDic)
		{
			// Sorts tiers by ascending minRank, e.g. tiers starting at 4, 1, 2 end up ordered 1,
			// 2, 4.
			item.Value.todayRankList.Sort(
				(NewServerRankInfo a,NewServerRankInfo b)=>
				{
					return JSUtil.CompareTo(a.minRank,b.minRank);
				});
		}
	}

	public void InitServer()
	{
		MsgNewServerRank.Instance.ReqAllInfo(activityID, true);
	}

	/// <summary>
	/// Returns true when local data was reset. That happens either because the live activity has a
	/// different ID, which triggers a rebuild for the new ID, or because no such activity exists,
	/// which clears everything and leaves activityID at 0. Returns false when the same activity is
	/// still running.
	/// </summary>
	public bool ComperChange()
	{
		curActivityUnit = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.NewServerRank);
		if (curActivityUnit != null)
		{
			if (activityID != curActivityUnit.activityID)
			{
				Clear();
				OnInit((uint)curActivityUnit.activityID);
				return true;
			}
		}
		else
		{
			Clear();
			return true;
		}
		return false;
	}

	public List<NewServerRankTogInfo> GetTogInfoSortList()
	{
		togList.Clear();
		foreach (var item in togDic)
			togList.Add(item.Value);
		// Ascending by dayID, so the tabs come out in day order.
		togList.Sort((NewServerRankTogInfo a,NewServerRankTogInfo b) => {
			return JSUtil.CompareTo(a.dayID, b.dayID); 
		});
		return togList;
	}

	void Clear()
	{
		activityID = 0;
		togDic.Clear();
		togList.Clear();
	}
}

public class NewServerRankTogInfo
{
	public JSCNewServerRankingConfigCfg bgCfg;
	public uint dayID;
	public uint curDayRankEndTime;
	public NewServerTogState state;
	/// <summary>
	/// These defaults hold until a joinable tier overwrites them, and Clear restores them.
	/// </summary>
	public int joinMinRank = 11;
	public int joinMaxRank = 9999;
	public NewServerMyRankInfo MyRank = new NewServerMyRankInfo();
	public List<NewServerRankInfo> todayRankList = new List<NewServerRankInfo>();

	public void Init(JSCNewServerRankingConfigCfg cfg)
	{
		Clear();
		// With a null cfg the tab stays cleared, with dayID 0 and no bgCfg.
		if (cfg != null)
		{
			this.bgCfg = cfg;
			dayID = (uint)cfg.days;
		}
	}
	/// <summary>
	/// 长连接信息；
	/// </summary>
	/// <param name="rankEndTime"></param>
	public void InitTime(uint rankEndTime)
	{
		this.curDayRankEndTime = rankEndTime;
	}

	public void Clear()
	{
		dayID = 0;
		joinMinRank = 11;
		joinMaxRank = 9999;
		bgCfg = null;
		todayRankList.Clear();
		ClearServer();
	}

	/// <summary>
	/// Resets only the server-filled data; the config-built tiers remain, but their player slots
	/// are emptied.
	/// </summary>
	public void ClearServer()
	{
		curDayRankEndTime = 0;
		state = NewServerTogState.DontOpen;
		MyRank.Clear();
		for (int i = 0; i < todayRankList.Count; i++)
		{
			todayRankList[i].RemovePlayer();
		}
	}
}

public class NewServerRankInfo
{
	public JSCNewServerRankingCfg cfg;
	public bool isJoinRanking;
	public int minRank;
	public List<PropUnit> rankRewardList = new List<PropUnit>();

	public uint roleID;
	public string roleName;
	public uint roleIntegral;
	public bool isMe;

	public void Init(JSCNewServerRankingCfg cfg)
	{
		Clear();
		this.cfg = cfg;
		if (cfg != null)
		{
			this.minRank = cfg.min;
			// A tier whose min differs from max spans a range of ranks and counts as joinable,
			// e.g. min 11 and max 9999 gives true, while min 3 and max 3 gives false.
			this.isJoinRanking = cfg.min != cfg.max;
			AddBoxRewardProp(cfg.itemID1, cfg.itemNum1, cfg.rewardNum);
			AddBoxRewardProp(cfg.itemID2, cfg.itemNum2, cfg.rewardNum);
			AddBoxRewardProp(cfg.itemID3, cfg.itemNum3, cfg.rewardNum);
			AddBoxRewardProp(cfg.itemID4, cfg.itemNum4, cfg.rewardNum);
		}
	}

	/// <summary>
	/// An item is added only when both its id and its count are positive, and only while fewer than
	/// rewardNum items are held. For example, with rewardNum 2, at most the first two valid items
	/// of the four slots are kept, and a rewardNum of 0 keeps none.
	/// </summary>
	void AddBoxRewardProp(int id,int num,int maxNum)
	{
		if (id > 0 && num > 0 && rankRewardList.Count < maxNum)
		{
			PropUnit prop = new PropUnit();
			prop.id = (uint)id;
			prop.num = (uint)num;
			rankRewardList.Add(prop);
		}
	}

	public void Clear()
	{
		isJoinRanking = false;
		cfg = null;
		minRank = -1;
		rankRewardList.Clear();
		RemovePlayer();
	}

	public void AddPlayer(uint roleID, string roleName, uint roleIntegral)
	{
		this.roleID = roleID;
		this.roleName = roleName;
		this.roleIntegral = roleIntegral;
		// Evaluated once when the player is added, not when it is read.
		isMe = ALDAREX.GameDataMgr.crossBossData.isMe(roleID);
	}

	public void RemovePlayer()
	{
		roleID = 0;
		roleName = "";
		roleIntegral = 0;
		isMe = false;
	}
}

public class NewServerMyRankInfo
{
	public int minRank;
	public int integral;

	public void Clear()
	{
		minRank = -1;
		integral = 0;
	}
}
