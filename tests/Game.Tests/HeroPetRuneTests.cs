using Xunit;

// The hero, pet and rune jobs of the hero screen, the pet screen and the totem, played as ./run.sh
// does on the shipped player.
public class HeroLevelUpTests
{
    [Fact]
    public void LancerBelowThePlayersLevelLevelsUpOnExpPills()
    {
        const string panel = "\"UI Root/HeroInfoFace(Clone)/Obj_Right/Sprite_shengji_go";
        Heroes.Shows("click " + Heroes.Main + "Button_hero_go\"\nwait 1\nclick \"UI Root/HeroFace(Clone)/GridTag/Button_quanbu_go\"\nwait 1\n"
            + "click \"UI Root/HeroFace(Clone)/Panel_HeroList_pn/Grid_heroList_grd/HeroItem[2]/Obj_offse/SpriteBG\"\nwait 2\n"
            + "click \"UI Root/HeroInfoFace(Clone)/Obj_Kuangjia/GridTag1_go/Button_shengji_tag_sp\"\nwait 1\nshow " + panel + "/Obj_level\"\n"
            + "click " + panel + "/Obj_upgrade/Button_one_go\"\nwait 3\nshow " + panel + "\"\n", null,
            "Label_sjLevel_txt label=\"28\"", "Label_shengjiExp_txt label=\"1500/2800\"",
            "Label_sjLevel_txt label=\"29\"", "Label_shengjiExp_txt label=\"200/2900\"", "LabelNum label=\"17\"");
    }
}

public class PetFeedTests
{
    [Fact]
    public void TheHawkEatsThePetFoodOfTheBag()
    {
        const string tab = "\"UI Root/PetUpgrowFace(Clone)/Obj_Right_go/Pet_upLv_tog(Clone)";
        Heroes.Shows(Heroes.Train + "Button_pet_go\"\nwait 2\n"
            + "click \"UI Root/PetsFace(Clone)/Panel_petList_pn/Wrap_petList_warp/PetItem_go(Clone)[1]/Obj_offse/SpriteBG\"\nwait 2\n"
            + "click \"UI Root/PetUpgrowFace(Clone)/Grid_tag_grd/Button_togItem_go[1]\"\nwait 2\nshow " + tab + "\"\n"
            + "click " + tab + "/Obj_upgrade/Button_one_go\"\nwait 2\nshow " + tab + "\"\n"
            + "click " + tab + "/Obj_upgrade/Button_one_go\"\nshow \"UI Root/FloatText\"\n", null,
            "Label_exp_txt label=\"0/500\"", "LabelNum label=\"4\"", "Label_exp_txt label=\"400/500\"", "LabelNum label=\"0\"",
            "FloatText label=\"No pet food\"");
    }
}

public class TotemRuneTests
{
    [Fact]
    public void NoRuneChosenIsRefusedAndTheFangAndClawRunesBreakDownIntoEssence()
    {
        const string resolve = "\"UI Root/RuneResolveFace(Clone)/";
        const string item = "click " + resolve + "itemList_go/itemList_pn/itemList_grd/goList0";
        Heroes.Shows(Heroes.Train + "Button_Totem_go\"\nwait 3\nclick \"UI Root/TotemFace(Clone)/runeShop_go\"\nwait 2\nclick \"UI Root/RuneShopFace(Clone)/downGo/rune_go\"\nwait 2\n"
            + "click " + resolve + "resolve_go\"\nshow \"UI Root/FloatText\"\n" + item + "[0]\"\n" + item + "[1]\"\n" + item + "[1]\"\n"
            + "click " + resolve + "resolve_go\"\nwait 2\nshow \"UI Root/RewardsBaoXiangFace(Clone)/Reward_grd\"\n", null,
            "FloatText label=\"Choose runes to break down\"", "Label_num label=\"30\"",
            "Label_name label=\"[5AFF00]Totem essence[-]\"");
    }

    // The fang rune at +3 levels up twice (15905 answers +4, then +5): each level shows its own attack and
    // the next one's with its copper, and only +5 is full, with no level-up.
    [Fact]
    public void TheFangRuneLevelsFromThreeToFiveAndIsFullAtFive()
    {
        const string prop = "\"UI Root/RuneLevelUpFace(Clone)/propGo";
        const string up = "show " + prop + "\"\nclick " + prop + "/Next_go/levelUpbtn_go\"\nwait 2\n";
        Heroes.Shows(Heroes.Train + "Button_Totem_go\"\nwait 3\nclick \"UI Root/TotemFace(Clone)/Rune_go/Left_go/runeItem1_go\"\nwait 2\n"
            + up + up + "show " + prop + "\"\n", replies =>
            {
                Heroes.Replace("15901", "{\"armoryID\":1,\"armoryLv\":2}", "{\"armoryID\":1,\"armoryLv\":3}")(replies);
                string answer = System.IO.Path.Combine(replies, "15905.json");
                System.IO.File.WriteAllText(System.IO.Path.Combine(replies, "15905.first.json"), System.IO.File.ReadAllText(answer).Replace("\"armoryLv\":3", "\"armoryLv\":4"));
                Heroes.Replace("15905", "\"armoryLv\":3", "\"armoryLv\":5")(replies);
            },
            "Fang+3\"", "label=\"Attack:30\\n\"", "NextPro_txt label=\"Attack:40\\n\"", "levelUpMoney_txt label=\"[5AFF00]4000[-]\"",
            "Fang+4\"", "label=\"Attack:40\\n\"\n  addPro_txt label=\"\"\n  Next_go", "NextPro_txt label=\"Attack:50\\n\"", "levelUpMoney_txt label=\"[5AFF00]5000[-]\"",
            "Fang+5\"", "label=\"Attack:50\\n\"\n  addPro_txt label=\"\"\n  fullLv_txt");
    }

    // 15901 without the fang rune: the totem screen shows the fang's slot at 0 and the hide's at 2, and the
    // fang's slot opens the fang not awakened.
    [Fact]
    public void TheTotemScreenShowsAnUnownedRuneInItsOwnSlotAndOpensIt()
    {
        Heroes.Shows(Heroes.Train + "Button_Totem_go\"\nwait 3\nshow \"UI Root/TotemFace(Clone)/Rune_go/Left_go\"\n"
            + "click \"UI Root/TotemFace(Clone)/Rune_go/Left_go/runeItem1_go\"\nwait 2\nshow \"UI Root/RuneLevelUpFace(Clone)/propGo/RuneName_txt\"\n",
            Heroes.Replace("15901", "{\"armoryID\":1,\"armoryLv\":2},", ""),
            "runeIcon1_txt label=\"0\"", "runeIcon3_txt label=\"2\"", "RuneName_txt label=\"Fang (not awakened)\"");
    }
}

// In this process (GameRun.WithMainScreen), one game at a time: no click path opens the screen without a totem.
[Collection("Game")]
public class RuneLevelUpDefaultOpenTests
{
    // Opened with no totem given (as a jump to it does), the screen takes the wolf: 15901 without the fang
    // rune, its first slot shows the fang not awakened, each other slot (and a click on it) its own rune.
    [Fact]
    public void OpenedWithoutATotemTheScreenShowsEachRuneInItsSlotAndAnUnownedOneNotAwakened()
    {
        const string slot = "RuneLevelUpFace(Clone)/runeTable_grd/runeItem";
        GameRun.WithMainScreen(() =>
        {
            MsgTotem.Instance.ReqTotemInfo();
            Assert.True(GameRun.FramesUntil(() => ALDAREX.GameDataMgr.totemData.m_runeList.Count > 0));
            ALDAREX.FaceCenter.OpenRuneLevelUpFace(null, null, 0);
            System.DateTime loaded = System.DateTime.Now.AddSeconds(2);
            GameRun.FramesUntil(() => System.DateTime.Now > loaded);
            Assert.Equal("Fang (not awakened)", GameRun.Label("RuneLevelUpFace(Clone)/propGo/RuneName_txt"));
            Assert.Equal("+0 +2 +2", GameRun.Label(slot + "1_go/1/LabelNum") + " " + GameRun.Label(slot + "2_go/2/LabelNum") + " " + GameRun.Label(slot + "3_go/3/LabelNum"));
            GameRun.Click(slot + "2_go");
            Assert.Equal("Claw+2", GameRun.Label("RuneLevelUpFace(Clone)/propGo/RuneName_txt"));
            Assert.DoesNotContain("Exception", GameRun.Log.ToString());
        }, Heroes.Replace("15901", "{\"armoryID\":1,\"armoryLv\":2},", ""));
    }
}
