/*
 * Drives the game in process rather than by a script. Each test gets a logged-in main screen from
 * WithMainScreen, then clicks, reads labels and game data directly, and waits for asynchronous
 * changes with FramesUntil. WithMainScreen wraps GameRun.WithLoginScreen: it first edits the
 * copied login reply, then logs in and waits for both the main screen and the player data. It lets
 * a frame-loop second pass before running the test body. Collection("Game") puts these tests in
 * one xUnit collection, so they do not run in parallel with each other.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static GameRun;

// The other entries of the main screen and of the top bar, each opened on the shipped player's data,
// with its main action sent and its reply shown.
[Collection("Game")]
public class MainEntryTests
{
    /// <summary>
    /// Paths here are relative to the UI root and carry no quotes, unlike the command scripts.
    /// </summary>
    const string Right = "TileFace(Clone)/Obj_right_go/";

    /// <summary>
    /// Logs in as a player whose role is already named (the guide's naming group done), as a process
    /// names its role once; edit may change the copy of the replies further.
    /// </summary>
    static void WithMainScreen(System.Action play, System.Action<string> edit = null)
    {
        WithLoginScreen(() =>
        {
            LogIn();
            // Waiting on Level == 30 as well as the open screen makes sure the login's player data
            // has been applied before any label is read.
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.MainFace) && ALDAREX.GameDataMgr.playerData.Level == 30));
            // The requests that the main screen sends as it opens are answered.
            PlayerLoop.Run(1f);
            play();
        }, replies =>
        {
            string login = System.IO.Path.Combine(replies, "10001.json");
            // This edit runs before the caller's, so a caller's edit of 10001.json sees the
            // extended guide progress.
            System.IO.File.WriteAllText(login, System.IO.File.ReadAllText(login).Replace("\"guideProgress\":[999999]", "\"guideProgress\":[999999,999997]"));
            if (edit != null) edit(replies);
        });
    }

    // Waits for the rows of a list before a path reaches into them (Find grows a missing child on a placeholder).
    static void RowsOf(string list)
    {
        // Find is checked for null before its children are counted, so a list that has not
        // appeared yet keeps the wait going instead of throwing.
        Assert.True(FramesUntil(() => Find(list) != null && Find(list).transform.childCount > 0));
    }

    /// <summary>
    /// Opens the more menu, taps one of its buttons and waits until the given screen is open.
    /// </summary>
    static void OpenFromMoreMenu(string button, PanelID screen)
    {
        Click("MainFace(Clone)/Obj_left_go/Button_more_go");
        Click("MainFace(Clone)/Panel_zhedang_pn/Sprite_more_sp/Grid_more_grd/" + button);
        Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(screen)));
    }

    [Fact]
    public void AStaminaBuyRaisesTheStaminaAndABuyAboveTheGoldIsRefused()
    {
        WithMainScreen(() =>
        {
            Click(Right + "PlayerStrength_go/Button_addStrength_btn");
            // Waiting for the purchase count shows that the exchange screen has received its data
            // before the buy is tapped.
            Assert.True(FramesUntil(() => Label("ExchangeFace(Clone)/Obj_to_tili_jingli_go/Label_buy_times_txt") == "Bought today: 0/10"));
            Click("ExchangeFace(Clone)/Obj_to_tili_jingli_go/Button_buy_go");
            // The stamina label is polled because it changes only when the buy's reply arrives.
            // Gold is read once after that, when it is already 370.
            Assert.True(FramesUntil(() => Label(Right + "PlayerStrength_go/StrengthLable_txt") == "120/150"));
            Assert.Equal("370", Label(Right + "PlayerGold_go/GoldLabel_txt"));
            Click("ExchangeFace(Clone)/Obj_to_tili_jingli_go/Button_cancel_go");

            // Ten copper buys at 50 gold cost more than the 370 left.
            Click(Right + "PlayerCoins_go/Button_addCoins_btn");
            Assert.True(FramesUntil(() => Label("ExchangeFace(Clone)/Obj_to_copper_go/Label_copper_buy_times_txt") == "Bought today: 0/10"));
            // The max button asks for ten buys at once. The dialog text, with gold still at 370,
            // shows that the buy was refused rather than made.
            Click("ExchangeFace(Clone)/Obj_to_copper_go/Button_copper_max_go");
            Assert.True(FramesUntil(() => Label("DialogFace(Clone)/content_txt") == "Not enough gold. Recharge?"));
            Assert.Equal("370", Label(Right + "PlayerGold_go/GoldLabel_txt"));

            // The gold buy opens the top-up screen.
            Click(Right + "PlayerGold_go/Button_addGold_btn");
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.VipFace)));
        });
    }

    [Fact]
    public void TheEscortListsCartsItsCountsBuyMoreAndACartShowsItsOwner()
    {
        WithMainScreen(() =>
        {
            Click("MainFace(Clone)/Obj_right_down_go/Button_pvp_go");
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.PvpFace)));
            // The escort is one of the PvP pages' tiles.
            Transform pages = Find("PvpFace(Clone)/Panel_Item_pn/Grid_go").transform;
            for (int i = 0; i < pages.childCount; i++)
                foreach (Transform tile in pages.GetChild(i).gameObject.GetComponentsInChildren<Transform>())
                    if (tile.name == "biaoche") UICamera.Click(tile.gameObject);
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.BiaocheMainFace)));
            // The cart area must hold five children before a specific cart's label is read.
            Assert.True(FramesUntil(() => Find("BiaocheMainFace(Clone)/Texture_go").transform.childCount == 5));
            Assert.Equal("Iron\nLord", Label("BiaocheMainFace(Clone)/Texture_go/Obj_cartItem3d_go/Label_name"));
            Assert.Equal("Robs 2/3", Label(Right + "BiaocheRobTimes_go/BiaocheRobTimes_txt"));

            // The dialog text is read without a wait, so the confirmation dialog has to open
            // within the same click.
            Click(Right + "BiaocheEscortTimes_go/Button_escortTime_btn");
            Assert.Equal("Buy an escort for 10 gold?", Label("DialogFace(Clone)/content_txt"));
            Click("DialogFace(Clone)/Btn_go/OKBtn_sp");
            Assert.True(FramesUntil(() => Label(Right + "BiaocheEscortTimes_go/BiaocheEscortTimes_txt") == "Escorts 3/3"));

            Click("BiaocheMainFace(Clone)/Texture_go/Obj_cartItem3d_go");
            Assert.True(FramesUntil(() => Label("BiaocheRobFace(Clone)/Obj_info/Label_player/Label_player_txt") == "Lord"));
            Assert.Equal("Cart3", Label("BiaocheRobFace(Clone)/Obj_info/Label_quatily/Label_quatily_txt"));
            // The rob screen is closed through FaceCenter directly, so the test leaves no popup
            // open.
            ALDAREX.FaceCenter.CloseBiaocheRobFace();
        });
    }

    [Fact]
    public void TheCrossServerRankListsThePlayersAndAWorshipGivesItsReward()
    {
        WithMainScreen(() =>
        {
            OpenFromMoreMenu("Button_CrossRank_go", PanelID.CrossRankFace);
            Assert.True(FramesUntil(() => Label("CrossRankFace(Clone)/CrossRankChampions_go/CrossRankFirst_go/CrossRankFirstName_txt") == "Lord"));
            Click("CrossRankFace(Clone)/ObjPublic/InfoOrBack_go");
            RowsOf("CrossRankFace(Clone)/CrossRankAll_go/CrossRankList_pn/CrossRankList_warp");
            Click("CrossRankFace(Clone)/CrossRankAll_go/CrossRankList_pn/CrossRankList_warp/CrossRankItem/BG_sp");
            Click("CrossRankFace(Clone)/ObjPublic/Worship_sp");
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.RewardsBaoXiangFace)));
            // The reward list's first entry must carry 5000; the u suffix matches the unsigned
            // type of num.
            Assert.Equal(5000u, ALDAREX.GameDataMgr.propData.GetRewardsList()[0].num);
        });
    }

    [Fact]
    public void TheCrossServerArenaTopListsATierAndAnotherTierIsAsked()
    {
        WithMainScreen(() =>
        {
            OpenFromMoreMenu("Button_arenaInterServiceTop_go", PanelID.ArenaInterServiceRankInfoFace);
            Assert.True(FramesUntil(() => Label("ArenaInterServiceRankInfoFace(Clone)/TitleBG/TitleName_txt") == "Bronze tier rank"));
            RowsOf("ArenaInterServiceRankInfoFace(Clone)/ArenaInterService_go/SvRank_pn/GridRank_warp");
            Assert.Equal("Lord", Label("ArenaInterServiceRankInfoFace(Clone)/ArenaInterService_go/SvRank_pn/GridRank_warp/AISRankItem/name"));
            // Clicks the second child of the tab grid, which must change the title to the silver
            // tier.
            UICamera.Click(Find("ArenaInterServiceRankInfoFace(Clone)/TabScrollView_pn/TabGrid_warp").transform.GetChild(1).gameObject);
            Assert.True(FramesUntil(() => Label("ArenaInterServiceRankInfoFace(Clone)/TitleBG/TitleName_txt") == "Silver tier rank"));
        });
    }

    [Fact]
    public void TheRecommendedTeamsShowALineUpAndItsRewardAndAnOwnedLineUpsRewardIsClaimed()
    {
        WithMainScreen(() =>
        {
            OpenFromMoreMenu("Button_reteam_go", PanelID.RecommendTeamFace);
            Assert.Equal("Iron wall", Label("RecommendTeamFace(Clone)/nameBg/name_txt"));
            Assert.Equal("Knight", Label("RecommendTeamFace(Clone)/grade/grade1_sp/grade1_txt"));
            Assert.Equal("1/2", Label("RecommendTeamFace(Clone)/num_txt"));
            // The expert line-up is the player's own four heroes.
            Click("RecommendTeamFace(Clone)/tab_go/btn_3_sp");
            Assert.Equal("Home guard", Label("RecommendTeamFace(Clone)/nameBg/name_txt"));
            Click("RecommendTeamFace(Clone)/getBtn_sp");
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.RewardsBaoXiangFace) && ALDAREX.GameDataMgr.playerData.Gold == 520));
        });
    }

    [Fact]
    public void AFinishedPetAdventureShowsItsEntryAndIsCollected()
    {
        WithMainScreen(() =>
        {
            // The entry exists only once its state has arrived, so the test waits for it before
            // clicking.
            Assert.True(FramesUntil(() => Find("MainFace(Clone)/Obj_right_top1_go/Button_petadv_go") != null));
            Click("MainFace(Clone)/Obj_right_top1_go/Button_petadv_go");
            Assert.True(FramesUntil(() => Label("PetAdventureMainFace(Clone)/SceneDes_txt/SceneInfo_txt") == "A quiet forest with herbs and coins."));
            Click("PetAdventureMainFace(Clone)/Button_Select_go");
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.PetLogFace)));
            Click("PetLogFace(Clone)/Button_AdvOk_go");
            // The top bar holds only its back button on the pet adventure's screens.
            Assert.True(FramesUntil(() => ALDAREX.GameDataMgr.playerData.Gold == 425));
        });
    }

    [Fact]
    public void TheHaremListsCompanionsAndOpensTheirTitles()
    {
        WithMainScreen(() =>
        {
            Click("MainFace(Clone)/Obj_left_down_go/Button_train_go");
            Click("MainFace(Clone)/Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd/Button_Harem_go");
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.OpenHaremFace)));
            Click("OpenHaremFace(Clone)/MainButton/Sprite_Beauty_sp");
            Assert.True(FramesUntil(() => Label("OpenHaremBeautyMain(Clone)/Sprite_TitleName/Label_TitleName_txt") == "Lady"));
            Click("OpenHaremBeautyMain(Clone)/Sprite_BookCover_sp");
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.OpenHaremTitleMain)));
            // The haremData unlock item must already be 7100001 when the title screen opens.
            Assert.Equal(7100001u, ALDAREX.GameDataMgr.haremData.ReturnUnLockItem());

            // The top bar's common item buys the title seal.
            Click(Right + "CommonProp3_go/Button_CommonProp_btn");
            Assert.True(FramesUntil(() => Label("ShopBuyFace(Clone)/BG/name_txt") == "Title seal"));
            Click("ShopBuyFace(Clone)/BG/Button_Buy_go");
            Assert.True(FramesUntil(() => Label(Right + "CommonProp3_go/CommonPropNum_txt") == "1"));
            // Gold is read once the seal count has reached 1, so the 400 reflects the purchase.
            Assert.Equal("400", Label(Right + "PlayerGold_go/GoldLabel_txt"));
        });
    }

    [Fact]
    public void TheArmsCourtEquipsABookAndItsBackButtonReturnsToTheMainScreen()
    {
        WithMainScreen(() =>
        {
            Click("MainFace(Clone)/Obj_left_down_go/Button_train_go");
            Click("MainFace(Clone)/Panel_zhedang_pn/Sprite_train_sp/Grid_train_grd/Button_ArmsCourt_go");
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.OpenArmsCourt)));
            // Blade wears the Iron body in his second slot; the Sword manual is the one free book.
            Assert.Equal("b1", ALDAREX.GameDataMgr.heroData.GetHeroUnit(1).armsBookList[1].ID);
            string book = "OpenArmsCourt(Clone)/Obj_ArtsBooks_go/Panel_ArtsBooks_pn/ArtsBooks_warp/ArmsBookItem";
            RowsOf("OpenArmsCourt(Clone)/Obj_ArtsBooks_go/Panel_ArtsBooks_pn/ArtsBooks_warp");
            Assert.Equal("[FC1FFF]Sword manual[-]", Label(book + "/Label_ArmsBookItemName_txt"));
            // The first star sprite of the free book's row must be WJPZ_z.
            Assert.Equal("WJPZ_z", Find(book + "/Grid_ArmsBookStar_grd/Grid_ArmsBookStar_grd1").GetComponent<UISprite>().spriteName);
            Click(book);
            Assert.Equal("Attack +100", Label("OpenArmsCourt(Clone)/Backpack_go/Panel_BackAtt_pn/BackAttTable_go/BackComAtt_go/BackComAtt_left_txt"));
            Click("OpenArmsCourt(Clone)/Backpack_go/Sprite_BackUninstall_sp");
            // The null-conditional keeps the wait going while slot 0 is still empty. Once the book
            // moves, no free-book row remains to be found.
            Assert.True(FramesUntil(() => ALDAREX.GameDataMgr.heroData.GetHeroUnit(1).armsBookList[0]?.ID == "b2"));
            Assert.Null(Find(book));

            // The top bar's back button closes the court, and the main screen's bar comes back.
            Assert.Null(Find("TileFace(Clone)/Obj_left_go/PlayerHead_go"));
            Click("TileFace(Clone)/Obj_left_go/Button_back_go");
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.MainFace) && Find("TileFace(Clone)/Obj_left_go/PlayerHead_go") != null));
            Assert.Null(Find("TileFace(Clone)/Obj_left_go/Button_back_go"));
        });
    }

    [Fact]
    public void TheFirstRechargeShowsItsTiersAndADayIsClaimed()
    {
        WithMainScreen(() =>
        {
            Click("MainFace(Clone)/Obj_right_top1_go/Button_firstRecharge_go");
            string item = "OpenNewFirstRecharge(Clone)/Panel_TaskItem_pn/Grid_TaskList_grd/NewFirstRechargeTaskItem/";
            RowsOf("OpenNewFirstRecharge(Clone)/Panel_TaskItem_pn/Grid_TaskList_grd");
            // Waiting for "Claim" shows the task list has its state before the tier label and the
            // claim are used.
            Assert.True(FramesUntil(() => Label(item + "Sprite_Function_sp/Label_Function_txt") == "Claim"));
            Assert.Equal("Recharge 60, day 1", Label("OpenNewFirstRecharge(Clone)/oldprice_txt"));
            Click(item + "Sprite_Function_sp");
            // Gold is polled until 450, which the claim's reply sets.
            Assert.True(FramesUntil(() => Label(Right + "PlayerGold_go/GoldLabel_txt") == "450"));
        });
    }

    [Fact]
    public void TheBubblesTipsAndGiftsShowWhatIsPushed()
    {
        WithMainScreen(() =>
        {
            // The coming-soon tip opens its details and closes them.
            Assert.Equal("Opens at level 45", Label("MainFace(Clone)/Obj_jiJiangKaiFang_go/jiJiangKaiFang_sp/jijiangkaifang_txt"));
            Click("MainFace(Clone)/Obj_jiJiangKaiFang_go/jiJiangKaiFang_sp");
            Assert.Equal("Offices", Label("MainFace(Clone)/Obj_jiJiangKaiFang_go/xiangQingJieMian_go/biaoTi_txt"));
            Click("MainFace(Clone)/Obj_jiJiangKaiFang_go/xiangQingJieMian_go/Btn_guanBi_sp");
            // After the close button, the detail node is gone from the tree, not merely hidden.
            Assert.Null(Find("MainFace(Clone)/Obj_jiJiangKaiFang_go/xiangQingJieMian_go"));

            // A held gift shows what it grants.
            Assert.True(FramesUntil(() => Find("MainFace(Clone)/Obj_gift_go/Button_gift1_go") != null));
            // Sends OnPress with true to simulate a press on the gift button. DontRequireReceiver
            // keeps the call from failing if no component handles the message.
            Find("MainFace(Clone)/Obj_gift_go/Button_gift1_go").SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
            Assert.Equal("Skills level up in one tap", Label("MainFace(Clone)/bg_gift_go/gift1_txt"));

            // A red envelope pushed after the main screen opens is grabbed.
            Assert.True(FramesUntil(() => Find("MainFace(Clone)/Button_redBags_go") != null));
            Click("MainFace(Clone)/Button_redBags_go");
            Assert.True(FramesUntil(() => Label("OpenReceiveFace(Clone)/Receive_sp/ReceiveNum_txt") == "800"));

            // A world chat comes with the more menu's rank request; its bubble opens the chat.
            Click("MainFace(Clone)/Obj_left_go/Button_more_go");
            // The bubble appears only after the more-menu tap has drawn the world chat, so it is
            // waited for.
            Assert.True(FramesUntil(() => Find("MainFace(Clone)/Obj_right_go/qiPao_go") != null));
            Click("MainFace(Clone)/Obj_right_go/qiPao_go");
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.LiaoTianFace)));
            // The chat makes its rows when their prefab arrives, a frame later.
            Assert.True(FramesUntil(() => Find("LiaoTianFace(Clone)").GetComponentsInChildren<Transform>().Any(t => t.name.StartsWith("ChatContentItem"))));
        });
    }

    [Fact]
    public void TheBossEntryOpensTheCityWarWhereACitysRobIsFoughtToItsResult()
    {
        WithMainScreen(() =>
        {
            const string Map = "CrossCityWarFace(Clone)/MainCity_pn/Scale_go/";
            // The entry shows while the bosses pushed at the game's init last.
            Assert.True(Find("MainFace(Clone)/Obj_right_top1_go/Button_haremBeauty_go").activeInHierarchy);
            Click("MainFace(Clone)/Obj_right_top1_go/Button_haremBeauty_go");
            Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.CrossCityWarFace)));
            RowsOf(Map + "City_go");
            Assert.Equal("Iron Gate", Label(Map + "City_go/goList0/CityName_txt"));
            // The city names and the hero models are filled separately, so both lists are waited
            // for before a city is tapped.
            RowsOf(Map + "HeroModel_go");

            Click(Map + "City_go/goList0/City_sp");
            Assert.True(FramesUntil(() => Label("CrossCityWarInfoFace(Clone)/OwnerGo/OwnerFightNum_txt") == "6000"));
            Assert.Equal("Robs left: 4", Label("CrossCityWarInfoFace(Clone)/SurplusNum_txt"));
            Click("CrossCityWarInfoFace(Clone)/Capture_sp");
            Assert.True(FramesUntil(() => Label("CrossCityWarFightingFace(Clone)/RightGo/OpponentName_txt") == "Rose"));
            Assert.Equal("4300", Label("CrossCityWarFightingFace(Clone)/LeftGo/LeftGroup_grd/LeftGroupAll01_go/FightingGroupItem/LeftGroup01Power_txt"));
            // The fight waits for the details of the player's heroes, asked for one by one. Its button sends the fight
            // (15879), whose reply enters the siege's checkpoint: the team fights the owner's, and two rounds won of
            // three win the city, whose report (15881) opens the result.
            Assert.True(FramesUntil(() => ALDAREX.GameDataMgr.crossCityWarData.ourPlayerData.GetHeroUnits().All(h => h.IsRequestInfoed)));
            // Remembers the log's length so that only the text written after the fight tap is used
            // as the failure message and searched for exceptions.
            int start = Log.ToString().Length;
            Click("CrossCityWarFightingFace(Clone)/FightingBtn_sp");
            Assert.True(FramesUntil(() => Find("ArenaResult_AISFace(Clone)/win_go") != null), Log.ToString().Substring(start));
            Assert.DoesNotContain("Exception", Log.ToString().Substring(start));
        });
    }
}
