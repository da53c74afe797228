/*
 * Looks up a list panel, its wrap content, a drag-scroll component and a few GameObjects and
 * labels by path when the panel wakes, and nulls them all on destroy.
 */
using UnityEngine;

public class SelectPetUIPanel : UI.PanelBase
{
	[UnityEngine.HideInInspector]
	public UIPanel Panel_petList_pn;
	[UnityEngine.HideInInspector]
	public MUIWrapContent Wrap_petList_warp;
	[UnityEngine.HideInInspector]
	public UIDragScrollView Drag_dragScroll_drag;
	[UnityEngine.HideInInspector]
	public UILabel PetAdvTips_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject PetItem_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject AddAdvPet_go;
	[UnityEngine.HideInInspector]
	public UILabel Sure_txt;
	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		base.OnAwake(viewGO);
		this.Panel_petList_pn = mTransform.Find("Panel_petList_pn").GetComponent<UIPanel>();
		this.Wrap_petList_warp = mTransform.Find("Panel_petList_pn/Wrap_petList_warp").GetComponent<MUIWrapContent>();
		// Drag_dragScroll_drag is fetched from the root, not from inside Panel_petList_pn, even
		// though Wrap_petList_warp is a child of that panel.
		this.Drag_dragScroll_drag = mTransform.Find("Drag_dragScroll_drag").GetComponent<UIDragScrollView>();
		this.PetAdvTips_txt = mTransform.Find("PetAdvTips_txt").GetComponent<UILabel>();
		this.PetItem_go = mTransform.Find("PetItem_go").gameObject;
		// AddAdvPet_go is reached through Obj_offse, an unstored node under PetItem_go, and
		// Sure_txt lies one level below AddAdvPet_go.
		this.AddAdvPet_go = mTransform.Find("PetItem_go/Obj_offse/AddAdvPet_go").gameObject;
		this.Sure_txt = mTransform.Find("PetItem_go/Obj_offse/AddAdvPet_go/Sure_txt").GetComponent<UILabel>();
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		this.Panel_petList_pn = null;
		this.Wrap_petList_warp = null;
		this.Drag_dragScroll_drag = null;
		this.PetAdvTips_txt = null;
		this.PetItem_go = null;
		this.AddAdvPet_go = null;
		this.Sure_txt = null;
	}
}
