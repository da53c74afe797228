/*
 * Caches the combat pause view's widgets. Three action buttons and three quality buttons are
 * direct children of the view's transform, while each quality button's mark sprite and label are
 * found inside it by path. OnDestroy clears all twelve references after the base teardown.
 */
using UnityEngine;
using UI;

/// <summary>
/// Combat pause view: continue, back and quit buttons, and the three picture quality buttons with
/// their selected marks and labels.
/// </summary>
public class CombatPauseUIPanel : UI.PanelBase {
	/// <summary>
	/// Hidden from the inspector since OnAwake assigns them.
	/// </summary>
	[HideInInspector]
	public GameObject Button_close_go;
	[HideInInspector]
	public GameObject Button_back_go;
	[HideInInspector]
	public GameObject Button_quilt_go;
	[HideInInspector]
	public GameObject Button_low_go;
	[HideInInspector]
	public GameObject Button_medium_go;
	[HideInInspector]
	public GameObject Button_high_go;
	[HideInInspector]
	public UISprite Sprite_low_selete_sp;
	[HideInInspector]
	public UISprite Sprite_medium_selete_sp;
	[HideInInspector]
	public UISprite Sprite_high_selete_sp;
	[HideInInspector]
	public UILabel Label_low_txt;
	[HideInInspector]
	public UILabel Label_medium_txt;
	[HideInInspector]
	public UILabel Label_high_txt;
	public override void OnAwake(GameObject viewGO) {
		base.OnAwake(viewGO);
		Button_close_go = mTransform.Find("Button_close_go").gameObject;
		Button_back_go = mTransform.Find("Button_back_go").gameObject;
		Button_quilt_go = mTransform.Find("Button_quilt_go").gameObject;
		// Each quality button must stay a direct child under this name, since the mark and label
		// paths below start from it.
		Button_low_go = mTransform.Find("Button_low_go").gameObject;
		Button_medium_go = mTransform.Find("Button_medium_go").gameObject;
		Button_high_go = mTransform.Find("Button_high_go").gameObject;
		// Renaming a quality button means updating its own lookup and the two paths that go
		// through it.
		Sprite_low_selete_sp = mTransform.Find("Button_low_go/Sprite_low_selete_sp").GetComponent<UISprite>();
		Sprite_medium_selete_sp = mTransform.Find("Button_medium_go/Sprite_medium_selete_sp").GetComponent<UISprite>();
		Sprite_high_selete_sp = mTransform.Find("Button_high_go/Sprite_high_selete_sp").GetComponent<UISprite>();
		Label_low_txt = mTransform.Find("Button_low_go/Label_low_txt").GetComponent<UILabel>();
		Label_medium_txt = mTransform.Find("Button_medium_go/Label_medium_txt").GetComponent<UILabel>();
		Label_high_txt = mTransform.Find("Button_high_go/Label_high_txt").GetComponent<UILabel>();
	}
	public override void OnDestroy() {
		base.OnDestroy();
		// Clearing all twelve keeps the destroyed widgets from being held through this panel.
		Button_close_go = null;
		Button_back_go = null;
		Button_quilt_go = null;
		Button_low_go = null;
		Button_medium_go = null;
		Button_high_go = null;
		Sprite_low_selete_sp = null;
		Sprite_medium_selete_sp = null;
		Sprite_high_selete_sp = null;
		Label_low_txt = null;
		Label_medium_txt = null;
		Label_high_txt = null;
	}
}
