/*
 * Binds the widgets of a rune level-up screen to public fields so other code can fill them: a
 * totem header, a grid of six rune slots each with a notify child, a property block with a
 * next-level preview, cost label, button and three cost-item slots, an item grid and effect
 * objects. OnAwake resolves each field by a fixed path under mTransform after the base setup, and
 * OnDestroy clears them after the base teardown. The paths must match the prefab hierarchy
 * exactly; renaming or moving a child there breaks the matching lookup.
 */
using UnityEngine;
using UI;

/// <summary>
/// Holds references only; it does no layout, data binding or event wiring of its own.
/// </summary>
public class RuneLevelUpUIPanel : PanelBase
{
	/// <summary>
	/// HideInInspector keeps these public fields out of the Unity Inspector; their values come from
	/// the lookups in OnAwake rather than from editor assignment.
	/// </summary>
	[HideInInspector]
	public UILabel TotemName_txt;
	[HideInInspector]
	public UISprite TotemName_sp;
	[HideInInspector]
	public UISprite TotemSp_sp;
	[HideInInspector]
	public UIGrid runeTable_grd;
	[HideInInspector]
	public GameObject runeItem1_go;
	/// <summary>
	/// Each NotifyN_go sits inside runeItemN_go, so deactivating a rune slot in the hierarchy also
	/// hides its notify marker.
	/// </summary>
	[HideInInspector]
	public GameObject Notify1_go;
	[HideInInspector]
	public GameObject runeItem2_go;
	[HideInInspector]
	public GameObject Notify2_go;
	[HideInInspector]
	public GameObject runeItem3_go;
	[HideInInspector]
	public GameObject Notify3_go;
	[HideInInspector]
	public GameObject runeItem4_go;
	[HideInInspector]
	public GameObject Notify4_go;
	[HideInInspector]
	public GameObject runeItem5_go;
	[HideInInspector]
	public GameObject Notify5_go;
	[HideInInspector]
	public GameObject runeItem6_go;
	[HideInInspector]
	public GameObject Notify6_go;
	/// <summary>
	/// The fields from here to fullLv_txt all live under the propGo node, which itself gets no
	/// field.
	/// </summary>
	[HideInInspector]
	public UILabel RuneName_txt;
	[HideInInspector]
	public GameObject rune_go;
	[HideInInspector]
	public UILabel propExplain_txt;
	[HideInInspector]
	public UILabel addPro_txt;
	/// <summary>
	/// Next_go is the parent of the next-level preview, cost label, level-up button and cost-item
	/// grid, so toggling it shows or hides that whole group at once.
	/// </summary>
	[HideInInspector]
	public GameObject Next_go;
	[HideInInspector]
	public GameObject NextPro_go;
	[HideInInspector]
	public UILabel NextPro_txt;
	[HideInInspector]
	public UILabel levelUpMoney_txt;
	[HideInInspector]
	public GameObject levelUpbtn_go;
	[HideInInspector]
	public UIGrid levelUpItem_grd;
	[HideInInspector]
	public GameObject levelUpItem1_go;
	[HideInInspector]
	public GameObject levelUpItemAdd_go;
	[HideInInspector]
	public UILabel levelUpItemLab_txt;
	[HideInInspector]
	public GameObject levelUpItem2_go;
	[HideInInspector]
	public GameObject levelUpItem3_go;
	[HideInInspector]
	public UILabel fullLv_txt;
	[HideInInspector]
	public UIPanel itemTable_pn;
	[HideInInspector]
	public UIGrid itemTable_grd;
	[HideInInspector]
	public GameObject effect_levelUp_go;
	[HideInInspector]
	public GameObject effect_go;
	[HideInInspector]
	public GameObject effectDizuo_go;

	/// <summary>
	/// The base call comes first because every lookup below reads mTransform.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// Transform.Find treats each slash as one level of descent, so
		// "TotemName_txt/TotemName_sp" finds TotemName_sp only as a direct child of TotemName_txt.
		// If a path segment is missing, Find returns null and the chained GetComponent or
		// .gameObject throws, stopping the rest of OnAwake.
		TotemName_txt = mTransform.Find("TotemName_txt").GetComponent<UILabel>();
		TotemName_sp = mTransform.Find("TotemName_txt/TotemName_sp").GetComponent<UISprite>();
		TotemSp_sp = mTransform.Find("TotemSp_sp").GetComponent<UISprite>();
		runeTable_grd = mTransform.Find("runeTable_grd").GetComponent<UIGrid>();
		// Rune slots are fetched by fixed names one through six rather than by walking the grid,
		// so adding a seventh slot to the prefab needs a new field and a new line here.
		runeItem1_go = mTransform.Find("runeTable_grd/runeItem1_go").gameObject;
		Notify1_go = mTransform.Find("runeTable_grd/runeItem1_go/Notify1_go").gameObject;
		runeItem2_go = mTransform.Find("runeTable_grd/runeItem2_go").gameObject;
		Notify2_go = mTransform.Find("runeTable_grd/runeItem2_go/Notify2_go").gameObject;
		runeItem3_go = mTransform.Find("runeTable_grd/runeItem3_go").gameObject;
		Notify3_go = mTransform.Find("runeTable_grd/runeItem3_go/Notify3_go").gameObject;
		runeItem4_go = mTransform.Find("runeTable_grd/runeItem4_go").gameObject;
		Notify4_go = mTransform.Find("runeTable_grd/runeItem4_go/Notify4_go").gameObject;
		runeItem5_go = mTransform.Find("runeTable_grd/runeItem5_go").gameObject;
		Notify5_go = mTransform.Find("runeTable_grd/runeItem5_go/Notify5_go").gameObject;
		runeItem6_go = mTransform.Find("runeTable_grd/runeItem6_go").gameObject;
		Notify6_go = mTransform.Find("runeTable_grd/runeItem6_go/Notify6_go").gameObject;
		RuneName_txt = mTransform.Find("propGo/RuneName_txt").GetComponent<UILabel>();
		rune_go = mTransform.Find("propGo/rune_go").gameObject;
		propExplain_txt = mTransform.Find("propGo/propExplain_txt").GetComponent<UILabel>();
		addPro_txt = mTransform.Find("propGo/addPro_txt").GetComponent<UILabel>();
		Next_go = mTransform.Find("propGo/Next_go").gameObject;
		NextPro_go = mTransform.Find("propGo/Next_go/NextPro_go").gameObject;
		NextPro_txt = mTransform.Find("propGo/Next_go/NextPro_go/NextPro_txt").GetComponent<UILabel>();
		// needIconSp is only a path step: the cost label is reached through it, but the icon
		// object itself is not kept.
		levelUpMoney_txt = mTransform.Find("propGo/Next_go/needIconSp/levelUpMoney_txt").GetComponent<UILabel>();
		levelUpbtn_go = mTransform.Find("propGo/Next_go/levelUpbtn_go").gameObject;
		levelUpItem_grd = mTransform.Find("propGo/Next_go/levelUpItem_grd").GetComponent<UIGrid>();
		levelUpItem1_go = mTransform.Find("propGo/Next_go/levelUpItem_grd/levelUpItem1_go").gameObject;
		levelUpItemAdd_go = mTransform.Find("propGo/Next_go/levelUpItem_grd/levelUpItem1_go/levelUpItemAdd_go").gameObject;
		levelUpItemLab_txt = mTransform.Find("propGo/Next_go/levelUpItem_grd/levelUpItem1_go/levelUpItemLab_txt").GetComponent<UILabel>();
		levelUpItem2_go = mTransform.Find("propGo/Next_go/levelUpItem_grd/levelUpItem2_go").gameObject;
		levelUpItemAdd_go = mTransform.Find("propGo/Next_go/levelUpItem_grd/levelUpItem2_go/levelUpItemAdd_go").gameObject;
		levelUpItemLab_txt = mTransform.Find("propGo/Next_go/levelUpItem_grd/levelUpItem2_go/levelUpItemLab_txt").GetComponent<UILabel>();
		levelUpItem3_go = mTransform.Find("propGo/Next_go/levelUpItem_grd/levelUpItem3_go").gameObject;
		levelUpItemAdd_go = mTransform.Find("propGo/Next_go/levelUpItem_grd/levelUpItem3_go/levelUpItemAdd_go").gameObject;
		levelUpItemLab_txt = mTransform.Find("propGo/Next_go/levelUpItem_grd/levelUpItem3_go/levelUpItemLab_txt").GetComponent<UILabel>();
		// fullLv_txt is a sibling of Next_go, not inside it, so hiding the preview group leaves
		// this label untouched.
		fullLv_txt = mTransform.Find("propGo/fullLv_txt").GetComponent<UILabel>();
		itemTable_pn = mTransform.Find("itemTable_pn").GetComponent<UIPanel>();
		itemTable_grd = mTransform.Find("itemTable_pn/itemTable_grd").GetComponent<UIGrid>();
		// effect_go is looked up beneath effect_levelUp_go, so deactivating the outer object also
		// stops the inner one from rendering.
		effect_levelUp_go = mTransform.Find("effect_levelUp_go").gameObject;
		effect_go = mTransform.Find("effect_levelUp_go/effect_go").gameObject;
		effectDizuo_go = mTransform.Find("effectDizuo_go").gameObject;
	}

	/// <summary>
	/// base.OnDestroy runs before the fields are cleared; dropping the references afterwards lets
	/// the destroyed widgets be collected and makes any later use of a field show up as a plain
	/// null rather than a destroyed Unity object.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		TotemName_txt = null;
		TotemName_sp = null;
		TotemSp_sp = null;
		runeTable_grd = null;
		runeItem1_go = null;
		Notify1_go = null;
		runeItem2_go = null;
		Notify2_go = null;
		runeItem3_go = null;
		Notify3_go = null;
		runeItem4_go = null;
		Notify4_go = null;
		runeItem5_go = null;
		Notify5_go = null;
		runeItem6_go = null;
		Notify6_go = null;
		RuneName_txt = null;
		rune_go = null;
		propExplain_txt = null;
		addPro_txt = null;
		Next_go = null;
		NextPro_go = null;
		NextPro_txt = null;
		levelUpMoney_txt = null;
		levelUpbtn_go = null;
		levelUpItem_grd = null;
		levelUpItem1_go = null;
		levelUpItemAdd_go = null;
		levelUpItemLab_txt = null;
		levelUpItem2_go = null;
		levelUpItemAdd_go = null;
		levelUpItemLab_txt = null;
		levelUpItem3_go = null;
		levelUpItemAdd_go = null;
		levelUpItemLab_txt = null;
		fullLv_txt = null;
		itemTable_pn = null;
		itemTable_grd = null;
		effect_levelUp_go = null;
		effect_go = null;
		effectDizuo_go = null;
	}
}
