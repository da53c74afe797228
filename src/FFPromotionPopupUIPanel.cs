/*
 * Caches two sprites at the root, plus a label and a sprite under Obj_des, when the popup wakes.
 * It nulls all four after base.OnDestroy, so later reads see null.
 */
using UnityEngine;

/// <summary>
/// you can not change the class name or inherits
/// </summary>
public class FFPromotionPopupUIPanel : UI.PanelBase
{
	[HideInInspector]
	public UISprite Sprite_flag_sp;

	[HideInInspector]
	public UISprite Sprite_office_sp;

	[HideInInspector]
	public UILabel Label_count_txt;

	[HideInInspector]
	public UISprite Sprite_office_down_sp;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Sprite_flag_sp = mTransform.Find("Sprite_flag_sp").GetComponent<UISprite>();
		Sprite_office_sp = mTransform.Find("Sprite_office_sp").GetComponent<UISprite>();
		// Label_count_txt and Sprite_office_down_sp are children of Obj_des, so both are hidden
		// whenever Obj_des is inactive.
		Label_count_txt = mTransform.Find("Obj_des/Label_count_txt").GetComponent<UILabel>();
		Sprite_office_down_sp = mTransform.Find("Obj_des/Sprite_office_down_sp").GetComponent<UISprite>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Sprite_flag_sp = null;
		Sprite_office_sp = null;
		Label_count_txt = null;
		Sprite_office_down_sp = null;
	}
}
