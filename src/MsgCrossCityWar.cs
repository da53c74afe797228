/*
 * Connects the cross-city war and cross-server boss screens to the server. Each Req method builds
 * a numbered request and sends it through JsClient. Init registers the matching Res handler under
 * the same message ID. Handlers check the response code, copy the payload into the shared
 * CrossCityWarData or HaremData objects cached in Init, and then dispatch a ZEvent so panels can
 * redraw. Most city responses carry one full city record, which AnalysisCity and AnalysisHero
 * write into the cached BigMapCityUnit for that city ID. Init must run before any request is sent,
 * because the data references and listeners are set only there.
 */
using ZMG;
public class MsgCrossCityWar
{
	protected static MsgCrossCityWar _instance;

	/// <summary>
	/// Set only in Init. Until then it is null, so any handler, or any request that reads
	/// ourPlayerData for a formation, would fail if used before Init.
	/// </summary>
	private CrossCityWarData data;
	/// <summary>
	/// Holds the boss list, the boss attack ranking and attack counts for the boss half of this
	/// class, and is also set only in Init.
	/// </summary>
	private HaremData haremData;

	public static MsgCrossCityWar Instance
	{
		get
		{
			// The single instance is created on first access, with no locking. It does not
			// register any listeners by itself; Init has to be called separately.
			if (_instance == null)
			{
				_instance = new MsgCrossCityWar();
			}
			return _instance;
		}
	}

	public void Init()
    {
		data = ALDAREX.GameDataMgr.crossCityWarData;
		haremData = ALDAREX.GameDataMgr.haremData;

		// Each handler is keyed by the same string ID its request is sent with. For example, the
		// reply to the request sent under "15871" arrives at ResCrossCityWarInto.
		JsClient.instance.AddEventListener("15871", ResCrossCityWarInto);
		JsClient.instance.AddEventListener("15873", ResCrossCityWarInfo);
		JsClient.instance.AddEventListener("15875", ResCrossCityWarCityInfo);
		JsClient.instance.AddEventListener("15877", ResCrossCityWarOccupy);
		JsClient.instance.AddEventListener("15879", ResCrossCityWarFight);
		JsClient.instance.AddEventListener("15881", ResCrossCityWarFightEnd);
		JsClient.instance.AddEventListener("15883", ResCrossCityWarAdjust);
		JsClient.instance.AddEventListener("15885", ResCrossCityWarMoreTimet);
		JsClient.instance.AddEventListener("15887", ResCrossCityWarGiveUpCity);
		JsClient.instance.AddEventListener("15889", ResCrossCityWarRankInfo);
		JsClient.instance.AddEventListener("15891", ResCrossCityWarCityBuyFog);
		JsClient.instance.AddEventListener("15893", ResCrossCityWarCityBuyRobTime);
		JsClient.instance.AddEventListener("15895", ResCrossCityWarCityBuffList);
		JsClient.instance.AddEventListener("15897", ResCrossCityWarCityRewardBuff);
		JsClient.instance.AddEventListener("15899", ResCrossCityWarAegisTime);

		JsClient.instance.AddEventListener("16821", ResCrossServiceIsOpen);
		JsClient.instance.AddEventListener("16823", ResBossInfo); // 响应世界Boss 页面数据
		// 16824 has no matching Req method in this class. PushBossInfo handles boss updates that
		// the server sends on its own.
		JsClient.instance.AddEventListener("16824", PushBossInfo);
		JsClient.instance.AddEventListener("16825", ResAttackBossInfo); // 响应攻击Boss页面信息
		JsClient.instance.AddEventListener("16827", ResAttackBoss); // 响应攻打Boss开始战斗
		JsClient.instance.AddEventListener("16829", ResAttackBossFin); // 响应攻打Boss战斗结果
		JsClient.instance.AddEventListener("16831", ResBuyAttackTimes); // 响应购买攻打Boss次数
	}

	public void ReqCrossCityWarInto()
	{
		Request15871 request15871 = new Request15871();
		JsClient.instance.Request("15871", request15871);
	}

	public void ResCrossCityWarInto(ServerMessage serverMsg)
	{
		if(serverMsg.code == 0)
		{
			Response15871 msg = (Response15871)serverMsg.msgBody;
			// Remaining attempts are derived from the local cap rather than sent by the server.
			// For example, MaxNum 5 and robTimes 2 give surplusNum 3.
			data.surplusNum = data.MaxNum - (int)msg.robTimes;
			data.extraRobTimes = (int)msg.extraRobTimes;
			data.isGetBeauty = (int)msg.isGetBeauty;
			ALDAREX.FaceCenter.OpenCrossCityWarFace();
			// Cleared after the face opens, whereas ResCrossCityWarFight sets it to true just
			// before entering a battle.
			data.isCrossCity = false;
		}
	}

	public void ReqCrossCityWarInfo()
	{
		Request15873 request15873 = new Request15873();
		JsClient.instance.Request("15873", request15873);
	}

	public void ResCrossCityWarInfo(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0)
		{
			Response15873 msg = (Response15873)serverMsg.msgBody;

			// Takes a snapshot of the hero IDs in the player's own cities before applying the
			// update. After the update the same string is built again, and the two are compared to
			// decide whether the player's data must be refreshed.
			data.SetSelfCityList();
			string oldHeroIDs = "";
			for (int j = 0;j < data.selfCityList.Count; j ++)
            {
				for (int k = 0; k < data.selfCityList[j].heroMapArr.Length; k ++)
                {
					// IDs are joined with no separator. For example, heroes 12, 0 and 7 give
					// "1207".
					oldHeroIDs = oldHeroIDs + data.selfCityList[j].heroMapArr[k].heroID;
					if(data.selfCityList[j].heroMapArr[k].heroID > 0)
                    {
						 HeroUnit hu = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)data.selfCityList[j].heroMapArr[k].heroID);
						 // A garrisoned hero whose local state is 3 or lower appends "error" to
						 // the old snapshot only. The new snapshot never contains that text, so
						 // isRefresh becomes true. This assumes GetHeroUnit returns a unit for
						 // every positive ID.
						 if((int)hu.state <= 3)
                        {
							oldHeroIDs = oldHeroIDs + "error";
                        }
					}
                }
            }

			// Each entry updates the cached city with the same ID. Cities missing from mapData
			// keep their previous values.
			for (int i = 0; i < msg.mapData.Length; i ++)
            {
				BigMapCityUnit unit = data.mapCityDic[(int)msg.mapData[i].cityID];
				AnalysisCity(unit, msg.mapData[i].seasonID, msg.mapData[i].groupID, msg.mapData[i].cityID, msg.mapData[i].roleID, msg.mapData[i].roleName, msg.mapData[i].unionID, msg.mapData[i].unionName, msg.mapData[i].extendType, msg.mapData[i].currentExtendType, msg.mapData[i].icon, msg.mapData[i].robTime, msg.mapData[i].serverID, msg.mapData[i].lv, msg.mapData[i].head, msg.mapData[i].headFrame, msg.mapData[i].fog);
				// If the entry carries heroes, the garrison is rebuilt from them. If it carries
				// none, the garrison is cleared, unless that city is the one currently shown in
				// the open info panel; that city keeps its existing hero list.
				if (msg.mapData[i].heroMap != null)
				{
					unit.ResetHero();
					for (int j = 0; j < msg.mapData[i].heroMap.Length; j++)
					{
						// Positions are 1-based, so position 1 fills heroMapArr[0]. A position of
						// 0, or one beyond the array length, would index out of range.
						HeroMapUnit heroU = unit.heroMapArr[msg.mapData[i].heroMap[j].position - 1];
						AnalysisHero(heroU, msg.mapData[i].heroMap[j].position, msg.mapData[i].heroMap[j].heroID, msg.mapData[i].heroMap[j].name, msg.mapData[i].heroMap[j].power, msg.mapData[i].heroMap[j].lv, msg.mapData[i].heroMap[j].starLevel, msg.mapData[i].heroMap[j].evolveLevel, msg.mapData[i].heroMap[j].awakeLv, msg.mapData[i].heroMap[j].belongCity);
					}
				}
                else if(!ALDAREX.UIMgr.isOpenFace(PanelID.CrossCityWarInfoFace) || data.curCityUnit == null || data.curCityUnit.cityID != msg.mapData[i].cityID)
                {
					unit.ResetHero();
				}
				// UpdateData runs after both the city fields and the heroes are written, so it
				// sees the complete record.
				unit.UpdateData();
			}
			// The own-city list is rebuilt after all cities are updated, because ownership may
			// have changed in this message.
			data.SetSelfCityList();
			string newHeroIDs = "";
			for (int j = 0; j < data.selfCityList.Count; j++)
			{
				for (int k = 0; k < data.selfCityList[j].heroMapArr.Length; k++)
				{
					newHeroIDs = newHeroIDs + data.selfCityList[j].heroMapArr[k].heroID;
				}
			}
			bool isRefresh = newHeroIDs != oldHeroIDs;
			// Passes true only when the garrison snapshot changed, or when a hero forced a
			// mismatch through the "error" marker above.
			data.SetSelfPlayerDate(isRefresh);
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CROSSCITYWAR_UPDATE_FACE"));
        }
        else if(serverMsg.code == 51001)//已被踢出公会 刷新状态
        {
			ALDAREX.FaceCenter.CloseCrossCityWarFace();
        }
	}

	public void ReqCrossCityWarCityInfo(int cityID)
    {
		Request15875 request15875 = new Request15875();
		request15875.cityID =  (uint)cityID;
		JsClient.instance.Request("15875", request15875);
	}

	public void ResCrossCityWarCityInfo(ServerMessage serverMsg)
    {
		if(serverMsg.code == 0)
        {
			Response15875 msg = (Response15875)serverMsg.msgBody;
			BigMapCityUnit unit = data.mapCityDic[(int)msg.cityData.cityID];
			AnalysisCity(unit, msg.cityData.seasonID, msg.cityData.groupID, msg.cityData.cityID, msg.cityData.roleID, msg.cityData.roleName, msg.cityData.unionID, msg.cityData.unionName, msg.cityData.extendType, msg.cityData.currentExtendType, msg.cityData.icon, msg.cityData.robTime, msg.cityData.serverID, msg.cityData.lv, msg.cityData.head, msg.cityData.headFrame, msg.cityData.fog);
			// ResetHero runs before the null check, so a city that arrives without heroMap ends
			// with an empty garrison. This differs from the bulk update, which can keep the
			// displayed city's heroes.
			unit.ResetHero();
			if (msg.cityData.heroMap != null)
			{
				for (int j = 0; j < msg.cityData.heroMap.Length; j++)
				{
					HeroMapUnit heroU = unit.heroMapArr[msg.cityData.heroMap[j].position - 1];
					AnalysisHero(heroU, msg.cityData.heroMap[j].position, msg.cityData.heroMap[j].heroID, msg.cityData.heroMap[j].name, msg.cityData.heroMap[j].power, msg.cityData.heroMap[j].lv, msg.cityData.heroMap[j].starLevel, msg.cityData.heroMap[j].evolveLevel, msg.cityData.heroMap[j].awakeLv, msg.cityData.heroMap[j].belongCity);
				}
			}
			unit.UpdateData();
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CROSSCITYWAR_UPDATE_FACE"));
		}
	}

	public void ReqCrossCityWarOccupy(int cityID)
    {
		Request15877 request15877 = new Request15877();
		request15877.cityID = (uint)cityID;
		// The player's current formation is sent as the garrison. The same encoding is repeated in
		// the fight, fight-end and adjust requests.
		Fighting[] fightings = data.ourPlayerData.GetAllFightings();
		request15877.heroIDPosMap = new Request15877.IDPos[fightings.Length];
		for(int i = 0;i < fightings.Length; i++)
        {
			request15877.heroIDPosMap[i] = new Request15877.IDPos();
			request15877.heroIDPosMap[i].heroID = (uint)fightings[i].heroID;
			// Flattens team and slot into one position, assuming four slots per team. For example,
			// team 2, location 3 gives (2-1)*4+3 = 7, and the reply handler stores that hero at
			// heroMapArr[6].
			request15877.heroIDPosMap[i].pos = (fightings[i].team - 1) * 4 + fightings[i].location;
        }
		JsClient.instance.Request("15877", request15877);
	}

	public void ResCrossCityWarOccupy(ServerMessage serverMsg)
    {
		if(serverMsg.code == 0)
        {
			Response15877 msg = (Response15877)serverMsg.msgBody;
			BigMapCityUnit unit = data.mapCityDic[(int)msg.cityData.cityID];
			AnalysisCity(unit, msg.cityData.seasonID, msg.cityData.groupID, msg.cityData.cityID, msg.cityData.roleID, msg.cityData.roleName, msg.cityData.unionID, msg.cityData.unionName, msg.cityData.extendType, msg.cityData.currentExtendType, msg.cityData.icon, msg.cityData.robTime, msg.cityData.serverID, msg.cityData.lv, msg.cityData.head, msg.cityData.headFrame, msg.cityData.fog);
			unit.ResetHero();
			if (msg.cityData.heroMap != null)
			{
				for (int j = 0; j < msg.cityData.heroMap.Length; j++)
				{
					HeroMapUnit heroU = unit.heroMapArr[msg.cityData.heroMap[j].position - 1];
					AnalysisHero(heroU, msg.cityData.heroMap[j].position, msg.cityData.heroMap[j].heroID, msg.cityData.heroMap[j].name, msg.cityData.heroMap[j].power, msg.cityData.heroMap[j].lv, msg.cityData.heroMap[j].starLevel, msg.cityData.heroMap[j].evolveLevel, msg.cityData.heroMap[j].awakeLv, msg.cityData.heroMap[j].belongCity);
				}
			}
			unit.UpdateData();
        }
		// The fighting face is closed whatever the response code, so a failed occupy also leaves
		// that screen.
		ALDAREX.FaceCenter.CloseCrossCityWarFightingFace();
	}

	public void ReqCrossCityWarFight(int cityID)
    {
		Request15879 request15879 = new Request15879();
		request15879.cityID = (uint)cityID;
		Fighting[] fightings = data.ourPlayerData.GetAllFightings();
		request15879.heroIDPosMap = new Request15879.IDPos[fightings.Length];
		for (int i = 0; i < fightings.Length; i++)
		{
			request15879.heroIDPosMap[i] = new Request15879.IDPos();
			request15879.heroIDPosMap[i].heroID = (uint)fightings[i].heroID;
			request15879.heroIDPosMap[i].pos = (fightings[i].team - 1) * 4 + fightings[i].location;
		}
		JsClient.instance.Request("15879", request15879);
	}

	public void ResCrossCityWarFight(ServerMessage serverMsg)
    {
		if (serverMsg.code == 0)
		{
			Response15879 msg = (Response15879)serverMsg.msgBody;
			BigMapCityUnit unit = data.mapCityDic[(int)msg.cityData.cityID];
			AnalysisCity(unit, msg.cityData.seasonID, msg.cityData.groupID, msg.cityData.cityID, msg.cityData.roleID, msg.cityData.roleName, msg.cityData.unionID, msg.cityData.unionName, msg.cityData.extendType, msg.cityData.currentExtendType, msg.cityData.icon, msg.cityData.robTime, msg.cityData.serverID, msg.cityData.lv, msg.cityData.head, msg.cityData.headFrame, msg.cityData.fog);
			unit.ResetHero();
			if (msg.cityData.heroMap != null)
			{
				for (int j = 0; j < msg.cityData.heroMap.Length; j++)
				{
					HeroMapUnit heroU = unit.heroMapArr[msg.cityData.heroMap[j].position - 1];
					// Unlike the other handlers, this one sets belongCity to the city being fought
					// over rather than the value in each hero entry.
					AnalysisHero(heroU, msg.cityData.heroMap[j].position, msg.cityData.heroMap[j].heroID, msg.cityData.heroMap[j].name, msg.cityData.heroMap[j].power, msg.cityData.heroMap[j].lv, msg.cityData.heroMap[j].starLevel, msg.cityData.heroMap[j].evolveLevel, msg.cityData.heroMap[j].awakeLv, msg.cityData.cityID);
					// Only this handler copies heavenStars into godStarLv. The other city handlers
					// leave that field unchanged.
					uint godStarLv = msg.cityData.heroMap[j].heavenStars;
					heroU.godStarLv = (int)godStarLv;
				}
			}
			unit.UpdateData();

			// The defender's buffs are appended to the city's buffList. Each entry gets both id
			// and eventtype from buffType, and UpdateUnit is called once the fields are filled.
			if(msg.defBuffData != null)
            {
				for(int i = 0; i < msg.defBuffData.Length; i ++)
                {
					CrossCityBuffUnit crossBuff = new CrossCityBuffUnit();
					crossBuff.buffID = msg.defBuffData[i].buffID;
					crossBuff.id = (int)msg.defBuffData[i].buffType;
					crossBuff.eventtype = (int)msg.defBuffData[i].buffType;
					crossBuff.lastTime = (int)msg.defBuffData[i].buffEndTime;
					crossBuff.positonID = (int)msg.defBuffData[i].buffPosition;
					crossBuff.count = (int)msg.defBuffData[i].time;
					crossBuff.UpdateUnit();
					unit.buffList.Add(crossBuff);
				}
            }

			// Passes the defending heroes to the war data so the fight can be built from them.
			data.UpdatePlayerInFight(unit.cityID, msg.cityData.heroMap);

			// These flags are set before EnterCheckPoint, so they are already in place when the
			// level starts.
			ALDAREX.GameDataMgr.crossCityWarData.isCrossCity = true;
			ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5 = false;
			// Both sides are revived first, so neither side starts the battle with heroes left
			// dead from an earlier fight.
			data.ourPlayerData.ReliveHeros();
			data.enemyPlayerData.ReliveHeros();
			// Picks a random checkpoint from the checkpoint list of big type 23. The chosen ID is
			// kept in checkPointId, and that level is then entered.
			uint checkPointId = ALDAREX.GameDataMgr.levelData.GetRandomIdByList(ALDAREX.GameDataMgr.levelData.GetCheckpointCfgListByBigType(23));
			data.checkPointId = (int)checkPointId;
			ALDAREX.LevelMgr.EnterCheckPoint(checkPointId, "", COUNTRY.NONE, OFFICE_NAME.NONE, "", 0u, 0u, "", false, FunctionFightType.FFT_None);
		}
	}

	public void ReqCrossCityWarFightEnd(int cityID,int result)
    {
		Request15881 request15881 = new Request15881();
		request15881.cityID = (uint)cityID;
		request15881.result = (uint)result;
		Fighting[] fightings = data.ourPlayerData.GetAllFightings();
		request15881.heroIDPosMap = new Request15881.IDPos[fightings.Length];
		for (int i = 0; i < fightings.Length; i++)
		{
			request15881.heroIDPosMap[i] = new Request15881.IDPos();
			request15881.heroIDPosMap[i].heroID = (uint)fightings[i].heroID;
			request15881.heroIDPosMap[i].pos = (fightings[i].team - 1) * 4 + fightings[i].location;
		}
		JsClient.instance.Request("15881", request15881);
	}

	public void ResCrossCityWarFightEnd(ServerMessage serverMsg)
    {
		if (serverMsg.code == 0)
        {
			Response15881 msg = (Response15881)serverMsg.msgBody;
			// serverMsg.self is the request that produced this reply. Its result value is
			// forwarded in the arena result event after the city is updated.
			Request15881 self = (Request15881)serverMsg.self;
			BigMapCityUnit unit = data.mapCityDic[(int)msg.cityData.cityID];
			AnalysisCity(unit, msg.cityData.seasonID, msg.cityData.groupID, msg.cityData.cityID, msg.cityData.roleID, msg.cityData.roleName, msg.cityData.unionID, msg.cityData.unionName, msg.cityData.extendType, msg.cityData.currentExtendType, msg.cityData.icon, msg.cityData.robTime, msg.cityData.serverID, msg.cityData.lv, msg.cityData.head, msg.cityData.headFrame, msg.cityData.fog);
			unit.ResetHero();
			if (msg.cityData.heroMap != null)
			{
				for (int j = 0; j < msg.cityData.heroMap.Length; j++)
				{
					HeroMapUnit heroU = unit.heroMapArr[msg.cityData.heroMap[j].position - 1];
					AnalysisHero(heroU, msg.cityData.heroMap[j].position, msg.cityData.heroMap[j].heroID, msg.cityData.heroMap[j].name, msg.cityData.heroMap[j].power, msg.cityData.heroMap[j].lv, msg.cityData.heroMap[j].starLevel, msg.cityData.heroMap[j].evolveLevel, msg.cityData.heroMap[j].awakeLv, msg.cityData.heroMap[j].belongCity);
				}
			}
			unit.UpdateData();

			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("PVP_ArenaResult_15005", self.result, 0, 0, 0u));
		}
        else if(serverMsg.code == 50017)
        {
			// For code 50017 the same result event is sent with result 0, without touching any
			// city data.
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("PVP_ArenaResult_15005", 0u, 0, 0, 0u));
		}
	}

	public void ReqCrossCityWarAdjust(int cityID)
    {
		Request15883 request15883 = new Request15883();
		request15883.cityID = (uint)cityID;
		Fighting[] fightings = data.ourPlayerData.GetAllFightings();
		request15883.heroIDPosMap = new Request15883.IDPos[fightings.Length];
		for (int i = 0; i < fightings.Length; i++)
		{
			request15883.heroIDPosMap[i] = new Request15883.IDPos();
			request15883.heroIDPosMap[i].heroID = (uint)fightings[i].heroID;
			request15883.heroIDPosMap[i].pos = (fightings[i].team - 1) * 4 + fightings[i].location;
		}
		JsClient.instance.Request("15883", request15883);
	}

	public void ResCrossCityWarAdjust(ServerMessage serverMsg)
    {
		if (serverMsg.code == 0)
		{
			Response15883 msg = (Response15883)serverMsg.msgBody;
		    BigMapCityUnit unit = data.mapCityDic[(int)msg.cityData.cityID];
			AnalysisCity(unit, msg.cityData.seasonID, msg.cityData.groupID, msg.cityData.cityID, msg.cityData.roleID, msg.cityData.roleName, msg.cityData.unionID, msg.cityData.unionName, msg.cityData.extendType, msg.cityData.currentExtendType, msg.cityData.icon, msg.cityData.robTime, msg.cityData.serverID, msg.cityData.lv, msg.cityData.head, msg.cityData.headFrame, msg.cityData.fog);
			unit.ResetHero();
			if (msg.cityData.heroMap != null)
			{
				for (int j = 0; j < msg.cityData.heroMap.Length; j++)
				{
					HeroMapUnit heroU = unit.heroMapArr[msg.cityData.heroMap[j].position - 1];
					AnalysisHero(heroU, msg.cityData.heroMap[j].position, msg.cityData.heroMap[j].heroID, msg.cityData.heroMap[j].name, msg.cityData.heroMap[j].power, msg.cityData.heroMap[j].lv, msg.cityData.heroMap[j].starLevel, msg.cityData.heroMap[j].evolveLevel, msg.cityData.heroMap[j].awakeLv, msg.cityData.heroMap[j].belongCity);
				}
			}
			unit.UpdateData();
		}
	}

	public void ReqCrossCityWarMoreTime(int cityID,int extendType)
    {
		Request15885 request15885 = new Request15885();
		request15885.cityID = (uint)cityID;
		// extendType is sent as given. The reply's extendType and currentExtendType are stored on
		// the city through AnalysisCity.
		request15885.extendType = (uint)extendType;
		JsClient.instance.Request("15885", request15885);
	}

	public void ResCrossCityWarMoreTimet(ServerMessage serverMsg)
    {
		if (serverMsg.code == 0)
		{
			Response15885 msg = (Response15885)serverMsg.msgBody;
		    BigMapCityUnit unit = data.mapCityDic[(int)msg.cityData.cityID];
			AnalysisCity(unit, msg.cityData.seasonID, msg.cityData.groupID, msg.cityData.cityID, msg.cityData.roleID, msg.cityData.roleName, msg.cityData.unionID, msg.cityData.unionName, msg.cityData.extendType, msg.cityData.currentExtendType, msg.cityData.icon, msg.cityData.robTime, msg.cityData.serverID, msg.cityData.lv, msg.cityData.head, msg.cityData.headFrame, msg.cityData.fog);
			unit.ResetHero();
			if (msg.cityData.heroMap != null)
			{
				for (int j = 0; j < msg.cityData.heroMap.Length; j++)
				{
					HeroMapUnit heroU = unit.heroMapArr[msg.cityData.heroMap[j].position - 1];
					AnalysisHero(heroU, msg.cityData.heroMap[j].position, msg.cityData.heroMap[j].heroID, msg.cityData.heroMap[j].name, msg.cityData.heroMap[j].power, msg.cityData.heroMap[j].lv, msg.cityData.heroMap[j].starLevel, msg.cityData.heroMap[j].evolveLevel, msg.cityData.heroMap[j].awakeLv, msg.cityData.heroMap[j].belongCity);
				}
			}
			unit.UpdateData();
		}
		// The update event is dispatched whatever the response code, so panels redraw even when
		// the request failed.
		CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CROSSCITYWAR_UPDATE_FACE"));
	}

	public void ReqCrossCityWarGiveUpCity(int cityID)
    {
		Request15887 request15887 = new Request15887();
		request15887.cityID = (uint)cityID;
		JsClient.instance.Request("15887", request15887);
	}

	public void ResCrossCityWarGiveUpCity(ServerMessage serverMsg)
    {
		if (serverMsg.code == 0)
		{ 
			Response15887 msg = (Response15887)serverMsg.msgBody;
		    BigMapCityUnit unit = data.mapCityDic[(int)msg.cityData.cityID];
			AnalysisCity(unit, msg.cityData.seasonID, msg.cityData.groupID, msg.cityData.cityID, msg.cityData.roleID, msg.cityData.roleName, msg.cityData.unionID, msg.cityData.unionName, msg.cityData.extendType, msg.cityData.currentExtendType, msg.cityData.icon, msg.cityData.robTime, msg.cityData.serverID, msg.cityData.lv, msg.cityData.head, msg.cityData.headFrame, msg.cityData.fog);
			unit.ResetHero();
			if (msg.cityData.heroMap != null)
			{
				for (int j = 0; j < msg.cityData.heroMap.Length; j++)
				{
					HeroMapUnit heroU = unit.heroMapArr[msg.cityData.heroMap[j].position - 1];
					AnalysisHero(heroU, msg.cityData.heroMap[j].position, msg.cityData.heroMap[j].heroID, msg.cityData.heroMap[j].name, msg.cityData.heroMap[j].power, msg.cityData.heroMap[j].lv, msg.cityData.heroMap[j].starLevel, msg.cityData.heroMap[j].evolveLevel, msg.cityData.heroMap[j].awakeLv, msg.cityData.heroMap[j].belongCity);
				}
			}
			unit.UpdateData();

			// Always passes true, unlike the bulk info handler, which passes true only when the
			// garrison snapshot changed.
			data.SetSelfPlayerDate(true);
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CROSSCITYWAR_UPDATE_FACE"));
			ALDAREX.FaceCenter.CloseCrossCityWarInfoFace();
			// Requests the buff list one second later instead of right away. The info face has
			// already been closed by then.
			BehaviourUtil.DelayCall(1.0f, () =>
			{
				ReqCrossCityWarCityBuffList();
			});
		}
	}

	public void ReqCrossCityWarRankInfo()
    {
		Request15889 request15889 = new Request15889();
		JsClient.instance.Request("15889", request15889);
	}

	public void ResCrossCityWarRankInfo(ServerMessage serverMsg)
    {
		if (serverMsg.code == 0)
		{
			Response15889 msg = (Response15889)serverMsg.msgBody;
			if (msg.roleList != null)
			{
				// Existing rank objects are reused when the count matches. The list is rebuilt
				// with new empty entries only when the number of rows changes, so the loop below
				// can index up to roleList.Length - 1.
				if (data.unionRankList.Count != msg.roleList.Length)
				{
					data.unionRankList.Clear();
					for (int i = 0; i < msg.roleList.Length; i++)
					{
						CityGuildRankUnit rankUnit = new CityGuildRankUnit();
						data.unionRankList.Add(rankUnit);
					}
				}
				// The player's own union rank is read only inside this branch. When roleList is
				// null, selfUnionRank keeps its previous values.
				data.selfUnionRank.unionID = (int)msg.rank.unionID;
				data.selfUnionRank.unionName = msg.rank.unionName;
				data.selfUnionRank.prosperity = (int)msg.rank.prosperity;
				data.selfUnionRank.rank = (int)msg.rank.rank;
				for (int i = 0; i < msg.roleList.Length; i++)
                {
					
					data.unionRankList[i].unionID = (int)msg.roleList[i].unionID;
					data.unionRankList[i].unionName = msg.roleList[i].unionName;
					data.unionRankList[i].prosperity = (int)msg.roleList[i].prosperity;
					data.unionRankList[i].rank = (int)msg.roleList[i].rank;
				}
			}
            else
            {
				// A null roleList empties the ranking, and the update event below is still
				// dispatched.
				data.unionRankList.Clear();
            }
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CROSSCITYWAR_UPDATE_FACE"));
		}
	}

	public void ReqCrossCityWarCityBuyFog(int cityID)
    {
		Request15891 request15891 = new Request15891();
		request15891.cityID = (uint)cityID;
		JsClient.instance.Request("15891", request15891);
	}

	public void ResCrossCityWarCityBuyFog(ServerMessage serverMsg)
    {
		if (serverMsg.code == 0)
		{
			Response15891 msg = (Response15891)serverMsg.msgBody;
			BigMapCityUnit unit = data.mapCityDic[(int)msg.cityData.cityID];
			AnalysisCity(unit, msg.cityData.seasonID, msg.cityData.groupID, msg.cityData.cityID, msg.cityData.roleID, msg.cityData.roleName, msg.cityData.unionID, msg.cityData.unionName, msg.cityData.extendType, msg.cityData.currentExtendType, msg.cityData.icon, msg.cityData.robTime, msg.cityData.serverID, msg.cityData.lv, msg.cityData.head, msg.cityData.headFrame, msg.cityData.fog);
			unit.ResetHero();
			if (msg.cityData.heroMap != null)
			{
				for (int j = 0; j < msg.cityData.heroMap.Length; j++)
				{
					HeroMapUnit heroU = unit.heroMapArr[msg.cityData.heroMap[j].position - 1];
					AnalysisHero(heroU, msg.cityData.heroMap[j].position, msg.cityData.heroMap[j].heroID, msg.cityData.heroMap[j].name, msg.cityData.heroMap[j].power, msg.cityData.heroMap[j].lv, msg.cityData.heroMap[j].starLevel, msg.cityData.heroMap[j].evolveLevel, msg.cityData.heroMap[j].awakeLv, msg.cityData.heroMap[j].belongCity);
				}
			}
			unit.UpdateData();

			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CROSSCITYWAR_UPDATE_FACE"));
		}
	}

	public void ReqCrossCityWarCityBuyRobTime(int cityID)
    {
		Request15893 request15893 = new Request15893();
		// The request is sent with no fields set. The reply carries only the new extra attempt
		// count.
		JsClient.instance.Request("15893", request15893);
	}

	public void ResCrossCityWarCityBuyRobTime(ServerMessage serverMsg)
    {
		if (serverMsg.code == 0)
		{
			Response15893 msg = (Response15893)serverMsg.msgBody;
			data.extraRobTimes = (int)msg.extraRobTimes;

			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CROSSCITYWAR_UPDATE_FACE"));
		}
	}

	public void ReqCrossCityWarCityBuffList()
    {
		Request15895 request15895 = new Request15895();
		JsClient.instance.Request("15895", request15895);
	}

	public void ResCrossCityWarCityBuffList(ServerMessage serverMsg)
    {
		if (serverMsg.code == 0)
		{
			// Both lists are cleared before parsing, so a reply without a body, or with null
			// arrays, leaves both empty and the face redraws with no buffs.
			data.mapBuffList.Clear();
			data.buffList.Clear();
			Response15895 msg = (Response15895)serverMsg.msgBody;
			// refreshBuffs fill mapBuffList, and buffs fill buffList. Each list is built the same
			// way, with id and eventtype both taken from buffType.
			if(serverMsg.hasMsgbody && msg.refreshBuffs != null)
            {
				for (int i = 0; i < msg.refreshBuffs.Length; i++)
				{
					CrossCityBuffUnit crossBuff = new CrossCityBuffUnit();
					crossBuff.buffID = msg.refreshBuffs[i].buffID;
					crossBuff.id = (int)msg.refreshBuffs[i].buffType;
					crossBuff.eventtype = (int)msg.refreshBuffs[i].buffType;
					crossBuff.lastTime = (int)msg.refreshBuffs[i].buffEndTime;
					crossBuff.positonID = (int)msg.refreshBuffs[i].buffPosition;
					crossBuff.count = (int)msg.refreshBuffs[i].time;
					crossBuff.UpdateUnit();
					data.mapBuffList.Add(crossBuff);
				}
			}
			if (serverMsg.hasMsgbody && msg.buffs != null)
			{
				for (int i = 0; i < msg.buffs.Length; i++)
                {
					CrossCityBuffUnit crossBuff = new CrossCityBuffUnit();
					crossBuff.buffID = msg.buffs[i].buffID;
					crossBuff.id = (int)msg.buffs[i].buffType;
					crossBuff.eventtype = (int)msg.buffs[i].buffType;
					crossBuff.lastTime = (int)msg.buffs[i].buffEndTime;
					crossBuff.positonID = (int)msg.buffs[i].buffPosition;
					crossBuff.count = (int)msg.buffs[i].time;
					crossBuff.UpdateUnit();
					data.buffList.Add(crossBuff);
				}
			}
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CROSSCITYWAR_UPDATE_FACE"));
		}
	}

	public void ReqCrossCityWarCityRewardBuff(string buffID)
    {
		Request15897 request15897 = new Request15897();
		request15897.buffID = buffID;
		JsClient.instance.Request("15897", request15897);
	}

	public void ResCrossCityWarCityRewardBuff(ServerMessage serverMsg)
    {
		if (serverMsg.code == 0)
		{ 
			Response15897 msg = (Response15897)serverMsg.msgBody;
			// A positive itemID is shown as a one-item rewards popup after the previous rewards
			// list is cleared. Otherwise the buff type's event config name is inserted into UI
			// string 42073 and shown as floating text.
			if(msg.itemID > 0)
            {
				ALDAREX.GameDataMgr.propData.ClearRewardsList();
				PropUnit pu = new PropUnit();
				pu.id = msg.itemID;
				pu.num = msg.itemNum;
				ALDAREX.GameDataMgr.propData.AddRewardsList(pu);
				ALDAREX.FaceCenter.OpenRewardsFace();
			}
            else
            {
				JSCCrossCityEventCfg cfg = CfgMgr.Instance.GetCrossCityEventCfg((int)msg.buffType);
				ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_MSG, 0, JSUtil.FormatUIString(42073, cfg.name));
			}

		}
		// The delayed buff-list refresh runs whatever the response code, so a failed claim still
		// reloads the list one second later.
		BehaviourUtil.DelayCall(1.0f, () =>
		{
			ReqCrossCityWarCityBuffList();
		});
	}

	public void ReqCrossCityWarAegisTime()
    {
		Request15899 request15899 = new Request15899();
		JsClient.instance.Request("15899", request15899);
	}

	public void ResCrossCityWarAegisTime(ServerMessage serverMsg)
    {
		if (serverMsg.code == 0)
		{
			Response15899 msg = (Response15899)serverMsg.msgBody;
			// The server timestamps are cast to int before being stored, together with the shield
			// state.
			data.startTimeStamp = (int)msg.startTimeStamp;
			data.endTimeStamp = (int)msg.endTimeStamp;
			data.shieldState = (int)msg.shieldState;
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CROSSCITYWAR_UPDATE_FACE"));
		}
	}

    #region --------------------世界Boss--------------------

	//请求跨服战是否开启
	public bool ReqCrossServiceIsOpen()
	{
		Request16821 request = new Request16821();
		JsClient.instance.Request("16821", request);
		// Returns true as soon as the request is sent. Whether the feature is open is learned
		// later, in ResCrossServiceIsOpen.
		return true;
	}
	//跨服战是否开启
	public void ResCrossServiceIsOpen(ServerMessage serverMsg)
	{
		if (serverMsg.code != 0)
			return;
		Response16821 msg = (Response16821)serverMsg.msgBody;
		// Only isOpen == 1 starts the boss-list request, so opening the feature runs as a chain of
		// two requests. Any other value does nothing.
		if (msg.isOpen == 1)
			Instance.ReqBossInfo();
	}

	// 世界Boss信息
	public void ReqBossInfo()
	{
		Request16823 req = new Request16823();
		JsClient.instance.Request("16823", req);
	}

	public void ResBossInfo(ServerMessage serMessage)
	{
		if (serMessage.code != 0)
			return;
		// Clearing only when something is present gives the same result as clearing every time:
		// both collections start empty before the new list is added.
		if (haremData.crossSerBossInfoDic.Count > 0 || haremData.crossSerBossInfoList.Count > 0)
		{
			haremData.crossSerBossInfoDic.Clear();
			haremData.crossSerBossInfoList.Clear();
		}

		// A reply without a body leaves the boss collections empty and dispatches no model update.
		if (serMessage.hasMsgbody)
		{
			Response16823 msg = (Response16823)serMessage.msgBody;
			for (int i = 0; i < msg.bossList.Length; i++)
			{
				CrossServiceBossInfo csinf = new CrossServiceBossInfo();
				csinf.Assin(msg.bossList[i]);
				haremData.AddBoss(csinf);
			}
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("HAREM_UPDATEBOSSMODEL"));
		}
	}

	//推送boss状态(血量恢复、boss死亡)
	public void PushBossInfo(ServerMessage serMessage)
	{
		if (serMessage.code != 0)
			return;

		Push16824 msg = (Push16824)serMessage.msgBody;

		// The push replaces the whole boss list instead of merging into it, so a boss missing from
		// the push disappears locally.
		haremData.crossSerBossInfoDic.Clear();
		haremData.crossSerBossInfoList.Clear();
		if (msg.bossList == null)
		{
			EDebug.LogWarning("Push16824   bossList 为null ， -------------请着重检查");
		}
		else
		{
			for (int i = 0; i < msg.bossList.Length; i++)
			{
				CrossServiceBossInfo csinf = new CrossServiceBossInfo();
				csinf.Assin(msg.bossList[i]);
				haremData.AddBoss(csinf);
				// The death event fires only for the boss currently being viewed, only when it
				// arrives with state 0, and only when another player made the kill. If the local
				// player killed it, no death event is sent.
				if (haremData.nowBossUnit != null && haremData.nowBossUnit.cfgID == csinf.cfgID)
				{
					if (csinf.state == 0 && ALDAREX.GameDataMgr.playerData.ID != msg.bossList[i].killerID)
						CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_SHILIFUBEN_BOSSDEATH"));
				}
			}
		}
		// Both events are dispatched even when bossList is null and the collections have just been
		// emptied.
		CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("HAREM_UPDATEBOSSMODEL"));
		CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("HAREM_MAINICONACTIVATION"));
	}

	//请求攻打Boss 页面信息
	public void ReqAttackBossInfo(uint bossID)
	{
		Request16825 req = new Request16825();
		req.bossID = bossID;
		JsClient.instance.Request("16825", req);
	}

	//响应攻打boss前 的信息
	public void ResAttackBossInfo(ServerMessage serMessage)
	{
		if (serMessage.code == 0 && serMessage.hasMsgbody)
		{
			Response16825 msg = (Response16825)serMessage.msgBody;
			haremData.totalNum = msg.totalNum;
			haremData.attNum = msg.attNum;
			haremData.myRank = msg.myRank;
			// The blood amount and each attack ratio arrive as strings and are converted through
			// StringToLong before being stored.
			haremData.bossBloodNum = haremData.StringToLong(msg.bossBloodNum);
			haremData.recoveryTime = (int)msg.recoveryTime;
			haremData.nowButAttackTimes = (int)msg.buyTimes;
			haremData.attCount = msg.attCount;
            // The ranking is rebuilt from scratch on each reply, so both padding loops below count
            // up from an empty list plus any server rows.
            haremData.bossAttackInfoList.Clear();
            if (msg.rankList != null)
            {
				for (int i = 0; i < msg.rankList.Length; i++)
				{
					AddAttackBossInfo(msg.rankList[i].roleID, msg.rankList[i].roleName, msg.rankList[i].rank, haremData.StringToLong(msg.rankList[i].attRatio));
				}
				//排名十名不够的时候填充位置
				if (haremData.bossAttackInfoList.Count < 10)
				{
					// For example, three real rows leave Count at 3, so placeholders with ranks 4
					// through 10 are added. With ten or more rows nothing is added.
					for (int i = haremData.bossAttackInfoList.Count + 1; i <= 10; i++)
					{
						AddAttackBossInfo(0, "Position Reserved", (uint)i, -1);
					}
				}
			}
            else if(haremData.bossAttackInfoList.Count < 10)
            {
				// Reached only when rankList is null. The list is then empty, so ten placeholder
				// rows ranked 1 to 10 are added, each with ratio -1.
				for (int i = haremData.bossAttackInfoList.Count + 1; i <= 10; i++)
				{
					AddAttackBossInfo(0, "Position Reserved", (uint)i, -1);
				}
			}
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("HAREN_SNATCHBEAUTY"));
		}
		else
		{
			// Any failure, or a reply without a body, sets isOpenBeautySan to false, and no
			// ranking event is sent.
			haremData.isOpenBeautySan = false;
		}
	}

	//请求攻打Boss 开始战斗
	public void ReqAttackBoss(uint bossID)
	{
		Request16827 req = new Request16827();
		req.bossID = bossID;
		JsClient.instance.Request("16827", req);
	}

	//响应攻打boss开战
	public void ResAttackBoss(ServerMessage serMessage)
	{
		if (serMessage.code == 0)
		{
			// The damage counter is reset before the boss level starts. ExitToPanelID makes the
			// level return to the cross-city war face when it ends.
			ALDAREX.GameDataMgr.haremData.causeHurt = 0;
			ALDAREX.GameDataMgr.levelData.ExitToPanelID = PanelID.CrossCityWarFace;     //进入关卡退出之后所打开的面板
			// Uses the cached nowBossUnit, so the current boss must already be set before this
			// reply arrives.
			ALDAREX.GameDataMgr.levelData.EnterCheckPoint(haremData.nowBossUnit.levelID, FunctionFightType.FFT_HamemBoss);
		}
	}

	//请求攻打boss战斗结果
	public void ReqAttackBossFin(uint bossID, uint attRatio, uint attCount)
	{
		Request16829 req = new Request16829();
		req.bossID = bossID;
		req.attRatio = attRatio;
		req.attCount = attCount;
		JsClient.instance.Request("16829", req);
	}

	//响应攻打boss战斗结果
	public void ResAttackBossFin(ServerMessage serMessage)
	{
		// The flag is set to false first and back to true only on success, so a failed result
		// leaves it false.
		haremData.isOpenBeautySan = false;
		if (serMessage.code == 0)
		{
			Request16829 self = (Request16829)serMessage.self;
			haremData.isOpenBeautySan = true;
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("FightWinData"));
		}
	}

	//请求购买攻打boss次数
	public void ReqBuyAttackTimes(uint bossID, uint gold)
	{
		Request16831 req = new Request16831();
		req.bossID = bossID;
		req.gold = gold;
		JsClient.instance.Request("16831", req);
	}

	//响应购买攻打boss次数
	public void ResBuyAttackTimes(ServerMessage serMessage)
	{
		if (serMessage.code == 0)
		{
			if (serMessage.hasMsgbody)
			{
				Response16831 msg = (Response16831)serMessage.msgBody;
				// The purchase count and attack count from the reply replace the cached values.
				// The same event as the attack-info reply is then dispatched to redraw that panel.
				haremData.nowButAttackTimes = (int)msg.buyTimes;
				haremData.attNum = msg.attNum;
				CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("HAREN_SNATCHBEAUTY"));
			}
		}
	}
	#endregion

	#region --------------------Util

	/// <summary>
	/// Copies one server city record into the cached unit. Each uint is narrowed to int with a
	/// plain cast, so a value above int.MaxValue would come out negative. head, headFrame and fog
	/// are stored unconverted.
	/// </summary>
	private void AnalysisCity(BigMapCityUnit cityUnit, uint seasonID, uint groupID, uint cityID, uint roleID, string roleName, uint unionID, string unionName, uint extendType ,uint currentExtendType, string icon, uint robTime, uint serverID, uint lv, uint head, uint headFrame, uint fog)
    {
		cityUnit.seasonID = (int)seasonID;
		cityUnit.groupID = (int)groupID;
		cityUnit.serverID = (int)serverID;
		cityUnit.lv = (int)lv;
		cityUnit.cityID = (int)cityID;
		cityUnit.roleID = (int)roleID;
		cityUnit.roleName = roleName;
		cityUnit.unionID = (int)unionID;
		cityUnit.unionName = unionName;
		cityUnit.extendType = (int)extendType;
		cityUnit.currentExtendType = (int)currentExtendType;
		cityUnit.headIcon = icon;
		cityUnit.robTime = (int)robTime;
		cityUnit.uheadIcon = head;
		cityUnit.uheadIconFrame = headFrame;
		cityUnit.fog = fog;
	}

	/// <summary>
	/// Writes one garrison slot. location receives the 1-based position from the server, not the
	/// array index it is stored at.
	/// </summary>
	private void AnalysisHero(HeroMapUnit hero,uint pos, uint heroID, string name, uint power, uint lv, uint starLevel, uint evolveLevel, uint awakeLv, uint belongCity)
    {
		hero.heroID = (int)heroID;
		hero.name = name;
		hero.power = (int)power;
		hero.lv = (int)lv;
		hero.starLevel = (int)starLevel;
		hero.evolveLevel = (int)evolveLevel;
		hero.awakeLv = (int)awakeLv;
		hero.belongCity = (int)belongCity;
		hero.location = (int)pos;
	}
	//添加信息
	private void AddAttackBossInfo(uint roleID, string roleName, uint rank, long arrRatio)
	{
		// Appends to the ranking list without checking for duplicates. arrRatio is -1 for padding
		// rows and a converted server value for real rows.
		BossAttackInfo bai = new BossAttackInfo();
		bai.roleID = roleID;
		bai.roleName = roleName;
		bai.rank = rank;
		bai.arrRatio = arrRatio;
		haremData.bossAttackInfoList.Add(bai);
	}
	#endregion
}
