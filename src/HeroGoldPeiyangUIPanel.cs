/*
 * Caches a close control, two remaining-value labels, a sprite, two button sprites and a check
 * mark by fixed child paths on wake, and drops those references on destroy.
 */
using UnityEngine;
using UI;
/// <summary>
/// This class has been auto generated, do not modify it
/// </summary>
public class HeroGoldPeiyangUIPanel : PanelBase
{
	[HideInInspector]
	public GameObject Button_close_go;
	[HideInInspector]
	public UILabel	Label_py_yuanbao_surplus_txt;
	[HideInInspector]
	public UISprite	Sprite_pyYuanbao_sp;
	[HideInInspector]
	public UILabel	Label_py_ewai_surplus_txt;
	[HideInInspector]
	public UISprite	Button_teamSelect_sp;
	[HideInInspector]
	public UISprite	Button_strengthen_sp;
	[HideInInspector]
	public GameObject Sprite_gouxuan_go;
	[HideInInspector]
	public UISprite	Sprite_check_sp;
	// 初始化，一般用于注册按钮事件
	public override void OnAwake(GameObject viewGO)
	{
		// The base setup comes before any lookup that reads the inherited mTransform.
		base.OnAwake(viewGO);
		// Obj_Kuangjia, Obj_yanbao_selete and Obj_ewai_selete are grouping nodes with no fields.
		// If a path step is missing, the member access after Find throws.
		Button_close_go = mTransform.Find("Obj_Kuangjia/Button_close_go").gameObject;
		Label_py_yuanbao_surplus_txt = mTransform.Find("Obj_yanbao_selete/Label_py_yuanbao_surplus_txt").GetComponent<UILabel>();
		Sprite_pyYuanbao_sp = mTransform.Find("Obj_ewai_selete/Sprite_pyYuanbao_sp").GetComponent<UISprite>();
		Label_py_ewai_surplus_txt = mTransform.Find("Obj_ewai_selete/Label_py_ewai_surplus_txt").GetComponent<UILabel>();
		Button_teamSelect_sp = mTransform.Find("Button_teamSelect_sp").GetComponent<UISprite>();
		Button_strengthen_sp = mTransform.Find("Button_strengthen_sp").GetComponent<UISprite>();
		Sprite_gouxuan_go = mTransform.Find("Sprite_gouxuan_go").gameObject;
		// Sprite_check_sp is a child of Sprite_gouxuan_go, so deactivating that object also hides
		// the check sprite.
		Sprite_check_sp = mTransform.Find("Sprite_gouxuan_go/Sprite_check_sp").GetComponent<UISprite>();
	}

	public override void OnDestroy()
	{
		// The references are cleared after the base teardown, and the scene objects are left in
		// place.
		base.OnDestroy();
		Button_close_go = null;
		Label_py_yuanbao_surplus_txt = null;
		Sprite_pyYuanbao_sp = null;
		Label_py_ewai_surplus_txt = null;
		Button_teamSelect_sp = null;
		Button_strengthen_sp = null;
		Sprite_gouxuan_go = null;
		Sprite_check_sp = null;
	}
}
