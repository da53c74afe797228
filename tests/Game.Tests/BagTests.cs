using System.Linq;
using UnityEngine;
using Xunit;
using static GameRun;

// The bag: the shipped player's items with names and counts, a use that the server answers and a
// use that the item's level refuses, against the server stand-in with the shipped replies.
[Collection("Game")]
public class BagTests
{
    const string Props = "EquipFace(Clone)/Obj_prop_chip_go/Panel_prop_pn/Grid_prop_go";

    // The shown bag row of the item named name, or null.
    static Transform Row(string name)
    {
        GameObject grid = Find(Props);
        return grid == null ? null : grid.transform.Cast<Transform>().FirstOrDefault(t => t.gameObject.activeSelf
            && t.Find("Label_name").GetComponent<UILabel>().text.Contains(name));
    }

    static string Count(string name)
    {
        return Row(name).Find("Label_num").GetComponent<UILabel>().text;
    }

    [Fact]
    public void TheBagListsTheItemsAUseRaisesTheStaminaAndAnItemAboveThePlayersLevelIsRefused()
    {
        WithMainScreen(() =>
        {
            Click("MainFace(Clone)/Obj_left_down_go/Button_bag_go");
            Assert.True(FramesUntil(() => Row("Gold pouch") != null));
            Assert.Equal("x3", Count("Stamina"));
            Assert.Equal("x20", Count("Exp pill"));

            // The gold pouch asks for level 40; the player is level 30.
            UICamera.Click(Row("Gold pouch").Find("Button_use").gameObject);
            PlayerLoop.Frame();
            Assert.Equal("Usable from level 40", Label("FloatText"));
            Assert.False(ALDAREX.UIMgr.isOpenFace(PanelID.EquipUsingPropFace));

            // Three stamina items: the count screen opens; one is used (10005), and the reply's
            // pushes set the count and the stamina.
            UICamera.Click(Row("Stamina").Find("Button_use").gameObject);
            Assert.True(FramesUntil(() => Find("EquipUsingPropFace(Clone)/Obj_using_num_wind_go/Button_using_btn") != null));
            Click("EquipUsingPropFace(Clone)/Obj_using_num_wind_go/Button_min_btn");
            Click("EquipUsingPropFace(Clone)/Obj_using_num_wind_go/Button_using_btn");
            Assert.True(FramesUntil(() => Label("TileFace(Clone)/Obj_right_go/PlayerStrength_go/StrengthLable_txt") == "140/150"));
            Assert.True(FramesUntil(() => Count("Stamina") == "x2"));
        });
    }
}
