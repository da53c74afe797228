using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
/// TCP connection to the game server, one JSON object a line. A request goes out as
/// {"id":N,"route":"...","body":{...}} and a notify without id; the server answers
/// {"id":N,"code":0,"body":{...}} or pushes {"route":"...","body":{...}}. A reading thread queues
/// what arrives; ZUpdate hands it on from the frame loop, on the main thread.
/// </summary>
public class Client : IZUpdate
{
	private static Client _instance;

	public static Client instance {
		get {
			if (Client._instance == null) {
				Client._instance = new Client ();
			}
			return Client._instance;
		}
	}

	private Action<uint, uint, string> callBack;
	private Action<string, string> onEvent;
	private TcpClient tcp;
	private StreamWriter writer;
	private uint msgId;
	// Counts the connections; what an older connection queued is dropped.
	private int session;
	private Queue<Action> received = new Queue<Action> ();

	public bool IsNetConnected { get; private set; }

	/// <summary>
	/// Closes any earlier connection and connects in the background. CONNECT_SERVER is sent at once,
	/// LOGIN_SERVER once the server has accepted, NetWork_DISCONNECTED when the connection fails or
	/// drops.
	/// </summary>
	public void Run (string host, int port, Action<uint, uint, string> callBack, Action<string, string> onEvent)
	{
		CloseNetState ();
		this.callBack = callBack;
		this.onEvent = onEvent;
		AllUpdate.AddUpdate (this);
		int current = session;
		TcpClient client = new TcpClient ();
		tcp = client;
		CEvent.ZEventCenter.DispatchEvent (new CEvent.ZEvent ("CONNECT_SERVER"));
		Thread thread = new Thread (() => Read (client, host, port, current));
		thread.IsBackground = true;
		thread.Start ();
	}

	private void Read (TcpClient client, string host, int port, int current)
	{
		try {
			client.Connect (host, port);
			NetworkStream stream = client.GetStream ();
			Enqueue (current, () => OnConnected (stream));
			StreamReader reader = new StreamReader (stream, new UTF8Encoding (false));
			string line;
			while ((line = reader.ReadLine ()) != null) {
				if (line.Trim ().Length > 0) {
					string text = line;
					Enqueue (current, () => Receive (text));
				}
			}
		} catch (Exception e) {
			EDebug.Log ("Connection closed: " + e.Message);
		}
		Enqueue (current, OnDisconnected);
	}

	private void Enqueue (int current, Action action)
	{
		lock (received) {
			received.Enqueue (() => {
				if (current == session) {
					action ();
				}
			});
		}
	}

	private void OnConnected (NetworkStream stream)
	{
		writer = new StreamWriter (stream, new UTF8Encoding (false));
		writer.NewLine = "\n";
		writer.AutoFlush = true;
		IsNetConnected = true;
		CEvent.ZEventCenter.DispatchEvent (new CEvent.ZEvent ("LOGIN_SERVER"));
	}

	private void OnDisconnected ()
	{
		CloseNetState ();
		CEvent.ZEventCenter.DispatchEvent (new CEvent.ZEvent ("NetWork_DISCONNECTED"));
	}

	/// <summary>
	/// A line with an id is the reply to a request, one without is a push. A missing body is handed
	/// on as "{}".
	/// </summary>
	private void Receive (string line)
	{
		JObject message = JObject.Parse (line);
		JToken body = message ["body"];
		string bodyText = body == null || body.Type == JTokenType.Null ? "{}" : body.ToString (Formatting.None);
		if (message ["id"] != null) {
			uint code = message ["code"] == null ? 0 : (uint)message ["code"];
			callBack ((uint)message ["id"], code, bodyText);
		} else {
			onEvent ((string)message ["route"], bodyText);
		}
	}

	public void ZUpdate ()
	{
		while (true) {
			Action action;
			lock (received) {
				if (received.Count == 0) {
					return;
				}
				action = received.Dequeue ();
			}
			action ();
		}
	}

	/// <summary>
	/// Returns the id of the request, or 0 when there is no connection and nothing was sent.
	/// </summary>
	public uint Request (string route, string json)
	{
		if (!IsNetConnected) {
			return 0;
		}
		msgId++;
		Send ("{\"id\":" + msgId + ",\"route\":" + JsonConvert.ToString (route) + ",\"body\":" + json + "}");
		return msgId;
	}

	public void Notify (string route, string json)
	{
		if (IsNetConnected) {
			Send ("{\"route\":" + JsonConvert.ToString (route) + ",\"body\":" + json + "}");
		}
	}

	// A failed write is not raised here: the reading thread sees the broken connection and reports it.
	private void Send (string line)
	{
		try {
			writer.WriteLine (line);
		} catch (Exception e) {
			EDebug.Log ("Send failed: " + e.Message);
		}
	}

	/// <summary>
	/// Closes the connection without a disconnect event; what it had queued is dropped.
	/// </summary>
	public void CloseNetState ()
	{
		session++;
		IsNetConnected = false;
		if (tcp != null) {
			tcp.Close ();
			tcp = null;
		}
		writer = null;
	}

	public void Logout ()
	{
		CloseNetState ();
	}
}
