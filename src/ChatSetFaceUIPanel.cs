/*
 * Caches the chat settings face's close button and, for each of seven channels (world, union,
 * private, system, camp, cross and gve), a button sprite and a label. OnAwake finds every one as a
 * direct child of the view's transform, so a channel's label is a sibling of its button rather
 * than nested in it. OnDestroy clears all fifteen references after the base teardown.
 */
using UnityEngine;
using UI;

/// <summary>
/// Widgets of the chat settings face: one button and label a channel, bound by name under the view's root.
/// </summary>
public class ChatSetFaceUIPanel : PanelBase
{
	/// <summary>
	/// Only the close button is held as a GameObject; each channel button is held by its UISprite.
	/// </summary>
	[HideInInspector]
	public GameObject Button_close_go;
	[HideInInspector]
	public UISprite Button_world_sp;
	[HideInInspector]
	public UILabel Label_world_txt;
	[HideInInspector]
	public UISprite Button_union_sp;
	[HideInInspector]
	public UILabel Label_union_txt;
	[HideInInspector]
	public UISprite Button_private_sp;
	[HideInInspector]
	public UILabel Label_private_txt;
	[HideInInspector]
	public UISprite Button_system_sp;
	[HideInInspector]
	public UILabel Label_system_txt;
	[HideInInspector]
	public UISprite Button_camp_sp;
	[HideInInspector]
	public UILabel Label_camp_txt;
	[HideInInspector]
	public UISprite Button_cross_sp;
	[HideInInspector]
	public UILabel Label_cross_txt;
	[HideInInspector]
	public UISprite Button_gve_sp;
	[HideInInspector]
	public UILabel Label_gve_txt;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		this.Button_close_go = base.mTransform.Find("Button_close_go").gameObject;
		// Adding a channel means a pair of fields, a pair of lookups here and a pair of clears in
		// OnDestroy, all following the Button_x_sp and Label_x_txt naming.
		this.Button_world_sp = base.mTransform.Find("Button_world_sp").GetComponent<UISprite>();
		this.Label_world_txt = base.mTransform.Find("Label_world_txt").GetComponent<UILabel>();
		this.Button_union_sp = base.mTransform.Find("Button_union_sp").GetComponent<UISprite>();
		this.Label_union_txt = base.mTransform.Find("Label_union_txt").GetComponent<UILabel>();
		this.Button_private_sp = base.mTransform.Find("Button_private_sp").GetComponent<UISprite>();
		this.Label_private_txt = base.mTransform.Find("Label_private_txt").GetComponent<UILabel>();
		this.Button_system_sp = base.mTransform.Find("Button_system_sp").GetComponent<UISprite>();
		this.Label_system_txt = base.mTransform.Find("Label_system_txt").GetComponent<UILabel>();
		this.Button_camp_sp = base.mTransform.Find("Button_camp_sp").GetComponent<UISprite>();
		this.Label_camp_txt = base.mTransform.Find("Label_camp_txt").GetComponent<UILabel>();
		this.Button_cross_sp = base.mTransform.Find("Button_cross_sp").GetComponent<UISprite>();
		this.Label_cross_txt = base.mTransform.Find("Label_cross_txt").GetComponent<UILabel>();
		this.Button_gve_sp = base.mTransform.Find("Button_gve_sp").GetComponent<UISprite>();
		this.Label_gve_txt = base.mTransform.Find("Label_gve_txt").GetComponent<UILabel>();
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		// Cleared in the same order as assigned, after the base teardown has run.
		this.Button_close_go = null;
		this.Button_world_sp = null;
		this.Label_world_txt = null;
		this.Button_union_sp = null;
		this.Label_union_txt = null;
		this.Button_private_sp = null;
		this.Label_private_txt = null;
		this.Button_system_sp = null;
		this.Label_system_txt = null;
		this.Button_camp_sp = null;
		this.Label_camp_txt = null;
		this.Button_cross_sp = null;
		this.Label_cross_txt = null;
		this.Button_gve_sp = null;
		this.Label_gve_txt = null;
	}
}
