// Auto Generated * please do not modified it!
using UnityEngine;
/// <summary>
/// Caches the widgets of a panel with a scrolling list under Obj_hallowsList, a lower block
/// Obj_info_down with a left and a right column, and a close button at the root.
/// </summary>
public class HallowsForgingMasterUIPanel : UI.PanelBase
{
	/// <summary>
	/// Panel_hallows_pn is fetched as a UIPanel component, while its child Grid_hallows_go is kept
	/// as a plain GameObject.
	/// </summary>
	[HideInInspector]
	public UIPanel Panel_hallows_pn;
	[HideInInspector]
	public GameObject Grid_hallows_go;
	[HideInInspector]
	public UILabel Label_tileDown_txt;
	/// <summary>
	/// The front labels sit under Sprite_bj_left and the back labels under Sprite_bj_right. The two
	/// columns mirror each other, with Label_Min_txt on the left and Label_Max_txt on the right.
	/// </summary>
	[HideInInspector]
	public UILabel Label_streng_front_txt;
	[HideInInspector]
	public UILabel Label_streng_front_value_txt;
	[HideInInspector]
	public UILabel Label_attribute_front_txt;
	[HideInInspector]
	public UILabel Label_Min_txt;
	[HideInInspector]
	public UILabel Label_streng_back_txt;
	[HideInInspector]
	public UILabel Label_streng_back_value_txt;
	[HideInInspector]
	public UILabel Label_attribute_back_txt;
	[HideInInspector]
	public UILabel Label_Max_txt;
	[HideInInspector]
	public UIButton Button_close_btn;
	/// <summary>
	/// Each path starts at mTransform. If a node is missing, Find returns null and the chained call
	/// throws. If the node lacks the named component, GetComponent returns null and the field stays
	/// null.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Panel_hallows_pn = mTransform.Find("Obj_hallowsList/Panel_hallows_pn").GetComponent<UIPanel>();
		Grid_hallows_go = mTransform.Find("Obj_hallowsList/Panel_hallows_pn/Grid_hallows_go").gameObject;
		Label_tileDown_txt = mTransform.Find("Obj_info_down/Label_tileDown_txt").GetComponent<UILabel>();
		Label_streng_front_txt = mTransform.Find("Obj_info_down/Sprite_bj_left/Label_streng_front_txt").GetComponent<UILabel>();
		Label_streng_front_value_txt = mTransform.Find("Obj_info_down/Sprite_bj_left/Label_streng_front_value_txt").GetComponent<UILabel>();
		Label_attribute_front_txt = mTransform.Find("Obj_info_down/Sprite_bj_left/Label_attribute_front_txt").GetComponent<UILabel>();
		Label_Min_txt = mTransform.Find("Obj_info_down/Sprite_bj_left/Label_Min_txt").GetComponent<UILabel>();
		Label_streng_back_txt = mTransform.Find("Obj_info_down/Sprite_bj_right/Label_streng_back_txt").GetComponent<UILabel>();
		Label_streng_back_value_txt = mTransform.Find("Obj_info_down/Sprite_bj_right/Label_streng_back_value_txt").GetComponent<UILabel>();
		Label_attribute_back_txt = mTransform.Find("Obj_info_down/Sprite_bj_right/Label_attribute_back_txt").GetComponent<UILabel>();
		Label_Max_txt = mTransform.Find("Obj_info_down/Sprite_bj_right/Label_Max_txt").GetComponent<UILabel>();
		Button_close_btn = mTransform.Find("Button_close_btn").GetComponent<UIButton>();
	}
	/// <summary>
	/// Clears the twelve references set in OnAwake, after the base teardown has run.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		Panel_hallows_pn = null;
		Grid_hallows_go = null;
		Label_tileDown_txt = null;
		Label_streng_front_txt = null;
		Label_streng_front_value_txt = null;
		Label_attribute_front_txt = null;
		Label_Min_txt = null;
		Label_streng_back_txt = null;
		Label_streng_back_value_txt = null;
		Label_attribute_back_txt = null;
		Label_Max_txt = null;
		Button_close_btn = null;
	}
}
