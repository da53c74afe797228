/*
 * Binds the widgets of a two-sided panel to fields. OnAwake looks up 129 named children under the
 * panel's transform and stores each one as a UILabel, UISprite, UIWidget or GameObject. OnDestroy
 * sets the same fields back to null after the base teardown. The left side holds two groups of
 * seven hero slots and the right side two groups of seven monster slots. Each slot is a root
 * GameObject with a "no" sprite, a "lock" sprite and an icon widget, and each group also has a
 * power label. Both sides add a portrait sprite and server, level and name labels, and the root
 * adds two content labels, a button sprite and two GameObjects, none of which this class reads.
 */
using UI;
using UnityEngine;

/// <summary>
/// Derives from PanelBase, which supplies the OnAwake and OnDestroy hooks overridden here and the
/// inherited mTransform that every lookup resolves against. The class keeps no state beyond the
/// widget references declared below.
/// </summary>
public class ArenaInterServiceFightingUIPanel : PanelBase
{
  /// <summary>
  /// The fields are public, and HideInInspector keeps Unity from showing them in the Inspector
  /// while leaving them serialized. OnAwake assigns every one of them from a child path, so any
  /// serialized value is overwritten there. Left group 1 starts here: one power label, then seven
  /// slots of four fields each, HeroIcon1_1 through HeroIcon1_7.
  /// </summary>
  [HideInInspector]
  public UILabel power1_1_txt;
  /// <summary>
  /// A slot is four references: the root GameObject, then the nohero sprite, the lockhero sprite
  /// and the inicon widget. OnAwake finds the last three as direct children of that root, for
  /// example left/leftgroups1/HeroIcon1_1_go/nohero1_1_sp.
  /// </summary>
  [HideInInspector]
  public GameObject HeroIcon1_1_go;
  [HideInInspector]
  public UISprite nohero1_1_sp;
  [HideInInspector]
  public UISprite lockhero1_1_sp;
  [HideInInspector]
  public UIWidget HeroIcon1_1_inicon;
  [HideInInspector]
  public GameObject HeroIcon1_2_go;
  [HideInInspector]
  public UISprite nohero1_2_sp;
  [HideInInspector]
  public UISprite lockhero1_2_sp;
  [HideInInspector]
  public UIWidget HeroIcon1_2_inicon;
  [HideInInspector]
  public GameObject HeroIcon1_3_go;
  [HideInInspector]
  public UISprite nohero1_3_sp;
  [HideInInspector]
  public UISprite lockhero1_3_sp;
  [HideInInspector]
  public UIWidget HeroIcon1_3_inicon;
  [HideInInspector]
  public GameObject HeroIcon1_4_go;
  [HideInInspector]
  public UISprite nohero1_4_sp;
  [HideInInspector]
  public UISprite lockhero1_4_sp;
  [HideInInspector]
  public UIWidget HeroIcon1_4_inicon;
  [HideInInspector]
  public GameObject HeroIcon1_5_go;
  [HideInInspector]
  public UISprite nohero1_5_sp;
  [HideInInspector]
  public UISprite lockhero1_5_sp;
  [HideInInspector]
  public UIWidget HeroIcon1_5_inicon;
  [HideInInspector]
  public GameObject HeroIcon1_6_go;
  [HideInInspector]
  public UISprite nohero1_6_sp;
  [HideInInspector]
  public UISprite lockhero1_6_sp;
  [HideInInspector]
  public UIWidget HeroIcon1_6_inicon;
  [HideInInspector]
  public GameObject HeroIcon1_7_go;
  [HideInInspector]
  public UISprite nohero1_7_sp;
  [HideInInspector]
  public UISprite lockhero1_7_sp;
  [HideInInspector]
  public UIWidget HeroIcon1_7_inicon;
  /// <summary>
  /// Power labels are numbered side first and group second, unlike the slots. So power1_2_txt is
  /// left group 2, found at left/leftgroups2/power, while the slots in that same group are
  /// HeroIcon2_1 to HeroIcon2_7.
  /// </summary>
  [HideInInspector]
  public UILabel power1_2_txt;
  /// <summary>
  /// Left group 2 repeats group 1's four-field slot layout under leftgroups2, with the group number
  /// as the first digit of every slot name.
  /// </summary>
  [HideInInspector]
  public GameObject HeroIcon2_1_go;
  [HideInInspector]
  public UISprite nohero2_1_sp;
  [HideInInspector]
  public UISprite lockhero2_1_sp;
  [HideInInspector]
  public UIWidget HeroIcon2_1_inicon;
  [HideInInspector]
  public GameObject HeroIcon2_2_go;
  [HideInInspector]
  public UISprite nohero2_2_sp;
  [HideInInspector]
  public UISprite lockhero2_2_sp;
  [HideInInspector]
  public UIWidget HeroIcon2_2_inicon;
  [HideInInspector]
  public GameObject HeroIcon2_3_go;
  [HideInInspector]
  public UISprite nohero2_3_sp;
  [HideInInspector]
  public UISprite lockhero2_3_sp;
  [HideInInspector]
  public UIWidget HeroIcon2_3_inicon;
  [HideInInspector]
  public GameObject HeroIcon2_4_go;
  [HideInInspector]
  public UISprite nohero2_4_sp;
  [HideInInspector]
  public UISprite lockhero2_4_sp;
  [HideInInspector]
  public UIWidget HeroIcon2_4_inicon;
  [HideInInspector]
  public GameObject HeroIcon2_5_go;
  [HideInInspector]
  public UISprite nohero2_5_sp;
  [HideInInspector]
  public UISprite lockhero2_5_sp;
  [HideInInspector]
  public UIWidget HeroIcon2_5_inicon;
  [HideInInspector]
  public GameObject HeroIcon2_6_go;
  [HideInInspector]
  public UISprite nohero2_6_sp;
  [HideInInspector]
  public UISprite lockhero2_6_sp;
  [HideInInspector]
  public UIWidget HeroIcon2_6_inicon;
  [HideInInspector]
  public GameObject HeroIcon2_7_go;
  [HideInInspector]
  public UISprite nohero2_7_sp;
  [HideInInspector]
  public UISprite lockhero2_7_sp;
  [HideInInspector]
  public UIWidget HeroIcon2_7_inicon;
  /// <summary>
  /// These four left-side references sit directly under left rather than inside a group: a portrait
  /// sprite and the server name, level and name labels. Each carries the digit 1 for the left side.
  /// </summary>
  [HideInInspector]
  public UISprite heroIcon_sp;
  [HideInInspector]
  public UILabel ServerName1_txt;
  [HideInInspector]
  public UILabel LV1_txt;
  [HideInInspector]
  public UILabel Name1_txt;
  /// <summary>
  /// The right side starts here and mirrors the left one under right/rightgroups1 and
  /// right/rightgroups2, with Monster in place of hero. power2_1_txt follows the side-then-group
  /// order, so it belongs to right group 1, the same group as MonsterIcon1_1 to MonsterIcon1_7.
  /// </summary>
  [HideInInspector]
  public UILabel power2_1_txt;
  [HideInInspector]
  public GameObject MonsterIcon1_1_go;
  [HideInInspector]
  public UISprite noMonster1_1_sp;
  [HideInInspector]
  public UISprite lockMonster1_1_sp;
  [HideInInspector]
  public UIWidget MonsterIcon1_1_inicon;
  [HideInInspector]
  public GameObject MonsterIcon1_2_go;
  [HideInInspector]
  public UISprite noMonster1_2_sp;
  [HideInInspector]
  public UISprite lockMonster1_2_sp;
  [HideInInspector]
  public UIWidget MonsterIcon1_2_inicon;
  [HideInInspector]
  public GameObject MonsterIcon1_3_go;
  [HideInInspector]
  public UISprite noMonster1_3_sp;
  [HideInInspector]
  public UISprite lockMonster1_3_sp;
  [HideInInspector]
  public UIWidget MonsterIcon1_3_inicon;
  [HideInInspector]
  public GameObject MonsterIcon1_4_go;
  [HideInInspector]
  public UISprite noMonster1_4_sp;
  [HideInInspector]
  public UISprite lockMonster1_4_sp;
  [HideInInspector]
  public UIWidget MonsterIcon1_4_inicon;
  [HideInInspector]
  public GameObject MonsterIcon1_5_go;
  [HideInInspector]
  public UISprite noMonster1_5_sp;
  [HideInInspector]
  public UISprite lockMonster1_5_sp;
  [HideInInspector]
  public UIWidget MonsterIcon1_5_inicon;
  [HideInInspector]
  public GameObject MonsterIcon1_6_go;
  [HideInInspector]
  public UISprite noMonster1_6_sp;
  [HideInInspector]
  public UISprite lockMonster1_6_sp;
  [HideInInspector]
  public UIWidget MonsterIcon1_6_inicon;
  [HideInInspector]
  public GameObject MonsterIcon1_7_go;
  [HideInInspector]
  public UISprite noMonster1_7_sp;
  [HideInInspector]
  public UISprite lockMonster1_7_sp;
  [HideInInspector]
  public UIWidget MonsterIcon1_7_inicon;
  /// <summary>
  /// power2_2_txt is the right side's group 2 label, found at right/rightgroups2/power next to
  /// slots MonsterIcon2_1 to MonsterIcon2_7.
  /// </summary>
  [HideInInspector]
  public UILabel power2_2_txt;
  [HideInInspector]
  public GameObject MonsterIcon2_1_go;
  [HideInInspector]
  public UISprite noMonster2_1_sp;
  [HideInInspector]
  public UISprite lockMonster2_1_sp;
  [HideInInspector]
  public UIWidget MonsterIcon2_1_inicon;
  [HideInInspector]
  public GameObject MonsterIcon2_2_go;
  [HideInInspector]
  public UISprite noMonster2_2_sp;
  [HideInInspector]
  public UISprite lockMonster2_2_sp;
  [HideInInspector]
  public UIWidget MonsterIcon2_2_inicon;
  [HideInInspector]
  public GameObject MonsterIcon2_3_go;
  [HideInInspector]
  public UISprite noMonster2_3_sp;
  [HideInInspector]
  public UISprite lockMonster2_3_sp;
  [HideInInspector]
  public UIWidget MonsterIcon2_3_inicon;
  [HideInInspector]
  public GameObject MonsterIcon2_4_go;
  [HideInInspector]
  public UISprite noMonster2_4_sp;
  [HideInInspector]
  public UISprite lockMonster2_4_sp;
  [HideInInspector]
  public UIWidget MonsterIcon2_4_inicon;
  [HideInInspector]
  public GameObject MonsterIcon2_5_go;
  [HideInInspector]
  public UISprite noMonster2_5_sp;
  [HideInInspector]
  public UISprite lockMonster2_5_sp;
  [HideInInspector]
  public UIWidget MonsterIcon2_5_inicon;
  [HideInInspector]
  public GameObject MonsterIcon2_6_go;
  [HideInInspector]
  public UISprite noMonster2_6_sp;
  [HideInInspector]
  public UISprite lockMonster2_6_sp;
  [HideInInspector]
  public UIWidget MonsterIcon2_6_inicon;
  [HideInInspector]
  public GameObject MonsterIcon2_7_go;
  [HideInInspector]
  public UISprite noMonster2_7_sp;
  [HideInInspector]
  public UISprite lockMonster2_7_sp;
  [HideInInspector]
  public UIWidget MonsterIcon2_7_inicon;
  /// <summary>
  /// Like heroIcon_sp on the left, MonsterIcon_sp and the three labels after it are direct children
  /// of right. They use the digit 2 for the right side, matching ServerName1_txt, LV1_txt and
  /// Name1_txt on the left.
  /// </summary>
  [HideInInspector]
  public UISprite MonsterIcon_sp;
  [HideInInspector]
  public UILabel ServerName2_txt;
  [HideInInspector]
  public UILabel LV2_txt;
  [HideInInspector]
  public UILabel Name2_txt;
  /// <summary>
  /// The last five references hang off the panel root itself, outside both sides: two content
  /// labels, a button sprite and two GameObjects. Their paths in OnAwake are bare names with no
  /// slash.
  /// </summary>
  [HideInInspector]
  public UILabel content1_txt;
  [HideInInspector]
  public UILabel content2_txt;
  [HideInInspector]
  public UISprite FightingBtn_sp;
  [HideInInspector]
  public GameObject minAre_go;
  [HideInInspector]
  public GameObject maxAre_go;

  /// <summary>
  /// Resolves every widget reference by path and stores it. Paths are relative to mTransform and
  /// use '/' to step down the hierarchy, so renaming or moving any child in the view breaks the
  /// matching line. Transform.Find returns null for a missing path, and the chained GetComponent or
  /// .gameObject then throws a NullReferenceException. A view missing any one of these children
  /// therefore stops OnAwake at that line and leaves every later field unassigned.
  /// </summary>
  public override void OnAwake(GameObject viewGO)
  {
    // The base call runs before any lookup because mTransform is not assigned in this class and
    // must come from PanelBase. The viewGO argument itself is only passed on; the lookups below go
    // through mTransform, not viewGO.
    base.OnAwake(viewGO);
    // If the object at this path exists but has no UILabel, Unity's GetComponent returns null
    // instead of throwing. The field then ends up null, and the problem shows only when something
    // uses it.
    this.power1_1_txt = this.mTransform.Find("left/leftgroups1/power/power1_1_txt").GetComponent<UILabel>();
    // Slot roots are taken with .gameObject rather than GetComponent, so they need no particular
    // component. Their three children are still found by full path from the panel root, not from
    // this root, which is why each child lookup repeats the parent path.
    this.HeroIcon1_1_go = this.mTransform.Find("left/leftgroups1/HeroIcon1_1_go").gameObject;
    this.nohero1_1_sp = this.mTransform.Find("left/leftgroups1/HeroIcon1_1_go/nohero1_1_sp").GetComponent<UISprite>();
    this.lockhero1_1_sp = this.mTransform.Find("left/leftgroups1/HeroIcon1_1_go/lockhero1_1_sp").GetComponent<UISprite>();
    // Unlike its two sibling sprites, the icon child is fetched as UIWidget.
    // GetComponent<UIWidget> matches a UIWidget or any type derived from it, and yields null for
    // anything else.
    this.HeroIcon1_1_inicon = this.mTransform.Find("left/leftgroups1/HeroIcon1_1_go/HeroIcon1_1_inicon").GetComponent<UIWidget>();
    this.HeroIcon1_2_go = this.mTransform.Find("left/leftgroups1/HeroIcon1_2_go").gameObject;
    this.nohero1_2_sp = this.mTransform.Find("left/leftgroups1/HeroIcon1_2_go/nohero1_2_sp").GetComponent<UISprite>();
    this.lockhero1_2_sp = this.mTransform.Find("left/leftgroups1/HeroIcon1_2_go/lockhero1_2_sp").GetComponent<UISprite>();
    this.HeroIcon1_2_inicon = this.mTransform.Find("left/leftgroups1/HeroIcon1_2_go/HeroIcon1_2_inicon").GetComponent<UIWidget>();
    this.HeroIcon1_3_go = this.mTransform.Find("left/leftgroups1/HeroIcon1_3_go").gameObject;
    this.nohero1_3_sp = this.mTransform.Find("left/leftgroups1/HeroIcon1_3_go/nohero1_3_sp").GetComponent<UISprite>();
    this.lockhero1_3_sp = this.mTransform.Find("left/leftgroups1/HeroIcon1_3_go/lockhero1_3_sp").GetComponent<UISprite>();
    this.HeroIcon1_3_inicon = this.mTransform.Find("left/leftgroups1/HeroIcon1_3_go/HeroIcon1_3_inicon").GetComponent<UIWidget>();
    this.HeroIcon1_4_go = this.mTransform.Find("left/leftgroups1/HeroIcon1_4_go").gameObject;
    this.nohero1_4_sp = this.mTransform.Find("left/leftgroups1/HeroIcon1_4_go/nohero1_4_sp").GetComponent<UISprite>();
    this.lockhero1_4_sp = this.mTransform.Find("left/leftgroups1/HeroIcon1_4_go/lockhero1_4_sp").GetComponent<UISprite>();
    this.HeroIcon1_4_inicon = this.mTransform.Find("left/leftgroups1/HeroIcon1_4_go/HeroIcon1_4_inicon").GetComponent<UIWidget>();
    this.HeroIcon1_5_go = this.mTransform.Find("left/leftgroups1/HeroIcon1_5_go").gameObject;
    this.nohero1_5_sp = this.mTransform.Find("left/leftgroups1/HeroIcon1_5_go/nohero1_5_sp").GetComponent<UISprite>();
    this.lockhero1_5_sp = this.mTransform.Find("left/leftgroups1/HeroIcon1_5_go/lockhero1_5_sp").GetComponent<UISprite>();
    this.HeroIcon1_5_inicon = this.mTransform.Find("left/leftgroups1/HeroIcon1_5_go/HeroIcon1_5_inicon").GetComponent<UIWidget>();
    this.HeroIcon1_6_go = this.mTransform.Find("left/leftgroups1/HeroIcon1_6_go").gameObject;
    this.nohero1_6_sp = this.mTransform.Find("left/leftgroups1/HeroIcon1_6_go/nohero1_6_sp").GetComponent<UISprite>();
    this.lockhero1_6_sp = this.mTransform.Find("left/leftgroups1/HeroIcon1_6_go/lockhero1_6_sp").GetComponent<UISprite>();
    this.HeroIcon1_6_inicon = this.mTransform.Find("left/leftgroups1/HeroIcon1_6_go/HeroIcon1_6_inicon").GetComponent<UIWidget>();
    this.HeroIcon1_7_go = this.mTransform.Find("left/leftgroups1/HeroIcon1_7_go").gameObject;
    this.nohero1_7_sp = this.mTransform.Find("left/leftgroups1/HeroIcon1_7_go/nohero1_7_sp").GetComponent<UISprite>();
    this.lockhero1_7_sp = this.mTransform.Find("left/leftgroups1/HeroIcon1_7_go/lockhero1_7_sp").GetComponent<UISprite>();
    this.HeroIcon1_7_inicon = this.mTransform.Find("left/leftgroups1/HeroIcon1_7_go/HeroIcon1_7_inicon").GetComponent<UIWidget>();
    // The group 2 lookups switch the container to leftgroups2 and the first slot digit to 2. The
    // power label here is power1_2_txt, keeping the side-then-group order noted at its field.
    this.power1_2_txt = this.mTransform.Find("left/leftgroups2/power/power1_2_txt").GetComponent<UILabel>();
    this.HeroIcon2_1_go = this.mTransform.Find("left/leftgroups2/HeroIcon2_1_go").gameObject;
    this.nohero2_1_sp = this.mTransform.Find("left/leftgroups2/HeroIcon2_1_go/nohero2_1_sp").GetComponent<UISprite>();
    this.lockhero2_1_sp = this.mTransform.Find("left/leftgroups2/HeroIcon2_1_go/lockhero2_1_sp").GetComponent<UISprite>();
    this.HeroIcon2_1_inicon = this.mTransform.Find("left/leftgroups2/HeroIcon2_1_go/HeroIcon2_1_inicon").GetComponent<UIWidget>();
    this.HeroIcon2_2_go = this.mTransform.Find("left/leftgroups2/HeroIcon2_2_go").gameObject;
    this.nohero2_2_sp = this.mTransform.Find("left/leftgroups2/HeroIcon2_2_go/nohero2_2_sp").GetComponent<UISprite>();
    this.lockhero2_2_sp = this.mTransform.Find("left/leftgroups2/HeroIcon2_2_go/lockhero2_2_sp").GetComponent<UISprite>();
    this.HeroIcon2_2_inicon = this.mTransform.Find("left/leftgroups2/HeroIcon2_2_go/HeroIcon2_2_inicon").GetComponent<UIWidget>();
    this.HeroIcon2_3_go = this.mTransform.Find("left/leftgroups2/HeroIcon2_3_go").gameObject;
    this.nohero2_3_sp = this.mTransform.Find("left/leftgroups2/HeroIcon2_3_go/nohero2_3_sp").GetComponent<UISprite>();
    this.lockhero2_3_sp = this.mTransform.Find("left/leftgroups2/HeroIcon2_3_go/lockhero2_3_sp").GetComponent<UISprite>();
    this.HeroIcon2_3_inicon = this.mTransform.Find("left/leftgroups2/HeroIcon2_3_go/HeroIcon2_3_inicon").GetComponent<UIWidget>();
    this.HeroIcon2_4_go = this.mTransform.Find("left/leftgroups2/HeroIcon2_4_go").gameObject;
    this.nohero2_4_sp = this.mTransform.Find("left/leftgroups2/HeroIcon2_4_go/nohero2_4_sp").GetComponent<UISprite>();
    this.lockhero2_4_sp = this.mTransform.Find("left/leftgroups2/HeroIcon2_4_go/lockhero2_4_sp").GetComponent<UISprite>();
    this.HeroIcon2_4_inicon = this.mTransform.Find("left/leftgroups2/HeroIcon2_4_go/HeroIcon2_4_inicon").GetComponent<UIWidget>();
    this.HeroIcon2_5_go = this.mTransform.Find("left/leftgroups2/HeroIcon2_5_go").gameObject;
    this.nohero2_5_sp = this.mTransform.Find("left/leftgroups2/HeroIcon2_5_go/nohero2_5_sp").GetComponent<UISprite>();
    this.lockhero2_5_sp = this.mTransform.Find("left/leftgroups2/HeroIcon2_5_go/lockhero2_5_sp").GetComponent<UISprite>();
    this.HeroIcon2_5_inicon = this.mTransform.Find("left/leftgroups2/HeroIcon2_5_go/HeroIcon2_5_inicon").GetComponent<UIWidget>();
    this.HeroIcon2_6_go = this.mTransform.Find("left/leftgroups2/HeroIcon2_6_go").gameObject;
    this.nohero2_6_sp = this.mTransform.Find("left/leftgroups2/HeroIcon2_6_go/nohero2_6_sp").GetComponent<UISprite>();
    this.lockhero2_6_sp = this.mTransform.Find("left/leftgroups2/HeroIcon2_6_go/lockhero2_6_sp").GetComponent<UISprite>();
    this.HeroIcon2_6_inicon = this.mTransform.Find("left/leftgroups2/HeroIcon2_6_go/HeroIcon2_6_inicon").GetComponent<UIWidget>();
    this.HeroIcon2_7_go = this.mTransform.Find("left/leftgroups2/HeroIcon2_7_go").gameObject;
    this.nohero2_7_sp = this.mTransform.Find("left/leftgroups2/HeroIcon2_7_go/nohero2_7_sp").GetComponent<UISprite>();
    this.lockhero2_7_sp = this.mTransform.Find("left/leftgroups2/HeroIcon2_7_go/lockhero2_7_sp").GetComponent<UISprite>();
    this.HeroIcon2_7_inicon = this.mTransform.Find("left/leftgroups2/HeroIcon2_7_go/HeroIcon2_7_inicon").GetComponent<UIWidget>();
    // These four are direct children of left, so their paths skip the group level; for example,
    // left/heroIcon_sp rather than left/leftgroups1/....
    this.heroIcon_sp = this.mTransform.Find("left/heroIcon_sp").GetComponent<UISprite>();
    this.ServerName1_txt = this.mTransform.Find("left/ServerName1_txt").GetComponent<UILabel>();
    this.LV1_txt = this.mTransform.Find("left/LV1_txt").GetComponent<UILabel>();
    this.Name1_txt = this.mTransform.Find("left/Name1_txt").GetComponent<UILabel>();
    // The right half repeats the left half's 62 lookups (29 per group plus 4 side-level ones) in
    // the same order. It substitutes right, rightgroups1 or rightgroups2, MonsterIcon, noMonster
    // and lockMonster for the left-side names.
    this.power2_1_txt = this.mTransform.Find("right/rightgroups1/power/power2_1_txt").GetComponent<UILabel>();
    this.MonsterIcon1_1_go = this.mTransform.Find("right/rightgroups1/MonsterIcon1_1_go").gameObject;
    this.noMonster1_1_sp = this.mTransform.Find("right/rightgroups1/MonsterIcon1_1_go/noMonster1_1_sp").GetComponent<UISprite>();
    this.lockMonster1_1_sp = this.mTransform.Find("right/rightgroups1/MonsterIcon1_1_go/lockMonster1_1_sp").GetComponent<UISprite>();
    this.MonsterIcon1_1_inicon = this.mTransform.Find("right/rightgroups1/MonsterIcon1_1_go/MonsterIcon1_1_inicon").GetComponent<UIWidget>();
    this.MonsterIcon1_2_go = this.mTransform.Find("right/rightgroups1/MonsterIcon1_2_go").gameObject;
    this.noMonster1_2_sp = this.mTransform.Find("right/rightgroups1/MonsterIcon1_2_go/noMonster1_2_sp").GetComponent<UISprite>();
    this.lockMonster1_2_sp = this.mTransform.Find("right/rightgroups1/MonsterIcon1_2_go/lockMonster1_2_sp").GetComponent<UISprite>();
    this.MonsterIcon1_2_inicon = this.mTransform.Find("right/rightgroups1/MonsterIcon1_2_go/MonsterIcon1_2_inicon").GetComponent<UIWidget>();
    this.MonsterIcon1_3_go = this.mTransform.Find("right/rightgroups1/MonsterIcon1_3_go").gameObject;
    this.noMonster1_3_sp = this.mTransform.Find("right/rightgroups1/MonsterIcon1_3_go/noMonster1_3_sp").GetComponent<UISprite>();
    this.lockMonster1_3_sp = this.mTransform.Find("right/rightgroups1/MonsterIcon1_3_go/lockMonster1_3_sp").GetComponent<UISprite>();
    this.MonsterIcon1_3_inicon = this.mTransform.Find("right/rightgroups1/MonsterIcon1_3_go/MonsterIcon1_3_inicon").GetComponent<UIWidget>();
    this.MonsterIcon1_4_go = this.mTransform.Find("right/rightgroups1/MonsterIcon1_4_go").gameObject;
    this.noMonster1_4_sp = this.mTransform.Find("right/rightgroups1/MonsterIcon1_4_go/noMonster1_4_sp").GetComponent<UISprite>();
    this.lockMonster1_4_sp = this.mTransform.Find("right/rightgroups1/MonsterIcon1_4_go/lockMonster1_4_sp").GetComponent<UISprite>();
    this.MonsterIcon1_4_inicon = this.mTransform.Find("right/rightgroups1/MonsterIcon1_4_go/MonsterIcon1_4_inicon").GetComponent<UIWidget>();
    this.MonsterIcon1_5_go = this.mTransform.Find("right/rightgroups1/MonsterIcon1_5_go").gameObject;
    this.noMonster1_5_sp = this.mTransform.Find("right/rightgroups1/MonsterIcon1_5_go/noMonster1_5_sp").GetComponent<UISprite>();
    this.lockMonster1_5_sp = this.mTransform.Find("right/rightgroups1/MonsterIcon1_5_go/lockMonster1_5_sp").GetComponent<UISprite>();
    this.MonsterIcon1_5_inicon = this.mTransform.Find("right/rightgroups1/MonsterIcon1_5_go/MonsterIcon1_5_inicon").GetComponent<UIWidget>();
    this.MonsterIcon1_6_go = this.mTransform.Find("right/rightgroups1/MonsterIcon1_6_go").gameObject;
    this.noMonster1_6_sp = this.mTransform.Find("right/rightgroups1/MonsterIcon1_6_go/noMonster1_6_sp").GetComponent<UISprite>();
    this.lockMonster1_6_sp = this.mTransform.Find("right/rightgroups1/MonsterIcon1_6_go/lockMonster1_6_sp").GetComponent<UISprite>();
    this.MonsterIcon1_6_inicon = this.mTransform.Find("right/rightgroups1/MonsterIcon1_6_go/MonsterIcon1_6_inicon").GetComponent<UIWidget>();
    this.MonsterIcon1_7_go = this.mTransform.Find("right/rightgroups1/MonsterIcon1_7_go").gameObject;
    this.noMonster1_7_sp = this.mTransform.Find("right/rightgroups1/MonsterIcon1_7_go/noMonster1_7_sp").GetComponent<UISprite>();
    this.lockMonster1_7_sp = this.mTransform.Find("right/rightgroups1/MonsterIcon1_7_go/lockMonster1_7_sp").GetComponent<UISprite>();
    this.MonsterIcon1_7_inicon = this.mTransform.Find("right/rightgroups1/MonsterIcon1_7_go/MonsterIcon1_7_inicon").GetComponent<UIWidget>();
    // The right group 2 label comes from right/rightgroups2/power/power2_2_txt. Slots
    // MonsterIcon2_1 to MonsterIcon2_7 follow in the same four-lookup pattern as every other slot.
    this.power2_2_txt = this.mTransform.Find("right/rightgroups2/power/power2_2_txt").GetComponent<UILabel>();
    this.MonsterIcon2_1_go = this.mTransform.Find("right/rightgroups2/MonsterIcon2_1_go").gameObject;
    this.noMonster2_1_sp = this.mTransform.Find("right/rightgroups2/MonsterIcon2_1_go/noMonster2_1_sp").GetComponent<UISprite>();
    this.lockMonster2_1_sp = this.mTransform.Find("right/rightgroups2/MonsterIcon2_1_go/lockMonster2_1_sp").GetComponent<UISprite>();
    this.MonsterIcon2_1_inicon = this.mTransform.Find("right/rightgroups2/MonsterIcon2_1_go/MonsterIcon2_1_inicon").GetComponent<UIWidget>();
    this.MonsterIcon2_2_go = this.mTransform.Find("right/rightgroups2/MonsterIcon2_2_go").gameObject;
    this.noMonster2_2_sp = this.mTransform.Find("right/rightgroups2/MonsterIcon2_2_go/noMonster2_2_sp").GetComponent<UISprite>();
    this.lockMonster2_2_sp = this.mTransform.Find("right/rightgroups2/MonsterIcon2_2_go/lockMonster2_2_sp").GetComponent<UISprite>();
    this.MonsterIcon2_2_inicon = this.mTransform.Find("right/rightgroups2/MonsterIcon2_2_go/MonsterIcon2_2_inicon").GetComponent<UIWidget>();
    this.MonsterIcon2_3_go = this.mTransform.Find("right/rightgroups2/MonsterIcon2_3_go").gameObject;
    this.noMonster2_3_sp = this.mTransform.Find("right/rightgroups2/MonsterIcon2_3_go/noMonster2_3_sp").GetComponent<UISprite>();
    this.lockMonster2_3_sp = this.mTransform.Find("right/rightgroups2/MonsterIcon2_3_go/lockMonster2_3_sp").GetComponent<UISprite>();
    this.MonsterIcon2_3_inicon = this.mTransform.Find("right/rightgroups2/MonsterIcon2_3_go/MonsterIcon2_3_inicon").GetComponent<UIWidget>();
    this.MonsterIcon2_4_go = this.mTransform.Find("right/rightgroups2/MonsterIcon2_4_go").gameObject;
    this.noMonster2_4_sp = this.mTransform.Find("right/rightgroups2/MonsterIcon2_4_go/noMonster2_4_sp").GetComponent<UISprite>();
    this.lockMonster2_4_sp = this.mTransform.Find("right/rightgroups2/MonsterIcon2_4_go/lockMonster2_4_sp").GetComponent<UISprite>();
    this.MonsterIcon2_4_inicon = this.mTransform.Find("right/rightgroups2/MonsterIcon2_4_go/MonsterIcon2_4_inicon").GetComponent<UIWidget>();
    this.MonsterIcon2_5_go = this.mTransform.Find("right/rightgroups2/MonsterIcon2_5_go").gameObject;
    this.noMonster2_5_sp = this.mTransform.Find("right/rightgroups2/MonsterIcon2_5_go/noMonster2_5_sp").GetComponent<UISprite>();
    this.lockMonster2_5_sp = this.mTransform.Find("right/rightgroups2/MonsterIcon2_5_go/lockMonster2_5_sp").GetComponent<UISprite>();
    this.MonsterIcon2_5_inicon = this.mTransform.Find("right/rightgroups2/MonsterIcon2_5_go/MonsterIcon2_5_inicon").GetComponent<UIWidget>();
    this.MonsterIcon2_6_go = this.mTransform.Find("right/rightgroups2/MonsterIcon2_6_go").gameObject;
    this.noMonster2_6_sp = this.mTransform.Find("right/rightgroups2/MonsterIcon2_6_go/noMonster2_6_sp").GetComponent<UISprite>();
    this.lockMonster2_6_sp = this.mTransform.Find("right/rightgroups2/MonsterIcon2_6_go/lockMonster2_6_sp").GetComponent<UISprite>();
    this.MonsterIcon2_6_inicon = this.mTransform.Find("right/rightgroups2/MonsterIcon2_6_go/MonsterIcon2_6_inicon").GetComponent<UIWidget>();
    this.MonsterIcon2_7_go = this.mTransform.Find("right/rightgroups2/MonsterIcon2_7_go").gameObject;
    this.noMonster2_7_sp = this.mTransform.Find("right/rightgroups2/MonsterIcon2_7_go/noMonster2_7_sp").GetComponent<UISprite>();
    this.lockMonster2_7_sp = this.mTransform.Find("right/rightgroups2/MonsterIcon2_7_go/lockMonster2_7_sp").GetComponent<UISprite>();
    this.MonsterIcon2_7_inicon = this.mTransform.Find("right/rightgroups2/MonsterIcon2_7_go/MonsterIcon2_7_inicon").GetComponent<UIWidget>();
    // Like the left portrait and labels, these four paths sit directly under right with no group
    // level.
    this.MonsterIcon_sp = this.mTransform.Find("right/MonsterIcon_sp").GetComponent<UISprite>();
    this.ServerName2_txt = this.mTransform.Find("right/ServerName2_txt").GetComponent<UILabel>();
    this.LV2_txt = this.mTransform.Find("right/LV2_txt").GetComponent<UILabel>();
    this.Name2_txt = this.mTransform.Find("right/Name2_txt").GetComponent<UILabel>();
    // Root-level lookups use bare child names with no slash, so Find searches only the direct
    // children of mTransform for them.
    this.content1_txt = this.mTransform.Find("content1_txt").GetComponent<UILabel>();
    this.content2_txt = this.mTransform.Find("content2_txt").GetComponent<UILabel>();
    this.FightingBtn_sp = this.mTransform.Find("FightingBtn_sp").GetComponent<UISprite>();
    // Both of these are kept as GameObjects through .gameObject, so only their presence at the
    // root is required, not any component.
    this.minAre_go = this.mTransform.Find("minAre_go").gameObject;
    this.maxAre_go = this.mTransform.Find("maxAre_go").gameObject;
  }

  /// <summary>
  /// Releases every reference assigned in OnAwake, in the same order, after the base teardown has
  /// run. Once this finishes, any code that still reads a field through this panel gets null rather
  /// than the view's component. If OnAwake stopped early on a missing path, the fields it never
  /// reached are simply set to null again here, with no error.
  /// </summary>
  public override void OnDestroy()
  {
    // As in OnAwake, the base call comes first, so the base teardown runs while all of these
    // references are still set.
    base.OnDestroy();
    // All 129 fields are cleared here with none skipped. A field added to the class needs both a
    // lookup in OnAwake and a matching null here to keep the two lists in step.
    this.power1_1_txt = null;
    this.HeroIcon1_1_go = null;
    this.nohero1_1_sp = null;
    this.lockhero1_1_sp = null;
    this.HeroIcon1_1_inicon = null;
    this.HeroIcon1_2_go = null;
    this.nohero1_2_sp = null;
    this.lockhero1_2_sp = null;
    this.HeroIcon1_2_inicon = null;
    this.HeroIcon1_3_go = null;
    this.nohero1_3_sp = null;
    this.lockhero1_3_sp = null;
    this.HeroIcon1_3_inicon = null;
    this.HeroIcon1_4_go = null;
    this.nohero1_4_sp = null;
    this.lockhero1_4_sp = null;
    this.HeroIcon1_4_inicon = null;
    this.HeroIcon1_5_go = null;
    this.nohero1_5_sp = null;
    this.lockhero1_5_sp = null;
    this.HeroIcon1_5_inicon = null;
    this.HeroIcon1_6_go = null;
    this.nohero1_6_sp = null;
    this.lockhero1_6_sp = null;
    this.HeroIcon1_6_inicon = null;
    this.HeroIcon1_7_go = null;
    this.nohero1_7_sp = null;
    this.lockhero1_7_sp = null;
    this.HeroIcon1_7_inicon = null;
    this.power1_2_txt = null;
    this.HeroIcon2_1_go = null;
    this.nohero2_1_sp = null;
    this.lockhero2_1_sp = null;
    this.HeroIcon2_1_inicon = null;
    this.HeroIcon2_2_go = null;
    this.nohero2_2_sp = null;
    this.lockhero2_2_sp = null;
    this.HeroIcon2_2_inicon = null;
    this.HeroIcon2_3_go = null;
    this.nohero2_3_sp = null;
    this.lockhero2_3_sp = null;
    this.HeroIcon2_3_inicon = null;
    this.HeroIcon2_4_go = null;
    this.nohero2_4_sp = null;
    this.lockhero2_4_sp = null;
    this.HeroIcon2_4_inicon = null;
    this.HeroIcon2_5_go = null;
    this.nohero2_5_sp = null;
    this.lockhero2_5_sp = null;
    this.HeroIcon2_5_inicon = null;
    this.HeroIcon2_6_go = null;
    this.nohero2_6_sp = null;
    this.lockhero2_6_sp = null;
    this.HeroIcon2_6_inicon = null;
    this.HeroIcon2_7_go = null;
    this.nohero2_7_sp = null;
    this.lockhero2_7_sp = null;
    this.HeroIcon2_7_inicon = null;
    // The left side's portrait and three labels are cleared after its two groups, matching their
    // position in OnAwake.
    this.heroIcon_sp = null;
    this.ServerName1_txt = null;
    this.LV1_txt = null;
    this.Name1_txt = null;
    // The right side is cleared in the same order it was looked up: group 1, group 2, then its
    // portrait and labels.
    this.power2_1_txt = null;
    this.MonsterIcon1_1_go = null;
    this.noMonster1_1_sp = null;
    this.lockMonster1_1_sp = null;
    this.MonsterIcon1_1_inicon = null;
    this.MonsterIcon1_2_go = null;
    this.noMonster1_2_sp = null;
    this.lockMonster1_2_sp = null;
    this.MonsterIcon1_2_inicon = null;
    this.MonsterIcon1_3_go = null;
    this.noMonster1_3_sp = null;
    this.lockMonster1_3_sp = null;
    this.MonsterIcon1_3_inicon = null;
    this.MonsterIcon1_4_go = null;
    this.noMonster1_4_sp = null;
    this.lockMonster1_4_sp = null;
    this.MonsterIcon1_4_inicon = null;
    this.MonsterIcon1_5_go = null;
    this.noMonster1_5_sp = null;
    this.lockMonster1_5_sp = null;
    this.MonsterIcon1_5_inicon = null;
    this.MonsterIcon1_6_go = null;
    this.noMonster1_6_sp = null;
    this.lockMonster1_6_sp = null;
    this.MonsterIcon1_6_inicon = null;
    this.MonsterIcon1_7_go = null;
    this.noMonster1_7_sp = null;
    this.lockMonster1_7_sp = null;
    this.MonsterIcon1_7_inicon = null;
    this.power2_2_txt = null;
    this.MonsterIcon2_1_go = null;
    this.noMonster2_1_sp = null;
    this.lockMonster2_1_sp = null;
    this.MonsterIcon2_1_inicon = null;
    this.MonsterIcon2_2_go = null;
    this.noMonster2_2_sp = null;
    this.lockMonster2_2_sp = null;
    this.MonsterIcon2_2_inicon = null;
    this.MonsterIcon2_3_go = null;
    this.noMonster2_3_sp = null;
    this.lockMonster2_3_sp = null;
    this.MonsterIcon2_3_inicon = null;
    this.MonsterIcon2_4_go = null;
    this.noMonster2_4_sp = null;
    this.lockMonster2_4_sp = null;
    this.MonsterIcon2_4_inicon = null;
    this.MonsterIcon2_5_go = null;
    this.noMonster2_5_sp = null;
    this.lockMonster2_5_sp = null;
    this.MonsterIcon2_5_inicon = null;
    this.MonsterIcon2_6_go = null;
    this.noMonster2_6_sp = null;
    this.lockMonster2_6_sp = null;
    this.MonsterIcon2_6_inicon = null;
    this.MonsterIcon2_7_go = null;
    this.noMonster2_7_sp = null;
    this.lockMonster2_7_sp = null;
    this.MonsterIcon2_7_inicon = null;
    this.MonsterIcon_sp = null;
    this.ServerName2_txt = null;
    this.LV2_txt = null;
    this.Name2_txt = null;
    // The five root-level references are cleared last, as they were looked up last.
    this.content1_txt = null;
    this.content2_txt = null;
    this.FightingBtn_sp = null;
    this.minAre_go = null;
    this.maxAre_go = null;
  }
}
