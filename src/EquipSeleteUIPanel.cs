/*
 * Caches references for a UI.PanelBase subclass: OnAwake resolves each named child by path under
 * mTransform and stores it in a public field, and OnDestroy sets every field back to null. The
 * view has four sibling sections, Obj_equip_go, Obj_treasure_go, Obj_hallows_go and
 * Obj_loyalty_go, plus a background panel holding the close button. Equip, hallows and loyalty
 * share one shape, a UIPanel with a grid and a hideHave node carrying box and check sprites.
 * Treasure instead has a background sprite with two exp labels and a confirm sprite.
 */
using UnityEngine;

public class EquipSeleteUIPanel:UI.PanelBase
{
	/// <summary>
	/// HideInInspector keeps these public fields out of the Inspector; they are only filled by
	/// OnAwake.
	/// </summary>
	[HideInInspector]
	public UIPanel Panel_bj_pn;
	
	[HideInInspector]
	public UIButton Button_Close_btn;
	
	[HideInInspector]
	public GameObject Obj_equip_go;
	
	[HideInInspector]
	public UIPanel Panel_equip_pn;
	
	[HideInInspector]
	public GameObject Grid_equip_go;
	
	[HideInInspector]
	public GameObject hideHaveEquip_go;
	
	/// <summary>
	/// Box and check sprites of the hideHaveEquip_go node; their visible state is not set here.
	/// </summary>
	[HideInInspector]
	public UISprite hideBox_sp;
	
	[HideInInspector]
	public UISprite hideCheck_sp;
	
	[HideInInspector]
	public GameObject Obj_treasure_go;
	
	[HideInInspector]
	public UIPanel Panel_treasure_pn;
	
	[HideInInspector]
	public GameObject Grid_treasure_go;
	
	[HideInInspector]
	public UISprite Sprite_treasureBG_sp;
	
	/// <summary>
	/// The field names use the spelling Lable_, matching the node names in the paths, so the
	/// hierarchy names must stay as spelled.
	/// </summary>
	[HideInInspector]
	public UILabel Lable_AddExp_txt;
	
	[HideInInspector]
	public UILabel Lable_UpgradeExp_txt;
	
	[HideInInspector]
	public UISprite Sprite_confirm_sp;
	
	[HideInInspector]
	public GameObject Obj_hallows_go;
	
	[HideInInspector]
	public UIPanel Panel_hallows_pn;
	
	[HideInInspector]
	public GameObject Grid_hallows_go;
	
	[HideInInspector]
	public GameObject hideHaveHallows_go;
	
	[HideInInspector]
	public UISprite hideHallowsBox_sp;
	
	[HideInInspector]
	public UISprite hideHallowsCheck_sp;
	
	[HideInInspector]
	public GameObject Obj_loyalty_go;
	
	[HideInInspector]
	public UIPanel Panel_loyalty_pn;
	
	[HideInInspector]
	public GameObject Grid_loyalty_go;
	
	[HideInInspector]
	public GameObject hideHaveLoyalty_go;
	
	[HideInInspector]
	public UISprite hideLoyaltyBox_sp;
	
	[HideInInspector]
	public UISprite hideLoyaltyCheck_sp;
	
	/// <summary>
	/// Loyalty-only tip panel; its two buttons are cached as GameObjects, not UIButton, so any
	/// button component on them must be fetched by the caller.
	/// </summary>
	[HideInInspector]
	public UIPanel Panel_LoyaltySoulTip_pn;
	
	[HideInInspector]
	public GameObject Button_GoToLoyaltyShop_go;
	
	[HideInInspector]
	public GameObject Button_GoToExplore_go;
	
	[HideInInspector]
	public UILabel TipInfo_txt;
	
    /// <summary>
    /// base.OnAwake runs before the lookups, which use the inherited mTransform; a missing node
    /// makes Transform.Find return null and the chained GetComponent or gameObject call throw,
    /// leaving later fields unassigned.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
		
		Panel_bj_pn = mTransform.Find("Panel_bj_pn").GetComponent<UIPanel>();
		Button_Close_btn = mTransform.Find("Panel_bj_pn/Button_Close_btn").GetComponent<UIButton>();
		// Each section root is a direct child of the view, and its grid sits inside its UIPanel,
		// for example Obj_equip_go/Panel_equip_pn/Grid_equip_go.
		Obj_equip_go = mTransform.Find("Obj_equip_go").gameObject;
		Panel_equip_pn = mTransform.Find("Obj_equip_go/Panel_equip_pn").GetComponent<UIPanel>();
		Grid_equip_go = mTransform.Find("Obj_equip_go/Panel_equip_pn/Grid_equip_go").gameObject;
		hideHaveEquip_go = mTransform.Find("Obj_equip_go/hideHaveEquip_go").gameObject;
		hideBox_sp = mTransform.Find("Obj_equip_go/hideHaveEquip_go/hideBox_sp").GetComponent<UISprite>();
		hideCheck_sp = mTransform.Find("Obj_equip_go/hideHaveEquip_go/hideCheck_sp").GetComponent<UISprite>();
		Obj_treasure_go = mTransform.Find("Obj_treasure_go").gameObject;
		Panel_treasure_pn = mTransform.Find("Obj_treasure_go/Panel_treasure_pn").GetComponent<UIPanel>();
		Grid_treasure_go = mTransform.Find("Obj_treasure_go/Panel_treasure_pn/Grid_treasure_go").gameObject;
		Sprite_treasureBG_sp = mTransform.Find("Obj_treasure_go/Sprite_treasureBG_sp").GetComponent<UISprite>();
		Lable_AddExp_txt = mTransform.Find("Obj_treasure_go/Sprite_treasureBG_sp/Lable_AddExp_txt").GetComponent<UILabel>();
		Lable_UpgradeExp_txt = mTransform.Find("Obj_treasure_go/Sprite_treasureBG_sp/Lable_UpgradeExp_txt").GetComponent<UILabel>();
		Sprite_confirm_sp = mTransform.Find("Obj_treasure_go/Sprite_confirm_sp").GetComponent<UISprite>();
		Obj_hallows_go = mTransform.Find("Obj_hallows_go").gameObject;
		Panel_hallows_pn = mTransform.Find("Obj_hallows_go/Panel_hallows_pn").GetComponent<UIPanel>();
		Grid_hallows_go = mTransform.Find("Obj_hallows_go/Panel_hallows_pn/Grid_hallows_go").gameObject;
		hideHaveHallows_go = mTransform.Find("Obj_hallows_go/hideHaveHallows_go").gameObject;
		hideHallowsBox_sp = mTransform.Find("Obj_hallows_go/hideHaveHallows_go/hideHallowsBox_sp").GetComponent<UISprite>();
		hideHallowsCheck_sp = mTransform.Find("Obj_hallows_go/hideHaveHallows_go/hideHallowsCheck_sp").GetComponent<UISprite>();
		Obj_loyalty_go = mTransform.Find("Obj_loyalty_go").gameObject;
		Panel_loyalty_pn = mTransform.Find("Obj_loyalty_go/Panel_loyalty_pn").GetComponent<UIPanel>();
		Grid_loyalty_go = mTransform.Find("Obj_loyalty_go/Panel_loyalty_pn/Grid_loyalty_go").gameObject;
		hideHaveLoyalty_go = mTransform.Find("Obj_loyalty_go/hideHaveLoyalty_go").gameObject;
		hideLoyaltyBox_sp = mTransform.Find("Obj_loyalty_go/hideHaveLoyalty_go/hideLoyaltyBox_sp").GetComponent<UISprite>();
		hideLoyaltyCheck_sp = mTransform.Find("Obj_loyalty_go/hideHaveLoyalty_go/hideLoyaltyCheck_sp").GetComponent<UISprite>();
		// The tip panel and its children sit under Obj_loyalty_go, beside Panel_loyalty_pn rather
		// than inside it.
		Panel_LoyaltySoulTip_pn = mTransform.Find("Obj_loyalty_go/Panel_LoyaltySoulTip_pn").GetComponent<UIPanel>();
		Button_GoToLoyaltyShop_go = mTransform.Find("Obj_loyalty_go/Panel_LoyaltySoulTip_pn/Button_GoToLoyaltyShop_go").gameObject;
		Button_GoToExplore_go = mTransform.Find("Obj_loyalty_go/Panel_LoyaltySoulTip_pn/Button_GoToExplore_go").gameObject;
		TipInfo_txt = mTransform.Find("Obj_loyalty_go/Panel_LoyaltySoulTip_pn/TipInfo_txt").GetComponent<UILabel>();
    }

    /// <summary>
    /// Clears every field after base.OnDestroy so the panel keeps no references to its view
    /// objects; the list must stay in step with OnAwake.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
		
		Panel_bj_pn = null;
		Button_Close_btn = null;
		Obj_equip_go = null;
		Panel_equip_pn = null;
		Grid_equip_go = null;
		hideHaveEquip_go = null;
		hideBox_sp = null;
		hideCheck_sp = null;
		Obj_treasure_go = null;
		Panel_treasure_pn = null;
		Grid_treasure_go = null;
		Sprite_treasureBG_sp = null;
		Lable_AddExp_txt = null;
		Lable_UpgradeExp_txt = null;
		Sprite_confirm_sp = null;
		Obj_hallows_go = null;
		Panel_hallows_pn = null;
		Grid_hallows_go = null;
		hideHaveHallows_go = null;
		hideHallowsBox_sp = null;
		hideHallowsCheck_sp = null;
		Obj_loyalty_go = null;
		Panel_loyalty_pn = null;
		Grid_loyalty_go = null;
		hideHaveLoyalty_go = null;
		hideLoyaltyBox_sp = null;
		hideLoyaltyCheck_sp = null;
		Panel_LoyaltySoulTip_pn = null;
		Button_GoToLoyaltyShop_go = null;
		Button_GoToExplore_go = null;
		TipInfo_txt = null;
    }
}
