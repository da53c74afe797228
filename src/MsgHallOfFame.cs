/*
 * Connects the hall-of-fame screens to the server through numbered messages and keeps the shared
 * state in ALDAREX.GameDataMgr.hallOfFameData up to date. Init registers a handler for each
 * incoming code with JsClient, and each Req method sends a request whose reply comes back through
 * the Res handler with the same code. Res14401 and Push14402 resize the master array to fit the
 * message and reuse its existing entries, then raise "HALLOFFAME_14401" for listeners. Push14406
 * updates the level of one grade in that same array, and Res14409 queues rewards and then asks for
 * 14401 again to refresh the list.
 */
using System.Collections.Generic;
using CEvent;
public class MsgHallOfFame
{
	/// <summary>
	/// Created the first time Instance is read and reused on every later read.
	/// </summary>
	protected static MsgHallOfFame _instance;
	public static MsgHallOfFame Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new MsgHallOfFame();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Must run before any request is sent, or its reply reaches no handler. Codes 14402, 14404 and
	/// 14406 arrive as pushes and have no Req method here.
	/// </summary>
	public void Init()
	{
        JsClient.instance.AddEventListener("14401", Res14401);
		JsClient.instance.AddEventListener("14403", Res14403);
		JsClient.instance.AddEventListener("14405", Res14405);
		JsClient.instance.AddEventListener("14402", Push14402);
		JsClient.instance.AddEventListener("14404", Push14404);
		JsClient.instance.AddEventListener("14406", Push14406);
		JsClient.instance.AddEventListener("14407", Res14407);
		JsClient.instance.AddEventListener("14409", Res14409);
		JsClient.instance.AddEventListener("14411", Res14411);
		JsClient.instance.AddEventListener("14413", Res14413);
	}

	/// <summary>
	/// Does the same merge as Res14401 with three differences: it ignores serverMsg.code, it does
	/// not copy power, and it reuses an item array whose length already matches instead of
	/// replacing it.
	/// </summary>
	public void Push14402(ServerMessage serverMsg)
	{
		Push14402 msg = (Push14402)serverMsg.msgBody;
		HallOfFameData hallOfFameData = ALDAREX.GameDataMgr.hallOfFameData;
		hallOfFameData.times = msg.times;
		// An empty push still stores times, but it keeps the old masterInfos and raises no event.
		if (msg.masters == null || msg.masters.Length == 0)
		{
			return;
		}
		// The array is resized to the message length and keeps existing entries by index. With 5
		// stored and 3 received, entries 0 to 2 are kept. With 2 stored and 4 received, entries 0
		// and 1 are kept and 2 and 3 are new.
		if (hallOfFameData.masterInfos == null || hallOfFameData.masterInfos.Length == 0)
		{
			hallOfFameData.masterInfos = new HallOfFameData.MasterInfo[msg.masters.Length];
		}
		else if (msg.masters.Length < hallOfFameData.masterInfos.Length)
		{
			HallOfFameData.MasterInfo[] trimmedInfos = new HallOfFameData.MasterInfo[msg.masters.Length];
			for (int i = 0; i < msg.masters.Length; i++)
			{
				trimmedInfos[i] = hallOfFameData.masterInfos[i];
			}
			hallOfFameData.masterInfos = trimmedInfos;
		}
		else if (msg.masters.Length > hallOfFameData.masterInfos.Length)
		{
			HallOfFameData.MasterInfo[] grownInfos = new HallOfFameData.MasterInfo[msg.masters.Length];
			for (int j = 0; j < msg.masters.Length; j++)
			{
				if (j < hallOfFameData.masterInfos.Length)
				{
					grownInfos[j] = hallOfFameData.masterInfos[j];
				}
				else
				{
					grownInfos[j] = new HallOfFameData.MasterInfo();
				}
			}
			hallOfFameData.masterInfos = grownInfos;
		}
		// Entry k is overwritten from message slot k, so an entry keeps its identity only if the
		// server sends masters in the same order.
		for (int k = 0; k < msg.masters.Length; k++)
		{
			if (hallOfFameData.masterInfos[k] == null)
			{
				hallOfFameData.masterInfos[k] = new HallOfFameData.MasterInfo();
			}
			hallOfFameData.masterInfos[k].grade = msg.masters[k].grade;
			hallOfFameData.masterInfos[k].rank = msg.masters[k].rank;
			hallOfFameData.masterInfos[k].baseCfg = CfgMgr.Instance.GetHallofFameBaseCfg((int)msg.masters[k].grade);
			hallOfFameData.masterInfos[k].roleid = msg.masters[k].roleID;
			hallOfFameData.masterInfos[k].roleLv = msg.masters[k].roleLv;
			hallOfFameData.masterInfos[k].name = msg.masters[k].name;
			hallOfFameData.masterInfos[k].level = msg.masters[k].level;
			hallOfFameData.masterInfos[k].heroId = msg.masters[k].heroID;
			hallOfFameData.masterInfos[k].defeat = msg.masters[k].defeat;
			if (msg.masters[k].added != null)
			{
				// The grade from the message is also used as the base id to look up the nature
				// config that scales the added stats.
				JSCHallofFameNatureCfg jSCHallofFameNatureCfg = ALDAREX.GameDataMgr.hallOfFameData.GetHallOfFameNatureCfgByBaseId((int)msg.masters[k].grade);
				if (hallOfFameData.masterInfos[k].attrInfo == null)
				{
					hallOfFameData.masterInfos[k].attrInfo = new HallOfFameData.AttrInfo();
				}
				// Each added stat is multiplied by levelup_Randadd and cast to uint, which drops
				// any fractional part. For example, attack 7 with a factor of 1.5 gives 10.5,
				// stored as 10.
				hallOfFameData.masterInfos[k].attrInfo.attack = (uint)(msg.masters[k].added.attack * jSCHallofFameNatureCfg.levelup_Randadd);
				hallOfFameData.masterInfos[k].attrInfo.hp = (uint)(msg.masters[k].added.hp * jSCHallofFameNatureCfg.levelup_Randadd);
				hallOfFameData.masterInfos[k].attrInfo.mag_def = (uint)(msg.masters[k].added.mag_def * jSCHallofFameNatureCfg.levelup_Randadd);
				hallOfFameData.masterInfos[k].attrInfo.phy_def = (uint)(msg.masters[k].added.phy_def * jSCHallofFameNatureCfg.levelup_Randadd);
			}
			// A master sent with no items keeps whatever iteminfos it already had.
			if (msg.masters[k].items == null || msg.masters[k].items.Length == 0)
			{
				continue;
			}
			// Only a length mismatch allocates a new array. With equal lengths the same array is
			// filled in place, so other references to it, such as cacheItemInfos, see the new
			// values.
			if (hallOfFameData.masterInfos[k].iteminfos == null || hallOfFameData.masterInfos[k].iteminfos.Length != msg.masters[k].items.Length)
			{
				hallOfFameData.masterInfos[k].iteminfos = new HallOfFameData.ItemInfo[msg.masters[k].items.Length];
			}
			for (int l = 0; l < msg.masters[k].items.Length; l++)
			{
				if (hallOfFameData.masterInfos[k].iteminfos[l] == null)
				{
					hallOfFameData.masterInfos[k].iteminfos[l] = new HallOfFameData.ItemInfo();
				}
				hallOfFameData.masterInfos[k].iteminfos[l].itemID = msg.masters[k].items[l].itemID;
				hallOfFameData.masterInfos[k].iteminfos[l].level = msg.masters[k].items[l].level;
			}
		}
		// Uses the same event name as Res14401, so the same listeners refresh after a push.
		CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("HALLOFFAME_14401", hallOfFameData));
	}

	public void Push14404(ServerMessage serverMsg)
	{
		Push14404 msg = (Push14404)serverMsg.msgBody;
	}

	/// <summary>
	/// Updates every master whose grade matches the push. It writes the new level to both upLevel
	/// and level and fills upLevelAttrInfo, leaving attrInfo as it was. It raises no event.
	/// </summary>
	public void Push14406(ServerMessage serverMsg = null)
	{
		Push14406 msg = (Push14406)serverMsg.msgBody;
		if (ALDAREX.GameDataMgr.hallOfFameData.masterInfos == null || ALDAREX.GameDataMgr.hallOfFameData.masterInfos.Length == 0)
		{
			return;
		}
		for (int i = 0; i < ALDAREX.GameDataMgr.hallOfFameData.masterInfos.Length; i++)
		{
			if (ALDAREX.GameDataMgr.hallOfFameData.masterInfos[i].grade == msg.grade)
			{
				JSCHallofFameNatureCfg jSCHallofFameNatureCfg = ALDAREX.GameDataMgr.hallOfFameData.GetHallOfFameNatureCfgByBaseId((int)msg.grade);
				ALDAREX.GameDataMgr.hallOfFameData.masterInfos[i].upLevel = msg.level;
				ALDAREX.GameDataMgr.hallOfFameData.masterInfos[i].level = msg.level;
				if (ALDAREX.GameDataMgr.hallOfFameData.masterInfos[i].upLevelAttrInfo == null)
				{
					ALDAREX.GameDataMgr.hallOfFameData.masterInfos[i].upLevelAttrInfo = new HallOfFameData.AttrInfo();
				}
				ALDAREX.GameDataMgr.hallOfFameData.masterInfos[i].upLevelAttrInfo.attack = (uint)(msg.added.attack * jSCHallofFameNatureCfg.levelup_Randadd);
				ALDAREX.GameDataMgr.hallOfFameData.masterInfos[i].upLevelAttrInfo.hp = (uint)(msg.added.hp * jSCHallofFameNatureCfg.levelup_Randadd);
				ALDAREX.GameDataMgr.hallOfFameData.masterInfos[i].upLevelAttrInfo.mag_def = (uint)(msg.added.mag_def * jSCHallofFameNatureCfg.levelup_Randadd);
				ALDAREX.GameDataMgr.hallOfFameData.masterInfos[i].upLevelAttrInfo.phy_def = (uint)(msg.added.phy_def * jSCHallofFameNatureCfg.levelup_Randadd);
				// Stores a reference to the current item array, not a copy. Res14401 later assigns
				// a fresh array to iteminfos, so the cache keeps the items that existed before the
				// level-up.
				ALDAREX.GameDataMgr.hallOfFameData.masterInfos[i].cacheItemInfos = ALDAREX.GameDataMgr.hallOfFameData.masterInfos[i].iteminfos;
			}
		}
	}

	public void Req14401(int type = 0)
	{
		Request14401 msg = new Request14401();
		JsClient.instance.Request("14401", msg);
	}

	public void Res14401(ServerMessage serverMsg)
	{
		// A non-zero code leaves the stored data unchanged and raises no event.
		if (serverMsg.code != 0)
			return;
		Response14401 msg = (Response14401)serverMsg.msgBody;
		HallOfFameData hallOfFameData = ALDAREX.GameDataMgr.hallOfFameData;
		hallOfFameData.times = msg.times;
		// Unlike Push14402, an empty reply still notifies listeners and refreshes the quick-sweep
		// face, so the screen can show an empty list.
		if (msg.masters == null || msg.masters.Length == 0)
		{
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("HALLOFFAME_14401", hallOfFameData));
			ALDAREX.GameDataMgr.quickSweepData.UpdateQSFace();
			return;
		}
		if (hallOfFameData.masterInfos == null || hallOfFameData.masterInfos.Length == 0)
		{
			hallOfFameData.masterInfos = new HallOfFameData.MasterInfo[msg.masters.Length];
		}
		else if (msg.masters.Length < hallOfFameData.masterInfos.Length)
		{
			HallOfFameData.MasterInfo[] trimmedInfos = new HallOfFameData.MasterInfo[msg.masters.Length];
			for (int i = 0; i < msg.masters.Length; i++)
			{
				trimmedInfos[i] = hallOfFameData.masterInfos[i];
			}
			hallOfFameData.masterInfos = trimmedInfos;
		}
		else if (msg.masters.Length > hallOfFameData.masterInfos.Length)
		{
			HallOfFameData.MasterInfo[] grownInfos = new HallOfFameData.MasterInfo[msg.masters.Length];
			for (int j = 0; j < msg.masters.Length; j++)
			{
				if (j < hallOfFameData.masterInfos.Length)
				{
					grownInfos[j] = hallOfFameData.masterInfos[j];
				}
				else
				{
					grownInfos[j] = new HallOfFameData.MasterInfo();
				}
			}
			hallOfFameData.masterInfos = grownInfos;
		}
		for (int k = 0; k < msg.masters.Length; k++)
		{
			if (hallOfFameData.masterInfos[k] == null)
			{
				hallOfFameData.masterInfos[k] = new HallOfFameData.MasterInfo();
			}
			hallOfFameData.masterInfos[k].grade = msg.masters[k].grade;
			hallOfFameData.masterInfos[k].rank = msg.masters[k].rank;
			hallOfFameData.masterInfos[k].baseCfg = CfgMgr.Instance.GetHallofFameBaseCfg((int)msg.masters[k].grade);
			hallOfFameData.masterInfos[k].roleid = msg.masters[k].roleID;
			hallOfFameData.masterInfos[k].roleLv = msg.masters[k].roleLv;
			hallOfFameData.masterInfos[k].name = msg.masters[k].name;
			hallOfFameData.masterInfos[k].level = msg.masters[k].level;
			hallOfFameData.masterInfos[k].heroId = msg.masters[k].heroID;
			hallOfFameData.masterInfos[k].defeat = msg.masters[k].defeat;
			// power is copied only on this path.
			hallOfFameData.masterInfos[k].power = msg.masters[k].power;
            if (msg.masters[k].added != null)
			{
				JSCHallofFameNatureCfg jSCHallofFameNatureCfg = ALDAREX.GameDataMgr.hallOfFameData.GetHallOfFameNatureCfgByBaseId((int)msg.masters[k].grade);
				if (hallOfFameData.masterInfos[k].attrInfo == null)
				{
					hallOfFameData.masterInfos[k].attrInfo = new HallOfFameData.AttrInfo();
				}
				hallOfFameData.masterInfos[k].attrInfo.attack = (uint)(msg.masters[k].added.attack * jSCHallofFameNatureCfg.levelup_Randadd);
				hallOfFameData.masterInfos[k].attrInfo.hp = (uint)(msg.masters[k].added.hp * jSCHallofFameNatureCfg.levelup_Randadd);
				hallOfFameData.masterInfos[k].attrInfo.mag_def = (uint)(msg.masters[k].added.mag_def * jSCHallofFameNatureCfg.levelup_Randadd);
				hallOfFameData.masterInfos[k].attrInfo.phy_def = (uint)(msg.masters[k].added.phy_def * jSCHallofFameNatureCfg.levelup_Randadd);
			}

            
			if (msg.masters[k].items == null || msg.masters[k].items.Length == 0)
			{
				continue;
			}
			// A new item array is always allocated here, even when the length matches, so each
			// slot starts out null and is filled below.
			hallOfFameData.masterInfos[k].iteminfos = new HallOfFameData.ItemInfo[msg.masters[k].items.Length];
			for (int l = 0; l < msg.masters[k].items.Length; l++)
			{
				if (hallOfFameData.masterInfos[k].iteminfos[l] == null)
				{
					hallOfFameData.masterInfos[k].iteminfos[l] = new HallOfFameData.ItemInfo();
				}
				hallOfFameData.masterInfos[k].iteminfos[l].itemID = msg.masters[k].items[l].itemID;
				hallOfFameData.masterInfos[k].iteminfos[l].level = msg.masters[k].items[l].level;
			}
		}
		CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("HALLOFFAME_14401", hallOfFameData));
		// Runs after the event, so the quick-sweep face refreshes once the listeners have seen the
		// new masters.
		ALDAREX.GameDataMgr.quickSweepData.UpdateQSFace();
	}

	public void Req14403()
	{
		Request14403 msg = new Request14403();
		JsClient.instance.Request("14403", msg);
	}
	/// <summary>
	/// Builds two fresh lists from the reply and sends both in a single event. The equip items are
	/// also mirrored into fictitiousHeroData.
	/// </summary>
	public void Res14403(ServerMessage serverMsg)
	{
		if (serverMsg.code != 0)
			return;
		Response14403 msg = (Response14403)serverMsg.msgBody;
		List<HallOfFameData.ItemInfo> itemInfos = new List<HallOfFameData.ItemInfo>();
		List<HallOfFameData.ItemInfo> equipItemInfos = new List<HallOfFameData.ItemInfo>();
		if (msg.items != null && msg.items.Length != 0)
		{
			for (int i = 0; i < msg.items.Length; i++)
			{
				HallOfFameData.ItemInfo itemInfo = new HallOfFameData.ItemInfo();
				itemInfo.itemID = msg.items[i].itemID;
				itemInfo.level = msg.items[i].level;
				itemInfos.Add(itemInfo);
			}
		}
		// Cleared before any check on equipItems, so a reply with no equip items leaves the list
		// empty rather than holding the entries from an earlier reply.
		ALDAREX.GameDataMgr.playerData.fictitiousHeroData.Clear();
		if (msg.equipItems != null && msg.equipItems.Length != 0)
		{
			for (int j = 0; j < msg.equipItems.Length; j++)
			{
				HallOfFameData.ItemInfo equipItemInfo = new HallOfFameData.ItemInfo();
				equipItemInfo.itemID = msg.equipItems[j].itemID;
				equipItemInfo.level = msg.equipItems[j].level;
				equipItemInfos.Add(equipItemInfo);
				// Each equip item adds exactly one FictitiousHeroData entry, in the same order as
				// equipItemInfos.
				ALDAREX.GameDataMgr.playerData.fictitiousHeroData.Add(new FictitiousHeroData(equipItemInfo));
			}
		}
		CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("HALLOFGAMECHALLENGE_14403", itemInfos, equipItemInfos));
	}

	public void Req14405()
	{
		Request14405 msg = new Request14405();
		JsClient.instance.Request("14405", msg);
	}

	public void Res14405(ServerMessage serverMsg)
	{
		if (serverMsg.code != 0)
			return;
	}

	public void Req14407(object[] ids)
	{
		Request14407 msg = new Request14407();
		// The caller's array is assigned as it is, with no filtering.
		msg.itemIDs = ids;
		JsClient.instance.Request("14407", msg);
	}

	public void Res14407(ServerMessage serverMsg)
	{
		if (serverMsg.code != 0)
			return;
	}

	public void Req14409(uint grade)
	{
		Request14409 msg = new Request14409();
		msg.grade=(grade);
		JsClient.instance.Request("14409", msg);
	}
	/// <summary>
	/// Adds each returned item with its count to the pending rewards, opens the rewards face to
	/// show them, and then asks for 14401 so the master list reflects the claim.
	/// </summary>
	public void Res14409(ServerMessage serverMsg)
	{
		if (serverMsg.code != 0)
			return;
		Response14409 msg = (Response14409)serverMsg.msgBody;

        for (int i = 0; i < msg.items.Length; i++)
		{
			PropUnit propUnit = new PropUnit();
			propUnit.id = msg.items[i].itemID;
			propUnit.num = msg.items[i].itemNum;
			ALDAREX.GameDataMgr.propData.AddRewardsList(propUnit);
		}


        ALDAREX.FaceCenter.OpenRewardsFace();
        Req14401();
    }

	public void Req14411()
	{
		Request14411 msg = new Request14411();
		JsClient.instance.Request("14411", msg);
	}

	public void Res14411(ServerMessage serverMsg)
	{
		if (serverMsg.code != 0)
			return;
	}
	public void Req14413()
	{
		Request14413 msg = new Request14413();
		JsClient.instance.Request("14413", msg);
	}
	/// <summary>
	/// A failed reply closes the hall-of-fame reward face. A successful one passes the item id,
	/// count and NeedGold to "HALLOFFAME_14413" listeners and leaves the face open.
	/// </summary>
	public void Res14413(ServerMessage serverMsg)
	{
		if (serverMsg.code != 0)
        {
			ALDAREX.FaceCenter.CloseHallOfFameRewardFaceMdt();
		}
		else
		{
			Response14413 msg = (Response14413)serverMsg.msgBody;
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("HALLOFFAME_14413", msg.itemID, msg.itemNum, msg.NeedGold));
		}
	}
}
