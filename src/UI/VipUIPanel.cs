/*
 * Binds the children of a VIP panel view to typed fields when the panel wakes, and clears them
 * when it is destroyed. The view has a level-info block with a slider, labels and buttons, a
 * recharge node, and a privilege block split into description and rewards parts. It also has a
 * root-level left button, an icon panel, and a high_pn panel with two jump buttons. Each field is
 * found by a path below the inherited mTransform, keeping either the node's GameObject or a
 * component on it. The fields are usable only after OnAwake, and OnDestroy sets every one back to
 * null.
 */
using UnityEngine;

namespace UI
{
	public class VipUIPanel : PanelBase
	{
		[HideInInspector]
		public GameObject Obj_lv_info_go;
		[HideInInspector]
		public UISlider Slider_recharge_sdr;
		[HideInInspector]
		public UILabel Label_recharge_num_txt;
		[HideInInspector]
		public UILabel Label_next_lv_txt;
		[HideInInspector]
		public GameObject Obj_need_go;
		[HideInInspector]
		public UILabel Label_need_num_txt;
		[HideInInspector]
		public GameObject Button_vip_go;
		[HideInInspector]
		public GameObject Button_recharge_go;
		[HideInInspector]
		public UISprite Sprite_cur_lv_sp;
		[HideInInspector]
		public GameObject Obj_recharge_go;
		[HideInInspector]
		public GameObject Obj_privilege_go;
		[HideInInspector]
		public GameObject Button_left_go;
		[HideInInspector]
		public GameObject Button_right_go;
		[HideInInspector]
		public UIPanel Panel_des_pn;
		[HideInInspector]
		public UILabel Label_des_txt;
		[HideInInspector]
		public UISprite Sprite_des_lv_sp;
		[HideInInspector]
		public GameObject Button_buy_go;
		[HideInInspector]
		public UILabel Label_buy_txt;
		[HideInInspector]
		public GameObject Sprite_redPoint_go;
		[HideInInspector]
		public UILabel Label_reward_tip_txt;
		[HideInInspector]
		public UIGrid Grid_reward_grd;
		[HideInInspector]
		public UILabel Label_yuanjia_txt;
		[HideInInspector]
		public UILabel Label_xianjia_txt;
		[HideInInspector]
		public GameObject Btn_left_go;
		[HideInInspector]
		public UIPanel VIPIcon_pn;
		[HideInInspector]
		public GameObject VIPIcon_go;
		[HideInInspector]
		public UIPanel high_pn;
		[HideInInspector]
		public GameObject Btn_jumpcur_go;
		[HideInInspector]
		public UILabel Label_reward_txt;
		[HideInInspector]
		public UILabel Label_buyed_txt;
		[HideInInspector]
		public GameObject UIEffectCur_go;
		[HideInInspector]
		public GameObject Btn_jumpother_go;
		public override void OnAwake(GameObject viewGO)
		{
			// The base call runs before the lookups through mTransform, so PanelBase's setup is in
			// place first.
			base.OnAwake(viewGO);
			Obj_lv_info_go = mTransform.Find("Obj_lv_info_go").gameObject;
			Slider_recharge_sdr = mTransform.Find("Obj_lv_info_go/Slider_recharge_sdr").GetComponent<UISlider>();
			// Label_recharge_num_txt is a child of the slider node, so it moves and hides together
			// with Slider_recharge_sdr.
			Label_recharge_num_txt = mTransform.Find("Obj_lv_info_go/Slider_recharge_sdr/Label_recharge_num_txt").GetComponent<UILabel>();
			Label_next_lv_txt = mTransform.Find("Obj_lv_info_go/Label_next_lv_txt").GetComponent<UILabel>();
			Obj_need_go = mTransform.Find("Obj_lv_info_go/Obj_need_go").gameObject;
			Label_need_num_txt = mTransform.Find("Obj_lv_info_go/Obj_need_go/Label_need_num_txt").GetComponent<UILabel>();
			Button_vip_go = mTransform.Find("Obj_lv_info_go/Button_vip_go").gameObject;
			Button_recharge_go = mTransform.Find("Obj_lv_info_go/Button_recharge_go").gameObject;
			Sprite_cur_lv_sp = mTransform.Find("Obj_lv_info_go/Sprite_cur_lv_sp").GetComponent<UISprite>();
			// Obj_recharge_go is kept as a bare GameObject, and no children are looked up under it
			// here.
			Obj_recharge_go = mTransform.Find("Obj_recharge_go").gameObject;
			Obj_privilege_go = mTransform.Find("Obj_privilege_go").gameObject;
			// Obj_des and Obj_rewards are path steps only. The arrow buttons, description panel
			// and its label and sprite sit under Obj_des, while the buy button, reward grid and
			// price labels sit under Obj_rewards.
			Button_left_go = mTransform.Find("Obj_privilege_go/Obj_des/Button_left_go").gameObject;
			Button_right_go = mTransform.Find("Obj_privilege_go/Obj_des/Button_right_go").gameObject;
			Panel_des_pn = mTransform.Find("Obj_privilege_go/Obj_des/Panel_des_pn").GetComponent<UIPanel>();
			Label_des_txt = mTransform.Find("Obj_privilege_go/Obj_des/Panel_des_pn/Label_des_txt").GetComponent<UILabel>();
			Sprite_des_lv_sp = mTransform.Find("Obj_privilege_go/Obj_des/Panel_des_pn/Sprite_des_lv_sp").GetComponent<UISprite>();
			Button_buy_go = mTransform.Find("Obj_privilege_go/Obj_rewards/Button_buy_go").gameObject;
			Label_buy_txt = mTransform.Find("Obj_privilege_go/Obj_rewards/Button_buy_go/Label_buy_txt").GetComponent<UILabel>();
			Sprite_redPoint_go = mTransform.Find("Obj_privilege_go/Obj_rewards/Button_buy_go/Sprite_redPoint_go").gameObject;
			Label_reward_tip_txt = mTransform.Find("Obj_privilege_go/Obj_rewards/Label_reward_tip_txt").GetComponent<UILabel>();
			Grid_reward_grd = mTransform.Find("Obj_privilege_go/Obj_rewards/Grid_reward_grd").GetComponent<UIGrid>();
			// Each price label sits one level below a node with the same name minus the _txt
			// suffix, and that node gets no field.
			Label_yuanjia_txt = mTransform.Find("Obj_privilege_go/Obj_rewards/Label_yuanjia/Label_yuanjia_txt").GetComponent<UILabel>();
			Label_xianjia_txt = mTransform.Find("Obj_privilege_go/Obj_rewards/Label_xianjia/Label_xianjia_txt").GetComponent<UILabel>();
			// Btn_left_go is a direct child of the root and is a separate node from Button_left_go
			// under Obj_privilege_go/Obj_des.
			Btn_left_go = mTransform.Find("Btn_left_go").gameObject;
			VIPIcon_pn = mTransform.Find("VIPIcon_pn").GetComponent<UIPanel>();
			VIPIcon_go = mTransform.Find("VIPIcon_pn/VIPIcon_go").gameObject;
			high_pn = mTransform.Find("high_pn").GetComponent<UIPanel>();
			Btn_jumpcur_go = mTransform.Find("high_pn/Btn_jumpcur_go").gameObject;
			// Label_reward_txt, Label_buyed_txt and UIEffectCur_go are children of Btn_jumpcur_go,
			// so hiding that button hides all three.
			Label_reward_txt = mTransform.Find("high_pn/Btn_jumpcur_go/Label_reward_txt").GetComponent<UILabel>();
			Label_buyed_txt = mTransform.Find("high_pn/Btn_jumpcur_go/Label_buyed_txt").GetComponent<UILabel>();
			UIEffectCur_go = mTransform.Find("high_pn/Btn_jumpcur_go/UIEffectCur_go").gameObject;
			Btn_jumpother_go = mTransform.Find("high_pn/Btn_jumpother_go").gameObject;
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			// After base.OnDestroy every reference is nulled, and reading a field yields null
			// until OnAwake binds it again.
			Obj_lv_info_go = null;
			Slider_recharge_sdr = null;
			Label_recharge_num_txt = null;
			Label_next_lv_txt = null;
			Obj_need_go = null;
			Label_need_num_txt = null;
			Button_vip_go = null;
			Button_recharge_go = null;
			Sprite_cur_lv_sp = null;
			Obj_recharge_go = null;
			Obj_privilege_go = null;
			Button_left_go = null;
			Button_right_go = null;
			Panel_des_pn = null;
			Label_des_txt = null;
			Sprite_des_lv_sp = null;
			Button_buy_go = null;
			Label_buy_txt = null;
			Sprite_redPoint_go = null;
			Label_reward_tip_txt = null;
			Grid_reward_grd = null;
			Label_yuanjia_txt = null;
			Label_xianjia_txt = null;
			Btn_left_go = null;
			VIPIcon_pn = null;
			VIPIcon_go = null;
			high_pn = null;
			Btn_jumpcur_go = null;
			Label_reward_txt = null;
			Label_buyed_txt = null;
			UIEffectCur_go = null;
			Btn_jumpother_go = null;
		}
	}
}
