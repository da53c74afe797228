/*
 * Holds references to the labels, buttons, sprites and cost group of a purchase dialog. The
 * references are resolved by child path when the panel wakes and dropped when it is destroyed.
 * Other code reads the public fields after OnAwake has run. HideInInspector keeps them out of the
 * Inspector, so nothing is assigned by hand in the editor.
 */
using UnityEngine;

public class ExploreLandBuyActionUIPanel : UI.PanelBase
{
	[UnityEngine.HideInInspector]
	public UILabel Label_action_tile_txt;
	[UnityEngine.HideInInspector]
	public UILabel Label_tip_txt;
	[UnityEngine.HideInInspector]
	public UILabel Label_buy_times_txt;
	[UnityEngine.HideInInspector]
	public UILabel Label_dex_txt;
	[UnityEngine.HideInInspector]
	public GameObject Button_close_action_go;
	[UnityEngine.HideInInspector]
	public GameObject Button_buy_go;
	[UnityEngine.HideInInspector]
	public GameObject Button_cancel_go;
	[UnityEngine.HideInInspector]
	public GameObject Obj_buyCost_go;
	[UnityEngine.HideInInspector]
	public UISprite Sprite_icon_sp;
	[UnityEngine.HideInInspector]
	public UILabel Label_buy_num_txt;
	[UnityEngine.HideInInspector]
	public UISprite Sprite_icon_cost_sp;
	[UnityEngine.HideInInspector]
	public UILabel Label_cost_num_txt;


	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// Each lookup is relative to mTransform and runs after base.OnAwake. If a path does not
		// match the hierarchy, Find returns null and the following .gameObject or GetComponent
		// call throws, so the remaining assignments never run.
		Label_action_tile_txt = mTransform.Find("Label_action_tile_txt").GetComponent<UILabel>();
		Label_tip_txt = mTransform.Find("Label_tip_txt").GetComponent<UILabel>();
		Label_buy_times_txt = mTransform.Find("Label_buy_times_txt").GetComponent<UILabel>();
		Label_dex_txt = mTransform.Find("Label_dex_txt").GetComponent<UILabel>();
		Button_close_action_go = mTransform.Find("Button_close_action_go").gameObject;
		Button_buy_go = mTransform.Find("Button_buy_go").gameObject;
		Button_cancel_go = mTransform.Find("Button_cancel_go").gameObject;
		Obj_buyCost_go = mTransform.Find("Obj_buyCost_go").gameObject;
		// These four sit under Obj_buyCost_go, so renaming or moving that parent breaks all four
		// paths together.
		Sprite_icon_sp = mTransform.Find("Obj_buyCost_go/Sprite_icon_sp").GetComponent<UISprite>();
		Label_buy_num_txt = mTransform.Find("Obj_buyCost_go/Label_buy_num_txt").GetComponent<UILabel>();
		Sprite_icon_cost_sp = mTransform.Find("Obj_buyCost_go/Sprite_icon_cost_sp").GetComponent<UISprite>();
		Label_cost_num_txt = mTransform.Find("Obj_buyCost_go/Label_cost_num_txt").GetComponent<UILabel>();

	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		// Every field is cleared after the base teardown. Code that touches the panel after
		// destruction gets null from each field and must check for it.
		Label_action_tile_txt = null;
		Label_tip_txt = null;
		Label_buy_times_txt = null;
		Label_dex_txt = null;
		Button_close_action_go = null;
		Button_buy_go = null;
		Button_cancel_go = null;
		Obj_buyCost_go = null;
		Sprite_icon_sp = null;
		Label_buy_num_txt = null;
		Sprite_icon_cost_sp = null;
		Label_cost_num_txt = null;

	}

}
