/*
 * Keeps the client's office positions in step with the server over nine request/response message
 * pairs, through one lazily created shared instance. Init registers each response handler on the
 * network client; each Req method then builds a typed request for an office position and sends it
 * under the matching message id. On success, a handler copies the returned position fields into
 * the OfficeCellUnit held in GameDataMgr.officeSystemData, found by country enum and position ID,
 * then dispatches a ZEvent so the views can redraw from that shared data. Failure responses mostly
 * do nothing, but unlock, level-up and cancel-unlock also send their event, marked with arg
 * "ERROR".
 */
using System;
using CEvent;

public class MsgOfficeSystem
{
	/// <summary>
	/// Backing field for Instance; it stays null until the getter first runs.
	/// </summary>
	protected static MsgOfficeSystem _instance;

	public static MsgOfficeSystem Instance
	{
		get
		{
			// Created on first access, so every caller after that gets the same object and the
			// same registered handlers.
			if (_instance == null)
			{
				_instance = new MsgOfficeSystem();
			}
			return _instance;
		}
	}

	public void Init()
	{
		// Each handler sits under the id its Req method sends, so a reply reaches the matching Res
		// method. For example, ReqOfficeList and ResOfficeList both use 16541. Note that 16553
		// goes to ResqOfficeLevel.
		JsClient.instance.AddEventListener("16541", new Action<ServerMessage>(ResOfficeList));
		JsClient.instance.AddEventListener("16543", new Action<ServerMessage>(ResOfficeDetail));
		JsClient.instance.AddEventListener("16545", new Action<ServerMessage>(ResOfficeBeginUnlock));
		JsClient.instance.AddEventListener("16547", new Action<ServerMessage>(ResOfficeOpenTask));
		JsClient.instance.AddEventListener("16549", new Action<ServerMessage>(ResOfficeSubmitItem));
		JsClient.instance.AddEventListener("16551", new Action<ServerMessage>(ResOfficeFinalUnlock));
		JsClient.instance.AddEventListener("16553", new Action<ServerMessage>(ResqOfficeLevel));
		JsClient.instance.AddEventListener("16555", new Action<ServerMessage>(ResOfficeWearHero));
		JsClient.instance.AddEventListener("16557", new Action<ServerMessage>(ResOfficeCancelUnLock));
	}

	public void ReqOfficeList()
	{
		// The list request has no fields: it asks for every position at once, not one office.
		Request16541 message = new Request16541();
		JsClient.instance.Request("16541", message);
	}

	public void ResOfficeList(ServerMessage serverMsg)
	{
		// A reply counts as success only when code is 0 and a body is present; any other reply is
		// dropped with no event.
		if (serverMsg.code == 0u && serverMsg.hasMsgbody)
		{
			Response16541 msg = (Response16541)serverMsg.msgBody;
			// The cells are updated before the red point is recalculated and the event is sent, so
			// both of those read the new heroID and state values.
			AnalysisOfficeList(msg);
			ALDAREX.GameDataMgr.officeSystemData.UpdateMainRedPoint();
			ZEventCenter.DispatchEvent(new ZEvent("EV_OFFICE_UPDATEVIEW"));
		}
	}

    public void ReqOfficeDetail(uint officeID)
    {
        var info = new Request16543();
        info.positionID = officeID;
        JsClient.instance.Request("16543", info);
    }

    /// <summary>
    /// serverMsg.self is the request this reply answers. The position ID is therefore read from the
    /// sent request, and the client's current office and tab follow the last detail reply received.
    /// </summary>
    public void ResOfficeDetail(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0u && serverMsg.hasMsgbody)
        {
            Request16543 selfInfo = (Request16543)serverMsg.self;
            ALDAREX.GameDataMgr.officeSystemData.curOfficeID = (int)selfInfo.positionID;
            ALDAREX.GameDataMgr.officeSystemData.curTogType = ALDAREX.GameDataMgr.officeSystemData.GetCountryEnumByOfficeID((int)selfInfo.positionID);
            Response16543 msg = (Response16543)serverMsg.msgBody;
            AnalysisOfficeUnit(msg);
            ZEventCenter.DispatchEvent(new ZEvent("EV_OFFICE_UPDATEVIEW"));
        }
        else if (serverMsg.code == 1018)
        {
            ZEventCenter.DispatchEvent(new ZEvent("EV_OFFICE_UPDATEVIEW"));
        }
    }

    public void ReqOfficeBeginUnlock(uint officeID)
    {
        var info = new Request16545();
        info.positionID = officeID;
        JsClient.instance.Request("16545", info);
    }

    public void ResOfficeBeginUnlock(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0u && serverMsg.hasMsgbody)
        {
            var msg = (Response16545)serverMsg.msgBody;
            AnalysisOfficeUnit(msg);
            ZEventCenter.DispatchEvent(new ZEvent("EV_OFFICE_UPDATEVIEW"));
        }
    }

    public void ReqOfficeOpenTask(uint officeID, uint eventID, bool isMoney)
    {
        var info = new Request16547();
        info.positionID = officeID;
        info.eventID = eventID;
        // The flag is sent as a uint: true becomes 1 and false becomes 0.
        info.isMoney = (uint)(isMoney ? 1 : 0);
        JsClient.instance.Request("16547", info);
    }

    public void ResOfficeOpenTask(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            var msg = (Response16547)serverMsg.msgBody;
            AnalysisOfficeUnit(msg);
            // The task-specific event goes out before the general refresh, and both fire only
            // after the cell has been updated.
            ZEventCenter.DispatchEvent(new ZEvent("EV_OFFICE_OPEN_TASK"));
            ZEventCenter.DispatchEvent(new ZEvent("EV_OFFICE_UPDATEVIEW"));
        }
    }

    public void ReqOfficeSubmitItem(uint officeID, uint eventID, uint itemID, uint num)
    {
        var info = new Request16549();
        info.positionID = officeID;
        info.eventID = eventID;
        info.itemID = itemID;
        info.itemNum = num;
        JsClient.instance.Request("16549", info);
    }

    public void ResOfficeSubmitItem(ServerMessage serverMsg)
    {
        // Only code is checked here and the body is never read. A successful submit re-requests
        // the detail of the same position, so the cell is refreshed later by ResOfficeDetail,
        // which also sets curOfficeID and curTogType.
        if (serverMsg.code == 0)
        {
            var self = (Request16549)serverMsg.self;
            ReqOfficeDetail(self.positionID);
        }
    }

    public void ReqOfficeFinalUnlock(uint officeID)
    {
        var info = new Request16551();
        info.positionID = officeID;
        JsClient.instance.Request("16551", info);
    }

    public void ResOfficeFinalUnlock(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            var msg = (Response16551)serverMsg.msgBody;
            AnalysisOfficeUnit(msg);
            // The unlock event fires on both paths. The failure event carries arg "ERROR" and is
            // also sent for code 0 when no body came back.
            ZEventCenter.DispatchEvent(new ZEvent("EV_OFFICE_UNLOCK"));
        }
        else
        {
            ZEventCenter.DispatchEvent(new ZEvent("EV_OFFICE_UNLOCK") { arg = "ERROR" });
        }
    }

    public void ReqOfficeWearHero(uint officeID, uint heroID)
    {
        var info = new Request16555();
        info.positionID = officeID;
        info.heroID = heroID;
        JsClient.instance.Request("16555", info);
    }

    public void ResOfficeWearHero(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            var msg = (Response16555)serverMsg.msgBody;
            AnalysisOfficeUnit(msg);
            // The hero-select face is closed only after the new hero has been written into the
            // cell.
            ALDAREX.FaceCenter.CloseOfficeHeroSelectFace();
            ZEventCenter.DispatchEvent(new ZEvent("EV_OFFICE_UPDATEVIEW"));
        }
    }

    public void ReqOfficeLevel(uint officeID)
    {
        var info = new Request16553();
        info.positionID = officeID;
        JsClient.instance.Request("16553", info);
    }

    /// <summary>
    /// Follows the same success/"ERROR" pattern as ResOfficeFinalUnlock, for the level-up event.
    /// </summary>
    public void ResqOfficeLevel(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            var msg = (Response16553)serverMsg.msgBody;
            AnalysisOfficeUnit(msg);
            ZEventCenter.DispatchEvent(new ZEvent("EV_OFFICE_LEVEL_UP"));
        }
        else
        {
            ZEventCenter.DispatchEvent(new ZEvent("EV_OFFICE_LEVEL_UP") { arg = "ERROR" });
        }
    }

    public void ReqOfficeCancelUnLock(uint officeID)
    {
        var info = new Request16557();
        info.positionID = officeID;
        JsClient.instance.Request("16557", info);
    }

    public void ResOfficeCancelUnLock(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            var self = (Request16557)serverMsg.self;
            // The cell is Reset before the reply is applied. Any field the reply leaves unwritten,
            // such as eventInfo when state is not 1, therefore keeps what Reset leaves and not its
            // old value.
            var cell = ALDAREX.GameDataMgr.officeSystemData.GetOfficeCellUnit(ALDAREX.GameDataMgr.officeSystemData.GetCountryEnumByOfficeID((int)self.positionID), (int)self.positionID);
            cell.Reset();
            var msg = (Response16557)serverMsg.msgBody;
            AnalysisOfficeUnit(msg);
            ZEventCenter.DispatchEvent(new ZEvent("EV_OFFICE_CANCEL_UNLOCK"));
        }
        else
        {
            ZEventCenter.DispatchEvent(new ZEvent("EV_OFFICE_CANCEL_UNLOCK") { arg = "ERROR" });
        }
    }

	#region 解析

	/// <summary>
	/// A null list returns early and leaves IsPushOfficeList unset. Only heroID and state are
	/// copied here; level, extraAdd and eventInfo keep whatever they held before.
	/// </summary>
	private void AnalysisOfficeList(Response16541 msg)
	{
		if (msg.positionList == null)
		{
			return;
		}

		for (int i = 0; i < msg.positionList.Length; ++i)
		{
			OfficeCellUnit cell = ALDAREX.GameDataMgr.officeSystemData.GetOfficeCellUnit(ALDAREX.GameDataMgr.officeSystemData.GetCountryEnumByOfficeID((int)msg.positionList[i].positionID), (int)msg.positionList[i].positionID);
			// On the first position with no matching cell, the loop logs and returns. Entries
			// before it stay applied, later ones are skipped, and IsPushOfficeList is not set.
			if (cell == null)
			{
				EDebug.LogError("服务器数据不匹配");
				return;
			}
			cell.heroID = (int)msg.positionList[i].heroID;
			cell.state = (int)msg.positionList[i].state;
		}
		ALDAREX.GameDataMgr.officeSystemData.IsPushOfficeList = true;
	}

    /// <summary>
    /// Every overload below runs the same steps for its own response type. The country enum is
    /// derived from the position ID, that pair picks the cell, and four fields are copied with
    /// uint-to-int casts.
    /// </summary>
    private void AnalysisOfficeUnit(Response16543 msg)
    {
        OfficeCellUnit cell = ALDAREX.GameDataMgr.officeSystemData.GetOfficeCellUnit(ALDAREX.GameDataMgr.officeSystemData.GetCountryEnumByOfficeID((int)msg.positionID), (int)msg.positionID);
        if (cell == null)
        {
            EDebug.LogError("服务器数据不匹配");
            return;
        }
        cell.heroID = (int)msg.heroID;
        cell.state = (int)msg.state;
        cell.level = (int)msg.level;
        cell.extraAdd = (int)msg.extraAdd;
        // eventInfo is rebuilt, and AnalysisTask run, only when state is 1. For any other state
        // the old eventInfo object is left as it was.
        if (cell.state == 1)
        {
            cell.eventInfo = new OfficeCellUnit.EventInfo()
            {
                eventID = msg.eventInfo.eventID,
                eventState = msg.eventInfo.eventState,
                startTime = msg.eventInfo.startTime
            };
            cell.AnalysisTask();
        }
    }

    /// <summary>
    /// Same steps as the Response16543 overload, applied to the begin-unlock reply.
    /// </summary>
    private void AnalysisOfficeUnit(Response16545 msg)
    {
        OfficeCellUnit cell = ALDAREX.GameDataMgr.officeSystemData.GetOfficeCellUnit(ALDAREX.GameDataMgr.officeSystemData.GetCountryEnumByOfficeID((int)msg.positionID), (int)msg.positionID);
        if (cell == null)
        {
            EDebug.LogError("服务器数据不匹配");
            return;
        }
        cell.heroID = (int)msg.heroID;
        cell.state = (int)msg.state;
        cell.level = (int)msg.level;
        cell.extraAdd = (int)msg.extraAdd;
        if (cell.state == 1)
        {
            cell.eventInfo = new OfficeCellUnit.EventInfo()
            {
                eventID = msg.eventInfo.eventID,
                eventState = msg.eventInfo.eventState,
                startTime = msg.eventInfo.startTime
            };
            cell.AnalysisTask();
        }
    }

    /// <summary>
    /// Same steps, applied to the open-task reply, before EV_OFFICE_OPEN_TASK fires.
    /// </summary>
    private void AnalysisOfficeUnit(Response16547 msg)
    {
        OfficeCellUnit cell = ALDAREX.GameDataMgr.officeSystemData.GetOfficeCellUnit(ALDAREX.GameDataMgr.officeSystemData.GetCountryEnumByOfficeID((int)msg.positionID), (int)msg.positionID);
        if (cell == null)
        {
            EDebug.LogError("服务器数据不匹配");
            return;
        }
        cell.heroID = (int)msg.heroID;
        cell.state = (int)msg.state;
        cell.level = (int)msg.level;
        cell.extraAdd = (int)msg.extraAdd;
        if (cell.state == 1)
        {
            cell.eventInfo = new OfficeCellUnit.EventInfo()
            {
                eventID = msg.eventInfo.eventID,
                eventState = msg.eventInfo.eventState,
                startTime = msg.eventInfo.startTime
            };
            cell.AnalysisTask();
        }
    }

    /// <summary>
    /// Same steps, applied to the final-unlock reply.
    /// </summary>
    private void AnalysisOfficeUnit(Response16551 msg)
    {
        OfficeCellUnit cell = ALDAREX.GameDataMgr.officeSystemData.GetOfficeCellUnit(ALDAREX.GameDataMgr.officeSystemData.GetCountryEnumByOfficeID((int)msg.positionID), (int)msg.positionID);
        if (cell == null)
        {
            EDebug.LogError("服务器数据不匹配");
            return;
        }
        cell.heroID = (int)msg.heroID;
        cell.state = (int)msg.state;
        cell.level = (int)msg.level;
        cell.extraAdd = (int)msg.extraAdd;
        if (cell.state == 1)
        {
            cell.eventInfo = new OfficeCellUnit.EventInfo()
            {
                eventID = msg.eventInfo.eventID,
                eventState = msg.eventInfo.eventState,
                startTime = msg.eventInfo.startTime
            };
            cell.AnalysisTask();
        }
    }

    /// <summary>
    /// Same steps, applied to the level-up reply.
    /// </summary>
    private void AnalysisOfficeUnit(Response16553 msg)
    {
        OfficeCellUnit cell = ALDAREX.GameDataMgr.officeSystemData.GetOfficeCellUnit(ALDAREX.GameDataMgr.officeSystemData.GetCountryEnumByOfficeID((int)msg.positionID), (int)msg.positionID);
        if (cell == null)
        {
            EDebug.LogError("服务器数据不匹配");
            return;
        }
        cell.heroID = (int)msg.heroID;
        cell.state = (int)msg.state;
        cell.level = (int)msg.level;
        cell.extraAdd = (int)msg.extraAdd;
        if (cell.state == 1)
        {
            cell.eventInfo = new OfficeCellUnit.EventInfo()
            {
                eventID = msg.eventInfo.eventID,
                eventState = msg.eventInfo.eventState,
                startTime = msg.eventInfo.startTime
            };
            cell.AnalysisTask();
        }
    }

    /// <summary>
    /// Same steps, applied to the hero-wear reply.
    /// </summary>
    private void AnalysisOfficeUnit(Response16555 msg)
    {
        OfficeCellUnit cell = ALDAREX.GameDataMgr.officeSystemData.GetOfficeCellUnit(ALDAREX.GameDataMgr.officeSystemData.GetCountryEnumByOfficeID((int)msg.positionID), (int)msg.positionID);
        if (cell == null)
        {
            EDebug.LogError("服务器数据不匹配");
            return;
        }
        cell.heroID = (int)msg.heroID;
        cell.state = (int)msg.state;
        cell.level = (int)msg.level;
        cell.extraAdd = (int)msg.extraAdd;
        if (cell.state == 1)
        {
            cell.eventInfo = new OfficeCellUnit.EventInfo()
            {
                eventID = msg.eventInfo.eventID,
                eventState = msg.eventInfo.eventState,
                startTime = msg.eventInfo.startTime
            };
            cell.AnalysisTask();
        }
    }

    /// <summary>
    /// Same steps, applied to the cancel-unlock reply; the caller Resets the cell first.
    /// </summary>
    private void AnalysisOfficeUnit(Response16557 msg)
    {
        OfficeCellUnit cell = ALDAREX.GameDataMgr.officeSystemData.GetOfficeCellUnit(ALDAREX.GameDataMgr.officeSystemData.GetCountryEnumByOfficeID((int)msg.positionID), (int)msg.positionID);
        if (cell == null)
        {
            EDebug.LogError("服务器数据不匹配");
            return;
        }
        cell.heroID = (int)msg.heroID;
        cell.state = (int)msg.state;
        cell.level = (int)msg.level;
        cell.extraAdd = (int)msg.extraAdd;
        if (cell.state == 1)
        {
            cell.eventInfo = new OfficeCellUnit.EventInfo()
            {
                eventID = msg.eventInfo.eventID,
                eventState = msg.eventInfo.eventState,
                startTime = msg.eventInfo.startTime
            };
            cell.AnalysisTask();
        }
    }
    #endregion
}
