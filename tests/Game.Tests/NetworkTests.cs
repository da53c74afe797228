/*
 * Starts the game server as a child process on free ports, with a temporary directory of JSON
 * replies. It then connects the client to it and runs frames until the replies land. The client
 * handles network traffic inside PlayerLoop.Frame, so every assertion on received data sits behind
 * FramesUntil. The finally block tears down the connection, then the process, then the directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

[Collection("Game")]
public class NetworkTests
{
    // Runs frames, with the real time that a round trip to the server takes, until done() holds.
    static bool FramesUntil(Func<bool> done)
    {
        // The ten-second limit uses wall time because the server answers in real time. done() is
        // checked once more on return, so a condition met on the last frame still counts.
        DateTime end = DateTime.Now.AddSeconds(10);
        while (!done() && DateTime.Now < end)
        {
            PlayerLoop.Frame();
            Thread.Sleep(10);
        }
        return done();
    }

    [Fact]
    public void AchievementReplyUpdatesTheDataAndAnErrorCodeIsShown()
    {
        // A fresh Guid in the "N" form keeps parallel runs from sharing a reply directory.
        string replies = Path.Combine(Path.GetTempPath(), "replies-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(replies);
        File.WriteAllText(Path.Combine(replies, "15701.json"),
            "{\"code\":0,\"body\":{\"NowLv\":3,\"NowExp\":40,\"Power\":700,\"data\":[{\"Type\":1,\"ScoreNow\":5,\"ScoreLv\":1,\"state\":0}]}}");
        File.WriteAllText(Path.Combine(replies, "15703.json"), "{\"code\":100,\"body\":{}}");
        ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
        foreach (string arg in new[] { Path.Combine(AppContext.BaseDirectory, "GameServer.dll"), "--port", "0", "--http-port", "0", "--replies", replies })
            start.ArgumentList.Add(arg);
        Process server = Process.Start(start);
        try
        {
            // Port 0 lets the system pick free ports, and the server's first output line names the
            // one it got. For example, "game 41234" gives 41234 after Substring(5).
            string line = server.StandardOutput.ReadLine();
            Assert.StartsWith("game ", line);
            int port = int.Parse(line.Substring(5));

            // The start builds the managers and, once the login connection stands, inits the Msg* modules.
            GameRun.Start();
            JsClient.instance.Run("127.0.0.1", port);
            Assert.True(FramesUntil(() => Client.instance.IsNetConnected));

            MsgAchievement.Instance.ReqInfo();
            Assert.True(FramesUntil(() => ALDAREX.GameDataMgr.achievementData.NowLv == 3));
            Assert.Equal(40, ALDAREX.GameDataMgr.achievementData.NowExp);
            Assert.Equal(700, ALDAREX.GameDataMgr.achievementData.Power);
            Assert.Equal(5, ALDAREX.GameDataMgr.achievementData.taskList[0].ScoreNow);

            // A reply with code 100 reaches MsgCodeMgr, which floats the code as a label under the UI root.
            MsgAchievement.Instance.ReqReward(1);
            Assert.True(FramesUntil(() => ZMG.GlobalGOMgr.uiparent.Cast<Transform>().Any(t => t.name == "FloatText" && t.GetComponent<UILabel>().text == "100")));
            // The failed reward leaves NowExp at 40, so the error reply changed no data.
            Assert.Equal(40, ALDAREX.GameDataMgr.achievementData.NowExp);
        }
        finally
        {
            Client.instance.CloseNetState();
            server.Kill();
            // Waiting for the exit before the delete means the directory is no longer in use when
            // it goes.
            server.WaitForExit();
            Directory.Delete(replies, true);
        }
    }
}
