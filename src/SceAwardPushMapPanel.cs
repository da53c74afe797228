/*
 * Caches a scroll collider, a background, a sweep panel with its item grid, a reward group with a
 * title sprite and OK button, and a second UIPanel holding a close button. OnAwake resolves them
 * by fixed path after the base setup; OnDestroy drops the references after the base teardown.
 */
using UnityEngine;
using UI;

public class SceAwardPushMapPanel : PanelBase
{
	[HideInInspector]
	public BoxCollider SpriteScroll_box;
	[HideInInspector]
	public GameObject SpriteBG_go;
	[HideInInspector]
	public UIPanel Panel_sweep_pn;
	[HideInInspector]
	public UIGrid Grid_item_grd;
	[HideInInspector]
	public GameObject SceSweepReward_go;
	[HideInInspector]
	public UISprite Sprite_font_sp;
	[HideInInspector]
	public GameObject Button_ok_go;
	[HideInInspector]
	public UIPanel BJ_pn;
	[HideInInspector]
	public GameObject Button_close_go;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// SpriteScroll_box is read as a physics BoxCollider, not an NGUI widget, so that object
		// must carry one; Obj_Bg is only a path step with no field.
		SpriteScroll_box = mTransform.Find("Obj_Bg/SpriteScroll_box").GetComponent<BoxCollider>();
		SpriteBG_go = mTransform.Find("Obj_Bg/SpriteBG_go").gameObject;
		Panel_sweep_pn = mTransform.Find("Panel_sweep_pn").GetComponent<UIPanel>();
		Grid_item_grd = mTransform.Find("Panel_sweep_pn/Grid_item_grd").GetComponent<UIGrid>();
		SceSweepReward_go = mTransform.Find("SceSweepReward_go").gameObject;
		Sprite_font_sp = mTransform.Find("SceSweepReward_go/Sprite_font_sp").GetComponent<UISprite>();
		Button_ok_go = mTransform.Find("SceSweepReward_go/Button_ok_go").gameObject;
		BJ_pn = mTransform.Find("BJ_pn").GetComponent<UIPanel>();
		Button_close_go = mTransform.Find("BJ_pn/Button_close_go").gameObject;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		SpriteScroll_box = null;
		SpriteBG_go = null;
		Panel_sweep_pn = null;
		Grid_item_grd = null;
		SceSweepReward_go = null;
		Sprite_font_sp = null;
		Button_ok_go = null;
		BJ_pn = null;
		Button_close_go = null;
	}
}
