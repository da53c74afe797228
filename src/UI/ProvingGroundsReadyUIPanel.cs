/*
 * Looks up about 140 child widgets and objects of a panel's view hierarchy by fixed path and keeps
 * them in public fields, then clears those fields when the panel is torn down. OnAwake must run
 * before any field is read, because every field is filled there, after the base class has handled
 * the view object. The fields cover twelve hero slots in a scrolling grid, four monster slots,
 * several buttons, labels and two reward icons. OnDestroy runs the base teardown and then sets
 * each of the same fields back to null.
 */
using UnityEngine;
namespace UI{
	/// <summary>
	/// Panel view class derived from UI.PanelBase that only holds widget references. It has no
	/// behaviour of its own beyond the OnAwake and OnDestroy overrides. Other code reads and drives
	/// the public fields, so every path string in OnAwake must keep matching the names in the view
	/// hierarchy for those references to exist.
	/// </summary>
	public class ProvingGroundsReadyUIPanel : UI.PanelBase
	{
		/// <summary>
		/// Each field below is public but carries HideInInspector, so it does not appear in the
		/// Inspector for manual assignment. Any value it held before OnAwake is overwritten there
		/// by a path lookup. power_txt is found directly under the panel root, not under "bg".
		/// </summary>
		[HideInInspector]
		public UILabel power_txt;
		[HideInInspector]
		public UIPanel GridScrollView_pn;
		/// <summary>
		/// Grid_go is the container under GridScrollView_pn that holds the three group objects
		/// heros1, heros2 and heros3. Each group in turn holds four hero items.
		/// </summary>
		[HideInInspector]
		public GameObject Grid_go;
		/// <summary>
		/// HeroItem1_go is the root object of the first of twelve hero slots. Each slot n has nine
		/// fields: the item object, its HPbg sprite, four sprites nested under that HPbg (hp, mp,
		/// select, Lose), an icon widget, and two effect objects.
		/// </summary>
		[HideInInspector]
		public GameObject HeroItem1_go;
		/// <summary>
		/// The two Effect objects of a slot, mp and hp, are direct children of the slot's item
		/// object, not of the HPbg sprite. They are held as GameObject rather than as any
		/// component.
		/// </summary>
		[HideInInspector]
		public GameObject HeroItem1Effect_mp_go;
		/// <summary>
		/// heroHPbg1_sp is the parent of herohp1_sp, heromp1_sp, heroselect1_sp and heroLose1_sp in
		/// the hierarchy. Moving or renaming this sprite therefore breaks the lookup of all four of
		/// its children, not just its own.
		/// </summary>
		[HideInInspector]
		public UISprite heroHPbg1_sp;
		[HideInInspector]
		public UISprite herohp1_sp;
		[HideInInspector]
		public UISprite heromp1_sp;
		[HideInInspector]
		public UISprite heroselect1_sp;
		[HideInInspector]
		public UISprite heroLose1_sp;
		/// <summary>
		/// The icon of each slot is typed as UIWidget, the general widget type, instead of UISprite
		/// or UILabel. Only the shared widget members are reachable through this field without a
		/// cast.
		/// </summary>
		[HideInInspector]
		public UIWidget HeroIcon1_inicon;
		[HideInInspector]
		public GameObject HeroItem1Effect_hp_go;
		/// <summary>
		/// Slot 2 declares its fields in a different order than slot 1, for example heroLose2_sp
		/// before herohp2_sp. Field order carries no meaning here, because each field is assigned
		/// by its own independent path lookup.
		/// </summary>
		[HideInInspector]
		public GameObject HeroItem2_go;
		[HideInInspector]
		public UISprite heroHPbg2_sp;
		[HideInInspector]
		public UISprite heroLose2_sp;
		[HideInInspector]
		public UISprite herohp2_sp;
		[HideInInspector]
		public UISprite heromp2_sp;
		[HideInInspector]
		public UISprite heroselect2_sp;
		[HideInInspector]
		public UIWidget HeroIcon2_inicon;
		[HideInInspector]
		public GameObject HeroItem2Effect_hp_go;
		[HideInInspector]
		public GameObject HeroItem2Effect_mp_go;
		[HideInInspector]
		public GameObject HeroItem3_go;
		[HideInInspector]
		public UISprite heroHPbg3_sp;
		[HideInInspector]
		public UISprite herohp3_sp;
		[HideInInspector]
		public UISprite heromp3_sp;
		[HideInInspector]
		public UISprite heroselect3_sp;
		[HideInInspector]
		public UISprite heroLose3_sp;
		[HideInInspector]
		public UIWidget HeroIcon3_inicon;
		[HideInInspector]
		public GameObject HeroItem3Effect_mp_go;
		[HideInInspector]
		public GameObject HeroItem3Effect_hp_go;
		/// <summary>
		/// Slot 4 is the last slot under the heros1 group. Slots 1 to 4 all resolve through
		/// "Grid_go/heros1/".
		/// </summary>
		[HideInInspector]
		public GameObject HeroItem4_go;
		[HideInInspector]
		public UISprite heroHPbg4_sp;
		[HideInInspector]
		public UISprite herohp4_sp;
		[HideInInspector]
		public UISprite heromp4_sp;
		[HideInInspector]
		public UISprite heroselect4_sp;
		[HideInInspector]
		public UISprite heroLose4_sp;
		[HideInInspector]
		public UIWidget HeroIcon4_inicon;
		[HideInInspector]
		public GameObject HeroItem4Effect_hp_go;
		[HideInInspector]
		public GameObject HeroItem4Effect_mp_go;
		/// <summary>
		/// Slot 5 starts the heros2 group. The group for slot n is heros((n-1)/4+1) with integer
		/// division. For example, slot 7 gives (7-1)/4+1 = 2, so its path goes through heros2.
		/// </summary>
		[HideInInspector]
		public GameObject HeroItem5_go;
		[HideInInspector]
		public UISprite heroHPbg5_sp;
		[HideInInspector]
		public UISprite herohp5_sp;
		[HideInInspector]
		public UISprite heromp5_sp;
		[HideInInspector]
		public UISprite heroselect5_sp;
		[HideInInspector]
		public UISprite heroLose5_sp;
		[HideInInspector]
		public UIWidget HeroIcon5_inicon;
		[HideInInspector]
		public GameObject HeroItem5Effect_mp_go;
		[HideInInspector]
		public GameObject HeroItem5Effect_hp_go;
		[HideInInspector]
		public GameObject HeroItem6_go;
		[HideInInspector]
		public UISprite heroHPbg6_sp;
		[HideInInspector]
		public UISprite herohp6_sp;
		[HideInInspector]
		public UISprite heromp6_sp;
		[HideInInspector]
		public UISprite heroselect6_sp;
		[HideInInspector]
		public UISprite heroLose6_sp;
		[HideInInspector]
		public UIWidget HeroIcon6_inicon;
		[HideInInspector]
		public GameObject HeroItem6Effect_hp_go;
		[HideInInspector]
		public GameObject HeroItem6Effect_mp_go;
		[HideInInspector]
		public GameObject HeroItem7_go;
		[HideInInspector]
		public UISprite heroHPbg7_sp;
		[HideInInspector]
		public UISprite herohp7_sp;
		[HideInInspector]
		public UISprite heromp7_sp;
		[HideInInspector]
		public UISprite heroselect7_sp;
		[HideInInspector]
		public UISprite heroLose7_sp;
		[HideInInspector]
		public UIWidget HeroIcon7_inicon;
		[HideInInspector]
		public GameObject HeroItem7Effect_mp_go;
		[HideInInspector]
		public GameObject HeroItem7Effect_hp_go;
		[HideInInspector]
		public GameObject HeroItem8_go;
		[HideInInspector]
		public UISprite heroHPbg8_sp;
		[HideInInspector]
		public UISprite herohp8_sp;
		[HideInInspector]
		public UISprite heromp8_sp;
		[HideInInspector]
		public UISprite heroselect8_sp;
		[HideInInspector]
		public UISprite heroLose8_sp;
		[HideInInspector]
		public UIWidget HeroIcon8_inicon;
		[HideInInspector]
		public GameObject HeroItem8Effect_hp_go;
		[HideInInspector]
		public GameObject HeroItem8Effect_mp_go;
		/// <summary>
		/// Slot 9 starts the heros3 group. By the same rule, slot 9 gives (9-1)/4+1 = 3.
		/// </summary>
		[HideInInspector]
		public GameObject HeroItem9_go;
		[HideInInspector]
		public UISprite heroHPbg9_sp;
		[HideInInspector]
		public UISprite herohp9_sp;
		[HideInInspector]
		public UISprite heromp9_sp;
		[HideInInspector]
		public UISprite heroselect9_sp;
		[HideInInspector]
		public UISprite heroLose9_sp;
		[HideInInspector]
		public UIWidget HeroIcon9_inicon;
		[HideInInspector]
		public GameObject HeroItem9Effect_hp_go;
		[HideInInspector]
		public GameObject HeroItem9Effect_mp_go;
		[HideInInspector]
		public GameObject HeroItem10_go;
		[HideInInspector]
		public UISprite heroHPbg10_sp;
		[HideInInspector]
		public UISprite herohp10_sp;
		[HideInInspector]
		public UISprite heromp10_sp;
		[HideInInspector]
		public UISprite heroselect10_sp;
		[HideInInspector]
		public UISprite heroLose10_sp;
		[HideInInspector]
		public UIWidget HeroIcon10_inicon;
		[HideInInspector]
		public GameObject HeroItem10Effect_mp_go;
		[HideInInspector]
		public GameObject HeroItem10Effect_hp_go;
		[HideInInspector]
		public GameObject HeroItem11_go;
		[HideInInspector]
		public UISprite heroHPbg11_sp;
		[HideInInspector]
		public UISprite herohp11_sp;
		[HideInInspector]
		public UISprite heromp11_sp;
		[HideInInspector]
		public UISprite heroselect11_sp;
		[HideInInspector]
		public UISprite heroLose11_sp;
		[HideInInspector]
		public UIWidget HeroIcon11_inicon;
		[HideInInspector]
		public GameObject HeroItem11Effect_hp_go;
		[HideInInspector]
		public GameObject HeroItem11Effect_mp_go;
		/// <summary>
		/// Slot 12 is the last hero slot. No code here adds slots; a thirteenth slot would need new
		/// fields, a lookup line and a null assignment.
		/// </summary>
		[HideInInspector]
		public GameObject HeroItem12_go;
		[HideInInspector]
		public UISprite heroHPbg12_sp;
		[HideInInspector]
		public UISprite herohp12_sp;
		[HideInInspector]
		public UISprite heromp12_sp;
		[HideInInspector]
		public UISprite heroselect12_sp;
		[HideInInspector]
		public UISprite heroLose12_sp;
		[HideInInspector]
		public UIWidget HeroIcon12_inicon;
		[HideInInspector]
		public GameObject HeroItem12Effect_mp_go;
		[HideInInspector]
		public GameObject HeroItem12Effect_hp_go;
		/// <summary>
		/// scrollBar_scrollBar is a direct child of GridScrollView_pn and a sibling of Grid_go, not
		/// a child of the grid.
		/// </summary>
		[HideInInspector]
		public UIScrollBar scrollBar_scrollBar;
		[HideInInspector]
		public UILabel title_txt;
		/// <summary>
		/// The fighting button is held as a UISprite found under "bg". Any click handling would
		/// come from other components on that object; none is attached here.
		/// </summary>
		[HideInInspector]
		public UISprite FightingBtn_sp;
		/// <summary>
		/// Four monster slots follow, each with five fields: the item object, its HPbg sprite, hp
		/// and mp sprites nested under that HPbg, and an icon widget. Unlike hero slots, monster
		/// slots have no select, Lose or Effect fields.
		/// </summary>
		[HideInInspector]
		public GameObject MonsterItem1_go;
		[HideInInspector]
		public UISprite monsterHPbg1_sp;
		/// <summary>
		/// The capitalisation differs inside a monster slot: monsterHPbg starts in lower case,
		/// while Monsterhp and Monstermp start in upper case. The lookup paths use exactly these
		/// spellings, and Transform.Find matches names case-sensitively.
		/// </summary>
		[HideInInspector]
		public UISprite Monsterhp1_sp;
		[HideInInspector]
		public UISprite Monstermp1_sp;
		[HideInInspector]
		public UIWidget MonsterIcon1_inicon;
		[HideInInspector]
		public GameObject MonsterItem2_go;
		[HideInInspector]
		public UISprite monsterHPbg2_sp;
		[HideInInspector]
		public UISprite Monsterhp2_sp;
		[HideInInspector]
		public UISprite Monstermp2_sp;
		[HideInInspector]
		public UIWidget MonsterIcon2_inicon;
		[HideInInspector]
		public GameObject MonsterItem3_go;
		[HideInInspector]
		public UISprite monsterHPbg3_sp;
		[HideInInspector]
		public UISprite Monsterhp3_sp;
		[HideInInspector]
		public UISprite Monstermp3_sp;
		[HideInInspector]
		public UIWidget MonsterIcon3_inicon;
		[HideInInspector]
		public GameObject MonsterItem4_go;
		[HideInInspector]
		public UISprite monsterHPbg4_sp;
		[HideInInspector]
		public UISprite Monsterhp4_sp;
		[HideInInspector]
		public UISprite Monstermp4_sp;
		[HideInInspector]
		public UIWidget MonsterIcon4_inicon;
		/// <summary>
		/// HPBtn_sp and MPBtn_sp are sibling sprites directly under "bg". They are found by plain
		/// name like every other field.
		/// </summary>
		[HideInInspector]
		public UISprite HPBtn_sp;
		[HideInInspector]
		public UISprite MPBtn_sp;
		/// <summary>
		/// The two reward icons live under a child named "iconLable", spelled that way in the path.
		/// They are kept as bare GameObjects.
		/// </summary>
		[HideInInspector]
		public GameObject rewardIcon1_go;
		[HideInInspector]
		public GameObject rewardIcon2_go;
		/// <summary>
		/// peopleNum_txt and Shengyu_txt sit directly under the panel root. recommend_txt sits
		/// under a "power" child, which is separate from the power_txt label.
		/// </summary>
		[HideInInspector]
		public UILabel peopleNum_txt;
		[HideInInspector]
		public UILabel Shengyu_txt;
		[HideInInspector]
		public UILabel recommend_txt;

		/// <summary>
		/// Fills every field from the view hierarchy by slash-separated path relative to
		/// mTransform. Component fields use GetComponent on the found transform, and object fields
		/// take its gameObject. If a path does not match, Find returns null and the chained call
		/// throws a NullReferenceException, which stops OnAwake and leaves all later fields
		/// unassigned. If the object exists but lacks the component, GetComponent yields null and
		/// the field stays null without an exception.
		/// </summary>
		override public void OnAwake(GameObject viewGO) 
		{
			 // The base OnAwake receives viewGO before any lookup. mTransform, an inherited member
			 // used by every following line, is read only after this call returns.
			 base.OnAwake(viewGO);
			// A single-name path searches only the immediate children of mTransform, so power_txt
			// must be a direct child of the panel root.
			power_txt = mTransform.Find("power_txt").GetComponent<UILabel>();
			// The scroll view and everything inside it hang under "bg/heros". Each hero path
			// repeats that full prefix instead of reusing the GridScrollView_pn or Grid_go
			// references found just before.
			GridScrollView_pn = mTransform.Find("bg/heros/GridScrollView_pn").GetComponent<UIPanel>();
			Grid_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go").gameObject;
			// Slots 1 to 4 resolve under "Grid_go/heros1". Each slot first finds its item object
			// and then its children with longer paths from the same root. Each Find walks the
			// hierarchy again from mTransform.
			HeroItem1_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem1_go").gameObject;
			HeroItem1Effect_mp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem1_go/HeroItem1Effect_mp_go").gameObject;
			heroHPbg1_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem1_go/heroHPbg1_sp").GetComponent<UISprite>();
			// The hp, mp, select and Lose sprites resolve one level deeper, under the slot's HPbg
			// sprite. Their paths therefore contain both the item name and the HPbg name.
			herohp1_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem1_go/heroHPbg1_sp/herohp1_sp").GetComponent<UISprite>();
			heromp1_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem1_go/heroHPbg1_sp/heromp1_sp").GetComponent<UISprite>();
			heroselect1_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem1_go/heroHPbg1_sp/heroselect1_sp").GetComponent<UISprite>();
			heroLose1_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem1_go/heroHPbg1_sp/heroLose1_sp").GetComponent<UISprite>();
			// The icon and the two effect objects resolve directly under the item object, beside
			// the HPbg sprite rather than inside it.
			HeroIcon1_inicon = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem1_go/HeroIcon1_inicon").GetComponent<UIWidget>();
			HeroItem1Effect_hp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem1_go/HeroItem1Effect_hp_go").gameObject;
			// Slot 2 looks up heroLose2_sp before herohp2_sp, and its hp effect before its mp
			// effect. Swapping these lines changes nothing, since no lookup depends on an earlier
			// one.
			HeroItem2_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem2_go").gameObject;
			heroHPbg2_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem2_go/heroHPbg2_sp").GetComponent<UISprite>();
			heroLose2_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem2_go/heroHPbg2_sp/heroLose2_sp").GetComponent<UISprite>();
			herohp2_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem2_go/heroHPbg2_sp/herohp2_sp").GetComponent<UISprite>();
			heromp2_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem2_go/heroHPbg2_sp/heromp2_sp").GetComponent<UISprite>();
			heroselect2_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem2_go/heroHPbg2_sp/heroselect2_sp").GetComponent<UISprite>();
			HeroIcon2_inicon = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem2_go/HeroIcon2_inicon").GetComponent<UIWidget>();
			HeroItem2Effect_hp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem2_go/HeroItem2Effect_hp_go").gameObject;
			HeroItem2Effect_mp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem2_go/HeroItem2Effect_mp_go").gameObject;
			HeroItem3_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem3_go").gameObject;
			heroHPbg3_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem3_go/heroHPbg3_sp").GetComponent<UISprite>();
			herohp3_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem3_go/heroHPbg3_sp/herohp3_sp").GetComponent<UISprite>();
			heromp3_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem3_go/heroHPbg3_sp/heromp3_sp").GetComponent<UISprite>();
			heroselect3_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem3_go/heroHPbg3_sp/heroselect3_sp").GetComponent<UISprite>();
			heroLose3_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem3_go/heroHPbg3_sp/heroLose3_sp").GetComponent<UISprite>();
			HeroIcon3_inicon = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem3_go/HeroIcon3_inicon").GetComponent<UIWidget>();
			HeroItem3Effect_mp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem3_go/HeroItem3Effect_mp_go").gameObject;
			HeroItem3Effect_hp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem3_go/HeroItem3Effect_hp_go").gameObject;
			HeroItem4_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem4_go").gameObject;
			heroHPbg4_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem4_go/heroHPbg4_sp").GetComponent<UISprite>();
			herohp4_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem4_go/heroHPbg4_sp/herohp4_sp").GetComponent<UISprite>();
			heromp4_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem4_go/heroHPbg4_sp/heromp4_sp").GetComponent<UISprite>();
			heroselect4_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem4_go/heroHPbg4_sp/heroselect4_sp").GetComponent<UISprite>();
			heroLose4_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem4_go/heroHPbg4_sp/heroLose4_sp").GetComponent<UISprite>();
			HeroIcon4_inicon = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem4_go/HeroIcon4_inicon").GetComponent<UIWidget>();
			HeroItem4Effect_hp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem4_go/HeroItem4Effect_hp_go").gameObject;
			HeroItem4Effect_mp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros1/HeroItem4_go/HeroItem4Effect_mp_go").gameObject;
			// Slots 5 to 8 use the same nine-path pattern under "Grid_go/heros2". Only the group
			// name and the slot number in each name change.
			HeroItem5_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem5_go").gameObject;
			heroHPbg5_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem5_go/heroHPbg5_sp").GetComponent<UISprite>();
			herohp5_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem5_go/heroHPbg5_sp/herohp5_sp").GetComponent<UISprite>();
			heromp5_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem5_go/heroHPbg5_sp/heromp5_sp").GetComponent<UISprite>();
			heroselect5_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem5_go/heroHPbg5_sp/heroselect5_sp").GetComponent<UISprite>();
			heroLose5_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem5_go/heroHPbg5_sp/heroLose5_sp").GetComponent<UISprite>();
			HeroIcon5_inicon = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem5_go/HeroIcon5_inicon").GetComponent<UIWidget>();
			HeroItem5Effect_mp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem5_go/HeroItem5Effect_mp_go").gameObject;
			HeroItem5Effect_hp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem5_go/HeroItem5Effect_hp_go").gameObject;
			HeroItem6_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem6_go").gameObject;
			heroHPbg6_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem6_go/heroHPbg6_sp").GetComponent<UISprite>();
			herohp6_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem6_go/heroHPbg6_sp/herohp6_sp").GetComponent<UISprite>();
			heromp6_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem6_go/heroHPbg6_sp/heromp6_sp").GetComponent<UISprite>();
			heroselect6_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem6_go/heroHPbg6_sp/heroselect6_sp").GetComponent<UISprite>();
			heroLose6_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem6_go/heroHPbg6_sp/heroLose6_sp").GetComponent<UISprite>();
			HeroIcon6_inicon = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem6_go/HeroIcon6_inicon").GetComponent<UIWidget>();
			HeroItem6Effect_hp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem6_go/HeroItem6Effect_hp_go").gameObject;
			HeroItem6Effect_mp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem6_go/HeroItem6Effect_mp_go").gameObject;
			HeroItem7_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem7_go").gameObject;
			heroHPbg7_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem7_go/heroHPbg7_sp").GetComponent<UISprite>();
			herohp7_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem7_go/heroHPbg7_sp/herohp7_sp").GetComponent<UISprite>();
			heromp7_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem7_go/heroHPbg7_sp/heromp7_sp").GetComponent<UISprite>();
			heroselect7_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem7_go/heroHPbg7_sp/heroselect7_sp").GetComponent<UISprite>();
			heroLose7_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem7_go/heroHPbg7_sp/heroLose7_sp").GetComponent<UISprite>();
			HeroIcon7_inicon = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem7_go/HeroIcon7_inicon").GetComponent<UIWidget>();
			HeroItem7Effect_mp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem7_go/HeroItem7Effect_mp_go").gameObject;
			HeroItem7Effect_hp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem7_go/HeroItem7Effect_hp_go").gameObject;
			HeroItem8_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem8_go").gameObject;
			heroHPbg8_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem8_go/heroHPbg8_sp").GetComponent<UISprite>();
			herohp8_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem8_go/heroHPbg8_sp/herohp8_sp").GetComponent<UISprite>();
			heromp8_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem8_go/heroHPbg8_sp/heromp8_sp").GetComponent<UISprite>();
			heroselect8_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem8_go/heroHPbg8_sp/heroselect8_sp").GetComponent<UISprite>();
			heroLose8_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem8_go/heroHPbg8_sp/heroLose8_sp").GetComponent<UISprite>();
			HeroIcon8_inicon = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem8_go/HeroIcon8_inicon").GetComponent<UIWidget>();
			HeroItem8Effect_hp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem8_go/HeroItem8Effect_hp_go").gameObject;
			HeroItem8Effect_mp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros2/HeroItem8_go/HeroItem8Effect_mp_go").gameObject;
			// Slots 9 to 12 repeat the pattern under "Grid_go/heros3". For example, slot 10's hp
			// bar resolves to ".../heros3/HeroItem10_go/heroHPbg10_sp/herohp10_sp".
			HeroItem9_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem9_go").gameObject;
			heroHPbg9_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem9_go/heroHPbg9_sp").GetComponent<UISprite>();
			herohp9_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem9_go/heroHPbg9_sp/herohp9_sp").GetComponent<UISprite>();
			heromp9_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem9_go/heroHPbg9_sp/heromp9_sp").GetComponent<UISprite>();
			heroselect9_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem9_go/heroHPbg9_sp/heroselect9_sp").GetComponent<UISprite>();
			heroLose9_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem9_go/heroHPbg9_sp/heroLose9_sp").GetComponent<UISprite>();
			HeroIcon9_inicon = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem9_go/HeroIcon9_inicon").GetComponent<UIWidget>();
			HeroItem9Effect_hp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem9_go/HeroItem9Effect_hp_go").gameObject;
			HeroItem9Effect_mp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem9_go/HeroItem9Effect_mp_go").gameObject;
			HeroItem10_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem10_go").gameObject;
			heroHPbg10_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem10_go/heroHPbg10_sp").GetComponent<UISprite>();
			herohp10_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem10_go/heroHPbg10_sp/herohp10_sp").GetComponent<UISprite>();
			heromp10_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem10_go/heroHPbg10_sp/heromp10_sp").GetComponent<UISprite>();
			heroselect10_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem10_go/heroHPbg10_sp/heroselect10_sp").GetComponent<UISprite>();
			heroLose10_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem10_go/heroHPbg10_sp/heroLose10_sp").GetComponent<UISprite>();
			HeroIcon10_inicon = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem10_go/HeroIcon10_inicon").GetComponent<UIWidget>();
			HeroItem10Effect_mp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem10_go/HeroItem10Effect_mp_go").gameObject;
			HeroItem10Effect_hp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem10_go/HeroItem10Effect_hp_go").gameObject;
			HeroItem11_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem11_go").gameObject;
			heroHPbg11_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem11_go/heroHPbg11_sp").GetComponent<UISprite>();
			herohp11_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem11_go/heroHPbg11_sp/herohp11_sp").GetComponent<UISprite>();
			heromp11_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem11_go/heroHPbg11_sp/heromp11_sp").GetComponent<UISprite>();
			heroselect11_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem11_go/heroHPbg11_sp/heroselect11_sp").GetComponent<UISprite>();
			heroLose11_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem11_go/heroHPbg11_sp/heroLose11_sp").GetComponent<UISprite>();
			HeroIcon11_inicon = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem11_go/HeroIcon11_inicon").GetComponent<UIWidget>();
			HeroItem11Effect_hp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem11_go/HeroItem11Effect_hp_go").gameObject;
			HeroItem11Effect_mp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem11_go/HeroItem11Effect_mp_go").gameObject;
			HeroItem12_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem12_go").gameObject;
			heroHPbg12_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem12_go/heroHPbg12_sp").GetComponent<UISprite>();
			herohp12_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem12_go/heroHPbg12_sp/herohp12_sp").GetComponent<UISprite>();
			heromp12_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem12_go/heroHPbg12_sp/heromp12_sp").GetComponent<UISprite>();
			heroselect12_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem12_go/heroHPbg12_sp/heroselect12_sp").GetComponent<UISprite>();
			heroLose12_sp = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem12_go/heroHPbg12_sp/heroLose12_sp").GetComponent<UISprite>();
			HeroIcon12_inicon = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem12_go/HeroIcon12_inicon").GetComponent<UIWidget>();
			HeroItem12Effect_mp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem12_go/HeroItem12Effect_mp_go").gameObject;
			HeroItem12Effect_hp_go = mTransform.Find("bg/heros/GridScrollView_pn/Grid_go/heros3/HeroItem12_go/HeroItem12Effect_hp_go").gameObject;
			// The scroll bar path ends at GridScrollView_pn and not at Grid_go, which matches its
			// place as a sibling of the grid.
			scrollBar_scrollBar = mTransform.Find("bg/heros/GridScrollView_pn/scrollBar_scrollBar").GetComponent<UIScrollBar>();
			// The title label sits one level down, inside "bg/titlebg".
			title_txt = mTransform.Find("bg/titlebg/title_txt").GetComponent<UILabel>();
			FightingBtn_sp = mTransform.Find("bg/FightingBtn_sp").GetComponent<UISprite>();
			// Monster slots resolve under "bg/monsters" with no group level between the container
			// and the item, unlike hero slots.
			MonsterItem1_go = mTransform.Find("bg/monsters/MonsterItem1_go").gameObject;
			monsterHPbg1_sp = mTransform.Find("bg/monsters/MonsterItem1_go/monsterHPbg1_sp").GetComponent<UISprite>();
			// These two paths must keep the upper-case "Monster" spelling. Writing "monsterhp1_sp"
			// would make Find return null and throw at GetComponent.
			Monsterhp1_sp = mTransform.Find("bg/monsters/MonsterItem1_go/monsterHPbg1_sp/Monsterhp1_sp").GetComponent<UISprite>();
			Monstermp1_sp = mTransform.Find("bg/monsters/MonsterItem1_go/monsterHPbg1_sp/Monstermp1_sp").GetComponent<UISprite>();
			MonsterIcon1_inicon = mTransform.Find("bg/monsters/MonsterItem1_go/MonsterIcon1_inicon").GetComponent<UIWidget>();
			MonsterItem2_go = mTransform.Find("bg/monsters/MonsterItem2_go").gameObject;
			monsterHPbg2_sp = mTransform.Find("bg/monsters/MonsterItem2_go/monsterHPbg2_sp").GetComponent<UISprite>();
			Monsterhp2_sp = mTransform.Find("bg/monsters/MonsterItem2_go/monsterHPbg2_sp/Monsterhp2_sp").GetComponent<UISprite>();
			Monstermp2_sp = mTransform.Find("bg/monsters/MonsterItem2_go/monsterHPbg2_sp/Monstermp2_sp").GetComponent<UISprite>();
			MonsterIcon2_inicon = mTransform.Find("bg/monsters/MonsterItem2_go/MonsterIcon2_inicon").GetComponent<UIWidget>();
			MonsterItem3_go = mTransform.Find("bg/monsters/MonsterItem3_go").gameObject;
			monsterHPbg3_sp = mTransform.Find("bg/monsters/MonsterItem3_go/monsterHPbg3_sp").GetComponent<UISprite>();
			Monsterhp3_sp = mTransform.Find("bg/monsters/MonsterItem3_go/monsterHPbg3_sp/Monsterhp3_sp").GetComponent<UISprite>();
			Monstermp3_sp = mTransform.Find("bg/monsters/MonsterItem3_go/monsterHPbg3_sp/Monstermp3_sp").GetComponent<UISprite>();
			MonsterIcon3_inicon = mTransform.Find("bg/monsters/MonsterItem3_go/MonsterIcon3_inicon").GetComponent<UIWidget>();
			MonsterItem4_go = mTransform.Find("bg/monsters/MonsterItem4_go").gameObject;
			monsterHPbg4_sp = mTransform.Find("bg/monsters/MonsterItem4_go/monsterHPbg4_sp").GetComponent<UISprite>();
			Monsterhp4_sp = mTransform.Find("bg/monsters/MonsterItem4_go/monsterHPbg4_sp/Monsterhp4_sp").GetComponent<UISprite>();
			Monstermp4_sp = mTransform.Find("bg/monsters/MonsterItem4_go/monsterHPbg4_sp/Monstermp4_sp").GetComponent<UISprite>();
			MonsterIcon4_inicon = mTransform.Find("bg/monsters/MonsterItem4_go/MonsterIcon4_inicon").GetComponent<UIWidget>();
			// Both button sprites are direct children of "bg", found with two-segment paths.
			HPBtn_sp = mTransform.Find("bg/HPBtn_sp").GetComponent<UISprite>();
			MPBtn_sp = mTransform.Find("bg/MPBtn_sp").GetComponent<UISprite>();
			// The reward icons resolve outside "bg", under the root-level "iconLable" child.
			// Renaming that child requires changing both of these paths.
			rewardIcon1_go = mTransform.Find("iconLable/rewardIcon1_go").gameObject;
			rewardIcon2_go = mTransform.Find("iconLable/rewardIcon2_go").gameObject;
			peopleNum_txt = mTransform.Find("peopleNum_txt").GetComponent<UILabel>();
			Shengyu_txt = mTransform.Find("Shengyu_txt").GetComponent<UILabel>();
			// recommend_txt is the last lookup. A failure in any earlier path throws before it,
			// which leaves this field unset.
			recommend_txt = mTransform.Find("power/recommend_txt").GetComponent<UILabel>();
		}

		/// <summary>
		///销毁
		/// </summary>
		override public void OnDestroy()
		{
			// The base teardown runs first, while every field still holds its reference. After
			// that, the fields are cleared one by one.
			base.OnDestroy();
			// Setting each field to null drops this panel's references to the widgets and objects
			// found in OnAwake. Any read after OnDestroy returns null until OnAwake runs again.
			power_txt = null;
			GridScrollView_pn = null;
			Grid_go = null;
			// The hero slot fields are cleared in the same per-slot order that OnAwake assigns
			// them, nine per slot across twelve slots, 108 in all.
			HeroItem1_go = null;
			HeroItem1Effect_mp_go = null;
			heroHPbg1_sp = null;
			herohp1_sp = null;
			heromp1_sp = null;
			heroselect1_sp = null;
			heroLose1_sp = null;
			HeroIcon1_inicon = null;
			HeroItem1Effect_hp_go = null;
			HeroItem2_go = null;
			heroHPbg2_sp = null;
			heroLose2_sp = null;
			herohp2_sp = null;
			heromp2_sp = null;
			heroselect2_sp = null;
			HeroIcon2_inicon = null;
			HeroItem2Effect_hp_go = null;
			HeroItem2Effect_mp_go = null;
			HeroItem3_go = null;
			heroHPbg3_sp = null;
			herohp3_sp = null;
			heromp3_sp = null;
			heroselect3_sp = null;
			heroLose3_sp = null;
			HeroIcon3_inicon = null;
			HeroItem3Effect_mp_go = null;
			HeroItem3Effect_hp_go = null;
			HeroItem4_go = null;
			heroHPbg4_sp = null;
			herohp4_sp = null;
			heromp4_sp = null;
			heroselect4_sp = null;
			heroLose4_sp = null;
			HeroIcon4_inicon = null;
			HeroItem4Effect_hp_go = null;
			HeroItem4Effect_mp_go = null;
			HeroItem5_go = null;
			heroHPbg5_sp = null;
			herohp5_sp = null;
			heromp5_sp = null;
			heroselect5_sp = null;
			heroLose5_sp = null;
			HeroIcon5_inicon = null;
			HeroItem5Effect_mp_go = null;
			HeroItem5Effect_hp_go = null;
			HeroItem6_go = null;
			heroHPbg6_sp = null;
			herohp6_sp = null;
			heromp6_sp = null;
			heroselect6_sp = null;
			heroLose6_sp = null;
			HeroIcon6_inicon = null;
			HeroItem6Effect_hp_go = null;
			HeroItem6Effect_mp_go = null;
			HeroItem7_go = null;
			heroHPbg7_sp = null;
			herohp7_sp = null;
			heromp7_sp = null;
			heroselect7_sp = null;
			heroLose7_sp = null;
			HeroIcon7_inicon = null;
			HeroItem7Effect_mp_go = null;
			HeroItem7Effect_hp_go = null;
			HeroItem8_go = null;
			heroHPbg8_sp = null;
			herohp8_sp = null;
			heromp8_sp = null;
			heroselect8_sp = null;
			heroLose8_sp = null;
			HeroIcon8_inicon = null;
			HeroItem8Effect_hp_go = null;
			HeroItem8Effect_mp_go = null;
			HeroItem9_go = null;
			heroHPbg9_sp = null;
			herohp9_sp = null;
			heromp9_sp = null;
			heroselect9_sp = null;
			heroLose9_sp = null;
			HeroIcon9_inicon = null;
			HeroItem9Effect_hp_go = null;
			HeroItem9Effect_mp_go = null;
			HeroItem10_go = null;
			heroHPbg10_sp = null;
			herohp10_sp = null;
			heromp10_sp = null;
			heroselect10_sp = null;
			heroLose10_sp = null;
			HeroIcon10_inicon = null;
			HeroItem10Effect_mp_go = null;
			HeroItem10Effect_hp_go = null;
			HeroItem11_go = null;
			heroHPbg11_sp = null;
			herohp11_sp = null;
			heromp11_sp = null;
			heroselect11_sp = null;
			heroLose11_sp = null;
			HeroIcon11_inicon = null;
			HeroItem11Effect_hp_go = null;
			HeroItem11Effect_mp_go = null;
			HeroItem12_go = null;
			heroHPbg12_sp = null;
			herohp12_sp = null;
			heromp12_sp = null;
			heroselect12_sp = null;
			heroLose12_sp = null;
			HeroIcon12_inicon = null;
			HeroItem12Effect_mp_go = null;
			HeroItem12Effect_hp_go = null;
			scrollBar_scrollBar = null;
			title_txt = null;
			FightingBtn_sp = null;
			// The twenty monster slot fields are cleared next, five for each of the four slots.
			MonsterItem1_go = null;
			monsterHPbg1_sp = null;
			Monsterhp1_sp = null;
			Monstermp1_sp = null;
			MonsterIcon1_inicon = null;
			MonsterItem2_go = null;
			monsterHPbg2_sp = null;
			Monsterhp2_sp = null;
			Monstermp2_sp = null;
			MonsterIcon2_inicon = null;
			MonsterItem3_go = null;
			monsterHPbg3_sp = null;
			Monsterhp3_sp = null;
			Monstermp3_sp = null;
			MonsterIcon3_inicon = null;
			MonsterItem4_go = null;
			monsterHPbg4_sp = null;
			Monsterhp4_sp = null;
			Monstermp4_sp = null;
			MonsterIcon4_inicon = null;
			HPBtn_sp = null;
			MPBtn_sp = null;
			// The last fields cleared are the reward icons and the three root-level labels. After
			// this point every field OnAwake assigned has been set back to null.
			rewardIcon1_go = null;
			rewardIcon2_go = null;
			peopleNum_txt = null;
			Shengyu_txt = null;
			recommend_txt = null;
		}

	}
}
