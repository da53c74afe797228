/*
 * Drives the game through text scripts of click, wait, show and type steps, each ended by a line
 * break, and checks that every listed label string appears in what the shown paths print.
 * Union.Open and Union.Hall are spliced into every script. Only UnionJoinTests passes changed
 * 10001 data to Play, so every other class runs as a member of Red Banner.
 */
using Xunit;
using static GameRun;

// Inside a union, played as ./run.sh does (GameRun.Play) on the shipped player, who leads the union
// Red Banner. One class a feature, so that they run side by side.
static class Union
{
    /// <summary>
    /// Ends in a line break, so any further step can be appended directly.
    /// </summary>
    public const string Open = "click \"UI Root/MainFace(Clone)/Obj_left_down_go/Button_union_go\"\nwait 2\n";
    /// <summary>
    /// Opens a quote and ends with a slash, so a caller appends the child and an escaped quote. For
    /// example, Hall + "shang_go\"\n" becomes the quoted path UI
    /// Root/ShiLiJieZhuFace(Clone)/shang_go.
    /// </summary>
    public const string Hall = "\"UI Root/ShiLiJieZhuFace(Clone)/";
}

public class UnionHallTests
{
    [Fact]
    public void TheHallShowsTheUnionAndAWorshipSpendsItsCopper()
    {
        // The hall's top panel is printed before the worship, so the name and the 3/25 count come
        // from the hall. The helps count and the coin label are read after the worship face's
        // button has been pressed.
        AssertShown(Play(Union.Open + "show " + Union.Hall + "shang_go\"\nclick " + Union.Hall + "Btn_shiLiJiBai_sp\"\nwait 2\n"
            + "click \"UI Root/ShiLiJiBaiFace(Clone)/xia_go/btn_jiBai_sp\"\nwait 2\nshow \"UI Root/ShiLiJiBaiFace(Clone)/Obj_count_go\"\n"
            + "show \"UI Root/TileFace(Clone)/Obj_right_go/PlayerCoins_go\"\n"),
            "name_txt label=\"Red Banner\"", "shuLiang_txt label=\"3/25\"", "count_txt label=\"Helps left: 1/2\"", "CoinsLabel_txt label=\"48000\"");
    }
}

public class UnionDungeonTests
{
    [Fact]
    public void TheBossIsFoughtToItsResultScreen()
    {
        // The dungeon opens from 9:00 to 21:00; the server's clock reads 19:13 where it stands.
        AssertShown(Play(Union.Open + "click " + Union.Hall + "Btn_shiLiFuBen_sp\"\nwait 2\n"
            + "click \"UI Root/ShiliFubenFace(Clone)/Obj_HurtTips_go/Enter_btn\"\nwait 20\nshow \"UI Root/BossFinishFace(Clone)\"\n"),
            "Label_hurt_txt label=\"4000\"", "Label_add_exp_txt label=\"Exp +20\"");
    }
}

public class UnionGrabTests
{
    [Fact]
    public void AProtectedMineIsRefusedAndAGrabShowsItsResult()
    {
        const string area = "\"UI Root/GrabInterServiceAreaFace(Clone)/";
        // GISAItem[1] is clicked first and the float text is printed at once for the refusal. The
        // plain GISAItem is clicked next, and its result panel is printed after two seconds.
        AssertShown(Play(Union.Open + "click " + Union.Hall + "Btn_shiLiZhan_sp\"\nwait 2\nclick \"UI Root/GrabInterServiceFace(Clone)/ChangeBtn_sp\"\nwait 2\n"
            + "click \"UI Root/GrabInterServiceChildFace(Clone)/item1/itemGo\"\nwait 2\nclick " + area + "start_pn/startItem_go/GISAItem[1]/bg_sp\"\n"
            + "show \"UI Root/FloatText\"\nclick " + area + "start_pn/startItem_go/GISAItem/bg_sp\"\nwait 2\nshow " + area + "result_pn\"\n"),
            "FloatText label=\"This mine is protected now\"", "winHp_txt label=\"-30%\"");
    }
}

public class UnionJoinTests
{
    [Fact]
    public void WithoutAUnionTheUnionsListACreateWithoutANameIsRefusedAndASearchFindsOne()
    {
        const string face = "\"UI Root/ShiLiFace(Clone)/";
        // The second argument turns union 2003 into unionID 0 with an empty name, so Union.Open
        // lands on the joinable list. Create is then confirmed with no name typed, and the search
        // types Jade before pressing its button.
        AssertShown(Play(Union.Open + "show " + face + "jiaRuShiLi_pn\"\nclick " + face + "bt/BT_chuangJie_sp\"\nwait 1\n"
            + "click " + face + "chuangJieShiLi_pn/BT_chuangJieQueRen_sp\"\nshow \"UI Root/FloatText\"\nclick " + face + "bt/BT_chaZhao_sp\"\nwait 1\n"
            + "type \"UI Root/ShiLiChaZhaoFace(Clone)/siLiaoShuRu_ip\" Jade\nclick \"UI Root/ShiLiChaZhaoFace(Clone)/Btn_chaZhao_sp\"\nwait 2\n"
            + "show \"UI Root/ShiLiChaZhaoFace(Clone)/Obj_equip_go\"\n",
            Heroes.Replace("10001", "\"unionID\":2003,\"unionName\":\"Red Banner\"", "\"unionID\":0,\"unionName\":\"\"")),
            "name_txt label=\"[FAC700FF]Iron Wolves[-]  [F4EEDDFF](18/ 30)[-]\"", "zhuangTai_txt label=\"Anyone may join\"",
            "tiaoJie_txt label=\"Level 25 and up\"", "FloatText label=\"Enter a union name\"", "zhuangTai_txt label=\"Needs approval\"");
    }
}

public class UnionMembersTests
{
    [Fact]
    public void AnotherMembersLineupOpensFromTheMemberListAndBackReturnsToIt()
    {
        // ChengYuanItem[2] is a member row whose look button opens that member's TeamFace. Back
        // must then print the union info panel again.
        const string members = "\"UI Root/YongYouShiLiFace(Clone)/jieMian_go/chengYuan_go/";
        // 12189.json lists Birch, whom neither a player look-up nor the arena has loaded.
        AssertShown(Play(Union.Open + "click " + Union.Hall + "Btn_shiLi_sp\"\nwait 2\n"
            + "click " + members + "chengYuanLieBiao/Obj_equip_go/Panel_equip_pn/Grid_equip_go/ChengYuanItem[2]\"\nwait 1\n"
            + "click \"UI Root/ShiLiGuanLiCaoZuoFace(Clone)/button_go/Btn_chaKan_sp\"\nwait 2\nshow \"UI Root/TeamFace(Clone)/Panel_heroList_pn\"\n"
            + "click \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\nshow " + members + "shiLiXinXi\"\n"),
            "Panel_heroList_pn", "shiLiName_txt label=\"Red Banner\"");
    }
}
