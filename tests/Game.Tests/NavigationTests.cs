using Xunit;
using static GameRun;

// Leaving screens: the top bar's back button closes a screen that binds no close button and brings
// back the screen it came from; a logout leaves the login screen alone.
[Collection("Game")]
public class NavigationTests
{
    const string Back = "TileFace(Clone)/Obj_left_go/Button_back_go";

    [Fact]
    public void TheBackButtonReturnsFromTheBagToTheMainScreen()
    {
        WithMainScreen(() =>
        {
            Click("MainFace(Clone)/Obj_left_down_go/Button_bag_go");
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.EquipFace)), "the bag did not open");
            Assert.False(ALDAREX.UIMgr.isOpenFace(PanelID.MainFace));

            Click(Back);
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.MainFace)), "the main screen is not back");
            Assert.False(ALDAREX.UIMgr.isOpenFace(PanelID.EquipFace));
            Assert.Null(Find(Back));
        });
    }

    [Fact]
    public void ALogoutLeavesTheLoginScreenAloneAndTheNextLoginOpensTheMainScreenAgain()
    {
        WithMainScreen(() =>
        {
            Click("TileFace(Clone)/Obj_left_go/PlayerHead_go/PlayerIcon_go");
            Assert.True(FramesUntil(() => Find("PlayerFace(Clone)/Button_logout_go") != null));
            Click("PlayerFace(Clone)/Button_logout_go");
            Assert.True(FramesUntil(() => Find("LoginFace(Clone)/change_go/change_sp") != null));
            // The screens of the last player are closed and gone, so the next login opens them afresh.
            foreach (PanelID screen in new[] { PanelID.MainFace, PanelID.TileFace, PanelID.ChatSmallFace, PanelID.PlayerFace })
                Assert.False(ALDAREX.UIMgr.isOpenFace(screen), screen + " is open");
            Assert.Null(ALDAREX.FaceCenter.mainFaceMdt.go);

            Click("LoginFace(Clone)/change_go/change_sp");
            LogIn();
            // The role's name is the reply's again, where the last player had renamed it.
            Assert.True(FramesUntil(() => Label("TileFace(Clone)/Obj_left_go/PlayerHead_go/PlayerNameLabel_txt") == "1001"));
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.MainFace) && ALDAREX.UIMgr.isOpenFace(PanelID.ChatSmallFace)));
            Assert.False(ALDAREX.UIMgr.isOpenFace(PanelID.LoginFace));
        });
    }
}
