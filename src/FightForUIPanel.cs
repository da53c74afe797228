/*
 * Collects the widgets of a view made of four toggle buttons, a fight info area, a row of entry
 * buttons and a help button when the view wakes, and stores each one in a public field. OnDestroy
 * nulls all of them after base.OnDestroy. The four toggle groups follow one pattern: a button node
 * holding a label and a _selete_sp sprite, all under Obj_toggle_go/Grid. Lookups go through
 * mTransform and run only after base.OnAwake.
 */
using UnityEngine;

/// <summary>
/// you can not change the class name or inherits
/// 攻城略地界面
/// </summary>
public class FightForUIPanel : UI.PanelBase
{
	[HideInInspector]
	public GameObject Obj_model_info_go;

	[HideInInspector]
	public GameObject Obj_toggle_go;

	[HideInInspector]
	public GameObject Button_wei_go;

	[HideInInspector]
	public UILabel Label_wei_txt;

	/// <summary>
	/// Each of the four buttons has a matching _selete_sp sprite inside it, and this one belongs to
	/// Button_wei_go.
	/// </summary>
	[HideInInspector]
	public UISprite Sprite_wei_selete_sp;

	[HideInInspector]
	public GameObject Button_shu_go;

	[HideInInspector]
	public UILabel Label_shu_txt;

	[HideInInspector]
	public UISprite Sprite_shu_selete_sp;

	[HideInInspector]
	public GameObject Button_wu_go;

	[HideInInspector]
	public UILabel Label_wu_txt;

	[HideInInspector]
	public UISprite Sprite_wu_selete_sp;

	[HideInInspector]
	public GameObject Button_qun_go;

	[HideInInspector]
	public UILabel Label_qun_txt;

	[HideInInspector]
	public UISprite Sprite_qun_selete_sp;

	[HideInInspector]
	public GameObject Obj_fightInfo_go;

	[HideInInspector]
	public GameObject Button_buyCount_go;

	[HideInInspector]
	public UILabel Label_count_txt;

	[HideInInspector]
	public GameObject Button_buzhen_go;

	[HideInInspector]
	public GameObject Obj_jump_enter_go;

	[HideInInspector]
	public GameObject Button_myOffice_go;

	[HideInInspector]
	public GameObject Button_shop_go;

	[HideInInspector]
	public GameObject Button_record_go;

	[HideInInspector]
	public GameObject Button_help_go;

	/// <summary>
	/// Every path below is fixed text relative to the panel root. If a prefab node is renamed or
	/// moved, Find returns null and the chained .gameObject or GetComponent call throws, which
	/// aborts the rest of OnAwake and leaves the later fields unset.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Obj_model_info_go = mTransform.Find("Obj_model_info_go").gameObject;
		Obj_toggle_go = mTransform.Find("Obj_toggle_go").gameObject;
		// The button, label and _selete_sp sprite of each toggle are looked up in that order.
		// Adding a fifth toggle means adding a field, a lookup here and a null assignment in
		// OnDestroy.
		Button_wei_go = mTransform.Find("Obj_toggle_go/Grid/Button_wei_go").gameObject;
		Label_wei_txt = mTransform.Find("Obj_toggle_go/Grid/Button_wei_go/Label_wei_txt").GetComponent<UILabel>();
		Sprite_wei_selete_sp = mTransform.Find("Obj_toggle_go/Grid/Button_wei_go/Sprite_wei_selete_sp").GetComponent<UISprite>();
		Button_shu_go = mTransform.Find("Obj_toggle_go/Grid/Button_shu_go").gameObject;
		Label_shu_txt = mTransform.Find("Obj_toggle_go/Grid/Button_shu_go/Label_shu_txt").GetComponent<UILabel>();
		Sprite_shu_selete_sp = mTransform.Find("Obj_toggle_go/Grid/Button_shu_go/Sprite_shu_selete_sp").GetComponent<UISprite>();
		Button_wu_go = mTransform.Find("Obj_toggle_go/Grid/Button_wu_go").gameObject;
		Label_wu_txt = mTransform.Find("Obj_toggle_go/Grid/Button_wu_go/Label_wu_txt").GetComponent<UILabel>();
		Sprite_wu_selete_sp = mTransform.Find("Obj_toggle_go/Grid/Button_wu_go/Sprite_wu_selete_sp").GetComponent<UISprite>();
		Button_qun_go = mTransform.Find("Obj_toggle_go/Grid/Button_qun_go").gameObject;
		Label_qun_txt = mTransform.Find("Obj_toggle_go/Grid/Button_qun_go/Label_qun_txt").GetComponent<UILabel>();
		Sprite_qun_selete_sp = mTransform.Find("Obj_toggle_go/Grid/Button_qun_go/Sprite_qun_selete_sp").GetComponent<UISprite>();
		Obj_fightInfo_go = mTransform.Find("Obj_fightInfo_go").gameObject;
		Button_buyCount_go = mTransform.Find("Obj_fightInfo_go/Button_buyCount_go").gameObject;
		// Label_count_txt sits under a Label_count_tile node, not directly under Obj_fightInfo_go.
		Label_count_txt = mTransform.Find("Obj_fightInfo_go/Label_count_tile/Label_count_txt").GetComponent<UILabel>();
		Button_buzhen_go = mTransform.Find("Obj_fightInfo_go/Button_buzhen_go").gameObject;
		Obj_jump_enter_go = mTransform.Find("Obj_jump_enter_go").gameObject;
		// The three entry buttons share the Obj_jump_enter_go parent, while Button_help_go is
		// found at the root.
		Button_myOffice_go = mTransform.Find("Obj_jump_enter_go/Button_myOffice_go").gameObject;
		Button_shop_go = mTransform.Find("Obj_jump_enter_go/Button_shop_go").gameObject;
		Button_record_go = mTransform.Find("Obj_jump_enter_go/Button_record_go").gameObject;
		Button_help_go = mTransform.Find("Button_help_go").gameObject;
	}

	/// <summary>
	/// Nulls the same 23 fields that OnAwake filled, so any handler that reads them after
	/// destruction gets null.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		Obj_model_info_go = null;
		Obj_toggle_go = null;
		Button_wei_go = null;
		Label_wei_txt = null;
		Sprite_wei_selete_sp = null;
		Button_shu_go = null;
		Label_shu_txt = null;
		Sprite_shu_selete_sp = null;
		Button_wu_go = null;
		Label_wu_txt = null;
		Sprite_wu_selete_sp = null;
		Button_qun_go = null;
		Label_qun_txt = null;
		Sprite_qun_selete_sp = null;
		Obj_fightInfo_go = null;
		Button_buyCount_go = null;
		Label_count_txt = null;
		Button_buzhen_go = null;
		Obj_jump_enter_go = null;
		Button_myOffice_go = null;
		Button_shop_go = null;
		Button_record_go = null;
		Button_help_go = null;
	}
}
