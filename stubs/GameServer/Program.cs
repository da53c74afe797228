// Stand-in for the game server and its HTTP services (login and server list, version): answers from a folder of files.
//
// dotnet run --project stubs/GameServer -- --port P --http-port H --replies DIR
//   P: game port (default 20001), H: HTTP port (default 20080); 0 picks a free port. Both listen on
//   127.0.0.1 and are printed as "game PORT" and "http PORT" once listening.
// Game port: one JSON object a line. A request {"id":N,"route":"R","body":{...}} is answered with
//   {"id":N,"code":C,"body":{...}} from DIR/R.json, a file of the form
//   {"code":0,"body":{...},"push":[{"route":"...","body":{...}}]} (every key may be left out), or
//   with code 0 and body {} where there is no such file; DIR/R.NAME=VALUE.json, where there is one for
//   a field NAME of the request's body holding VALUE, comes first, and DIR/R.first.json, where there is
//   one, answers the first request on R. The pushes of "before", where the file has them, are sent
//   ahead of the answer; then each push of the file is sent as
//   {"route":"...","body":{...}}. A notify (no id) gets no answer, only the pushes. A string "$NAME"
//   in a reply or push stands for the field NAME of the request's body, as a server echoes it.
// HTTP: GET or POST /PATH is answered with the file DIR/PATH, or, where that is no file and the
//   query names cmdID=C, with DIR/PATH/C.json; else 404.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

static class Program
{
	static string folder = "replies";

	static void Main (string[] args)
	{
		int port = 20001, httpPort = 20080;
		for (int i = 0; i + 1 < args.Length; i += 2) {
			switch (args [i]) {
			case "--port": port = int.Parse (args [i + 1]); break;
			case "--http-port": httpPort = int.Parse (args [i + 1]); break;
			case "--replies": folder = args [i + 1]; break;
			default: throw new ArgumentException ("unknown option " + args [i]);
			}
		}
		TcpListener game = new TcpListener (IPAddress.Loopback, port);
		game.Start ();
		if (httpPort == 0) {
			TcpListener probe = new TcpListener (IPAddress.Loopback, 0);
			probe.Start ();
			httpPort = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop ();
		}
		HttpListener http = new HttpListener ();
		http.Prefixes.Add ("http://127.0.0.1:" + httpPort + "/");
		http.Start ();
		Console.WriteLine ("game " + ((IPEndPoint)game.LocalEndpoint).Port);
		Console.WriteLine ("http " + httpPort);
		new Thread (() => ServeHttp (http)) { IsBackground = true }.Start ();
		while (true) {
			TcpClient client = game.AcceptTcpClient ();
			new Thread (() => ServeGame (client)) { IsBackground = true }.Start ();
		}
	}

	static void ServeGame (TcpClient client)
	{
		using (client) {
			try {
				NetworkStream stream = client.GetStream ();
				StreamReader reader = new StreamReader (stream, new UTF8Encoding (false));
				StreamWriter writer = new StreamWriter (stream, new UTF8Encoding (false)) { NewLine = "\n", AutoFlush = true };
				string line;
				while ((line = reader.ReadLine ()) != null) {
					if (line.Trim ().Length > 0) {
						Answer (JsonNode.Parse (line).AsObject (), writer);
					}
				}
			} catch (Exception e) {
				Console.Error.WriteLine ("connection: " + e.Message);
			}
		}
	}

	static readonly System.Collections.Generic.HashSet<string> asked = new System.Collections.Generic.HashSet<string> ();

	static void Answer (JsonObject msg, StreamWriter writer)
	{
		string route = (string)msg ["route"];
		Console.WriteLine ("request " + route + " " + (msg ["body"] == null ? "{}" : msg ["body"].ToJsonString ()));
		string path = Path.Combine (folder, route + ".json");
		// The first request on a route, where the folder has R.first.json, is answered with it: what a server
		// tells once (a week's summary), and then no more.
		lock (asked) {
			if (asked.Add (route) && File.Exists (Path.Combine (folder, route + ".first.json"))) {
				path = Path.Combine (folder, route + ".first.json");
			}
		}
		// A reply for one value of a request's field, R.NAME=VALUE.json, answers that request in place of R.json.
		if (msg ["body"] is JsonObject body) {
			foreach (var pair in body) {
				string one = Path.Combine (folder, route + "." + pair.Key + "=" + (pair.Value is JsonValue ? pair.Value.ToJsonString ().Trim ('"') : "") + ".json");
				if (pair.Value is JsonValue && File.Exists (one)) {
					path = one;
				}
			}
		}
		JsonObject reply = File.Exists (path) ? JsonNode.Parse (File.ReadAllText (path)).AsObject () : new JsonObject ();
		Fill (reply, msg ["body"] as JsonObject);
		// "before": the pushes a server sends ahead of its answer, the data changes that the answer's handler reads.
		if (reply ["before"] != null) {
			foreach (JsonNode push in reply ["before"].AsArray ()) {
				writer.WriteLine (push.ToJsonString ());
			}
		}
		if (msg ["id"] != null) {
			JsonObject answer = new JsonObject {
				["id"] = msg ["id"].DeepClone (),
				["code"] = reply ["code"] == null ? 0 : reply ["code"].DeepClone (),
				["body"] = reply ["body"] == null ? new JsonObject () : reply ["body"].DeepClone ()
			};
			writer.WriteLine (answer.ToJsonString ());
		}
		if (reply ["push"] != null) {
			foreach (JsonNode push in reply ["push"].AsArray ()) {
				writer.WriteLine (push.ToJsonString ());
			}
		}
	}

	// Puts the request's field NAME where a value of the reply is the string "$NAME".
	static void Fill (JsonNode node, JsonObject request)
	{
		if (node is JsonObject obj) {
			foreach (string key in obj.Select (pair => pair.Key).ToList ()) {
				string name = obj [key] is JsonValue value && value.TryGetValue (out string text) && text.StartsWith ("$") ? text.Substring (1) : null;
				if (name != null && request != null && request [name] != null) {
					obj [key] = request [name].DeepClone ();
				} else {
					Fill (obj [key], request);
				}
			}
		} else if (node is JsonArray array) {
			foreach (JsonNode item in array) {
				Fill (item, request);
			}
		}
	}

	static void ServeHttp (HttpListener http)
	{
		while (true) {
			HttpListenerContext context = http.GetContext ();
			string name = Uri.UnescapeDataString (context.Request.Url.AbsolutePath).Trim ('/');
			string path = Path.Combine (folder, name);
			string cmdID = context.Request.QueryString ["cmdID"];
			if (!File.Exists (path) && cmdID != null) {
				path = Path.Combine (folder, name, cmdID + ".json");
			}
			Console.WriteLine ("http " + context.Request.Url.PathAndQuery + " -> " + (File.Exists (path) ? path : "404"));
			byte[] data = File.Exists (path) ? File.ReadAllBytes (path) : new byte[0];
			context.Response.StatusCode = File.Exists (path) ? 200 : 404;
			context.Response.ContentLength64 = data.Length;
			context.Response.OutputStream.Write (data, 0, data.Length);
			context.Response.Close ();
		}
	}
}
