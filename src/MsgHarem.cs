/*
 * Runs the client side of the harem message protocol. Each Req method builds a numbered request
 * object and sends it through JsClient under the matching string code. The handler registered for
 * that code in Init gets the server reply or push. A handler that accepts a message updates the
 * shared HaremData: beauty units, the beauty list, title open states or the rebirth reward list.
 * It then recomputes the harem red-dot notification and dispatches ZEvent names so the UI can
 * redraw. Init must run before any handler fires, since every handler reads the data field that
 * Init sets.
 */
using ZMG;
using CEvent;
using UnityEngine;

/// <summary>
/// Callers reach the request methods through the lazily created instance returned by Instance.
/// </summary>
public class MsgHarem
{
	/// <summary>
	/// Holds a reference to the game's harem data, assigned in Init; it is null until Init runs.
	/// </summary>
	private HaremData data;

	protected static MsgHarem _instance;

	public static MsgHarem Instance
	{
		get
		{
			// The instance is built on first access, and every later access returns that same
			// object.
			if (null == _instance)
			{
				_instance = new MsgHarem();
			}
			return _instance;
		}
	}

	public void Init()
	{
		// The data reference is set before the listeners are added, so it is ready for the first
		// handler call.
		data = ALDAREX.GameDataMgr.haremData;
		// Incoming messages are routed by the same code strings the Req methods pass to Request.
		// 16802 and 16814 have no Req method here and arrive only as server pushes.
		JsClient.instance.AddEventListener("16801", ResBeautyInfo);
		JsClient.instance.AddEventListener("16802", PushBeautyInfo);
		JsClient.instance.AddEventListener("16803", ResPatronizeBeauty);
		JsClient.instance.AddEventListener("16805", ResUpStarBeauty);
		JsClient.instance.AddEventListener("16807", ResBookCoverBeauty);
		JsClient.instance.AddEventListener("16809", ResBeautyRebirth);
		JsClient.instance.AddEventListener("16811", ResTitleInfo);
		JsClient.instance.AddEventListener("16813", ResOpenTitile);
		JsClient.instance.AddEventListener("16814", PushTitleInfo);
		JsClient.instance.AddEventListener("16815", ResCancelTitle);
	}

	//打开后宫主界面发送请求所有美人信息
	public void ReqBeautyInfo()
	{
		Request16801 sendMsg = new Request16801();
		JsClient.instance.Request("16801", sendMsg);
	}
	//返回所有美人信息
	public void ResBeautyInfo(ServerMessage serMessage)
	{
		// A nonzero code or a missing body makes the handler do nothing, so no event fires and the
		// UI keeps its old state.
		if (serMessage.code == 0 && serMessage.hasMsgbody)
		{
			Request16801 reqmsg = (Request16801)serMessage.self;
			Response16801 resmsg = (Response16801)serMessage.msgBody;

			HaremBeautyAttUnit beautyUnit = null;
			int i;
			if (resmsg.beautyData != null)
			{
				for (i = 0; i < resmsg.beautyData.Length; i++)
				{
					// A beauty that is already known has its unit overwritten in place from the
					// server entry. An unknown one gets a new unit built from its itemID minus
					// 7001000, for example 7001005 gives 5.
					if (data.IsHaveBeauty(resmsg.beautyData[i].itemID))
					{
						beautyUnit = data.ReturnBeautyUnit(resmsg.beautyData[i].itemID);
						beautyUnit.Assin(resmsg.beautyData[i]);
					}
					else
					{
						beautyUnit = new HaremBeautyAttUnit(resmsg.beautyData[i].itemID - 7001000);
					}
					// This runs for every entry, known or unknown, and pairs the entry's
					// nobilityID with its itemID.
					data.ReplaceBeauty(resmsg.beautyData[i].nobilityID, resmsg.beautyData[i].itemID);
				}
				// The list is sorted once, after all entries are merged, and the sort is skipped
				// when beautyData is null.
				data.beautyList.Sort(HaremData.Sort_batTogood);
			}
			// The red dot is on when either check is true, and it is recomputed even if beautyData
			// was null.
			ALDAREX.NotifyMgr.Notify(NotifyType.NT_RedHarem, data.IsCanDetails() || data.IsCanBookCover());
			CEvent.ZEventCenter.DispatchEvent(new ZEvent("HAREM_UPDATABEAUTYMAIN"));
		}
	}

	//推送所有美人信息
	public void PushBeautyInfo(ServerMessage serMessage)
	{
		if (serMessage.code == 0 && serMessage.hasMsgbody)
		{
			Push16802 resmsg = (Push16802)serMessage.msgBody;
			HaremBeautyAttUnit beautyUnit = null;
			int i;
			if (resmsg.beautyData != null)
			{
				for (i = 0; i < resmsg.beautyData.Length; i++)
				{
					if (data.IsHaveBeauty(resmsg.beautyData[i].itemID))
					{
						beautyUnit = data.ReturnBeautyUnit(resmsg.beautyData[i].itemID);
						beautyUnit.Assin(resmsg.beautyData[i]);
					}
					else
					{
						beautyUnit = new HaremBeautyAttUnit(resmsg.beautyData[i].itemID - 7001000);
					}
					data.ReplaceBeauty(resmsg.beautyData[i].nobilityID, resmsg.beautyData[i].itemID);

					// Unlike the reply handler, this fires once per pushed entry, so a push of
					// three beauties dispatches it three times.
					CEvent.ZEventCenter.DispatchEvent(new ZEvent("HAREM_BOOKCOVERBEAUTY"));
				}
				data.beautyList.Sort(HaremData.Sort_batTogood);
			}
			ALDAREX.NotifyMgr.Notify(NotifyType.NT_RedHarem, data.IsCanDetails() || data.IsCanBookCover());
			CEvent.ZEventCenter.DispatchEvent(new ZEvent("HAREM_UPDATABEAUTYMAIN"));
		}
	}

	//请求宠幸美人
	public void ReqPatronizeBeauty(string id, uint vimNum)
	{
		Request16803 sendMsg = new Request16803();
		sendMsg.id = id;
		sendMsg.vimNum = vimNum;
		JsClient.instance.Request("16803", sendMsg);
	}
	//返回宠幸美人
	public void ResPatronizeBeauty(ServerMessage serMessage)
	{
		if (serMessage.code == 0 && serMessage.hasMsgbody)
		{
			Request16803 reqmsg = (Request16803)serMessage.self;
			Response16803 resmsg = (Response16803)serMessage.msgBody;

			// The reply is applied to data.beautyUnit, the current selection, not to an ID taken
			// from the reply. That selection must therefore still be the beauty the request was
			// sent for.
			HaremBeautyAttUnit beautyUnit = data.beautyUnit;
			beautyUnit.Assin(resmsg);

			bool isUplv = false;
			// A favourExp of 0 in the reply is read as a level-up, and that flag travels with the
			// refresh event.
			if (resmsg.favourExp == 0)
			{
				isUplv = true;
			}
			ALDAREX.NotifyMgr.Notify(NotifyType.NT_RedHarem, data.IsCanDetails() || data.IsCanBookCover());
			CEvent.ZEventCenter.DispatchEvent(new ZEvent("HAREM_RESFRESHUPLV", isUplv));
		}
	}

	//请求升星/觉醒
	public void ReqUpStarBeauty(string id)
	{
		Request16805 sendMsg = new Request16805();
		sendMsg.id = id;
		JsClient.instance.Request("16805", sendMsg);
	}
	//返回升星/觉醒
	public void ResUpStarBeauty(ServerMessage serMessage)
	{
		if (serMessage.code == 0 && serMessage.hasMsgbody)
		{
			Request16805 reqmsg = (Request16805)serMessage.self;
			Response16805 resmsg = (Response16805)serMessage.msgBody;

			// As with patronizing, the reply updates whichever unit is currently in
			// data.beautyUnit.
			HaremBeautyAttUnit beautyUnit = data.beautyUnit;
			beautyUnit.Assin(resmsg);

			ALDAREX.NotifyMgr.Notify(NotifyType.NT_RedHarem, data.IsCanDetails() || data.IsCanBookCover());
			// The star effect event is dispatched before the success event.
			CEvent.ZEventCenter.DispatchEvent(new ZEvent("HAREM_UPSTAREFFECT"));
			CEvent.ZEventCenter.DispatchEvent(new ZEvent("HAREM_OPENSTARSUCCESS"));
		}
	}

	//请求更新专属图鉴
	public void ReqBookCoverBeauty(string id, uint nobilityID)
	{
		Request16807 sendMsg = new Request16807();
		sendMsg.id = id;
		sendMsg.nobilityID = nobilityID;
		JsClient.instance.Request("16807", sendMsg);
	}

	//返回更新专属图鉴
	public void ResBookCoverBeauty(ServerMessage serMessage)
	{
		// This handler checks only the code, not hasMsgbody, and changes no HaremData. It only
		// refreshes the red dot and fires its two events.
		Request16807 reqmsg = (Request16807)serMessage.self;
		if (serMessage.code == 0)
		{
			ALDAREX.NotifyMgr.Notify(NotifyType.NT_RedHarem, data.IsCanDetails() || data.IsCanBookCover());
			CEvent.ZEventCenter.DispatchEvent(new ZEvent("HAREM_BOOKCOVERBEAUTY"));
			CEvent.ZEventCenter.DispatchEvent(new ZEvent("HAREM_ATTRIBUTESSPRING"));
		}
	}

	//请求重生
	public void ReqBeautyRebirth(string id)
	{
		Request16809 sendMsg = new Request16809();
		sendMsg.id = id;
		JsClient.instance.Request("16809", sendMsg);
	}
	//返回重生
	public void ResBeautyRebirth(ServerMessage serMessage)
	{
		if (serMessage.code == 0)
		{
			Response16809 resmsg = (Response16809)serMessage.msgBody;
			// The shared reward list is cleared first, so afterwards it holds only this rebirth's
			// items as id/num pairs.
			ALDAREX.GameDataMgr.recoveryData.RewardList.Clear();

			for (int i = 0; i < resmsg.itemList.Length; i++)
			{
				PropUnit propUnit = new PropUnit();
				propUnit.id = resmsg.itemList[i].itemID;
				propUnit.num = resmsg.itemList[i].itemNum;
				ALDAREX.GameDataMgr.recoveryData.RewardList.Add(propUnit);
			}
			CEvent.ZEventCenter.DispatchEvent(new ZEvent("HAREM_REBORNBEAUTY"));
		}
	}

	//请求名号数据
	public void ReqTitleInfo()
	{
		Request16811 sendMsg = new Request16811();
		JsClient.instance.Request("16811", sendMsg);
	}
	//返回名号数据
	public void ResTitleInfo(ServerMessage serMessage)
	{
		if (serMessage.code == 0 && serMessage.hasMsgbody)
		{
			Response16811 resmsg = (Response16811)serMessage.msgBody;

			HaremTitleUnit titleUnit = null;
			int i;
			if (resmsg.nobilityList != null)
			{
				for (i = 0; i < resmsg.nobilityList.Length; i++)
				{
					// Title IDs missing from the dictionary are skipped. Each state is cast
					// through int to TitleOpenState.
					if (data.haremTitleUnitDic.ContainsKey(resmsg.nobilityList[i].id))
					{
						titleUnit = data.haremTitleUnitDic[resmsg.nobilityList[i].id];
						titleUnit.OpenState = (TitleOpenState)(int)resmsg.nobilityList[i].state;
					}
				}
			}
			ALDAREX.NotifyMgr.Notify(NotifyType.NT_RedHarem, data.IsCanDetails() || data.IsCanBookCover());
			CEvent.ZEventCenter.DispatchEvent(new ZEvent("HAREM_BOOKCOVERBEAUTY"));
		}
	}

	//请求解锁名号
	public void ReqOpenTitle(uint id)
	{
		Request16813 sendMsg = new Request16813();
		sendMsg.id = id;
		JsClient.instance.Request("16813", sendMsg);
	}
	//返回解锁名号
	public void ResOpenTitile(ServerMessage serMessage)
	{
		if (serMessage.code == 0 && serMessage.hasMsgbody)
		{
			Response16813 resmsg = (Response16813)serMessage.msgBody;

			// Unlike the list handlers, this reads the dictionary by indexer without ContainsKey,
			// so resmsg.id must already be a key.
			HaremTitleUnit titleUnit = data.haremTitleUnitDic[resmsg.id];
			titleUnit.OpenState = (TitleOpenState)(int)resmsg.state;
			// On success, the float text shows UI string 500206 filled with the title's
			// GoldUnlockNum. On a nonzero code or missing body, the else branch shows UI string
			// 500207 instead.
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.FAIL, 0, JSUtil.FormatUIString(500206, titleUnit.GoldUnlockNum));
			ALDAREX.NotifyMgr.Notify(NotifyType.NT_RedHarem, data.IsCanDetails() || data.IsCanBookCover());

			CEvent.ZEventCenter.DispatchEvent(new ZEvent("HAREM_BOOKCOVERBEAUTY"));
		}
		else
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.FAIL, 0, JSUtil.FormatUIString(500207));
	}

	//推送名号数据
	public void PushTitleInfo(ServerMessage serMessage)
	{
		if (serMessage.code == 0 && serMessage.hasMsgbody)
		{
			Push16814 resmsg = (Push16814)serMessage.msgBody;

			HaremTitleUnit titleUnit = null;
			int i;
			if (resmsg.nobilityList != null)
			{
				for (i = 0; i < resmsg.nobilityList.Length; i++)
				{
					// The same merge as the 16811 reply: only titles already in the dictionary get
					// their state replaced.
					if (data.haremTitleUnitDic.ContainsKey(resmsg.nobilityList[i].id))
					{
						titleUnit = data.haremTitleUnitDic[resmsg.nobilityList[i].id];
						titleUnit.OpenState = (TitleOpenState)(int)resmsg.nobilityList[i].state;
					}
				}
			}
			ALDAREX.NotifyMgr.Notify(NotifyType.NT_RedHarem, data.IsCanDetails() || data.IsCanBookCover());
			CEvent.ZEventCenter.DispatchEvent(new ZEvent("HAREM_BOOKCOVERBEAUTY"));
		}
	}

	//请求取消装配名号
	public void ReqCancelTitle(string id)
	{
		Request16815 sendMsg = new Request16815();
		sendMsg.id = id;
		JsClient.instance.Request("16815", sendMsg);
	}
	//返回取消装配名号
	public void ResCancelTitle(ServerMessage serMessage)
	{
		if (serMessage.code == 0 && serMessage.hasMsgbody)
		{
			Request16815 reqmsg = (Request16815)serMessage.self;
			Response16815 resmsg = (Response16815)serMessage.msgBody;

			// The title is found by the reply's nobilityID. Setting its beautyId to 0 detaches it
			// from its beauty.
			HaremTitleUnit titleUnit = data.ReturnHaremTitleUnit(resmsg.nobilityID);
			titleUnit.beautyId = 0;
			ALDAREX.NotifyMgr.Notify(NotifyType.NT_RedHarem, data.IsCanDetails() || data.IsCanBookCover());
			// The single-beauty view is closed before the book-cover refresh event fires.
			CEvent.ZEventCenter.DispatchEvent(new ZEvent("HAREM_CLOSESINGLEBEAUTY"));
			CEvent.ZEventCenter.DispatchEvent(new ZEvent("HAREM_BOOKCOVERBEAUTY"));
		}
	}
}
