/*
 * Binds a rob-and-compose panel's UI hierarchy to typed fields and releases those references on
 * teardown. When the view is awakened, OnAwake walks a fixed set of slash-separated child paths
 * under mTransform and stores either each node's GameObject or a specific NGUI component on it
 * (UILabel, UISprite, UIPanel, UIGrid, UIWidget, or a ParticleSystem). OnDestroy first lets the
 * base class tear down, then sets every bound field back to null. Between these two calls the
 * fields reflect the prefab's layout, so renaming or moving a node in the prefab requires changing
 * the matching path string here.
 */
using UnityEngine;

/// <summary>
/// Inherits OnAwake/OnDestroy from UI.PanelBase and uses its mTransform as the root for every
/// lookup; every field below is public so other code can drive the widgets, but [HideInInspector]
/// keeps them out of the Unity Inspector and OnAwake overwrites whatever they held.
/// </summary>
public class RobUIPanel:  UI.PanelBase
{
	/// <summary>
	/// Root of the button bar; the log button, the no-war button and the xia_go container are all
	/// found beneath this node's path.
	/// </summary>
	[HideInInspector]
	public UnityEngine.GameObject Obj_BG_go;
	[HideInInspector]
	public UnityEngine.GameObject Button_log_go;
	/// <summary>
	/// Parent of two labels, Label_nowar_txt and Label_timeTip_txt, both looked up as children of
	/// this button's path rather than as siblings.
	/// </summary>
	[HideInInspector]
	public UnityEngine.GameObject Button_nonWar_go;
	[HideInInspector]
	public UILabel Label_nowar_txt;
	[HideInInspector]
	public UILabel Label_timeTip_txt;
	/// <summary>
	/// Container under Obj_BG_go holding four buttons: one-key rob, compose, recover and one-key
	/// compose; only the first two have labels bound.
	/// </summary>
	[HideInInspector]
	public UnityEngine.GameObject xia_go;
	[HideInInspector]
	public UnityEngine.GameObject Button_OnekeyRob_go;
	[HideInInspector]
	public UILabel Label_Onekey_txt;
	[HideInInspector]
	public UnityEngine.GameObject Button_Compose_go;
	[HideInInspector]
	public UILabel Label_Compose_txt;
	[HideInInspector]
	public UnityEngine.GameObject Button_recover_go;
	[HideInInspector]
	public UnityEngine.GameObject Button_OnyKeyCompose_go;
	/// <summary>
	/// Root of the debris area; its direct children bound here are four groups (debris_6, debris_5,
	/// debris_4, debris_3) plus debris_center_go.
	/// </summary>
	[HideInInspector]
	public UnityEngine.GameObject Obj_debris_go;
	/// <summary>
	/// Six-slot group: four sqNN sprites, six ItemN sprites each with three child widgets, and six
	/// UIEffect objects.
	/// </summary>
	[HideInInspector]
	public UnityEngine.GameObject debris_6_go;
	/// <summary>
	/// The four sq06 sprites bound in this group are named _00, _02, _03 and _04.
	/// </summary>
	[HideInInspector]
	public UISprite sq06_00_sp;
	[HideInInspector]
	public UISprite sq06_02_sp;
	[HideInInspector]
	public UISprite sq06_03_sp;
	[HideInInspector]
	public UISprite sq06_04_sp;
	/// <summary>
	/// Each slot repeats one pattern: an ItemG_N_sp sprite whose children are a name label
	/// (ItemG_N_Name_txt), a second label (ItemG_0N_txt) and a background sprite (ItemG_bgN_sp);
	/// the declaration order of those three varies between slots but has no effect.
	/// </summary>
	[HideInInspector]
	public UISprite Item6_1_sp;
	[HideInInspector]
	public UILabel Item6_1_Name_txt;
	[HideInInspector]
	public UILabel Item6_01_txt;
	[HideInInspector]
	public UISprite Item6_bg1_sp;
	[HideInInspector]
	public UISprite Item6_2_sp;
	[HideInInspector]
	public UILabel Item6_02_txt;
	[HideInInspector]
	public UISprite Item6_bg2_sp;
	[HideInInspector]
	public UILabel Item6_2_Name_txt;
	[HideInInspector]
	public UISprite Item6_3_sp;
	[HideInInspector]
	public UILabel Item6_03_txt;
	[HideInInspector]
	public UISprite Item6_bg3_sp;
	[HideInInspector]
	public UILabel Item6_3_Name_txt;
	[HideInInspector]
	public UISprite Item6_4_sp;
	[HideInInspector]
	public UILabel Item6_04_txt;
	[HideInInspector]
	public UISprite Item6_bg4_sp;
	[HideInInspector]
	public UILabel Item6_4_Name_txt;
	[HideInInspector]
	public UISprite Item6_5_sp;
	[HideInInspector]
	public UILabel Item6_05_txt;
	[HideInInspector]
	public UISprite Item6_bg5_sp;
	[HideInInspector]
	public UILabel Item6_5_Name_txt;
	[HideInInspector]
	public UISprite Item6_6_sp;
	[HideInInspector]
	public UILabel Item6_06_txt;
	[HideInInspector]
	public UISprite Item6_bg6_sp;
	[HideInInspector]
	public UILabel Item6_6_Name_txt;
	/// <summary>
	/// UIEffect6_N_go objects sit directly under debris_6_go, beside the item sprites rather than
	/// inside them, one per slot, so hiding an item sprite does not hide its effect.
	/// </summary>
	[HideInInspector]
	public UnityEngine.GameObject UIEffect6_1_go;
	[HideInInspector]
	public UnityEngine.GameObject UIEffect6_2_go;
	[HideInInspector]
	public UnityEngine.GameObject UIEffect6_3_go;
	[HideInInspector]
	public UnityEngine.GameObject UIEffect6_4_go;
	[HideInInspector]
	public UnityEngine.GameObject UIEffect6_5_go;
	[HideInInspector]
	public UnityEngine.GameObject UIEffect6_6_go;
	/// <summary>
	/// Five-slot group following the same slot pattern, with four sq05 sprites numbered _00 to _03
	/// and five UIEffect objects.
	/// </summary>
	[HideInInspector]
	public UnityEngine.GameObject debris_5_go;
	[HideInInspector]
	public UISprite sq05_00_sp;
	[HideInInspector]
	public UISprite sq05_01_sp;
	[HideInInspector]
	public UISprite sq05_02_sp;
	[HideInInspector]
	public UISprite sq05_03_sp;
	[HideInInspector]
	public UISprite Item5_1_sp;
	[HideInInspector]
	public UILabel Item5_01_txt;
	[HideInInspector]
	public UISprite Item5_bg1_sp;
	[HideInInspector]
	public UILabel Item5_1_Name_txt;
	[HideInInspector]
	public UISprite Item5_2_sp;
	[HideInInspector]
	public UILabel Item5_02_txt;
	[HideInInspector]
	public UISprite Item5_bg2_sp;
	[HideInInspector]
	public UILabel Item5_2_Name_txt;
	[HideInInspector]
	public UISprite Item5_3_sp;
	[HideInInspector]
	public UILabel Item5_03_txt;
	[HideInInspector]
	public UISprite Item5_bg3_sp;
	[HideInInspector]
	public UILabel Item5_3_Name_txt;
	[HideInInspector]
	public UISprite Item5_4_sp;
	[HideInInspector]
	public UILabel Item5_04_txt;
	[HideInInspector]
	public UISprite Item5_bg4_sp;
	[HideInInspector]
	public UILabel Item5_4_Name_txt;
	[HideInInspector]
	public UISprite Item5_5_sp;
	[HideInInspector]
	public UILabel Item5_05_txt;
	[HideInInspector]
	public UISprite Item5_bg5_sp;
	[HideInInspector]
	public UILabel Item5_5_Name_txt;
	[HideInInspector]
	public UnityEngine.GameObject UIEffect5_1_go;
	[HideInInspector]
	public UnityEngine.GameObject UIEffect5_2_go;
	[HideInInspector]
	public UnityEngine.GameObject UIEffect5_3_go;
	[HideInInspector]
	public UnityEngine.GameObject UIEffect5_4_go;
	[HideInInspector]
	public UnityEngine.GameObject UIEffect5_5_go;
	/// <summary>
	/// Four-slot group with the same slot pattern, four sq04 sprites numbered _00 to _03, and four
	/// UIEffect objects.
	/// </summary>
	[HideInInspector]
	public UnityEngine.GameObject debris_4_go;
	[HideInInspector]
	public UISprite sq04_00_sp;
	[HideInInspector]
	public UISprite sq04_01_sp;
	[HideInInspector]
	public UISprite sq04_02_sp;
	[HideInInspector]
	public UISprite sq04_03_sp;
	[HideInInspector]
	public UISprite Item4_1_sp;
	[HideInInspector]
	public UILabel Item4_01_txt;
	[HideInInspector]
	public UISprite Item4_bg1_sp;
	[HideInInspector]
	public UILabel Item4_1_Name_txt;
	[HideInInspector]
	public UISprite Item4_2_sp;
	[HideInInspector]
	public UILabel Item4_02_txt;
	[HideInInspector]
	public UISprite Item4_bg2_sp;
	[HideInInspector]
	public UILabel Item4_2_Name_txt;
	[HideInInspector]
	public UISprite Item4_3_sp;
	[HideInInspector]
	public UILabel Item4_03_txt;
	[HideInInspector]
	public UISprite Item4_bg3_sp;
	[HideInInspector]
	public UILabel Item4_3_Name_txt;
	[HideInInspector]
	public UISprite Item4_4_sp;
	[HideInInspector]
	public UILabel Item4_04_txt;
	[HideInInspector]
	public UISprite Item4_bg4_sp;
	[HideInInspector]
	public UILabel Item4_4_Name_txt;
	[HideInInspector]
	public UnityEngine.GameObject UIEffect4_1_go;
	[HideInInspector]
	public UnityEngine.GameObject UIEffect4_2_go;
	[HideInInspector]
	public UnityEngine.GameObject UIEffect4_3_go;
	[HideInInspector]
	public UnityEngine.GameObject UIEffect4_4_go;
	/// <summary>
	/// Three-slot group, the smallest, with only two sq03 sprites and three slots and effects.
	/// </summary>
	[HideInInspector]
	public UnityEngine.GameObject debris_3_go;
	[HideInInspector]
	public UISprite sq03_00_sp;
	[HideInInspector]
	public UISprite sq03_01_sp;
	[HideInInspector]
	public UISprite Item3_1_sp;
	[HideInInspector]
	public UILabel Item3_01_txt;
	[HideInInspector]
	public UISprite Item3_bg1_sp;
	[HideInInspector]
	public UILabel Item3_1_Name_txt;
	[HideInInspector]
	public UISprite Item3_2_sp;
	[HideInInspector]
	public UILabel Item3_02_txt;
	[HideInInspector]
	public UISprite Item3_bg2_sp;
	[HideInInspector]
	public UILabel Item3_2_Name_txt;
	[HideInInspector]
	public UISprite Item3_3_sp;
	/// <summary>
	/// In slot 3 of this group the name label is declared and looked up before the ItemG_0N label;
	/// only the paths matter, so this order changes nothing.
	/// </summary>
	[HideInInspector]
	public UILabel Item3_3_Name_txt;
	[HideInInspector]
	public UILabel Item3_03_txt;
	[HideInInspector]
	public UISprite Item3_bg3_sp;
	[HideInInspector]
	public UnityEngine.GameObject UIEffect3_1_go;
	[HideInInspector]
	public UnityEngine.GameObject UIEffect3_2_go;
	[HideInInspector]
	public UnityEngine.GameObject UIEffect3_3_go;
	/// <summary>
	/// Center of the debris area; everything else in this part of the hierarchy is nested inside
	/// Effect_pn.
	/// </summary>
	[HideInInspector]
	public UnityEngine.GameObject debris_center_go;
	/// <summary>
	/// Panel under debris_center_go that parents both the compose sprite (with its three children)
	/// and the UIEffect_go object.
	/// </summary>
	[HideInInspector]
	public UIPanel Effect_pn;
	[HideInInspector]
	public UISprite Item_compose_sp;
	[HideInInspector]
	public UISprite Cur_Itembg_sp;
	[HideInInspector]
	public UILabel Label_centerName_txt;
	/// <summary>
	/// Child of Item_compose_sp, next to Cur_Itembg_sp and Label_centerName_txt.
	/// </summary>
	[HideInInspector]
	public UISprite centerType_sp;
	[HideInInspector]
	public UnityEngine.GameObject UIEffect_go;
	/// <summary>
	/// Bound as a UnityEngine.ParticleSystem component, not a GameObject, on a child of
	/// UIEffect_go.
	/// </summary>
	[HideInInspector]
	public UnityEngine.ParticleSystem ui_huishou_xuanwo_dianji_ps;
	/// <summary>
	/// Scroll area: ScrollView_sp contains RobScrollView_pn, which contains GridItem_grd;
	/// iconBGPit_go is a sibling of the panel, not inside the grid.
	/// </summary>
	[HideInInspector]
	public UISprite ScrollView_sp;
	[HideInInspector]
	public UIPanel RobScrollView_pn;
	/// <summary>
	/// UIGrid lays out its children, so entries meant for the scrolling list belong under this
	/// node.
	/// </summary>
	[HideInInspector]
	public UIGrid GridItem_grd;
	[HideInInspector]
	public UnityEngine.GameObject iconBGPit_go;
	/// <summary>
	/// Tip panel whose children are an icon widget, an info label, a base sprite, a name label and,
	/// one level deeper, a title label.
	/// </summary>
	[HideInInspector]
	public UIPanel ItemTip_pn;
	/// <summary>
	/// Bound as a plain UIWidget, the NGUI base widget type, rather than as a sprite or label.
	/// </summary>
	[HideInInspector]
	public UIWidget InsIcon_inicon;
	[HideInInspector]
	public UILabel Info_txt;
	[HideInInspector]
	public UISprite Sprite_Bace_sp;
	[HideInInspector]
	public UILabel Lable_name_txt;
	/// <summary>
	/// Lives under an intermediate node named uibg, which gets no field of its own.
	/// </summary>
	[HideInInspector]
	public UILabel title_txt;

	/// <summary>
	/// Must run before any other member reads these fields. Each assignment resolves a path
	/// relative to mTransform with Transform.Find, then reads .gameObject or calls GetComponent. If
	/// a path no longer exists, Find returns null and the next access throws, which stops the
	/// method and leaves every later field unset. If the node exists but lacks the requested
	/// component, GetComponent gives null and the field stays null without an error.
	/// </summary>
	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		// Called before any lookup because every lookup after it reads mTransform, which belongs
		// to the base class.
		base.OnAwake(viewGO);
		// Nodes that are only shown, hidden or parented are stored as GameObjects via .gameObject;
		// nodes whose widget is driven are stored as the component itself, so callers need no
		// GetComponent of their own.
		Obj_BG_go = mTransform.Find("Obj_BG_go").gameObject;
		// A path containing '/' is walked one level per segment, so "Obj_BG_go/Button_log_go"
		// finds Button_log_go only as a direct child of Obj_BG_go.
		Button_log_go = mTransform.Find("Obj_BG_go/Button_log_go").gameObject;
		Button_nonWar_go = mTransform.Find("Obj_BG_go/Button_nonWar_go").gameObject;
		// These two labels are found under the button's path, so they move and hide with
		// Button_nonWar_go.
		Label_nowar_txt = mTransform.Find("Obj_BG_go/Button_nonWar_go/Label_nowar_txt").GetComponent<UILabel>();
		Label_timeTip_txt = mTransform.Find("Obj_BG_go/Button_nonWar_go/Label_timeTip_txt").GetComponent<UILabel>();
		xia_go = mTransform.Find("Obj_BG_go/xia_go").gameObject;
		Button_OnekeyRob_go = mTransform.Find("Obj_BG_go/xia_go/Button_OnekeyRob_go").gameObject;
		Label_Onekey_txt = mTransform.Find("Obj_BG_go/xia_go/Button_OnekeyRob_go/Label_Onekey_txt").GetComponent<UILabel>();
		Button_Compose_go = mTransform.Find("Obj_BG_go/xia_go/Button_Compose_go").gameObject;
		Label_Compose_txt = mTransform.Find("Obj_BG_go/xia_go/Button_Compose_go/Label_Compose_txt").GetComponent<UILabel>();
		Button_recover_go = mTransform.Find("Obj_BG_go/xia_go/Button_recover_go").gameObject;
		Button_OnyKeyCompose_go = mTransform.Find("Obj_BG_go/xia_go/Button_OnyKeyCompose_go").gameObject;
		Obj_debris_go = mTransform.Find("Obj_debris_go").gameObject;
		// Group paths begin with "Obj_debris_go/"; each slot's child widgets add the slot sprite's
		// name, for example ".../debris_6_go/Item6_1_sp/Item6_1_Name_txt".
		debris_6_go = mTransform.Find("Obj_debris_go/debris_6_go").gameObject;
		sq06_00_sp = mTransform.Find("Obj_debris_go/debris_6_go/sq06_00_sp").GetComponent<UISprite>();
		sq06_02_sp = mTransform.Find("Obj_debris_go/debris_6_go/sq06_02_sp").GetComponent<UISprite>();
		sq06_03_sp = mTransform.Find("Obj_debris_go/debris_6_go/sq06_03_sp").GetComponent<UISprite>();
		sq06_04_sp = mTransform.Find("Obj_debris_go/debris_6_go/sq06_04_sp").GetComponent<UISprite>();
		Item6_1_sp = mTransform.Find("Obj_debris_go/debris_6_go/Item6_1_sp").GetComponent<UISprite>();
		Item6_1_Name_txt = mTransform.Find("Obj_debris_go/debris_6_go/Item6_1_sp/Item6_1_Name_txt").GetComponent<UILabel>();
		Item6_01_txt = mTransform.Find("Obj_debris_go/debris_6_go/Item6_1_sp/Item6_01_txt").GetComponent<UILabel>();
		Item6_bg1_sp = mTransform.Find("Obj_debris_go/debris_6_go/Item6_1_sp/Item6_bg1_sp").GetComponent<UISprite>();
		Item6_2_sp = mTransform.Find("Obj_debris_go/debris_6_go/Item6_2_sp").GetComponent<UISprite>();
		Item6_02_txt = mTransform.Find("Obj_debris_go/debris_6_go/Item6_2_sp/Item6_02_txt").GetComponent<UILabel>();
		Item6_bg2_sp = mTransform.Find("Obj_debris_go/debris_6_go/Item6_2_sp/Item6_bg2_sp").GetComponent<UISprite>();
		Item6_2_Name_txt = mTransform.Find("Obj_debris_go/debris_6_go/Item6_2_sp/Item6_2_Name_txt").GetComponent<UILabel>();
		Item6_3_sp = mTransform.Find("Obj_debris_go/debris_6_go/Item6_3_sp").GetComponent<UISprite>();
		Item6_03_txt = mTransform.Find("Obj_debris_go/debris_6_go/Item6_3_sp/Item6_03_txt").GetComponent<UILabel>();
		Item6_bg3_sp = mTransform.Find("Obj_debris_go/debris_6_go/Item6_3_sp/Item6_bg3_sp").GetComponent<UISprite>();
		Item6_3_Name_txt = mTransform.Find("Obj_debris_go/debris_6_go/Item6_3_sp/Item6_3_Name_txt").GetComponent<UILabel>();
		Item6_4_sp = mTransform.Find("Obj_debris_go/debris_6_go/Item6_4_sp").GetComponent<UISprite>();
		Item6_04_txt = mTransform.Find("Obj_debris_go/debris_6_go/Item6_4_sp/Item6_04_txt").GetComponent<UILabel>();
		Item6_bg4_sp = mTransform.Find("Obj_debris_go/debris_6_go/Item6_4_sp/Item6_bg4_sp").GetComponent<UISprite>();
		Item6_4_Name_txt = mTransform.Find("Obj_debris_go/debris_6_go/Item6_4_sp/Item6_4_Name_txt").GetComponent<UILabel>();
		Item6_5_sp = mTransform.Find("Obj_debris_go/debris_6_go/Item6_5_sp").GetComponent<UISprite>();
		Item6_05_txt = mTransform.Find("Obj_debris_go/debris_6_go/Item6_5_sp/Item6_05_txt").GetComponent<UILabel>();
		Item6_bg5_sp = mTransform.Find("Obj_debris_go/debris_6_go/Item6_5_sp/Item6_bg5_sp").GetComponent<UISprite>();
		Item6_5_Name_txt = mTransform.Find("Obj_debris_go/debris_6_go/Item6_5_sp/Item6_5_Name_txt").GetComponent<UILabel>();
		Item6_6_sp = mTransform.Find("Obj_debris_go/debris_6_go/Item6_6_sp").GetComponent<UISprite>();
		Item6_06_txt = mTransform.Find("Obj_debris_go/debris_6_go/Item6_6_sp/Item6_06_txt").GetComponent<UILabel>();
		Item6_bg6_sp = mTransform.Find("Obj_debris_go/debris_6_go/Item6_6_sp/Item6_bg6_sp").GetComponent<UISprite>();
		Item6_6_Name_txt = mTransform.Find("Obj_debris_go/debris_6_go/Item6_6_sp/Item6_6_Name_txt").GetComponent<UILabel>();
		// Effect paths stop at the group level, e.g. ".../debris_6_go/UIEffect6_1_go", matching
		// their sibling placement beside the item sprites.
		UIEffect6_1_go = mTransform.Find("Obj_debris_go/debris_6_go/UIEffect6_1_go").gameObject;
		UIEffect6_2_go = mTransform.Find("Obj_debris_go/debris_6_go/UIEffect6_2_go").gameObject;
		UIEffect6_3_go = mTransform.Find("Obj_debris_go/debris_6_go/UIEffect6_3_go").gameObject;
		UIEffect6_4_go = mTransform.Find("Obj_debris_go/debris_6_go/UIEffect6_4_go").gameObject;
		UIEffect6_5_go = mTransform.Find("Obj_debris_go/debris_6_go/UIEffect6_5_go").gameObject;
		UIEffect6_6_go = mTransform.Find("Obj_debris_go/debris_6_go/UIEffect6_6_go").gameObject;
		// The five-slot group is bound in the same order as the six-slot one: container, sq
		// sprites, each slot with its three children, then effects.
		debris_5_go = mTransform.Find("Obj_debris_go/debris_5_go").gameObject;
		sq05_00_sp = mTransform.Find("Obj_debris_go/debris_5_go/sq05_00_sp").GetComponent<UISprite>();
		sq05_01_sp = mTransform.Find("Obj_debris_go/debris_5_go/sq05_01_sp").GetComponent<UISprite>();
		sq05_02_sp = mTransform.Find("Obj_debris_go/debris_5_go/sq05_02_sp").GetComponent<UISprite>();
		sq05_03_sp = mTransform.Find("Obj_debris_go/debris_5_go/sq05_03_sp").GetComponent<UISprite>();
		Item5_1_sp = mTransform.Find("Obj_debris_go/debris_5_go/Item5_1_sp").GetComponent<UISprite>();
		Item5_01_txt = mTransform.Find("Obj_debris_go/debris_5_go/Item5_1_sp/Item5_01_txt").GetComponent<UILabel>();
		Item5_bg1_sp = mTransform.Find("Obj_debris_go/debris_5_go/Item5_1_sp/Item5_bg1_sp").GetComponent<UISprite>();
		Item5_1_Name_txt = mTransform.Find("Obj_debris_go/debris_5_go/Item5_1_sp/Item5_1_Name_txt").GetComponent<UILabel>();
		Item5_2_sp = mTransform.Find("Obj_debris_go/debris_5_go/Item5_2_sp").GetComponent<UISprite>();
		Item5_02_txt = mTransform.Find("Obj_debris_go/debris_5_go/Item5_2_sp/Item5_02_txt").GetComponent<UILabel>();
		Item5_bg2_sp = mTransform.Find("Obj_debris_go/debris_5_go/Item5_2_sp/Item5_bg2_sp").GetComponent<UISprite>();
		Item5_2_Name_txt = mTransform.Find("Obj_debris_go/debris_5_go/Item5_2_sp/Item5_2_Name_txt").GetComponent<UILabel>();
		Item5_3_sp = mTransform.Find("Obj_debris_go/debris_5_go/Item5_3_sp").GetComponent<UISprite>();
		Item5_03_txt = mTransform.Find("Obj_debris_go/debris_5_go/Item5_3_sp/Item5_03_txt").GetComponent<UILabel>();
		Item5_bg3_sp = mTransform.Find("Obj_debris_go/debris_5_go/Item5_3_sp/Item5_bg3_sp").GetComponent<UISprite>();
		Item5_3_Name_txt = mTransform.Find("Obj_debris_go/debris_5_go/Item5_3_sp/Item5_3_Name_txt").GetComponent<UILabel>();
		Item5_4_sp = mTransform.Find("Obj_debris_go/debris_5_go/Item5_4_sp").GetComponent<UISprite>();
		Item5_04_txt = mTransform.Find("Obj_debris_go/debris_5_go/Item5_4_sp/Item5_04_txt").GetComponent<UILabel>();
		Item5_bg4_sp = mTransform.Find("Obj_debris_go/debris_5_go/Item5_4_sp/Item5_bg4_sp").GetComponent<UISprite>();
		Item5_4_Name_txt = mTransform.Find("Obj_debris_go/debris_5_go/Item5_4_sp/Item5_4_Name_txt").GetComponent<UILabel>();
		Item5_5_sp = mTransform.Find("Obj_debris_go/debris_5_go/Item5_5_sp").GetComponent<UISprite>();
		Item5_05_txt = mTransform.Find("Obj_debris_go/debris_5_go/Item5_5_sp/Item5_05_txt").GetComponent<UILabel>();
		Item5_bg5_sp = mTransform.Find("Obj_debris_go/debris_5_go/Item5_5_sp/Item5_bg5_sp").GetComponent<UISprite>();
		Item5_5_Name_txt = mTransform.Find("Obj_debris_go/debris_5_go/Item5_5_sp/Item5_5_Name_txt").GetComponent<UILabel>();
		UIEffect5_1_go = mTransform.Find("Obj_debris_go/debris_5_go/UIEffect5_1_go").gameObject;
		UIEffect5_2_go = mTransform.Find("Obj_debris_go/debris_5_go/UIEffect5_2_go").gameObject;
		UIEffect5_3_go = mTransform.Find("Obj_debris_go/debris_5_go/UIEffect5_3_go").gameObject;
		UIEffect5_4_go = mTransform.Find("Obj_debris_go/debris_5_go/UIEffect5_4_go").gameObject;
		UIEffect5_5_go = mTransform.Find("Obj_debris_go/debris_5_go/UIEffect5_5_go").gameObject;
		// The four-slot group, same order as the groups above.
		debris_4_go = mTransform.Find("Obj_debris_go/debris_4_go").gameObject;
		sq04_00_sp = mTransform.Find("Obj_debris_go/debris_4_go/sq04_00_sp").GetComponent<UISprite>();
		sq04_01_sp = mTransform.Find("Obj_debris_go/debris_4_go/sq04_01_sp").GetComponent<UISprite>();
		sq04_02_sp = mTransform.Find("Obj_debris_go/debris_4_go/sq04_02_sp").GetComponent<UISprite>();
		sq04_03_sp = mTransform.Find("Obj_debris_go/debris_4_go/sq04_03_sp").GetComponent<UISprite>();
		Item4_1_sp = mTransform.Find("Obj_debris_go/debris_4_go/Item4_1_sp").GetComponent<UISprite>();
		Item4_01_txt = mTransform.Find("Obj_debris_go/debris_4_go/Item4_1_sp/Item4_01_txt").GetComponent<UILabel>();
		Item4_bg1_sp = mTransform.Find("Obj_debris_go/debris_4_go/Item4_1_sp/Item4_bg1_sp").GetComponent<UISprite>();
		Item4_1_Name_txt = mTransform.Find("Obj_debris_go/debris_4_go/Item4_1_sp/Item4_1_Name_txt").GetComponent<UILabel>();
		Item4_2_sp = mTransform.Find("Obj_debris_go/debris_4_go/Item4_2_sp").GetComponent<UISprite>();
		Item4_02_txt = mTransform.Find("Obj_debris_go/debris_4_go/Item4_2_sp/Item4_02_txt").GetComponent<UILabel>();
		Item4_bg2_sp = mTransform.Find("Obj_debris_go/debris_4_go/Item4_2_sp/Item4_bg2_sp").GetComponent<UISprite>();
		Item4_2_Name_txt = mTransform.Find("Obj_debris_go/debris_4_go/Item4_2_sp/Item4_2_Name_txt").GetComponent<UILabel>();
		Item4_3_sp = mTransform.Find("Obj_debris_go/debris_4_go/Item4_3_sp").GetComponent<UISprite>();
		Item4_03_txt = mTransform.Find("Obj_debris_go/debris_4_go/Item4_3_sp/Item4_03_txt").GetComponent<UILabel>();
		Item4_bg3_sp = mTransform.Find("Obj_debris_go/debris_4_go/Item4_3_sp/Item4_bg3_sp").GetComponent<UISprite>();
		Item4_3_Name_txt = mTransform.Find("Obj_debris_go/debris_4_go/Item4_3_sp/Item4_3_Name_txt").GetComponent<UILabel>();
		Item4_4_sp = mTransform.Find("Obj_debris_go/debris_4_go/Item4_4_sp").GetComponent<UISprite>();
		Item4_04_txt = mTransform.Find("Obj_debris_go/debris_4_go/Item4_4_sp/Item4_04_txt").GetComponent<UILabel>();
		Item4_bg4_sp = mTransform.Find("Obj_debris_go/debris_4_go/Item4_4_sp/Item4_bg4_sp").GetComponent<UISprite>();
		Item4_4_Name_txt = mTransform.Find("Obj_debris_go/debris_4_go/Item4_4_sp/Item4_4_Name_txt").GetComponent<UILabel>();
		UIEffect4_1_go = mTransform.Find("Obj_debris_go/debris_4_go/UIEffect4_1_go").gameObject;
		UIEffect4_2_go = mTransform.Find("Obj_debris_go/debris_4_go/UIEffect4_2_go").gameObject;
		UIEffect4_3_go = mTransform.Find("Obj_debris_go/debris_4_go/UIEffect4_3_go").gameObject;
		UIEffect4_4_go = mTransform.Find("Obj_debris_go/debris_4_go/UIEffect4_4_go").gameObject;
		// The three-slot group has two sq sprites, so only _00 and _01 are looked up here.
		debris_3_go = mTransform.Find("Obj_debris_go/debris_3_go").gameObject;
		sq03_00_sp = mTransform.Find("Obj_debris_go/debris_3_go/sq03_00_sp").GetComponent<UISprite>();
		sq03_01_sp = mTransform.Find("Obj_debris_go/debris_3_go/sq03_01_sp").GetComponent<UISprite>();
		Item3_1_sp = mTransform.Find("Obj_debris_go/debris_3_go/Item3_1_sp").GetComponent<UISprite>();
		Item3_01_txt = mTransform.Find("Obj_debris_go/debris_3_go/Item3_1_sp/Item3_01_txt").GetComponent<UILabel>();
		Item3_bg1_sp = mTransform.Find("Obj_debris_go/debris_3_go/Item3_1_sp/Item3_bg1_sp").GetComponent<UISprite>();
		Item3_1_Name_txt = mTransform.Find("Obj_debris_go/debris_3_go/Item3_1_sp/Item3_1_Name_txt").GetComponent<UILabel>();
		Item3_2_sp = mTransform.Find("Obj_debris_go/debris_3_go/Item3_2_sp").GetComponent<UISprite>();
		Item3_02_txt = mTransform.Find("Obj_debris_go/debris_3_go/Item3_2_sp/Item3_02_txt").GetComponent<UILabel>();
		Item3_bg2_sp = mTransform.Find("Obj_debris_go/debris_3_go/Item3_2_sp/Item3_bg2_sp").GetComponent<UISprite>();
		Item3_2_Name_txt = mTransform.Find("Obj_debris_go/debris_3_go/Item3_2_sp/Item3_2_Name_txt").GetComponent<UILabel>();
		Item3_3_sp = mTransform.Find("Obj_debris_go/debris_3_go/Item3_3_sp").GetComponent<UISprite>();
		Item3_3_Name_txt = mTransform.Find("Obj_debris_go/debris_3_go/Item3_3_sp/Item3_3_Name_txt").GetComponent<UILabel>();
		Item3_03_txt = mTransform.Find("Obj_debris_go/debris_3_go/Item3_3_sp/Item3_03_txt").GetComponent<UILabel>();
		Item3_bg3_sp = mTransform.Find("Obj_debris_go/debris_3_go/Item3_3_sp/Item3_bg3_sp").GetComponent<UISprite>();
		UIEffect3_1_go = mTransform.Find("Obj_debris_go/debris_3_go/UIEffect3_1_go").gameObject;
		UIEffect3_2_go = mTransform.Find("Obj_debris_go/debris_3_go/UIEffect3_2_go").gameObject;
		UIEffect3_3_go = mTransform.Find("Obj_debris_go/debris_3_go/UIEffect3_3_go").gameObject;
		// The center chain nests five levels deep; the particle system sits at
		// ".../Effect_pn/UIEffect_go/ui_huishou_xuanwo_dianji_ps".
		debris_center_go = mTransform.Find("Obj_debris_go/debris_center_go").gameObject;
		Effect_pn = mTransform.Find("Obj_debris_go/debris_center_go/Effect_pn").GetComponent<UIPanel>();
		Item_compose_sp = mTransform.Find("Obj_debris_go/debris_center_go/Effect_pn/Item_compose_sp").GetComponent<UISprite>();
		Cur_Itembg_sp = mTransform.Find("Obj_debris_go/debris_center_go/Effect_pn/Item_compose_sp/Cur_Itembg_sp").GetComponent<UISprite>();
		Label_centerName_txt = mTransform.Find("Obj_debris_go/debris_center_go/Effect_pn/Item_compose_sp/Label_centerName_txt").GetComponent<UILabel>();
		centerType_sp = mTransform.Find("Obj_debris_go/debris_center_go/Effect_pn/Item_compose_sp/centerType_sp").GetComponent<UISprite>();
		UIEffect_go = mTransform.Find("Obj_debris_go/debris_center_go/Effect_pn/UIEffect_go").gameObject;
		// GetComponent is called with the fully qualified UnityEngine.ParticleSystem type, so a
		// node holding only an NGUI widget would yield null here.
		ui_huishou_xuanwo_dianji_ps = mTransform.Find("Obj_debris_go/debris_center_go/Effect_pn/UIEffect_go/ui_huishou_xuanwo_dianji_ps").GetComponent<UnityEngine.ParticleSystem>();
		// The scroll view is a top-level child of mTransform, outside Obj_BG_go and Obj_debris_go.
		ScrollView_sp = mTransform.Find("ScrollView_sp").GetComponent<UISprite>();
		RobScrollView_pn = mTransform.Find("ScrollView_sp/RobScrollView_pn").GetComponent<UIPanel>();
		// The grid is two levels below ScrollView_sp, inside the RobScrollView_pn panel.
		GridItem_grd = mTransform.Find("ScrollView_sp/RobScrollView_pn/GridItem_grd").GetComponent<UIGrid>();
		iconBGPit_go = mTransform.Find("ScrollView_sp/iconBGPit_go").gameObject;
		// The tip panel and its widgets are looked up last; uibg appears only as a path segment
		// for title_txt.
		ItemTip_pn = mTransform.Find("ItemTip_pn").GetComponent<UIPanel>();
		InsIcon_inicon = mTransform.Find("ItemTip_pn/InsIcon_inicon").GetComponent<UIWidget>();
		Info_txt = mTransform.Find("ItemTip_pn/Info_txt").GetComponent<UILabel>();
		Sprite_Bace_sp = mTransform.Find("ItemTip_pn/Sprite_Bace_sp").GetComponent<UISprite>();
		Lable_name_txt = mTransform.Find("ItemTip_pn/Lable_name_txt").GetComponent<UILabel>();
		title_txt = mTransform.Find("ItemTip_pn/uibg/title_txt").GetComponent<UILabel>();
	}
	/// <summary>
	/// Ends the binding's lifetime. The base teardown runs first, then each field is cleared. After
	/// this call every field is null, so any code touching them later gets a NullReferenceException
	/// (or a null test) instead of an old object.
	/// </summary>
	public override void OnDestroy()
	{
		// Called before the fields are cleared, so base teardown still sees populated fields if it
		// reaches them through this instance.
		base.OnDestroy();
		// Clearing the fields means this instance no longer holds references to the view's
		// objects, which otherwise stay reachable for as long as the panel object itself does.
		Obj_BG_go = null;
		Button_log_go = null;
		Button_nonWar_go = null;
		Label_nowar_txt = null;
		Label_timeTip_txt = null;
		xia_go = null;
		Button_OnekeyRob_go = null;
		Label_Onekey_txt = null;
		Button_Compose_go = null;
		Label_Compose_txt = null;
		Button_recover_go = null;
		Button_OnyKeyCompose_go = null;
		// The debris section is cleared in the same group order as it was bound: debris_6,
		// debris_5, debris_4, debris_3, then the center.
		Obj_debris_go = null;
		debris_6_go = null;
		sq06_00_sp = null;
		sq06_02_sp = null;
		sq06_03_sp = null;
		sq06_04_sp = null;
		Item6_1_sp = null;
		Item6_1_Name_txt = null;
		Item6_01_txt = null;
		Item6_bg1_sp = null;
		Item6_2_sp = null;
		Item6_02_txt = null;
		Item6_bg2_sp = null;
		Item6_2_Name_txt = null;
		Item6_3_sp = null;
		Item6_03_txt = null;
		Item6_bg3_sp = null;
		Item6_3_Name_txt = null;
		Item6_4_sp = null;
		Item6_04_txt = null;
		Item6_bg4_sp = null;
		Item6_4_Name_txt = null;
		Item6_5_sp = null;
		Item6_05_txt = null;
		Item6_bg5_sp = null;
		Item6_5_Name_txt = null;
		Item6_6_sp = null;
		Item6_06_txt = null;
		Item6_bg6_sp = null;
		Item6_6_Name_txt = null;
		UIEffect6_1_go = null;
		UIEffect6_2_go = null;
		UIEffect6_3_go = null;
		UIEffect6_4_go = null;
		UIEffect6_5_go = null;
		UIEffect6_6_go = null;
		// Five-slot group: four sq sprites, five slots of four fields each, five effects.
		debris_5_go = null;
		sq05_00_sp = null;
		sq05_01_sp = null;
		sq05_02_sp = null;
		sq05_03_sp = null;
		Item5_1_sp = null;
		Item5_01_txt = null;
		Item5_bg1_sp = null;
		Item5_1_Name_txt = null;
		Item5_2_sp = null;
		Item5_02_txt = null;
		Item5_bg2_sp = null;
		Item5_2_Name_txt = null;
		Item5_3_sp = null;
		Item5_03_txt = null;
		Item5_bg3_sp = null;
		Item5_3_Name_txt = null;
		Item5_4_sp = null;
		Item5_04_txt = null;
		Item5_bg4_sp = null;
		Item5_4_Name_txt = null;
		Item5_5_sp = null;
		Item5_05_txt = null;
		Item5_bg5_sp = null;
		Item5_5_Name_txt = null;
		UIEffect5_1_go = null;
		UIEffect5_2_go = null;
		UIEffect5_3_go = null;
		UIEffect5_4_go = null;
		UIEffect5_5_go = null;
		// Four-slot group: four sq sprites, four slots, four effects.
		debris_4_go = null;
		sq04_00_sp = null;
		sq04_01_sp = null;
		sq04_02_sp = null;
		sq04_03_sp = null;
		Item4_1_sp = null;
		Item4_01_txt = null;
		Item4_bg1_sp = null;
		Item4_1_Name_txt = null;
		Item4_2_sp = null;
		Item4_02_txt = null;
		Item4_bg2_sp = null;
		Item4_2_Name_txt = null;
		Item4_3_sp = null;
		Item4_03_txt = null;
		Item4_bg3_sp = null;
		Item4_3_Name_txt = null;
		Item4_4_sp = null;
		Item4_04_txt = null;
		Item4_bg4_sp = null;
		Item4_4_Name_txt = null;
		UIEffect4_1_go = null;
		UIEffect4_2_go = null;
		UIEffect4_3_go = null;
		UIEffect4_4_go = null;
		// Three-slot group: two sq sprites, three slots, three effects.
		debris_3_go = null;
		sq03_00_sp = null;
		sq03_01_sp = null;
		Item3_1_sp = null;
		Item3_01_txt = null;
		Item3_bg1_sp = null;
		Item3_1_Name_txt = null;
		Item3_2_sp = null;
		Item3_02_txt = null;
		Item3_bg2_sp = null;
		Item3_2_Name_txt = null;
		Item3_3_sp = null;
		Item3_3_Name_txt = null;
		Item3_03_txt = null;
		Item3_bg3_sp = null;
		UIEffect3_1_go = null;
		UIEffect3_2_go = null;
		UIEffect3_3_go = null;
		// Center references, including the particle system component, are cleared after the
		// groups.
		debris_center_go = null;
		Effect_pn = null;
		Item_compose_sp = null;
		Cur_Itembg_sp = null;
		Label_centerName_txt = null;
		centerType_sp = null;
		UIEffect_go = null;
		ui_huishou_xuanwo_dianji_ps = null;
		// Scroll area and tip panel fields are cleared last, in the same order they were bound in
		// OnAwake.
		ScrollView_sp = null;
		RobScrollView_pn = null;
		GridItem_grd = null;
		iconBGPit_go = null;
		ItemTip_pn = null;
		InsIcon_inicon = null;
		Info_txt = null;
		Sprite_Bace_sp = null;
		Lable_name_txt = null;
		title_txt = null;
	}
}
