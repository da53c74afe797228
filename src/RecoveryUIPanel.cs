/*
 * Binds a fixed UI hierarchy to typed fields. OnAwake finds each named child under mTransform by a
 * hard-coded path and stores either its GameObject or one component from it. OnDestroy runs the
 * base cleanup and then sets the same fields back to null. The hierarchy has a header (Info_go), a
 * content root Obj_Recovery_go with one sub-tree per recovery or reborn mode plus shared particle
 * effects, a shop button, Box_go, and a toggle bar under ToggleObj_pn whose toggle names parallel
 * those sub-trees. Nothing here reads the fields; other code uses them, so they hold values only
 * between OnAwake and OnDestroy.
 */
using UnityEngine;
/// <summary>
/// The panel only wires references and holds no other state. Renaming or moving any node in the
/// view's hierarchy means changing its path string in OnAwake, or that lookup will fail when the
/// view is awakened.
/// </summary>
public class RecoveryUIPanel : UI.PanelBase {
	/// <summary>
	/// Every field is public, so Unity serializes it, but HideInInspector keeps it out of the
	/// Inspector. Any value saved in the scene or prefab is overwritten when OnAwake assigns the
	/// field, so setting these fields by hand in the editor has no lasting effect.
	/// </summary>
	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject BG_Common_go;

	/// <summary>
	/// Info_go is the header node. Lable_Recovery_txt and Button_help_btn are found beneath it, so
	/// hiding Info_go also hides them.
	/// </summary>
	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Info_go;

	[UnityEngine.HideInInspector]
	public  UILabel Lable_Recovery_txt;

	[UnityEngine.HideInInspector]
	public  UIButton Button_help_btn;

	/// <summary>
	/// Obj_Recovery_go is the shared parent of every mode sub-tree and of the UIEffect node that
	/// holds the three particle systems. Deactivating it hides all modes at once, while the toggle
	/// bar under ToggleObj_pn stays outside it.
	/// </summary>
	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_Recovery_go;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_EquipRe_go;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_EquipReItem_go;

	/// <summary>
	/// These five slots are siblings under Obj_EquipReItem_go and are resolved one by one. Adding a
	/// sixth slot in the hierarchy needs a new field here, an assignment in OnAwake and a line in
	/// OnDestroy.
	/// </summary>
	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject RecoveryItem01_go;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject RecoveryItem02_go;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject RecoveryItem03_go;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject RecoveryItem04_go;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject RecoveryItem05_go;

	/// <summary>
	/// butXia_go groups the equipment-mode action button, the auto-add button with its NotifyP
	/// child, and the renown labels. Hiding it hides all of them together.
	/// </summary>
	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject butXia_go;

	[UnityEngine.HideInInspector]
	public  UIButton Button_EquipRe_btn;

	[UnityEngine.HideInInspector]
	public  UIButton Button_addAuto_btn;

	[UnityEngine.HideInInspector]
	public  NotifyP AddAuto_redHint_ny;

	/// <summary>
	/// Label_renownNum_txt is a child of Label_renown_txt, not a sibling of it. Hiding or moving
	/// the parent label therefore also hides or moves the number label.
	/// </summary>
	[UnityEngine.HideInInspector]
	public  UILabel Label_renown_txt;

	[UnityEngine.HideInInspector]
	public  UILabel Label_renownNum_txt;

	/// <summary>
	/// Like the Treasure, Hero, LoyaltySoul and ArmsBookRe slots, the EquipReborn slot's
	/// GameObject, add button and remove button sit under an intermediate RecoveryItem node that
	/// has no field of its own.
	/// </summary>
	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_EquipReborn_go;

	[UnityEngine.HideInInspector]
	public  UIButton Button_EquipReborn_btn;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject EquipReborn_go;

	[UnityEngine.HideInInspector]
	public  UIButton EquipReborn_AddBtn_btn;

	[UnityEngine.HideInInspector]
	public  UIButton EquipReborn_Remove_btn;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_TreasureRe_go;

	[UnityEngine.HideInInspector]
	public  UIButton Button_TreasureRe_btn;

	/// <summary>
	/// Grid_TreasureRe_grd and Grid_HeroRe_grd are stored as UIGrid components rather than
	/// GameObjects, so callers can lay out the entries placed in them.
	/// </summary>
	[UnityEngine.HideInInspector]
	public  UIGrid Grid_TreasureRe_grd;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Treasure_go;

	[UnityEngine.HideInInspector]
	public  UIButton Treasure_AddBtn_btn;

	[UnityEngine.HideInInspector]
	public  UIButton Treasure_Remove_btn;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_HeroRe_go;

	[UnityEngine.HideInInspector]
	public  UIButton Button_HeroRe_btn;

	[UnityEngine.HideInInspector]
	public  UIGrid Grid_HeroRe_grd;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Hero_go;

	[UnityEngine.HideInInspector]
	public  UIButton Hero_AddBtn_btn;

	[UnityEngine.HideInInspector]
	public  UIButton Hero_Remove_btn;

	/// <summary>
	/// In the pet resolve sub-tree, the action button, auto-add button, count label, icon sprite
	/// and title label all sit under Obj_petResolev_down_go. Obj_petResolvePar_go is a sibling of
	/// that node and is stored only as a GameObject.
	/// </summary>
	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_PetResolve_go;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_petResolvePar_go;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_petResolev_down_go;

	[UnityEngine.HideInInspector]
	public  UIButton Button_petResolve_btn;

	[UnityEngine.HideInInspector]
	public  UIButton Button_petResolevAddAuto_btn;

	[UnityEngine.HideInInspector]
	public  UILabel Label_petResolveNum_txt;

	[UnityEngine.HideInInspector]
	public  UISprite Sprite_petResolve_icon_sp;

	[UnityEngine.HideInInspector]
	public  UILabel Label_petResolve_title_txt;

	/// <summary>
	/// The pet reborn slot's icon holder and its add and remove buttons are children of
	/// Obj_petBeRebornItem_go, which is itself stored so the whole slot can be shown or hidden.
	/// </summary>
	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_PetBeReborn_go;

	[UnityEngine.HideInInspector]
	public  UIButton Button_petBeReborn_btn;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_petBeRebornItem_go;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_petBeReborn_icon_go;

	[UnityEngine.HideInInspector]
	public  UIButton PetBeReborn_AddBtn_btn;

	[UnityEngine.HideInInspector]
	public  UIButton PetBeReborn_Remove_btn;

	/// <summary>
	/// The god-equipment, hallows, loyalty-props and arms-book sub-trees follow one pattern: an
	/// item container, then a Down node holding the action button and an auto-add button with a
	/// NotifyP child. The first two also hold a renown label with a nested number label.
	/// </summary>
	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_GodEquipRe_go;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_GodEquipReItem_go;

	[UnityEngine.HideInInspector]
	public  UIButton Button_GodEquipRe_btn;

	[UnityEngine.HideInInspector]
	public  UIButton Button_GodaddAuto_btn;

	[UnityEngine.HideInInspector]
	public  NotifyP AddAuto_GodredHint_ny;

	[UnityEngine.HideInInspector]
	public  UILabel Label_Godrenown_txt;

	[UnityEngine.HideInInspector]
	public  UILabel Label_GodrenownNum_txt;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_HallowsRe_go;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_HallowsReItem_go;

	[UnityEngine.HideInInspector]
	public  UIButton Button_HallowsRe_btn;

	[UnityEngine.HideInInspector]
	public  UIButton Button_HallowsaddAuto_btn;

	[UnityEngine.HideInInspector]
	public  NotifyP AddAuto_HallowsredHint_ny;

	[UnityEngine.HideInInspector]
	public  UILabel Label_Hallowsrenown_txt;

	[UnityEngine.HideInInspector]
	public  UILabel Label_HallowsrenownNum_txt;

	/// <summary>
	/// The Beauty slot is stored both as a whole (Beauty_RecoveryItem_go) and through its icon and
	/// buttons. These lie directly under that stored container instead of under an unstored
	/// intermediate node.
	/// </summary>
	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_BeautyReborn_go;

	[UnityEngine.HideInInspector]
	public  UIButton Button_BeautyRe_btn;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Beauty_RecoveryItem_go;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_BeautyReborn_icon_go;

	[UnityEngine.HideInInspector]
	public  UIButton BeautyReborn_AddBtn_btn;

	[UnityEngine.HideInInspector]
	public  UIButton BeautyReborn_Remove_btn;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_LoyaltyPropsRe_go;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_LoyaltyPropsReItem_go;

	[UnityEngine.HideInInspector]
	public  UIButton Button_LoyaltyPropsRe_btn;

	[UnityEngine.HideInInspector]
	public  UIButton Button_LoyaltyPropsaddAuto_btn;

	[UnityEngine.HideInInspector]
	public  NotifyP AddAuto_LoyaltyPropsredHint_ny;

	/// <summary>
	/// Label_LoyaltySoulRebornNum_txt lives under an Obj_Gold node outside the slot, so it can be
	/// shown while the slot itself is hidden.
	/// </summary>
	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_LoyaltySoulReborn_go;

	[UnityEngine.HideInInspector]
	public  UIButton Button_LoyaltySoulReborn_btn;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject LoyaltySoulReborn_go;

	[UnityEngine.HideInInspector]
	public  UIButton LoyaltySoulReborn_AddBtn_btn;

	[UnityEngine.HideInInspector]
	public  UIButton LoyaltySoulReborn_Remove_btn;

	[UnityEngine.HideInInspector]
	public  UILabel Label_LoyaltySoulRebornNum_txt;

	/// <summary>
	/// The field name Obj_ArsmsBookDe_go matches the node name in its lookup path, so both must
	/// change together.
	/// </summary>
	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_ArsmsBookDe_go;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_ArmsBookDeItem_go;

	[UnityEngine.HideInInspector]
	public  UIButton Button_ArmsBookDe_btn;

	[UnityEngine.HideInInspector]
	public  UIButton Button_ArmsBookAddAuto_btn;

	[UnityEngine.HideInInspector]
	public  NotifyP AddAuto_ArmsBookredHint_ny;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Obj_ArmsBookRe_go;

	[UnityEngine.HideInInspector]
	public  UIButton Button_ArmsBookRe_btn;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject ArmsBookRe_icon_go;

	[UnityEngine.HideInInspector]
	public  UIButton ArmsBookRe_AddBtn_btn;

	[UnityEngine.HideInInspector]
	public  UIButton ArmsBookRe_Remove_btn;

	/// <summary>
	/// The three particle systems are stored as ParticleSystem components. Callers can play or stop
	/// them directly without fetching the component each time.
	/// </summary>
	[UnityEngine.HideInInspector]
	public  UnityEngine.ParticleSystem ui_huishou_xuanwo_chixu_ps;

	[UnityEngine.HideInInspector]
	public  UnityEngine.ParticleSystem ui_huishou_xuanwo_dianji_ps;

	[UnityEngine.HideInInspector]
	public  UnityEngine.ParticleSystem ui_huishou_baowu_ps;

	/// <summary>
	/// ShopBtn_btn and Box_go are found directly under the root, outside both the header and
	/// Obj_Recovery_go.
	/// </summary>
	[UnityEngine.HideInInspector]
	public  UIButton ShopBtn_btn;

	[UnityEngine.HideInInspector]
	public  UnityEngine.GameObject Box_go;

	/// <summary>
	/// ToggleObj_pn is stored as a UIPanel component, not a GameObject. Every toggle, its label and
	/// any NotifyP child are found beneath its Toggle_grd grid.
	/// </summary>
	[UnityEngine.HideInInspector]
	public  UIPanel ToggleObj_pn;

	[UnityEngine.HideInInspector]
	public  UIGrid Toggle_grd;

	[UnityEngine.HideInInspector]
	public  UIToggle Toggle_Equip_tog;

	/// <summary>
	/// Only the Equip, LoyaltyProps and ArmsBookDe toggles have a NotifyP child stored here; the
	/// other toggles store only the toggle and its label.
	/// </summary>
	[UnityEngine.HideInInspector]
	public  NotifyP Equip_redHint_ny;

	[UnityEngine.HideInInspector]
	public  UILabel Label_Equip_txt;

	[UnityEngine.HideInInspector]
	public  UIToggle Toggle_EquipReborn_tog;

	[UnityEngine.HideInInspector]
	public  UILabel Label_EquipReborn_txt;

	[UnityEngine.HideInInspector]
	public  UIToggle Toggle_Treasure_tog;

	[UnityEngine.HideInInspector]
	public  UILabel Label_Treasure_txt;

	[UnityEngine.HideInInspector]
	public  UIToggle Toggle_Hero_tog;

	[UnityEngine.HideInInspector]
	public  UILabel Label_Hero_txt;

	[UnityEngine.HideInInspector]
	public  UIToggle Toggle_petResolve_tog;

	[UnityEngine.HideInInspector]
	public  UILabel Label_petResolve_txt;

	[UnityEngine.HideInInspector]
	public  UIToggle Toggle_petBeReborn_tog;

	[UnityEngine.HideInInspector]
	public  UILabel Label_petBeReborn_txt;

	[UnityEngine.HideInInspector]
	public  UIToggle Toggle_GodEquip_tog;

	[UnityEngine.HideInInspector]
	public  UILabel Label_GodEquip_txt;

	[UnityEngine.HideInInspector]
	public  UIToggle Toggle_Hallows_tog;

	[UnityEngine.HideInInspector]
	public  UILabel Label_Hallows_txt;

	[UnityEngine.HideInInspector]
	public  UIToggle Toggle_Beauty_tog;

	[UnityEngine.HideInInspector]
	public  UILabel Label_Beauty_txt;

	[UnityEngine.HideInInspector]
	public  UIToggle Toggle_LoyaltyProps_tog;

	[UnityEngine.HideInInspector]
	public  UILabel Label_LoyaltyProps_txt;

	[UnityEngine.HideInInspector]
	public  NotifyP Loyalty_redHint_ny;

	[UnityEngine.HideInInspector]
	public  UIToggle Toggle_LoyaltyPropsReborn_tog;

	[UnityEngine.HideInInspector]
	public  UILabel Label_LoyaltyPropsReborn_txt;

	[UnityEngine.HideInInspector]
	public  UIToggle Toggle_ArmsBookRe_tog;

	[UnityEngine.HideInInspector]
	public  UILabel Label_ArmsBookRe_txt;

	[UnityEngine.HideInInspector]
	public  UIToggle Toggle_ArmsBookDe_tog;

	[UnityEngine.HideInInspector]
	public  UILabel Label_ArmsBookDe_txt;

	[UnityEngine.HideInInspector]
	public  NotifyP ArmsBook_redHint_ny;

	/// <summary>
	/// Runs once when the view is awakened and fills each field from viewGO's hierarchy, reading it
	/// through mTransform. Lookups run in declaration order. If a path is not found, Find returns
	/// null and the following .gameObject or GetComponent call throws, which stops OnAwake and
	/// leaves every later field unassigned. If the node exists but lacks the component,
	/// GetComponent returns null without an error, and the failure shows up only when a caller uses
	/// that field.
	/// </summary>
	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		// The base call comes first. Every lookup below reads mTransform, so any setup the base
		// does must finish before the first Find.
		base.OnAwake(viewGO);
		// Paths are relative to mTransform and use "/" to step down one child per segment. Here
		// "bg" is an intermediate node with no field. Transform.Find also reaches inactive
		// children, so nodes hidden in the prefab are still bound.
		BG_Common_go = mTransform.Find("bg/BG_Common_go").gameObject;
		Info_go = mTransform.Find("Info_go").gameObject;
		// GetComponent returns the first UILabel on that node. If several are attached, the field
		// gets that first one.
		Lable_Recovery_txt = mTransform.Find("Info_go/Lable_Recovery_txt").GetComponent<UILabel>();
		Button_help_btn = mTransform.Find("Info_go/Button_help_btn").GetComponent<UIButton>();
		Obj_Recovery_go = mTransform.Find("Obj_Recovery_go").gameObject;
		Obj_EquipRe_go = mTransform.Find("Obj_Recovery_go/Obj_EquipRe_go").gameObject;
		// Each path is written out in full from the root instead of from an already-found parent.
		// Moving a parent node therefore means editing every path that passes through it.
		Obj_EquipReItem_go = mTransform.Find("Obj_Recovery_go/Obj_EquipRe_go/Obj_EquipReItem_go").gameObject;
		RecoveryItem01_go = mTransform.Find("Obj_Recovery_go/Obj_EquipRe_go/Obj_EquipReItem_go/RecoveryItem01_go").gameObject;
		RecoveryItem02_go = mTransform.Find("Obj_Recovery_go/Obj_EquipRe_go/Obj_EquipReItem_go/RecoveryItem02_go").gameObject;
		RecoveryItem03_go = mTransform.Find("Obj_Recovery_go/Obj_EquipRe_go/Obj_EquipReItem_go/RecoveryItem03_go").gameObject;
		RecoveryItem04_go = mTransform.Find("Obj_Recovery_go/Obj_EquipRe_go/Obj_EquipReItem_go/RecoveryItem04_go").gameObject;
		RecoveryItem05_go = mTransform.Find("Obj_Recovery_go/Obj_EquipRe_go/Obj_EquipReItem_go/RecoveryItem05_go").gameObject;
		butXia_go = mTransform.Find("Obj_Recovery_go/Obj_EquipRe_go/butXia_go").gameObject;
		Button_EquipRe_btn = mTransform.Find("Obj_Recovery_go/Obj_EquipRe_go/butXia_go/Button_EquipRe_btn").GetComponent<UIButton>();
		Button_addAuto_btn = mTransform.Find("Obj_Recovery_go/Obj_EquipRe_go/butXia_go/Button_addAuto_btn").GetComponent<UIButton>();
		// The NotifyP is looked up under the auto-add button itself. Destroying or replacing that
		// button also removes this component.
		AddAuto_redHint_ny = mTransform.Find("Obj_Recovery_go/Obj_EquipRe_go/butXia_go/Button_addAuto_btn/AddAuto_redHint_ny").GetComponent<NotifyP>();
		Label_renown_txt = mTransform.Find("Obj_Recovery_go/Obj_EquipRe_go/butXia_go/Label_renown_txt").GetComponent<UILabel>();
		Label_renownNum_txt = mTransform.Find("Obj_Recovery_go/Obj_EquipRe_go/butXia_go/Label_renown_txt/Label_renownNum_txt").GetComponent<UILabel>();
		Obj_EquipReborn_go = mTransform.Find("Obj_Recovery_go/Obj_EquipReborn_go").gameObject;
		Button_EquipReborn_btn = mTransform.Find("Obj_Recovery_go/Obj_EquipReborn_go/Button_EquipReborn_btn").GetComponent<UIButton>();
		// EquipReborn_RecoveryItem appears in these three paths but is never stored. Renaming it
		// means editing all three strings.
		EquipReborn_go = mTransform.Find("Obj_Recovery_go/Obj_EquipReborn_go/EquipReborn_RecoveryItem/EquipReborn_go").gameObject;
		EquipReborn_AddBtn_btn = mTransform.Find("Obj_Recovery_go/Obj_EquipReborn_go/EquipReborn_RecoveryItem/EquipReborn_AddBtn_btn").GetComponent<UIButton>();
		EquipReborn_Remove_btn = mTransform.Find("Obj_Recovery_go/Obj_EquipReborn_go/EquipReborn_RecoveryItem/EquipReborn_Remove_btn").GetComponent<UIButton>();
		Obj_TreasureRe_go = mTransform.Find("Obj_Recovery_go/Obj_TreasureRe_go").gameObject;
		Button_TreasureRe_btn = mTransform.Find("Obj_Recovery_go/Obj_TreasureRe_go/Button_TreasureRe_btn").GetComponent<UIButton>();
		Grid_TreasureRe_grd = mTransform.Find("Obj_Recovery_go/Obj_TreasureRe_go/Grid_TreasureRe_grd").GetComponent<UIGrid>();
		Treasure_go = mTransform.Find("Obj_Recovery_go/Obj_TreasureRe_go/Treasure_RecoveryItem/Treasure_go").gameObject;
		Treasure_AddBtn_btn = mTransform.Find("Obj_Recovery_go/Obj_TreasureRe_go/Treasure_RecoveryItem/Treasure_AddBtn_btn").GetComponent<UIButton>();
		Treasure_Remove_btn = mTransform.Find("Obj_Recovery_go/Obj_TreasureRe_go/Treasure_RecoveryItem/Treasure_Remove_btn").GetComponent<UIButton>();
		Obj_HeroRe_go = mTransform.Find("Obj_Recovery_go/Obj_HeroRe_go").gameObject;
		Button_HeroRe_btn = mTransform.Find("Obj_Recovery_go/Obj_HeroRe_go/Button_HeroRe_btn").GetComponent<UIButton>();
		Grid_HeroRe_grd = mTransform.Find("Obj_Recovery_go/Obj_HeroRe_go/Grid_HeroRe_grd").GetComponent<UIGrid>();
		Hero_go = mTransform.Find("Obj_Recovery_go/Obj_HeroRe_go/Hero_RecoveryItem/Hero_go").gameObject;
		Hero_AddBtn_btn = mTransform.Find("Obj_Recovery_go/Obj_HeroRe_go/Hero_RecoveryItem/Hero_AddBtn_btn").GetComponent<UIButton>();
		Hero_Remove_btn = mTransform.Find("Obj_Recovery_go/Obj_HeroRe_go/Hero_RecoveryItem/Hero_Remove_btn").GetComponent<UIButton>();
		Obj_PetResolve_go = mTransform.Find("Obj_Recovery_go/Obj_PetResolve_go").gameObject;
		// Obj_petResolvePar_go and Obj_petResolev_down_go are siblings under Obj_PetResolve_go.
		// The five pet-resolve widgets below are all resolved through the second.
		Obj_petResolvePar_go = mTransform.Find("Obj_Recovery_go/Obj_PetResolve_go/Obj_petResolvePar_go").gameObject;
		Obj_petResolev_down_go = mTransform.Find("Obj_Recovery_go/Obj_PetResolve_go/Obj_petResolev_down_go").gameObject;
		Button_petResolve_btn = mTransform.Find("Obj_Recovery_go/Obj_PetResolve_go/Obj_petResolev_down_go/Button_petResolve_btn").GetComponent<UIButton>();
		Button_petResolevAddAuto_btn = mTransform.Find("Obj_Recovery_go/Obj_PetResolve_go/Obj_petResolev_down_go/Button_petResolevAddAuto_btn").GetComponent<UIButton>();
		Label_petResolveNum_txt = mTransform.Find("Obj_Recovery_go/Obj_PetResolve_go/Obj_petResolev_down_go/Label_petResolveNum_txt").GetComponent<UILabel>();
		Sprite_petResolve_icon_sp = mTransform.Find("Obj_Recovery_go/Obj_PetResolve_go/Obj_petResolev_down_go/Sprite_petResolve_icon_sp").GetComponent<UISprite>();
		Label_petResolve_title_txt = mTransform.Find("Obj_Recovery_go/Obj_PetResolve_go/Obj_petResolev_down_go/Label_petResolve_title_txt").GetComponent<UILabel>();
		Obj_PetBeReborn_go = mTransform.Find("Obj_Recovery_go/Obj_PetBeReborn_go").gameObject;
		Button_petBeReborn_btn = mTransform.Find("Obj_Recovery_go/Obj_PetBeReborn_go/Button_petBeReborn_btn").GetComponent<UIButton>();
		Obj_petBeRebornItem_go = mTransform.Find("Obj_Recovery_go/Obj_PetBeReborn_go/Obj_petBeRebornItem_go").gameObject;
		Obj_petBeReborn_icon_go = mTransform.Find("Obj_Recovery_go/Obj_PetBeReborn_go/Obj_petBeRebornItem_go/Obj_petBeReborn_icon_go").gameObject;
		PetBeReborn_AddBtn_btn = mTransform.Find("Obj_Recovery_go/Obj_PetBeReborn_go/Obj_petBeRebornItem_go/PetBeReborn_AddBtn_btn").GetComponent<UIButton>();
		PetBeReborn_Remove_btn = mTransform.Find("Obj_Recovery_go/Obj_PetBeReborn_go/Obj_petBeRebornItem_go/PetBeReborn_Remove_btn").GetComponent<UIButton>();
		Obj_GodEquipRe_go = mTransform.Find("Obj_Recovery_go/Obj_GodEquipRe_go").gameObject;
		Obj_GodEquipReItem_go = mTransform.Find("Obj_Recovery_go/Obj_GodEquipRe_go/Obj_GodEquipReItem_go").gameObject;
		// "Down" is an unstored grouping node. The god-equipment, hallows, loyalty-props and
		// arms-book sub-trees each have their own node with that name, and the full paths keep the
		// lookups apart.
		Button_GodEquipRe_btn = mTransform.Find("Obj_Recovery_go/Obj_GodEquipRe_go/Down/Button_GodEquipRe_btn").GetComponent<UIButton>();
		Button_GodaddAuto_btn = mTransform.Find("Obj_Recovery_go/Obj_GodEquipRe_go/Down/Button_GodaddAuto_btn").GetComponent<UIButton>();
		AddAuto_GodredHint_ny = mTransform.Find("Obj_Recovery_go/Obj_GodEquipRe_go/Down/Button_GodaddAuto_btn/AddAuto_GodredHint_ny").GetComponent<NotifyP>();
		Label_Godrenown_txt = mTransform.Find("Obj_Recovery_go/Obj_GodEquipRe_go/Down/Label_Godrenown_txt").GetComponent<UILabel>();
		// The renown number label is found as a child of the renown label, one level deeper than
		// the buttons beside it.
		Label_GodrenownNum_txt = mTransform.Find("Obj_Recovery_go/Obj_GodEquipRe_go/Down/Label_Godrenown_txt/Label_GodrenownNum_txt").GetComponent<UILabel>();
		Obj_HallowsRe_go = mTransform.Find("Obj_Recovery_go/Obj_HallowsRe_go").gameObject;
		Obj_HallowsReItem_go = mTransform.Find("Obj_Recovery_go/Obj_HallowsRe_go/Obj_HallowsReItem_go").gameObject;
		Button_HallowsRe_btn = mTransform.Find("Obj_Recovery_go/Obj_HallowsRe_go/Down/Button_HallowsRe_btn").GetComponent<UIButton>();
		Button_HallowsaddAuto_btn = mTransform.Find("Obj_Recovery_go/Obj_HallowsRe_go/Down/Button_HallowsaddAuto_btn").GetComponent<UIButton>();
		AddAuto_HallowsredHint_ny = mTransform.Find("Obj_Recovery_go/Obj_HallowsRe_go/Down/Button_HallowsaddAuto_btn/AddAuto_HallowsredHint_ny").GetComponent<NotifyP>();
		Label_Hallowsrenown_txt = mTransform.Find("Obj_Recovery_go/Obj_HallowsRe_go/Down/Label_Hallowsrenown_txt").GetComponent<UILabel>();
		Label_HallowsrenownNum_txt = mTransform.Find("Obj_Recovery_go/Obj_HallowsRe_go/Down/Label_Hallowsrenown_txt/Label_HallowsrenownNum_txt").GetComponent<UILabel>();
		Obj_BeautyReborn_go = mTransform.Find("Obj_Recovery_go/Obj_BeautyReborn_go").gameObject;
		Button_BeautyRe_btn = mTransform.Find("Obj_Recovery_go/Obj_BeautyReborn_go/Button_BeautyRe_btn").GetComponent<UIButton>();
		Beauty_RecoveryItem_go = mTransform.Find("Obj_Recovery_go/Obj_BeautyReborn_go/Beauty_RecoveryItem_go").gameObject;
		Obj_BeautyReborn_icon_go = mTransform.Find("Obj_Recovery_go/Obj_BeautyReborn_go/Beauty_RecoveryItem_go/Obj_BeautyReborn_icon_go").gameObject;
		BeautyReborn_AddBtn_btn = mTransform.Find("Obj_Recovery_go/Obj_BeautyReborn_go/Beauty_RecoveryItem_go/BeautyReborn_AddBtn_btn").GetComponent<UIButton>();
		BeautyReborn_Remove_btn = mTransform.Find("Obj_Recovery_go/Obj_BeautyReborn_go/Beauty_RecoveryItem_go/BeautyReborn_Remove_btn").GetComponent<UIButton>();
		Obj_LoyaltyPropsRe_go = mTransform.Find("Obj_Recovery_go/Obj_LoyaltyPropsRe_go").gameObject;
		Obj_LoyaltyPropsReItem_go = mTransform.Find("Obj_Recovery_go/Obj_LoyaltyPropsRe_go/Obj_LoyaltyPropsReItem_go").gameObject;
		Button_LoyaltyPropsRe_btn = mTransform.Find("Obj_Recovery_go/Obj_LoyaltyPropsRe_go/Down/Button_LoyaltyPropsRe_btn").GetComponent<UIButton>();
		Button_LoyaltyPropsaddAuto_btn = mTransform.Find("Obj_Recovery_go/Obj_LoyaltyPropsRe_go/Down/Button_LoyaltyPropsaddAuto_btn").GetComponent<UIButton>();
		AddAuto_LoyaltyPropsredHint_ny = mTransform.Find("Obj_Recovery_go/Obj_LoyaltyPropsRe_go/Down/Button_LoyaltyPropsaddAuto_btn/AddAuto_LoyaltyPropsredHint_ny").GetComponent<NotifyP>();
		Obj_LoyaltySoulReborn_go = mTransform.Find("Obj_Recovery_go/Obj_LoyaltySoulReborn_go").gameObject;
		Button_LoyaltySoulReborn_btn = mTransform.Find("Obj_Recovery_go/Obj_LoyaltySoulReborn_go/Button_LoyaltySoulReborn_btn").GetComponent<UIButton>();
		LoyaltySoulReborn_go = mTransform.Find("Obj_Recovery_go/Obj_LoyaltySoulReborn_go/LoyaltySoulReborn_RecoveryItem/LoyaltySoulReborn_go").gameObject;
		LoyaltySoulReborn_AddBtn_btn = mTransform.Find("Obj_Recovery_go/Obj_LoyaltySoulReborn_go/LoyaltySoulReborn_RecoveryItem/LoyaltySoulReborn_AddBtn_btn").GetComponent<UIButton>();
		LoyaltySoulReborn_Remove_btn = mTransform.Find("Obj_Recovery_go/Obj_LoyaltySoulReborn_go/LoyaltySoulReborn_RecoveryItem/LoyaltySoulReborn_Remove_btn").GetComponent<UIButton>();
		// Obj_Gold is an unstored node that is a sibling of LoyaltySoulReborn_RecoveryItem. Only
		// its number label is kept.
		Label_LoyaltySoulRebornNum_txt = mTransform.Find("Obj_Recovery_go/Obj_LoyaltySoulReborn_go/Obj_Gold/Label_LoyaltySoulRebornNum_txt").GetComponent<UILabel>();
		// The path segment Obj_ArsmsBookDe_go must match the hierarchy exactly. Transform.Find
		// compares names exactly, so a node renamed to another spelling would make this line
		// throw.
		Obj_ArsmsBookDe_go = mTransform.Find("Obj_Recovery_go/Obj_ArsmsBookDe_go").gameObject;
		Obj_ArmsBookDeItem_go = mTransform.Find("Obj_Recovery_go/Obj_ArsmsBookDe_go/Obj_ArmsBookDeItem_go").gameObject;
		Button_ArmsBookDe_btn = mTransform.Find("Obj_Recovery_go/Obj_ArsmsBookDe_go/Down/Button_ArmsBookDe_btn").GetComponent<UIButton>();
		Button_ArmsBookAddAuto_btn = mTransform.Find("Obj_Recovery_go/Obj_ArsmsBookDe_go/Down/Button_ArmsBookAddAuto_btn").GetComponent<UIButton>();
		AddAuto_ArmsBookredHint_ny = mTransform.Find("Obj_Recovery_go/Obj_ArsmsBookDe_go/Down/Button_ArmsBookAddAuto_btn/AddAuto_LoyaltyPropsredHint_ny").GetComponent<NotifyP>();
		Obj_ArmsBookRe_go = mTransform.Find("Obj_Recovery_go/Obj_ArmsBookRe_go").gameObject;
		Button_ArmsBookRe_btn = mTransform.Find("Obj_Recovery_go/Obj_ArmsBookRe_go/Button_ArmsBookRe_btn").GetComponent<UIButton>();
		ArmsBookRe_icon_go = mTransform.Find("Obj_Recovery_go/Obj_ArmsBookRe_go/ArmsBook_RecoveryItem/ArmsBookRe_icon_go").gameObject;
		ArmsBookRe_AddBtn_btn = mTransform.Find("Obj_Recovery_go/Obj_ArmsBookRe_go/ArmsBook_RecoveryItem/ArmsBookRe_AddBtn_btn").GetComponent<UIButton>();
		ArmsBookRe_Remove_btn = mTransform.Find("Obj_Recovery_go/Obj_ArmsBookRe_go/ArmsBook_RecoveryItem/ArmsBookRe_Remove_btn").GetComponent<UIButton>();
		// All three effects come from the same UIEffect child of Obj_Recovery_go and share its
		// active state.
		ui_huishou_xuanwo_chixu_ps = mTransform.Find("Obj_Recovery_go/UIEffect/ui_huishou_xuanwo_chixu_ps").GetComponent<UnityEngine.ParticleSystem>();
		ui_huishou_xuanwo_dianji_ps = mTransform.Find("Obj_Recovery_go/UIEffect/ui_huishou_xuanwo_dianji_ps").GetComponent<UnityEngine.ParticleSystem>();
		ui_huishou_baowu_ps = mTransform.Find("Obj_Recovery_go/UIEffect/ui_huishou_baowu_ps").GetComponent<UnityEngine.ParticleSystem>();
		// ShopBtn_btn, Box_go and ToggleObj_pn are direct children of the root, so their paths
		// have a single segment.
		ShopBtn_btn = mTransform.Find("ShopBtn_btn").GetComponent<UIButton>();
		Box_go = mTransform.Find("Box_go").gameObject;
		ToggleObj_pn = mTransform.Find("ToggleObj_pn").GetComponent<UIPanel>();
		// Toggle_grd is stored as a UIGrid so callers can rearrange the toggles. Each toggle below
		// is a direct child of it.
		Toggle_grd = mTransform.Find("ToggleObj_pn/Toggle_grd").GetComponent<UIGrid>();
		// Each toggle is stored as its UIToggle component, and its label as a UILabel found under
		// the same toggle node.
		Toggle_Equip_tog = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_Equip_tog").GetComponent<UIToggle>();
		Equip_redHint_ny = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_Equip_tog/Equip_redHint_ny").GetComponent<NotifyP>();
		Label_Equip_txt = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_Equip_tog/Label_Equip_txt").GetComponent<UILabel>();
		Toggle_EquipReborn_tog = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_EquipReborn_tog").GetComponent<UIToggle>();
		Label_EquipReborn_txt = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_EquipReborn_tog/Label_EquipReborn_txt").GetComponent<UILabel>();
		Toggle_Treasure_tog = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_Treasure_tog").GetComponent<UIToggle>();
		Label_Treasure_txt = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_Treasure_tog/Label_Treasure_txt").GetComponent<UILabel>();
		Toggle_Hero_tog = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_Hero_tog").GetComponent<UIToggle>();
		Label_Hero_txt = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_Hero_tog/Label_Hero_txt").GetComponent<UILabel>();
		Toggle_petResolve_tog = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_petResolve_tog").GetComponent<UIToggle>();
		Label_petResolve_txt = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_petResolve_tog/Label_petResolve_txt").GetComponent<UILabel>();
		Toggle_petBeReborn_tog = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_petBeReborn_tog").GetComponent<UIToggle>();
		Label_petBeReborn_txt = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_petBeReborn_tog/Label_petBeReborn_txt").GetComponent<UILabel>();
		Toggle_GodEquip_tog = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_GodEquip_tog").GetComponent<UIToggle>();
		Label_GodEquip_txt = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_GodEquip_tog/Label_GodEquip_txt").GetComponent<UILabel>();
		Toggle_Hallows_tog = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_Hallows_tog").GetComponent<UIToggle>();
		Label_Hallows_txt = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_Hallows_tog/Label_Hallows_txt").GetComponent<UILabel>();
		Toggle_Beauty_tog = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_Beauty_tog").GetComponent<UIToggle>();
		Label_Beauty_txt = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_Beauty_tog/Label_Hallows_txt").GetComponent<UILabel>();
		Toggle_LoyaltyProps_tog = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_LoyaltyProps_tog").GetComponent<UIToggle>();
		Label_LoyaltyProps_txt = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_LoyaltyProps_tog/Label_LoyaltyProps_txt").GetComponent<UILabel>();
		// This NotifyP sits under the LoyaltyProps toggle, next to its label.
		Loyalty_redHint_ny = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_LoyaltyProps_tog/Loyalty_redHint_ny").GetComponent<NotifyP>();
		Toggle_LoyaltyPropsReborn_tog = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_LoyaltyPropsReborn_tog").GetComponent<UIToggle>();
		Label_LoyaltyPropsReborn_txt = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_LoyaltyPropsReborn_tog/Label_LoyaltyPropsReborn_txt").GetComponent<UILabel>();
		Toggle_ArmsBookRe_tog = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_ArmsBookRe_tog").GetComponent<UIToggle>();
		Label_ArmsBookRe_txt = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_ArmsBookRe_tog/Label_ArmsBookRe_txt").GetComponent<UILabel>();
		Toggle_ArmsBookDe_tog = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_ArmsBookDe_tog").GetComponent<UIToggle>();
		Label_ArmsBookDe_txt = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_ArmsBookDe_tog/Label_ArmsBookDe_txt").GetComponent<UILabel>();
		// This is the last lookup. If OnAwake completes without throwing, every field declared
		// above has been assigned, though a component field can still be null when its node lacks
		// that component.
		ArmsBook_redHint_ny = mTransform.Find("ToggleObj_pn/Toggle_grd/Toggle_ArmsBookDe_tog/ArmsBook_redHint_ny").GetComponent<NotifyP>();
	}

	/// <summary>
	/// Clears every reference that OnAwake set once the view is being destroyed. Any code that
	/// reads these public fields afterward gets null and must check for it.
	/// </summary>
	public override void OnDestroy()
	{
		// The base cleanup runs first, while the fields still point at the widgets, so whatever
		// the base does during teardown happens before the references are dropped.
		base.OnDestroy();
		// The fields are nulled in the order they were declared. Clearing them drops this panel's
		// managed references to the UI objects, so the panel no longer keeps the destroyed
		// hierarchy reachable.
		BG_Common_go = null;
		Info_go = null;
		Lable_Recovery_txt = null;
		Button_help_btn = null;
		Obj_Recovery_go = null;
		Obj_EquipRe_go = null;
		Obj_EquipReItem_go = null;
		RecoveryItem01_go = null;
		RecoveryItem02_go = null;
		RecoveryItem03_go = null;
		RecoveryItem04_go = null;
		RecoveryItem05_go = null;
		butXia_go = null;
		Button_EquipRe_btn = null;
		Button_addAuto_btn = null;
		AddAuto_redHint_ny = null;
		Label_renown_txt = null;
		Label_renownNum_txt = null;
		Obj_EquipReborn_go = null;
		Button_EquipReborn_btn = null;
		EquipReborn_go = null;
		EquipReborn_AddBtn_btn = null;
		EquipReborn_Remove_btn = null;
		Obj_TreasureRe_go = null;
		Button_TreasureRe_btn = null;
		Grid_TreasureRe_grd = null;
		Treasure_go = null;
		Treasure_AddBtn_btn = null;
		Treasure_Remove_btn = null;
		Obj_HeroRe_go = null;
		Button_HeroRe_btn = null;
		Grid_HeroRe_grd = null;
		Hero_go = null;
		Hero_AddBtn_btn = null;
		Hero_Remove_btn = null;
		Obj_PetResolve_go = null;
		Obj_petResolvePar_go = null;
		Obj_petResolev_down_go = null;
		Button_petResolve_btn = null;
		Button_petResolevAddAuto_btn = null;
		Label_petResolveNum_txt = null;
		Sprite_petResolve_icon_sp = null;
		Label_petResolve_title_txt = null;
		Obj_PetBeReborn_go = null;
		Button_petBeReborn_btn = null;
		Obj_petBeRebornItem_go = null;
		Obj_petBeReborn_icon_go = null;
		PetBeReborn_AddBtn_btn = null;
		PetBeReborn_Remove_btn = null;
		Obj_GodEquipRe_go = null;
		Obj_GodEquipReItem_go = null;
		Button_GodEquipRe_btn = null;
		Button_GodaddAuto_btn = null;
		AddAuto_GodredHint_ny = null;
		Label_Godrenown_txt = null;
		Label_GodrenownNum_txt = null;
		Obj_HallowsRe_go = null;
		Obj_HallowsReItem_go = null;
		Button_HallowsRe_btn = null;
		Button_HallowsaddAuto_btn = null;
		AddAuto_HallowsredHint_ny = null;
		Label_Hallowsrenown_txt = null;
		Label_HallowsrenownNum_txt = null;
		Obj_BeautyReborn_go = null;
		Button_BeautyRe_btn = null;
		Beauty_RecoveryItem_go = null;
		Obj_BeautyReborn_icon_go = null;
		BeautyReborn_AddBtn_btn = null;
		BeautyReborn_Remove_btn = null;
		Obj_LoyaltyPropsRe_go = null;
		Obj_LoyaltyPropsReItem_go = null;
		Button_LoyaltyPropsRe_btn = null;
		Button_LoyaltyPropsaddAuto_btn = null;
		AddAuto_LoyaltyPropsredHint_ny = null;
		Obj_LoyaltySoulReborn_go = null;
		Button_LoyaltySoulReborn_btn = null;
		LoyaltySoulReborn_go = null;
		LoyaltySoulReborn_AddBtn_btn = null;
		LoyaltySoulReborn_Remove_btn = null;
		Label_LoyaltySoulRebornNum_txt = null;
		Obj_ArsmsBookDe_go = null;
		Obj_ArmsBookDeItem_go = null;
		Button_ArmsBookDe_btn = null;
		Button_ArmsBookAddAuto_btn = null;
		AddAuto_ArmsBookredHint_ny = null;
		Obj_ArmsBookRe_go = null;
		Button_ArmsBookRe_btn = null;
		ArmsBookRe_icon_go = null;
		ArmsBookRe_AddBtn_btn = null;
		ArmsBookRe_Remove_btn = null;
		// The particle system references are dropped too. Later attempts to play an effect through
		// this panel get null rather than a destroyed component.
		ui_huishou_xuanwo_chixu_ps = null;
		ui_huishou_xuanwo_dianji_ps = null;
		ui_huishou_baowu_ps = null;
		ShopBtn_btn = null;
		Box_go = null;
		ToggleObj_pn = null;
		Toggle_grd = null;
		Toggle_Equip_tog = null;
		Equip_redHint_ny = null;
		Label_Equip_txt = null;
		Toggle_EquipReborn_tog = null;
		Label_EquipReborn_txt = null;
		Toggle_Treasure_tog = null;
		Label_Treasure_txt = null;
		Toggle_Hero_tog = null;
		Label_Hero_txt = null;
		Toggle_petResolve_tog = null;
		Label_petResolve_txt = null;
		Toggle_petBeReborn_tog = null;
		Label_petBeReborn_txt = null;
		Toggle_GodEquip_tog = null;
		Label_GodEquip_txt = null;
		Toggle_Hallows_tog = null;
		Label_Hallows_txt = null;
		Toggle_Beauty_tog = null;
		Label_Beauty_txt = null;
		Toggle_LoyaltyProps_tog = null;
		Label_LoyaltyProps_txt = null;
		Loyalty_redHint_ny = null;
		Toggle_LoyaltyPropsReborn_tog = null;
		Label_LoyaltyPropsReborn_txt = null;
		Toggle_ArmsBookRe_tog = null;
		Label_ArmsBookRe_txt = null;
		Toggle_ArmsBookDe_tog = null;
		Label_ArmsBookDe_txt = null;
		// This is the last field cleared. A field added to the class needs a matching line here
		// and in OnAwake to keep the two lists in step.
		ArmsBook_redHint_ny = null;
	}
}
