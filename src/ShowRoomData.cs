/*
 * Represents one hall room, built from the statue config rows whose statue_type is RoomID+1.
 * RoomHerosDic maps each hero id to all of that hero's statue options, and RoomShowHerosDic holds
 * the one option shown per hero. Server lists then set equip and buy states and the stat percents
 * on those shared GoldenBodyData objects. The same objects are what HallMapData updates and what
 * the red-point checks read.
 */
using System.Collections.Generic;

public class ShowRoomData
{
	public int MapId = -1;

	public int RoomID = -1;

	public string roomName = "";

	public string roomDes = "";

	public int HeroNumInCurRoom = -1;

	/// <summary>
	/// Hero ids in first-seen order; InitCfgData uses this order to pick each hero's default
	/// displayed statue.
	/// </summary>
	public List<int> heroIdList = new List<int>();

	public Dictionary<int, List<GoldenBodyData>> RoomHerosDic = new Dictionary<int, List<GoldenBodyData>>();

	public Dictionary<int, GoldenBodyData> RoomShowHerosDic = new Dictionary<int, GoldenBodyData>();

	/// <summary>
	/// Config ids of the equipped statues, filled by HallMapData.ResShowHeroList before
	/// RefShowHeroStateData runs.
	/// </summary>
	public List<int> ShowHeroIdList = new List<int>();

	private List<GoldenBodyData> _heroDataList;

	public int HP;

	public int Att;

	public int ph_Def;

	public int mag_Def;

	public void InitCfgData(int RoomID)
	{
		this.RoomID = RoomID;
		this.heroIdList.Clear();
		this.RoomHerosDic.Clear();
		this.ShowHeroIdList.Clear();
		Dictionary<int, JSCStatueCfg>.Enumerator enumerator = CfgMgr.Instance.GetStatueCfgDic().GetEnumerator();
		while (enumerator.MoveNext())
		{
			if (enumerator.Current.Value.statue_type != RoomID + 1)
			{
				continue;
			}
			// MapId, roomName and roomDes are overwritten on each newly seen hero, so they end up
			// from the last new hero's row.
			if (!RoomHerosDic.ContainsKey(enumerator.Current.Value.statue_hero_id))
			{
				MapId = enumerator.Current.Value.roomInMapID - 1;
				roomName = enumerator.Current.Value.statue_name;
				roomDes = enumerator.Current.Value.des;
				_heroDataList = new List<GoldenBodyData>();
				heroIdList.Add(enumerator.Current.Value.statue_hero_id);
				RoomHerosDic.Add(enumerator.Current.Value.statue_hero_id, _heroDataList);
			}
			GoldenBodyData goldenBodyData = new GoldenBodyData();
			goldenBodyData.InitCfgData(enumerator.Current.Value);
			RoomHerosDic[enumerator.Current.Value.statue_hero_id].Add(goldenBodyData);
		}
		HeroNumInCurRoom = RoomHerosDic.Count;
		RoomShowHerosDic.Clear();
		// Each hero initially displays its first configured statue.
		for (int i = 0; i < HeroNumInCurRoom; i++)
		{
			GoldenBodyData goldenBodyData2 = new GoldenBodyData();
			goldenBodyData2 = RoomHerosDic[heroIdList[i]][0];
			RoomShowHerosDic.Add(goldenBodyData2.heroID, goldenBodyData2);
		}
	}

	/// <summary>
	/// Marks each listed statue Equiping and makes it the hero's displayed entry. It does not clear
	/// Equiping set by earlier calls. Ids whose hero is not in this room are logged and skipped.
	/// </summary>
	public void RefShowHeroStateData()
	{
		if (ShowHeroIdList == null)
		{
			return;
		}
		for (int i = 0; i < ShowHeroIdList.Count; i++)
		{
			JSCStatueCfg statueCfg = CfgMgr.Instance.GetStatueCfg(ShowHeroIdList[i]);
			if (!RoomHerosDic.ContainsKey(statueCfg.statue_hero_id))
			{
				EDebug.LogError(EString.EFormat("GoldenBodyData.RefShowHeroStateData()：RoomHerosDic中并不包含此武将ID:{0},可能是state表结构有改动且老号之前购买过旧表内容 或 前后端表不一致\n请检查客户端与服务器中id:{1}字段", statueCfg.statue_hero_id, ShowHeroIdList[i]));
				continue;
			}
			for (int j = 0; j < RoomHerosDic[statueCfg.statue_hero_id].Count; j++)
			{
				if (RoomHerosDic[statueCfg.statue_hero_id][j].cfg.id == statueCfg.id)
				{
					RoomHerosDic[statueCfg.statue_hero_id][j].State = GoldenBodyState.Equiping;
					RoomShowHerosDic[statueCfg.statue_hero_id] = RoomHerosDic[statueCfg.statue_hero_id][j];
				}
			}
		}
	}

	public void RefShowInfoData(Response15803.StatueList[] StatueList)
	{
		// Server percents arrive scaled by 100; for example, star_per 250 becomes 2.5.
		float percentScale = 100f;
		if (StatueList == null)
		{
			return;
		}
		for (int i = 0; i < StatueList.Length; i++)
		{
			JSCStatueCfg statueCfg = CfgMgr.Instance.GetStatueCfg((int)StatueList[i].id);
			// An entry whose hero id disagrees with the client config is logged and skipped. A
			// hero missing from the room instead stops processing of all the remaining entries.
			if ((int)StatueList[i].heroID != statueCfg.statue_hero_id)
			{
				EDebug.LogError(EString.EFormat("GoldenBodyData.RefShowInfoData():RoomHerosDic中并不包含此武将ID:{0},可能是state表结构有改动且老号之前购买过旧表内容 或 前后端表不一致\n服务器:State表中id:{1},heroID:{2}.客户端:State表中id:{3},heroID:{4}{5}", StatueList[i].heroID, StatueList[i].id, StatueList[i].heroID, statueCfg.id, statueCfg.statue_hero_name, statueCfg.statue_hero_id));
				continue;
			}
			if (!RoomHerosDic.ContainsKey(statueCfg.statue_hero_id))
			{
				EDebug.LogError(EString.EFormat("致命错误:RoomHerosDic中不包含此武将ID:{0}{1}{2}", statueCfg.id, statueCfg.statue_hero_name, statueCfg.statue_hero_id));
				break;
			}
			for (int j = 0; j < RoomHerosDic[statueCfg.statue_hero_id].Count; j++)
			{
				if (RoomHerosDic[statueCfg.statue_hero_id][j].cfg.id != statueCfg.id)
				{
					continue;
				}
				RoomHerosDic[statueCfg.statue_hero_id][j].Star = (int)StatueList[i].star;
				RoomHerosDic[statueCfg.statue_hero_id][j].HeroQuality = (int)StatueList[i].pinzhi;
				RoomHerosDic[statueCfg.statue_hero_id][j].Soul = (int)StatueList[i].soul;
				RoomHerosDic[statueCfg.statue_hero_id][j].WuHun = (int)StatueList[i].wuhun;
				RoomHerosDic[statueCfg.statue_hero_id][j].YuanFen = (int)StatueList[i].yuanfen;
				RoomHerosDic[statueCfg.statue_hero_id][j].StatueNum = (int)StatueList[i].statueNum;
				RoomHerosDic[statueCfg.statue_hero_id][j].Star_Per = (int)StatueList[i].star_per / percentScale;
				RoomHerosDic[statueCfg.statue_hero_id][j].HeroQuality_Pre = (int)StatueList[i].pinzhi_per / percentScale;
				RoomHerosDic[statueCfg.statue_hero_id][j].Soul_Per = (int)StatueList[i].soul_per / percentScale;
				RoomHerosDic[statueCfg.statue_hero_id][j].WuHun_Pre = (int)StatueList[i].wuhun_per / percentScale;
				RoomHerosDic[statueCfg.statue_hero_id][j].YuanFen_Pre = (int)StatueList[i].yuanfen_per / percentScale;
				RoomHerosDic[statueCfg.statue_hero_id][j].StatueNum_Per = (int)StatueList[i].statueNum_per / percentScale;
				RoomHerosDic[statueCfg.statue_hero_id][j].All_Pre = (int)StatueList[i].all_per / percentScale;
				RoomShowHerosDic[statueCfg.statue_hero_id] = RoomHerosDic[statueCfg.statue_hero_id][j];
				// Runs once for each matching statue, applying the hero's per-statue buy states.
				RefShowBuyUIData((int)StatueList[i].heroID, StatueList[i].heroStatueList);
			}
		}
	}

	/// <summary>
	/// Each listed statue's state is cast from the server value. When the hero is not in this room,
	/// one error is logged per listed statue.
	/// </summary>
	public void RefShowBuyUIData(int heroID, Response15803.StatueList.HeroStatueList[] HeroStatueList)
	{
		if (HeroStatueList != null)
		{
			for (int i = 0; i < HeroStatueList.Length; i++)
			{
				if (RoomHerosDic.ContainsKey(heroID))
				{
					for (int j = 0; j < RoomHerosDic[heroID].Count; j++)
					{
						if (RoomHerosDic[heroID][j].cfg.id == (int)HeroStatueList[i].id)
						{
							RoomHerosDic[heroID][j].State = (GoldenBodyState)(int)HeroStatueList[i].state;
						}
					}
				}
				else
				{
					EDebug.LogError(EString.EFormat("致命错误：GoldenBodyData.RefShowBuyUIData():RoomHerosDic中并不包含此武将ID:{0}", heroID));
				}
			}
		}
	}

	public bool isRoomHaveRedPoint()
	{
		Dictionary<int, List<GoldenBodyData>>.Enumerator enumerator = RoomHerosDic.GetEnumerator();
		while (enumerator.MoveNext())
		{
			if (isHeroHaveRedPoint(enumerator.Current.Key))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The heroID must be a key of RoomHerosDic or the indexer throws. A statue counts only while
	/// flagged and not yet clicked.
	/// </summary>
	public bool isHeroHaveRedPoint(int heroID)
	{
		List<GoldenBodyData> goldenBodies = RoomHerosDic[heroID];
		for (int i = 0; i < goldenBodies.Count; i++)
		{
			if (goldenBodies[i].isHaveRedPoint && !goldenBodies[i].isOnClickRedPoint)
			{
				return true;
			}
		}
		return false;
	}

	public void ResetCfgData()
	{
		Dictionary<int, List<GoldenBodyData>>.Enumerator enumerator = RoomHerosDic.GetEnumerator();
		while (enumerator.MoveNext())
		{
			for (int i = 0; i < enumerator.Current.Value.Count; i++)
			{
				enumerator.Current.Value[i].ResetCfgData();
			}
		}
		heroIdList.Clear();
		RoomHerosDic.Clear();
		_heroDataList.Clear();
		RoomShowHerosDic.Clear();
		ShowHeroIdList.Clear();
		RoomID = -1;
		HP = -1;
		Att = -1;
		ph_Def = -1;
		mag_Def = -1;
		MapId = -1;
		RoomID = -1;
		HeroNumInCurRoom = -1;
		roomName = "";
		roomDes = "";
	}
}
