/*
 * Binds named nodes of a view hierarchy to typed fields when the panel wakes, and drops those
 * references when it is destroyed. OnAwake resolves slash-separated paths against the inherited
 * mTransform and keeps either the node's GameObject or one component from it. OnDestroy nulls
 * every field that OnAwake set, so code that reads these fields can rely on them only between the
 * two calls.
 */
using UnityEngine;

public class SceSweepUIPanel : UI.PanelBase
{
	/// <summary>
	/// HideInInspector keeps these public fields out of the Inspector; their values come from the
	/// path lookups in OnAwake rather than from the editor.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UnityEngine.BoxCollider SpriteScroll_box;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject SpriteBG_go;
	[UnityEngine.HideInInspector]
	public UISprite Sprite_tip_ditu_sp;
	[UnityEngine.HideInInspector]
	public UILabel Label_tip_txt;
	[UnityEngine.HideInInspector]
	public UIPanel Panel_sweep_pn;
	[UnityEngine.HideInInspector]
	public UIGrid Grid_item_grd;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject SceSweepReward_go;
	[UnityEngine.HideInInspector]
	public UISprite Sprite_font_sp;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Sprite_ditu_go;
	[UnityEngine.HideInInspector]
	public UIGrid Grid_grd;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_once_go;
	[UnityEngine.HideInInspector]
	public UILabel Label_sweep_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_ok_go;
	[UnityEngine.HideInInspector]
	public UIPanel BJ_pn;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_close_go;
	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		// base.OnAwake runs before the first Find, so anything it prepares on the inherited
		// members is in place when the lookups start.
		base.OnAwake(viewGO);
		// If a path no longer matches the prefab, Find returns null and the chained GetComponent
		// or gameObject throws, leaving every field below the failing line unassigned.
		this.SpriteScroll_box = mTransform.Find("Obj_Bg/SpriteScroll_box").GetComponent<UnityEngine.BoxCollider>();
		this.SpriteBG_go = mTransform.Find("Obj_Bg/SpriteBG_go").gameObject;
		this.Sprite_tip_ditu_sp = mTransform.Find("Sprite_tip_ditu_sp").GetComponent<UISprite>();
		this.Label_tip_txt = mTransform.Find("Sprite_tip_ditu_sp/Label_tip_txt").GetComponent<UILabel>();
		this.Panel_sweep_pn = mTransform.Find("Panel_sweep_pn").GetComponent<UIPanel>();
		this.Grid_item_grd = mTransform.Find("Panel_sweep_pn/Grid_item_grd").GetComponent<UIGrid>();
		this.SceSweepReward_go = mTransform.Find("SceSweepReward_go").gameObject;
		this.Sprite_font_sp = mTransform.Find("SceSweepReward_go/Sprite_font_sp").GetComponent<UISprite>();
		this.Sprite_ditu_go = mTransform.Find("SceSweepReward_go/Sprite_ditu_go").gameObject;
		this.Grid_grd = mTransform.Find("SceSweepReward_go/Grid_grd").GetComponent<UIGrid>();
		this.Button_once_go = mTransform.Find("SceSweepReward_go/Button_once_go").gameObject;
		this.Label_sweep_txt = mTransform.Find("SceSweepReward_go/Button_once_go/Label_sweep_txt").GetComponent<UILabel>();
		this.Button_ok_go = mTransform.Find("SceSweepReward_go/Button_ok_go").gameObject;
		this.BJ_pn = mTransform.Find("BJ_pn").GetComponent<UIPanel>();
		this.Button_close_go = mTransform.Find("BJ_pn/Button_close_go").gameObject;
	}
	
	public override void OnDestroy()
	{
		// Clearing the fields after the base teardown stops the panel from keeping the view's
		// objects reachable.
		base.OnDestroy();
		this.SpriteScroll_box = null;
		this.SpriteBG_go = null;
		this.Sprite_tip_ditu_sp = null;
		this.Label_tip_txt = null;
		this.Panel_sweep_pn = null;
		this.Grid_item_grd = null;
		this.SceSweepReward_go = null;
		this.Sprite_font_sp = null;
		this.Sprite_ditu_go = null;
		this.Grid_grd = null;
		this.Button_once_go = null;
		this.Label_sweep_txt = null;
		this.Button_ok_go = null;
		this.BJ_pn = null;
		this.Button_close_go = null;
	}
}
