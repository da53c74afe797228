/*
 * Binds the controls of a view laid out in left, right, center and bottom areas, assigning them
 * from fixed paths in OnAwake and nulling them in OnDestroy. The three buttons are held as
 * UIButton components, while Button_help_go and Button_jump_go are held only as GameObjects.
 */
using UnityEngine;

public class YaoshaiziUIPanel : UI.PanelBase 
{
	
	[HideInInspector]
	public GameObject Obj_center_go;
	[HideInInspector]
	public UILabel Label_times_txt;
	[HideInInspector]
	public UILabel Label_zhuanyun_times_txt;
	[HideInInspector]
	public UILabel Label_vip_tip_txt;
	[HideInInspector]
	public UILabel Label_zuijia_name_txt;
	[HideInInspector]
	public UILabel Label_zuijia_times_txt;
	[HideInInspector]
	public UIButton Button_yaoshaizi_btn;
	[HideInInspector]
	public GameObject Obj_down_go;
	[HideInInspector]
	public UIButton Button_ok_btn;
	[HideInInspector]
	public UIButton Button_zhuanyun_btn;
	[HideInInspector]
	public UILabel Label_free_zhuanyun_txt;
	[HideInInspector]
	public UILabel Label_cost_zhuanyun_txt;
	[HideInInspector]
	public GameObject Obj_reward_go;
	[HideInInspector]
	public GameObject Button_help_go;
	[HideInInspector]
	public GameObject Button_jump_go;
	[HideInInspector]
	public UISprite Sprite_seleteJump_sp;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
		Obj_center_go = mTransform.Find("Obj_center_go").gameObject;
		// Obj_left and Obj_right are path segments only: their labels are bound, but the parent
		// nodes themselves get no field.
		Label_times_txt = mTransform.Find("Obj_left/Label_times_txt").GetComponent<UILabel>();
		Label_zhuanyun_times_txt = mTransform.Find("Obj_left/Label_zhuanyun_times_txt").GetComponent<UILabel>();
		Label_vip_tip_txt = mTransform.Find("Obj_left/Label_vip_tip_txt").GetComponent<UILabel>();
		Label_zuijia_name_txt = mTransform.Find("Obj_right/Label_zuijia_name_txt").GetComponent<UILabel>();
		Label_zuijia_times_txt = mTransform.Find("Obj_right/Label_zuijia_times_txt").GetComponent<UILabel>();
		Button_yaoshaizi_btn = mTransform.Find("Button_yaoshaizi_btn").GetComponent<UIButton>();
		Obj_down_go = mTransform.Find("Obj_down_go").gameObject;
		Button_ok_btn = mTransform.Find("Obj_down_go/Button_ok_btn").GetComponent<UIButton>();
		Button_zhuanyun_btn = mTransform.Find("Obj_down_go/Button_zhuanyun_btn").GetComponent<UIButton>();
		// Both labels sit under an intermediate node spelled targer inside Button_zhuanyun_btn.
		// Transform.Find matches names literally, so the string must match the prefab node
		// exactly.
		Label_free_zhuanyun_txt = mTransform.Find("Obj_down_go/Button_zhuanyun_btn/targer/Label_free_zhuanyun_txt").GetComponent<UILabel>();
		Label_cost_zhuanyun_txt = mTransform.Find("Obj_down_go/Button_zhuanyun_btn/targer/Label_cost_zhuanyun_txt").GetComponent<UILabel>();
		// Obj_reward_go is a child of Obj_down_go, so deactivating Obj_down_go hides it along with
		// Button_ok_btn and Button_zhuanyun_btn.
		Obj_reward_go = mTransform.Find("Obj_down_go/Obj_reward_go").gameObject;
		Button_help_go = mTransform.Find("Button_help_go").gameObject;
		Button_jump_go = mTransform.Find("Button_jump_go").gameObject;
		// The sprite is a child of Button_jump_go and shows or hides along with it.
		Sprite_seleteJump_sp = mTransform.Find("Button_jump_go/Sprite_seleteJump_sp").GetComponent<UISprite>();
    }

    public override void OnDestroy()
    {
        // All sixteen fields are cleared after the base teardown, so any use after destroy fails
        // with NullReferenceException instead of reaching destroyed objects.
        base.OnDestroy();
		Obj_center_go = null;
		Label_times_txt = null;
		Label_zhuanyun_times_txt = null;
		Label_vip_tip_txt = null;
		Label_zuijia_name_txt = null;
		Label_zuijia_times_txt = null;
		Button_yaoshaizi_btn = null;
		Obj_down_go = null;
		Button_ok_btn = null;
		Button_zhuanyun_btn = null;
		Label_free_zhuanyun_txt = null;
		Label_cost_zhuanyun_txt = null;
		Obj_reward_go = null;
		Button_help_go = null;
		Button_jump_go = null;
		Sprite_seleteJump_sp = null;
    }
}
