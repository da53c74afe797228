/*
 * Caches the widgets of a view made of two button sprites, a VS sprite with two player labels, and
 * an Obj_uiData_go group holding level, experience and salary widgets. OnAwake fills them through
 * mTransform after base.OnAwake, and OnDestroy clears them after base.OnDestroy.
 */
using UnityEngine;

/// <summary>
/// you can not change the class name or inherits
/// 结算界面
/// </summary>
public class FightforFinishUIPanel : UI.PanelBase
{
	/// <summary>
	/// The buttons are kept as UISprite components rather than GameObjects, so their prefab nodes
	/// must carry a UISprite or the field stays null.
	/// </summary>
	[HideInInspector]
	public UISprite Button_Statistics_sp;

	[HideInInspector]
	public UISprite Button_back_sp;

	[HideInInspector]
	public UISprite Sprite_VS_sp;

	[HideInInspector]
	public UILabel Label_player01_txt;

	[HideInInspector]
	public UILabel Label_player02_txt;

	[HideInInspector]
	public GameObject Obj_uiData_go;

	[HideInInspector]
	public UILabel Label_level_txt;

	[HideInInspector]
	public UILabel Label_preExp_txt;

	[HideInInspector]
	public UISprite Sprite_exp_sp;

	/// <summary>
	/// This field is held only as a UIWidget, the NGUI base type, so callers get no sprite-specific
	/// or label-specific members from it.
	/// </summary>
	[HideInInspector]
	public UIWidget InsIcon_inicon;

	[HideInInspector]
	public UILabel Label_salary_txt;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Button_Statistics_sp = mTransform.Find("Button_Statistics_sp").GetComponent<UISprite>();
		Button_back_sp = mTransform.Find("Button_back_sp").GetComponent<UISprite>();
		Sprite_VS_sp = mTransform.Find("Obj_vs/Sprite_VS_sp").GetComponent<UISprite>();
		Label_player01_txt = mTransform.Find("Obj_vs/Label_player01_txt").GetComponent<UILabel>();
		Label_player02_txt = mTransform.Find("Obj_vs/Label_player02_txt").GetComponent<UILabel>();
		Obj_uiData_go = mTransform.Find("Obj_uiData_go").gameObject;
		Label_level_txt = mTransform.Find("Obj_uiData_go/Obj_exp/Label_level_txt").GetComponent<UILabel>();
		Label_preExp_txt = mTransform.Find("Obj_uiData_go/Obj_exp/Label_preExp_txt").GetComponent<UILabel>();
		// Sprite_exp_sp lies one level deeper, under Sprite_expBg, unlike the two exp labels
		// beside it.
		Sprite_exp_sp = mTransform.Find("Obj_uiData_go/Obj_exp/Sprite_expBg/Sprite_exp_sp").GetComponent<UISprite>();
		InsIcon_inicon = mTransform.Find("Obj_uiData_go/Obj_salary/InsIcon_inicon").GetComponent<UIWidget>();
		Label_salary_txt = mTransform.Find("Obj_uiData_go/Obj_salary/Label_salary_txt").GetComponent<UILabel>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Button_Statistics_sp = null;
		Button_back_sp = null;
		Sprite_VS_sp = null;
		Label_player01_txt = null;
		Label_player02_txt = null;
		Obj_uiData_go = null;
		Label_level_txt = null;
		Label_preExp_txt = null;
		Sprite_exp_sp = null;
		InsIcon_inicon = null;
		Label_salary_txt = null;
	}
}
