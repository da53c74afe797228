/*
 * Feeds a login reply with three unordered servers into the login data, opens the server-selection
 * face and checks its fixed pool of rows. The first three rows must show the servers by descending
 * server_id, and the rest must be hidden. Clicking the first section must then reuse the same rows
 * for the one recommended server.
 */
using UnityEngine;
using Xunit;

[Collection("Game")]
public class WrapContentTests
{
    [Fact]
    public void TheServerListFillsItsRowsFromTheLoginReplyAndHidesTheRest()
    {
        GameRun.Start();
        // S12 alone carries isRecommend, which later decides the recommended section's single row.
        string reply = "{\"code\":0,\"data\":{\"uid\":1,\"token\":\"t\",\"servers\":["
            + "{\"server_id\":11,\"name\":\"S11\",\"showname\":\"Pine\",\"host\":\"127.0.0.1\",\"ports\":[3010],\"state\":1},"
            + "{\"server_id\":13,\"name\":\"S13\",\"showname\":\"Oak\",\"host\":\"127.0.0.1\",\"ports\":[3010],\"state\":1},"
            + "{\"server_id\":12,\"name\":\"S12\",\"showname\":\"Elm\",\"host\":\"127.0.0.1\",\"ports\":[3010],\"state\":2,\"isRecommend\":1}]}}";
        ALDAREX.GameDataMgr.loginData.SDKLoginSuccess(JSON.parse<SDKData.HTTPData>(reply));

        ALDAREX.FaceCenter.OpenLoginSeleAreaNewFace();
        // Runs the player loop once after opening, before the rows are read.
        PlayerLoop.Run(1);

        Transform face = ALDAREX.FaceCenter.loginSeletAreaNewMdt.view.mTransform;
        Transform rows = face.Find("ServerList_pn/ServerList_warp");
        // Fourteen rows exist although only three servers are given, so the extra rows are hidden,
        // not removed.
        Assert.Equal(14, rows.childCount);
        // Two columns, newest server first; the section holds three servers.
        string[] shown = { "S13 Oak", "S12 Elm", "S11 Pine" };
        for (int i = 0; i < rows.childCount; i++)
        {
            Transform row = rows.GetChild(i);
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
        // Invokes the click handler directly rather than through input.
        UIEventListener.Get(recommended).onClick(recommended);
        Assert.True(rows.GetChild(0).gameObject.activeSelf);
        Assert.Equal("S12 Elm", rows.GetChild(0).Find("ServerName/ServerName_txt").GetComponent<UILabel>().text);
        Assert.False(rows.GetChild(1).gameObject.activeSelf);
    }
}
