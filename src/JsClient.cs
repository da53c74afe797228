/*
 * Serializes Message objects to JSON and sends requests and notifies through the singleton Client.
 * A JsEventManager keeps callbacks keyed by message id, push listeners keyed by route, and a queue
 * of held-back requests. Run must come first, because it hands InvokeCallBack and InvokeOnEvent to
 * Client. Those methods turn raw response and push strings into ServerMessage objects and pass
 * them to the manager. Each sent request dispatches LOADINGSCENE_OPENWHIRL with its route, and the
 * matching response calls LoadingWhirlMgr.IsRequstId with the same route.
 */
using UnityEngine;

public class JsClient
{
	private static JsClient _instance;
	Js.Net.JsEventManager eventMgr;
	private JsClient ()
	{
		this.eventMgr = new Js.Net.JsEventManager ();
	}

	/// <summary>
	/// The instance is created on first access, and the private constructor makes this the only way
	/// to get one.
	/// </summary>
	public static JsClient instance {
		get {
			if (JsClient._instance == null) {
				JsClient._instance = new JsClient ();
			}
			return JsClient._instance;
		}
	}

	public void Run (string host, int port)
	{
		CEvent.ZEventCenter.AddEventListener ("CONNECT_SERVER",OnConnectServer);
		CEvent.ZEventCenter.AddEventListener ("LOGIN_SERVER",OnLoginServer);
		Client.instance.Run (host, port, this.InvokeCallBack, this.InvokeOnEvent);
	}

	void OnConnectServer(CEvent.ZEvent ev){
		CEvent.ZEventCenter.RemoveEventListener ("CONNECT_SERVER",OnConnectServer);
		CEvent.ZEventCenter.DispatchEvent (new CEvent.ZEvent ("LOADINGSCENE_OPENWHIRL","1"));
	}

	void OnLoginServer(CEvent.ZEvent ev){
		CEvent.ZEventCenter.AddEventListener ("LOGIN_SERVER",OnLoginServer);
		ALDAREX.LoadingWhirlMgr.IsRequstId ("1");
	}

	public  void Request (string route, Message msg)
	{
		// While the manager reports that resending failed messages has not succeeded, new requests
		// wait in its list instead of being sent; DoRequest skips this check.
		if (!this.eventMgr.IsResendErrosMsgSuccess) {
			this.eventMgr.AddWaitMsg (route, msg);
			return;
		}
		string datas = JSON.stringify (msg);
		uint msgId = Client.instance.Request (route, datas);
		// A zero id means Client issued no request, so no loading indicator is shown and no
		// callback is registered.
		if (msgId > 0) {
			CEvent.ZEventCenter.DispatchEvent (new CEvent.ZEvent ("LOADINGSCENE_OPENWHIRL",route));
			this.eventMgr.AddCallBack (msgId, route, msg);
		}

	}
	
	public  void DoRequest (string route, Message msg)
	{
		string datas = JSON.stringify (msg);
		uint msgId = Client.instance.Request (route, datas);
		if (msgId > 0) {
			CEvent.ZEventCenter.DispatchEvent (new CEvent.ZEvent ("LOADINGSCENE_OPENWHIRL",route));
			this.eventMgr.AddCallBack (msgId, route, msg);
		}
		
	}
	

	public void ResendErrorMsg () {
		this.eventMgr.ResendErrorMsg ();
	}

	public void Notify (string route, Message msg)
	{
		string datas = JSON.stringify (msg);
		Client.instance.Notify (route, datas);
	}

	public void AddEventListener (string eventName, System.Action<ServerMessage> action)
	{
		this.eventMgr.AddOnEvent (eventName, action);
	}

	public void RemoveEventListener (string eventName)
	{
		this.eventMgr.RemoveOnEvent (eventName);
	}

	private void InvokeCallBack (uint id, uint code, string msgString)
	{
		ServerMessage msg = new ServerMessage (ServerMsgType.MSG_RESPONSE);
		msg.code = code;	
		// The route comes from the id that AddCallBack recorded, so only responses to Request or
		// DoRequest calls map back to a route.
		string route = eventMgr.GetRoute(id);
		if(code>0)
		{
			ALDAREX.MsgCodeMgr.AddCode(code,route);
		}
		ALDAREX.LoadingWhirlMgr.IsRequstId (route);

		// Only the exact text "{}" counts as an empty body; anything else is parsed by the factory
		// for the route.
		if (msgString == "{}") {
			msg.hasMsgbody = false;
		} else {
			msg.hasMsgbody = true;
			msg.msgBody = Net.ServerMessageFactory.CreateMessage(route,msgString);
		}
		this.eventMgr.InvokeCallBack (id, msg);
	}


	private void InvokeOnEvent (string route, string msgString)
	{
		ServerMessage msg = new ServerMessage (ServerMsgType.MSG_PUSH);
		
		if (msgString == "{}") {
			msg.hasMsgbody = false;
		} else {
			msg.hasMsgbody = true;
			msg.msgBody = Net.ServerMessageFactory.CreateMessage(route,msgString);
		}		
		this.eventMgr.InvokeOnEvent ( route, msg);
	}

	public void Logout()
	{
		this.eventMgr.Logout ();
		Client.instance.Logout ();
	}

	/// <summary>
	/// Unlike Logout, this leaves the event manager's callbacks and listeners in place.
	/// </summary>
	public void Disconnect()
	{
		Client.instance.Logout ();
	}

}
