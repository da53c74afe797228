/*
 * Builds the statue hall from the statue config and keeps it in sync with the server. One
 * ShowRoomData is created per statue_type, keyed zero-based, and the file counts rooms per map and
 * records the largest sizes. Server responses apply which statues are equipped, bought or in a
 * given state. Listeners for three events recompute the combined red point and push it to the
 * notify manager. InitCfgData subscribes those listeners and ResetCfgData removes them, so the two
 * calls must stay paired.
 */
using System;
using System.Collections.Generic;
using CEvent;
using UnityEngine;

public class HallMapData
{
	public const int GOLD = 4000001;

	public const int COPPER = 4000002;

	public const int GOLDBODYCERTIF = 4000026;

	public const int goodsId_Certif = 109;

	public int maxMapNum;

	public int maxRoomInMap;

	public int maxHeroInRoom;

	public int maxRoomNum;

	public int maxHeroNum;

	public int maxMainQuality;

	public int maxSecondQuality;

	/// <summary>
	/// Keys run from 0 upward; several loops index this by 0 to Count-1, so the keys must stay
	/// contiguous.
	/// </summary>
	public Dictionary<int, ShowRoomData> hallMap_Dic = new Dictionary<int, ShowRoomData>();

	public Dictionary<int, int> roomNumInCurMap_Dic = new Dictionary<int, int>();

	public void InitCfgData()
	{
		ZEventCenter.AddEventListener("EV_GOLDBODYREFREDPOIND", SetMainRedPoint);
		ZEventCenter.AddEventListener("ROLEUPGRADE", SetMainRedPoint);
		ZEventCenter.AddEventListener("EV_PLAYER_INFO", SetMainRedPoint);
		this.hallMap_Dic.Clear();
		this.roomNumInCurMap_Dic.Clear();
		Dictionary<int, JSCStatueCfg>.Enumerator enumerator = CfgMgr.Instance.GetStatueCfgDic().GetEnumerator();
		List<int> mainQualities = new List<int>();
		List<int> secondQualities = new List<int>();
		List<int> heroIds = new List<int>();
		while (enumerator.MoveNext())
		{
			// A room is created only when statue_type exceeds the largest seen so far, so rooms
			// appear only for types enumerated in rising order. For types 1, 1, 2, 3 this creates
			// rooms 0, 1 and 2 and leaves maxRoomNum at 3. maxMapNum takes the roomInMapID of the
			// row that opened the newest room.
			if (enumerator.Current.Value.statue_type > maxRoomNum)
			{
				maxRoomNum = enumerator.Current.Value.statue_type;
				ShowRoomData showRoomData = new ShowRoomData();
				showRoomData.InitCfgData(maxRoomNum - 1);
				hallMap_Dic.Add(maxRoomNum - 1, showRoomData);
				maxMapNum = enumerator.Current.Value.roomInMapID;
			}
			if (!heroIds.Contains(enumerator.Current.Value.statue_hero_id))
			{
				heroIds.Add(enumerator.Current.Value.statue_hero_id);
			}
			if (!mainQualities.Contains(enumerator.Current.Value.statue_pinzhi1))
			{
				mainQualities.Add(enumerator.Current.Value.statue_pinzhi1);
			}
			if (!secondQualities.Contains(enumerator.Current.Value.statue_pinzhi2))
			{
				secondQualities.Add(enumerator.Current.Value.statue_pinzhi2);
			}
		}
		enumerator.Dispose();
		maxHeroNum = heroIds.Count;
		maxMainQuality = mainQualities.Count;
		maxSecondQuality = secondQualities.Count;
		// Room MapId is roomInMapID minus 1, so maps are numbered 0 to maxMapNum-1. Rooms with
		// MapId 0, 0 and 1 and maxMapNum 2 give {0:2, 1:1}.
		for (int i = 0; i < maxMapNum; i++)
		{
			for (int j = 0; j < hallMap_Dic.Count; j++)
			{
				if (hallMap_Dic[j].MapId == i)
				{
					if (roomNumInCurMap_Dic.ContainsKey(i))
					{
						roomNumInCurMap_Dic[i]++;
					}
					else
					{
						roomNumInCurMap_Dic.Add(i, 1);
					}
				}
			}
		}
		for (int k = 0; k < roomNumInCurMap_Dic.Count; k++)
		{
			if (maxRoomInMap < roomNumInCurMap_Dic[k])
			{
				maxRoomInMap = roomNumInCurMap_Dic[k];
			}
		}
		for (int l = 0; l < hallMap_Dic.Count; l++)
		{
			if (maxHeroInRoom < hallMap_Dic[l].RoomHerosDic.Count)
			{
				maxHeroInRoom = hallMap_Dic[l].RoomHerosDic.Count;
			}
		}
		// The red-point request is sent only after the whole hall is built.
		MsgGoldBody.Instance.ReqIDUseShowRedPoint();
	}

	/// <summary>
	/// A null list skips the clearing and collection, but every room still reapplies its equipped
	/// states. Each entry's statue id is mapped to its room through statue_type minus 1.
	/// </summary>
	public void ResShowHeroList(Response15801.EquipList[] equipList)
	{
		if (equipList != null)
		{
			for (int i = 0; i < hallMap_Dic.Count; i++)
			{
				hallMap_Dic[i].ShowHeroIdList.Clear();
			}
			for (int j = 0; j < equipList.Length; j++)
			{
				JSCStatueCfg statueCfg = CfgMgr.Instance.GetStatueCfg((int)equipList[j].id);
				hallMap_Dic[statueCfg.statue_type - 1].ShowHeroIdList.Add(statueCfg.id);
			}
		}
		for (int k = 0; k < hallMap_Dic.Count; k++)
		{
			hallMap_Dic[k].RefShowHeroStateData();
		}
	}

	public void RefHeroBodyBuyState(int cfgid)
	{
		JSCStatueCfg statueCfg = CfgMgr.Instance.GetStatueCfg(cfgid);
		for (int i = 0; i < hallMap_Dic[statueCfg.statue_type - 1].RoomHerosDic[statueCfg.statue_hero_id].Count; i++)
		{
			if (statueCfg.id == hallMap_Dic[statueCfg.statue_type - 1].RoomHerosDic[statueCfg.statue_hero_id][i].id)
			{
				hallMap_Dic[statueCfg.statue_type - 1].RoomHerosDic[statueCfg.statue_hero_id][i].State = GoldenBodyState.BuyOK;
			}
		}
	}

	/// <summary>
	/// The chosen statue becomes Equiping and the hero's displayed entry. Any other statue of that
	/// hero that was Equiping drops back to BuyOK.
	/// </summary>
	public void RefHeroBodyEquipState(int cfgid)
	{
		JSCStatueCfg statueCfg = CfgMgr.Instance.GetStatueCfg(cfgid);
		for (int i = 0; i < hallMap_Dic[statueCfg.statue_type - 1].RoomHerosDic[statueCfg.statue_hero_id].Count; i++)
		{
			if (statueCfg.id == hallMap_Dic[statueCfg.statue_type - 1].RoomHerosDic[statueCfg.statue_hero_id][i].id)
			{
				hallMap_Dic[statueCfg.statue_type - 1].RoomHerosDic[statueCfg.statue_hero_id][i].State = GoldenBodyState.Equiping;
				hallMap_Dic[statueCfg.statue_type - 1].RoomShowHerosDic[statueCfg.statue_hero_id] = hallMap_Dic[statueCfg.statue_type - 1].RoomHerosDic[statueCfg.statue_hero_id][i];
			}
			else if (hallMap_Dic[statueCfg.statue_type - 1].RoomHerosDic[statueCfg.statue_hero_id][i].State == GoldenBodyState.Equiping)
			{
				hallMap_Dic[statueCfg.statue_type - 1].RoomHerosDic[statueCfg.statue_hero_id][i].State = GoldenBodyState.BuyOK;
			}
		}
	}

	/// <summary>
	/// The server state is cast straight to the enum. Rooms missing from the hall are skipped, but
	/// a missing hero key in a present room throws.
	/// </summary>
	public void ResetRedPoint(Response15811.StatueList[] StatueList)
	{
		if (StatueList == null)
		{
			return;
		}
		for (int i = 0; i < StatueList.Length; i++)
		{
			JSCStatueCfg statueCfg = CfgMgr.Instance.GetStatueCfg((int)StatueList[i].id);
			int roomKey = statueCfg.statue_type - 1;
			if (!hallMap_Dic.ContainsKey(roomKey))
			{
				continue;
			}
			for (int j = 0; j < hallMap_Dic[roomKey].RoomHerosDic[statueCfg.statue_hero_id].Count; j++)
			{
				if (hallMap_Dic[roomKey].RoomHerosDic[statueCfg.statue_hero_id][j].cfg.id == statueCfg.id)
				{
					hallMap_Dic[roomKey].RoomHerosDic[statueCfg.statue_hero_id][j].State = (GoldenBodyState)(int)StatueList[i].state;
				}
			}
		}
	}

	public void RefRedPointState()
	{
		Dictionary<int, ShowRoomData>.Enumerator roomEnumerator = hallMap_Dic.GetEnumerator();
		while (roomEnumerator.MoveNext())
		{
			Dictionary<int, List<GoldenBodyData>>.Enumerator heroEnumerator = roomEnumerator.Current.Value.RoomHerosDic.GetEnumerator();
			while (heroEnumerator.MoveNext())
			{
				for (int i = 0; i < heroEnumerator.Current.Value.Count; i++)
				{
					heroEnumerator.Current.Value[i].UpdateRedPointState();
				}
			}
		}
	}

	public bool isGoldBodyHaveRedPoint()
	{
		// The flags are refreshed first so the room checks below read current values.
		RefRedPointState();
		Dictionary<int, ShowRoomData>.Enumerator enumerator = hallMap_Dic.GetEnumerator();
		while (enumerator.MoveNext())
		{
			if (enumerator.Current.Value.isRoomHaveRedPoint())
			{
				return true;
			}
		}
		return false;
	}

	public void SetMainRedPoint(ZEvent ev = null)
	{
		// A call runs when there is no event or no argument; an event with an argument runs only
		// when that argument reads "copper".
		if (ev != null && ev.arg1 != null && ev.arg1.ToString() != "copper")
		{
			return;
		}
		ALDAREX.NotifyMgr.Notify(NotifyType.NT_GoldBody, isGoldBodyHaveRedPoint(), 0);
	}

	public GoldenBodyData GetEquipUnit(List<GoldenBodyData> HeroList)
	{
		for (int i = 0; i < HeroList.Count; i++)
		{
			if (HeroList[i].State == GoldenBodyState.Equiping)
			{
				return HeroList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Works in two passes over the BuyOK or Equiping statues: first find the highest pinzhi1, then
	/// among those pick the highest pinzhi2. Strict comparison keeps the first on a tie. For (3,1),
	/// (3,2), (2,5) the result is (3,2). Returns null if none is bought.
	/// </summary>
	public GoldenBodyData GetMaxUnit(List<GoldenBodyData> HeroList)
	{
		int topMainQuality = -1;
		int topSecondQuality = -1;
		GoldenBodyData result = null;
		for (int i = 0; i < HeroList.Count; i++)
		{
			if ((HeroList[i].State == GoldenBodyState.BuyOK || HeroList[i].State == GoldenBodyState.Equiping) && topMainQuality < HeroList[i].cfg.statue_pinzhi1)
			{
				topMainQuality = HeroList[i].cfg.statue_pinzhi1;
			}
		}
		if (topMainQuality != -1)
		{
			for (int j = 0; j < HeroList.Count; j++)
			{
				if ((HeroList[j].State == GoldenBodyState.BuyOK || HeroList[j].State == GoldenBodyState.Equiping) && topMainQuality == HeroList[j].cfg.statue_pinzhi1 && topSecondQuality < HeroList[j].cfg.statue_pinzhi2)
				{
					topSecondQuality = HeroList[j].cfg.statue_pinzhi2;
					result = HeroList[j];
				}
			}
		}
		return result;
	}

	public void ResetCfgData()
	{
		ZEventCenter.RemoveEventListener("EV_GOLDBODYREFREDPOIND", SetMainRedPoint);
		ZEventCenter.RemoveEventListener("ROLEUPGRADE", SetMainRedPoint);
		ZEventCenter.RemoveEventListener("EV_PLAYER_INFO", SetMainRedPoint);
		Dictionary<int, ShowRoomData>.Enumerator enumerator = hallMap_Dic.GetEnumerator();
		while (enumerator.MoveNext())
		{
			enumerator.Current.Value.ResetCfgData();
		}
		hallMap_Dic.Clear();
		roomNumInCurMap_Dic.Clear();
		// Setting maxRoomNum to -1 lets the next InitCfgData create rooms again starting from the
		// smallest statue_type.
		maxRoomNum = -1;
		maxHeroNum = -1;
		maxMainQuality = -1;
		maxSecondQuality = -1;
		maxMapNum = -1;
	}
}
