/*
 * Drives the player screens in-process through GameRun's Click, Find and Label helpers.
 * FramesUntil waits wherever a screen opens or a server reply must come back. Each test runs
 * inside WithMainScreen and starts from OpenPlayerFace. The class shares the "Game" collection
 * with NetworkTests, so xUnit runs them one after another rather than in parallel, since both
 * drive the same static client and game data.
 */
using UnityEngine;
using Xunit;
using static GameRun;

// The player's own screens, opened from the head in the top bar: player info, rename, head icon,
// settings and logout, against the server stand-in with the shipped replies.
[Collection("Game")]
public class PlayerTests
{
    /// <summary>
    /// Paths here carry no "UI Root/" and no quotes; the trailing slash lets callers append a
    /// child.
    /// </summary>
    const string Head = "TileFace(Clone)/Obj_left_go/PlayerHead_go/";

    static void OpenPlayerFace()
    {
        Click(Head + "PlayerIcon_go");
        // The logout button is the sign that the player screen is built.
        Assert.True(FramesUntil(() => Find("PlayerFace(Clone)/Button_logout_go") != null));
    }

    [Fact]
    public void PlayerInfoShowsNameLevelPowerAndId()
    {
        WithMainScreen(() =>
        {
            OpenPlayerFace();
            // The values are compared against playerData rather than fixed numbers, so only the
            // name ties the test to the replies.
            var player = ALDAREX.GameDataMgr.playerData;
            Assert.Equal("Tester", Label("PlayerFace(Clone)/Label_name_txt"));
            Assert.Equal(player.Level.ToString(), Label("PlayerFace(Clone)/Label_level/Label_level_txt"));
            Assert.Equal(player.Power.ToString(), Label("PlayerFace(Clone)/Label_fight/Label_fight_txt"));
            Assert.Equal(player.ID.ToString(), Label("PlayerFace(Clone)/Label_ID/Label_id_txt"));
            Assert.Equal("VIP " + player.VipLevel, Label("PlayerFace(Clone)/Label_vip_txt"));
        });
    }

    [Fact]
    public void AnEmptyNameIsRefusedAndANewNameReachesTheTopBar()
    {
        WithMainScreen(() =>
        {
            OpenPlayerFace();
            Click("PlayerFace(Clone)/Button_setName_go");
            Assert.True(FramesUntil(() => Find("PlayerChangeNameFace(Clone)/ok_btn") != null));
            UIInput name = Find("PlayerChangeNameFace(Clone)/NameInput_ip").GetComponent<UIInput>();
            // The empty name is refused without a reply: the float is read right after the click,
            // with no frames run.
            name.value = "";
            Click("PlayerChangeNameFace(Clone)/ok_btn");
            Assert.Equal("The name is too short", Label("FloatText"));

            name.value = "Guan";
            Click("PlayerChangeNameFace(Clone)/ok_btn");
            // Over player info the top bar shows its back button (player info goes back to the main screen), and the
            // head again once player info closes.
            Assert.True(FramesUntil(() => Label("PlayerFace(Clone)/Label_name_txt") == "Guan"));
            Click("PlayerFace(Clone)/Button_close_go");
            Assert.True(FramesUntil(() => Label(Head + "PlayerNameLabel_txt") == "Guan"));
            // The rename screen has closed by itself after the success.
            Assert.False(ALDAREX.UIMgr.isOpenFace(PanelID.PlayerChangeNameFace));
        });
    }

    [Fact]
    public void AnOwnedHeadIconIsPutOn()
    {
        WithMainScreen(() =>
        {
            OpenPlayerFace();
            Click("PlayerFace(Clone)/Inicon_head_go/Button_change_head_go");
            // The pooled icons come with their prefab on a later frame.
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.PlayerChangeHeadIconFace) && Find("PlayerChangeHeadIconFace(Clone)/HeadIcon_pn/HeadIcon_go").transform.childCount == 24));
            // The screen asks for the owned heads and shows the one in use.
            Assert.True(FramesUntil(() => Label("PlayerChangeHeadIconFace(Clone)/else_go/use_btn/usebtntxt_txt") == "In use"));

            // The second tab lists the owned head 1102 alone and selects it.
            Click("PlayerChangeHeadIconFace(Clone)/Toggle1_pn/Toggle_Huo_tog");
            Assert.Equal("General", Label("PlayerChangeHeadIconFace(Clone)/else_go/name_txt"));
            Click("PlayerChangeHeadIconFace(Clone)/else_go/use_btn");
            // Head is compared with an unsigned literal; the head selected on the second tab,
            // 1102, is now the one in use.
            Assert.True(FramesUntil(() => ALDAREX.GameDataMgr.playerData.Head == 1102u));
            Assert.Equal("In use", Label("PlayerChangeHeadIconFace(Clone)/else_go/use_btn/usebtntxt_txt"));
            Click("PlayerChangeHeadIconFace(Clone)/BG/Button_close_go");
            Click("PlayerFace(Clone)/Button_close_go");
            // The null-conditional keeps the wait going while the new icon is not yet built.
            Assert.True(FramesUntil(() => Find(Head + "PlayerIcon_go/UI_Icon_player(Clone)/Sprite_icon")?.GetComponent<UISprite>().spriteName == "head_1102"));
        });
    }

    [Fact]
    public void ASettingStaysAfterClosingAndReopening()
    {
        WithMainScreen(() =>
        {
            OpenPlayerFace();
            Click("PlayerFace(Clone)/Button_sysSet_go");
            Assert.True(FramesUntil(() => Label("PlayerSystemSetFace(Clone)/Button_music_go/Label_music_txt") == "On"));
            Click("PlayerSystemSetFace(Clone)/Button_music_go");
            Click("PlayerSystemSetFace(Clone)/Button_close_go");
            // Waiting for the close makes the second open a fresh one, so the label read
            // afterwards reflects the kept setting.
            Assert.True(FramesUntil(() => !ALDAREX.UIMgr.isOpenFace(PanelID.PlayerSystemSetFace)));

            Click("PlayerFace(Clone)/Button_sysSet_go");
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.PlayerSystemSetFace)));
            // Music was toggled and stays Off; sound was not touched and stays On.
            Assert.Equal("Off", Label("PlayerSystemSetFace(Clone)/Button_music_go/Label_music_txt"));
            Assert.Equal("On", Label("PlayerSystemSetFace(Clone)/Button_sound_go/Label_sound_txt"));
        });
    }

    [Fact]
    public void LogoutReturnsToTheLoginScreenWhereALoginWorksAgain()
    {
        WithMainScreen(() =>
        {
            OpenPlayerFace();
            Click("PlayerFace(Clone)/Button_logout_go");
            Assert.True(FramesUntil(() => Find("LoginFace(Clone)/change_go/change_sp") != null));
            // By the time the login screen shows, the player data has been cleared.
            Assert.True(string.IsNullOrEmpty(ALDAREX.GameDataMgr.playerData.Name));

            Click("LoginFace(Clone)/change_go/change_sp");
            Find("LoginFace(Clone)/login_go/userName/userName_txt").GetComponent<UIInput>().value = "tester2";
            Find("LoginFace(Clone)/login_go/password/password_txt").GetComponent<UIInput>().value = "secret123";
            Click("LoginFace(Clone)/login_go/login_sp");
            // The label may not exist yet, so null is read as an empty string.
            Assert.True(FramesUntil(() => (Label("LoginFace(Clone)/change_go/loginInfo_txt") ?? "").Contains("tester2")));
            Click("LoginFace(Clone)/Button_login_btn");
            // Both the player data and the connection must be back before the heroes are counted.
            Assert.True(FramesUntil(() => !string.IsNullOrEmpty(ALDAREX.GameDataMgr.playerData.Name) && Client.instance.IsNetConnected));
            // The logout left no hero owned: the new login holds the four heroes of its replies alone.
            Assert.True(FramesUntil(() => ALDAREX.GameDataMgr.heroData.GetHeroList().Count == 4));
        });
    }
}
