/*
 * Binds two UIGrid and four UISprite components by path when the panel wakes, and nulls them on
 * destroy.
 */
using UnityEngine;

public class SeleteAreaUIPanel : UI.PanelBase
{
	[UnityEngine.HideInInspector]
	public UIGrid Grid_range_grd;
	[UnityEngine.HideInInspector]
	public UISprite sprite_sp;
	[UnityEngine.HideInInspector]
	public UISprite item_area_sp;
	[UnityEngine.HideInInspector]
	public UIGrid Grid_area_grd;
	[UnityEngine.HideInInspector]
	public UISprite Sprite_selete_sp;
	[UnityEngine.HideInInspector]
	public UISprite Sprite_close_sp;
	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// Only Grid_range_grd comes from the left side, through Sprite_dikuang_left/Panel; the
		// next four lookups go through Sprite_dikuang_right.
		this.Grid_range_grd = mTransform.Find("Sprite_dikuang_left/Panel/Grid_range_grd").GetComponent<UIGrid>();
		// sprite_sp sits one level deeper, under Grid_state, which has no field of its own.
		this.sprite_sp = mTransform.Find("Sprite_dikuang_right/Grid_state/sprite_sp").GetComponent<UISprite>();
		this.item_area_sp = mTransform.Find("Sprite_dikuang_right/item_area_sp").GetComponent<UISprite>();
		this.Grid_area_grd = mTransform.Find("Sprite_dikuang_right/Grid_area_grd").GetComponent<UIGrid>();
		this.Sprite_selete_sp = mTransform.Find("Sprite_dikuang_right/Sprite_selete_sp").GetComponent<UISprite>();
		// Sprite_close_sp is fetched from the root, outside both side containers.
		this.Sprite_close_sp = mTransform.Find("Sprite_close_sp").GetComponent<UISprite>();
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		this.Grid_range_grd = null;
		this.sprite_sp = null;
		this.item_area_sp = null;
		this.Grid_area_grd = null;
		this.Sprite_selete_sp = null;
		this.Sprite_close_sp = null;
	}
}
