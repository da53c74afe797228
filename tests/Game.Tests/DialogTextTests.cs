using Xunit;
using static GameRun;

// The dialogs' button texts, as the shipped TextString rows label them.
public class DialogTextTests
{
    [Fact]
    public void TheRechargeDialogsYesButtonOpensTheVipScreen()
    {
        // A copper buy with too little gold asks to recharge; its OK button is the one that opens the VIP screen.
        Played run = Play(@"click ""UI Root/TileFace(Clone)/Obj_right_go/PlayerCoins_go/Button_addCoins_btn""
wait 1
click ""UI Root/ExchangeFace(Clone)/Obj_to_copper_go/Button_copper_max_go""
show ""UI Root/DialogFace(Clone)""
click ""UI Root/DialogFace(Clone)/Btn_go/OKBtn_sp""
wait 1
show ""UI Root/VipFace(Clone)/Obj_recharge_go/Obj_recharge_go0/Label_rmb""
");
        AssertShown(run, "content_txt label=\"Not enough gold. Recharge?\"\n  Btn_go\n    OKBtn_sp sprite=\"axgan_zonghong\"\n      OKLabel_txt label=\"Yes\"\n",
            "CancelLabel_txt label=\"Cancel\"", "Label_rmb label=\"25 yuan\"");
    }
}
