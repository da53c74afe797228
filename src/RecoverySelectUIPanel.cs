// Generate automatically, please do not modify

using UnityEngine;

/// <summary>
/// Holds references to the widgets of a selection screen and binds them by their path in the
/// hierarchy. OnAwake looks up each node under mTransform and stores its UISprite, UIPanel,
/// MUIWrapContent, UILabel, UIButton or GameObject in a public field, and OnDestroy sets every one
/// of those fields back to null. ObjPn_Equip_go and ObjPn_Item_go each hold six UIPanel and
/// MUIWrapContent pairs. Obj_Equip_go holds two labels and two buttons, and Back_pn holds the back
/// button. Other code can read the fields only between these two calls.
/// </summary>
public class RecoverySelectUIPanel : UI.PanelBase {
	/// <summary>
	/// HideInInspector keeps these public fields out of the Inspector, so none is assigned by hand
	/// there; each one gets its value from the path lookup in OnAwake.
	/// </summary>
	[HideInInspector] public UISprite Sprite_equipBG_sp;

	[HideInInspector] public UISprite Sprite_ItemBG_sp;

	[HideInInspector] public UnityEngine.GameObject ObjPn_Equip_go;

    /// <summary>
    /// Each UIPanel in the equip group is paired with the MUIWrapContent found one level beneath
    /// it, so both fields of a pair come from the same subtree.
    /// </summary>
    [HideInInspector] public UIPanel Panel_GodEquip_pn;

	[HideInInspector] public MUIWrapContent MUI_GodEquip_warp;

    [HideInInspector] public UIPanel Panel_EquipItem_pn;

	[HideInInspector] public MUIWrapContent MUI_EquipItem_warp;

    [HideInInspector] public UIPanel Panel_PetResolve_pn;

	[HideInInspector] public MUIWrapContent MUI_PetResolve_warp;

    [HideInInspector] public UIPanel Panel_Hallows_pn;

	[HideInInspector] public MUIWrapContent MUI_Hallows_warp;

    [HideInInspector] public UIPanel Panel_LoyaltySoul_pn;

	[HideInInspector] public MUIWrapContent MUI_LoyaltyPropsRe_warp;

    [HideInInspector] public UIPanel Panel_ArmsBookDe_pn;

	[HideInInspector] public MUIWrapContent MUI_ArmsBookDe_warp;

	/// <summary>
	/// This is the second container; its six panels are looked up under the ObjPn_Item_go path, not
	/// under ObjPn_Equip_go.
	/// </summary>
	[HideInInspector] public UnityEngine.GameObject ObjPn_Item_go;

    [HideInInspector] public UIPanel Panel_PetBeReborn_pn;

	[HideInInspector] public MUIWrapContent MUI_PetBeReborn_warp;

    [HideInInspector] public UIPanel Panel_HeroItem_pn;

	[HideInInspector] public MUIWrapContent MUI_HeroItem_warp;

    [HideInInspector] public UIPanel Panel_TreasureItem_pn;

	[HideInInspector] public MUIWrapContent MUI_TreasureItem_warp;

    [HideInInspector] public UIPanel Panel_BeautyReborn_pn;

	[HideInInspector] public MUIWrapContent MUI_BeautyReborn_warp;

    [HideInInspector] public UIPanel Panel_LoyaltySoulReborn_pn;

	[HideInInspector] public MUIWrapContent MUI_LoyaltySoulReBornItem_warp;

    [HideInInspector] public UIPanel Panel_ArmsBookReborn_pn;

	[HideInInspector] public MUIWrapContent MUI_ArmsBookReborn_warp;

	[HideInInspector] public UnityEngine.GameObject Obj_Equip_go;

	[HideInInspector] public UILabel Label_seleteNum_title_txt;

	/// <summary>
	/// Despite its Obj prefix, this field is bound to a UILabel, the same type as the title label
	/// above it.
	/// </summary>
	[HideInInspector] public UILabel Obj_seleteNum_txt;

	[HideInInspector] public UIButton Button_GetAll_btn;

	[HideInInspector] public UIButton Button_sure_btn;

    [HideInInspector] public UIPanel Back_pn;

	[HideInInspector] public UIButton Back_btn;


	public override void OnAwake(GameObject viewGO)
	{
		// base.OnAwake runs first with the view object, and every lookup that follows resolves
		// against mTransform.
		base.OnAwake(viewGO);

		// Each path is relative to mTransform and must match the child names exactly.
		// Transform.Find also reaches inactive children. If a node is missing it returns null, and
		// the chained GetComponent or gameObject then throws, which leaves every later field
		// unassigned. A node that exists but lacks the requested component yields null instead,
		// and that only fails when the field is used.
		Sprite_equipBG_sp = mTransform.Find("BG/Sprite_equipBG_sp").GetComponent<UISprite>();

		Sprite_ItemBG_sp = mTransform.Find("BG/Sprite_ItemBG_sp").GetComponent<UISprite>();

		ObjPn_Equip_go = mTransform.Find("ObjPn_Equip_go").gameObject;

        // Paths nest as container, then panel, then wrap content, for example
        // ObjPn_Equip_go/Panel_GodEquip_pn/MUI_GodEquip_warp. Renaming a parent in the hierarchy
        // breaks every path below it.
        Panel_GodEquip_pn = mTransform.Find("ObjPn_Equip_go/Panel_GodEquip_pn").GetComponent<UIPanel>();

		MUI_GodEquip_warp = mTransform.Find("ObjPn_Equip_go/Panel_GodEquip_pn/MUI_GodEquip_warp").GetComponent<MUIWrapContent>();

        Panel_EquipItem_pn = mTransform.Find("ObjPn_Equip_go/Panel_EquipItem_pn").GetComponent<UIPanel>();

		MUI_EquipItem_warp = mTransform.Find("ObjPn_Equip_go/Panel_EquipItem_pn/MUI_EquipItem_warp").GetComponent<MUIWrapContent>();

        Panel_PetResolve_pn = mTransform.Find("ObjPn_Equip_go/Panel_PetResolve_pn").GetComponent<UIPanel>();

		MUI_PetResolve_warp = mTransform.Find("ObjPn_Equip_go/Panel_PetResolve_pn/MUI_PetResolve_warp").GetComponent<MUIWrapContent>();

        Panel_Hallows_pn = mTransform.Find("ObjPn_Equip_go/Panel_Hallows_pn").GetComponent<UIPanel>();

		MUI_Hallows_warp = mTransform.Find("ObjPn_Equip_go/Panel_Hallows_pn/MUI_Hallows_warp").GetComponent<MUIWrapContent>();

        Panel_LoyaltySoul_pn = mTransform.Find("ObjPn_Equip_go/Panel_LoyaltySoul_pn").GetComponent<UIPanel>();

		MUI_LoyaltyPropsRe_warp = mTransform.Find("ObjPn_Equip_go/Panel_LoyaltySoul_pn/MUI_LoyaltyPropsRe_warp").GetComponent<MUIWrapContent>();

        Panel_ArmsBookDe_pn = mTransform.Find("ObjPn_Equip_go/Panel_ArmsBookDe_pn").GetComponent<UIPanel>();

		MUI_ArmsBookDe_warp = mTransform.Find("ObjPn_Equip_go/Panel_ArmsBookDe_pn/MUI_ArmsBookDe_warp").GetComponent<MUIWrapContent>();

		ObjPn_Item_go = mTransform.Find("ObjPn_Item_go").gameObject;

        Panel_PetBeReborn_pn = mTransform.Find("ObjPn_Item_go/Panel_PetBeReborn_pn").GetComponent<UIPanel>();

		MUI_PetBeReborn_warp = mTransform.Find("ObjPn_Item_go/Panel_PetBeReborn_pn/MUI_PetBeReborn_warp").GetComponent<MUIWrapContent>();

        Panel_HeroItem_pn = mTransform.Find("ObjPn_Item_go/Panel_HeroItem_pn").GetComponent<UIPanel>();

		MUI_HeroItem_warp = mTransform.Find("ObjPn_Item_go/Panel_HeroItem_pn/MUI_HeroItem_warp").GetComponent<MUIWrapContent>();

        Panel_TreasureItem_pn = mTransform.Find("ObjPn_Item_go/Panel_TreasureItem_pn").GetComponent<UIPanel>();

		MUI_TreasureItem_warp = mTransform.Find("ObjPn_Item_go/Panel_TreasureItem_pn/MUI_TreasureItem_warp").GetComponent<MUIWrapContent>();

        Panel_BeautyReborn_pn = mTransform.Find("ObjPn_Item_go/Panel_BeautyReborn_pn").GetComponent<UIPanel>();

		MUI_BeautyReborn_warp = mTransform.Find("ObjPn_Item_go/Panel_BeautyReborn_pn/MUI_BeautyReborn_warp").GetComponent<MUIWrapContent>();

        Panel_LoyaltySoulReborn_pn = mTransform.Find("ObjPn_Item_go/Panel_LoyaltySoulReborn_pn").GetComponent<UIPanel>();

		MUI_LoyaltySoulReBornItem_warp = mTransform.Find("ObjPn_Item_go/Panel_LoyaltySoulReborn_pn/MUI_LoyaltySoulReBornItem_warp").GetComponent<MUIWrapContent>();

        Panel_ArmsBookReborn_pn = mTransform.Find("ObjPn_Item_go/Panel_ArmsBookReborn_pn").GetComponent<UIPanel>();

		MUI_ArmsBookReborn_warp = mTransform.Find("ObjPn_Item_go/Panel_ArmsBookReborn_pn/MUI_ArmsBookReborn_warp").GetComponent<MUIWrapContent>();

		// Obj_Equip_go is a root child separate from ObjPn_Equip_go, and the label and button
		// paths that follow start there.
		Obj_Equip_go = mTransform.Find("Obj_Equip_go").gameObject;

		Label_seleteNum_title_txt = mTransform.Find("Obj_Equip_go/Label_seleteNum_title_txt").GetComponent<UILabel>();

		Obj_seleteNum_txt = mTransform.Find("Obj_Equip_go/Obj_seleteNum_txt").GetComponent<UILabel>();

		Button_GetAll_btn = mTransform.Find("Obj_Equip_go/Button_GetAll_btn").GetComponent<UIButton>();

		Button_sure_btn = mTransform.Find("Obj_Equip_go/Button_sure_btn").GetComponent<UIButton>();

        // Back_pn is bound as its own UIPanel, and Back_btn is then found beneath it.
        Back_pn = mTransform.Find("Back_pn").GetComponent<UIPanel>();

		Back_btn = mTransform.Find("Back_pn/Back_btn").GetComponent<UIButton>();

	}

	public override void OnDestroy()
	{
		// base.OnDestroy runs before the fields are cleared.
		base.OnDestroy();

		// Clearing each field drops this panel's hold on the Unity objects, so any code that reads
		// a field after destroy gets null. A field added to this class must be bound in OnAwake
		// and also cleared here.
		Sprite_equipBG_sp = null;

		Sprite_ItemBG_sp = null;

		ObjPn_Equip_go = null;

        Panel_GodEquip_pn = null;

		MUI_GodEquip_warp = null;

        Panel_EquipItem_pn = null;

		MUI_EquipItem_warp = null;

        Panel_PetResolve_pn = null;

		MUI_PetResolve_warp = null;

        Panel_Hallows_pn = null;

		MUI_Hallows_warp = null;

        Panel_LoyaltySoul_pn = null;

		MUI_LoyaltyPropsRe_warp = null;

        Panel_ArmsBookDe_pn = null;

		MUI_ArmsBookDe_warp = null;

		ObjPn_Item_go = null;

        Panel_PetBeReborn_pn = null;

		MUI_PetBeReborn_warp = null;

        Panel_HeroItem_pn = null;

		MUI_HeroItem_warp = null;

        Panel_TreasureItem_pn = null;

		MUI_TreasureItem_warp = null;

        Panel_BeautyReborn_pn = null;

		MUI_BeautyReborn_warp = null;

        Panel_LoyaltySoulReborn_pn = null;

		MUI_LoyaltySoulReBornItem_warp = null;

        Panel_ArmsBookReborn_pn = null;

		MUI_ArmsBookReborn_warp = null;

		Obj_Equip_go = null;

		Label_seleteNum_title_txt = null;

		Obj_seleteNum_txt = null;

		Button_GetAll_btn = null;

		Button_sure_btn = null;

        Back_pn = null;

		Back_btn = null;

	}
}
