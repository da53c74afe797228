/*
 * Handles an egg-opening activity through one lazily created instance whose Init registers three
 * response handlers. The info and open-egg replies both write the free-times and hammer counts
 * into GameDataMgr.openEggData before sending their event. The open-box reply does not touch
 * stored data; it only passes the response body along in its event. Every request carries the
 * activity ID, and the open requests also carry the egg or box ID.
 */
using System;
using CEvent;

public class MsgOpenEgg
{
	protected static MsgOpenEgg _instance;

	public static MsgOpenEgg Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new MsgOpenEgg();
			}
			return _instance;
		}
	}

	public void Init()
	{
        // Message ids 12926 to 12928 serve both directions, so each Req method's reply comes back
        // to the handler registered here.
        JsClient.instance.AddEventListener("12926", new Action<ServerMessage>(ResOpenEggInfo));
        JsClient.instance.AddEventListener("12927", new Action<ServerMessage>(ResOpenEgg));
        JsClient.instance.AddEventListener("12928", new Action<ServerMessage>(ResOpenBox));
	}

    public void ReqOpenEggInfo(uint activeId)
    {
        Request12926 message = new Request12926();
        message.activityID = activeId;
        JsClient.instance.Request("12926", message);
    }

    public void ResOpenEggInfo(ServerMessage serMessage)
    {
        // Like the other handlers, this one checks hasMsgbody before casting the body.
        if (serMessage.code == 0 && serMessage.hasMsgbody)
        {
            Response12926 msg = (Response12926)serMessage.msgBody;
            // The counts are stored before EV_OPENEGG_INFO fires, so listeners read the new
            // values.
            ALDAREX.GameDataMgr.openEggData.Assin(msg.freeTimes, msg.hammer);
            ZEventCenter.DispatchEvent(new ZEvent("EV_OPENEGG_INFO"));
        }
    }

    public void ReqOpenEgg(uint id, uint activeId)
    {
        Request12927 message = new Request12927();
        message.eggID = id;
        message.activityID = activeId;
        JsClient.instance.Request("12927", message);
    }

    public void ResOpenEgg(ServerMessage serMessage)
    {
        if (serMessage.code == 0 &&serMessage.hasMsgbody)
        {
            Response12927 msg = (Response12927)serMessage.msgBody;
            ALDAREX.GameDataMgr.openEggData.Assin(msg.freeTimes, msg.hammer);
            // The whole response is attached to the event, so listeners get the open result along
            // with the updated counts.
            ZEventCenter.DispatchEvent(new ZEvent("EV_OPENEGG_OPENEGG", msg));
        }
    }

    public void ReqOpenBox(uint id, uint activeId)
    {
        Request12928 message = new Request12928();
        message.boxID = id;
        message.activityID = activeId;
        JsClient.instance.Request("12928", message);
    }

    public void ResOpenBox(ServerMessage serMessage)
    {
        if (serMessage.code == 0 && serMessage.hasMsgbody)
        {
            Response12928 msg = (Response12928)serMessage.msgBody;
            // Box results go to listeners only through the event argument; no shared data changes.
            ZEventCenter.DispatchEvent(new ZEvent("EV_OPENEGG_OPENBOX", msg));
        }
    }


}
