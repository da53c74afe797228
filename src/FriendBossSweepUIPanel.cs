/*
 * Caches a scroll collider, a background object, a clipped list with its wrap content and the
 * SweepItem_go node under it, and three buttons when the view wakes. It clears all nine fields
 * after base.OnDestroy.
 */
using UnityEngine;

/// <summary>
/// you can not change the class name or inherits
/// 扫荡通知ui
/// </summary>
public class FriendBossSweepUIPanel : UI.PanelBase
{
	/// <summary>
	/// This field is stored as the BoxCollider component rather than the GameObject, so the
	/// Obj_Bg/SpriteScroll_box node must have one.
	/// </summary>
	[HideInInspector]
	public BoxCollider SpriteScroll_box;

	[HideInInspector]
	public GameObject SpriteBG_go;

	[HideInInspector]
	public UIPanel Panel_sweep_pn;

	[HideInInspector]
	public MUIWrapContent Wrap_list_warp;

	/// <summary>
	/// SweepItem_go is a child of Wrap_list_warp, so its path runs through both the panel and the
	/// wrap content.
	/// </summary>
	[HideInInspector]
	public GameObject SweepItem_go;

	[HideInInspector]
	public GameObject Button_once_go;

	[HideInInspector]
	public UILabel Label_sweep_txt;

	[HideInInspector]
	public GameObject Button_ok_go;

	[HideInInspector]
	public GameObject Button_close_go;

	/// <summary>
	/// Paths are relative to the panel root and are resolved after base.OnAwake. A missing node
	/// makes the chained call throw and leaves the remaining fields unset.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		SpriteScroll_box = mTransform.Find("Obj_Bg/SpriteScroll_box").GetComponent<BoxCollider>();
		SpriteBG_go = mTransform.Find("Obj_Bg/SpriteBG_go").gameObject;
		Panel_sweep_pn = mTransform.Find("Panel_sweep_pn").GetComponent<UIPanel>();
		Wrap_list_warp = mTransform.Find("Panel_sweep_pn/Wrap_list_warp").GetComponent<MUIWrapContent>();
		SweepItem_go = mTransform.Find("Panel_sweep_pn/Wrap_list_warp/SweepItem_go").gameObject;
		Button_once_go = mTransform.Find("Button_once_go").gameObject;
		Label_sweep_txt = mTransform.Find("Button_once_go/Label_sweep_txt").GetComponent<UILabel>();
		Button_ok_go = mTransform.Find("Button_ok_go").gameObject;
		Button_close_go = mTransform.Find("Button_close_go").gameObject;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		SpriteScroll_box = null;
		SpriteBG_go = null;
		Panel_sweep_pn = null;
		Wrap_list_warp = null;
		SweepItem_go = null;
		Button_once_go = null;
		Label_sweep_txt = null;
		Button_ok_go = null;
		Button_close_go = null;
	}
}
