// Part of the stand-in for the Unity engine: scenes. No scene is written, so a loaded scene is empty.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static string pending;

        // A scene loaded by name is art that is not here: a blank placeholder scene, whose objects grow when looked up.
        internal static bool placeholderActive;

        // The placeholder scene and prefab objects whose children the code walks by count, with the count it relies on:
        // the main city's Heros holds a slot for each of the four team heroes that the main screen shows; the VIP
        // screen's Obj_recharge_go holds its ten recharge cards, ahead of the ones it adds (VipFaceMdt.OnInit); the star
        // quest's choicePage_go holds a page for each of its five boards (StarQuestView, StarQuestData.boardNum); the team
        // screen's Obj_Equipment_go its six equipment slots, the line-up's BattleHeroGrid_go its twelve places (HERO_LINEUP, TeamSelectFaceMdt's two pages) and the egg
        // smash's Obj_box_list a place for each of its seven chests (OpenEggData.GetEggRewardBoxList); the chest rewards
        // screen's Grid_grd (a key "Parent/name" for a name that other screens share) an icon for each of a special_box
        // row's three rewards (RewardBoxUnit.Rewards); the escort result's Grid_hero_list and Grid_enemy_list hold a row
        // for each of the four heroes of a side; the arms court's EquipArtsBook_go a slot for each of a hero's four
        // martial books (ArmsCourtView, HeroUnit.armsBookList); the cross-city war's attack screen holds four places in each
        // of its three teams a side (CrossCityWarFightingFaceMdt.OnInit: twelve heroes, four to a team); the VIP screen's
        // Grid_reward_grd an icon for each of a level's gifts (three at most, vip's award), and the win screen's
        // Trophies_go the four item slots whose icons pop in one by one (WinFaceView); the peak trial's ready screen a
        // fourth team a side (PeakTrialReadyFaceMdt.OnInit: sixteen places, four to a team); the daily challenge's reward
        // grid, its stage list (a key "list_pn/Grid_grd") and its result screen's grid an entry for each of a chapter's
        // three stages and rewards (DailyDekaronFaceMdt, DailyDekaronInofFaceMdt, DailyFinishFaceMdt); the camp fight's
        // opponents, two a city (CampFightMyFightFaceMdt), its three bonuses a kind (CampFightAddAttributeFaceMdt), a
        // rank a camp (CampFightRankingFaceMdt), a row a hero place on its ready screen (CampFightingReadyFaceMdt), and
        // two rewards of its finish and of each reward row (CampFightFinishFaceMdt, CFScoreRankingItem, CFWinRankingItem); the
        // cross-server 5v5's fight screen five heroes of the opponent's team (CrossArena5V5FightingFaceMdt), its line-up
        // five places a team (CrossArena5V5EmbattleFaceMdt), its fight record ten rows of the group, above and below
        // (CrossArena5V5FightRecordFaceMdt), and its help a row for each of the three day and week rewards
        // (CrossArena5V5HelpFaceMdt), each reward row its five icons and counts and each record row its ten marks, which
        // they collect as the slots' widgets (GetComponentsInChildren).
        // The god weapon screen's Grid_OpenStar_go and Grid_InfoOpenStar_go hold a star for each of its five stars
        // (all_config 1328; GodEquipFaceView); the team screen's hallows_go a place for each of the six hallows a hero wears
        // (HALLOWS_TYPE), and the forging screen's SoulJadeList_go and ConsumEquipGroup_go a place for each of a hallow's
        // four soul jades and four forging costs (HallowsForgingFaceMdt: soulJadeNum, consumEquipGroupItem); the equipment
        // gem screen's GemstonePos_go a place for each of the six gem slots a piece can open (equip_gem_base).
        // The cross-server grab's area screen holds a place for each of its units, by the area's stars (6, 8, 9 and 12;
        // GrabInterServiceAreaFaceView), and the union flag choice's table a place for each of four flags
        // (JunQiXuanZeFaceMdt).
        // The explore land's map holds its nine places (ExploreLandFaceView: a place a cell), and a place's info its four enemies or heroes and three rewards
        // (ExploreLandInfoFaceMdt.OnInit).
        // The cross-server boss's fight numbers hold a digit sprite in each of eight places (Text_CrossBossFighting).
        // The hero screen's four exp pills (HeroData.SHENGJI_PROP_ARR) and seven stars (a key "Obj_Left/Grid_star_list"),
        // the pet's feed slot for its one food (all_config 124), a loyalty soul's four star costs (GetStarConsumList) and
        // the team screen's six bond labels (YuanFen_go, as many as a hero's bonds).
        // The shake's grid holds a chest for each of the three boxes that a shake offers (ShakeFaceMdt.OnInit); the cross-city war's line-up
        // four places in each of its three teams (CrossCityWarEmbattleFaceMdt.OnInit); the drum's buy screen the four rows
        // of what the drum gives (DrumBuyFaceMdt.OnInit), and the hero screen's war drum tab the one cost of its next level or
        // star (HeroDrumConsum_go; DrumSystemData.GetPropListByLevelAndStarLevel). The recovery's loyalty soul breakdown holds a slot for each of
        // the five souls it takes (RecoveryData.CurSelectLoyaltyPropsList); its pet release and god arms salvage a place for each of the
        // five pets or arms they take (RecoveryData.CurSeleteResolvePetList, CurSeleteGodEquipList), as its hallows rebirth and arms
        // book breakdown do for theirs (CurSelectHallowsList, CurSelectArmsBookDeIDList).
        // The union dice's Obj_center_go holds its six dice (all_config 1025; ShaiziMgr.OnAwake).
        // The hero screen's evolve tab holds its five materials (HeroEvolveCfg's locationItem_1-5).
        // The cross-city war's map holds a place for each of four of the player's buffs (CrossCityWarFaceMdt.OnInit).
        // The pet's training tab holds a bar for each of its four trained numbers (Pet_upTrain_tog.UpdatePanel).
        // The hallows polish holds a place for each of its three costs (GetHallowsSlimComsumList) and its result an arrow
        // for each of the four soul jades (HallowsSlimSuccesView).
        // The result windows of the hero's evolve, star up and war soul, the pet's up-star and awakening, the companion's
        // up-star and the god weapon's advance and up-star hold a row for each of their four stats: its name, value before
        // and after, gain and arrows (HeroJinhuaWindow's attack, hp, physical and magic defence); the checkpoint info its
        // three stars (SceneInfoFaceMdt: starStatus).
        // The checkpoint info holds its two enemies (checkpoint npcArr) and four drops, the rewards and the holiday drops
        // after them (SceneInfoFaceMdt.UpdatePanel), and the famous general's info its two rewards (SceMingjiangInfoFaceMdt).
        // The task screen holds its five activeness chests (dailytreasure 1-5; TaskFaceView, DailyBoxItem.Init); the star
        // quest's first board a point for each of the two stars that star_treasure_reward holds for it (StarQuestView: a
        // point is a star, type2); the friend boss sweep three rows in view beside its SweepItem_go, the wrap's spare
        // (FriendBossSweepFaceMdt.UpdatePanel), and the proving grounds sweep's total rewards a slot for each of the three
        // items its floors give (ProvingGroundsShaoDangFaceMdt.SetIconList, 14051).
        // The office's level-up and unlock costs hold a place for each of the four items of a level (GZ_level_addition's
        // Item_ID1-4), and its level-up window an arrow for each of the seven stats of its first column and the six of its
        // second (OfficeSystemData.GetLevelUpSuccessAttitudeTxt: stats 0-6 and 7-12). The loyalty soul's strengthen holds
        // its four costs (ZC_soul_strengthen's material_id1-4), an arrow for each stat that the strengthen and the star up
        // raise (types 1-4 and 5-13) and the three "+" between four costs of each (LoyaltySoulInfoView). The awakening's
        // bonus names and values hold four labels each (HeroUnit.GetHeroAwakenAtt's four), on the awaken screen and the
        // hero screen's star tab; the gem and god gem compose's ring its six material icons, the most that it lays out
        // (levelup_cost and an extra item; GemstoneComposeFaceMdt, GodGemsSynthesisFaceMdt), hiding the rest.
        // The hero fly-up's confirm holds a row for each of the five kinds of item that Lancer's fly-up returns
        // (HeroFlyUpData.GetPreviewHeroList), its info a row for each of his two skills of type 0, 1 or 5
        // (HeroFlyUpInfoFaceMdt.UpdateInfoShow), and the fate popup's bond (a key "FateItem/Grid") the icon of its one
        // rune (heroWithEage relationIds; FateItem.OnAwake).
        // The star rows: the result windows of the star up, the pet's and the companion's up-star and the god weapon's
        // up-star a star for each of the most stars of the four, a pet's ten (all_config 122; Grid_star_01_grd and 02); the
        // team screen's hero and the main screen's hero cards five (all_config 1005), the pet screen's row ten, a pet icon
        // and a pet special attribute's unlock mark seven, and the companion's list and details seven (their tiers of seven
        // stars); the war drum's first row its ten (juntuan_zhangu), the arms court's books and popups five (depositary
        // maxStage), and an equipment icon the five of an up-star tier (UI_Icon_equip lights stars[4 - i]).
        internal static readonly System.Collections.Generic.Dictionary<string, int> slots = new System.Collections.Generic.Dictionary<string, int> { { "Heros", 4 }, { "Obj_recharge_go", 10 }, { "choicePage_go", 5 }, { "Obj_Equipment_go", 6 }, { "BattleHeroGrid_go", 12 }, { "Obj_box_list", 7 }, { "BoxRewardsFace/Grid_grd", 3 }, { "Grid_hero_list", 4 }, { "Grid_enemy_list", 4 }, { "EquipArtsBook_go", 4 }, { "LeftGroup01_go", 4 }, { "LeftGroup02_go", 4 }, { "LeftGroup03_go", 4 }, { "RightGroup01_go", 4 }, { "RightGroup02_go", 4 }, { "RightGroup03_go", 4 }, { "Obj_rewards/Grid_reward_grd", 3 }, { "Trophies_go", 4 }, { "LeftGroup04_go", 4 }, { "RightGroup04_go", 4 }, { "Grid_gold_reward_grd", 3 }, { "list_pn/Grid_grd", 3 }, { "DailyFinishFace/Grid_grd", 3 }, { "Grid_enemyList_grd", 2 }, { "Grid_buyAtt_grd", 3 }, { "Grid_cityRewards_grd", 4 }, { "Grid_winPoint_grd", 4 }, { "Grid_team_list", 4 }, { "CampFightFinishFace/Grid_grd", 2 }, { "CFScoreRankingItem/Grid_list", 2 }, { "CFWinRankingItem/Grid_list", 2 }, { "EnemyGroup_go", 5 }, { "OneGroup_go", 5 }, { "TwoGroup_go", 5 }, { "GroupInfoUp_go", 10 }, { "GroupInfo_go", 10 }, { "DayReward_go", 3 }, { "WeenReward_go", 3 }, { "RewardPropIconGo", 5 }, { "RewardPropNumGo", 5 }, { "DownStateGo", 10 }, { "UpStateGo", 10 }, { "Grid_OpenStar_go", 5 }, { "Grid_InfoOpenStar_go", 5 }, { "hallows_go", 6 }, { "SoulJadeList_go", 4 }, { "ConsumEquipGroup_go", 4 }, { "GemstonePos_go", 6 }, { "Posion01_go", 6 }, { "Posion02_go", 8 }, { "Posion03_go", 9 }, { "Posion04_go", 12 }, { "touXiang_tb", 4 }, { "ExchangeList_pn", 2 }, { "exploreUIFace_go/Grid_Others_go", 9 }, { "ExploreLandInfoFace/Grid_enemyZhenrong_grd", 4 }, { "ExploreLandInfoFace/Grid_heroZhenrong_grd", 4 }, { "ExploreLandInfoFace/Grid_reward_grd", 3 }, { "Scale_go/AllNum", 8 }, { "Grid_shengji_anniu_go", 4 }, { "Obj_upgrade/Grid_prop_grd", 1 }, { "Obj_Left/Grid_star_list", 7 }, { "Obj_StarConsum_go", 4 }, { "YuanFen_go", 6 }, { "ShakeFace/Grid_grd", 3 }, { "HeroGroup01_go", 4 }, { "HeroGroup02_go", 4 }, { "HeroGroup03_go", 4 }, { "attribute_go", 4 }, { "Obj_LoyaltyPropsReItem_go", 5 }, { "Obj_petResolvePar_go", 5 }, { "Obj_GodEquipReItem_go", 5 }, { "HeroDrumConsum_go", 1 }, { "Obj_HallowsReItem_go", 5 }, { "Obj_ArmsBookDeItem_go", 5 }, { "YaoshaiziFace/Obj_center_go", 6 }, { "Obj_jinhua_mat_go", 5 }, { "BuffList_go/BuffList_grd", 4 }, { "Obj_attribute_list", 4 }, { "ConsumSlimGroup_go", 3 }, { "UpAndDown_go", 4 }, { "Obj_att_key_list", 4 }, { "Obj_att_beforValue_list", 4 }, { "Obj_att_backValue_list", 4 }, { "Obj_att_add_value_list", 4 }, { "Obj_lrArrow_list", 4 }, { "Obj_upArrow_list", 4 }, { "Obj_stars_list", 3 }, { "SceneInfoFace/Grid_enemyZhenrong_grd", 2 }, { "SceneInfoFace/Grid_reward_grd", 4 }, { "Sprite_reward/Grid_reward_grd", 2 }, { "Obj_DailyBox_go", 5 }, { "Obj_Board_go/Sprite_Board01_sp", 2 }, { "Panel_sweep_pn/Wrap_list_warp", 3 }, { "reward_list_pn/reward_grd", 3 }, { "LevelUpConsumEquipGroup_go", 4 }, { "TaskConsumEquipGroup_go", 4 }, { "jiantouOne_go", 7 }, { "jiantouTwo_go", 6 }, { "Obj_StrengthConsum_go", 4 }, { "strengthArrow_grd", 4 }, { "starArrow_grd", 9 }, { "starAdd_grd", 3 }, { "strengthAdd_grd", 3 }, { "AttKeyGo_go", 4 }, { "AttValueGo_go", 4 }, { "IconOthers_go", 6 }, { "RewardWarp_warp", 5 }, { "SkillWarp_warp", 2 }, { "FateItem/Grid", 1 }, { "Grid_star_01_grd", 10 }, { "Grid_star_02_grd", 10 }, { "Star/Grid_go", 5 }, { "MainUIheroInfo/Grid_star", 5 }, { "Obj_Left_go/Grid_star_list", 10 }, { "UI_Icon_pet/Grid_stars", 7 }, { "Obj_speAtt_item_go/Grid_star", 7 }, { "Grid_StarLv_go", 7 }, { "ForwardStarLevelList_go", 10 }, { "ArmsBookItem/Grid_ArmsBookStar_grd", 5 }, { "Grid_EquipStar_grd", 5 }, { "Grid_BackStar_grd", 5 }, { "UI_Icon_equip/star_go", 5 } };

        // The placeholder prefab objects whose children the code tells apart by name, with the names that the prefab gives
        // them: the camp fight's map holds a button for each of its five cities (CampFightMainFaceMdt.UICFCityInfo), and its
        // sign-up screen a button for each city and for each of the three ways to sign (CampFightSignCityFaceMdt); the
        // salvage's five equipment places, whose tweens fly in (RecoveryFaceView), and a handbook card's four sprites, that
        // it greys when the card is not collected (HandBookItem.OnAwake, before it finds them). Like a slot, each grows
        // the component that the code collects from its parent (GetComponentsInChildren).
        internal static readonly System.Collections.Generic.Dictionary<string, string[]> named = new System.Collections.Generic.Dictionary<string, string[]> { { "Obj_citys_list", new[] { "Button_luoYang", "Button_changAn", "Button_xuChang", "Button_chengDu", "Button_jianYe" } }, { "Grid_city_list", new[] { "Button_city_luoyang", "Button_city_yecheng", "Button_city_xuchang", "Button_city_chengdu", "Button_city_jianye" } }, { "Grid_sign_list", new[] { "Button_selete_sign_import", "Button_selete_sign_normal", "Button_selete_sign_giveup" } }, { "Obj_EquipReItem_go", new[] { "RecoveryItem01_go", "RecoveryItem02_go", "RecoveryItem03_go", "RecoveryItem04_go", "RecoveryItem05_go" } }, { "HandBookIconItem/Item1", new[] { "icon", "bg", "pinzhi", "select" } }, { "HandBookIconItem/Item2", new[] { "icon", "bg", "pinzhi", "select" } } };

        // The placeholder objects that the code tells apart by depth, with the z that the prefab gives them: the hall of
        // fame's ring of seven masters stands with slots 1, 2 and 7 before its divider and the others behind it
        // (HallOfFameFaceMdt.RefreshModelState: a master before the divider can be picked).
        internal static readonly System.Collections.Generic.Dictionary<string, float> depths = new System.Collections.Generic.Dictionary<string, float> { { "Division_go", 1f }, { "hero3_go", 2f }, { "hero4_go", 2f }, { "hero5_go", 2f }, { "hero6_go", 2f } };

        public static void LoadScene(string sceneName)
        {
            pending = sceneName;
        }

        // Called at the start of a frame: a scene asked for in the frame before replaces the objects not kept on load.
        internal static void LoadPending()
        {
            if (pending == null) return;
            foreach (GameObject go in PlayerLoop.Roots)
                if (!go.dontDestroyOnLoad) PlayerLoop.DestroyNow(go);
            pending = null;
            placeholderActive = true;
        }

        internal static void Reset()
        {
            pending = null;
            placeholderActive = false;
        }
    }
}
