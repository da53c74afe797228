using Xunit;
using static GameRun;

// The shop, the sign-in, the activities, the VIP screen, the growth fund and the super gift, each
// opened from its main-screen button as a new player (role 1001, VIP 3, 420 gold) in a player of its
// own, against the shipped replies.
public class ShopAndActivityTests
{
    const string Top1 = "\"UI Root/MainFace(Clone)/Obj_right_top1_go/";
    const string Top2 = "\"UI Root/MainFace(Clone)/Obj_right_top2_go/";
    const string Gold = "show \"UI Root/TileFace(Clone)/Obj_right_go/PlayerGold_go\"\n";

    static string Played(string commands)
    {
        Played run = Play(commands);
        Assert.False(run.Log.Contains("Exception"), run.Log);
        return run.Output;
    }

    [Fact]
    public void TheShopListsGoodsRefusesABuyAboveTheGoldAndShowsTheGoldPushedBack()
    {
        const string Goods = "\"UI Root/ShopFace(Clone)/BG_pn/Other_go/Obj_other_go/Panel_other_pn/wrap_other_grd/";
        string output = Played("click " + Top1 + "Button_store_go\"\nwait 1\nshow " + Goods + "\"\n"
            + "click " + Goods + "2/Item2\"\nwait 1\nclick \"UI Root/ShopBuyFace(Clone)/BG/Button_Buy_go\"\nshow \"UI Root/ShopBuyFace(Clone)/BG/money_go\"\n"
            + "click \"UI Root/ShopBuyFace(Clone)/BG/Button_Cancel_go\"\nwait 1\n"
            + "click " + Goods + "0/Item1\"\nwait 1\nclick \"UI Root/ShopBuyFace(Clone)/BG/Button_Buy_go\"\nwait 1\n"
            + "show \"UI Root/ShopFace(Clone)/BG_pn/Other_go/moneyIcon_sp\"\n" + Gold);
        foreach (string good in new[] { "Stamina", "Recruit token", "Exp pill", "Elite token" })
            Assert.Contains("name_txt label=\"" + good + "\"", output);
        // The elite token costs 500 gold: its price shows red and its buy button is off, so the
        // click leaves the buy screen open and sends no request.
        Assert.Contains("Type1_txt label=\"[FF0000]500[-]\"", output);
        // The stamina's 20 gold: the reply's push leaves 400, in the shop and in the top bar.
        Assert.Contains("zuan_txt label=\"400\"", output);
        Assert.Contains("GoldLabel_txt label=\"400\"", output);
    }

    [Fact]
    public void SignInMarksTodaySignedFromTheReply()
    {
        // The server's time (November the 14th) picks the month's rows; 13 days are signed, so the
        // 14th cell is today's.
        const string Today = "\"UI Root/QianDaoFace(Clone)/Obj_equip_go/Panel_equip_pn/Grid_equip_go/QianDaoItem[13]\"\n";
        string output = Played("click " + Top1 + "Button_sign_go\"\nwait 1\nshow " + Today + "click " + Today + "wait 1\nshow " + Today
            + "show \"UI Root/QianDaoFace(Clone)/leiJiLeiBao/leiJiCiShu_txt\"\n");
        string[] shown = output.Split("QianDaoItem\n");
        Assert.Equal(3, shown.Length);
        Assert.Contains("liuGUang_sp", shown[1]);
        Assert.DoesNotContain("LingQuZhuangTai_sp", shown[1]);
        Assert.Contains("LingQuZhuangTai_sp sprite=\"yilingqutips\"", shown[2]);
        Assert.Contains("leiJiCiShu_txt label=\"Signed in 14 days this month\"", shown[2]);
    }

    [Fact]
    public void TheActivitiesScreenListsThePushedActivitiesAndOpensOnTheMonthCard()
    {
        string output = Played("click " + Top1 + "Button_action_go\"\nwait 1\nshow \"UI Root/HuoDongFace(Clone)\"\n");
        Assert.Contains("font_txt label=\"Month card\"", output);
        Assert.Contains("font_txt label=\"Growth fund\"", output);
        Assert.Contains("PT_huaFei_txt label=\"25 yuan\"", output);
        Assert.Contains("btn_PTGouMai_txt label=\"Buy\"", output);
    }

    [Fact]
    public void TheVipScreenShowsTheLevelsAndTheCardsAndAnUnpaidRechargeLeavesTheGold()
    {
        const string Vip = "\"UI Root/VipFace(Clone)/";
        string output = Played("click " + Top1 + "Button_vipPackage_go\"\nwait 1\nshow " + Vip + "Obj_lv_info_go\"\n"
            + "click " + Vip + "Obj_privilege_go/Obj_des/Button_left_go\"\nshow " + Vip + "Obj_privilege_go/Obj_des/Panel_des_pn\"\n"
            + "click " + Vip + "Obj_lv_info_go/Button_recharge_go\"\nshow " + Vip + "Obj_recharge_go\"\n"
            + "click " + Vip + "Obj_recharge_go/Obj_recharge_go2\"\nwait 2\n" + Gold);
        Assert.Contains("Sprite_cur_lv_sp sprite=\"vip3\"", output);
        Assert.Contains("Label_next_lv_txt label=\"VIP 4\"", output);
        Assert.Contains("Label_recharge_num_txt label=\"300/1000\"", output);
        Assert.Contains("Sprite_des_lv_sp sprite=\"vip2\"", output);
        // The month cards, then the gold cards.
        Assert.Contains("Label_rmb label=\"25 yuan\"", output);
        Assert.Contains("Label_buyed label=\"60 gold\"", output);
        Assert.Contains("Label_rmb label=\"198 yuan\"", output);
        // The platform's payment answers unpaid and the server pushes no gold.
        Assert.Contains("GoldLabel_txt label=\"420\"", output);
    }

    [Fact]
    public void TheDailyGiftShowsTheGiftsOnSaleWithTodaysBuys()
    {
        string output = Played("click " + Top1 + "Button_dailyGift_go\"\nwait 2\nshow \"UI Root/VipFace(Clone)/VIPIcon_pn\"\n");
        Assert.Contains("Label_reward label=\"Stamina pack\"", output);
        Assert.Contains("Label_buy_count label=\"0/1\"", output);
        Assert.Contains("Label_reward label=\"Recruit pack\"", output);
        Assert.Contains("Label_buy_count label=\"1/1\"", output);
    }

    [Fact]
    public void TheGrowthFundOpensOnItsLevelsAndItsBuyAsksForMoreGold()
    {
        string output = Played("click " + Top2 + "Button_growthFund_go\"\nwait 1\nclick \"UI Root/HuoDongFace(Clone)/chengZhangJiJin_go/CZ_Btn_gouMai_sp\"\n"
            + "show \"UI Root/HuoDongFace(Clone)/chengZhangJiJin_go\"\nshow \"UI Root/FloatText\"\n");
        foreach (string level in new[] { "30/20", "30/30", "30/40", "30/50" })
            Assert.Contains("progress_txt label=\"[5AFF00]" + level + "[-]\"", output);
        Assert.Contains("huoDe_txt label=\"1400\"", output);
        Assert.Contains("FloatText label=\"Not enough gold to buy the fund\"", output);
    }

    [Fact]
    public void TheSuperGiftOpensOnItsPacksAndItsUnpaidBuyLeavesTheGold()
    {
        const string Packs = "\"UI Root/SuperGiftFace(Clone)/Panel_togList_pn/Grid_list_grd/giftItem(Clone)[1]/bg_sp\"\n";
        string output = Played("click " + Top2 + "Button_superGift_go\"\nwait 1\nshow \"UI Root/SuperGiftFace(Clone)\"\n"
            + "click " + Packs + "show \"UI Root/SuperGiftFace(Clone)/xianjia_txt\"\nclick \"UI Root/SuperGiftFace(Clone)/buy_btn\"\nwait 2\n" + Gold);
        // The small pack is bought (the reply's state), the big one is still for sale.
        Assert.Contains("xianjia_txt label=\"Now 6 yuan\"", output);
        Assert.Contains("buyed_go", output);
        Assert.Contains("xianjia_txt label=\"Now 30 yuan\"", output);
        Assert.Contains("GoldLabel_txt label=\"420\"", output);
    }
}
