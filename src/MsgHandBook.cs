/*
 * Sends handbook requests and applies their replies and pushes to
 * ALDAREX.GameDataMgr.handBookData, then raises ZEvents for the UI. A login-mode face request only
 * refreshes player power and pushes HBConnectTime forward. A normal face request updates each
 * handbook unit, collects units in state 2 into a rewards list, and replaces AllHBList. Pushes
 * patch matching AllHBList entries by handBookType.
 */
using CEvent;

public class MsgHandBook
{
	protected static MsgHandBook _instance = null;

	public static MsgHandBook Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new MsgHandBook();
			}
			return _instance;
		}
	}

	public void Init()
	{
		JsClient.instance.AddEventListener("16351", ResHandBookFace);
		JsClient.instance.AddEventListener("16353", ResLevelUp);
		JsClient.instance.AddEventListener("16354", PushAllHB);
	}

	/// <summary>
	/// With islogin 1, HBConnectTime becomes the server time plus 2 once the request is sent.
	/// </summary>
	public void ReqHandBookFace(uint islogin = 0u)
	{
		Request16351 request = new Request16351();
		request.isLogin = islogin;
		JsClient.instance.Request("16351", request);
		if (request.isLogin == 1)
		{
			ALDAREX.GameDataMgr.handBookData.HBConnectTime = ZMG.TimeMgr.serverTime + 2.0;
		}
	}

	public void ResHandBookFace(ServerMessage serverMsg)
	{
		// Any error moves HBConnectTime 2 later, whichever mode the request used.
		if (serverMsg.code != 0)
		{
			ALDAREX.GameDataMgr.handBookData.HBConnectTime += 2.0;
			return;
		}
		Request16351 request = (Request16351)serverMsg.self;
		Response16351 response = (Response16351)serverMsg.msgBody;
		// Login mode only sets power from linkUpPower and moves HBConnectTime 2 later. Unit data
		// is left untouched.
		if (request.isLogin == 1)
		{
			ALDAREX.GameDataMgr.handBookData.HBConnectTime += 2.0;
			ALDAREX.GameDataMgr.playerData.Power = response.linkUpPower;
			ZEventCenter.DispatchEvent(new ZEvent("EV_PLAYER_INFO", "10004", "power"));
			return;
		}
		bool openFace = false;
		if (response != null && response.singleHb != null)
		{
			Response16351.SingleHb[] singleHb = response.singleHb;
			ALDAREX.GameDataMgr.handBookData.ClearRewardsList();
			for (int i = 0; i < singleHb.Length; i++)
			{
				AnalysisHandBook(singleHb[i]);
				// Units whose enadbled equals 2 are collected as rewards, and any one of them
				// makes EV_OPEN_ACTIVE fire once after the loop.
				if (singleHb[i].enadbled == 2)
				{
					HandBookUnit hBUnit = ALDAREX.GameDataMgr.handBookData.GetHBUnit((int)singleHb[i].handBookID);
					ALDAREX.GameDataMgr.handBookData.AddRewardsList(hBUnit);
					openFace = true;
				}
			}
		}
		if (openFace)
		{
			ZEventCenter.DispatchEvent(new ZEvent("EV_OPEN_ACTIVE"));
		}
		if (response != null && response.combineHb != null)
		{
			ALDAREX.GameDataMgr.handBookData.AllHBList = response.combineHb;
			ZEventCenter.DispatchEvent(new ZEvent("EV_RED_UPDATE"));
		}
		ZEventCenter.DispatchEvent(new ZEvent("EV_FACE_UPDATE"));
	}

	/// <summary>
	/// Copies one unit's server state into its cached HandBookUnit. Ids not in the cache are
	/// ignored.
	/// </summary>
	private void AnalysisHandBook(Response16351.SingleHb unit)
	{
		HandBookUnit hBUnit = ALDAREX.GameDataMgr.handBookData.GetHBUnit((int)unit.handBookID);
		if (hBUnit != null)
		{
			hBUnit.state = (int)unit.enadbled;
			hBUnit.level = (int)unit.level;
			hBUnit.havenum = (int)unit.handBookNum;
			hBUnit.eatnum = (int)unit.eatenNum;
		}
	}

	public void ReqLevelUp(uint id)
	{
		Request16353 request = new Request16353();
		request.handBookID = id;
		JsClient.instance.Request("16353", request);
	}

	/// <summary>
	/// Updates curSelHBUnit only when it is the unit that levelled. EV_LEVEL_UPDATE fires even on
	/// failure.
	/// </summary>
	public void ResLevelUp(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0)
		{
			Response16353 response = (Response16353)serverMsg.msgBody;
			HandBookUnit curSelHBUnit = ALDAREX.GameDataMgr.handBookData.curSelHBUnit;
			if (curSelHBUnit.id == response.handBookID)
			{
				curSelHBUnit.level = (int)response.handBookLv;
				curSelHBUnit.havenum = (int)response.handBookNum;
				curSelHBUnit.eatnum = (int)response.eatenNum;
			}
		}
		ZEventCenter.DispatchEvent(new ZEvent("EV_LEVEL_UPDATE"));
	}

	/// <summary>
	/// Each pushed combined entry overwrites the id list, levels and enabled state of every
	/// AllHBList entry with the same handBookType. If AllHBList is null, it returns without raising
	/// an event.
	/// </summary>
	public void PushAllHB(ServerMessage serverMsg)
	{
		Push16354 push = (Push16354)serverMsg.msgBody;
		if (push == null)
		{
			EDebug.Log("推送的图鉴数据为空");
		}
		else if (push != null && push.combineHb != null)
		{
			for (int i = 0; i < push.combineHb.Length; i++)
			{
				if (ALDAREX.GameDataMgr.handBookData.AllHBList == null)
				{
					return;
				}
				for (int j = 0; j < ALDAREX.GameDataMgr.handBookData.AllHBList.Length; j++)
				{
					if (ALDAREX.GameDataMgr.handBookData.AllHBList[j].handBookType == push.combineHb[i].handBookType)
					{
						ALDAREX.GameDataMgr.handBookData.AllHBList[j].handBookIDList = push.combineHb[i].handBookIDList;
						ALDAREX.GameDataMgr.handBookData.AllHBList[j].handBookIDListLevel = push.combineHb[i].handBookIDListLevel;
						ALDAREX.GameDataMgr.handBookData.AllHBList[j].enadbled = push.combineHb[i].enadbled;
					}
				}
			}
			ZEventCenter.DispatchEvent(new ZEvent("EV_LEVEL_UPDATE"));
		}
	}
}
