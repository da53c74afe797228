using Xunit;
using static GameRun;

// The texts that the screens format by id, played as ./run.sh does from a new player.
public class TextTests
{
    [Fact]
    public void ASetUpStatuesInfoOpensWithItsTexts()
    {
        // Archer's statue stands set up in the hall of valor (15803), so its tap opens its info.
        Played run = Play(@"click ""UI Root/MainFace(Clone)/Obj_left_down_go/Button_train_go""
click ""UI Root/MainFace(Clone)/Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd/Button_goldbody_go""
wait 1
click ""UI Root/GoldBodyMainFace(Clone)/Panel_GoldBody_pn/Obj_move_go/Obj_item0_go(Clone)/Obj_BgItem_go(Clone)/roomBg_go""
wait 1
click ""UI Root/GoldBodyRommFace(Clone)/Panel_GoldBody_pn/Obj_move_go/rotation_go/modogo_go(Clone)[1]""
wait 1
show ""UI Root/GoldBodyRoleInfoFace(Clone)""
");
        Assert.Contains("heroName_txt label=\"Bronze Archer\"", run.Output);
        Assert.Contains("des_txt label=\"Statues of the bold.\"", run.Output);
        Assert.Contains("JiangXingContent_txt label=\"Archer: 1 stars\"", run.Output);
        Assert.False(run.Log.Contains("Exception"), run.Log);
    }
}
