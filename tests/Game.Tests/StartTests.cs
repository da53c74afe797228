using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static GameRun;

// The way a new player goes, from the start component to the main screen, against the server
// stand-in on this machine with the reply folder that the README's run uses.
[Collection("Game")]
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
