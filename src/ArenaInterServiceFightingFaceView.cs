/*
 * Builds the pre-battle lineup display for two opposing sides and lets the player's own hero slots
 * be rearranged by swapping them. OnAwake gathers the panel's widgets into two BeforeWarInfo
 * records, one for the player and one for the enemy. Each record has two groups of seven slot
 * views, and each view bundles an icon, its background, its colliders, its placeholder sprites and
 * its home position. A caller can use GetHeroInfoViewByGo to find the view for a slot object and
 * GetIntersectsHeroInfoView to find the swappable view it overlaps. ChangeHeroInfoView then
 * exchanges the two views' contents and refreshes each of the player's group power texts. All
 * lookups, swaps and power totals read only myBeforeWarInfo, and both records are usable only
 * between OnAwake and OnDestroy.
 */
using UnityEngine;

/// <summary>
/// None of the widget fields read in this class are declared here, so they are inherited from
/// ArenaInterServiceFightingUIPanel or its bases.
/// </summary>
public class ArenaInterServiceFightingFaceView : ArenaInterServiceFightingUIPanel
{
    /// <summary>
    /// Holds the player's header texts and two groups of slot views. Every lookup, swap and power
    /// total in this class reads this record, so it must be built by OnAwake before any of those
    /// methods is called.
    /// </summary>
    public BeforeWarInfo myBeforeWarInfo;
    /// <summary>
    /// Holds the opposing side's widgets in the same shape as the player's record. None of the
    /// methods below read it, so its slots are never searched, swapped or re-totalled here.
    /// </summary>
    public BeforeWarInfo enemyBeforeWarInfo;
    /// <summary>
    /// Runs once when the view is created. It wires every slot widget of both sides into fresh
    /// BeforeWarInfo, GroupInfo and HeroInfoView objects, so that later code can reach a slot
    /// through groupInfos[g].heroInfoViews[s] instead of through the widget's own field name.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        // The base setup for viewGO runs before any widget field is read below.
        base.OnAwake(viewGO);
        myBeforeWarInfo = new BeforeWarInfo();
        // The player's header icon is the heroIcon_sp sprite, and the enemy's is MonsterIcon_sp.
        // Server name, level and name texts are wired in the same way for both sides.
        myBeforeWarInfo.DanIcon = heroIcon_sp;
        
        myBeforeWarInfo.serverName = ServerName1_txt;
        myBeforeWarInfo.lv = LV1_txt;
        myBeforeWarInfo.name = Name1_txt;
        
        
        // Each side has exactly two groups. The power loop and both search loops walk
        // groupInfos.Length, so they adapt if this count changes, but the wiring below is written
        // out for two groups only.
        myBeforeWarInfo.groupInfos = new GroupInfo[2];
        myBeforeWarInfo.groupInfos[0] = new GroupInfo();
        myBeforeWarInfo.groupInfos[0].power_txt = power1_1_txt;
        // Seven slots per group. Widget names follow the pattern HeroIcon{group}_{slot}, so group
        // 0 uses HeroIcon1_1 to HeroIcon1_7.
        myBeforeWarInfo.groupInfos[0].heroInfoViews = new GroupInfo.HeroInfoView[7];
        myBeforeWarInfo.groupInfos[0].heroInfoViews[0] = new GroupInfo.HeroInfoView();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[1] = new GroupInfo.HeroInfoView();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[2] = new GroupInfo.HeroInfoView();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[3] = new GroupInfo.HeroInfoView();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[4] = new GroupInfo.HeroInfoView();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[5] = new GroupInfo.HeroInfoView();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[6] = new GroupInfo.HeroInfoView();
        // Group 0 gets indexes 1 to 7 and group 1 gets 8 to 14. This keeps every index unique
        // across the player's side, which GetIntersectsHeroInfoView relies on to skip the view
        // being tested. Giving two views the same index would make each one invisible to the
        // other's search.
        myBeforeWarInfo.groupInfos[0].heroInfoViews[0].index = 1;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[1].index = 2;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[2].index = 3;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[3].index = 4;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[4].index = 5;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[5].index = 6;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[6].index = 7;
        // Each slot's home position is its icon's localPosition as laid out when the view is
        // created. ChangeHeroInfoView puts swapped icons back at these stored values, so moving an
        // icon later does not change where its slot is.
        myBeforeWarInfo.groupInfos[0].heroInfoViews[0].pos = HeroIcon1_1_inicon.transform.localPosition;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[1].pos = HeroIcon1_2_inicon.transform.localPosition;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[2].pos = HeroIcon1_3_inicon.transform.localPosition;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[3].pos = HeroIcon1_4_inicon.transform.localPosition;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[4].pos = HeroIcon1_5_inicon.transform.localPosition;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[5].pos = HeroIcon1_6_inicon.transform.localPosition;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[6].pos = HeroIcon1_7_inicon.transform.localPosition;
        // Each icon widget is wrapped once in an InstanceIconItem of type Icon_hero.
        // ChangeHeroInfoView later moves these wrappers between views along with their game
        // objects.
        myBeforeWarInfo.groupInfos[0].heroInfoViews[0].icon = new InstanceIconItem(HeroIcon1_1_inicon,IconType.Icon_hero);
        myBeforeWarInfo.groupInfos[0].heroInfoViews[1].icon = new InstanceIconItem(HeroIcon1_2_inicon,IconType.Icon_hero);
        myBeforeWarInfo.groupInfos[0].heroInfoViews[2].icon = new InstanceIconItem(HeroIcon1_3_inicon,IconType.Icon_hero);
        myBeforeWarInfo.groupInfos[0].heroInfoViews[3].icon = new InstanceIconItem(HeroIcon1_4_inicon,IconType.Icon_hero);
        myBeforeWarInfo.groupInfos[0].heroInfoViews[4].icon = new InstanceIconItem(HeroIcon1_5_inicon,IconType.Icon_hero);
        myBeforeWarInfo.groupInfos[0].heroInfoViews[5].icon = new InstanceIconItem(HeroIcon1_6_inicon,IconType.Icon_hero);
        myBeforeWarInfo.groupInfos[0].heroInfoViews[6].icon = new InstanceIconItem(HeroIcon1_7_inicon, IconType.Icon_hero);
        // The background sprite is looked up on a child named "bg" under each icon. It travels
        // with the icon when views swap.
        myBeforeWarInfo.groupInfos[0].heroInfoViews[0].bg = MonoBehaviourVisitor.FindChild(HeroIcon1_1_inicon, "bg").GetComponent<UISprite>();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[1].bg = MonoBehaviourVisitor.FindChild(HeroIcon1_2_inicon, "bg").GetComponent<UISprite>();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[2].bg = MonoBehaviourVisitor.FindChild(HeroIcon1_3_inicon, "bg").GetComponent<UISprite>();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[3].bg = MonoBehaviourVisitor.FindChild(HeroIcon1_4_inicon, "bg").GetComponent<UISprite>();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[4].bg = MonoBehaviourVisitor.FindChild(HeroIcon1_5_inicon, "bg").GetComponent<UISprite>();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[5].bg = MonoBehaviourVisitor.FindChild(HeroIcon1_6_inicon, "bg").GetComponent<UISprite>();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[6].bg = MonoBehaviourVisitor.FindChild(HeroIcon1_7_inicon, "bg").GetComponent<UISprite>();
        // The icon's game object is what gets reparented and repositioned during a swap. In
        // contrast, heroGo stays fixed to the slot.
        myBeforeWarInfo.groupInfos[0].heroInfoViews[0].iconGo = HeroIcon1_1_inicon.gameObject;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[1].iconGo = HeroIcon1_2_inicon.gameObject;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[2].iconGo = HeroIcon1_3_inicon.gameObject;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[3].iconGo = HeroIcon1_4_inicon.gameObject;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[4].iconGo = HeroIcon1_5_inicon.gameObject;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[5].iconGo = HeroIcon1_6_inicon.gameObject;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[6].iconGo = HeroIcon1_7_inicon.gameObject;
        // The fixed slot objects. A swap parents an icon under these, and GetHeroInfoViewByGo
        // matches against them.
        myBeforeWarInfo.groupInfos[0].heroInfoViews[0].heroGo = HeroIcon1_1_go;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[1].heroGo = HeroIcon1_2_go;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[2].heroGo = HeroIcon1_3_go;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[3].heroGo = HeroIcon1_4_go;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[4].heroGo = HeroIcon1_5_go;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[5].heroGo = HeroIcon1_6_go;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[6].heroGo = HeroIcon1_7_go;
        // The icon's collider bounds are tested against other slots in GetIntersectsHeroInfoView,
        // and against the slot's own placeholder in IsReduction.
        myBeforeWarInfo.groupInfos[0].heroInfoViews[0].boxCollider = HeroIcon1_1_inicon.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[1].boxCollider = HeroIcon1_2_inicon.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[2].boxCollider = HeroIcon1_3_inicon.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[3].boxCollider = HeroIcon1_4_inicon.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[4].boxCollider = HeroIcon1_5_inicon.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[5].boxCollider = HeroIcon1_6_inicon.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[6].boxCollider = HeroIcon1_7_inicon.GetComponent<BoxCollider>();
        // The empty-slot sprite's collider. IsReduction compares it with the icon's collider. Only
        // the player's views get this field.
        myBeforeWarInfo.groupInfos[0].heroInfoViews[0].noHeroBoxCollider = nohero1_1_sp.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[1].noHeroBoxCollider = nohero1_2_sp.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[2].noHeroBoxCollider = nohero1_3_sp.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[3].noHeroBoxCollider = nohero1_4_sp.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[4].noHeroBoxCollider = nohero1_5_sp.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[5].noHeroBoxCollider = nohero1_6_sp.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[0].heroInfoViews[6].noHeroBoxCollider = nohero1_7_sp.GetComponent<BoxCollider>();
        // The lock and empty-slot sprites for each slot. The isLock and isNotHero flags checked by
        // CanChangeHero are not set in this class.
        myBeforeWarInfo.groupInfos[0].heroInfoViews[0].lockHero = lockhero1_1_sp;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[1].lockHero = lockhero1_2_sp;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[2].lockHero = lockhero1_3_sp;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[3].lockHero = lockhero1_4_sp;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[4].lockHero = lockhero1_5_sp;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[5].lockHero = lockhero1_6_sp;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[6].lockHero = lockhero1_7_sp;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[0].noHero = nohero1_1_sp;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[1].noHero = nohero1_2_sp;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[2].noHero = nohero1_3_sp;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[3].noHero = nohero1_4_sp;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[4].noHero = nohero1_5_sp;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[5].noHero = nohero1_6_sp;
        myBeforeWarInfo.groupInfos[0].heroInfoViews[6].noHero = nohero1_7_sp;


        // The player's second group is wired in the same way with the HeroIcon2_ and nohero2_ and
        // lockhero2_ widgets. Only the order of the bg and pos assignments differs, and that order
        // has no effect.
        myBeforeWarInfo.groupInfos[1] = new GroupInfo();
        myBeforeWarInfo.groupInfos[1].power_txt = power1_2_txt;
        myBeforeWarInfo.groupInfos[1].heroInfoViews = new GroupInfo.HeroInfoView[7];
        myBeforeWarInfo.groupInfos[1].heroInfoViews[0] = new GroupInfo.HeroInfoView();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[1] = new GroupInfo.HeroInfoView();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[2] = new GroupInfo.HeroInfoView();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[3] = new GroupInfo.HeroInfoView();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[4] = new GroupInfo.HeroInfoView();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[5] = new GroupInfo.HeroInfoView();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[6] = new GroupInfo.HeroInfoView();
        // This group continues the numbering from 8 to 14, so the index of slot s in group g is
        // g*7 + s + 1. For example, group 1, slot 3 gives 1*7 + 3 + 1 = 11.
        myBeforeWarInfo.groupInfos[1].heroInfoViews[0].index = 8;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[1].index = 9;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[2].index = 10;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[3].index = 11;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[4].index = 12;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[5].index = 13;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[6].index = 14;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[0].bg = MonoBehaviourVisitor.FindChild(HeroIcon2_1_inicon, "bg").GetComponent<UISprite>();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[1].bg = MonoBehaviourVisitor.FindChild(HeroIcon2_2_inicon, "bg").GetComponent<UISprite>();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[2].bg = MonoBehaviourVisitor.FindChild(HeroIcon2_3_inicon, "bg").GetComponent<UISprite>();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[3].bg = MonoBehaviourVisitor.FindChild(HeroIcon2_4_inicon, "bg").GetComponent<UISprite>();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[4].bg = MonoBehaviourVisitor.FindChild(HeroIcon2_5_inicon, "bg").GetComponent<UISprite>();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[5].bg = MonoBehaviourVisitor.FindChild(HeroIcon2_6_inicon, "bg").GetComponent<UISprite>();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[6].bg = MonoBehaviourVisitor.FindChild(HeroIcon2_7_inicon, "bg").GetComponent<UISprite>();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[0].pos = HeroIcon2_1_inicon.transform.localPosition;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[1].pos = HeroIcon2_2_inicon.transform.localPosition;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[2].pos = HeroIcon2_3_inicon.transform.localPosition;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[3].pos = HeroIcon2_4_inicon.transform.localPosition;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[4].pos = HeroIcon2_5_inicon.transform.localPosition;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[5].pos = HeroIcon2_6_inicon.transform.localPosition;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[6].pos = HeroIcon2_7_inicon.transform.localPosition;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[0].icon = new InstanceIconItem(HeroIcon2_1_inicon,IconType.Icon_hero);
        myBeforeWarInfo.groupInfos[1].heroInfoViews[1].icon = new InstanceIconItem(HeroIcon2_2_inicon,IconType.Icon_hero);
        myBeforeWarInfo.groupInfos[1].heroInfoViews[2].icon = new InstanceIconItem(HeroIcon2_3_inicon,IconType.Icon_hero);
        myBeforeWarInfo.groupInfos[1].heroInfoViews[3].icon = new InstanceIconItem(HeroIcon2_4_inicon,IconType.Icon_hero);
        myBeforeWarInfo.groupInfos[1].heroInfoViews[4].icon = new InstanceIconItem(HeroIcon2_5_inicon,IconType.Icon_hero);
        myBeforeWarInfo.groupInfos[1].heroInfoViews[5].icon = new InstanceIconItem(HeroIcon2_6_inicon,IconType.Icon_hero);
        myBeforeWarInfo.groupInfos[1].heroInfoViews[6].icon = new InstanceIconItem(HeroIcon2_7_inicon, IconType.Icon_hero);
        myBeforeWarInfo.groupInfos[1].heroInfoViews[0].iconGo = HeroIcon2_1_inicon.gameObject;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[1].iconGo = HeroIcon2_2_inicon.gameObject;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[2].iconGo = HeroIcon2_3_inicon.gameObject;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[3].iconGo = HeroIcon2_4_inicon.gameObject;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[4].iconGo = HeroIcon2_5_inicon.gameObject;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[5].iconGo = HeroIcon2_6_inicon.gameObject;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[6].iconGo = HeroIcon2_7_inicon.gameObject;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[0].heroGo = HeroIcon2_1_go;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[1].heroGo = HeroIcon2_2_go;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[2].heroGo = HeroIcon2_3_go;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[3].heroGo = HeroIcon2_4_go;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[4].heroGo = HeroIcon2_5_go;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[5].heroGo = HeroIcon2_6_go;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[6].heroGo = HeroIcon2_7_go;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[0].boxCollider = HeroIcon2_1_inicon.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[1].boxCollider = HeroIcon2_2_inicon.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[2].boxCollider = HeroIcon2_3_inicon.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[3].boxCollider = HeroIcon2_4_inicon.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[4].boxCollider = HeroIcon2_5_inicon.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[5].boxCollider = HeroIcon2_6_inicon.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[6].boxCollider = HeroIcon2_7_inicon.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[0].noHeroBoxCollider = nohero2_1_sp.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[1].noHeroBoxCollider = nohero2_2_sp.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[2].noHeroBoxCollider = nohero2_3_sp.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[3].noHeroBoxCollider = nohero2_4_sp.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[4].noHeroBoxCollider = nohero2_5_sp.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[5].noHeroBoxCollider = nohero2_6_sp.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[6].noHeroBoxCollider = nohero2_7_sp.GetComponent<BoxCollider>();
        myBeforeWarInfo.groupInfos[1].heroInfoViews[0].lockHero = lockhero2_1_sp;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[1].lockHero = lockhero2_2_sp;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[2].lockHero = lockhero2_3_sp;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[3].lockHero = lockhero2_4_sp;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[4].lockHero = lockhero2_5_sp;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[5].lockHero = lockhero2_6_sp;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[6].lockHero = lockhero2_7_sp;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[0].noHero = nohero2_1_sp;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[1].noHero = nohero2_2_sp;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[2].noHero = nohero2_3_sp;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[3].noHero = nohero2_4_sp;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[4].noHero = nohero2_5_sp;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[5].noHero = nohero2_6_sp;
        myBeforeWarInfo.groupInfos[1].heroInfoViews[6].noHero = nohero2_7_sp;







        // The enemy record mirrors the player's, using the MonsterIcon, lockMonster and noMonster
        // widgets and the ServerName2, LV2, Name2 and power2_ texts.
        enemyBeforeWarInfo = new BeforeWarInfo();
        enemyBeforeWarInfo.DanIcon = MonsterIcon_sp;
        
        enemyBeforeWarInfo.serverName = ServerName2_txt;
        enemyBeforeWarInfo.lv = LV2_txt;
        enemyBeforeWarInfo.name = Name2_txt;
        
        
        enemyBeforeWarInfo.groupInfos = new GroupInfo[2];
        enemyBeforeWarInfo.groupInfos[0] = new GroupInfo();
        enemyBeforeWarInfo.groupInfos[0].power_txt = power2_1_txt;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews = new GroupInfo.HeroInfoView[7];
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[0] = new GroupInfo.HeroInfoView();
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[1] = new GroupInfo.HeroInfoView();
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[2] = new GroupInfo.HeroInfoView();
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[3] = new GroupInfo.HeroInfoView();
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[4] = new GroupInfo.HeroInfoView();
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[5] = new GroupInfo.HeroInfoView();
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[6] = new GroupInfo.HeroInfoView();
        // Enemy indexes reuse 1 to 14. The same index on the two sides never collides, because the
        // index comparison only runs over the player's views.
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[0].index = 1;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[1].index = 2;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[2].index = 3;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[3].index = 4;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[4].index = 5;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[5].index = 6;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[6].index = 7;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[0].bg = MonoBehaviourVisitor.FindChild(MonsterIcon1_1_inicon, "bg").GetComponent<UISprite>();
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[1].bg = MonoBehaviourVisitor.FindChild(MonsterIcon1_2_inicon, "bg").GetComponent<UISprite>();
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[2].bg = MonoBehaviourVisitor.FindChild(MonsterIcon1_3_inicon, "bg").GetComponent<UISprite>();
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[3].bg = MonoBehaviourVisitor.FindChild(MonsterIcon1_4_inicon, "bg").GetComponent<UISprite>();
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[4].bg = MonoBehaviourVisitor.FindChild(MonsterIcon1_5_inicon, "bg").GetComponent<UISprite>();
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[5].bg = MonoBehaviourVisitor.FindChild(MonsterIcon1_6_inicon, "bg").GetComponent<UISprite>();
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[6].bg = MonoBehaviourVisitor.FindChild(MonsterIcon1_7_inicon, "bg").GetComponent<UISprite>();
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[0].pos = MonsterIcon1_1_inicon.transform.localPosition;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[1].pos = MonsterIcon1_2_inicon.transform.localPosition;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[2].pos = MonsterIcon1_3_inicon.transform.localPosition;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[3].pos = MonsterIcon1_4_inicon.transform.localPosition;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[4].pos = MonsterIcon1_5_inicon.transform.localPosition;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[5].pos = MonsterIcon1_6_inicon.transform.localPosition;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[6].pos = MonsterIcon1_7_inicon.transform.localPosition;
        // Enemy icons are also created with IconType.Icon_hero.
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[0].icon = new InstanceIconItem(MonsterIcon1_1_inicon,IconType.Icon_hero);
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[1].icon = new InstanceIconItem(MonsterIcon1_2_inicon,IconType.Icon_hero);
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[2].icon = new InstanceIconItem(MonsterIcon1_3_inicon,IconType.Icon_hero);
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[3].icon = new InstanceIconItem(MonsterIcon1_4_inicon,IconType.Icon_hero);
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[4].icon = new InstanceIconItem(MonsterIcon1_5_inicon,IconType.Icon_hero);
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[5].icon = new InstanceIconItem(MonsterIcon1_6_inicon,IconType.Icon_hero);
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[6].icon = new InstanceIconItem(MonsterIcon1_7_inicon, IconType.Icon_hero);
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[0].iconGo = MonsterIcon1_1_inicon.gameObject;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[1].iconGo = MonsterIcon1_2_inicon.gameObject;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[2].iconGo = MonsterIcon1_3_inicon.gameObject;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[3].iconGo = MonsterIcon1_4_inicon.gameObject;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[4].iconGo = MonsterIcon1_5_inicon.gameObject;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[5].iconGo = MonsterIcon1_6_inicon.gameObject;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[6].iconGo = MonsterIcon1_7_inicon.gameObject;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[0].heroGo = MonsterIcon1_1_go;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[1].heroGo = MonsterIcon1_2_go;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[2].heroGo = MonsterIcon1_3_go;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[3].heroGo = MonsterIcon1_4_go;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[4].heroGo = MonsterIcon1_5_go;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[5].heroGo = MonsterIcon1_6_go;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[6].heroGo = MonsterIcon1_7_go;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[0].boxCollider = MonsterIcon1_1_inicon.GetComponent<BoxCollider>();
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[1].boxCollider = MonsterIcon1_2_inicon.GetComponent<BoxCollider>();
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[2].boxCollider = MonsterIcon1_3_inicon.GetComponent<BoxCollider>();
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[3].boxCollider = MonsterIcon1_4_inicon.GetComponent<BoxCollider>();
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[4].boxCollider = MonsterIcon1_5_inicon.GetComponent<BoxCollider>();
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[5].boxCollider = MonsterIcon1_6_inicon.GetComponent<BoxCollider>();
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[6].boxCollider = MonsterIcon1_7_inicon.GetComponent<BoxCollider>();
        // Enemy views get lock and empty sprites but are given no noHeroBoxCollider, so that field
        // keeps its default on this side.
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[0].lockHero = lockMonster1_1_sp;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[1].lockHero = lockMonster1_2_sp;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[2].lockHero = lockMonster1_3_sp;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[3].lockHero = lockMonster1_4_sp;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[4].lockHero = lockMonster1_5_sp;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[5].lockHero = lockMonster1_6_sp;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[6].lockHero = lockMonster1_7_sp;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[0].noHero = noMonster1_1_sp;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[1].noHero = noMonster1_2_sp;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[2].noHero = noMonster1_3_sp;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[3].noHero = noMonster1_4_sp;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[4].noHero = noMonster1_5_sp;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[5].noHero = noMonster1_6_sp;
        enemyBeforeWarInfo.groupInfos[0].heroInfoViews[6].noHero = noMonster1_7_sp;


        // The enemy's second group, with indexes 8 to 14, wired from the MonsterIcon2_ widgets.
        enemyBeforeWarInfo.groupInfos[1] = new GroupInfo();
        enemyBeforeWarInfo.groupInfos[1].power_txt = power2_2_txt;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews = new GroupInfo.HeroInfoView[7];
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[0] = new GroupInfo.HeroInfoView();
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[1] = new GroupInfo.HeroInfoView();
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[2] = new GroupInfo.HeroInfoView();
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[3] = new GroupInfo.HeroInfoView();
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[4] = new GroupInfo.HeroInfoView();
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[5] = new GroupInfo.HeroInfoView();
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[6] = new GroupInfo.HeroInfoView();
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[0].index = 8;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[1].index = 9;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[2].index = 10;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[3].index = 11;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[4].index = 12;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[5].index = 13;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[6].index = 14;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[0].bg = MonoBehaviourVisitor.FindChild(MonsterIcon2_1_inicon, "bg").GetComponent<UISprite>();
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[1].bg = MonoBehaviourVisitor.FindChild(MonsterIcon2_2_inicon, "bg").GetComponent<UISprite>();
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[2].bg = MonoBehaviourVisitor.FindChild(MonsterIcon2_3_inicon, "bg").GetComponent<UISprite>();
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[3].bg = MonoBehaviourVisitor.FindChild(MonsterIcon2_4_inicon, "bg").GetComponent<UISprite>();
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[4].bg = MonoBehaviourVisitor.FindChild(MonsterIcon2_5_inicon, "bg").GetComponent<UISprite>();
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[5].bg = MonoBehaviourVisitor.FindChild(MonsterIcon2_6_inicon, "bg").GetComponent<UISprite>();
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[6].bg = MonoBehaviourVisitor.FindChild(MonsterIcon2_7_inicon, "bg").GetComponent<UISprite>();
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[0].pos = MonsterIcon2_1_inicon.transform.localPosition;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[1].pos = MonsterIcon2_2_inicon.transform.localPosition;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[2].pos = MonsterIcon2_3_inicon.transform.localPosition;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[3].pos = MonsterIcon2_4_inicon.transform.localPosition;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[4].pos = MonsterIcon2_5_inicon.transform.localPosition;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[5].pos = MonsterIcon2_6_inicon.transform.localPosition;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[6].pos = MonsterIcon2_7_inicon.transform.localPosition;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[0].icon = new InstanceIconItem(MonsterIcon2_1_inicon,IconType.Icon_hero);
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[1].icon = new InstanceIconItem(MonsterIcon2_2_inicon,IconType.Icon_hero);
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[2].icon = new InstanceIconItem(MonsterIcon2_3_inicon,IconType.Icon_hero);
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[3].icon = new InstanceIconItem(MonsterIcon2_4_inicon,IconType.Icon_hero);
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[4].icon = new InstanceIconItem(MonsterIcon2_5_inicon,IconType.Icon_hero);
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[5].icon = new InstanceIconItem(MonsterIcon2_6_inicon,IconType.Icon_hero);
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[6].icon = new InstanceIconItem(MonsterIcon2_7_inicon, IconType.Icon_hero);
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[0].iconGo = MonsterIcon2_1_inicon.gameObject;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[1].iconGo = MonsterIcon2_2_inicon.gameObject;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[2].iconGo = MonsterIcon2_3_inicon.gameObject;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[3].iconGo = MonsterIcon2_4_inicon.gameObject;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[4].iconGo = MonsterIcon2_5_inicon.gameObject;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[5].iconGo = MonsterIcon2_6_inicon.gameObject;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[6].iconGo = MonsterIcon2_7_inicon.gameObject;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[0].heroGo = MonsterIcon2_1_go;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[1].heroGo = MonsterIcon2_2_go;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[2].heroGo = MonsterIcon2_3_go;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[3].heroGo = MonsterIcon2_4_go;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[4].heroGo = MonsterIcon2_5_go;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[5].heroGo = MonsterIcon2_6_go;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[6].heroGo = MonsterIcon2_7_go;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[0].boxCollider = MonsterIcon2_1_inicon.GetComponent<BoxCollider>();
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[1].boxCollider = MonsterIcon2_2_inicon.GetComponent<BoxCollider>();
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[2].boxCollider = MonsterIcon2_3_inicon.GetComponent<BoxCollider>();
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[3].boxCollider = MonsterIcon2_4_inicon.GetComponent<BoxCollider>();
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[4].boxCollider = MonsterIcon2_5_inicon.GetComponent<BoxCollider>();
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[5].boxCollider = MonsterIcon2_6_inicon.GetComponent<BoxCollider>();
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[6].boxCollider = MonsterIcon2_7_inicon.GetComponent<BoxCollider>();
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[0].lockHero = lockMonster2_1_sp;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[1].lockHero = lockMonster2_2_sp;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[2].lockHero = lockMonster2_3_sp;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[3].lockHero = lockMonster2_4_sp;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[4].lockHero = lockMonster2_5_sp;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[5].lockHero = lockMonster2_6_sp;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[6].lockHero = lockMonster2_7_sp;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[0].noHero = noMonster2_1_sp;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[1].noHero = noMonster2_2_sp;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[2].noHero = noMonster2_3_sp;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[3].noHero = noMonster2_4_sp;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[4].noHero = noMonster2_5_sp;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[5].noHero = noMonster2_6_sp;
        enemyBeforeWarInfo.groupInfos[1].heroInfoViews[6].noHero = noMonster2_7_sp;
    }

    /// <summary>
    /// Base teardown runs first, and then both records are dropped. After this, any call to
    /// GetIntersectsHeroInfoView, GetHeroInfoViewByGo or ChangeHeroInfoView would throw a
    /// NullReferenceException on myBeforeWarInfo.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        myBeforeWarInfo = null;
        enemyBeforeWarInfo = null;
    }

    /// <summary>
    /// A slot can take part in a swap only when it is neither locked nor flagged as empty. It
    /// returns true only when both isLock and isNotHero are false.
    /// </summary>
    private bool CanChangeHero(GroupInfo.HeroInfoView heroview)
    {
        if (!heroview.isLock && !heroview.isNotHero)
        {
            return true;
        }
        return false; 
    }
    
    /// <summary>
    /// Returns true only when the view holds a hero and its icon's world-space collider box no
    /// longer overlaps the box of its own empty-slot collider. For example, an icon dragged clear
    /// of its placeholder gives true. An icon still touching it, or a view flagged isNotHero, gives
    /// false. This needs boxCollider and noHeroBoxCollider to be set, which OnAwake does only for
    /// the player's views.
    /// </summary>
    public bool IsReduction(GroupInfo.HeroInfoView form)
    {
        if (!form.isNotHero)
        {
            // Bounds.Intersects checks the two world-space axis-aligned boxes, so boxes that just
            // touch at an edge still count as overlapping.
            if (!form.boxCollider.bounds.Intersects(form.noHeroBoxCollider.bounds))
            {
                return true;
            }
        }
        return false; 
    }
    
    public void ReductionHeroInfoView()
    {
    }

    
    /// <summary>
    /// Swaps what two views display while each view keeps its own slot, index, home position and
    /// scale. The icon wrapper, icon object, background and hero data move to the other view. Each
    /// moved icon is reparented under its new view's heroGo, snapped to that view's pos and given
    /// that slot's previous scale. Afterwards, every group power text on the player's side is
    /// recomputed. Both views must have their iconGo and heroGo set.
    /// </summary>
    public void ChangeHeroInfoView(GroupInfo.HeroInfoView form, GroupInfo.HeroInfoView to,bool isChange = false)
    {
        // All of form's values are captured before any of form's fields are overwritten. Without
        // this, the second half would hand to its own values back instead of form's originals.
        AISHeroInfo aisHeroInfo = form.heroInfo;
        InstanceIconItem icon = form.icon;
        GameObject iconGo = form.iconGo;
        // Both scales are read before either icon moves. The scale belongs to the slot, so the
        // icon that arrives in a slot takes on the scale of the icon that left it.
        var fromScale = form.iconGo.transform.localScale;
        var toScale = to.iconGo.transform.localScale;
        UISprite bg = form.bg;
        // From this point, form.iconGo is to's former icon object, so the next lines move that
        // object into form's slot.
        form.icon = to.icon;
        form.iconGo = to.iconGo;
        form.bg = to.bg;
        #region 替换icon
        // Setting transform.parent this way keeps the world position. That is why localPosition is
        // set right after, to snap the icon to the slot's stored home position.
        form.iconGo.transform.parent = form.heroGo.transform;
        form.iconGo.transform.localPosition = form.pos;
        form.iconGo.transform.localScale = fromScale;
        // Form takes to's hero data while aisHeroInfo still holds form's original data, which the
        // to view receives below.
        form.SetData(to.heroInfo);
        
        // To receives form's captured icon, object and background, and the same reparent, position
        // and scale steps follow.
        to.icon = icon;
        to.iconGo = iconGo;
        to.bg = bg;
        to.iconGo.transform.parent = to.heroGo.transform;
        to.iconGo.transform.localPosition = to.pos;
        to.iconGo.transform.localScale = toScale;
        to.SetData(aisHeroInfo);
        
        
        // Every group on the player's side is re-totalled, not only the groups touched by the
        // swap. For example, swapping between group 0 and group 1 changes both totals, and both
        // are rewritten here.
        for (int i = 0; i < myBeforeWarInfo.groupInfos.Length; i++)
        {
            // The total starts at zero for each group, so an all-empty group shows "0".
            int power = 0;
            for (int j = 0; j < myBeforeWarInfo.groupInfos[i].heroInfoViews.Length; j++)
            {
                // Views with no hero data or no fighting data add nothing. For example, powers of
                // 1200 and 800 plus five empty slots give a total of 2000.
                if (myBeforeWarInfo.groupInfos[i].heroInfoViews[j].heroInfo != null &&
                    myBeforeWarInfo.groupInfos[i].heroInfoViews[j].heroInfo.fighting != null)
                {
                    power += myBeforeWarInfo.groupInfos[i].heroInfoViews[j].heroInfo.fighting.power;
                }
            }

            // The total is written as plain integer text with no formatting.
            myBeforeWarInfo.groupInfos[i].power_txt.text = power.ToString();
        }

        #endregion
    }
    
    /// <summary>
    /// Finds the first player slot, other than the given view, whose icon collider box overlaps the
    /// given view's icon collider box and which can take part in a swap. The search goes through
    /// group 0 slots in order and then group 1. Returns null when no such slot exists.
    /// </summary>
    public GroupInfo.HeroInfoView GetIntersectsHeroInfoView(GroupInfo.HeroInfoView heroview)
    {
        for (int i = 0; i < myBeforeWarInfo.groupInfos.Length; i++)
        {
            for (int j = 0; j < myBeforeWarInfo.groupInfos[i].heroInfoViews.Length; j++)
            {
                GroupInfo.HeroInfoView newheroview =  myBeforeWarInfo.groupInfos[i].heroInfoViews[j];
                // Locked or empty slots are skipped even when they overlap, so they never become
                // swap targets.
                if (CanChangeHero(newheroview))
                {
                    // The given view's own slot is skipped by comparing unique indexes rather than
                    // references, so a view always overlapping itself is not returned.
                    if (newheroview.index != heroview.index)
                    {
                        // For example, dragging the icon of the slot with index 3 over the slot
                        // with index 9 returns groupInfos[1].heroInfoViews[1], as long as no
                        // lower-ordered slot overlaps it first.
                        if (newheroview.boxCollider.bounds.Intersects(heroview.boxCollider.bounds))
                        {
                            return  myBeforeWarInfo.groupInfos[i].heroInfoViews[j];
                        }
                    }
                }
            }
        }
        // No swappable overlap was found, so callers must handle a null result.
        return null; 
    }

    /// <summary>
    /// Maps a slot object back to its player view by reference equality with heroGo. It returns the
    /// first match in group and slot order.
    /// </summary>
    public GroupInfo.HeroInfoView GetHeroInfoViewByGo(GameObject go)
    {
        for (int i = 0; i < myBeforeWarInfo.groupInfos.Length; i++)
        {
            for (int j = 0; j < myBeforeWarInfo.groupInfos[i].heroInfoViews.Length; j++)
            {
                // The match is against the fixed slot object, not the icon object. Because icons
                // move between slots during swaps, only heroGo identifies a slot reliably.
                if (myBeforeWarInfo.groupInfos[i].heroInfoViews[j].heroGo == go)
                {
                    return myBeforeWarInfo.groupInfos[i].heroInfoViews[j];
                }
            }
        }
        // Returns null for any object that is not one of the player's fourteen slot objects,
        // including the enemy's slots.
        return null;
    }
}
