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
        // screen's Obj_Equipment_go its six equipment slots, the line-up's BattleHeroGrid_go its six places and the egg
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
        // three stages and rewards (DailyDekaronFaceMdt, DailyDekaronInofFaceMdt, DailyFinishFaceMdt); the shake's grid
        // a chest for each of the three boxes that a shake offers (ShakeFaceMdt.OnInit); the cross-city war's line-up
        // four places in each of its three teams (CrossCityWarEmbattleFaceMdt.OnInit); the drum's buy screen the four rows
        // of what the drum gives (DrumBuyFaceMdt.OnInit).
        internal static readonly System.Collections.Generic.Dictionary<string, int> slots = new System.Collections.Generic.Dictionary<string, int> { { "Heros", 4 }, { "Obj_recharge_go", 10 }, { "choicePage_go", 5 }, { "Obj_Equipment_go", 6 }, { "BattleHeroGrid_go", 6 }, { "Obj_box_list", 7 }, { "BoxRewardsFace/Grid_grd", 3 }, { "Grid_hero_list", 4 }, { "Grid_enemy_list", 4 }, { "EquipArtsBook_go", 4 }, { "LeftGroup01_go", 4 }, { "LeftGroup02_go", 4 }, { "LeftGroup03_go", 4 }, { "RightGroup01_go", 4 }, { "RightGroup02_go", 4 }, { "RightGroup03_go", 4 }, { "Obj_rewards/Grid_reward_grd", 3 }, { "Trophies_go", 4 }, { "LeftGroup04_go", 4 }, { "RightGroup04_go", 4 }, { "Grid_gold_reward_grd", 3 }, { "list_pn/Grid_grd", 3 }, { "DailyFinishFace/Grid_grd", 3 }, { "ShakeFace/Grid_grd", 3 }, { "HeroGroup01_go", 4 }, { "HeroGroup02_go", 4 }, { "HeroGroup03_go", 4 }, { "attribute_go", 4 } };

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
