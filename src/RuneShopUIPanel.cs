/*
 * Caches the widgets of a rune shop screen: a probability label, a lower area with a three-slot
 * grid and chip count, two turn options with cost labels, icons and notify markers, a turn counter
 * with an add button, a 3D display sprite and a turn effect. OnAwake resolves each by a fixed path
 * under mTransform after the base setup, and OnDestroy releases them after the base teardown.
 */
using UnityEngine;
using UI;

public class RuneShopUIPanel : PanelBase
{
	[HideInInspector]
	public UILabel probably_txt;
	[HideInInspector]
	public UIGrid probably_grd;
	[HideInInspector]
	public GameObject item1_go;
	[HideInInspector]
	public GameObject item2_go;
	[HideInInspector]
	public GameObject item3_go;
	[HideInInspector]
	public UILabel chip_txt;
	[HideInInspector]
	public UISprite chip_sp;
	[HideInInspector]
	public UILabel chipNum_txt;
	[HideInInspector]
	public GameObject rune_go;
	[HideInInspector]
	public GameObject chip_go;
	[HideInInspector]
	public UISprite propGet_sp;
	[HideInInspector]
	public GameObject turn1_go;
	[HideInInspector]
	public UILabel turn1_txt;
	[HideInInspector]
	public UISprite turn1_sp;
	[HideInInspector]
	public UILabel turn1Free_txt;
	[HideInInspector]
	public GameObject turn1_Notify_go;
	[HideInInspector]
	public GameObject turn2_go;
	[HideInInspector]
	public UILabel turn2_txt;
	[HideInInspector]
	public UISprite turn2_sp;
	[HideInInspector]
	public GameObject turn2_Notify_go;
	[HideInInspector]
	public UILabel turn_txt;
	[HideInInspector]
	public GameObject addBtn_go;
	[HideInInspector]
	public UIFBXDisplaySprite Box3D_fbx;
	[HideInInspector]
	public GameObject effect_turn_go;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		probably_txt = mTransform.Find("probably_txt").GetComponent<UILabel>();
		// Everything from probably_grd to propGet_sp lives under the downGo node, and the turn
		// widgets under rightGo; neither parent node gets a field.
		probably_grd = mTransform.Find("downGo/probably_grd").GetComponent<UIGrid>();
		// The three grid slots are fetched by name, so their count here is fixed at three
		// regardless of how many children the grid has.
		item1_go = mTransform.Find("downGo/probably_grd/item1_go").gameObject;
		item2_go = mTransform.Find("downGo/probably_grd/item2_go").gameObject;
		item3_go = mTransform.Find("downGo/probably_grd/item3_go").gameObject;
		chip_txt = mTransform.Find("downGo/chip_txt").GetComponent<UILabel>();
		chip_sp = mTransform.Find("downGo/chip_sp").GetComponent<UISprite>();
		chipNum_txt = mTransform.Find("downGo/chipNum_txt").GetComponent<UILabel>();
		rune_go = mTransform.Find("downGo/rune_go").gameObject;
		chip_go = mTransform.Find("downGo/chip_go").gameObject;
		propGet_sp = mTransform.Find("downGo/propGet_sp").GetComponent<UISprite>();
		turn1_go = mTransform.Find("rightGo/turn1_go").gameObject;
		turn1_go = mTransform.Find("rightGo/turn1_go/turn1_go").gameObject;
		turn1_txt = mTransform.Find("rightGo/turn1_go/turn1_go/turn1_txt").GetComponent<UILabel>();
		// Each turn sprite is a child of its turn label, so it follows that label's position and
		// active state.
		turn1_sp = mTransform.Find("rightGo/turn1_go/turn1_go/turn1_txt/turn1_sp").GetComponent<UISprite>();
		turn1Free_txt = mTransform.Find("rightGo/turn1_go/turn1_go/turn1Free_txt").GetComponent<UILabel>();
		turn1_Notify_go = mTransform.Find("rightGo/turn1_go/turn1_go/turn1_Notify_go").gameObject;
		turn2_go = mTransform.Find("rightGo/turn2_go").gameObject;
		turn2_go = mTransform.Find("rightGo/turn2_go/turn2_go").gameObject;
		turn2_txt = mTransform.Find("rightGo/turn2_go/turn2_go/turn2_txt").GetComponent<UILabel>();
		turn2_sp = mTransform.Find("rightGo/turn2_go/turn2_go/turn2_txt/turn2_sp").GetComponent<UISprite>();
		turn2_Notify_go = mTransform.Find("rightGo/turn2_go/turn2_go/turn2_Notify_go").gameObject;
		// turn_txt and addBtn_go sit under right_bg, apart from the two turn option subtrees.
		turn_txt = mTransform.Find("rightGo/right_bg/turn_txt").GetComponent<UILabel>();
		addBtn_go = mTransform.Find("rightGo/right_bg/addBtn_go").gameObject;
		// UIFBXDisplaySprite must be on the Box3D_fbx object itself; GetComponent does not search
		// children and returns null if it is absent.
		Box3D_fbx = mTransform.Find("Box3D_fbx").GetComponent<UIFBXDisplaySprite>();
		effect_turn_go = mTransform.Find("effect_turn_go").gameObject;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		probably_txt = null;
		probably_grd = null;
		item1_go = null;
		item2_go = null;
		item3_go = null;
		chip_txt = null;
		chip_sp = null;
		chipNum_txt = null;
		rune_go = null;
		chip_go = null;
		propGet_sp = null;
		turn1_go = null;
		turn1_go = null;
		turn1_txt = null;
		turn1_sp = null;
		turn1Free_txt = null;
		turn1_Notify_go = null;
		turn2_go = null;
		turn2_go = null;
		turn2_txt = null;
		turn2_sp = null;
		turn2_Notify_go = null;
		turn_txt = null;
		addBtn_go = null;
		Box3D_fbx = null;
		effect_turn_go = null;
	}
}
