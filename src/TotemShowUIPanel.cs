using UnityEngine;

/// <summary>
/// Keeps references to the widgets of one prefab view and nothing else. OnAwake fills each field by
/// looking up a fixed child path under mTransform, and OnDestroy sets each field back to null. Code
/// that reads these fields must therefore run after OnAwake and before OnDestroy, or it will see
/// null.
/// </summary>
public class TotemShowUIPanel : UI.PanelBase {
    /// <summary>
    /// HideInInspector keeps these public fields out of the Unity Inspector. Whatever a field might
    /// hold from the editor, OnAwake overwrites it with the result of a path lookup, so the
    /// hierarchy paths, not Inspector wiring, decide what each field points to.
    /// </summary>
    [HideInInspector]
    public UISprite totemname_sp;

    [HideInInspector]
    public UILabel totemName_txt;

    [HideInInspector]
    public GameObject growUpbtn_go;

    /// <summary>
    /// GrowUpBtnNotify_go is looked up as a child of growUpbtn_go, so moving it elsewhere in the
    /// prefab means changing its path in OnAwake as well.
    /// </summary>
    [HideInInspector]
    public GameObject GrowUpBtnNotify_go;

    [HideInInspector]
    public UISprite totemItem_sp;

    [HideInInspector]
    public GameObject Rune_go;

    [HideInInspector]
    public GameObject Left_go;

    /// <summary>
    /// Slots 1, 3 and 5 live under Rune_go/Left_go. Each slot is a group of five fields (container,
    /// icon sprite, label, quality sprite, notify object) whose paths all start with the slot's
    /// container path, for example Rune_go/Left_go/runeItem1_go/runeIcon1_sp.
    /// </summary>
    [HideInInspector]
    public GameObject runeItem1_go;

    [HideInInspector]
    public UISprite runeIcon1_sp;

    [HideInInspector]
    public UILabel runeIcon1_txt;

    [HideInInspector]
    public UISprite runeIconQuality1_sp;

    [HideInInspector]
    public GameObject runeIcon1Notify_go;

    [HideInInspector]
    public GameObject runeItem3_go;

    [HideInInspector]
    public UISprite runeIcon3_sp;

    [HideInInspector]
    public UILabel runeIcon3_txt;

    [HideInInspector]
    public UISprite runeIconQuality3_sp;

    [HideInInspector]
    public GameObject runeIcon3Notify_go;

    [HideInInspector]
    public GameObject runeItem5_go;

    [HideInInspector]
    public UISprite runeIcon5_sp;

    [HideInInspector]
    public UILabel runeIcon5_txt;

    [HideInInspector]
    public UISprite runeIconQuality5_sp;

    [HideInInspector]
    public GameObject runeIcon5Notify_go;

    [HideInInspector]
    public GameObject Right_go;

    /// <summary>
    /// Slots 2, 4 and 6 follow the same five-field pattern under Rune_go/Right_go. The left side
    /// therefore holds the odd numbers and the right side the even numbers, rather than 1 to 3 and
    /// 4 to 6.
    /// </summary>
    [HideInInspector]
    public GameObject runeItem2_go;

    [HideInInspector]
    public UISprite runeIcon2_sp;

    [HideInInspector]
    public UILabel runeIcon2_txt;

    [HideInInspector]
    public UISprite runeIconQuality2_sp;

    [HideInInspector]
    public GameObject runeIcon2Notify_go;

    [HideInInspector]
    public GameObject runeItem4_go;

    [HideInInspector]
    public UISprite runeIcon4_sp;

    [HideInInspector]
    public UILabel runeIcon4_txt;

    [HideInInspector]
    public UISprite runeIconQuality4_sp;

    [HideInInspector]
    public GameObject runeIcon4Notify_go;

    [HideInInspector]
    public GameObject runeItem6_go;

    [HideInInspector]
    public UISprite runeIcon6_sp;

    [HideInInspector]
    public UILabel runeIcon6_txt;

    [HideInInspector]
    public UISprite runeIconQuality6_sp;

    [HideInInspector]
    public GameObject runeIcon6Notify_go;

    /// <summary>
    /// left_go and right_go differ from Left_go and Right_go only by case. C# treats them as
    /// separate fields, and these two come from the totemGrd subtree, not from Rune_go.
    /// </summary>
    [HideInInspector]
    public GameObject left_go;

    [HideInInspector]
    public GameObject right_go;

    [HideInInspector]
    public GameObject totemPn_go;

    /// <summary>
    /// totem_pn is the UIPanel component on a child of totemPn_go, and totemgrd_go sits one level
    /// below it, so these three fields describe a single nested chain.
    /// </summary>
    [HideInInspector]
    public UIPanel totem_pn;

    [HideInInspector]
    public GameObject totemgrd_go;

    [HideInInspector]
    public GameObject help_go;

    [HideInInspector]
    public GameObject runeShop_go;

    [HideInInspector]
    public GameObject NotifyRuneShop_go;

    /// <summary>
    /// Right_pn is a UIPanel component. tween_go below it is the parent of both the property block
    /// (Prop_go) and the effect block (effect_go).
    /// </summary>
    [HideInInspector]
    public UIPanel Right_pn;

    [HideInInspector]
    public GameObject tween_go;

    /// <summary>
    /// Prop_go holds two property blocks, NormalPro_go and SuitPro_go; each has its own labels and
    /// a group of four child objects.
    /// </summary>
    [HideInInspector]
    public GameObject Prop_go;

    [HideInInspector]
    public GameObject PropBg_go;

    [HideInInspector]
    public GameObject NormalPro_go;

    [HideInInspector]
    public UILabel normalType_txt;

    [HideInInspector]
    public UILabel normalNum_txt;

    [HideInInspector]
    public UILabel normalUp_txt;

    /// <summary>
    /// normalJianTou_go is the parent of JianTou1_go through JianTou4_go, and each of those four
    /// fields references one of its children.
    /// </summary>
    [HideInInspector]
    public GameObject normalJianTou_go;

    [HideInInspector]
    public GameObject JianTou1_go;

    [HideInInspector]
    public GameObject JianTou2_go;

    [HideInInspector]
    public GameObject JianTou3_go;

    [HideInInspector]
    public GameObject JianTou4_go;

    [HideInInspector]
    public GameObject SuitPro_go;

    [HideInInspector]
    public UILabel suit_txt;

    [HideInInspector]
    public UILabel suitNext_txt;

    /// <summary>
    /// suitJianTou_go mirrors normalJianTou_go and parents SuitJiantou1_go through SuitJiantou4_go.
    /// These four names use a lower-case t, unlike JianTou in the normal block, and the paths must
    /// match that spelling exactly.
    /// </summary>
    [HideInInspector]
    public GameObject suitJianTou_go;

    [HideInInspector]
    public GameObject SuitJiantou1_go;

    [HideInInspector]
    public GameObject SuitJiantou2_go;

    [HideInInspector]
    public GameObject SuitJiantou3_go;

    [HideInInspector]
    public GameObject SuitJiantou4_go;

    /// <summary>
    /// effect_go holds a background, the totemEffect_go block with the level label, and the
    /// effectTxt_pn panel with its grid.
    /// </summary>
    [HideInInspector]
    public GameObject effect_go;

    [HideInInspector]
    public GameObject effectBg_go;

    [HideInInspector]
    public GameObject totemEffect_go;

    [HideInInspector]
    public UILabel effectLevel_txt;

    [HideInInspector]
    public GameObject effectLv_go;

    [HideInInspector]
    public UIPanel effectTxt_pn;

    /// <summary>
    /// effectTxt_grd is a UIGrid component found under the effectTxt_pn panel. If that node exists
    /// without a UIGrid, the field ends up null rather than raising an error.
    /// </summary>
    [HideInInspector]
    public UIGrid effectTxt_grd;

    /// <summary>
    /// choicePage_go groups two pages, each with one choice child, plus btnLeft_go and btnRight_go;
    /// all seven fields come from the choicePage_go subtree.
    /// </summary>
    [HideInInspector]
    public GameObject choicePage_go;

    [HideInInspector]
    public GameObject Page1_go;

    [HideInInspector]
    public GameObject choice1_go;

    [HideInInspector]
    public GameObject Page2_go;

    [HideInInspector]
    public GameObject choice2_go;

    [HideInInspector]
    public GameObject btnLeft_go;

    [HideInInspector]
    public GameObject btnRight_go;

    [HideInInspector]
    public GameObject effectDizuo_go;

    /// <summary>
    /// Resolves the widget fields from mTransform using slash-separated paths relative to it. Each
    /// field gets its own Find call, so every call walks the hierarchy again from mTransform.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        // The base call runs before any lookup. mTransform is inherited from UI.PanelBase, and
        // every Find below is relative to it.
        base.OnAwake(viewGO);
        // Transform.Find returns null for a path that does not exist, so a renamed or moved node
        // makes the GetComponent call here throw NullReferenceException. If the node exists but
        // has no UISprite, GetComponent returns null and the field is left null without an error.
        totemname_sp = mTransform.Find("totemname_sp").GetComponent<UISprite>();
        totemName_txt = mTransform.Find("totemname_sp/totemName_txt").GetComponent<UILabel>();
        // Lines ending in .gameObject fail the same way on a missing path: they throw
        // NullReferenceException during OnAwake and leave every later field unassigned.
        growUpbtn_go = mTransform.Find("growUpbtn_go").gameObject;
        GrowUpBtnNotify_go = mTransform.Find("growUpbtn_go/GrowUpBtnNotify_go").gameObject;
        totemItem_sp = mTransform.Find("totemItem_sp").GetComponent<UISprite>();
        Rune_go = mTransform.Find("Rune_go").gameObject;
        Left_go = mTransform.Find("Rune_go/Left_go").gameObject;
        // Each path repeats its full parent chain, so renaming an intermediate node such as
        // Left_go means editing every path that passes through it.
        runeItem1_go = mTransform.Find("Rune_go/Left_go/runeItem1_go").gameObject;
        runeIcon1_sp = mTransform.Find("Rune_go/Left_go/runeItem1_go/runeIcon1_sp").GetComponent<UISprite>();
        runeIcon1_txt = mTransform.Find("Rune_go/Left_go/runeItem1_go/runeIcon1_txt").GetComponent<UILabel>();
        runeIconQuality1_sp = mTransform.Find("Rune_go/Left_go/runeItem1_go/runeIconQuality1_sp").GetComponent<UISprite>();
        runeIcon1Notify_go = mTransform.Find("Rune_go/Left_go/runeItem1_go/runeIcon1Notify_go").gameObject;
        runeItem3_go = mTransform.Find("Rune_go/Left_go/runeItem3_go").gameObject;
        runeIcon3_sp = mTransform.Find("Rune_go/Left_go/runeItem3_go/runeIcon3_sp").GetComponent<UISprite>();
        runeIcon3_txt = mTransform.Find("Rune_go/Left_go/runeItem3_go/runeIcon3_txt").GetComponent<UILabel>();
        runeIconQuality3_sp = mTransform.Find("Rune_go/Left_go/runeItem3_go/runeIconQuality3_sp").GetComponent<UISprite>();
        runeIcon3Notify_go = mTransform.Find("Rune_go/Left_go/runeItem3_go/runeIcon3Notify_go").gameObject;
        runeItem5_go = mTransform.Find("Rune_go/Left_go/runeItem5_go").gameObject;
        runeIcon5_sp = mTransform.Find("Rune_go/Left_go/runeItem5_go/runeIcon5_sp").GetComponent<UISprite>();
        runeIcon5_txt = mTransform.Find("Rune_go/Left_go/runeItem5_go/runeIcon5_txt").GetComponent<UILabel>();
        runeIconQuality5_sp = mTransform.Find("Rune_go/Left_go/runeItem5_go/runeIconQuality5_sp").GetComponent<UISprite>();
        runeIcon5Notify_go = mTransform.Find("Rune_go/Left_go/runeItem5_go/runeIcon5Notify_go").gameObject;
        Right_go = mTransform.Find("Rune_go/Right_go").gameObject;
        runeItem2_go = mTransform.Find("Rune_go/Right_go/runeItem2_go").gameObject;
        runeIcon2_sp = mTransform.Find("Rune_go/Right_go/runeItem2_go/runeIcon2_sp").GetComponent<UISprite>();
        runeIcon2_txt = mTransform.Find("Rune_go/Right_go/runeItem2_go/runeIcon2_txt").GetComponent<UILabel>();
        runeIconQuality2_sp = mTransform.Find("Rune_go/Right_go/runeItem2_go/runeIconQuality2_sp").GetComponent<UISprite>();
        runeIcon2Notify_go = mTransform.Find("Rune_go/Right_go/runeItem2_go/runeIcon2Notify_go").gameObject;
        runeItem4_go = mTransform.Find("Rune_go/Right_go/runeItem4_go").gameObject;
        runeIcon4_sp = mTransform.Find("Rune_go/Right_go/runeItem4_go/runeIcon4_sp").GetComponent<UISprite>();
        runeIcon4_txt = mTransform.Find("Rune_go/Right_go/runeItem4_go/runeIcon4_txt").GetComponent<UILabel>();
        runeIconQuality4_sp = mTransform.Find("Rune_go/Right_go/runeItem4_go/runeIconQuality4_sp").GetComponent<UISprite>();
        runeIcon4Notify_go = mTransform.Find("Rune_go/Right_go/runeItem4_go/runeIcon4Notify_go").gameObject;
        runeItem6_go = mTransform.Find("Rune_go/Right_go/runeItem6_go").gameObject;
        runeIcon6_sp = mTransform.Find("Rune_go/Right_go/runeItem6_go/runeIcon6_sp").GetComponent<UISprite>();
        runeIcon6_txt = mTransform.Find("Rune_go/Right_go/runeItem6_go/runeIcon6_txt").GetComponent<UILabel>();
        runeIconQuality6_sp = mTransform.Find("Rune_go/Right_go/runeItem6_go/runeIconQuality6_sp").GetComponent<UISprite>();
        runeIcon6Notify_go = mTransform.Find("Rune_go/Right_go/runeItem6_go/runeIcon6Notify_go").gameObject;
        // The totemGrd node itself has no field; only its children are kept.
        left_go = mTransform.Find("totemGrd/left_go").gameObject;
        right_go = mTransform.Find("totemGrd/right_go").gameObject;
        totemPn_go = mTransform.Find("totemGrd/totemPn_go").gameObject;
        totem_pn = mTransform.Find("totemGrd/totemPn_go/totem_pn").GetComponent<UIPanel>();
        totemgrd_go = mTransform.Find("totemGrd/totemPn_go/totem_pn/totemgrd_go").gameObject;
        // help_go, runeShop_go and effectDizuo_go are direct children of mTransform, one level
        // deep.
        help_go = mTransform.Find("help_go").gameObject;
        runeShop_go = mTransform.Find("runeShop_go").gameObject;
        NotifyRuneShop_go = mTransform.Find("runeShop_go/NotifyRuneShop_go").gameObject;
        Right_go = mTransform.Find("Right_go").gameObject;
        Right_pn = mTransform.Find("Right_go/Right_pn").GetComponent<UIPanel>();
        // Every field from here through effectTxt_grd lies under Right_go/Right_pn/tween_go, so
        // renaming any of those three nodes touches all of these paths.
        tween_go = mTransform.Find("Right_go/Right_pn/tween_go").gameObject;
        Prop_go = mTransform.Find("Right_go/Right_pn/tween_go/Prop_go").gameObject;
        PropBg_go = mTransform.Find("Right_go/Right_pn/tween_go/Prop_go/PropBg_go").gameObject;
        NormalPro_go = mTransform.Find("Right_go/Right_pn/tween_go/Prop_go/NormalPro_go").gameObject;
        normalType_txt = mTransform.Find("Right_go/Right_pn/tween_go/Prop_go/NormalPro_go/normalType_txt").GetComponent<UILabel>();
        normalNum_txt = mTransform.Find("Right_go/Right_pn/tween_go/Prop_go/NormalPro_go/normalNum_txt").GetComponent<UILabel>();
        normalUp_txt = mTransform.Find("Right_go/Right_pn/tween_go/Prop_go/NormalPro_go/normalUp_txt").GetComponent<UILabel>();
        normalJianTou_go = mTransform.Find("Right_go/Right_pn/tween_go/Prop_go/NormalPro_go/normalJianTou_go").gameObject;
        JianTou1_go = mTransform.Find("Right_go/Right_pn/tween_go/Prop_go/NormalPro_go/normalJianTou_go/JianTou1_go").gameObject;
        JianTou2_go = mTransform.Find("Right_go/Right_pn/tween_go/Prop_go/NormalPro_go/normalJianTou_go/JianTou2_go").gameObject;
        JianTou3_go = mTransform.Find("Right_go/Right_pn/tween_go/Prop_go/NormalPro_go/normalJianTou_go/JianTou3_go").gameObject;
        JianTou4_go = mTransform.Find("Right_go/Right_pn/tween_go/Prop_go/NormalPro_go/normalJianTou_go/JianTou4_go").gameObject;
        SuitPro_go = mTransform.Find("Right_go/Right_pn/tween_go/Prop_go/SuitPro_go").gameObject;
        suit_txt = mTransform.Find("Right_go/Right_pn/tween_go/Prop_go/SuitPro_go/suit_txt").GetComponent<UILabel>();
        suitNext_txt = mTransform.Find("Right_go/Right_pn/tween_go/Prop_go/SuitPro_go/suitNext_txt").GetComponent<UILabel>();
        suitJianTou_go = mTransform.Find("Right_go/Right_pn/tween_go/Prop_go/SuitPro_go/suitJianTou_go").gameObject;
        SuitJiantou1_go = mTransform.Find("Right_go/Right_pn/tween_go/Prop_go/SuitPro_go/suitJianTou_go/SuitJiantou1_go").gameObject;
        SuitJiantou2_go = mTransform.Find("Right_go/Right_pn/tween_go/Prop_go/SuitPro_go/suitJianTou_go/SuitJiantou2_go").gameObject;
        SuitJiantou3_go = mTransform.Find("Right_go/Right_pn/tween_go/Prop_go/SuitPro_go/suitJianTou_go/SuitJiantou3_go").gameObject;
        SuitJiantou4_go = mTransform.Find("Right_go/Right_pn/tween_go/Prop_go/SuitPro_go/suitJianTou_go/SuitJiantou4_go").gameObject;
        effect_go = mTransform.Find("Right_go/Right_pn/tween_go/effect_go").gameObject;
        effectBg_go = mTransform.Find("Right_go/Right_pn/tween_go/effect_go/effectBg_go").gameObject;
        totemEffect_go = mTransform.Find("Right_go/Right_pn/tween_go/effect_go/totemEffect_go").gameObject;
        effectLevel_txt = mTransform.Find("Right_go/Right_pn/tween_go/effect_go/totemEffect_go/effectLevel_txt").GetComponent<UILabel>();
        // effectLv_go is a child of the node that carries the effectLevel_txt label, not a sibling
        // of it.
        effectLv_go = mTransform.Find("Right_go/Right_pn/tween_go/effect_go/totemEffect_go/effectLevel_txt/effectLv_go").gameObject;
        effectTxt_pn = mTransform.Find("Right_go/Right_pn/tween_go/effect_go/effectTxt_pn").GetComponent<UIPanel>();
        effectTxt_grd = mTransform.Find("Right_go/Right_pn/tween_go/effect_go/effectTxt_pn/effectTxt_grd").GetComponent<UIGrid>();
        // The choice page nodes hang directly off mTransform, separate from the Right_go subtree
        // above.
        choicePage_go = mTransform.Find("choicePage_go").gameObject;
        Page1_go = mTransform.Find("choicePage_go/Page1_go").gameObject;
        choice1_go = mTransform.Find("choicePage_go/Page1_go/choice1_go").gameObject;
        Page2_go = mTransform.Find("choicePage_go/Page2_go").gameObject;
        choice2_go = mTransform.Find("choicePage_go/Page2_go/choice2_go").gameObject;
        btnLeft_go = mTransform.Find("choicePage_go/btnLeft_go").gameObject;
        btnRight_go = mTransform.Find("choicePage_go/btnRight_go").gameObject;
        effectDizuo_go = mTransform.Find("effectDizuo_go").gameObject;
    }
    /// <summary>
    /// Drops the panel's references to its widgets after the base cleanup. It only nulls fields and
    /// does not destroy or deactivate any GameObject.
    /// </summary>
    public override void OnDestroy()
    {
		base.OnDestroy();
		// Nulling the fields means this panel no longer references the Unity objects and
		// components it looked up. Any later use of a field then fails with a
		// NullReferenceException instead of reaching an object that may already be destroyed.
		totemname_sp = null;
		totemName_txt = null;
		growUpbtn_go = null;
		GrowUpBtnNotify_go = null;
		totemItem_sp = null;
		Rune_go = null;
		Left_go = null;
		runeItem1_go = null;
		runeIcon1_sp = null;
		runeIcon1_txt = null;
		runeIconQuality1_sp = null;
		runeIcon1Notify_go = null;
		runeItem3_go = null;
		runeIcon3_sp = null;
		runeIcon3_txt = null;
		runeIconQuality3_sp = null;
		runeIcon3Notify_go = null;
		runeItem5_go = null;
		runeIcon5_sp = null;
		runeIcon5_txt = null;
		runeIconQuality5_sp = null;
		runeIcon5Notify_go = null;
		Right_go = null;
		runeItem2_go = null;
		runeIcon2_sp = null;
		runeIcon2_txt = null;
		runeIconQuality2_sp = null;
		runeIcon2Notify_go = null;
		runeItem4_go = null;
		runeIcon4_sp = null;
		runeIcon4_txt = null;
		runeIconQuality4_sp = null;
		runeIcon4Notify_go = null;
		runeItem6_go = null;
		runeIcon6_sp = null;
		runeIcon6_txt = null;
		runeIconQuality6_sp = null;
		runeIcon6Notify_go = null;
		left_go = null;
		right_go = null;
		totemPn_go = null;
		totem_pn = null;
		totemgrd_go = null;
		help_go = null;
		runeShop_go = null;
		NotifyRuneShop_go = null;
		Right_go = null;
		Right_pn = null;
		tween_go = null;
		Prop_go = null;
		PropBg_go = null;
		NormalPro_go = null;
		normalType_txt = null;
		normalNum_txt = null;
		normalUp_txt = null;
		normalJianTou_go = null;
		JianTou1_go = null;
		JianTou2_go = null;
		JianTou3_go = null;
		JianTou4_go = null;
		SuitPro_go = null;
		suit_txt = null;
		suitNext_txt = null;
		suitJianTou_go = null;
		SuitJiantou1_go = null;
		SuitJiantou2_go = null;
		SuitJiantou3_go = null;
		SuitJiantou4_go = null;
		effect_go = null;
		effectBg_go = null;
		totemEffect_go = null;
		effectLevel_txt = null;
		effectLv_go = null;
		effectTxt_pn = null;
		effectTxt_grd = null;
		// Keep this list in step with OnAwake: a field added there but not here stays referenced
		// after OnDestroy. The clearing order follows the assignment order in OnAwake, which makes
		// the two lists easy to compare.
		choicePage_go = null;
		Page1_go = null;
		choice1_go = null;
		Page2_go = null;
		choice2_go = null;
		btnLeft_go = null;
		btnRight_go = null;
		effectDizuo_go = null;
    }
}
