/*
 * Gathers the panel's numbered widgets into arrays so that a hero or monster slot can be reached
 * by index instead of by name. OnAwake fills twelve slots for each hero array and four for each
 * monster array. It also wraps the icon widgets in InstanceIconItem objects built with the hero,
 * npc or goods icon type. OnDestroy calls OnDestroy only on those wrappers, which this class
 * created, and just drops its references to the plain sprites and objects.
 */
using System; using System.Collections.Generic; using UnityEngine; using UI;
public class ProvingGroundsReadyFaceView : ProvingGroundsReadyUIPanel
{
    /// <summary>
    /// Index i of every hero array (selects, losts, objects, icons, hps, mps, backgrounds and both
    /// effect arrays) points at the widget numbered i + 1, so one index selects the same hero slot
    /// across all of them.
    /// </summary>
    public UISprite[] heroSelects;//英雄头像光圈
    public UISprite[] heroLosts;//英雄掉线指示
    public GameObject[] heros_go;//英雄列表
    public InstanceIconItem[] heroIcons;//英雄头像
    public UISprite[] heroHps; //英雄血条
    public UISprite[] heroMps; //英雄能量
    public UISprite[] herobgs;//英雄背景
    /// <summary>
    /// Monster arrays hold four slots, with index i again pointing at widget number i + 1.
    /// </summary>
    public GameObject[] monsters_go;//怪物列表
    public InstanceIconItem[] monsterIcons;//怪物头像
    public UISprite[] monsterHps; //怪物血条
    public UISprite[] monsterMps; //怪物能量
    public UISprite[] monsterbgs;//怪物背景
    /// <summary>
    /// Two goods icons, built in OnAwake from rewardIcon1_go and rewardIcon2_go.
    /// </summary>
    public InstanceIconItem[] rewardItems;
    public GameObject[] herosEffectmp;//英雄能量特效
    public GameObject[] herosEffecthp;//英雄血条特效
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // Every array is rebuilt on each awake, replacing whatever these public fields held
        // before.
        rewardItems = new InstanceIconItem[2];
        rewardItems[0] = new InstanceIconItem(rewardIcon1_go, IconType.Icon_goods);
        rewardItems[1] = new InstanceIconItem(rewardIcon2_go, IconType.Icon_goods);

        // Slot 0 is heroselect1_sp and slot 11 is heroselect12_sp; the same offset of one holds in
        // every array filled below.
        heroSelects = new UISprite[12];
        heroSelects[0] = heroselect1_sp;
        heroSelects[1] = heroselect2_sp;
        heroSelects[2] = heroselect3_sp;
        heroSelects[3] = heroselect4_sp;
        heroSelects[4] = heroselect5_sp;
        heroSelects[5] = heroselect6_sp;
        heroSelects[6] = heroselect7_sp;
        heroSelects[7] = heroselect8_sp;
        heroSelects[8] = heroselect9_sp;
        heroSelects[9] = heroselect10_sp;
        heroSelects[10] = heroselect11_sp;
        heroSelects[11] = heroselect12_sp;
        herobgs = new UISprite[12];
        herobgs[0] = heroHPbg1_sp;
        herobgs[1] = heroHPbg2_sp;
        herobgs[2] = heroHPbg3_sp;
        herobgs[3] = heroHPbg4_sp;
        herobgs[4] = heroHPbg5_sp;
        herobgs[5] = heroHPbg6_sp;
        herobgs[6] = heroHPbg7_sp;
        herobgs[7] = heroHPbg8_sp;
        herobgs[8] = heroHPbg9_sp;
        herobgs[9] = heroHPbg10_sp;
        herobgs[10] = heroHPbg11_sp;
        herobgs[11] = heroHPbg12_sp;
        heros_go = new GameObject[12];
        heros_go[0] = HeroItem1_go;
        heros_go[1] = HeroItem2_go;
        heros_go[2] = HeroItem3_go;
        heros_go[3] = HeroItem4_go;
        heros_go[4] = HeroItem5_go;
        heros_go[5] = HeroItem6_go;
        heros_go[6] = HeroItem7_go;
        heros_go[7] = HeroItem8_go;
        heros_go[8] = HeroItem9_go;
        heros_go[9] = HeroItem10_go;
        heros_go[10] = HeroItem11_go;
        heros_go[11] = HeroItem12_go;

        // Each hero slot has separate energy and health effect objects, kept in two parallel
        // arrays of twelve.
        herosEffectmp = new GameObject[12];
        herosEffectmp[0] = HeroItem1Effect_mp_go;
        herosEffectmp[1] = HeroItem2Effect_mp_go;
        herosEffectmp[2] = HeroItem3Effect_mp_go;
        herosEffectmp[3] = HeroItem4Effect_mp_go;
        herosEffectmp[4] = HeroItem5Effect_mp_go;
        herosEffectmp[5] = HeroItem6Effect_mp_go;
        herosEffectmp[6] = HeroItem7Effect_mp_go;
        herosEffectmp[7] = HeroItem8Effect_mp_go;
        herosEffectmp[8] = HeroItem9Effect_mp_go;
        herosEffectmp[9] = HeroItem10Effect_mp_go;
        herosEffectmp[10] = HeroItem11Effect_mp_go;
        herosEffectmp[11] = HeroItem12Effect_mp_go;
        herosEffecthp = new GameObject[12];
        herosEffecthp[0] = HeroItem1Effect_hp_go;
        herosEffecthp[1] = HeroItem2Effect_hp_go;
        herosEffecthp[2] = HeroItem3Effect_hp_go;
        herosEffecthp[3] = HeroItem4Effect_hp_go;
        herosEffecthp[4] = HeroItem5Effect_hp_go;
        herosEffecthp[5] = HeroItem6Effect_hp_go;
        herosEffecthp[6] = HeroItem7Effect_hp_go;
        herosEffecthp[7] = HeroItem8Effect_hp_go;
        herosEffecthp[8] = HeroItem9Effect_hp_go;
        herosEffecthp[9] = HeroItem10Effect_hp_go;
        herosEffecthp[10] = HeroItem11Effect_hp_go;
        herosEffecthp[11] = HeroItem12Effect_hp_go;

        // There are only four monster slots against twelve hero slots; indexing a monster array at
        // 4 or above throws IndexOutOfRangeException.
        monsters_go = new GameObject[4];
        monsters_go[0] = MonsterItem1_go;
        monsters_go[1] = MonsterItem2_go;
        monsters_go[2] = MonsterItem3_go;
        monsters_go[3] = MonsterItem4_go;
        heroIcons = new InstanceIconItem[12];
        // Hero portraits are built with the hero icon type, so each wrapper starts as a hero icon
        // rather than a goods icon.
        heroIcons[0] = new InstanceIconItem(HeroIcon1_inicon, IconType.Icon_hero);
        heroIcons[1] = new InstanceIconItem(HeroIcon2_inicon, IconType.Icon_hero);
        heroIcons[2] = new InstanceIconItem(HeroIcon3_inicon, IconType.Icon_hero);
        heroIcons[3] = new InstanceIconItem(HeroIcon4_inicon, IconType.Icon_hero);
        heroIcons[4] = new InstanceIconItem(HeroIcon5_inicon, IconType.Icon_hero);
        heroIcons[5] = new InstanceIconItem(HeroIcon6_inicon, IconType.Icon_hero);
        heroIcons[6] = new InstanceIconItem(HeroIcon7_inicon, IconType.Icon_hero);
        heroIcons[7] = new InstanceIconItem(HeroIcon8_inicon, IconType.Icon_hero);
        heroIcons[8] = new InstanceIconItem(HeroIcon9_inicon, IconType.Icon_hero);
        heroIcons[9] = new InstanceIconItem(HeroIcon10_inicon, IconType.Icon_hero);
        heroIcons[10] = new InstanceIconItem(HeroIcon11_inicon, IconType.Icon_hero);
        heroIcons[11] = new InstanceIconItem(HeroIcon12_inicon, IconType.Icon_hero);
        heroHps = new UISprite[12];
        heroHps[0] = herohp1_sp;
        heroHps[1] = herohp2_sp;
        heroHps[2] = herohp3_sp;
        heroHps[3] = herohp4_sp;
        heroHps[4] = herohp5_sp;
        heroHps[5] = herohp6_sp;
        heroHps[6] = herohp7_sp;
        heroHps[7] = herohp8_sp;
        heroHps[8] = herohp9_sp;
        heroHps[9] = herohp10_sp;
        heroHps[10] = herohp11_sp;
        heroHps[11] = herohp12_sp;
        heroMps = new UISprite[12];
        heroMps[0] = heromp1_sp;
        heroMps[1] = heromp2_sp;
        heroMps[2] = heromp3_sp;
        heroMps[3] = heromp4_sp;
        heroMps[4] = heromp5_sp;
        heroMps[5] = heromp6_sp;
        heroMps[6] = heromp7_sp;
        heroMps[7] = heromp8_sp;
        heroMps[8] = heromp9_sp;
        heroMps[9] = heromp10_sp;
        heroMps[10] = heromp11_sp;
        heroMps[11] = heromp12_sp;

        monsterIcons = new InstanceIconItem[4];
        // Monster portraits use the npc icon type, unlike the hero portraits above.
        monsterIcons[0] = new InstanceIconItem(MonsterIcon1_inicon, IconType.Icon_npc);
        monsterIcons[1] = new InstanceIconItem(MonsterIcon2_inicon, IconType.Icon_npc);
        monsterIcons[2] = new InstanceIconItem(MonsterIcon3_inicon, IconType.Icon_npc);
        monsterIcons[3] = new InstanceIconItem(MonsterIcon4_inicon, IconType.Icon_npc);
        monsterHps = new UISprite[4];
        monsterHps[0] = Monsterhp1_sp;
        monsterHps[1] = Monsterhp2_sp;
        monsterHps[2] = Monsterhp3_sp;
        monsterHps[3] = Monsterhp4_sp;
        monsterMps = new UISprite[4];
        monsterMps[0] = Monstermp1_sp;
        monsterMps[1] = Monstermp2_sp;
        monsterMps[2] = Monstermp3_sp;
        monsterMps[3] = Monstermp4_sp;
        monsterbgs = new UISprite[4];
        monsterbgs[0] = monsterHPbg1_sp;
        monsterbgs[1] = monsterHPbg2_sp;
        monsterbgs[2] = monsterHPbg3_sp;
        monsterbgs[3] = monsterHPbg4_sp;
        // Filled last, but like the other hero arrays, index i maps to heroLose(i + 1)_sp.
        heroLosts = new UISprite[12];
        heroLosts[0] = heroLose1_sp;
        heroLosts[1] = heroLose2_sp;
        heroLosts[2] = heroLose3_sp;
        heroLosts[3] = heroLose4_sp;
        heroLosts[4] = heroLose5_sp;
        heroLosts[5] = heroLose6_sp;
        heroLosts[6] = heroLose7_sp;
        heroLosts[7] = heroLose8_sp;
        heroLosts[8] = heroLose9_sp;
        heroLosts[9] = heroLose10_sp;
        heroLosts[10] = heroLose11_sp;
        heroLosts[11] = heroLose12_sp;
    }
    /// <summary>
    /// Only heroIcons, monsterIcons and rewardItems get OnDestroy calls, because they are the
    /// InstanceIconItem objects this class constructed. The sprite and GameObject arrays are only
    /// set to null, and the objects they point at are not destroyed here.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        heroSelects = null;
        heroLosts = null;
        heros_go = null;
        for (int i = 0; i < heroIcons.Length; i++) heroIcons[i].OnDestroy();
        heroIcons = null;
        heroHps = null;
        heroMps = null;
        herobgs = null;
        monsters_go = null;
        for (int i = 0; i < monsterIcons.Length; i++) monsterIcons[i].OnDestroy();
        monsterIcons = null;
        monsterHps = null;
        monsterMps = null;
        monsterbgs = null;
        for (int i = 0; i < rewardItems.Length; i++) rewardItems[i].OnDestroy();
        rewardItems = null;
        herosEffectmp = null;
        herosEffecthp = null;
    }
}
