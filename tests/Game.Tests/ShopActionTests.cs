using Xunit;
using static GameRun;

// The shops opened from their screens' buttons, the recruit screen's points rewards and soul box, and
// where to get a shard, each played as ./run.sh does (GameRun.Play) on the shipped player.
public class ShopActionShopTests
{
    const string Shop = "\"UI Root/ShopFace(Clone)/";
    const string Goods = Shop + "BG_pn/Other_go/Obj_other_go/Panel_other_pn/wrap_other_grd/0/";
    const string Back = "click \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\n";
    const string BuyFirst = "show " + Shop + "bg/title_txt\"\nclick " + Goods + "Item1\"\nwait 1\n"
        + "click \"UI Root/ShopBuyFace(Clone)/BG/Button_Buy_go\"\nwait 1\nshow " + Shop + "BG_pn/Other_go/moneyIcon_sp\"\n" + Back;

    [Fact]
    public void EachShopSellsForItsCurrencyAndTheHonorShopRefreshesForGold()
    {
        Played run = Play(Pvp.Open + "/Arena\"\nwait 2\nclick \"UI Root/ArenaFace(Clone)/arena_go/MyInfoBG_sp/BtnGrid/ReputationShop_sp\"\nwait 1\n"
            + "click " + Goods + "Item2\"\nwait 1\nshow \"UI Root/ShopBuyFace(Clone)/BG/money_go\"\nclick \"UI Root/ShopBuyFace(Clone)/BG/Button_Cancel_go\"\n"
            + "click " + Goods + "Item1\"\nwait 1\nclick \"UI Root/ShopBuyFace(Clone)/BG/Button_Buy_go\"\nwait 1\nshow " + Shop + "BG_pn/Other_go/moneyIcon_sp\"\n"
            + "click " + Shop + "BG_pn/Other_go/refresh_btn_go\"\nclick \"UI Root/DialogFace(Clone)/Btn_go/OKBtn_sp\"\nwait 1\nshow " + Goods + "\"\n"
            + "click " + Shop + "BG_pn/Other_go/refresh_btn_go\"\nshow \"UI Root/DialogFace(Clone)/content_txt\"\nclick \"UI Root/DialogFace(Clone)/Btn_go/CancelBtn_sp\"\n" + Back
            + Challenge.Open + "[3]/ProvingGrounps\"\nwait 2\nclick \"UI Root/ProvingGroundsFightingFace(Clone)/data/bg/shop_sp\"\nwait 1\n" + BuyFirst
            + Pvp.Open + "[3]/fightfor\"\nwait 2\nclick \"UI Root/PvpFightForFace(Clone)/Obj_jump_enter_go/Button_shop_go\"\nwait 1\n" + BuyFirst
            + "click " + Social.Main + "Obj_right_top1_go/Button_haremBeauty_go\"\nwait 2\nclick \"UI Root/CrossCityWarFace(Clone)/UpGo_pn/RightDown_go/Exchange_sp\"\nwait 1\n" + BuyFirst
            + "click \"UI Root/TileFace(Clone)/Obj_left_go/PlayerHead_go/PlayerIcon_go\"\nwait 1\nclick \"UI Root/PlayerFace(Clone)/Inicon_head_go/Button_change_head_go\"\nwait 1\n"
            + "click \"UI Root/PlayerChangeHeadIconFace(Clone)/BG/change_go/exchange_btn\"\nwait 1\n" + BuyFirst
            + Heroes.Train + "Button_Totem_go\"\nwait 2\nclick \"UI Root/TotemFace(Clone)/runeShop_go\"\nwait 1\nclick \"UI Root/RuneShopFace(Clone)/downGo/chip_go\"\nwait 1\n"
            + "show " + Shop + "bg/title_txt\"\nclick " + Goods + "Item1\"\nwait 1\nshow \"UI Root/ShopBuyFace(Clone)/BG/money_go\"\nclick \"UI Root/ShopBuyFace(Clone)/BG/Button_Cancel_go\"\n" + Back
            + Heroes.Train + "Button_LoyaltySoul_go\"\nwait 1\nclick \"UI Root/LoyaltySoulBackPackFace(Clone)/Panel_Tip_pn/Button_GoToShop_go\"\nwait 1\n"
            + "show " + Shop + "bg/title_txt\"\nclick " + Shop + "BG_pn/Loyalty_go/Obj_Loyalty_go/Panel_Loyalty_pn/wrap_Loyalty_grd/0/Item1\"\nwait 1\n"
            + "click \"UI Root/ShopBuyFace(Clone)/BG/Button_Buy_go\"\nwait 1\nshow " + Shop + "BG_pn/Loyalty_go\"\n",
            // A player of no loyalty souls, whose soul bag offers the loyalty shop.
            replies =>
            {
                string file = System.IO.Path.Combine(replies, "10001.json");
                var login = Newtonsoft.Json.Linq.JObject.Parse(System.IO.File.ReadAllText(file));
                login.SelectToken("push[?(@.route == '16902')].body")["loyaltySoulList"] = new Newtonsoft.Json.Linq.JArray();
                System.IO.File.WriteAllText(file, login.ToString());
            });
        AssertShown(run,
            // The honor shop (arena): 200 honor refuse the elite token's 500 and buy a recruit token for 100.
            "Type1_txt label=\"[FF0000]500[-]\"", "zuan_txt label=\"100\"",
            // A refresh for 20 gold brings new goods; the second costs 500, more than the 400 left.
            "name_txt label=\"Awaken stone\"", "content_txt label=\"Not enough gold. Recharge?\"");
        // Each shop of its screen's button shows the currency left after its buy: rune dust (80), the
        // salary that opening the office's pays (500), prosperity (300), head pieces (30); then the
        // essence shop (the rune shop's) refuses its goods to a player of no essence, and the loyalty
        // shop (the soul bag's, when it holds no soul) sells soul stones for gold.
        string[] shops = run.Output.Split("title_txt label=");
        Assert.Equal(new[] { "\"Trial shop\"", "\"Office shop\"", "\"Prosperity shop\"", "\"Head shop\"", "\"Essence shop\"", "\"Loyalty shop\"" },
            System.Array.ConvertAll(shops[1..], s => s.Split('\n')[0]));
        Assert.Contains("zuan_txt label=\"30\"", shops[1]);
        Assert.Contains("zuan_txt label=\"200\"", shops[2]);
        Assert.Contains("zuan_txt label=\"200\"", shops[3]);
        Assert.Contains("zuan_txt label=\"20\"", shops[4]);
        Assert.Contains("Type1_txt label=\"[FF0000]20[-]\"", shops[5]);
        Assert.Contains("LoyaltyMoneyOneNum_txt label=\"370\"", shops[6]);
        Assert.Contains("LoyaltyMoneyTwoNum_txt label=\"5\"", shops[6]);
    }
}

public class ShopActionRecruitTests
{
    [Fact]
    public void APointsRewardIsClaimedAndTheSoulBoxDrawsForGoldAndListsItsHeroes()
    {
        const string card = "\"UI Root/CardFace(Clone)/";
        const string points = card + "Obj_Card_go/ScheduleRe_go/IntegralRewardItem0";
        const string box = card + "Obj_SoulBox_go/";
        AssertShown(Play("click " + Heroes.Main + "Button_recruit_go\"\nwait 2\nclick " + points + "1_go/Icon\"\nwait 2\n"
            + "show \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\nclick \"UI Root/RewardsBaoXiangFace(Clone)/Ensure_go\"\nshow " + points + "1_go\"\n"
            + "click " + points + "2_go/Icon\"\npress " + points + "2_go/Icon/UI_Icon_goods(Clone)/Sprite_icon\"\nshow \"UI Root/PropTipsFace(Clone)\"\n"
            + "release " + points + "2_go/Icon/UI_Icon_goods(Clone)/Sprite_icon\"\n"
            + "click " + card + "Obj_Public/Obj_PublicUp_go/Toggle/hunXia_go/Toggle_SoulBox_tog\"\nwait 1\nshow " + box + "\"\n"
            + "click " + box + "SoulBoxUp_go/SoulBoxOne_btn\"\nwait 1\nshow \"UI Root/RewardsDrawFace(Clone)\"\nshow " + box + "SoulboxBar\"\n"
            + "click " + box + "SoulBoxUp_go/SoulBoxFive_btn\"\nshow \"UI Root/DialogFace(Clone)/content_txt\"\n"
            + "click " + box + "SoulPreview_go\"\nwait 1\nshow \"UI Root/CardPriviewFace(Clone)/Panel_SoulBox_pn\"\n"),
            // 120 points claim the 100 points' two recruit tokens (17003); the 200 points' elite token
            // is not reached, so a tap shows its tips and claims nothing.
            "Label_name label=\"[FFFFFF]Recruit token[-]\"", "Sprite_Received", "Label_Info_txt label=\"[E5D4B2FF]Recruits a rare hero.\"",
            // The soul box (activity 165): a draw for 100 gold (12675) gives Monk shards and soul stones
            // and raises the luck to 40; five draws cost 450, more than the 320 gold left.
            "SoulboxBar_txt label=\"Monk shard luck 30/100\"", "SoulBoxFiveCost_txt label=\"[ff0000]450[-]\"",
            "Label_name label=\"[FFFFFF]Soul stone[-]\"", "SoulboxBar_txt label=\"Monk shard luck 40/100\"",
            "content_txt label=\"Not enough gold. Recharge?\"", "HeroName label=\"Monk\"", "HeroName label=\"Lancer\"");
    }
}

public class ShopActionGetwayTests
{
    [Fact]
    public void AHerosAndAPetsShardsListWhereToGetThemAndAWayLeadsThere()
    {
        const string chip = "\"UI Root/HeroChipInfoFace(Clone)/";
        const string wolf = "\"UI Root/PetsFace(Clone)/Panel_chipList_pn/Wrap_chipList_warp/PetIChiptem_go(Clone)[2]/Obj_offse/";
        AssertShown(Play("click " + Heroes.Main + "Button_recruit_go\"\nwait 2\nclick \"UI Root/CardFace(Clone)/Obj_Card_go/Obj_CardUp_go/EliteCard_go/CardPreview_go\"\nwait 1\n"
            + "click \"UI Root/CardPriviewFace(Clone)/Panel_Card_pn/Grid_Card_go/level02_go/Level02_grd/Monk\"\nwait 1\nclick " + chip + "Toggle_GetWay_tog\"\nshow " + chip + "Obj_GetWay_go\"\n"
            + "click " + chip + "Obj_GetWay_go/Panel_GetWay_pn/GetWay_grd/GetwayItem(Clone)[0]/Button_goto_go\"\nwait 1\nshow \"UI Root/SceneInfoFace(Clone)/Label_checkPoint_name_txt\"\n"
            + "click \"UI Root/SceneInfoFace(Clone)/Button_close_go\"\nclick \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\n"
            + "click \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\n"
            + Heroes.Train + "Button_pet_go\"\nwait 1\nclick \"UI Root/PetsFace(Clone)/GridTag/Button_chip_go\"\nwait 1\nclick " + wolf + "SpriteBG\"\nwait 1\n"
            + "click \"UI Root/PetLookInfoFace(Clone)/Panel_close_pn/Button_getWay_go\"\nwait 1\nshow \"UI Root/PetLookInfoFace(Clone)/Obj_Right_go\"\n"
            + "click \"UI Root/PetLookInfoFace(Clone)/Panel_close_pn/Button_close_go\"\nclick " + wolf + "Button_operation\"\nwait 1\nshow \"UI Root/PropGetwayFace(Clone)\"\n"
            + "click \"UI Root/PropGetwayFace(Clone)/Panel_pn/Grid_grd/GetwayItem(Clone)[0]/Button_goto_go\"\nwait 1\nshow \"UI Root/ShopFace(Clone)/bg/title_txt\"\n"),
            // Monk's shards: Bandit Camp, whose Go opens its checkpoint, the recruit and the soul box.
            "Label_name label=\"Bandit Camp\"", "Label_name label=\"Soul box\"", "Label_checkPoint_name_txt label=\"Bandit Camp\"",
            // The wolf's shards, in its look screen and in the sources that its Find button opens
            // (8 of 20): the pet shop, whose Go opens it, and the stages.
            "Label_des label=\"Buy in the pet shop\"", "Label_name_txt label=\"[FFFFFF]Wolf shard[-]\"", "Label_num_txt label=\"8/20\"",
            "title_txt label=\"Pet shop\"");
    }

    // The tiger's shards have no source: its look screen, opened after the wolf's, lists none of the wolf's.
    [Fact]
    public void TheTigersShardsAfterTheWolfsListNoneOfTheWolfsWays()
    {
        const string pets = "\"UI Root/PetsFace(Clone)/Panel_chipList_pn/Wrap_chipList_warp/PetIChiptem_go(Clone)[";
        const string look = "\"UI Root/PetLookInfoFace(Clone)/Panel_close_pn/Button_";
        Played run = Play(Heroes.Train + "Button_pet_go\"\nwait 2\nclick \"UI Root/PetsFace(Clone)/GridTag/Button_chip_go\"\nwait 1\n"
            + "click " + pets + "2]/Obj_offse/SpriteBG\"\nwait 1\nclick " + look + "getWay_go\"\nwait 1\nclick " + look + "close_go\"\nwait 1\n"
            + "click " + pets + "1]/Obj_offse/SpriteBG\"\nwait 1\nclick " + look + "getWay_go\"\nwait 1\nshow \"UI Root/PetLookInfoFace(Clone)/Obj_Right_go\"\n");
        AssertShown(run, "Grid_getWayList_grd");
        Assert.DoesNotContain("GetwayItem", run.Output);
    }

    // The sources of an armour, which show no count, then the wolf's shards: their count shows again.
    [Fact]
    public void TheWolfsShardsAfterAnArmoursSourcesShowTheirCount()
    {
        Played run = Play(Gear.Team + "click \"UI Root/TeamFace(Clone)/Obj_heroInfo_go/Obj_Equipment_go/Obj_Equipment_go2\"\nwait 1\n"
            + "click \"UI Root/EquipSeleteFace(Clone)/Obj_equip_go/Panel_equip_pn/Grid_equip_go/EquipItem/Mian_tr/Button_wear_btn\"\nwait 1\n"
            + "click \"UI Root/PropGetwayFace(Clone)/Button_close_go\"\nwait 1\nclick \"UI Root/TileFace(Clone)/Obj_left_go/Button_back_go\"\nwait 1\n"
            + Heroes.Train + "Button_pet_go\"\nwait 1\nclick \"UI Root/PetsFace(Clone)/GridTag/Button_chip_go\"\nwait 1\n"
            + "click \"UI Root/PetsFace(Clone)/Panel_chipList_pn/Wrap_chipList_warp/PetIChiptem_go(Clone)[2]/Obj_offse/Button_operation\"\nwait 1\n"
            + "show \"UI Root/PropGetwayFace(Clone)/Label_num_tile_txt\"\n");
        AssertShown(run, "Label_num_txt label=\"8/20\"");
    }
}
