// Stand-in for Unity's player: loads the first scene (an object with the game's start component),
// runs frames, and takes typed commands from standard input in place of screen and touch.
//
// dotnet run --project stubs/Player -- [--prefs FILE] [--data DIR]
//   FILE: the PlayerPrefs settings (JSON); DIR: persistent data. Commands, one a line:
//   show [PATH]        the active objects under PATH (or every root), with label and input texts,
//                      sprite names and tints (not white) and toggle states
//   click PATH         a touch on the object, as UICamera hands it in: press, release, OnClick
//                      (UIEventListener, UIButton, UIToggle); a disabled button takes none
//   press PATH         a finger held down on the object: its OnPress(true)
//   release PATH       the finger lifted from it: its OnPress(false)
//   type PATH TEXT     sets the UIInput's value, which fires its change
//   key NAME           presses the keyboard key (its KeyCode name, e.g. F1) for one frame
//   mouse N            presses mouse button N (0 left, 1 right, 2 middle) for one frame
//   scroll PATH N      the mouse wheel turned N notches over the object: its OnScroll(N), as
//                      UICamera hands it in (positive towards the start of a list)
//   wait SECONDS       runs frames for that much game time
//   quit
// PATH is the object's names from its root, joined by '/', in double quotes where it holds a space.
// A name followed by [N] takes the Nth (from 0) active object of that name, where siblings share it.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		for (int i = 0; i < args.Length; i += 2)
		{
			string value = i + 1 < args.Length ? args[i + 1] : null;
			if (args[i] == "--prefs" && value != null) PlayerLoop.PrefsFile = value;
			else if (args[i] == "--data" && value != null) PlayerLoop.DataFolder = value;
			else
			{
				Console.Error.WriteLine("usage: Player [--prefs FILE] [--data DIR]");
				return 2;
			}
		}
		new GameObject("GameStart").AddComponent<GameStart>();
		Wait(1);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			string[] parts = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			string command = parts[0], rest = parts.Length > 1 ? parts[1] : "";
			if (command == "quit") return 0;
			// A path with spaces is written in double quotes: "UI Root/LoginFace(Clone)".
			int end = rest.StartsWith("\"") ? rest.IndexOf('"', 1) : rest.IndexOf(' ');
			if (end < 0) end = rest.Length;
			string path = rest.StartsWith("\"") ? rest.Substring(1, end - 1) : rest.Substring(0, end);
			string text = end + 1 < rest.Length ? rest.Substring(end + 1).TrimStart() : "";
			try
			{
				Run(command, path.Length > 0 ? path : null, text);
			}
			catch (Exception e)
			{
				Error(e);
			}
		}
		return 0;
	}

	static void Run(string command, string path, string text)
	{
		float seconds;
		if (command == "wait")
		{
			if (float.TryParse(path, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) Wait(seconds);
			else Console.WriteLine("error: wait SECONDS");
			return;
		}
		if (command == "key" || command == "mouse")
		{
			KeyCode key;
			int button;
			if (command == "key" && Enum.TryParse(path, out key)) Input.PressKey(key);
			else if (command == "mouse" && int.TryParse(path, out button)) Input.PressMouseButton(button);
			else Console.WriteLine(command == "key" ? "error: key NAME" : "error: mouse N");
			Wait(0);
			return;
		}
		if (command == "show" && path == null)
		{
			foreach (GameObject root in PlayerLoop.Roots)
				if (root.activeSelf) Show(root.transform, 0);
			return;
		}
		if (command != "show" && command != "click" && command != "type" && command != "press" && command != "release" && command != "scroll")
		{
			Console.WriteLine("error: unknown command " + command);
			return;
		}
		GameObject go = path == null ? null : Find(path);
		if (go == null)
		{
			Console.WriteLine("error: no active object " + path);
			return;
		}
		if (command == "show")
		{
			Show(go.transform, 0);
			return;
		}
		if (command == "type")
		{
			UIInput input = Own<UIInput>(go);
			if (input == null)
			{
				Console.WriteLine("error: no input at " + path);
				return;
			}
			input.value = text;
		}
		else if (command == "click") UICamera.Click(go);
		else if (command == "scroll")
		{
			float notches;
			if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out notches)) go.SendMessage("OnScroll", notches, SendMessageOptions.DontRequireReceiver);
			else Console.WriteLine("error: scroll PATH N");
		}
		else go.SendMessage("OnPress", command == "press", SendMessageOptions.DontRequireReceiver);
		Wait(0);
	}

	// Runs frames for that much time, as a player does, at most 30 a second of the clock, so that
	// downloads and the server's replies come in meanwhile; what a frame throws is printed.
	static void Wait(float seconds)
	{
		System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
		int frames = Math.Max(1, (int)Math.Ceiling(seconds * 30 - 1e-3));
		for (int i = 1; i <= frames; i++)
		{
			try
			{
				PlayerLoop.Frame();
			}
			catch (Exception e)
			{
				Error(e);
			}
			int ahead = i * 1000 / 30 - (int)clock.ElapsedMilliseconds;
			if (ahead > 0) System.Threading.Thread.Sleep(ahead);
		}
	}

	static void Error(Exception e)
	{
		if (e is System.Reflection.TargetInvocationException && e.InnerException != null) e = e.InnerException;
		Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message.Replace('\n', ' '));
	}

	// The active object at the path; each name is looked up among the children, so no placeholder grows.
	static GameObject Find(string path)
	{
		string[] names = path.Trim('/').Split('/');
		Transform found = null;
		foreach (GameObject root in PlayerLoop.Roots)
			if (root.activeSelf && root.name == names[0])
			{
				found = root.transform;
				break;
			}
		for (int i = 1; i < names.Length && found != null; i++)
		{
			Transform parent = found;
			found = null;
			string name = names[i];
			int skip = 0, open = name.EndsWith("]") ? name.LastIndexOf('[') : -1;
			if (open > 0 && int.TryParse(name.Substring(open + 1, name.Length - open - 2), out skip)) name = name.Substring(0, open);
			for (int c = 0; c < parent.childCount; c++)
			{
				Transform child = parent.GetChild(c);
				if (child.gameObject.activeSelf && child.name == name && skip-- == 0)
				{
					found = child;
					break;
				}
			}
		}
		return found == null ? null : found.gameObject;
	}

	static void Show(Transform t, int depth)
	{
		StringBuilder line = new StringBuilder(new string(' ', 2 * depth)).Append(t.name);
		GameObject go = t.gameObject;
		UILabel label = Own<UILabel>(go);
		if (label != null) line.Append(" label=").Append(Quote(label.text));
		UIInput input = Own<UIInput>(go);
		if (input != null) line.Append(" input=").Append(Quote(input.value));
		UISprite sprite = Own<UISprite>(go);
		if (sprite != null && !string.IsNullOrEmpty(sprite.spriteName)) line.Append(" sprite=").Append(Quote(sprite.spriteName));
		// A tint, as the code dims a sprite (a star not won, a locked button) by its colour.
		if (sprite != null && (sprite.color.r != 1f || sprite.color.g != 1f || sprite.color.b != 1f))
			line.Append(" color=").Append(Quote(FormattableString.Invariant($"{sprite.color.r},{sprite.color.g},{sprite.color.b}")));
		UIToggle toggle = Own<UIToggle>(go);
		if (toggle != null) line.Append(toggle.value ? " toggle=on" : " toggle=off");
		Console.WriteLine(line.ToString());
		for (int c = 0; c < t.childCount; c++)
		{
			Transform child = t.GetChild(c);
			if (child.gameObject.activeSelf) Show(child, depth + 1);
		}
	}

	// A component the object holds; unlike GetComponent, this adds none to a placeholder.
	static T Own<T>(GameObject go)
	{
		T[] found = go.GetComponents<T>();
		return found.Length > 0 ? found[0] : default(T);
	}

	static string Quote(string text)
	{
		return "\"" + (text ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n") + "\"";
	}
}
