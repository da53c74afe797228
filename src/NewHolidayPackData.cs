/*
 * Holds the client-side state of a holiday pack activity. InitData must run in a fixed order: it
 * first resolves activityID, then builds the reward and box ID lists, looks up the drop item and
 * picks the buy pack. Each of those later steps filters config rows by that activityID. Reset
 * zeroes the counters and empties the lists and the box state map.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NewHolidayPackData
{
	public const int CheapItemID = 4000001;
	public uint activityID;
	public uint currentDonate;
	public uint rank;
	public RankInfo[] rankInfo;
	public GettedList[] gettedList;
	public List<int> rewardList;
	public List<int> boxList;
	public Dictionary<int, int> boxStateDic;//<boxID, state>
	public int DropitemID;
	public int buyItemPackID;

	/// <summary>
	/// Read once from the config manager when the object is constructed, so that config must
	/// already be loaded; later config changes are not re-read.
	/// </summary>
	public int OneIngots = CfgMgr.Instance.GetAllConfigCfg(1320).int_value;
	public int TenIngots = CfgMgr.Instance.GetAllConfigCfg(1321).int_value;
	public NewHolidayPackData()
	{
		rankInfo = new RankInfo[0];
		gettedList = new GettedList[0];
		rewardList = new List<int>();
		boxList = new List<int>();
		boxStateDic = new Dictionary<int, int>();
	}

	public void InitData()
	{
		// Must run first, because the reward, box and drop lookups below all compare against
		// activityID.
		activityID = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.NewHolidayPack);
		InitRewardData();
		InitBoxData();
		GetboxItemID();
		// The first entry enumerated with type 1 wins. If no entry matches, buyItemPackID keeps
		// its previous value.
		foreach (var item in CfgMgr.Instance.GetActivityFestivalBoxRateCfgDic())
		{
			if(item.Value.type == 1)
			{
				buyItemPackID = item.Value.giftID;
				break;
			}
		}
	}

	void InitRewardData()
	{
		rewardList.Clear();
		var dic = CfgMgr.Instance.GetActivityFestivalBoxRankCfgDic();
		foreach (var item in dic)
		{
			if (item.Value.activityID == activityID)
			{
				rewardList.Add(item.Value.id);
			}
		}
		// Sorting gives ascending config ids whatever the dictionary order was, e.g. ids 3, 1, 2
		// become 1, 2, 3.
		rewardList.Sort();
	}

	void InitBoxData()
	{
		boxList.Clear();
		var dic = CfgMgr.Instance.GetActivityFestivalBoxCfgDic();
		foreach (var item in dic)
		{
			if (item.Value.activityID == activityID)
			{
				boxList.Add(item.Value.id);
			}
		}
		boxList.Sort();
	}

	public void GetboxItemID()
	{
		// Returns without touching DropitemID when the activity is absent, so any earlier value
		// stays.
		if(!ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.NewHolidayPack))
			return;
			// The config string is split on ';' into entries. For each entry, element 0 of the
			// parsed ints is compared with activityID and element 1 becomes the drop item, and the
			// first match ends the search.
			string[] dropItems = CfgMgr.Instance.GetAllConfigCfg(1313).string_value.Split(';');
		for (int i = 0; i < dropItems.Length; i++)
		{
			if (activityID == JSUtil.GetArticle_Int(dropItems[i])[0])
			{
				DropitemID = JSUtil.GetArticle_Int(dropItems[i])[1];
				break;
			}
		}
	}

	/// <summary>
	/// Leaves rankInfo, gettedList, DropitemID and buyItemPackID as they are.
	/// </summary>
	public void Reset()
	{
		activityID = 0;
		currentDonate = 0;
		rank = 0;
		rewardList.Clear();
		boxList.Clear();
		boxStateDic.Clear();
	}
}

public class RankInfo
{
	public uint roleID;
	public int rank;
	public string name;
	public uint donate;
}

public class GettedList
{
	public uint boxID;
	public uint status;
}
