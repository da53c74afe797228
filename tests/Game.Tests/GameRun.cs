using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using UI;
using UnityEngine;
using Xunit;

// Starts the game as the player does (a fresh scene with the start component, run until the login screen is up),
// and opens the naming screen through FaceCenter; the tests that open it destroy it when they end.
// WithLoginScreen and WithMainScreen run the game against the server stand-in with the shipped replies, as ./run.sh does.
public static class GameRun
{
    public static void Start()
    {
        // A start without a server still has settings that point the game's addresses at this
        // machine: some are read once, when the managers are first built.
        if (PlayerLoop.PrefsFile == Path.Combine(PlayerLoop.DataFolder, "PlayerPrefs.json"))
        {
            PlayerLoop.PrefsFile = Path.Combine(Path.GetTempPath(), "game-tests-prefs.json");
            File.WriteAllText(PlayerLoop.PrefsFile, Prefs("http://127.0.0.1:9"));
        }
        PlayerLoop.Reset();
        new GameObject("GameStart").AddComponent<GameStart>();
        PlayerLoop.Run(1f);
    }

    public static CreateRoleFaceMdt OpenCreateRoleFace()
    {
        Start();
        ALDAREX.FaceCenter.OpenCreateRoleFace();
        // AssetMgr hands a prefab not loaded before on the next frame.
        PlayerLoop.Frame();
        return ALDAREX.FaceCenter.createRoleFaceMdt;
    }

    /// <summary>The engine's log (standard error) since the game of WithLoginScreen started.</summary>
    public static StringWriter Log { get; private set; }

    /// <summary>Runs frames, with the real time that a round trip to the server takes, until done() holds.</summary>
    public static bool FramesUntil(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(60);
        while (!done() && DateTime.Now < end)
        {
            PlayerLoop.Frame();
            Thread.Sleep(10);
        }
        return done();
    }

    static string SourceFile([CallerFilePath] string path = "")
    {
        return path;
    }

    /// <summary>
    /// The active object at PATH under the UI root ("MainFace(Clone)/Obj_left_down_go/Button_bag_go"), or null.
    /// The UI root outlives a start, as the game keeps it: the screens of this start are its last.
    /// </summary>
    public static GameObject Find(string path)
    {
        string[] parts = path.Split('/', 2);
        Transform root = ZMG.GlobalGOMgr.uiparent;
        for (int i = root.childCount - 1; i >= 0; i--)
            if (root.GetChild(i).name == parts[0])
            {
                Transform t = parts.Length > 1 ? root.GetChild(i).Find(parts[1]) : root.GetChild(i);
                return t != null && t.gameObject.activeInHierarchy ? t.gameObject : null;
            }
        return null;
    }

    /// <summary>A touch on the object at PATH, then a frame.</summary>
    public static void Click(string path)
    {
        GameObject go = Find(path);
        Assert.True(go != null, path + " is not shown");
        UICamera.Click(go);
        PlayerLoop.Frame();
    }

    public static string Label(string path)
    {
        GameObject go = Find(path);
        return go == null ? null : go.GetComponent<UILabel>().text;
    }

    /// <summary>
    /// Starts the server stand-in on free ports with a copy of the shipped replies (the server list
    /// names the game port it got), changed by edit where it is given, writes settings (PlayerPrefs)
    /// pointing at it, and hands the folder that holds them to play.
    /// </summary>
    [ThreadStatic] static string serverLog;

    static void WithServer(Action<string> edit, Action<string> play)
    {
        string folder = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
        string replies = Path.Combine(folder, "replies");
        Directory.CreateDirectory(replies);
        ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
        foreach (string arg in new[] { Path.Combine(AppContext.BaseDirectory, "GameServer.dll"), "--port", "0", "--http-port", "0", "--replies", replies })
            start.ArgumentList.Add(arg);
        Process server = Process.Start(start);
        try
        {
            int port = int.Parse(server.StandardOutput.ReadLine().Substring(5));
            int http = int.Parse(server.StandardOutput.ReadLine().Substring(5));
            string shipped = Path.Combine(Path.GetDirectoryName(SourceFile()), "..", "..", "stubs", "GameServer", "replies");
            foreach (string file in Directory.GetFiles(shipped, "*.json", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(replies, Path.GetRelativePath(shipped, file));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.WriteAllText(copy, File.ReadAllText(file).Replace("\"ports\":[20001]", "\"ports\":[" + port + "]"));
            }
            if (edit != null) edit(replies);
            File.WriteAllText(Path.Combine(folder, "prefs.json"), Prefs("http://127.0.0.1:" + http));
            play(folder);
        }
        finally
        {
            server.Kill();
            server.WaitForExit();
            serverLog = server.StandardOutput.ReadToEnd();
            Directory.Delete(folder, true);
        }
    }

    // The settings of ./run.sh: the game's addresses at url.
    static string Prefs(string url)
    {
        return "{\"_lastServerIP\":\"127.0.0.1\",\"LOGIN_URL\":\"" + url + "/login?\",\"ALLVS_URL\":\"" + url
            + "/allvs\",\"HIDE_ACTIVITY_URL\":\"" + url + "/api/client/querySwitch?\",\"WHITE_LIST_URL\":\"" + url + "/api/client/queryWhite?\"}";
    }

    /// <summary>
    /// Runs the game in this process against the server stand-in (see WithServer), up to the login
    /// screen asking for an account, then plays; then ends the game (EndGame), so the next run in
    /// this process starts as a new player too.
    /// </summary>
    public static void WithLoginScreen(Action play, Action<string> edit = null)
    {
        WithServer(edit, folder =>
        {
            TextWriter error = Console.Error;
            try
            {
                PlayerLoop.PrefsFile = Path.Combine(folder, "prefs.json");
                Log = new StringWriter();
                Console.SetError(Log);

                Start();
                // Once signed in with the account it keeps, the login screen asks for another through "change".
                Assert.True(FramesUntil(() => Find("LoginFace(Clone)/login_go/login_sp") != null || Find("LoginFace(Clone)/change_go/change_sp") != null));
                if (Find("LoginFace(Clone)/change_go/change_sp") != null) Click("LoginFace(Clone)/change_go/change_sp");
                Assert.NotNull(Find("LoginFace(Clone)/login_go/login_sp"));
                play();
            }
            catch (Xunit.Sdk.XunitException e)
            {
                // What the engine logged last tells why a wait ran out.
                string log = Log.ToString();
                throw new Xunit.Sdk.XunitException(e.Message + "\nThe engine's log, its end:\n" + log.Substring(Math.Max(0, log.Length - 6000)), e);
            }
            finally
            {
                EndGame();
                Console.SetError(error);
                Client.instance.CloseNetState();
                PlayerLoop.PrefsFile = null;
            }
        });
    }

    /// <summary>The README's session up to the main screen: log in as tester1 and name the role "Tester".</summary>
    public const string Login = @"wait 2
click ""UI Root/LoginFace(Clone)/change_go/change_sp""
type ""UI Root/LoginFace(Clone)/login_go/userName/userName_txt"" tester1
type ""UI Root/LoginFace(Clone)/login_go/password/password_txt"" secret123
click ""UI Root/LoginFace(Clone)/login_go/login_sp""
wait 1
click ""UI Root/LoginFace(Clone)/Button_login_btn""
wait 3
type ""UI Root/CreateRoleFace(Clone)/NameInput_ip"" Tester
click ""UI Root/CreateRoleFace(Clone)/ok_btn""
wait 1
";

    /// <summary>What a run of the player gave: its standard output (the answers to show) and the engine's log.</summary>
    public sealed class Played
    {
        public string Output;
        public string Log;
        /// <summary>The server stand-in's log: a line a request ("request ROUTE BODY").</summary>
        public string Server;
    }

    /// <summary>
    /// Runs the player (stubs/Player) in a process of its own, as ./run.sh does, against the server
    /// stand-in with the shipped replies (changed by edit where it is given): the commands of Login,
    /// then these commands (show, click, type, wait, one a line), then quit.
    /// </summary>
    public static Played Play(string commands, Action<string> edit = null)
    {
        Played played = null;
        WithServer(edit, folder =>
        {
            ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
            foreach (string arg in new[] { Path.Combine(AppContext.BaseDirectory, "Player.dll"), "--prefs", Path.Combine(folder, "prefs.json"), "--data", folder })
                start.ArgumentList.Add(arg);
            using (Process player = Process.Start(start))
            {
                System.Threading.Tasks.Task<string> output = player.StandardOutput.ReadToEndAsync();
                System.Threading.Tasks.Task<string> log = player.StandardError.ReadToEndAsync();
                player.StandardInput.Write(Login + commands + "\nquit\n");
                player.StandardInput.Close();
                if (!player.WaitForExit(180000)) player.Kill();
                played = new Played { Output = output.Result, Log = log.Result };
            }
        });
        played.Server = serverLog;
        return played;
    }

    /// <summary>Each of shown is in the run's output, every command found its object, and the engine's log holds no exception.</summary>
    public static void AssertShown(Played run, params string[] shown)
    {
        foreach (string s in shown)
            Assert.Contains(s, run.Output);
        Assert.DoesNotContain("error:", run.Output);
        Assert.False(run.Log.Contains("Exception"), run.Log);
    }

    /// <summary>On the login screen: logs in as tester1 and enters the server of the list (S1).</summary>
    public static void LogIn()
    {
        Find("LoginFace(Clone)/login_go/userName/userName_txt").GetComponent<UIInput>().value = "tester1";
        Find("LoginFace(Clone)/login_go/password/password_txt").GetComponent<UIInput>().value = "secret123";
        Click("LoginFace(Clone)/login_go/login_sp");
        Assert.True(FramesUntil(() => Label("LoginFace(Clone)/Button_selete_area_btn/Label_area_txt") == "S1"));
        Click("LoginFace(Clone)/Button_login_btn");
    }

    /// <summary>
    /// The README's session: logs in as tester1 with the shipped replies, names the role "Tester" and
    /// waits until the main screen shows the name, then plays: in this process, once (see WithLoginScreen).
    /// </summary>
    public static void WithMainScreen(Action play, Action<string> edit = null)
    {
        WithLoginScreen(() =>
        {
            LogIn();
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.CreateRoleFace)));
            Find("CreateRoleFace(Clone)/NameInput_ip").GetComponent<UIInput>().value = "Tester";
            Click("CreateRoleFace(Clone)/ok_btn");
            Assert.True(FramesUntil(() => Label("TileFace(Clone)/Obj_left_go/PlayerHead_go/PlayerNameLabel_txt") == "Tester"));
            play();
        }, edit);
    }

    /// <summary>
    /// Ends the game of a start: the UI root and the managers outlive a start, so the player's data
    /// is reset as a logout does and every screen left open is closed, and the next start opens its
    /// main screen (and the naming guide) anew. The main screen's popups are hidden first, as its
    /// prefab has them (a placeholder's sprite starts shown, and MainFaceMdt.OnClose resets only a
    /// popup that was shown through its button).
    /// </summary>
    static void EndGame()
    {
        ALDAREX.Logout();
        // The cross-city war's flag outlives the war's reset at logout; the next player's fights start outside it.
        ALDAREX.GameDataMgr.crossCityWarData.isCrossCity = false;
        foreach (string popup in new[] { "Sprite_train_sp", "Sprite_more_sp", "Sprite_MergeServer_sp" })
        {
            GameObject go = Find("MainFace(Clone)/Panel_zhedang_pn/" + popup);
            if (go != null) go.GetComponent<UISprite>().alpha = 0;
        }
        foreach (PanelID id in Enum.GetValues(typeof(PanelID)))
            ALDAREX.UIMgr.ForceDestroy(id);
    }
}
