/*
 * Three lazily created singletons handle the network messages for totems and runes, VIP recharge
 * and gifts, and a treasure draw. Each Init registers response and push handlers on JsClient under
 * numeric message ids. Each Req method builds a request object and sends it under the same id as
 * its reply. Handlers check the reply (code 0 and/or hasMsgbody), copy fields into shared objects
 * under ALDAREX.GameDataMgr, then broadcast a named CEvent so screens can refresh. Init must run
 * before replies arrive, because handlers only exist after registration.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using System.Runtime.CompilerServices;
using ZMG;
using DRARIRO;


/// <summary>
/// Keeps no state of its own beyond the singleton; every handler writes into GameDataMgr.totemData
/// or GameDataMgr.runeShopData and then dispatches an event.
/// </summary>
public class MsgTotem
{
    protected static MsgTotem _instance;
    public static MsgTotem Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgTotem();
            }
            return _instance;
        }
    }
    /// <summary>
    /// Registers one handler per reply id; 15902 is a server push, so PushTotemInfo can run without
    /// any matching request.
    /// </summary>
    public void Init()
    {
        JsClient.instance.AddEventListener("15901", ResTotemInfo);
        JsClient.instance.AddEventListener("15902", PushTotemInfo);
        JsClient.instance.AddEventListener("15903", ResTotemGrowUp);
        JsClient.instance.AddEventListener("15905", ResRuneGrowUp);
        JsClient.instance.AddEventListener("15907", ResRuneShopInfo);
        JsClient.instance.AddEventListener("15909", ResRuneShopTurnOne);
        JsClient.instance.AddEventListener("15911", ResRuneShopTurnTen);
        JsClient.instance.AddEventListener("15913", ResRuneResolve);
    }

    /// <summary>
    /// Sends an empty request; the reply comes back through ResTotemInfo, registered under the same
    /// id "15901".
    /// </summary>
    public void ReqTotemInfo()
    {
        Request15901 reqMsg = new Request15901();

        JsClient.instance.Request("15901", reqMsg);
    }
    /// <summary>
    /// Rebuilds the totem list and the flat rune list from scratch, sorts both, then raises
    /// EV_TOTEMINFO; on a non-zero code neither list nor any event changes.
    /// </summary>
    public void ResTotemInfo(ServerMessage serverMsg)
    {                                                        //---图腾界面信息---

        if (serverMsg.code == 0)
        {
            Response15901 resMsg = serverMsg.msgBody as Response15901;
            Totem_Item tempTotem;
            Rune_Item tempRune;
            // Clearing before refilling means entries missing from the reply disappear; the list
            // object itself is kept, so holders of a reference see the new contents.
            ALDAREX.GameDataMgr.totemData.m_TotemList.Clear();
            for (int i = 0; i < resMsg.totemList.Length; i++)
            {
                tempTotem = new Totem_Item();
                // Server ids and levels arrive unsigned and are cast to int for the client model.
                tempTotem.id = (int)resMsg.totemList[i].totemID;
                tempTotem.level = (int)resMsg.totemList[i].totemLv;
                ALDAREX.GameDataMgr.totemData.m_TotemList.Add(tempTotem);
            }
            ALDAREX.GameDataMgr.totemData.m_runeList.Clear();
            for (int j = 0; j < resMsg.armoryList.Length; j++)
            {
                tempRune = new Rune_Item();
                tempRune.id = (int)resMsg.armoryList[j].armoryID;
                tempRune.level = (int)resMsg.armoryList[j].armoryLv;
                ALDAREX.GameDataMgr.totemData.m_runeList.Add(tempRune);

            }
            // Sorting runs after both lists are complete, so list order follows
            // SortTotemItem/SortRuneItem rather than the order the server sent.
            ALDAREX.GameDataMgr.totemData.m_TotemList.Sort(SortTotemItem.Compare);
            ALDAREX.GameDataMgr.totemData.m_runeList.Sort(SortRuneItem.Compare);

            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_TOTEMINFO"));
        }



    }

    /// <summary>
    /// Performs the same full rebuild as ResTotemInfo, and also refreshes the rune shop counters
    /// carried by the push. It raises a separate event so listeners can tell a push from a
    /// requested reply.
    /// </summary>
    public void PushTotemInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Push15902 resMsg = serverMsg.msgBody as Push15902;
            Totem_Item tempTotem;
            Rune_Item tempRune;
            ALDAREX.GameDataMgr.totemData.m_TotemList.Clear();
            for (int i = 0; i < resMsg.totemList.Length; i++)
            {
                tempTotem = new Totem_Item();
                tempTotem.id = (int)resMsg.totemList[i].totemID;
                tempTotem.level = (int)resMsg.totemList[i].totemLv;
                ALDAREX.GameDataMgr.totemData.m_TotemList.Add(tempTotem);
            }
            ALDAREX.GameDataMgr.totemData.m_runeList.Clear();
            for (int j = 0; j < resMsg.armoryList.Length; j++)
            {
                tempRune = new Rune_Item();
                tempRune.id = (int)resMsg.armoryList[j].armoryID;
                tempRune.level = (int)resMsg.armoryList[j].armoryLv;
                ALDAREX.GameDataMgr.totemData.m_runeList.Add(tempRune);

            }
            ALDAREX.GameDataMgr.totemData.m_TotemList.Sort(SortTotemItem.Compare);
            ALDAREX.GameDataMgr.totemData.m_runeList.Sort(SortRuneItem.Compare);

            // These three counters are the same ones ResRuneShopInfo sets, so whichever message
            // arrives last wins.
            ALDAREX.GameDataMgr.runeShopData.currentHaveFreeTime = (int)resMsg.freeTimes;
            ALDAREX.GameDataMgr.runeShopData.MustGetTime = (int)resMsg.specialTimes;
            ALDAREX.GameDataMgr.runeShopData.MustGetColorType = (int)resMsg.specialColor;

            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_TOTEMINFO_PUSH"));
        }
    }



    /// <summary>
    /// Only the totem id is sent; the new level comes back in ResTotemGrowUp.
    /// </summary>
    public void ReqTotemGrowUp(uint totemId)
    {
        Request15903 reqMsg = new Request15903();
        reqMsg.totemID = totemId;

        JsClient.instance.Request("15903", reqMsg);
    }
    /// <summary>
    /// Updates the level of every m_TotemList entry whose id equals the reply's totemID; the loop
    /// does not break, so duplicates are all updated. If no entry matches, nothing changes but
    /// EV_TOTEMGROWUP is still raised with the raw uint id and level.
    /// </summary>
    public void ResTotemGrowUp(ServerMessage serverMsg)
    {                                                        //---图腾升级返回---

        if (serverMsg.code == 0)
        {
            Response15903 resMsg = serverMsg.msgBody as Response15903;


            for (int i = 0; i < ALDAREX.GameDataMgr.totemData.m_TotemList.Count; i++)
            {
                // int id is compared with uint totemID via promotion to long, so id 3 matches
                // totemID 3u.
                if (ALDAREX.GameDataMgr.totemData.m_TotemList[i].id == resMsg.totemID)
                {
                    ALDAREX.GameDataMgr.totemData.m_TotemList[i].level = (int)resMsg.totemLv;
                }
            }

            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_TOTEMGROWUP", resMsg.totemID, resMsg.totemLv));
        }
    }



    /// <summary>
    /// The rune id travels as armoryID; the reply identifies both the totem and the rune.
    /// </summary>
    public void ReqRuneGrowUp(uint runeId)
    {
        Request15905 reqMsg = new Request15905();
        reqMsg.armoryID = runeId;

        JsClient.instance.Request("15905", reqMsg);
    }
    /// <summary>
    /// The same rune level is kept in two places: the runeList of the totem whose id is totemID,
    /// and the flat m_runeList. Both are updated before EV_RUNEGROWUP is raised, so either view
    /// shows the new level.
    /// </summary>
    public void ResRuneGrowUp(ServerMessage serverMsg)
    {                                                        //---符文Or进阶升级返回---

        if (serverMsg.code == 0)
        {
            Response15905 resMsg = serverMsg.msgBody as Response15905;
            for (int i = 0; i < ALDAREX.GameDataMgr.totemData.m_TotemList.Count; i++)
            {
                if (ALDAREX.GameDataMgr.totemData.m_TotemList[i].id == resMsg.totemID)
                {

                    for (int j = 0; j < ALDAREX.GameDataMgr.totemData.m_TotemList[i].runeList.Count; j++)
                    {
                        if (ALDAREX.GameDataMgr.totemData.m_TotemList[i].runeList[j].id == resMsg.armoryID)
                        {
                            ALDAREX.GameDataMgr.totemData.m_TotemList[i].runeList[j].level = (int)resMsg.armoryLv;
                        }
                    }
                }

            }
            // This pass ignores totemID and updates every matching rune in the flat list.
            for (int k = 0; k < ALDAREX.GameDataMgr.totemData.m_runeList.Count; k++)
            {
                if (ALDAREX.GameDataMgr.totemData.m_runeList[k].id == resMsg.armoryID)
                {
                    ALDAREX.GameDataMgr.totemData.m_runeList[k].level = (int)resMsg.armoryLv;
                }
            }

            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_RUNEGROWUP", resMsg.armoryID, resMsg.armoryLv));
        }
    }




    public void ReqRuneShopInfo()
    {
        Request15907 reqMsg = new Request15907();

        JsClient.instance.Request("15907", reqMsg);
    }
    /// <summary>
    /// Stores free draws, special counter and special colour, raises EV_RUNESHOPINFO, and only then
    /// asks quickSweepData to refresh.
    /// </summary>
    public void ResRuneShopInfo(ServerMessage serverMsg)
    {                                                        //---符文商店界面信息---

        if (serverMsg.code == 0)
        {
            Response15907 resMsg = serverMsg.msgBody as Response15907;
            ALDAREX.GameDataMgr.runeShopData.currentHaveFreeTime = (int)resMsg.freeTimes;
            ALDAREX.GameDataMgr.runeShopData.MustGetTime = (int)resMsg.specialTimes;
            ALDAREX.GameDataMgr.runeShopData.MustGetColorType = (int)resMsg.specialColor;

            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_RUNESHOPINFO"));

            ALDAREX.GameDataMgr.quickSweepData.UpdateQSFace();
        }
    }

    /// <summary>
    /// A single draw; the result list arrives in ResRuneShopTurnOne.
    /// </summary>
    public void ReqRuneShopTurnOne()
    {
        Request15909 reqMsg = new Request15909();

        JsClient.instance.Request("15909", reqMsg);
    }
    /// <summary>
    /// On success, updates the free-draw count and replaces the drawn-item list. On failure it
    /// raises the same event with arg "ERROR", so a waiting listener always gets exactly one event
    /// per reply.
    /// </summary>
    public void ResRuneShopTurnOne(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response15909 resMsg = serverMsg.msgBody as Response15909;
            ALDAREX.GameDataMgr.runeShopData.currentHaveFreeTime = (int)resMsg.freeTimes;

            PropUnit tempProp;

            // A new list is assigned rather than cleared, so code still holding the previous list
            // keeps the old draw.
            ALDAREX.GameDataMgr.runeShopData.propHaveList = new List<PropUnit>();
            for (int i = 0; i < resMsg.itemList.Length; i++)
            {
                tempProp = new PropUnit();
                tempProp.id = resMsg.itemList[i].itemID;
                tempProp.num = resMsg.itemList[i].itemNum;
                ALDAREX.GameDataMgr.runeShopData.propHaveList.Add(tempProp);
            }

            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_RUNESHOPTURNONE"));

        }
        else
        {
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_RUNESHOPTURNONE") { arg = "ERROR" });
        }
    }

    public void ReqRuneShopTurnTen()
    {
        Request15911 reqMsg = new Request15911();

        JsClient.instance.Request("15911", reqMsg);
    }
    /// <summary>
    /// Same handling as ResRuneShopTurnOne, for the ten-draw reply and its own event name.
    /// </summary>
    public void ResRuneShopTurnTen(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response15911 resMsg = serverMsg.msgBody as Response15911;
            ALDAREX.GameDataMgr.runeShopData.currentHaveFreeTime = (int)resMsg.freeTimes;

            PropUnit tempProp;

            ALDAREX.GameDataMgr.runeShopData.propHaveList = new List<PropUnit>();
            for (int i = 0; i < resMsg.itemList.Length; i++)
            {
                tempProp = new PropUnit();
                tempProp.id = resMsg.itemList[i].itemID;
                tempProp.num = resMsg.itemList[i].itemNum;
                ALDAREX.GameDataMgr.runeShopData.propHaveList.Add(tempProp);
            }

            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_RUNESHOPTURNTEN"));
        }
        else
        {
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_RUNESHOPTURNTEN") { arg = "ERROR" });
        }
    }


    /// <summary>
    /// Converts each rune into an item entry: the rune id is looked up in the totem armory config
    /// and its relate_itemid is sent with the rune's num. For example, one rune with num 2 becomes
    /// one entry {relate_itemid of that rune, 2}. Runes are not merged, and an empty list sends an
    /// empty array.
    /// </summary>
    public void ReqRuneResolve(List<Rune_Item> RuneResolveList)
    {
        Request15913 reqMsg = new Request15913();
        reqMsg.armoryItemList = new Request15913.ArmoryItemList[RuneResolveList.Count];

        for (int i = 0; i < RuneResolveList.Count; i++)
        {
            Request15913.ArmoryItemList tempArmoryItemList = new Request15913.ArmoryItemList();
            JSCTotemArmoryCfg totemArmoryCfg = CfgMgr.Instance.GetTotemArmoryCfg(RuneResolveList[i].id);
            tempArmoryItemList.armoryItemID = (uint)totemArmoryCfg.relate_itemid;
            tempArmoryItemList.armoryItemNum = (uint)RuneResolveList[i].num;
            reqMsg.armoryItemList[i] = tempArmoryItemList;
        }

        JsClient.instance.Request("15913", reqMsg);
    }
    /// <summary>
    /// Resolve_Reward is replaced by a fresh list holding the reply's items before EV_RUNERESOLVE
    /// is raised.
    /// </summary>
    public void ResRuneResolve(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response15913 resMsg = serverMsg.msgBody as Response15913;

            ALDAREX.GameDataMgr.totemData.Resolve_Reward = new List<PropUnit>();

            for (int i = 0; i < resMsg.itemList.Length; i++)
            {
                PropUnit tempPropUnit = new PropUnit();
                tempPropUnit.id = resMsg.itemList[i].itemID;
                tempPropUnit.num = resMsg.itemList[i].itemNum;
                ALDAREX.GameDataMgr.totemData.Resolve_Reward.Add(tempPropUnit);
            }

            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_RUNERESOLVE"));
        }
    }
}
/// <summary>
/// Besides gift handling, runs the recharge flow: ReqRecharge may first ask the server for a limit
/// check, and OldRecharge places the order. isShip and startPayTime throttle repeat orders.
/// </summary>
public class MsgVip {
	protected static MsgVip _instance;

	/// <summary>
	/// realtimeSinceStartup when EV_OnPaySuccess last fired; OldRecharge measures its 60-second
	/// window from here.
	/// </summary>
	public float startPayTime = 0f;
	/// <summary>
	/// Card chosen by the latest ReqRecharge; OldRecharge reads it later, possibly after a server
	/// round trip.
	/// </summary>
	public uint cardId;
	/// <summary>
	/// True when no order is pending. OldRecharge sets it false; OnPayFail, ResRecharge and
	/// ChangeState set it back to true.
	/// </summary>
	public bool isShip = true;

	public static MsgVip Instance {
		get {
			if (_instance == null) {
				_instance = new MsgVip();

			}
			return _instance;
		}

	}

	/// <summary>
	/// Besides server ids, subscribes to two local pay events raised by the payment layer.
	/// </summary>
	public void Init() {
		JsClient.instance.AddEventListener("13501", ResBuyViplvReward);
		JsClient.instance.AddEventListener("13502", PushVipInfoList);

		JsClient.instance.AddEventListener("16331", ResCurOwnPrivilege);
		JsClient.instance.AddEventListener("16333", ResGiftInfo);
		JsClient.instance.AddEventListener("16332", PushGiftAwardInfo);
		JsClient.instance.AddEventListener("16334", PushPrivilegeInfo);

		JsClient.instance.AddEventListener("10821", ResRechargeLimit);

		CEvent.ZEventCenter.AddEventListener("EV_OnPayFail", OnPayFail);
		CEvent.ZEventCenter.AddEventListener("EV_OnPaySuccess", OnPaySuccess);
	}

	void OnPaySuccess(CEvent.ZEvent ev) {
		startPayTime = Time.realtimeSinceStartup;
	}

	void OnPayFail(CEvent.ZEvent ev) {
		isShip = true;
	}

	/// <summary>
	/// Only needs a body; the code is not checked. Each entry overwrites purchase state and date on
	/// the VipUnit looked up by level.
	/// </summary>
	public void PushVipInfoList(ServerMessage serMessage) {
		if (!serMessage.hasMsgbody) { return; }
		Push13502 msgBody = serMessage.msgBody as Push13502;

		for (int i = 0; i < msgBody.giftList.Length; i++)
		{
			VipUnit agent = ALDAREX.GameDataMgr.vipData.GetVipUnit(msgBody.giftList[i].lv);
			agent.rewardState = msgBody.giftList[i].purchase;
			agent.date = msgBody.giftList[i].date;
		}
		CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_VIP_PUSH_VIP"));
	}

	/// <summary>
	/// Stores the card for OldRecharge and subscribes GetCurrentChannel on every call. When both
	/// recharge flags are set, the price (config rmb) goes to the server limit check, whose reply
	/// decides whether OldRecharge runs. Otherwise the order is placed directly.
	/// </summary>
	public void ReqRecharge(uint cardId) {
		this.cardId = cardId;
		var rechagreCfg = CfgMgr.Instance.GetVipRechargeCfg((int)cardId);
		CEvent.ZEventCenter.AddEventListener("CurrentChannel", GetCurrentChannel);
		if (ALDAREX.JSSDKMgr.isOpenRecharge && ALDAREX.JSSDKMgr.isChannelRecharge)
		{
			ReqRechargeLimit((uint)(rechagreCfg.rmb));
		}
		else
		{
			OldRecharge();
		}
	}

	/// <summary>
	/// One-shot listener: removes itself on the first PRO_VIP_000001, clears the pending flag,
	/// closes the spinner, shows the result dialog and forwards the event arg as EV_VIP_RECHARGE.
	/// </summary>
	public void ResRecharge(CEvent.ZEvent ev) {
		CEvent.ZEventCenter.RemoveEventListener("PRO_VIP_000001", ResRecharge);
		isShip = true;
		ALDAREX.FaceCenter.CloseRechargeingWhirl();
		ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(53), DialogType.Middle_Sure);
		CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_VIP_RECHARGE", ev.arg));
	}

	/// <summary>
	/// Registered for every order, including the card types that skip ResRecharge, so the pending
	/// flag is always cleared on PRO_VIP_000001.
	/// </summary>
	public void ChangeState(CEvent.ZEvent ev) {
		CEvent.ZEventCenter.RemoveEventListener("PRO_VIP_000001", ChangeState);
		isShip = true;
	}

	/// <summary>
	/// The event arg is unboxed to bool, so a non-bool arg throws InvalidCastException.
	/// </summary>
	public void GetCurrentChannel(CEvent.ZEvent ev)
	{
		ALDAREX.JSSDKMgr.isChannelRecharge = (bool)ev.arg;
	}

	public void ReqBuyViplvReward(uint vipLv)
	{
		Request13501 reqMsg = new Request13501();
		reqMsg.vipLv = vipLv;

		JsClient.instance.Request("13501", reqMsg);
	}
	/// <summary>
	/// The level is read from the original request kept in serMessage.self, not from the reply
	/// body.
	/// </summary>
	public void ResBuyViplvReward(ServerMessage serMessage)
	{
		if (serMessage.code == 0)
		{
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_VIP_BUY_REWARD_BAG", ((serMessage.self) as Request13501).vipLv));
		}
	}

	/// <summary>
	/// Prefers the Gift_new activity and falls back to Gift_old. An id of 0 means neither is
	/// active, and no request is sent.
	/// </summary>
	public void ReqCurOwnPrivilege() {
		Request16331 reqMsg = new Request16331();
		uint activityId = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.Gift_new);
		if(activityId == 0) {
			activityId = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.Gift_old);
		}
		if (activityId != 0) {
			reqMsg.activityID = activityId;

			JsClient.instance.Request("16331", reqMsg);
		}
	}

	/// <summary>
	/// Rebuilds the purchasable gift cards: clears msgNeedList, trims _cardList, then adds one card
	/// per matching recharge config and raises two refresh events. Nothing happens on a non-zero
	/// code or an empty body.
	/// </summary>
	public void ResCurOwnPrivilege(ServerMessage serMessage) {
		if (serMessage.code == 0) {
			if (!serMessage.hasMsgbody) { return; }
			var msgBody = serMessage.msgBody as Response16331;
			var _cardList = ALDAREX.GameDataMgr.vipData._cardList;
			ALDAREX.GameDataMgr.vipData.msgNeedList.Clear();
			// Removes from the end back to index 10, so indices stay valid. For example, 13 cards
			// lose indices 12, 11 and 10, leaving the first 10.
			if (_cardList.Count > 10) {
				 for (int i = _cardList.Count - 1; i >= 10; i--)
				{
					_cardList.RemoveAt(i);
				}  
			}
			if (msgBody.giftsList.Length > 0)
			{
				foreach (var item in CfgMgr.Instance.GetVipRechargeCfgDic())
				{
					var id = (uint)item.Key;
					// Only discount gift configs in the Gift_Discount1..Gift_Discount2 range for
					// the UC platform are considered.
					if (item.Value.cardType >= (int)RechargeType.Gift_Discount1 && item.Value.cardType <= (int)RechargeType.Gift_Discount2 && item.Value.pf == (int)SdkType.UC)
					{
						for (int i = 0; i < msgBody.giftsList.Length; i++)
						{
							var cardType = CfgMgr.Instance.GetActivityDailyGiftCfg((int)msgBody.giftsList[i].giftID).cardType;
							var price = CfgMgr.Instance.GetActivityDailyGiftCfg((int)msgBody.giftsList[i].giftID).price;
							var activityId = CfgMgr.Instance.GetActivityDailyGiftCfg((int)msgBody.giftsList[i].giftID).activityid;
							// A gift matches a config only when card type, price (rmb) and
							// activity id all agree and the gift is open for the role level.
							if (item.Value.cardType == cardType)
							{
								if (item.Value.rmb == price)
								{
									if(item.Value.activityid == activityId && msgBody.giftsList[i].isRoleLvOpen == 1)
									{
										ALDAREX.GameDataMgr.vipData.msgNeedList.Add(msgBody.giftsList[i]);
										_cardList.Add(new RechargeCardUnit(id));
										// Stops at the first matching gift, so each config adds at
										// most one card and one msgNeedList entry.
										break;
									}
								}
							}
						}
					}
				}
			}
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_VIP_CREATE_LOAD"));
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_VIP_UPDATE_ITEM"));
		}
	}

	public void ReqGiftInfo() {
		Request16333 reqMsg = new Request16333();

		JsClient.instance.Request("16333", reqMsg);
	}
	/// <summary>
	/// Replaces giftDic and _ownGiftList with the reply's gifts. An empty body clears both and
	/// still raises EV_VIP_UPDATE_GIFT.
	/// </summary>
	public void ResGiftInfo(ServerMessage serMessage) {
		if (serMessage.code == 0) {
			if (!serMessage.hasMsgbody) {
				ALDAREX.GameDataMgr.vipData.giftDic.Clear();
				ALDAREX.GameDataMgr.vipData._ownGiftList.Clear();

                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_VIP_UPDATE_GIFT"));
				return;
			}
			ALDAREX.GameDataMgr.vipData.giftDic.Clear();
			ALDAREX.GameDataMgr.vipData._ownGiftList.Clear();
			Response16333 msgBody = serMessage.msgBody as Response16333;
			var rftList = msgBody.rightGifts;
			// Copies each entry into the Push16334 type, so both collections hold the same type
			// that PushPrivilegeInfo adds later.
			var rslt = new Push16334.RightGifts[rftList.Length];
			for (int i = 0; i < rslt.Length; i++)
			{
				rslt[i] = new Push16334.RightGifts();
				rslt[i].isOpen = rftList[i].isOpen;
				rslt[i].overTime = rftList[i].overTime;
				rslt[i].rightsGiftID = rftList[i].rightsGiftID;
				rslt[i].startTime = rftList[i].startTime;
			}
			for (int i = 0; i < rftList.Length; i++)
			{
				// Dictionary.Add throws ArgumentException if two gifts share a rightsGiftID.
				ALDAREX.GameDataMgr.vipData.giftDic.Add(rslt[i].rightsGiftID, rslt[i]);
				ALDAREX.GameDataMgr.vipData._ownGiftList.Add(rslt[i]);
				// Each pass compares index 0 of the list, so giftTime can only be raised to the
				// first gift's overTime and is never lowered here.
				if (ALDAREX.GameDataMgr.vipData._ownGiftList[0].overTime > ALDAREX.GameDataMgr.vipData.giftTime)
				{
					ALDAREX.GameDataMgr.vipData.giftTime = ALDAREX.GameDataMgr.vipData._ownGiftList[0].overTime;
				}
			}

            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_VIP_UPDATE_GIFT"));
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EmbattleFloatTextShow"));
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EmbattleInfo"));
		}
	}

	/// <summary>
	/// Closes the VIP popup and re-requests privileges before reading the body. It then fills the
	/// shared rewards list from itemList plus rewardItemList, which may be null, and opens the
	/// rewards screen.
	/// </summary>
	public void PushGiftAwardInfo(ServerMessage serMessage) {
		if (!serMessage.hasMsgbody) { return; }
		ALDAREX.FaceCenter.CloseVipPopFace();
		Instance.ReqCurOwnPrivilege();
		Push16332 msgBody = serMessage.msgBody as Push16332;
		ALDAREX.GameDataMgr.propData.ClearRewardsList();
		Push16332.ItemList[] itemList = msgBody.itemList;
		Push16332.RewardItemList[] rewardItemList = msgBody.rewardItemList;
		for (int i = 0; i < itemList.Length; i++)
		{
			var unit = new PropUnit();
			unit.id = itemList[i].itemID;
			unit.num = itemList[i].itemNum;
			ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
		}
		if (rewardItemList != null) {
			for (int i = 0; i < rewardItemList.Length; i++)
			{
				var unit = new PropUnit();
				unit.id = rewardItemList[i].itemID;
				unit.num = rewardItemList[i].itemNum;
				ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
			}
		}

		ALDAREX.FaceCenter.OpenRewardsFace();
	}

	/// <summary>
	/// Re-requests privileges even when the push has no body. Unknown gift ids are added to both
	/// collections; known ids update overTime in the dictionary entry and in _ownGiftList at the
	/// pushed entry's index i.
	/// </summary>
	public void PushPrivilegeInfo(ServerMessage serMessage) {
		MsgVip.Instance.ReqCurOwnPrivilege();
		if (!serMessage.hasMsgbody) { return; }
		ALDAREX.FaceCenter.CloseVipPopFace();
		Push16334 msgBody = serMessage.msgBody as Push16334;
		for (int i = 0; i < msgBody.rightGifts.Length; i++)
		{
			if (!ALDAREX.GameDataMgr.vipData.giftDic.ContainsKey(msgBody.rightGifts[i].rightsGiftID))
			{
				ALDAREX.GameDataMgr.vipData.giftDic.Add(msgBody.rightGifts[i].rightsGiftID, msgBody.rightGifts[i]);
				ALDAREX.GameDataMgr.vipData._ownGiftList.Add(msgBody.rightGifts[i]);
			}
            else
            {
				ALDAREX.GameDataMgr.vipData.giftDic[msgBody.rightGifts[i].rightsGiftID].overTime = msgBody.rightGifts[i].overTime;
				ALDAREX.GameDataMgr.vipData._ownGiftList[i].overTime = msgBody.rightGifts[i].overTime;
			}
		}

        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_VIP_UPDATE_TIME"));
	}

	/// <summary>
	/// First guard: with an order pending and under 60 s since startPayTime, shows the remaining
	/// seconds. For example, start 100.0 and now 125.4 give (int)25.4 = 25, so 35 is shown.
	/// </summary>
	private void OldRecharge() 
	{
		if(isShip == false && Time.realtimeSinceStartup - startPayTime < 60)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON, 0, new object[] { JSUtil.FormatUIString(30025, 60 - (int)(Time.realtimeSinceStartup - startPayTime)) });
			EDebug.Log("开发侧下单失败，");
			return;
		}
		// Second guard: the version setting can switch payment off entirely.
		if(VersionMgr.enabled == true && VersionMgr.Instance.currentVS.paycburl == "close")
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON, 0, new object[] { "暂不能充值" });
			return;
		}

        JSCVipRechargeCfg rechargeCfg = CfgMgr.Instance.GetVipRechargeCfg((int)cardId);


		// The pay request is sent as a local USERPAY event carrying config, player and server
		// data, with a fresh order id from JSUtil.GetOnlyId.
		CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("USERPAY", rechargeCfg.rmb.ToString(),
		            JSUtil.GetOnlyId(),
		            rechargeCfg.cardName, 
		            rechargeCfg.cardType.ToString(), 
		            ALDAREX.GameDataMgr.playerData.ID.ToString(), 
		            ALDAREX.GameDataMgr.playerData.Name, 
		            ALDAREX.GameDataMgr.playerData.Level.ToString(),
		            ALDAREX.GameDataMgr.loginData.CurrentServerUnit.server_id,
		            ALDAREX.GameDataMgr.loginData.CurrentServerUnit.showname,
		            rechargeCfg.id,
		            ALDAREX.GameDataMgr.playerData.UnionName,
		            ALDAREX.GameDataMgr.playerData.VipLevel,
		            ALDAREX.GameDataMgr.playerData.Gold,
			        string.IsNullOrEmpty(ALDAREX.GameDataMgr.loginData.CurrentServerUnit.sdkLoginData.openid) ? "" : ALDAREX.GameDataMgr.loginData.CurrentServerUnit.sdkLoginData.openid,
		            rechargeCfg.gold,            // 应用内获得货币数量
					rechargeCfg.SWcardName,		// 支付ID
					rechargeCfg.SWreward_num,		// 自定义参数
					ALDAREX.GameDataMgr.playerData.CreditGoldNum,
					ALDAREX.GameDataMgr.playerData.RechargeCount));
		
		// Card types whose pay result is not routed through ResRecharge, so no result dialog or
		// EV_VIP_RECHARGE is produced for them.
		List<int> castState = new List<int>
		{
			(int)RechargeType.Gift_Time_Limit_Level5,      
            (int)RechargeType.Festival_Gift_Level1,     
            (int)RechargeType.Festival_Gift_Level2,     
        };
		// Marked pending only after the order event is sent; the guards above return before this
		// line.
		isShip = false;
		if (!PluginsSdkMgr.IsLoginClick) 
		{
			MsgMisc.Instance.ReqGM(EString.EFormat("813_{0}_{1}", rechargeCfg.cardType, rechargeCfg.gold));
		}
		// True only for the Gift_Time_Limit_Level5 card; any other order resets it to false.
		ALDAREX.GameDataMgr.activityData.superGiftData.isRechargeing = rechargeCfg.cardType == (int)RechargeType.Gift_Time_Limit_Level5;
		if (castState.Contains(rechargeCfg.cardType) == false)
		{
			CEvent.ZEventCenter.AddEventListener("PRO_VIP_000001", ResRecharge);
		}
		// Listeners are added per order and each removes itself on the first PRO_VIP_000001.
		CEvent.ZEventCenter.AddEventListener("PRO_VIP_000001", ChangeState);
	}

	/// <summary>
	/// Sends the SDK uid narrowed to uint together with the amount from ReqRecharge.
	/// </summary>
	public void ReqRechargeLimit(uint money)
	{
		Request10821 reqMsg = new Request10821();

		reqMsg.userID = (uint)ALDAREX.GameDataMgr.loginData.CurrentServerUnit.sdkLoginData.uid;
		reqMsg.money = money;



		JsClient.instance.Request("10821", reqMsg);
	}

	/// <summary>
	/// The order proceeds only when both limit types are 0; any other value shows a limit dialog
	/// instead. A failed reply or missing body does neither.
	/// </summary>
	public void ResRechargeLimit(ServerMessage serMessage)
	{
		if(serMessage.code == 0 && serMessage.hasMsgbody)
		{
			Response10821 resMsg = serMessage.msgBody as Response10821;
			if(resMsg.ageType == 0 && resMsg.timeType == 0)
			{
				OldRecharge();
			}
			else
			{
				RechargeLimit(resMsg.ageType, resMsg.timeType);
			}
		}
	}

	/// <summary>
	/// Maps (ageType, timeType) to a dialog text id. For example, age 2 and time 2 give 500330,
	/// while age 1 and time 4 show nothing. Age 4 shows 500337 whatever timeType is, and unlisted
	/// pairs show no dialog.
	/// </summary>
	void RechargeLimit(uint ageType, uint timeType)
	{
        DialogFaceMdt.checkState = -1;
        switch (ageType)
		{
			case 1:
				if(timeType == 1 || 
					timeType == 2 || 
					timeType == 3)
                {
					DialogSet(500328);
				}
				break;
			case 2:
				if(timeType == 1)
                {
					DialogSet(500329);
				}
				if(timeType == 2)
				{
					DialogSet(500330);
				}
				break;
			case 3:
				if(timeType == 1)
				{
					DialogSet(500331);
				}
				if(timeType == 2)
				{
					DialogSet(500332);
				}
				break;
			case 4:
				DialogSet(500337);
				break;
		}
	}

	/// <summary>
	/// Opens a Middle_Close dialog whose only action closes it.
	/// </summary>
	void DialogSet(int textStringID)
	{
		ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(textStringID)
	                          ,DialogType.Middle_Close
	                          ,new System.Action[]{
								ALDAREX.FaceCenter.CloseDialogFace
							  });
	}
}

public class MsgWuShengTreasure
{
    protected static MsgWuShengTreasure _instance;
    public static MsgWuShengTreasure Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgWuShengTreasure();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Captured from GameDataMgr in Init; Req methods read it and Res methods write it, so calling
    /// either before Init throws NullReferenceException.
    /// </summary>
    private WuShengTreasureData data;

    #region ——InIt——

    public void Init()
    {
        JsClient.instance.AddEventListener("17051", ResInfo);
        JsClient.instance.AddEventListener("17053", ResOne);
        JsClient.instance.AddEventListener("17055", ResTen);

        data = ALDAREX.GameDataMgr.wuShengTreasureData;
    }

    #endregion

    #region ——Req——

    /// <summary>
    /// isNeedShow carries isOpenFace as 1 or 0; the reply populates data in ResInfo.
    /// </summary>
    public void ReqInfo(bool isOpenFace = false)
    {
        Request17051 reqMsg = new Request17051();
        reqMsg.activityID = data.activityID;
        reqMsg.type = data.curType;
        reqMsg.isNeedShow = (uint)(isOpenFace ? 1 : 0);
        JsClient.instance.Request("17051", reqMsg);
    }

    /// <summary>
    /// isFree comes from the value ResInfo last stored, so it reflects the most recent info reply.
    /// </summary>
    public void ReqOne()
    {
        Request17053 reqMsg = new Request17053();
        reqMsg.activityID = data.activityID;
        reqMsg.type = data.curType;
        reqMsg.isFree = (uint)(data.isFree ? 1 : 0);
        JsClient.instance.Request("17053", reqMsg);
    }

    public void ReqTen()
    {
        Request17055 reqMsg = new Request17055();
        reqMsg.activityID = data.activityID;
        reqMsg.type = data.curType;
        JsClient.instance.Request("17055", reqMsg);
    }

    #endregion

    #region ——Res——

    /// <summary>
    /// Nonzero counts become true flags. A null rankList is replaced by an empty array, while
    /// boxList and recordList are stored as received and may be null.
    /// </summary>
    public void ResInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Response17051 resMsg = serverMsg.msgBody as Response17051;

            data.curLucky = (int)resMsg.luckyValue;
            data.myRank = resMsg.myRank;
            data.curCorde = (int)resMsg.integral;
            data.isFree = resMsg.freeTimes == 0 ? false : true;
            data.isShowTips = resMsg.isShow == 0 ? false : true;
            data.recharge = (int)resMsg.recharge;
            data.consume = (int)resMsg.consume;
            data.givePropNum = (int)resMsg.givePropNum;

            if (resMsg.rankList != null)
                data.rankList = resMsg.rankList;
            else
                data.rankList = new Response17051.RankInfo[0];

            data.boxList = resMsg.boxList;
            data.recordList = resMsg.recordList;

            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_WUSHENGTREASURE_UPDATE"));
        }
    }

    /// <summary>
    /// Rebuilds the shared rewards list from the draw. Each item's icon effect comes from the
    /// treasure config keyed by the entry's id, which is separate from itemID. The last item's
    /// 1-based position is stored 0-based in lastIndex (position 4 gives 3). The update event
    /// carries true.
    /// </summary>
    public void ResOne(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Response17053 resMsg = serverMsg.msgBody as Response17053;

            ALDAREX.GameDataMgr.propData.ClearRewardsList();

            for (int i = 0; i < resMsg.itemList.Length; i++)
            {
                PropUnit tempPropUnit = new PropUnit();
                tempPropUnit.id = resMsg.itemList[i].itemID;
                tempPropUnit.num = resMsg.itemList[i].itemNum;
                JSCWushengTreasureCfg wushengTreasureCfg = CfgMgr.Instance.GetWushengTreasureCfg((int)resMsg.itemList[i].id);
                tempPropUnit.EffectIndex = wushengTreasureCfg.iconAvatar;
                ALDAREX.GameDataMgr.propData.AddRewardsList(tempPropUnit);

                if (i == resMsg.itemList.Length - 1)
                {
                    data.lastIndex = wushengTreasureCfg.position - 1;
                }
            }

            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_WUSHENGTREASURE_UPDATE", true));
        }

        // Runs whatever the reply code was, so info is refreshed even after a failed draw.
        ReqInfo();
    }

    /// <summary>
    /// Same handling as ResOne for the ten-draw reply, including the unconditional ReqInfo refresh.
    /// </summary>
    public void ResTen(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Response17055 resMsg = serverMsg.msgBody as Response17055;

            ALDAREX.GameDataMgr.propData.ClearRewardsList();

            for (int i = 0; i < resMsg.itemList.Length; i++)
            {
                PropUnit tempPropUnit = new PropUnit();
                tempPropUnit.id = resMsg.itemList[i].itemID;
                tempPropUnit.num = resMsg.itemList[i].itemNum;
                JSCWushengTreasureCfg wushengTreasureCfg = CfgMgr.Instance.GetWushengTreasureCfg((int)resMsg.itemList[i].id);
                tempPropUnit.EffectIndex = wushengTreasureCfg.iconAvatar;
                ALDAREX.GameDataMgr.propData.AddRewardsList(tempPropUnit);

                if (i == resMsg.itemList.Length - 1)
                {
                    data.lastIndex = wushengTreasureCfg.position - 1;
                }
            }

            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_WUSHENGTREASURE_UPDATE", true));
        }

        ReqInfo();
    }

    #endregion
}
