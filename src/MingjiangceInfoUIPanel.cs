/*
 * Binds this panel's view to typed references. OnAwake walks fixed child paths under mTransform
 * and stores each node's UI component or GameObject in a public field, and OnDestroy clears them
 * all again. Other code reads these fields, so they hold usable values only between OnAwake and
 * OnDestroy.
 */
using UnityEngine;

public class MingjiangceInfoUIPanel : UI.PanelBase
{
    #region variables
	/// <summary>
	/// Every field here is public but hidden from the Inspector. Its value comes from the lookups
	/// in OnAwake, so any value set in the Inspector is replaced there.
	/// </summary>
	[HideInInspector]
	 public UIFBXDisplaySprite Texture_hero_fbx ;
	[HideInInspector]
	 public UISprite Sprite_country_sp ;
	[HideInInspector]
	 public UILabel Label_name_txt ;
	[HideInInspector]
	 public UILabel Label_des_txt ;
	[HideInInspector]
	 public UIGrid Grid_reward_grd ;
	[HideInInspector]
	 public GameObject Button_buzhen_go ;
	[HideInInspector]
	 public UILabel Label_zhanli_txt ;
	[HideInInspector]
	 public UILabel Label_tuijian_zhanli_txt ;
	[HideInInspector]
	 public UILabel Label_shoucitongguan_txt ;
	[HideInInspector]
	 public UISprite Sprite_shoucitongguan_sp ;
	[HideInInspector]
	 public UILabel Label_first_finish_txt ;
	[HideInInspector]
	 public UILabel Label_tongguan_copper_txt ;
	[HideInInspector]
	 public UILabel Label_tongguan_exp_txt ;
	[HideInInspector]
	 public UILabel Label_enter_count_txt ;
	[HideInInspector]
	 public GameObject Button_enter_go ;
	[HideInInspector]
	 public UILabel Label_action_txt ;
	[HideInInspector]
	 public GameObject Button_sweep_go ;
	[HideInInspector]
	 public GameObject Button_close_go ;
    #endregion variables

    public override void OnAwake(GameObject viewGO)
    {
        // Runs the base setup before the lookups below, each of which reads mTransform.
        base.OnAwake(viewGO);

		// Each path is relative to mTransform and split at '/'. If a node is renamed or moved,
		// Find returns null, and the GetComponent or .gameObject call that follows throws a
		// NullReferenceException, which skips the remaining lookups.
		Texture_hero_fbx = mTransform.Find("Texture_hero_fbx").GetComponent<UIFBXDisplaySprite>();
		Sprite_country_sp = mTransform.Find("Sprite_country_sp").GetComponent<UISprite>();
		Label_name_txt = mTransform.Find("Sprite_name_bj/Label_name_txt").GetComponent<UILabel>();
		Label_des_txt = mTransform.Find("Sprite_des/Label_des_txt").GetComponent<UILabel>();
		Grid_reward_grd = mTransform.Find("Sprite_reward/Grid_reward_grd").GetComponent<UIGrid>();
		Button_buzhen_go = mTransform.Find("Obj_info/Button_buzhen_go").gameObject;
		// For example, 'Obj_info/Label_zhanli/Label_zhanli_txt' steps from mTransform to Obj_info,
		// then to its child Label_zhanli, then to the label itself. The intermediate nodes are not
		// cached.
		Label_zhanli_txt = mTransform.Find("Obj_info/Label_zhanli/Label_zhanli_txt").GetComponent<UILabel>();
		Label_tuijian_zhanli_txt = mTransform.Find("Obj_info/Label_tuijian_zhanli/Label_tuijian_zhanli_txt").GetComponent<UILabel>();
		// Three fields share the Label_shoucitongguan parent under Obj_info, and only those
		// children are stored.
		Label_shoucitongguan_txt = mTransform.Find("Obj_info/Label_shoucitongguan/Label_shoucitongguan_txt").GetComponent<UILabel>();
		Sprite_shoucitongguan_sp = mTransform.Find("Obj_info/Label_shoucitongguan/Sprite_shoucitongguan_sp").GetComponent<UISprite>();
		Label_first_finish_txt = mTransform.Find("Obj_info/Label_shoucitongguan/Label_first_finish_txt").GetComponent<UILabel>();
		Label_tongguan_copper_txt = mTransform.Find("Obj_info/Label_tongguan/Label_tongguan_copper_txt").GetComponent<UILabel>();
		Label_tongguan_exp_txt = mTransform.Find("Obj_info/Label_tongguan/Label_tongguan_exp_txt").GetComponent<UILabel>();
		Label_enter_count_txt = mTransform.Find("Label_enter_count/Label_enter_count_txt").GetComponent<UILabel>();
		Button_enter_go = mTransform.Find("Button_enter_go").gameObject;
		// This label is found through Button_enter_go's child 'targer', so it sits inside the
		// enter button and is hidden whenever that button's GameObject is inactive.
		Label_action_txt = mTransform.Find("Button_enter_go/targer/Label_action_txt").GetComponent<UILabel>();
		Button_sweep_go = mTransform.Find("Button_sweep_go").gameObject;
		Button_close_go = mTransform.Find("Button_close_go").gameObject;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

		// Clearing happens after base.OnDestroy, so code that reads these fields afterwards gets
		// null.
		Texture_hero_fbx = null;
		Sprite_country_sp = null;
		Label_name_txt = null;
		Label_des_txt = null;
		Grid_reward_grd = null;
		Button_buzhen_go = null;
		Label_zhanli_txt = null;
		Label_tuijian_zhanli_txt = null;
		Label_shoucitongguan_txt = null;
		Sprite_shoucitongguan_sp = null;
		Label_first_finish_txt = null;
		Label_tongguan_copper_txt = null;
		Label_tongguan_exp_txt = null;
		Label_enter_count_txt = null;
		Button_enter_go = null;
		Label_action_txt = null;
		Button_sweep_go = null;
		Button_close_go = null;
    }
}
