/*
 * Tests for the wrap-content lists. The first feeds a three-server login reply through
 * SDKLoginSuccess, opens the server-area face and checks which of its fixed rows and sections are
 * shown, before and after a section click. The second builds a bare panel and a four-slot grid and
 * checks where JSMUIWrapContent places the slots and which index it hands each one.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[Collection("Game")]
public class WrapContentTests
{
    [Fact]
    public void TheServerListFillsItsRowsFromTheLoginReplyAndHidesTheRest()
    {
        GameRun.Start();
        // The ids arrive as 11, 13, 12, so the expected S13, S12, S11 order checks sorting by
        // server_id, highest first, rather than reply order; only S12 is marked isRecommend.
        string reply = "{\"code\":0,\"data\":{\"uid\":1,\"token\":\"t\",\"servers\":["
            + "{\"server_id\":11,\"name\":\"S11\",\"showname\":\"Pine\",\"host\":\"127.0.0.1\",\"ports\":[3010],\"state\":1},"
            + "{\"server_id\":13,\"name\":\"S13\",\"showname\":\"Oak\",\"host\":\"127.0.0.1\",\"ports\":[3010],\"state\":1},"
            + "{\"server_id\":12,\"name\":\"S12\",\"showname\":\"Elm\",\"host\":\"127.0.0.1\",\"ports\":[3010],\"state\":2,\"isRecommend\":1}]}}";
        ALDAREX.GameDataMgr.loginData.SDKLoginSuccess(JSON.parse<SDKData.HTTPData>(reply));

        ALDAREX.FaceCenter.OpenLoginSeleAreaNewFace();
        // Runs the player loop for one second so the face can fill its rows before they are read.
        PlayerLoop.Run(1);

        Transform face = ALDAREX.FaceCenter.loginSeletAreaNewMdt.view.mTransform;
        Transform rows = face.Find("ServerList_pn/ServerList_warp");
        // The grid always has 14 rows, whatever the number of servers.
        Assert.Equal(14, rows.childCount);
        // Two columns, newest server first; the section holds three servers.
        string[] shown = { "S13 Oak", "S12 Elm", "S11 Pine" };
        for (int i = 0; i < rows.childCount; i++)
        {
            Transform row = rows.GetChild(i);
            // A row is active exactly when its index is below the number of servers.
            Assert.Equal(i < shown.Length, row.gameObject.activeSelf);
            if (i < shown.Length)
            {
                Assert.Equal(shown[i], row.Find("ServerName/ServerName_txt").GetComponent<UILabel>().text);
            }
        }

        // The section list: recommended, played and one range of servers.
        Transform sections = face.Find("AllServerList_pn/AllServerList_warp");
        int active = 0;
        for (int i = 0; i < sections.childCount; i++)
        {
            active += sections.GetChild(i).gameObject.activeSelf ? 1 : 0;
        }
        Assert.Equal(3, active);

        // Picking the recommended section refills the same rows with its one server.
        GameObject recommended = sections.GetChild(0).Find("ServerSection_sp").gameObject;
        // Calls the click delegate directly rather than going through UICamera.
        UIEventListener.Get(recommended).onClick(recommended);
        Assert.True(rows.GetChild(0).gameObject.activeSelf);
        Assert.Equal("S12 Elm", rows.GetChild(0).Find("ServerName/ServerName_txt").GetComponent<UILabel>().text);
        // Row 1 is hidden because the recommended section holds only S12.
        Assert.False(rows.GetChild(1).gameObject.activeSelf);
    }

    [Fact]
    public void AListOfTwoColumnsPutsTwoSlotsOnEachRowAndHandsEachItsRow()
    {
        GameObject panel = new GameObject("Panel");
        panel.AddComponent<UIPanel>();
        panel.AddComponent<UIScrollView>().movement = UIScrollView.Movement.Vertical;
        GameObject grid = new GameObject("Grid");
        grid.transform.SetParent(panel.transform, false);
        for (int i = 0; i < 4; i++)
        {
            new GameObject("Slot" + i).transform.SetParent(grid.transform, false);
        }
        var rows = new List<int>();
        // With LieShu at 2, slots 0 and 1 share the first row and slots 2 and 3 the second.
        JSMUIWrapContent wrap = new JSMUIWrapContent { cellWidth = 200, cellHeight = 50, LieShu = 2 };
        wrap.onInitializeItem = (go, wrapIndex, realIndex) => rows.Add(realIndex);
        // Each row is 50 high plus its extra height: 10 for the first.
        wrap.OnAwake(grid, panel.GetComponent<UIScrollView>(), new List<int> { 10, 20 });

        Assert.Equal(new Vector3(200, 0, 0), grid.transform.GetChild(1).localPosition);
        // Slot 2 starts row 1, so its y is the first row's 50 plus its extra 10, negated: -60.
        Assert.Equal(new Vector3(0, -60, 0), grid.transform.GetChild(2).localPosition);
        Assert.Equal(new Vector3(200, -60, 0), grid.transform.GetChild(3).localPosition);
        // The first row's slots both get realIndex 0, and the second row's get -1.
        Assert.Equal(new[] { 0, 0, -1, -1 }, rows);
    }
}
