using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static GameRun;

// The way a new player goes, from the start component to the main screen, against the server
// stand-in on this machine with the reply folder that the README's run uses.
public class StartTests : IDisposable
{
    public void Dispose()
    {
        ALDAREX.UIMgr.ForceDestroy(PanelID.CreateRoleFace);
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
            Assert.False(ALDAREX.UIMgr.isOpenFace(PanelID.CreateRoleFace));

            // The top bar shows the player of the replies (10002 and the handbook's power of 16351).
            string bar = "TileFace(Clone)/Obj_right_go/";
            Assert.Equal("Lv30[-]", Label(head + "PlayerLVLabel_txt"));
            Assert.Equal("vip3", Find(head + "VIP_sp").GetComponent<UISprite>().spriteName);
            Assert.Equal("8600", Label(head + "PlayerPower/Label_power_txt"));
            Assert.Equal("80/150", Label(bar + "PlayerStrength_go/StrengthLable_txt"));
            Assert.Equal("40/80", Label(bar + "PlayerEnergy_go/EnergyLabel_txt"));
            Assert.Equal("50000", Label(bar + "PlayerCoins_go/CoinsLabel_txt"));
            Assert.Equal("420", Label(bar + "PlayerGold_go/GoldLabel_txt"));

            // The main screen's delayed requests and its heroes' idle turns (every 5 s) run too;
            // the guide leaves the screen to the player.
            float end = Time.time + 6;
            Assert.True(FramesUntil(() => Time.time > end));
            Click("MainFace(Clone)/Obj_left_down_go/Button_bag_go");
            Assert.True(FramesUntil(() => Find("EquipFace(Clone)") != null));
            Assert.False(Log.ToString().Contains("Exception:"), Log.ToString());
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
