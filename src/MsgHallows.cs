/*
 * Sends the hallow requests and handles their numbered server replies, turning each successful
 * reply into changes to the cached hallow data in ALDAREX.GameDataMgr plus ZEvent broadcasts for
 * the UI. Init binds each message code on JsClient.instance to its handler, and each Req method's
 * reply arrives later at the Res method with the same number. Three AnalysisHallowsInfo overloads
 * copy a hallow's level, owner, state, soul jades and attributes from different reply types into
 * the cached HallowsUnit and re-sort the list. Two fields carry state from a request to its reply:
 * the player's power before the change, and whether a put was a one-key change.
 */
using System.Collections.Generic;
using ZMG;

public class MsgHallows
{
	/// <summary>
	/// Shared instance, created on the first read of Instance.
	/// </summary>
	protected static MsgHallows _instance = null;

	/// <summary>
	/// Set by every ReqPutHallows and cleared by a successful ResPutHallows. Only one pending put
	/// is tracked, so a second request sent before the first reply overwrites it.
	/// </summary>
	private bool IsOneKeyChange;

	/// <summary>
	/// Player power, truncated to int, recorded when a put or one-key unput request is sent. The
	/// matching reply compares it with the current Power: for example, 1200 before and 1350 after
	/// shows a float text carrying both numbers.
	/// </summary>
	private int beforPower;

	public static MsgHallows Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new MsgHallows();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Binds each reply or push code to its handler. Run it before sending requests so that replies
	/// are not missed.
	/// </summary>
	public void Init()
	{
		JsClient.instance.AddEventListener("16383", ResHallowsRewardBox);
		JsClient.instance.AddEventListener("16384", PushHallowsList);
		JsClient.instance.AddEventListener("16385", ResHallowsInfo);
		JsClient.instance.AddEventListener("16387", ResHallowsForging);
		JsClient.instance.AddEventListener("16389", ResPutHallows);
		JsClient.instance.AddEventListener("16391", ResUnPutHallows);
		JsClient.instance.AddEventListener("16395", ResOneKeyUnPutHallows);
		JsClient.instance.AddEventListener("16397", ResPreSlimHallows);
	}

	/// <summary>
	/// Asks the server to open num boxes of the given item id, one by default. The reply goes to
	/// ResHallowsRewardBox.
	/// </summary>
	public void ReqHallowRewardBox(uint BoxID, uint num = 1u)
	{
		Request16383 request = new Request16383();
		request.itemID = BoxID;
		request.num = num;
		JsClient.instance.Request("16383", request);
	}

	/// <summary>
	/// Handles the box reply only on code 0 with a body, and otherwise only logs. The returned
	/// hallows are added to the cached list, and the returned reward units fill two parallel lists:
	/// one fixed prop entry per unit, and the hallow units themselves. For example, a box yielding
	/// 3 hallows gives 3 identical prop entries and 3 hallow entries before the rewards face opens.
	/// </summary>
	public void ResHallowsRewardBox(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0 && serverMsg.hasMsgbody)
		{
			Response16383 response = (Response16383)serverMsg.msgBody;
			List<HallowsRewardUnit> rewardUnits = ALDAREX.GameDataMgr.hallowsData.AddBoxHallowsRewardUnitList(response.hallowsList);
			// Clears earlier rewards first, so the face shows only this box's results.
			ALDAREX.GameDataMgr.propData.ClearRewardsList();
			for (int i = 0; i < rewardUnits.Count; i++)
			{
				PropUnit propUnit = new PropUnit();
				propUnit.num = 1u;
				propUnit.id = 3271000u;
				ALDAREX.GameDataMgr.propData.AddRewardsList(propUnit);
			}
			for (int j = 0; j < rewardUnits.Count; j++)
			{
				ALDAREX.GameDataMgr.propData.AddRewardHallowsList(rewardUnits[j]);
			}
			ALDAREX.FaceCenter.AutoOpenRewardsFace();
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("REWARDS_PROP"));
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_REFRESHINFO_HALLOWS"));
		}
		else
		{
			EDebug.Log("圣器宝箱奖励为空");
		}
	}

	/// <summary>
	/// Checks only that a body is present, not the code, and merges the pushed hallows into the
	/// cached list.
	/// </summary>
	public void PushHallowsList(ServerMessage serverMsg)
	{
		if (!serverMsg.hasMsgbody)
		{
			EDebug.Log("返回的圣器列表为空");
			return;
		}
		Push16384 push = (Push16384)serverMsg.msgBody;
		ALDAREX.GameDataMgr.hallowsData.AddHallowsRewardUnitList(push.hallowsList);
		CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_REFRESHINFO_HALLOWS"));
	}

	/// <summary>
	/// Requests full details of one hallow. ResHallowsInfo applies them to the cached unit.
	/// </summary>
	public void ReqHallowsInfo(string hallowsID)
	{
		Request16385 request = new Request16385();
		request.hallowsID = hallowsID;
		JsClient.instance.Request("16385", request);
	}

	/// <summary>
	/// Writes the details into the cached hallow and then raises EV_UPDATEHALLOWSINFOSHOW. A failed
	/// reply does nothing.
	/// </summary>
	public void ResHallowsInfo(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0 && serverMsg.hasMsgbody)
		{
			Response16385 response = (Response16385)serverMsg.msgBody;
			AnalysisHallowsInfo(response);
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_UPDATEHALLOWSINFOSHOW"));
		}
	}

	/// <summary>
	/// stoneNum travels as protectStoneNum and isUse as isStrengthTicket.
	/// </summary>
	public void ReqHallowsForging(string hallowsID, uint stoneNum, uint isUse)
	{
		Request16387 request = new Request16387();
		request.hallowsID = hallowsID;
		request.protectStoneNum = stoneNum;
		request.isStrengthTicket = isUse;
		JsClient.instance.Request("16387", request);
	}

	/// <summary>
	/// isSuccess == 0 takes the failure branch: the hallow is dropped from the cache, its view is
	/// closed, and the returned items are shown on a reward panel of type HALLOWSFAIL. Any other
	/// value applies the new data. Both outcomes end with EV_REFRESHINFO_HALLOWS, while an error
	/// code or a missing body sends only EV_UPDATEHALLOWSFORINGSHOW with 1018 instead of 0.
	/// </summary>
	public void ResHallowsForging(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0 && serverMsg.hasMsgbody)
		{
			Response16387 response = (Response16387)serverMsg.msgBody;
			if (response.isSuccess == 0)
			{
				// The reply carries no id in this branch, so the id is read back from the original
				// request stored in serverMsg.self.
				ALDAREX.GameDataMgr.hallowsData.RemoveHallowsUnitInList(((Request16387)serverMsg.self).hallowsID);
				CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CLOSE_HALLOWS"));
				ALDAREX.GameDataMgr.propData.ClearRewardsList();
				global::Response16387.FailData.ItemList[] itemList = response.failData.itemList;
				// The panel type is set before OpenRewardsFace so the face opens in its failure
				// layout.
				ALDAREX.GameDataMgr.propData.curRewardPanelType = RewardPanelType.HALLOWSFAIL;
				for (int i = 0; i < itemList.Length; i++)
				{
					PropUnit propUnit = new PropUnit();
					propUnit.id = itemList[i].itemID;
					propUnit.num = itemList[i].itemNum;
					ALDAREX.GameDataMgr.propData.AddRewardsList(propUnit);
				}
				ALDAREX.FaceCenter.OpenRewardsFace();
			}
			else
			{
				// Must run before AnalysisHallowsInfo. It compares the reply with the cached soul
				// jades, which AnalysisHallowsInfo then replaces.
				AnalysisOldHallowsInfo(response.successData);
				AnalysisHallowsInfo(response.successData);
				CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_UPDATEHALLOWSFORINGSHOW")
				{
					arg = 0
				});
			}
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_REFRESHINFO_HALLOWS"));
		}
		else
		{
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_UPDATEHALLOWSFORINGSHOW")
			{
				arg = 1018
			});
		}
	}

	/// <summary>
	/// Equips one or more hallows on a hero. It records the one-key flag and the current power so
	/// ResPutHallows can show the power change.
	/// </summary>
	public void ReqPutHallows(string[] hallowsID, uint heroID, bool isOneKey = false)
	{
		Request16389 request = new Request16389();
		IsOneKeyChange = isOneKey;
		request.hallowsIDs = hallowsID;
		request.heroID = heroID;
		beforPower = (int)ALDAREX.GameDataMgr.playerData.Power;
		JsClient.instance.Request("16389", request);
	}

	/// <summary>
	/// The power float text appears only for one-key puts, and only when power actually changed. A
	/// failed reply does nothing, and the next request resets the flag anyway.
	/// </summary>
	public void ResPutHallows(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0)
		{
			if (IsOneKeyChange)
			{
				if (beforPower != ALDAREX.GameDataMgr.playerData.Power)
				{
					ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.InHeroFace, -390, beforPower, (int)ALDAREX.GameDataMgr.playerData.Power);
				}
				IsOneKeyChange = false;
			}
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_REFRESHINFO_HALLOWS"));
		}
	}

	/// <summary>
	/// Removes one hallow from a hero. The reply refreshes the list and closes the hallow view.
	/// </summary>
	public void ReqUnPutHallows(string hallowsID, uint heroID)
	{
		Request16391 request = new Request16391();
		request.hallowsID = hallowsID;
		request.heroID = heroID;
		JsClient.instance.Request("16391", request);
	}

	public void ResUnPutHallows(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0)
		{
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_REFRESHINFO_HALLOWS"));
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CLOSE_HALLOWS"));
		}
	}

	/// <summary>
	/// Removes all hallows from a hero, recording power first so the reply can show the difference.
	/// </summary>
	public void ReqOneKeyUnPutHallows(uint heroID)
	{
		Request16395 request = new Request16395();
		request.heroID = heroID;
		beforPower = (int)ALDAREX.GameDataMgr.playerData.Power;
		JsClient.instance.Request("16395", request);
	}

	/// <summary>
	/// Unlike ResPutHallows, no flag is checked: any power change on success is shown.
	/// </summary>
	public void ResOneKeyUnPutHallows(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0)
		{
			if (beforPower != ALDAREX.GameDataMgr.playerData.Power)
			{
				ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.InHeroFace, -390, beforPower, (int)ALDAREX.GameDataMgr.playerData.Power);
			}
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_REFRESHINFO_HALLOWS"));
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CLOSE_HALLOWS"));
		}
	}

	/// <summary>
	/// typeList is sent as the lock list for this request.
	/// </summary>
	public void ReqPreSlimHallows(string hallowsID, object[] typeList)
	{
		Request16397 request = new Request16397();
		request.hallowsID = hallowsID;
		request.lockList = typeList;
		JsClient.instance.Request("16397", request);
	}

	/// <summary>
	/// On success arg is serverMsg.code, which is 0 in this branch. Otherwise it is 1018, so
	/// listeners can tell the two outcomes apart.
	/// </summary>
	public void ResPreSlimHallows(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0 && serverMsg.hasMsgbody)
		{
			Response16397 response = (Response16397)serverMsg.msgBody;
			AnalysisHallowsInfo(response);
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_SLIM_HALLOWS")
			{
				arg = serverMsg.code
			});
		}
		else
		{
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_SLIM_HALLOWS")
			{
				arg = 1018u
			});
		}
	}

	/// <summary>
	/// Rebuilds a cached hallow from an info reply. Scalar fields are overwritten, the large soul
	/// jade is replaced, and soul jades and attributes are rebuilt. Derived display data is then
	/// recalculated and the whole list is re-sorted. If the hallow is not cached, it only logs.
	/// </summary>
	private void AnalysisHallowsInfo(Response16385 msg)
	{
		HallowsUnit hallowsUnit = ALDAREX.GameDataMgr.hallowsData.GetHallowsUnit(msg.hallowsID);
		if (hallowsUnit != null)
		{
			hallowsUnit.hallowsRewardUnit.Level = msg.level;
			hallowsUnit.hallowsRewardUnit.equipToHeroID = msg.heroID;
			hallowsUnit.hallowsRewardUnit.boxID = msg.boxID;
			hallowsUnit.hallowsRewardUnit.state = msg.state;
			hallowsUnit.hallowsRewardUnit.largeSoulJadeLevel = msg.largeCrit.lv;
			hallowsUnit.largeSoulJadeUnit = new LargeSoulJadeUnit
			{
				level = msg.largeCrit.lv,
				rate = msg.largeCrit.rate
			};
			List<SoulJadeUnit> soulJades = new List<SoulJadeUnit>();
			for (int i = 0; i < msg.soulJade.Length; i++)
			{
				SoulJadeUnit soulJadeUnit = new SoulJadeUnit();
				// Any nonzero isCrit counts as lit.
				soulJadeUnit.IsLight = ((msg.soulJade[i].isCrit == 0) ? false : true);
				soulJadeUnit.rate = msg.soulJade[i].rate;
				soulJadeUnit.soulJadeLevel = msg.soulJade[i].lv;
				soulJadeUnit.type = msg.soulJade[i].type;
				soulJadeUnit.value = msg.soulJade[i].value;
				soulJadeUnit.initValue = JSUtil.MathRound(msg.soulJade[i].initValue);
				// Compares by index with the cached soul jade. An entry is flagged changed when
				// its level or lit state differs, e.g. cached level 3 unlit against new level 4
				// unlit gives true. An empty cache flags nothing. A non-empty cache must hold at
				// least as many entries as the reply.
				soulJadeUnit.isChange = ((hallowsUnit.soulJadeUnitList.Count > 0) ? (msg.soulJade[i].lv != hallowsUnit.soulJadeUnitList[i].soulJadeLevel || ((msg.soulJade[i].isCrit == 0) ? false : true) != hallowsUnit.soulJadeUnitList[i].IsLight) : false);
				ALDAREX.GameDataMgr.hallowsData.CalSoulJadeOtherInfo(soulJadeUnit);
				soulJades.Add(soulJadeUnit);
			}
			// The new list is built separately and swapped in only now, because the loop above
			// still reads the old entries for comparison.
			hallowsUnit.soulJadeUnitList.Clear();
			hallowsUnit.soulJadeUnitList.AddRange(soulJades);
			hallowsUnit.attributesList.Clear();
			for (int j = 0; j < msg.attributes.Length; j++)
			{
				hallowsUnit.attributesList.Add(new HallowsUnit.Attributes
				{
					type = msg.attributes[j].type,
					value = msg.attributes[j].value
				});
			}
			// Recomputes image, name and description from the updated data before sorting, so the
			// sort sees current values.
			ALDAREX.GameDataMgr.hallowsData.CalImageNameDes(hallowsUnit.hallowsRewardUnit, hallowsUnit);
			ALDAREX.GameDataMgr.hallowsData.HallowsSort();
		}
		else
		{
			EDebug.Log("列表中不存在该圣器！！");
		}
	}

	/// <summary>
	/// Same update as the info-reply overload, fed from a successful forging reply.
	/// </summary>
	private void AnalysisHallowsInfo(Response16387.SuccessData msg)
	{
		HallowsUnit hallowsUnit = ALDAREX.GameDataMgr.hallowsData.GetHallowsUnit(msg.hallowsID);
		if (hallowsUnit != null)
		{
			hallowsUnit.hallowsRewardUnit.Level = msg.level;
			hallowsUnit.hallowsRewardUnit.equipToHeroID = msg.heroID;
			hallowsUnit.hallowsRewardUnit.boxID = msg.boxID;
			hallowsUnit.hallowsRewardUnit.state = msg.state;
			hallowsUnit.hallowsRewardUnit.largeSoulJadeLevel = msg.largeCrit.lv;
			hallowsUnit.largeSoulJadeUnit = new LargeSoulJadeUnit
			{
				level = msg.largeCrit.lv,
				rate = msg.largeCrit.rate
			};
			List<SoulJadeUnit> soulJades = new List<SoulJadeUnit>();
			for (int i = 0; i < msg.soulJade.Length; i++)
			{
				SoulJadeUnit soulJadeUnit = new SoulJadeUnit();
				soulJadeUnit.IsLight = ((msg.soulJade[i].isCrit == 0) ? false : true);
				soulJadeUnit.rate = msg.soulJade[i].rate;
				soulJadeUnit.soulJadeLevel = msg.soulJade[i].lv;
				soulJadeUnit.type = msg.soulJade[i].type;
				soulJadeUnit.value = msg.soulJade[i].value;
				soulJadeUnit.initValue = JSUtil.MathRound(msg.soulJade[i].initValue);
				soulJadeUnit.isChange = ((hallowsUnit.soulJadeUnitList.Count > 0) ? (msg.soulJade[i].lv != hallowsUnit.soulJadeUnitList[i].soulJadeLevel || ((msg.soulJade[i].isCrit == 0) ? false : true) != hallowsUnit.soulJadeUnitList[i].IsLight) : false);
				ALDAREX.GameDataMgr.hallowsData.CalSoulJadeOtherInfo(soulJadeUnit);
				soulJades.Add(soulJadeUnit);
			}
			hallowsUnit.soulJadeUnitList.Clear();
			hallowsUnit.soulJadeUnitList.AddRange(soulJades);
			hallowsUnit.attributesList.Clear();
			for (int j = 0; j < msg.attributes.Length; j++)
			{
				hallowsUnit.attributesList.Add(new HallowsUnit.Attributes
				{
					type = msg.attributes[j].type,
					value = msg.attributes[j].value
				});
			}
			ALDAREX.GameDataMgr.hallowsData.CalImageNameDes(hallowsUnit.hallowsRewardUnit, hallowsUnit);
			ALDAREX.GameDataMgr.hallowsData.HallowsSort();
		}
		else
		{
			EDebug.Log("列表中不存在该圣器！！");
		}
	}

	/// <summary>
	/// Same update again, fed from the reply to ReqPreSlimHallows.
	/// </summary>
	private void AnalysisHallowsInfo(Response16397 msg)
	{
		HallowsUnit hallowsUnit = ALDAREX.GameDataMgr.hallowsData.GetHallowsUnit(msg.hallowsID);
		if (hallowsUnit != null)
		{
			hallowsUnit.hallowsRewardUnit.Level = msg.level;
			hallowsUnit.hallowsRewardUnit.equipToHeroID = msg.heroID;
			hallowsUnit.hallowsRewardUnit.boxID = msg.boxID;
			hallowsUnit.hallowsRewardUnit.state = msg.state;
			hallowsUnit.hallowsRewardUnit.largeSoulJadeLevel = msg.largeCrit.lv;
			hallowsUnit.largeSoulJadeUnit = new LargeSoulJadeUnit
			{
				level = msg.largeCrit.lv,
				rate = msg.largeCrit.rate
			};
			List<SoulJadeUnit> soulJades = new List<SoulJadeUnit>();
			for (int i = 0; i < msg.soulJade.Length; i++)
			{
				SoulJadeUnit soulJadeUnit = new SoulJadeUnit();
				soulJadeUnit.IsLight = ((msg.soulJade[i].isCrit == 0) ? false : true);
				soulJadeUnit.rate = msg.soulJade[i].rate;
				soulJadeUnit.soulJadeLevel = msg.soulJade[i].lv;
				soulJadeUnit.type = msg.soulJade[i].type;
				soulJadeUnit.value = msg.soulJade[i].value;
				soulJadeUnit.initValue = JSUtil.MathRound(msg.soulJade[i].initValue);
				soulJadeUnit.isChange = ((hallowsUnit.soulJadeUnitList.Count > 0) ? (msg.soulJade[i].lv != hallowsUnit.soulJadeUnitList[i].soulJadeLevel || ((msg.soulJade[i].isCrit == 0) ? false : true) != hallowsUnit.soulJadeUnitList[i].IsLight) : false);
				ALDAREX.GameDataMgr.hallowsData.CalSoulJadeOtherInfo(soulJadeUnit);
				soulJades.Add(soulJadeUnit);
			}
			hallowsUnit.soulJadeUnitList.Clear();
			hallowsUnit.soulJadeUnitList.AddRange(soulJades);
			hallowsUnit.attributesList.Clear();
			for (int j = 0; j < msg.attributes.Length; j++)
			{
				hallowsUnit.attributesList.Add(new HallowsUnit.Attributes
				{
					type = msg.attributes[j].type,
					value = msg.attributes[j].value
				});
			}
			ALDAREX.GameDataMgr.hallowsData.CalImageNameDes(hallowsUnit.hallowsRewardUnit, hallowsUnit);
			ALDAREX.GameDataMgr.hallowsData.HallowsSort();
		}
		else
		{
			EDebug.Log("列表中不存在该圣器！！");
		}
	}

	/// <summary>
	/// Builds before-and-after snapshots of what a forge changed, read from the cache before it is
	/// replaced. The first soul jade flagged as changed yields a small-jade pair and returns. If
	/// none changed, the large soul jade and attributes are compared instead.
	/// </summary>
	private void AnalysisOldHallowsInfo(Response16387.SuccessData msg)
	{
		HallowsUnit hallowsUnit = ALDAREX.GameDataMgr.hallowsData.GetHallowsUnit(msg.hallowsID);
		for (int i = 0; i < msg.soulJade.Length; i++)
		{
			SoulJadeUnit soulJadeUnit = new SoulJadeUnit();
			soulJadeUnit.IsLight = ((msg.soulJade[i].isCrit == 0) ? false : true);
			soulJadeUnit.rate = msg.soulJade[i].rate;
			soulJadeUnit.soulJadeLevel = msg.soulJade[i].lv;
			soulJadeUnit.type = msg.soulJade[i].type;
			soulJadeUnit.value = msg.soulJade[i].value;
			soulJadeUnit.initValue = JSUtil.MathRound(msg.soulJade[i].initValue);
			// Uses the same index-wise level and lit-state test as AnalysisHallowsInfo.
			soulJadeUnit.isChange = ((hallowsUnit.soulJadeUnitList.Count > 0) ? (msg.soulJade[i].lv != hallowsUnit.soulJadeUnitList[i].soulJadeLevel || ((msg.soulJade[i].isCrit == 0) ? false : true) != hallowsUnit.soulJadeUnitList[i].IsLight) : false);
			if (soulJadeUnit.isChange)
			{
				// Derived info is computed only for the changed jade, since only its icon and name
				// feed the new snapshot.
				ALDAREX.GameDataMgr.hallowsData.CalSoulJadeOtherInfo(soulJadeUnit);
				ALDAREX.GameDataMgr.hallowsData.OldHallowsLevelInfo = new HallowsLevelInfo
				{
					isLargeSoulJade = false,
					IsLighting = hallowsUnit.soulJadeUnitList[i].IsLight,
					lightingIconName = hallowsUnit.soulJadeUnitList[i].iconFaGuang,
					soulJadeIconName = hallowsUnit.soulJadeUnitList[i].iconName,
					soulJadeLevel = hallowsUnit.soulJadeUnitList[i].soulJadeLevel,
					rate = hallowsUnit.soulJadeUnitList[i].rate,
					soulJadeValue = hallowsUnit.soulJadeUnitList[i].value,
					soulJadeName = hallowsUnit.soulJadeUnitList[i].soulJadeName,
					soulJadeAttitudeName = ALDAREX.GameDataMgr.hallowsData.GetNameByType(hallowsUnit.soulJadeUnitList[i].type)
				};
				ALDAREX.GameDataMgr.hallowsData.NewHallowsLevelInfo = new HallowsLevelInfo
				{
					isLargeSoulJade = false,
					IsLighting = soulJadeUnit.IsLight,
					lightingIconName = soulJadeUnit.iconFaGuang,
					soulJadeIconName = soulJadeUnit.iconName,
					soulJadeLevel = soulJadeUnit.soulJadeLevel,
					rate = soulJadeUnit.rate,
					soulJadeValue = soulJadeUnit.value,
					soulJadeName = soulJadeUnit.soulJadeName,
					soulJadeAttitudeName = ALDAREX.GameDataMgr.hallowsData.GetNameByType(soulJadeUnit.type)
				};
				return;
			}
		}
		// Reached only when no small jade changed. The old side comes from the cached large jade
		// and attribute list, the new side from the reply's largeCrit and attributes.
		ALDAREX.GameDataMgr.hallowsData.OldHallowsLevelInfo = new HallowsLevelInfo
		{
			isLargeSoulJade = true,
			largeSoulJadeIconName = hallowsUnit.hallowsRewardUnit.bigIconName,
			largeSoulJadeLevel = hallowsUnit.largeSoulJadeUnit.level,
			largeAttitudeName = ALDAREX.GameDataMgr.hallowsData.GetEquipAttritudeValue(hallowsUnit.attributesList.ToArray(), true),
			largeAttitudeValue = ALDAREX.GameDataMgr.hallowsData.GetEquipAttritudeValue(hallowsUnit.attributesList.ToArray(), false)
		};
		ALDAREX.GameDataMgr.hallowsData.NewHallowsLevelInfo = new HallowsLevelInfo
		{
			isLargeSoulJade = true,
			largeSoulJadeIconName = hallowsUnit.hallowsRewardUnit.bigIconName,
			largeSoulJadeLevel = msg.largeCrit.lv,
			largeAttitudeName = ALDAREX.GameDataMgr.hallowsData.GetEquipAttritudeValue(msg.attributes, true),
			largeAttitudeValue = ALDAREX.GameDataMgr.hallowsData.GetEquipAttritudeValue(msg.attributes, false)
		};
	}
}
