using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using UnityEngine;
using Xunit;

// The way a new player goes, from the start component to the main screen, against the server
// stand-in on this machine with the reply folder that the README's run uses.
public class StartTests : IDisposable
{
    public void Dispose()
    {
        ALDAREX.UIMgr.ForceDestroy(PanelID.CreateRoleFace);
    }

    static bool FramesUntil(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(15);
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

    // The UI root outlives a start, as the game keeps it: the screens of this start are its last.
    static GameObject Find(string path)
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

    static void Click(string path)
    {
        UICamera.Click(Find(path));
        PlayerLoop.Frame();
    }

    static string Label(string path)
    {
        GameObject go = Find(path);
        return go == null ? null : go.GetComponent<UILabel>().text;
    }

    // Starts the server stand-in on free ports with a copy of the shipped replies (the server list
    // names the game port it got) and the game with settings pointing at it, up to the login screen
    // asking for an account.
    static void WithLoginScreen(Action play)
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
            string url = "http://127.0.0.1:" + http;
            File.WriteAllText(Path.Combine(folder, "prefs.json"), "{\"_lastServerIP\":\"127.0.0.1\",\"LOGIN_URL\":\"" + url + "/login?\",\"ALLVS_URL\":\"" + url
                + "/allvs\",\"HIDE_ACTIVITY_URL\":\"" + url + "/api/client/querySwitch?\",\"WHITE_LIST_URL\":\"" + url + "/api/client/queryWhite?\"}");
            PlayerLoop.PrefsFile = Path.Combine(folder, "prefs.json");

            GameRun.Start();
            // Once signed in with the account it keeps, the login screen asks for another through "change".
            Assert.True(FramesUntil(() => Find("LoginFace(Clone)/login_go/login_sp") != null || Find("LoginFace(Clone)/change_go/change_sp") != null));
            if (Find("LoginFace(Clone)/change_go/change_sp") != null) Click("LoginFace(Clone)/change_go/change_sp");
            Assert.NotNull(Find("LoginFace(Clone)/login_go/login_sp"));
            play();
        }
        finally
        {
            Client.instance.CloseNetState();
            server.Kill();
            server.WaitForExit();
            PlayerLoop.PrefsFile = null;
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void ANewPlayerLogsInNamesTheRoleAndReachesTheMainScreen()
    {
        WithLoginScreen(() =>
        {
            Find("LoginFace(Clone)/login_go/userName/userName_txt").GetComponent<UIInput>().value = "tester1";
            Find("LoginFace(Clone)/login_go/password/password_txt").GetComponent<UIInput>().value = "secret123";
            Click("LoginFace(Clone)/login_go/login_sp");
            Assert.True(FramesUntil(() => Label("LoginFace(Clone)/Button_selete_area_btn/Label_area_txt") == "S1"));
            Click("LoginFace(Clone)/Button_login_btn");

            // The replies hold no role name (the name is the role id) and no guide progress of
            // the naming group, so the main screen opens the naming screen.
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.CreateRoleFace)));
            Assert.True(ALDAREX.UIMgr.isOpenFace(PanelID.MainFace));
            Find("CreateRoleFace(Clone)/NameInput_ip").GetComponent<UIInput>().value = "Tester";
            Click("CreateRoleFace(Clone)/ok_btn");

            string head = "TileFace(Clone)/Obj_left_go/PlayerHead_go/";
            Assert.True(FramesUntil(() => Label(head + "PlayerNameLabel_txt") == "Tester"));
            Assert.Equal("Lv1[-]", Label(head + "PlayerLVLabel_txt"));
            Assert.False(ALDAREX.UIMgr.isOpenFace(PanelID.CreateRoleFace));

            Click("MainFace(Clone)/Obj_left_down_go/Button_bag_go");
            Assert.True(FramesUntil(() => Find("EquipFace(Clone)") != null));
        });
    }

    [Fact]
    public void AnEmptyAccountIsRefusedAndTheLoginFormStays()
    {
        WithLoginScreen(() =>
        {
            Find("LoginFace(Clone)/login_go/userName/userName_txt").GetComponent<UIInput>().value = "";
            Click("LoginFace(Clone)/login_go/login_sp");
            Assert.Contains(ZMG.GlobalGOMgr.uiparent.Cast<Transform>(), t => t.name == "FloatText" && t.GetComponent<UILabel>().text == "Your accounts is incorrectly formatted");
            Assert.NotNull(Find("LoginFace(Clone)/login_go/login_sp"));
        });
    }
}
