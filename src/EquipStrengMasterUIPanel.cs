/*
 * Caches references to the child widgets of one NGUI panel: a grid, two pairs of before and after
 * info labels, four toggles with their captions, and a close button. OnAwake first runs the base
 * setup, then looks each widget up by its path under mTransform, which is inherited from
 * UI.PanelBase. OnDestroy runs the base teardown and then sets every cached field back to null. No
 * behaviour is wired here; the fields are public so other code can reach the widgets once OnAwake
 * has run.
 */
using UnityEngine;

public class EquipStrengMasterUIPanel : UI.PanelBase
{

	//===============UI变量声明Begin===============
[HideInInspector]
public UIGrid Grid_grd;

/// <summary>
/// HideInInspector keeps these public fields out of the Unity Inspector, because they are filled by
/// code in OnAwake rather than assigned in the editor.
/// </summary>
[HideInInspector]
public UILabel Label_tileDown_txt;

[HideInInspector]
public UILabel Label_streng_front_txt;

/// <summary>
/// The label and value pairs under Sprite_bj_left are the front set, mirrored by the back set under
/// Sprite_bj_right.
/// </summary>
[HideInInspector]
public UILabel Label_streng_front_value_txt;

[HideInInspector]
public UILabel Label_attribute_front_txt;

[HideInInspector]
public UILabel Label_attribute_front_value_txt;

[HideInInspector]
public UILabel Label_Min_txt;

[HideInInspector]
public UILabel Label_streng_back_txt;

[HideInInspector]
public UILabel Label_streng_back_value_txt;

[HideInInspector]
public UILabel Label_attribute_back_txt;

[HideInInspector]
public UILabel Label_attribute_back_value_txt;

[HideInInspector]
public UILabel Label_Max_txt;

/// <summary>
/// Each of the four toggles has a caption label as its direct child, found through the toggle's own
/// path.
/// </summary>
[HideInInspector]
public UIToggle Toggle_equip_streng_tog;

[HideInInspector]
public UILabel equipStreng_txt;

[HideInInspector]
public UIToggle Toggle_equip_refine_tog;

[HideInInspector]
public UILabel equipRefine_txt;

[HideInInspector]
public UIToggle Toggle_baowu_streng_tog;

[HideInInspector]
public UILabel baowuStreng_txt;

[HideInInspector]
public UIToggle Toggle_baowu_refine_tog;

[HideInInspector]
public UILabel baowuRefine_txt;

[HideInInspector]
public UIButton Button_close_btn;
	//===============UI变量声明End===============
	public override void OnAwake(GameObject viewGO)
	{
		// The base call comes before the lookups, which all read mTransform.
		base.OnAwake(viewGO);
		
		//===============UI变量初始化Begin===============
Grid_grd=mTransform.Find("Grid_grd").GetComponent<UIGrid>();

// Each path must match the prefab's hierarchy exactly. Transform.Find returns null for a missing
// path, and GetComponent on that null then throws, so renaming a child requires changing its path
// here.
Label_tileDown_txt=mTransform.Find("Obj_info_down/Label_tileDown_txt").GetComponent<UILabel>();

Label_streng_front_txt=mTransform.Find("Obj_info_down/Sprite_bj_left/Label_streng_front_txt").GetComponent<UILabel>();

Label_streng_front_value_txt=mTransform.Find("Obj_info_down/Sprite_bj_left/Label_streng_front_value_txt").GetComponent<UILabel>();

Label_attribute_front_txt=mTransform.Find("Obj_info_down/Sprite_bj_left/Label_attribute_front_txt").GetComponent<UILabel>();

Label_attribute_front_value_txt=mTransform.Find("Obj_info_down/Sprite_bj_left/Label_attribute_front_value_txt").GetComponent<UILabel>();

Label_Min_txt=mTransform.Find("Obj_info_down/Sprite_bj_left/Label_Min_txt").GetComponent<UILabel>();

Label_streng_back_txt=mTransform.Find("Obj_info_down/Sprite_bj_right/Label_streng_back_txt").GetComponent<UILabel>();

Label_streng_back_value_txt=mTransform.Find("Obj_info_down/Sprite_bj_right/Label_streng_back_value_txt").GetComponent<UILabel>();

Label_attribute_back_txt=mTransform.Find("Obj_info_down/Sprite_bj_right/Label_attribute_back_txt").GetComponent<UILabel>();

Label_attribute_back_value_txt=mTransform.Find("Obj_info_down/Sprite_bj_right/Label_attribute_back_value_txt").GetComponent<UILabel>();

Label_Max_txt=mTransform.Find("Obj_info_down/Sprite_bj_right/Label_Max_txt").GetComponent<UILabel>();

// All four toggles sit under Grid_toggle, separate from Grid_grd, which is found at the panel
// root.
Toggle_equip_streng_tog=mTransform.Find("Grid_toggle/Toggle_equip_streng_tog").GetComponent<UIToggle>();

equipStreng_txt=mTransform.Find("Grid_toggle/Toggle_equip_streng_tog/equipStreng_txt").GetComponent<UILabel>();

Toggle_equip_refine_tog=mTransform.Find("Grid_toggle/Toggle_equip_refine_tog").GetComponent<UIToggle>();

equipRefine_txt=mTransform.Find("Grid_toggle/Toggle_equip_refine_tog/equipRefine_txt").GetComponent<UILabel>();

Toggle_baowu_streng_tog=mTransform.Find("Grid_toggle/Toggle_baowu_streng_tog").GetComponent<UIToggle>();

baowuStreng_txt=mTransform.Find("Grid_toggle/Toggle_baowu_streng_tog/baowuStreng_txt").GetComponent<UILabel>();

Toggle_baowu_refine_tog=mTransform.Find("Grid_toggle/Toggle_baowu_refine_tog").GetComponent<UIToggle>();

baowuRefine_txt=mTransform.Find("Grid_toggle/Toggle_baowu_refine_tog/baowuRefine_txt").GetComponent<UILabel>();

Button_close_btn=mTransform.Find("Button_close_btn").GetComponent<UIButton>();
		//===============UI变量初始化End===============
		
	}

	public override void OnDestroy()
	{
		// The base teardown runs before the fields below are cleared.
		base.OnDestroy();
		
		//===============UI变量释放Begin===============
Grid_grd = null;

// Clearing each field drops the panel's references to components that are being destroyed with the
// view, so later access sees null rather than a destroyed object.
Label_tileDown_txt = null;

Label_streng_front_txt = null;

Label_streng_front_value_txt = null;

Label_attribute_front_txt = null;

Label_attribute_front_value_txt = null;

Label_Min_txt = null;

Label_streng_back_txt = null;

Label_streng_back_value_txt = null;

Label_attribute_back_txt = null;

Label_attribute_back_value_txt = null;

Label_Max_txt = null;

Toggle_equip_streng_tog = null;

equipStreng_txt = null;

Toggle_equip_refine_tog = null;

equipRefine_txt = null;

Toggle_baowu_streng_tog = null;

baowuStreng_txt = null;

Toggle_baowu_refine_tog = null;

baowuRefine_txt = null;

Button_close_btn = null;
		//===============UI变量释放End===============
		
	}
	
}
