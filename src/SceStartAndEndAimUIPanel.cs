/*
 * Resolves the widgets of a scene goal prompt into public fields. They form a start group under
 * Obj_start_go, an end group under Obj_end_go, and a close button and tip at the root. OnAwake
 * fills the fields after the base setup, and OnDestroy nulls them after the base teardown.
 */
using System;
using UnityEngine;
using UI;

/// <summary>
/// 场景目标起始提示
/// </summary>
public class SceStartAndEndAimUIPanel : PanelBase
{

	#region Attribute
	[HideInInspector]
	public UILabel Label_close_tip_txt;
	[HideInInspector]
	public GameObject Button_Close_go;
	[HideInInspector]
	public GameObject Obj_start_go;
	[HideInInspector]
	public UILabel Label_start_chapter_txt;
	[HideInInspector]
	public UILabel Label_start_chapter_name_txt;
	[HideInInspector]
	public GameObject Obj_end_go;
	[HideInInspector]
	public UILabel Label_end_chapter_name_txt;
	[HideInInspector]
	public UILabel Label_end_chapter_txt;
	[HideInInspector]
	public UILabel Label_end_des_txt;
	[HideInInspector]
	public UISprite Sprite_end_finish_ident_sp;
	#endregion


	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Label_close_tip_txt = mTransform.Find("Label_close_tip_txt").GetComponent<UILabel>();
		Button_Close_go = mTransform.Find("Button_Close_go").gameObject;
		// The start and end labels are children of Obj_start_go and Obj_end_go, so deactivating
		// either holder also hides every widget found beneath it.
		Obj_start_go = mTransform.Find("Obj_start_go").gameObject;
		Label_start_chapter_txt = mTransform.Find("Obj_start_go/Label_start_chapter_txt").GetComponent<UILabel>();
		Label_start_chapter_name_txt = mTransform.Find("Obj_start_go/Label_start_chapter_name_txt").GetComponent<UILabel>();
		Obj_end_go = mTransform.Find("Obj_end_go").gameObject;
		Label_end_chapter_name_txt = mTransform.Find("Obj_end_go/Label_end_chapter_name_txt").GetComponent<UILabel>();
		Label_end_chapter_txt = mTransform.Find("Obj_end_go/Label_end_chapter_txt").GetComponent<UILabel>();
		Label_end_des_txt = mTransform.Find("Obj_end_go/Label_end_des_txt").GetComponent<UILabel>();
		// GetComponent returns null rather than throwing when the object exists but has no
		// UISprite, so this field can stay null even though Find succeeded.
		Sprite_end_finish_ident_sp = mTransform.Find("Obj_end_go/Sprite_end_finish_ident_sp").GetComponent<UISprite>();
	}


	public override void OnDestroy()
	{
	base.OnDestroy();
		Label_close_tip_txt = null;
		Button_Close_go = null;
		Obj_start_go = null;
		Label_start_chapter_txt = null;
		Label_start_chapter_name_txt = null;
		Obj_end_go = null;
		Label_end_chapter_name_txt = null;
		Label_end_chapter_txt = null;
		Label_end_des_txt = null;
		Sprite_end_finish_ident_sp = null;
	}

}
