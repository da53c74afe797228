/*
 * Checks the engine's framework inside the test process: a screen's event listeners, delayed calls
 * on the player loop, closing versus destroying a screen, the server week, number formatting and
 * version comparison. The Game collection keeps these tests from running in parallel with
 * EngineTests, because both drive the same static managers. Dispose destroys the naming screen
 * after each test, so the next test opens it fresh.
 */
using System;
using CEvent;
using UI;
using UnityEngine;
using Xunit;

[Collection("Game")]
public class FrameworkTests : IDisposable
{
    public void Dispose()
    {
        ALDAREX.UIMgr.ForceDestroy(PanelID.CreateRoleFace);
    }

    [Fact]
    public void AnEventReachesTheScreensListenerAndNoLongerOnceTheScreenIsDestroyed()
    {
        CreateRoleFaceMdt mdt = GameRun.OpenCreateRoleFace();
        UILabel label = mdt.view.NameInput_txt;
        label.text = "";
        // The screen's listener puts a name from the roleName table into the label, so a non-empty
        // text shows that the event arrived.
        ZEventCenter.DispatchEvent(new ZEvent("EV_CHANGE_ROLE_NAME"));
        Assert.NotEqual("", label.text);

        // Destroying the screen removes its listeners in OnDestroy.
        ALDAREX.UIMgr.ForceDestroy(PanelID.CreateRoleFace);
        // Destroying the screen clears the view's widget fields. The local label reference is kept
        // and reused to see whether a later dispatch still writes to it.
        Assert.Null(mdt.view.NameInput_txt);
        label.text = "";
        ZEventCenter.DispatchEvent(new ZEvent("EV_CHANGE_ROLE_NAME"));
        Assert.Equal("", label.text);
    }

    [Fact]
    public void ADelayCallFiresAfterItsTimeAndNotOnceStopped()
    {
        // Start resets the player loop, so both delays count from zero.
        GameRun.Start();
        int fired = 0, stoppedFired = 0;
        BehaviourUtil.DelayCall(0.5f, () => fired++);
        uint stopped = BehaviourUtil.DelayCall(0.5f, () => stoppedFired++);
        // DelayCall hands back a uint id, and StopCoroutine cancels the call by that id.
        BehaviourUtil.StopCoroutine(stopped);

        // After 0.4 s of the 0.5 s delay nothing has fired. At 0.6 s the call fires once, and a
        // further second does not fire it again.
        PlayerLoop.Run(0.4f);
        Assert.Equal(0, fired);
        PlayerLoop.Run(0.2f);
        Assert.Equal(1, fired);
        PlayerLoop.Run(1f);
        Assert.Equal(1, fired);
        Assert.Equal(0, stoppedFired);
    }

    [Fact]
    public void AClosedScreenOpensAgainAtOnceOnItsObjectAndADestroyedOneOnACopyOfTheLoadedPrefab()
    {
        CreateRoleFaceMdt mdt = GameRun.OpenCreateRoleFace();
        GameObject go = mdt.go;

        ALDAREX.FaceCenter.CloseCreateRoleFace();
        Assert.False(mdt.isOpen);
        Assert.False(go.activeSelf);
        // OnClose empties the name input.
        Assert.Equal("", mdt.view.NameInput_ip.value);

        ALDAREX.FaceCenter.OpenCreateRoleFace();
        Assert.True(mdt.isOpen);
        Assert.Same(go, mdt.go);
        Assert.True(go.activeSelf);

        ALDAREX.UIMgr.ForceDestroy(PanelID.CreateRoleFace);
        Assert.Null(mdt.go);
        ALDAREX.FaceCenter.OpenCreateRoleFace();
        Assert.True(mdt.isOpen);
        Assert.NotSame(go, mdt.go);
        Assert.NotNull(mdt.view.NameInput_txt);
    }

    [Fact]
    public void AServerStartedOnASundayIsInItsSecondWeekOnTheMondayAfter()
    {
        // TimeMgr is shared state, so both times are saved here and restored before the assert,
        // even when the assert fails.
        double start = ZMG.TimeMgr.serverStartTime, now = ZMG.TimeMgr.serverTime;
        // Sunday 7 January 2024, 10:00 in the game's time zone, and Monday 01:00.
        ZMG.TimeMgr.SetServerStarTime(1704621600 - JSUtil.GetTimeZoneOffset());
        // Adding 15 hours takes Sunday 10:00 to Monday 01:00, past the midnight that begins a new
        // week.
        ZMG.TimeMgr.SetServerTime(ZMG.TimeMgr.serverStartTime + 15 * 3600);
        uint week = JSUtil.GetCurStartServiceWeek();
        ZMG.TimeMgr.SetServerStarTime(start);
        ZMG.TimeMgr.SetServerTime(now);
        Assert.Equal(2u, week);
    }

    [Fact]
    public void AValueOfHundredsOfMillionsKeepsItsDecimal()
    {
        // 250000000 has to come out with its decimal, starting "2.5", rather than rounded to a
        // whole number.
        Assert.StartsWith("2.5", JSUtil.FormatDoubleToLongToString(250000000));
    }

    [Fact]
    public void AMailOfAnOlderVersionWithALargerLaterPartNeedsNoNewerClient()
    {
        // From version "1.2.3" this builds "0.3.3": a lower first part with a larger second part,
        // which JudgeVersion must accept.
        string[] client = Application.version.Split('.');
        client[0] = (int.Parse(client[0]) - 1).ToString();
        client[1] = (int.Parse(client[1]) + 1).ToString();
        Assert.True(JSUtil.JudgeVersion(string.Join(".", client)), Application.version);
    }
}
